/*
 * Handles DLP panel jobs by calling the device's own read or write. It also reads key targets one
 * at a time into the shared queue. DownloadOrUploadDLPPanel sets isKnown only for DLP devices and
 * leaves both flags untouched for any other device. ReadKeyTargets adds one to TotalCount for each
 * valid list entry, and one to SucceededCount when none of that entry's sends failed.
 */
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// DLP 面板的读写(设备类自己的下载/上传函数)，和做法 4 读按键的目标
    /// </summary>
    public partial class FrmDownloadShow
    {
        partial void DownloadOrUploadDLPPanel(DeviceJob job, ref bool isKnown, ref bool isDone)
        {
            if (job.Device is DLP)
            {
                isKnown = true;
                DLP oDLP = (DLP)job.Device;
                if (job.isDownload)
                    isDone = oDLP.DownloadDLPInfosToBuffer(job.DevName, job.DeviceType, job.ActivePage);
                else
                    isDone = oDLP.UploadDLPInfosToDevice(job.DevName, job.DeviceType, job.ActivePage);
            }
        }

        /// <summary>
        /// 做法 4，读按键的目标：列表每项是 子网、设备、命令高位、命令低位、类型(2)、DIndex(2)、第一个目标号、最后一个目标号、
        /// 回复里目标数据的起点(27)、请求的字节数(2：按键号、目标号；3：命令号高位、低位、目标号，串口转总线的目标)、按键号(3 时命令号的两个字节)；
        /// 读到的目标一个一个放进 CsConst.TargetsBuf(目标号、类型、子网、设备、参数1..4)，由窗体的后台线程取走显示。
        /// CsConst.bIsSmartReadCommands 和 isCheckInvalidTargetsCount 置位时连续读到三个无效目标就不再往下读；
        /// 发送失败时这一项剩下的目标不再读。读完后等窗体取完，置 CsConst.isStopDealReadTargets
        /// </summary>
        private void ReadKeyTargets()
        {
            foreach (byte[] cmd in CsConst.MyUPload2DownLists.ToList())
            {
                // Entries shorter than 13 bytes are skipped and not counted.
                if (cmd == null || cmd.Length < 13) continue;
                TotalCount++;
                int intCommand = cmd[2] * 256 + cmd[3];
                int intDeviceType = cmd[4] * 256 + cmd[5];
                int DIndex = cmd[6] * 256 + cmd[7];
                // When no online entry has this DIndex, the address string is empty.
                DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == DIndex);
                string strIP = online == null ? "" : online.strIP;
                bool isDone = true;
                for (int intID = cmd[8]; intID <= cmd[9]; intID++)
                {
                    // Byte 11 picks the request shape. With 3 it sends {cmd[12], cmd[13], id};
                    // otherwise it sends {cmd[12], id}, so key 5, target 2 sends {5, 2}.
                    byte[] arayID = cmd[11] == 3 ? new byte[] { cmd[12], cmd[13], (byte)intID } : new byte[] { cmd[12], (byte)intID };
                    ShowTip(cmd[0].ToString() + "-" + cmd[1].ToString() + " " + intID.ToString() + "/" + cmd[9].ToString());
                    // The first two request bytes are stored while the check flag is on. The flag
                    // is cleared right after this one send, whether or not the send succeeded.
                    CsConst.IsCheckParam2 = true;
                    CsConst.bytParam1 = arayID[0];
                    CsConst.bytParam2 = arayID[1];
                    bool isRead = CsConst.mySends.AddBufToSndList(arayID, intCommand, cmd[0], cmd[1], false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), strIP, 0);
                    CsConst.IsCheckParam2 = false;
                    if (!isRead)
                    {
                        isDone = false;
                        break;
                    }
                    byte[] arayTarget = new byte[8];
                    arayTarget[0] = (byte)intID;
                    // After the target number, this copies seven reply bytes starting at the
                    // offset given in byte 10, which makes the eight-byte record.
                    for (int i = 0; i < 7; i++)
                        arayTarget[1 + i] = CsConst.myReceiveTmp.myRevBuf[cmd[10] + i];
                    CsConst.TargetsBuf.Enqueue(arayTarget);
                    HDLUDP.TimeBetwnNext(20);
                    // Progress is the percent done within this entry. For targets 1 to 4, target 2
                    // reports 50.
                    worker.ReportProgress((intID - cmd[8] + 1) * 100 / (cmd[9] - cmd[8] + 1));
                    // The first byte after the target number goes to the three-invalid check.
                    // Stopping this way does not mark the entry as failed.
                    if (CsConst.bIsSmartReadCommands && CsConst.isCheckInvalidTargetsCount && RENVETOSysPF.IfNReadThreeInvalidCommands(arayTarget[1]))
                        break;
                }
                if (isDone) SucceededCount++;
            }
            // 窗体的后台线程看到 isStopDealReadTargets 就不再取，所以先等它取完(最多 2 秒)
            for (int i = 0; i < 100 && CsConst.TargetsBuf.Count > 0; i++)
                HDLUDP.TimeBetwnNext(20);
            CsConst.isStopDealReadTargets = true;
        }
    }
}
