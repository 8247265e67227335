/*
 * Holds the fresh-air settings of a panel device and moves them to and from the device, one
 * request at a time, through HDLUDP.AddBufToSndList. Each Read method sends a request, copies
 * fields from the reply buffer into properties and clears the matching isSave flag; each Save
 * method packs properties into a buffer, sends it and clears the flag on success. The isSave flags
 * mark data changed since the last read or save, so a save can skip clean groups. Collection and
 * item changes are re-raised through NotifyPropertyChanged so watchers of this object see edits
 * inside the lists. Any failed send makes the method return false at once, with earlier steps
 * already applied.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Newtonsoft.Json;
using static DeviceCommon.CommonEnum;

namespace DeviceCommon
{
    /// <summary>
    /// Serializable and JSON-serialized; the setters raise change notifications, keyed by a tag
    /// string that can be shared by more than one property.
    /// </summary>
    [Serializable()]
    public class PanelFreshAir : FreshAirBasic
    {

        private byte _DisplayType;//两种项目-1-01面板 2-07面板 0-空
        private byte _ChannelCount;
        private byte _QueryEnable;
        private byte _UVEnable;
        private int _QueryInterval;

        private byte _OxygenConcentration;//氧浓度
        private byte _SimulateAltitude;//模拟海拔高度

        /// <summary>
        /// JsonProperty makes Newtonsoft write this private field, so the serialized text carries a
        /// fixed marker value; it is exposed read-only through PanelFreshAirJsonMask.
        /// </summary>
        [JsonProperty]
        private string _PanelFreshAirJsonMask = "PanelFreshAir";
        public ObservableCollection<byte> MetalPanelModeList = new ObservableCollection<byte>();
        public ObservableCollection<byte> FanSpeedChoose = new ObservableCollection<byte>();

        /// <summary>
        /// Dirty flags: true means the matching group was edited and not yet written; Read and Save
        /// methods reset them to false after a successful transfer.
        /// </summary>
        private bool _isSaveMode = false;
        private bool _isSaveFan = false;
        private bool _isSaveLimit = false;

        /// <summary>
        /// Default limits of 5 and 35 hold until something assigns new values.
        /// </summary>
        private byte _TemperatrueLowLimit = 5;
        private byte _TemperatrueHighLimit= 35;


        private bool _isSaveDisplayType = false;
        private bool _isSaveChannelCount = false;
        private bool _isSaveQuerySetting = false;

        private bool _isSaveUVEnable = false;

        /// <summary>
        /// Channel list filled by ReadFreshAirChannel and sent back by SaveFreshAirChannel; items
        /// added here get their property changes forwarded by SetEvent's handlers.
        /// </summary>
        public ObservableCollection<PanelAC.SensorInfo> myFreshAirChannel = new ObservableCollection<PanelAC.SensorInfo>();
        public ObservableCollection<PanelAC.SensorInfo> myAirSensor = new ObservableCollection<PanelAC.SensorInfo>();


        /// <summary>
        /// Both constructors call SetEvent, so the four collection handlers are attached however
        /// the object is created; only the two-argument form sets Type.
        /// </summary>
        public PanelFreshAir()
        {
            SetEvent();
        }
        public PanelFreshAir(Guid guid, Guid project)
            : base(guid, project)
        {
            Type = FunctionList.FreshAir;
            SetEvent();
        }

        public string PanelFreshAirJsonMask
        {
            get
            {
                return _PanelFreshAirJsonMask;
            }
        }

        /// <summary>
        /// Attaches handlers to the four collections; it must run before items are added, or those
        /// items will not have their property changes forwarded.
        /// </summary>
        private void SetEvent()
        {
            myFreshAirChannel.CollectionChanged += MyFreshAirChannel_CollectionChanged;
            FanSpeedChoose.CollectionChanged += FanSpeedChoose_CollectionChanged;
            MetalPanelModeList.CollectionChanged += ModeChoose_CollectionChanged;
            myAirSensor.CollectionChanged += MyAirSensor_CollectionChanged;
        }

        /// <summary>
        /// On an Add, each new SensorInfo is subscribed so its own property changes bubble up;
        /// other actions such as Remove or Clear attach or detach nothing.
        /// </summary>
        private void MyAirSensor_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is PanelAC.SensorInfo)
                    {
                        (item as PanelAC.SensorInfo).PropertyChanged += PanelFreshAir_PropertyChanged;
                    }
                }
            }
            // Raised for every collection action, Add or not, with an empty property name.
            this.NotifyPropertyChanged(this, "");

        }

        /// <summary>
        /// Passes the changed item as sender and prefixes its property name, so a change to Name on
        /// an item is raised as "myAirSensor_Name".
        /// </summary>
        private void PanelFreshAir_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.NotifyPropertyChanged(sender, ("myAirSensor_" + e.PropertyName));
        }

        private void MyFreshAirChannel_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is PanelAC.SensorInfo)
                    {
                        (item as PanelAC.SensorInfo).PropertyChanged += MyFreshAirChannel_PropertyChanged;
                    }
                }
            }
            this.NotifyPropertyChanged(this, "");

        }

        /// <summary>
        /// Same forwarding as for sensors, with the prefix "myFreshAirChannel_" so listeners can
        /// tell which list the item belongs to.
        /// </summary>
        private void MyFreshAirChannel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.NotifyPropertyChanged(sender, ("myFreshAirChannel_" + e.PropertyName));
        }

        /// <summary>
        /// Any change to the mode list is raised under "MetalPanelModeList", with null as the
        /// sender.
        /// </summary>
        private void ModeChoose_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.NotifyPropertyChanged(null, "MetalPanelModeList");
        }

        /// <summary>
        /// Passes the collection itself as the sender value.
        /// </summary>
        private void FanSpeedChoose_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.NotifyPropertyChanged(FanSpeedChoose, "FanSpeedChoose");
        }

        /// <summary>
        /// Each isSave setter raises with an empty name and the new flag as the value; it raises
        /// even when the value is unchanged.
        /// </summary>
        public bool isSaveMode
        {
            get
            {
                return _isSaveMode;
            }
            set
            {
                _isSaveMode = value; this.NotifyPropertyChanged(_isSaveMode, "");
            }
        }
        public bool isSaveFan
        {
            get
            {
                return _isSaveFan;
            }
            set
            {
                _isSaveFan = value; this.NotifyPropertyChanged(_isSaveFan, "");
            }
        }
        public bool isSaveLimit
        {
            get
            {
                return _isSaveLimit;
            }
            set
            {
                _isSaveLimit = value; this.NotifyPropertyChanged(_isSaveLimit, "");
            }
        }
        /// <summary>
        /// Low and high limits share the tag "TemperatrueLimit", so a listener handles both through
        /// one name.
        /// </summary>
        public byte TemperatrueLowLimit
        {
            get
            {
                return _TemperatrueLowLimit;
            }
            set
            {
                _TemperatrueLowLimit = value; this.NotifyPropertyChanged(_TemperatrueLowLimit, "TemperatrueLimit");
            }
        }
        public byte TemperatrueHighLimit
        {
            get
            {
                return _TemperatrueHighLimit;
            }
            set
            {
                _TemperatrueHighLimit = value; this.NotifyPropertyChanged(_TemperatrueHighLimit, "TemperatrueLimit");
            }
        }
        /// <summary>
        /// Plain auto-property: setting it raises no notification.
        /// </summary>
        public byte DisplayTypeCount { get; set; }
        public byte DisplayType
        {
            get
            {
                return _DisplayType;
            }
            set
            {
                _DisplayType = value; this.NotifyPropertyChanged(_DisplayType, "DisplayType");
            }
        }
        public byte ChannelCount
        {
            get
            {
                return _ChannelCount;
            }
            set
            {
                _ChannelCount = value; this.NotifyPropertyChanged(_ChannelCount, "ChannelCount");
            }
        }
        /// <summary>
        /// QueryEnable and QueryInterval both raise "QuerySetting", matching the one
        /// isSaveQuerySetting flag and the single read and save pair for the two.
        /// </summary>
        public byte QueryEnable
        {
            get
            {
                return _QueryEnable;
            }
            set
            {
                _QueryEnable = value; this.NotifyPropertyChanged(_QueryEnable, "QuerySetting");
            }
        }
        public byte UVEnable
        {
            get => _UVEnable;
            set
            {
                _UVEnable = value; this.NotifyPropertyChanged(_UVEnable, "UVEnable");
            }
        }

        /// <summary>
        /// Sent to the device as two bytes, high byte first, so only 0 to 65535 round-trips.
        /// </summary>
        public int QueryInterval
        {
            get
            {
                return _QueryInterval;
            }
            set
            {
                _QueryInterval = value; this.NotifyPropertyChanged(_QueryInterval, "QuerySetting");
            }
        }

        public byte OxygenConcentration
        {
            get
            {
                return _OxygenConcentration;
            }
            set
            {
                _OxygenConcentration = value; this.NotifyPropertyChanged(_OxygenConcentration, "OxygenConcentration");
            }
        }
        /// <summary>
        /// Raises under "OxygenConcentration", grouping it with that property.
        /// </summary>
        public byte SimulateAltitude
        {
            get
            {
                return _SimulateAltitude;
            }
            set
            {
                _SimulateAltitude = value; this.NotifyPropertyChanged(_SimulateAltitude, "OxygenConcentration");
            }
        }

        /// <summary>
        /// Auto-property without notification, unlike the other isSave flags.
        /// </summary>
        public bool isSaveOxygenConcentrationEnable { get; set; }
        public bool isSaveDisplayType
        {
            get
            {
                return _isSaveDisplayType;
            }
            set
            {
                _isSaveDisplayType = value; this.NotifyPropertyChanged(_isSaveDisplayType, "");
            }
        }
        public bool isSaveChannelCount
        {
            get
            {
                return _isSaveChannelCount;
            }
            set
            {
                _isSaveChannelCount = value; this.NotifyPropertyChanged(_isSaveChannelCount, "");
            }
        }
        public bool isSaveQuerySetting
        {
            get
            {
                return _isSaveQuerySetting;
            }
            set
            {
                _isSaveQuerySetting = value; this.NotifyPropertyChanged(_isSaveQuerySetting, "");
            }
        }
        public bool isSaveUVEnable
        {
            get
            {
                return _isSaveUVEnable;
            }
            set
            {
                _isSaveUVEnable = value; this.NotifyPropertyChanged(_isSaveUVEnable, "");
            }
        }


        /// <summary>
        /// Rebuilds myFreshAirChannel from the device, reading channel indexes 1 to 4 in order, and
        /// for device types in mintDLPWithFreshAirUVDeviceType also reads one UV configuration per
        /// channel. Returns false on the first failed request, leaving the channels read so far in
        /// the list.
        /// </summary>
        public bool ReadFreshAirChannel(DeviceBasic device)
        {
            // Cleared first so a repeated read does not append a second set of channels.
            myFreshAirChannel.Clear();

            for (byte i = 1; i <= 4; i++)
            {
                PanelAC.SensorInfo temp = new PanelAC.SensorInfo(device.ProjectGuid);

                byte[] buf = { i };
                // The request carries the channel index as its only byte; the same buf is then
                // read as the reply, since it is passed by ref.
                if (HDLUDP.AddBufToSndList(ref buf, 28674, device.SubnetID, device.DeviceID,
                              false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP,
                              device, true, buf[0]))
                {
                    temp.ID = i;
                    // Reply layout used here: byte 26 is the channel ID, 27 and 28 the subnet and
                    // device IDs for that channel.
                    byte SubnetID = buf[27];
                    byte DeviceID = buf[28];
                    temp.ChannelID = buf[26];
                    temp.SetSubnetIDAndDeviceIDManual(SubnetID, DeviceID);
                    temp.isSaveSensorInfo = false;
                    // isSaveSensorInfo is set false before Add, so a freshly read channel is not
                    // seen as edited; the Add also attaches the property-change forwarding.
                    myFreshAirChannel.Add(temp);
                    // Short pause of 10 after each read request; the Save methods pause 50
                    // instead.
                    CommonFunction.TimeBetwnNext(10, device);
                }
                else
                {
                    return false;
                }
                // The UV step runs after the channel has been added to the list, so its UV data is
                // filled in on an item listeners can already see.
                if (DLPPanelDeviceTypeList.mintDLPWithFreshAirUVDeviceType.Contains(device.DeviceType))
                {
                    buf = new byte[1];
                    buf[0] = i;
                    // Cleared so the channel holds at most the one UV entry read below.
                    temp.myFreshAirUVConfig.Clear();
                    if (HDLUDP.AddBufToSndList(ref buf, 32809, device.SubnetID, device.DeviceID,
                              false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP,
                              device, true, buf[0]))
                    {
                        PanelAC.ACSlaveInfo myUVInfo = new PanelAC.ACSlaveInfo(device.ProjectGuid);
                        myUVInfo.ID = buf[25];
                        Byte myUVSubnetID = buf[26];
                        Byte myUVDeviceID = buf[27];
                        myUVInfo.SetSubnetIDAndDeviceIDManual(myUVSubnetID, myUVDeviceID);
                        myUVInfo.SwitchUV = buf[28];
                        myUVInfo.StopSpeedUV = buf[29];
                        myUVInfo.LowSpeedUV = buf[30];
                        myUVInfo.MediumSpeedUV = buf[31];
                        myUVInfo.HighSpeedUV = buf[32];
                        myUVInfo.SmarkModeUV = buf[33];
                        myUVInfo.FreshAirModeUV = buf[34];
                        myUVInfo.InternalCycleModeUV = buf[35];
                        myUVInfo.ConstantTemperatureModeUV = buf[36];
                        // UV reply fields are copied from bytes 25 to 36 in order; the save path
                        // sends these back in the same order after the request index byte.
                        temp.myFreshAirUVConfig.Add(myUVInfo);
                        temp.isSavemyFreshAirUVConfig = false;
                        CommonFunction.TimeBetwnNext(10, device);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Writes channels back in list order. PageIndex equal to 0 sends every channel; any other
        /// value sends only those whose isSaveSensorInfo or isSavemyFreshAirUVConfig flag is set.
        /// Returns false at the first failed send.
        /// </summary>
        public bool SaveFreshAirChannel(DeviceBasic device, DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            for (byte i = 0; i < myFreshAirChannel.Count; i++)
            {
                PanelAC.SensorInfo SensorInfo = myFreshAirChannel[i];
                // Sends four bytes: channel index, channel ID, subnet ID, device ID, the same
                // fields ReadFreshAirChannel parsed from the reply.
                if (PageIndex == 0 || SensorInfo.isSaveSensorInfo)
                {
                    byte[] buf = { SensorInfo.ID, SensorInfo.ChannelID, SensorInfo.SubnetID, SensorInfo.DeviceID };
                    if (HDLUDP.AddBufToSndList(ref buf, 28672, device.SubnetID, device.DeviceID,
                               false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP,
                               device, true, buf[0]))
                    {
                        SensorInfo.isSaveSensorInfo = false;
                        CommonFunction.TimeBetwnNext(50, device);
                    }
                    else
                    {
                        return false;
                    }
                }
                // The UV part is checked for every channel, even one whose sensor data was skipped
                // above.
                if (DLPPanelDeviceTypeList.mintDLPWithFreshAirUVDeviceType.Contains(device.DeviceType))
                {
                    if (PageIndex == 0 || SensorInfo.isSavemyFreshAirUVConfig)
                    {
                        // A channel with an empty UV list is skipped without error; only the first
                        // entry is ever sent.
                        if (SensorInfo.myFreshAirUVConfig.Count > 0)
                        {
                            PanelAC.ACSlaveInfo myUVInfo = SensorInfo.myFreshAirUVConfig[0];
                            byte[] buf = { myUVInfo.ID, myUVInfo.SubnetID, myUVInfo.DeviceID, myUVInfo.SwitchUV,myUVInfo.StopSpeedUV,
                                     myUVInfo.LowSpeedUV,myUVInfo.MediumSpeedUV,myUVInfo.HighSpeedUV,myUVInfo.SmarkModeUV, myUVInfo.FreshAirModeUV,
                                     myUVInfo.InternalCycleModeUV,myUVInfo.ConstantTemperatureModeUV };
                            if (HDLUDP.AddBufToSndList(ref buf, 32807, device.SubnetID, device.DeviceID,
                                   false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP,
                                   device, true, buf[0]))
                            {
                                SensorInfo.isSavemyFreshAirUVConfig = false;
                                CommonFunction.TimeBetwnNext(50, device);
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Sends a request with a null buffer and takes the display type from byte 25 of the reply.
        /// </summary>
        public bool ReadDisplayType(DeviceBasic device)
        {
            byte[] buf = null;
            if (HDLUDP.AddBufToSndList(ref buf, 28682, device.SubnetID, device.DeviceID,
                               false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP,
                               device))
            {
                // Assigning through the property raises "DisplayType" for listeners.
                this.DisplayType = buf[25];
                isSaveDisplayType = false;
                CommonFunction.TimeBetwnNext(10, device);
            }
            else
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Sends the current DisplayType as a single byte, then sets DisplayType from byte 25 of
        /// the returned buffer and clears the flag.
        /// </summary>
        public bool SaveDisplayType(DeviceBasic device)
        {
            byte[] buf = { DisplayType };
            if (HDLUDP.AddBufToSndList(ref buf, 28680, device.SubnetID, device.DeviceID,
                          false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP,
                          device))
            {
                this.DisplayType = buf[25];
                isSaveDisplayType = false;
                CommonFunction.TimeBetwnNext(50, device);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the channel count from reply byte 25; when the device is reading its default
        /// configuration the value is replaced by 1.
        /// </summary>
        public bool ReadChannelCount(DeviceBasic device)
        {
            byte[] buf = null;
            if (HDLUDP.AddBufToSndList(ref buf, 28686, device.SubnetID, device.DeviceID,
                               false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP,
                               device))
            {
                this.ChannelCount = buf[25];
                // The device's reply still has to succeed first: a failed request returns false
                // before this override is reached.
                if (device.isReadDefaultConfig)
                    ChannelCount = 1;
                isSaveChannelCount = false;
                CommonFunction.TimeBetwnNext(10, device);
            }
            else
            {
                return false;
            }
            return true;
        }
        public bool SaveChannelCount(DeviceBasic device)
        {
            byte[] buf = { ChannelCount };
            if (HDLUDP.AddBufToSndList(ref buf, 28684, device.SubnetID, device.DeviceID,
                          false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP,
                          device))
            {
                isSaveChannelCount = false;
                CommonFunction.TimeBetwnNext(50, device);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the enable byte and a two-byte interval. Example: bytes 26 and 27 of 0x01 and 0x2C
        /// give 1 * 256 + 44 = 300.
        /// </summary>
        public bool ReadQuerySetting(DeviceBasic device)
        {
            byte[] buf = null;
            if (HDLUDP.AddBufToSndList(ref buf, 28698, device.SubnetID, device.DeviceID,
                               false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP,
                               device))
            {
                this.QueryEnable = buf[25];
                this.QueryInterval = buf[26] * 256 + buf[27];
                // For a default-configuration read the values from the reply are replaced by
                // enable 1 and interval 10, after notifications for the device values were already
                // raised.
                if (device.isReadDefaultConfig)
                {
                    QueryEnable = 1;
                    QueryInterval = 10;
                }
                isSaveQuerySetting = false;
                CommonFunction.TimeBetwnNext(50, device);
            }
            else
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Inverse of ReadQuerySetting: the interval is split high byte first.
        /// </summary>
        public bool SaveQuerySetting(DeviceBasic device)
        {
            // Example: an interval of 300 becomes 300 / 256 = 1 and 300 % 256 = 44, which
            // ReadQuerySetting turns back into 300.
            byte[] buf = { QueryEnable, (byte)(QueryInterval / 256), (byte)(QueryInterval % 256) };
            if (HDLUDP.AddBufToSndList(ref buf, 28696, device.SubnetID, device.DeviceID,
                          false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP,
                          device))
            {
                isSaveQuerySetting = false;
                CommonFunction.TimeBetwnNext(50, device);
            }
            else
            {
                return false;
            }
            return true;
        }




    }
}
