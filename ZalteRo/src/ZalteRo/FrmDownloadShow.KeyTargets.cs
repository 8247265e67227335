/*
 * Writes the key targets held in the shared queue back to the devices, one send per target.
 * Entries take targets from the queue in list order. TotalCount and SucceededCount are kept the
 * same way as when reading.
 */
using System;
using System.Linq;

namespace ZalteRo
{
    public partial class FrmDownloadShow
    {
        /// <summary>
        /// 做法 5，写按键的目标：列表每项是 子网、设备、命令高位、命令低位、类型(2)、DIndex(2)、第一个目标号、最后一个目标号 ...，
        /// 该项的目标(最后 - 第一 + 1 条)依次从 CsConst.TargetsBuf 取出，用该命令发给该设备(地址取在线列表里同一 DIndex 的)；
        /// 发送失败时这一项剩下的目标不再发送
        /// </summary>
        private void WriteKeyTargets()
        {
            foreach (byte[] cmd in CsConst.MyUPload2DownLists.ToList())
            {
                // Entries shorter than 10 bytes are skipped and not counted.
                if (cmd == null || cmd.Length < 10) continue;
                TotalCount++;
                int intCommand = cmd[2] * 256 + cmd[3];
                int DIndex = cmd[6] * 256 + cmd[7];
                DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == DIndex);
                string strIP = online == null ? "" : online.strIP;
                // Example: first target 1 and last target 4 takes four records. If the queue runs
                // out sooner, the loop stops early and the entry still counts as succeeded.
                int intCount = cmd[9] - cmd[8] + 1;
                bool isDone = true;
                for (int i = 0; i < intCount && CsConst.TargetsBuf.Count > 0; i++)
                {
                    // Records are sent as they are, so the queue must hold them in the same order
                    // as the list entries that use them.
                    byte[] arayTarget = CsConst.TargetsBuf.Dequeue();
                    ShowTip(cmd[0].ToString() + "-" + cmd[1].ToString() + " " + (i + 1).ToString() + "/" + intCount.ToString());
                    if (!CsConst.mySends.AddBufToSndList(arayTarget, intCommand, cmd[0], cmd[1], false, false, true, false, strIP))
                    {
                        isDone = false;
                        break;
                    }
                    HDLUDP.TimeBetwnNext(50);
                    // Progress is the percent done within this entry: the third of four targets
                    // reports 75.
                    worker.ReportProgress(intCount == 0 ? 100 : (i + 1) * 100 / intCount);
                }
                if (isDone) SucceededCount++;
            }
        }
    }
}
