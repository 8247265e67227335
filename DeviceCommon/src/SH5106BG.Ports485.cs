/*
 * Handles RS485 ports 7, 8, 9 and 11 of the converter, and its RS232-to-bus command table. A port
 * read fetches the interval and item count into the port's settings object, then rebuilds the
 * port's list with that many items, each loaded by ReadThirdPartFunctionConfig. A port write sends
 * the interval, the count and every item, and the page index passed to each save call decides what
 * goes out. Port 11 keeps its items in myFreshAirList as FreshAirBasic; the others use myPort7List
 * to myPort9List. The command-table methods address each command by a two-byte number, high byte
 * first, and return false on the first failed exchange.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using ZalteRo;

namespace DeviceCommon
{
    /// <summary>
    /// 转换器窗体(FrmSH5106BG)另要的：SH5106BGDeviceType4534 的 RS485 口 7、8、9 和 SH5106BGDeviceType4537 的口 11(新风，放在 myFreshAirList)
    /// 的间隔、数目和列表(每项 4 个设置字节 ThirdPartConfig 和 10 字节的名字，同口 1 到 5 的 0x6004/0x6008/0x600C 读、0x6006/0x600A/0x600E 写)；
    /// 4534 的 RS232 转总线命令表(0xE410 参数、0xE418 备注，命令号两个字节：高位、低位)
    /// </summary>
    public partial class SH5106BG
    {
        public ObservableCollection<FunctionBasic> myPort7List = new ObservableCollection<FunctionBasic>();

        public ObservableCollection<FunctionBasic> myPort8List = new ObservableCollection<FunctionBasic>();

        public ObservableCollection<FunctionBasic> myPort9List = new ObservableCollection<FunctionBasic>();

        /// <summary>
        /// 口的设置(按 ID 在 mySH5106BGRSPortSetting 里找，没有时加上)
        /// </summary>
        public RS232PortParam GetPortSetting(byte portID)
        {
            // The lookup by ID creates and stores a default setting on first use, so later calls
            // for the same port share one object.
            RS232PortParam RS232PortParamTmp = this.mySH5106BGRSPortSetting.Where(p => p.ID == portID).FirstOrDefault();
            if (RS232PortParamTmp == null)
            {
                RS232PortParamTmp = new RS232PortParam();
                RS232PortParamTmp.ID = portID;
                mySH5106BGRSPortSetting.Add(RS232PortParamTmp);
            }
            return RS232PortParamTmp;
        }

        /// <summary>
        /// 口 7、8、9 的列表，口 11 是 myFreshAirList
        /// </summary>
        public ObservableCollection<FunctionBasic> GetPortList(byte portID)
        {
            // Port 11 is not handled here; any ID other than 7, 8 or 9 gives null, so read and
            // write only work for 7, 8, 9 and 11.
            if (portID == 7) return myPort7List;
            if (portID == 8) return myPort8List;
            if (portID == 9) return myPort9List;
            return null;
        }

        /// <summary>
        /// 读口的间隔、数目，再读列表的 1 到数目项(口 11 的项放进 myFreshAirList)
        /// </summary>
        public bool ReadPortList(byte portID)
        {
            RS232PortParam RS232PortParamTmp = GetPortSetting(portID);
            // Interval and count are read first because the item count drives the loop below.
            if (!ReadPortInterver(RS232PortParamTmp))
                return false;
            if (!ReadPortCount(RS232PortParamTmp))
                return false;
            // The list is cleared before reading, so a failure part way leaves only the items read
            // up to that point.
            if (portID == 11)
                myFreshAirList.Clear();
            else
                GetPortList(portID).Clear();
            for (int i = 1; i <= RS232PortParamTmp.ThirdPardConfigCount; i++)
            {
                FunctionBasic temp = null;
                if (portID == 11)
                {
                    // Items get LoopID 1 up to the count; that position is what their
                    // configuration read uses.
                    FreshAirBasic temp2 = new FreshAirBasic(DeviceGuid, ProjectGuid); temp2.LoopID = (byte)i;
                    myFreshAirList.Add(temp2);
                    temp = temp2;
                }
                else
                {
                    temp = new FunctionBasic(DeviceGuid, ProjectGuid); temp.LoopID = (byte)i;
                    GetPortList(portID).Add(temp);
                }
                if (!ReadThirdPartFunctionConfig(RS232PortParamTmp, temp))
                    return false;
                // For example, with a count of 4, item 1 reports 25 and item 4 reports 100.
                OnProcess(i * 100 / RS232PortParamTmp.ThirdPardConfigCount);
            }
            return true;
        }

        /// <summary>
        /// 写口的间隔、数目和列表项：PageIndex 为 AllInfo 时全写，否则只写改过的
        /// </summary>
        public bool SavePortList(DeviceReadPageDefine PageIndex, byte portID)
        {
            RS232PortParam RS232PortParamTmp = GetPortSetting(portID);
            if (!SavePortInterver(PageIndex, RS232PortParamTmp))
                return false;
            if (!SavePortCount(PageIndex, RS232PortParamTmp))
                return false;
            // Port 11 items are cast from FreshAirBasic to FunctionBasic so that both kinds go
            // through the same save call.
            foreach (FunctionBasic item in (portID == 11 ? myFreshAirList.Cast<FunctionBasic>() : GetPortList(portID)).ToList())
            {
                if (!SaveThirdPartFunctionConfig(PageIndex, RS232PortParamTmp, item))
                    return false;
            }
            // A port write reports progress only once, at the end.
            OnProcess(100);
            return true;
        }

        /// <summary>
        /// 读 RS232 转总线命令表的 from 到 to 号命令：使能、格式和命令字节(0xE410，回复 28、29、30 起 34 个)，备注(0xE418，回复 28 起 20 个)
        /// </summary>
        public bool ReadRS232ToBusList(int from, int to)
        {
            for (int i = from; i <= to; i++)
            {
                // A missing command is created and added, so reading a range can grow the table.
                RS232ToBus tmpRS232ToBus = myRS232ToBus.Where(p => p.LoopID == i).FirstOrDefault();
                if (tmpRS232ToBus == null)
                {
                    tmpRS232ToBus = new RS232ToBus(DeviceGuid, ProjectGuid);
                    tmpRS232ToBus.LoopID = i;
                    myRS232ToBus.Add(tmpRS232ToBus);
                }
                // The command number is split into high and low bytes; for example, 300 becomes 1
                // and 44.
                byte[] sndbuf = new byte[] { (byte)(i / 256), (byte)(i % 256) };
                if (HDLUDP.AddBufToSndList(ref sndbuf, 0xE410, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0], sndbuf[1]))
                {
                    tmpRS232ToBus.FunctionEnable = sndbuf[28];
                    tmpRS232ToBus.FormatType = sndbuf[29];
                    tmpRS232ToBus.RSCMD.Clear();
                    // Exactly 34 command bytes from reply offset 30 replace RSCMD; each Add raises
                    // a change through the RS232ToBus collection subscription.
                    for (int j = 0; j < 34; j++)
                        tmpRS232ToBus.RSCMD.Add(sndbuf[30 + j]);
                    tmpRS232ToBus.isSave232Param = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
                sndbuf = new byte[] { (byte)(i / 256), (byte)(i % 256) };
                if (HDLUDP.AddBufToSndList(ref sndbuf, 0xE418, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0], sndbuf[1]))
                {
                    byte[] tmpname = new byte[20];
                    // The remark is the 20 bytes starting at reply offset 28.
                    Array.Copy(sndbuf, 28, tmpname, 0, 20);
                    tmpRS232ToBus.Name = CommonFunction.Byte2String(tmpname);
                    tmpRS232ToBus.isSaveName = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
                // Progress is measured over the range; for example, from 1 to 4, command 2 gives
                // 2*100/4 = 50.
                OnProcess((i - from + 1) * 100 / (to - from + 1));
            }
            return true;
        }

        /// <summary>
        /// 写 RS232 转总线命令表里改过备注的命令(0xE41A：命令号两个字节，再 20 字节备注)
        /// </summary>
        public bool SaveRS232ToBusRemark()
        {
            // Only commands with isSaveName set are written, and that selection is fixed before
            // the loop starts.
            foreach (RS232ToBus tmpRS232ToBus in myRS232ToBus.Where(p => p.isSaveName).ToList())
            {
                byte[] sndbuf = new byte[22];
                sndbuf[0] = (byte)(tmpRS232ToBus.LoopID / 256);
                sndbuf[1] = (byte)(tmpRS232ToBus.LoopID % 256);
                byte[] tmp = CommonFunction.StringToByte(tmpRS232ToBus.Name);
                // The name is cut to 20 bytes; a shorter name leaves the remaining bytes of the
                // 22-byte buffer zero.
                Array.Copy(tmp, 0, sndbuf, 2, Math.Min(tmp.Length, 20));
                if (HDLUDP.AddBufToSndList(ref sndbuf, 0xE41A, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0], sndbuf[1]))
                {
                    tmpRS232ToBus.isSaveName = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }
            return true;
        }
    }
}
