/*
 * Holds the music function's state in memory: play state, chosen player, the play-source list, the
 * zone list and per-item change flags. The other part of this class fills these from the device
 * and writes them back, resetting the flags; every setter here raises NotifyPropertyChanged.
 */
using System;
using System.Collections.ObjectModel;

namespace DeviceCommon
{
    /// <summary>
    /// 面板上的背景音乐功能(音乐图标/音乐页)：名称、播放源选择、播放分区、播放暂停停止、播放器选择。
    /// 多功能面板按属性号读写这些值(0 名称、2 播放源、3 分区、4 播放暂停停止、5 播放器)，见 TorrivioMultiFunction。
    /// </summary>
    [Serializable]
    public partial class MusicPanel : FunctionBasic
    {
        private byte _PlayPauseStop;
        private byte _ChoosePlayer;
        private bool _isSavePlaySourceChoose = false;
        private bool _isSavePauseStop = false;
        private bool _isSaveChoosePlayer = false;

        /// <summary>
        /// 可选的播放源
        /// </summary>
        public ObservableCollection<byte> PlaySourceChoose = new ObservableCollection<byte>();

        /// <summary>
        /// 播放分区(使能、子网、设备、通道)，只用第一个
        /// </summary>
        public ObservableCollection<PanelAC.SensorInfo> myMusicZoneInfo = new ObservableCollection<PanelAC.SensorInfo>();

        /// <summary>
        /// Leaves Type unset; only the Guid constructor sets it to MusicPanel.
        /// </summary>
        public MusicPanel() : base()
        {
        }

        public MusicPanel(Guid guid, Guid project) : base(guid, project)
        {
            Type = CommonEnum.FunctionList.MusicPanel;
        }

        /// <summary>
        /// IconID and PageID are plain auto-properties and raise no change notification.
        /// </summary>
        public byte IconID { get; set; }

        public byte PageID { get; set; }

        public byte PlayPauseStop
        {
            get { return _PlayPauseStop; }
            set
            {
                _PlayPauseStop = value;
                // Value properties pass their own name to NotifyPropertyChanged, while the change
                // flags below pass an empty name.
                NotifyPropertyChanged(_PlayPauseStop, "PlayPauseStop");
            }
        }

        public byte ChoosePlayer
        {
            get { return _ChoosePlayer; }
            set
            {
                _ChoosePlayer = value;
                NotifyPropertyChanged(_ChoosePlayer, "ChoosePlayer");
            }
        }

        /// <summary>
        /// Set by editing code and reset to false by ReadMusicBasicInfo and SaveMusicBasicInfo
        /// after a successful exchange.
        /// </summary>
        public bool isSavePlaySourceChoose
        {
            get { return _isSavePlaySourceChoose; }
            set
            {
                _isSavePlaySourceChoose = value;
                NotifyPropertyChanged(_isSavePlaySourceChoose, "");
            }
        }

        public bool isSavePauseStop
        {
            get { return _isSavePauseStop; }
            set
            {
                _isSavePauseStop = value;
                NotifyPropertyChanged(_isSavePauseStop, "");
            }
        }

        public bool isSaveChoosePlayer
        {
            get { return _isSaveChoosePlayer; }
            set
            {
                _isSaveChoosePlayer = value;
                NotifyPropertyChanged(_isSaveChoosePlayer, "");
            }
        }
    }
}
