/*
 * Searches for IP network modules with the same broadcast as the bus search, but keeps only
 * IP-module replies, stores them in CsConst.myOnlineRJ45 and adds no grid rows while replies
 * arrive. After the broadcasts, the worker thread reads each online module's network settings. It
 * then adds one grid row per module, passing each row to the grid's thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 搜索网络(RJ45/IP)模块：同样广播读备注(0x000E)，只留下 IP 模块类型的回答，放进 CsConst.myOnlineRJ45；
    /// 搜完向每个回答了的模块读网络信息(0xF037，发往发送地址，不论模块在哪个网段)，再按网络模块搜索窗体的列
    /// (状态图、子网ID、设备ID、备注、IP、网关、掩码、IP MAC、型号、描述、类型、DIndex、MAC、锁定)加到表格。
    /// </summary>
    public partial class FrmProcess
    {
        private bool isSearchRJ45 = false;

        public FrmProcess(DataGridView dgv, bool isSearchRJ45)
            : this(dgv, "", "", 0xFF, 0xFF, true)
        {
            this.isSearchRJ45 = isSearchRJ45;
        }

        /// <summary>
        /// 找到的设备放进的列表
        /// </summary>
        private List<DevOnLine> FoundList
        {
            get { return isSearchRJ45 ? CsConst.myOnlineRJ45 : CsConst.myOnlines; }
        }

        /// <summary>
        /// 网络信息的回复(同 NetworkDeviceBasic.ReadNetworkInfo)：IP 25-28，网关 29-32，IP MAC 33-38，端口 39-40，
        /// 长度(16)不小于 31 时掩码 41-44，不小于 33 时 DHCP 在 45
        /// </summary>
        private void ReadNetworkInfoOfFoundModules()
        {
            List<DevOnLine> modules;
            lock (lockFound)
            {
                // The snapshot is taken under the lock, so replies that are still arriving cannot
                // change the list while it is walked; rows come out sorted by subnet, then by
                // device.
                modules = CsConst.myOnlineRJ45.Where(p => p.isOnline).OrderBy(p => p.bytSub).ThenBy(p => p.bytDev).ToList();
            }
            foreach (DevOnLine dev in modules)
            {
                byte[] buf = null;
                // A reply needs at least 41 bytes to reach the port; a length byte of 31 adds the
                // mask, and 33 adds DHCP. For example, port bytes 0x17 and 0x70 give 23*256+112 =
                // 6000.
                if (HDLUDP.AddBufToSndList(ref buf, 0xF037, dev.bytSub, dev.bytDev, false, true, false, CsConst.myDestIP, null) && buf != null && buf.Length > 40)
                {
                    dev.strIP = buf[25] + "." + buf[26] + "." + buf[27] + "." + buf[28];
                    dev.routerIP = buf[29] + "." + buf[30] + "." + buf[31] + "." + buf[32];
                    dev.IPMAC = buf[33].ToString("X2") + "." + buf[34].ToString("X2") + "." + buf[35].ToString("X2") + "." +
                                buf[36].ToString("X2") + "." + buf[37].ToString("X2") + "." + buf[38].ToString("X2");
                    dev.Port = buf[39] * 256 + buf[40];
                    if (buf[16] >= 31 && buf.Length > 44) dev.strSubnetIP = buf[41] + "." + buf[42] + "." + buf[43] + "." + buf[44];
                    if (buf[16] >= 33 && buf.Length > 45) dev.DHCP = buf[45];
                    dev.isReadNetworkInfo = true;
                }
                // The row is added even when the read failed, showing whatever network values the
                // module already had.
                AddNetworkModuleRowToGrid(dev);
            }
        }

        private void AddNetworkModuleRowToGrid(DevOnLine dev)
        {
            if (dgvOnline == null) return;
            try
            {
                string[] strInfor = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(dev.DeviceType);
                // Any lock flag above 1 is stored back as 2 before it is used as an index into
                // LockEnableFlag.
                if (dev.bLockFlag > 1) dev.bLockFlag = 2;
                string strLockFlag = CsConst.LockEnableFlag[0][dev.bLockFlag];
                // Language 0 takes its text from the second row of LockEnableFlag; every other
                // language uses the first.
                if (CsConst.iLanguageId == 0) strLockFlag = CsConst.LockEnableFlag[1][dev.bLockFlag];
                object[] objTmp = { ZalteRo.Properties.Resources.OK, dev.bytSub, dev.bytDev, dev.DevName.Split('\\')[1], dev.strIP, dev.routerIP,
                    dev.strSubnetIP, dev.IPMAC, strInfor[0], strInfor[1], dev.DeviceType.ToString(), dev.intDIndex.ToString(), dev.MAC, strLockFlag };
                if (dgvOnline.InvokeRequired)
                    dgvOnline.Invoke(new FlushClient(ThreadFunction), new object[] { objTmp });
                else
                    ThreadFunction(objTmp);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
    }
}
