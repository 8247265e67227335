/*
 * Holds fan-control settings: on and off delays in seconds, a cycle count, a bound switch and a
 * per-channel byte list. It also lets a grid cell switch a channel on or off. Setters and list
 * changes raise NotifyPropertyChanged so listeners refresh. TestChannel keeps the on/off state in
 * the cell's Tag, mirrors it in CurrentBrightness and sends it to the device.
 */
using DeviceCommon.Properties;
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DeviceCommon
{
    [Serializable]
    public class FanFunctionBasic : FunctionBasic
    {
        private byte _FanOnDelay;
        private byte _FanOffDelay;
        private byte _CycleTimes;
        private byte _BindUniversalSwitch;
        /// <summary>
        /// Any change to this list, including remove and reset, raises a change that names the
        /// list.
        /// </summary>
        public ObservableCollection<byte> HotelHostFanChannelConfig = new ObservableCollection<byte>();

        [Newtonsoft.Json.JsonProperty]
        private string _FanFunctionBasicJsonMask = "FanFunctionBasic";
        public FanFunctionBasic()
        {
            SetEvent();
        }

        public FanFunctionBasic(Guid guid, Guid project) : base(guid, project)
        {
            Type = CommonEnum.FunctionList.FanControl;
            SetEvent();
        }

        public string FanFunctionBasicJsonMask
        {
            get
            {
                return _FanFunctionBasicJsonMask;
            }
        }

        private void SetEvent()
        {
            HotelHostFanChannelConfig.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(HotelHostFanChannelConfig_CollectionChanged);
        }

        private void HotelHostFanChannelConfig_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(HotelHostFanChannelConfig, "HotelHostFanChannelConfig");
        }

        /// <summary>
        /// 开机延迟，单位s
        /// </summary>
        public byte FanOnDelay
        {
            get
            {
                return _FanOnDelay;
            }
            set
            {
                _FanOnDelay = value;
                NotifyPropertyChanged(_FanOnDelay, "FanDelay");
            }
        }
        /// <summary>
        /// 停止延迟，单位s
        /// </summary>
        public byte FanOffDelay
        {
            get
            {
                return _FanOffDelay;
            }
            set
            {
                _FanOffDelay = value;
                NotifyPropertyChanged(_FanOffDelay, "FanDelay");
            }
        }
        /// <summary>
        /// 一个循环次数
        /// </summary>
        public byte CycleTimes
        {
            get
            {
                return _CycleTimes;
            }
            set
            {
                _CycleTimes = value;
                NotifyPropertyChanged(_CycleTimes, "Name");
            }
        }
        public byte BindUniversalSwitch
        {
            get
            {
                return _BindUniversalSwitch;
            }
            set
            {
                _BindUniversalSwitch = value;
                NotifyPropertyChanged(_CycleTimes, "Name");
            }
        }

        /// <summary>
        /// JsonIgnore keeps this test state out of saved data.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public byte CurrentBrightness
        {
            get;
            set;
        }
        /// <summary>
        /// Each call flips the cell. A null or 0 Tag becomes 1 and shows ON; any other Tag becomes
        /// 0 and shows OFF.
        /// </summary>
        public void TestChannel(DeviceBasic temp, DataGridViewCell cell)
        {
            // Frame 0x0031 carries LoopID unchanged, the new level 1 or 0, and two zero bytes; the
            // result of the send is not checked.
            byte[] bufSend = new byte[4];
            bufSend[0] = (byte)LoopID;
            if (cell.Tag == null || (cell.Tag != null && Convert.ToByte(cell.Tag) == 0))
            {
                cell.Tag = (byte)1;
                CurrentBrightness = 1;
                cell.Value = Resources.ON;
            }
            else
            {
                cell.Tag = (byte)0;
                CurrentBrightness = 0;
                cell.Value = Resources.OFF;
            }
            bufSend[1] = CurrentBrightness;
            HDLUDP.AddBufToSndList(ref bufSend, 0x0031, temp.SubnetID, temp.DeviceID, false, false, false
                    , temp.DeviceIP, temp);
        }

    }
}
