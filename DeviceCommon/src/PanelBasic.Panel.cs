/*
 * Declares the stored analog broadcast setting and its change flag, which
 * ReadAnalogBroadcastSetting and SaveAnalogBroadcastSetting refill and clear.
 */
using System.Collections.ObjectModel;

namespace DeviceCommon
{
    public partial class PanelBasic : LightDeviceBasic
    {
        /// <summary>
        /// 模拟量信息广播设置(8 个字节)
        /// </summary>
        public ObservableCollection<byte> AnalogInfoBroadcastsetting = new ObservableCollection<byte>();

        /// <summary>
        /// Cleared only after a successful read or save.
        /// </summary>
        private bool _isSaveAnalogInfoBroadcastsetting = false;
        public bool isSaveAnalogInfoBroadcastsetting
        {
            get { return _isSaveAnalogInfoBroadcastsetting; }
            set { _isSaveAnalogInfoBroadcastsetting = value; NotifyPropertyChanged(_isSaveAnalogInfoBroadcastsetting, ""); }
        }
    }
}
