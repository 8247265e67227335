/*
 * Reads and writes the three parts of a panel's music page (basic play settings, play zones and
 * control targets) through AddBufToSndList, and every request starts with this function's LoopID.
 * Each Read method sends a one-byte request and parses the reply from the same array. It then
 * refills the matching property or collection and marks what it loaded as unchanged. Each Save
 * method builds its payload from those same values and clears the change flags only after the send
 * succeeds. A failed send returns false and leaves values and flags as they were; reads pass 10 to
 * TimeBetwnNext and saves pass 50.
 */
using System.Collections.ObjectModel;
using System.Linq;

namespace DeviceCommon
{
    /// <summary>
    /// 面板背景音乐页的读写(基础设置、控制分区、目标)，请求第 0 字节为音乐功能的 LoopID。
    /// 操作码代码里没有：取自代码未用的块，读 X、写 X+2(同 BusCommands.cs 的配对)，与真实设备不同：
    /// 基础 0xF840/0xF842，分区 0xF844/0xF846，目标 0xF848/0xF84A。
    /// </summary>
    public partial class MusicPanel : FunctionBasic
    {
        /// <summary>
        /// Change flag for the whole basic block; ReadMusicBasicInfo and SaveMusicBasicInfo reset
        /// it together with the three finer flags declared in MusicPanel.cs.
        /// </summary>
        private bool _isSaveMusicBasicInfo = false;

        /// <summary>
        /// 音乐页的控制目标
        /// </summary>
        public ObservableCollection<ControlTargets> myMusicTarget = new ObservableCollection<ControlTargets>();

        public bool isSaveMusicBasicInfo
        {
            get { return _isSaveMusicBasicInfo; }
            set
            {
                _isSaveMusicBasicInfo = value;
                NotifyPropertyChanged(_isSaveMusicBasicInfo, "");
            }
        }

        /// <summary>
        /// 回复第 25 字节播放暂停停止、26 播放器、27 播放源个数，之后为各播放源
        /// </summary>
        public bool ReadMusicBasicInfo(DeviceBasic device)
        {
            // Only the LoopID is sent; the code then reads reply bytes back out of para, so every
            // offset below indexes the reply, not this request.
            byte[] para = new byte[] { (byte)this.LoopID };
            if (HDLUDP.AddBufToSndList(ref para, 0xF840, device.SubnetID, device.DeviceID, false, true,
                CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                this.PlayPauseStop = para[25];
                this.ChoosePlayer = para[26];
                this.PlaySourceChoose.Clear();
                // Copies para[27] source bytes starting at index 28, so a count of 3 takes bytes
                // 28, 29 and 30 in order; the list is cleared first, so the reply replaces it
                // entirely.
                for (int i = 0; i < para[27]; i++) this.PlaySourceChoose.Add(para[28 + i]);
                CommonFunction.TimeBetwnNext(10, device);
            }
            else return false;
            // Flags are reset only on the success path, so values that were just read do not show
            // up as pending edits.
            isSaveMusicBasicInfo = false;
            isSavePlaySourceChoose = false;
            isSavePauseStop = false;
            isSaveChoosePlayer = false;
            return true;
        }

        public bool SaveMusicBasicInfo(DeviceBasic device)
        {
            // Payload is LoopID, play state, player, source count, then the sources; with sources
            // 1 and 4 it is the six bytes [LoopID, PlayPauseStop, ChoosePlayer, 2, 1, 4].
            byte[] para = new byte[4 + this.PlaySourceChoose.Count];
            para[0] = (byte)this.LoopID;
            para[1] = this.PlayPauseStop;
            para[2] = this.ChoosePlayer;
            para[3] = (byte)this.PlaySourceChoose.Count;
            this.PlaySourceChoose.CopyTo(para, 4);
            // Sent on every call; unlike the zone and target saves, there is no PageIndex or
            // change-flag check.
            if (HDLUDP.AddBufToSndList(ref para, 0xF842, device.SubnetID, device.DeviceID, false, true,
                CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
                CommonFunction.TimeBetwnNext(50, device);
            else return false;
            isSaveMusicBasicInfo = false;
            isSavePlaySourceChoose = false;
            isSavePauseStop = false;
            isSaveChoosePlayer = false;
            return true;
        }

        /// <summary>
        /// 回复第 25 字节为分区个数，之后每个 4 字节：使能、子网、设备、通道
        /// </summary>
        public bool ReadMusicZoneInfo(DeviceBasic device)
        {
            byte[] para = new byte[] { (byte)this.LoopID };
            if (HDLUDP.AddBufToSndList(ref para, 0xF844, device.SubnetID, device.DeviceID, false, true,
                CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                this.myMusicZoneInfo.Clear();
                // Zones are rebuilt from the reply and numbered from 1; zone i takes the four
                // bytes from 26 + i*4, so the second zone (i = 1) reads bytes 30 to 33.
                for (int i = 0; i < para[25]; i++)
                {
                    PanelAC.SensorInfo zone = new PanelAC.SensorInfo(device.ProjectGuid);
                    zone.ID = (byte)(i + 1);
                    zone.Enable = para[26 + i * 4];
                    zone.SetSubnetIDAndDeviceIDManual(para[27 + i * 4], para[28 + i * 4]);
                    zone.ChannelID = para[29 + i * 4];
                    // Reset after the setters so that a freshly read zone does not count as
                    // changed for SaveMusicZoneInfo.
                    zone.isSaveSensorInfo = false;
                    this.myMusicZoneInfo.Add(zone);
                }
                CommonFunction.TimeBetwnNext(10, device);
            }
            else return false;
            return true;
        }

        public bool SaveMusicZoneInfo(DeviceBasic device, DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            // Outside an AllInfo pass, nothing is sent when no zone is marked changed, and that
            // counts as success; an AllInfo pass always sends.
            if (PageIndex != DeviceBasic.DeviceReadPageDefine.AllInfo && !this.myMusicZoneInfo.Any(p => p.isSaveSensorInfo)) return true;
            // The whole zone list is sent, not only the changed zones, with the LoopID as the
            // leading byte.
            byte[] para = CommonFunction.SensorListToBytes((byte)this.LoopID, this.myMusicZoneInfo);
            if (HDLUDP.AddBufToSndList(ref para, 0xF846, device.SubnetID, device.DeviceID, false, true,
                CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
                CommonFunction.TimeBetwnNext(50, device);
            else return false;
            foreach (PanelAC.SensorInfo zone in this.myMusicZoneInfo) zone.isSaveSensorInfo = false;
            return true;
        }

        /// <summary>
        /// 回复第 25 字节为目标个数，之后每个 7 字节：类型、子网、设备、参数 1-4
        /// </summary>
        public bool ReadMusicTarget(DeviceBasic device)
        {
            byte[] para = new byte[] { (byte)this.LoopID };
            if (HDLUDP.AddBufToSndList(ref para, 0xF848, device.SubnetID, device.DeviceID, false, true,
                CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                this.myMusicTarget.Clear();
                for (int i = 0; i < para[25]; i++)
                {
                    // Each target takes seven bytes from 26 + i*7, so the third target (i = 2)
                    // reads bytes 40 to 46.
                    int p = 26 + i * 7;
                    ControlTargets target = new ControlTargets(device.ProjectGuid, this.FunctionGuid);
                    target.ID = (byte)(i + 1);
                    target.Type = para[p];
                    target.SetSubnetIDAndDeviceID(para[p + 1], para[p + 2]);
                    target.Param1 = para[p + 3];
                    target.Param2 = para[p + 4];
                    target.Param3 = para[p + 5];
                    target.Param4 = para[p + 6];
                    target.isSaveTargets = false;
                    this.myMusicTarget.Add(target);
                }
                CommonFunction.TimeBetwnNext(10, device);
            }
            else return false;
            return true;
        }

        public bool SaveMusicTarget(DeviceBasic device, DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            // Same skip rule as SaveMusicZoneInfo: outside AllInfo, having no changed target means
            // nothing is sent and the method returns true.
            if (PageIndex != DeviceBasic.DeviceReadPageDefine.AllInfo && !this.myMusicTarget.Any(p => p.isSaveTargets)) return true;
            // Payload is LoopID, count, then seven bytes per target in list order, so two targets
            // give 16 bytes with the second at 9 to 15; IDs are not sent, so list position alone
            // places each target.
            byte[] para = new byte[2 + this.myMusicTarget.Count * 7];
            para[0] = (byte)this.LoopID;
            para[1] = (byte)this.myMusicTarget.Count;
            for (int i = 0; i < this.myMusicTarget.Count; i++)
            {
                ControlTargets target = this.myMusicTarget[i];
                int p = 2 + i * 7;
                para[p] = target.Type;
                para[p + 1] = target.SubnetID;
                para[p + 2] = target.DeviceID;
                para[p + 3] = target.Param1;
                para[p + 4] = target.Param2;
                para[p + 5] = target.Param3;
                para[p + 6] = target.Param4;
            }
            if (HDLUDP.AddBufToSndList(ref para, 0xF84A, device.SubnetID, device.DeviceID, false, true,
                CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
                CommonFunction.TimeBetwnNext(50, device);
            else return false;
            foreach (ControlTargets target in this.myMusicTarget) target.isSaveTargets = false;
            return true;
        }
    }
}
