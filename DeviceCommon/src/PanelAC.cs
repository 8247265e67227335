/*
 * Keeps one panel loop's air-conditioner settings in memory, exchanges them with the device over
 * the bus, and reports every edit through NotifyPropertyChanged under group names that listeners
 * watch. Each Read method sends one request through HDLUDP.AddBufToSndList, copies fixed reply
 * offsets into properties and lists, pauses with CommonFunction.TimeBetwnNext and clears the
 * matching isSave flag; a failed exchange returns false and leaves the flag as it was. Each Save
 * method packs the same settings into a payload and clears the same flag after the send succeeds.
 * The nested SensorInfo and ACSlaveInfo types hold per-slot addresses, forward their own edits to
 * the panel through the handlers hooked in SetEvent, and resolve an address to a project device
 * through BindDevice. ReadDLPACPageSettings and ReadACSensorInfo both rebuild mySensorInfo, so
 * whichever runs last decides whether the list holds 2, 5 or 8 sensor slots.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace DeviceCommon
{
    /// <summary>
    /// Serializable panel AC page. Each setter raises a change event with a group name ("HVACInfo",
    /// "EnviroACSeting", "ControlACRunning" and so on), and each Read/Save method talks to one bus
    /// command. A successful read clears that group's isSave flag. On a read, AddBufToSndList hands
    /// the reply back through the same ref array, so later indexes count from the reply frame's
    /// start, not from the request.
    /// </summary>
    [Serializable]
    public class PanelAC : ACCommon
    {
        /// <summary>
        /// Serialized with the object so the stored JSON carries the "PanelAC" marker.
        /// </summary>
        [JsonProperty]
        private string _PanelACJsonMask = "PanelAC";
        /// <summary>
        /// Read-only view of the marker field, so callers can check which kind of stored object
        /// they hold.
        /// </summary>
        public string PanelACJsonMask
        {
            get { return _PanelACJsonMask; }
        }
        /// <summary>
        /// The three lists are observed in SetEvent. Items added later get their PropertyChanged
        /// wired, so edits inside an item reach the panel's own change event.
        /// </summary>
        public ObservableCollection<SensorInfo> mySensorInfo = new ObservableCollection<SensorInfo>();
        /// <summary>
        /// Extra AC units, rebuilt by ReadPanelSlaveList from up to 8 separate 0xE0E8 replies and
        /// written back one entry per 0xE0EA frame.
        /// </summary>
        public ObservableCollection<ACSlaveInfo> ACSlaveInfoList = new ObservableCollection<ACSlaveInfo>();
        /// <summary>
        /// Synchronised units, rebuilt by ReadACSysnchronousList as exactly 8 entries from one
        /// 0x1960 reply and written back as 8 address pairs in one 0x1962 frame.
        /// </summary>
        public ObservableCollection<ACSlaveInfo> ACSynchronousList = new ObservableCollection<ACSlaveInfo>();
        /// <summary>
        /// Parameterless constructor for deserialization. It sets no Type, but it still wires the
        /// list handlers so items loaded later are observed.
        /// </summary>
        public PanelAC()
        {
            SetEvent();
        }
        /// <summary>
        /// Sets the function type to ACPanel before wiring the lists.
        /// </summary>
        public PanelAC(Guid guid, Guid project) : base(guid, project)
        {
            Type = CommonEnum.FunctionList.ACPanel;
            SetEvent();
        }

        /// <summary>
        /// Called from both constructors. It must run before any item is added, or those items are
        /// never subscribed.
        /// </summary>
        private void SetEvent()
        {
            // Each subscription is made once per instance because both constructors call SetEvent
            // once; a second call would deliver every list and item change twice.
            mySensorInfo.CollectionChanged += SensorInfo_CollectionChanged;
            ACSlaveInfoList.CollectionChanged += ACSlaveInfoList_CollectionChanged;
            ACSynchronousList.CollectionChanged += ACSynchronousList_CollectionChanged;
        }

        /// <summary>
        /// Only Add hooks item events. Every action, including Reset from Clear, still raises a
        /// change with an empty name, which by the INotifyPropertyChanged convention means all
        /// properties changed.
        /// </summary>
        private void ACSynchronousList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Handlers are only attached here and never detached, so an item taken out of the list
            // by Remove or Clear keeps forwarding its edits for as long as it lives.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    // The type test already rejects null, so anything that is not an ACSlaveInfo
                    // is skipped without an exception.
                    if (item != null && item is ACSlaveInfo)
                    {
                        (item as ACSlaveInfo).PropertyChanged += ACSynchronousList_PropertyChanged;
                    }
                }
            }
            // The sender is the panel itself here, whereas the item handlers below pass the
            // changed item as sender.
            NotifyPropertyChanged(this, "");
        }
        /// <summary>
        /// The item is the sender, and the name is prefixed "ACSynchronousList_" so listeners can
        /// tell which list the changed property came from.
        /// </summary>
        private void ACSynchronousList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // For example, a SubnetID edit on a synchronised item reaches listeners as
            // "ACSynchronousList_SubnetID", while an Enable edit arrives as
            // "ACSynchronousList__Enable" with a double underscore because the item raises
            // "_Enable".
            NotifyPropertyChanged(sender, "ACSynchronousList_" + e.PropertyName);
        }

        /// <summary>
        /// Same hooking as the synchronised list, but items are subscribed to
        /// ACSlaveInfoList_PropertyChanged so their edits carry the extra-list prefix.
        /// </summary>
        private void ACSlaveInfoList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is ACSlaveInfo)
                    {
                        (item as ACSlaveInfo).PropertyChanged += ACSlaveInfoList_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Same scheme as the synchronised list, with the prefix "ACSlaveInfoList_".
        /// </summary>
        private void ACSlaveInfoList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A DeviceGuid edit on an item raises an empty name, so it reaches listeners as the
            // bare prefix "ACSlaveInfoList_".
            NotifyPropertyChanged(sender, "ACSlaveInfoList_" + e.PropertyName);
        }

        /// <summary>
        /// Same hooking scheme for sensor items; only SensorInfo instances are subscribed.
        /// </summary>
        private void SensorInfo_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is SensorInfo)
                    {
                        (item as SensorInfo).PropertyChanged += SensorInfo_PropertyChanged;
                    }
                }
            }
            // Read methods set every field before calling Add, so building an item raises nothing
            // here; ReadACSensorInfo therefore causes one Reset event from Clear plus one Add
            // event per slot, nine in all.
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// A sensor edit marks two groups as changed, because both the sensor read/write
        /// (0x1913/0x1915) and the page settings (0x19AA/0x19AC) carry the sensor slots.
        /// </summary>
        private void SensorInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The item's own property name is dropped, so even a Remark or UV edit on a sensor
            // reaches listeners only as these two group names.
            NotifyPropertyChanged(sender, "mySensorInfo");
            NotifyPropertyChanged(sender, "EnviroACSeting");
        }

        /// <summary>
        /// Backing fields for the byte settings. Most setters report under a group name such as
        /// "HVACInfo" rather than their own name, so a listener keyed on a property name will not
        /// see them.
        /// </summary>
        private byte _OperationType;
        private byte _ShowTemperatrueEnable;
        private byte _Enable;
        private byte _HVACSubnetID;
        private byte _HVACDevID;
        private byte _ACNum;
        private byte _ThermostatType;
        private byte _ControlWays;
        private byte _CoolModeMoreChoose;
        private byte _HeatModeMoreChoose;
        private byte _TemperatureCompensation;
        private byte _TemperatureCompensationDecimal;
        private byte _SendIRWhenPowerOn;
        private byte _PowerONStatus;
        private byte _IRACEnable;
        private byte _ControlACRunning;
        private byte _IRAutoControl;
        private byte _SensorType;
        /// <summary>
        /// 回路号
        /// </summary>
        public byte IconID { get; set; }
        /// <summary>
        /// 页码序号
        /// </summary>
        public int PageID { get; set; }
        /// <summary>
        /// The isSave flags are raised with the flag value as sender and an empty property name.
        /// </summary>
        private bool _isSaveMode = false;
        /// <summary>
        /// Like the other isSave flags raised here, the boxed flag value is the sender, so a
        /// handler receives a bool rather than the panel.
        /// </summary>
        public bool isSaveMode
        {
            get { return _isSaveMode; }
            set
            {
                _isSaveMode = value;
                NotifyPropertyChanged(_isSaveMode, "");
            }
        }
        private bool _isSaveFan = false;
        public bool isSaveFan
        {
            get { return _isSaveFan; }
            set
            {
                _isSaveFan = value;
                NotifyPropertyChanged(_isSaveFan, "");
            }
        }
        private bool _isSaveOperationType = false;
        public bool isSaveOperationType
        {
            get { return _isSaveOperationType; }
            set
            {
                _isSaveOperationType = value;
                NotifyPropertyChanged(_isSaveOperationType, "");
            }
        }
        /// <summary>
        /// Reported under its own name. None of the Read or Save methods here carries this value to
        /// or from the device.
        /// </summary>
        public byte OperationType
        {
            get { return _OperationType; }
            set
            {
                _OperationType = value;
                NotifyPropertyChanged(_OperationType, "OperationType");
            }
        }
        private bool _isSaveEnenergy = false;
        public bool isSaveEnenergy
        {
            get { return _isSaveEnenergy; }
            set
            {
                _isSaveEnenergy = value;
                NotifyPropertyChanged(_isSaveEnenergy, "");
            }
        }
        /// <summary>
        /// Reported under its own name and, like OperationType, not carried by any Read or Save
        /// method here.
        /// </summary>
        public byte ShowTemperatrueEnable
        {
            get { return _ShowTemperatrueEnable; }
            set
            {
                _ShowTemperatrueEnable = value;
                NotifyPropertyChanged(_ShowTemperatrueEnable, "ShowTemperatrueEnable");
            }
        }
        private bool _isSaveShowTemperatrueEnable = false;
        public bool isSaveShowTemperatrueEnable
        {
            get { return _isSaveShowTemperatrueEnable; }
            set
            {
                _isSaveShowTemperatrueEnable = value;
                NotifyPropertyChanged(_isSaveShowTemperatrueEnable, "");
            }
        }
        /// <summary>
        /// Only 0 and 1 are kept. Any other byte is stored as 0, so 5 reads back as 0.
        /// </summary>
        public byte Enable
        {
            get { return _Enable; }
            set
            {
                _Enable = value;
                // The clamp runs after the store and before the events, so listeners always see
                // the clamped value.
                if (_Enable != 0 && _Enable != 1) _Enable = 0;
                // Two groups are raised because Enable travels in both the 0xE0E4/0xE0E6 pair
                // (reply byte 26, payload byte 0) and the 0x19AA/0x19AC pair (reply byte 26,
                // payload byte 1).
                NotifyPropertyChanged(_Enable, "HVACInfo");
                NotifyPropertyChanged(_Enable, "EnviroACSeting");
            }
        }
        /// <summary>
        /// ReadHVACInfo writes the backing field directly and bypasses this setter;
        /// ReadDLPACPageSettings goes through it.
        /// </summary>
        public byte HVACSubnetID
        {
            get { return _HVACSubnetID; }
            set
            {
                _HVACSubnetID = value;
                NotifyPropertyChanged(_HVACSubnetID, "HVACInfo");
                NotifyPropertyChanged(_HVACSubnetID, "EnviroACSeting");
            }
        }

        public byte HVACDevID
        {
            get { return _HVACDevID; }
            set
            {
                _HVACDevID = value;
                NotifyPropertyChanged(_HVACDevID, "HVACInfo");
                NotifyPropertyChanged(_HVACDevID, "EnviroACSeting");
            }
        }

        /// <summary>
        /// Only 1..127 is kept. Anything else becomes 1, so 0 gives 1 and 200 gives 1.
        /// </summary>
        public byte ACNum
        {
            get { return _ACNum; }
            set
            {
                _ACNum = value;
                // Clamping happens before the events, so a reply byte of 0 or above 127 is stored
                // and reported as 1.
                if (_ACNum > 127 || _ACNum < 1) _ACNum = 1;
                NotifyPropertyChanged(_ACNum, "HVACInfo");
                NotifyPropertyChanged(_Enable, "EnviroACSeting");
            }
        }

        /// <summary>
        /// Not read or written by any command here; it only raises change events.
        /// </summary>
        public byte ThermostatType
        {
            get { return _ThermostatType; }
            set
            {
                _ThermostatType = value;
                NotifyPropertyChanged(_ACNum, "HVACInfo");
                NotifyPropertyChanged(_Enable, "EnviroACSeting");
            }
        }

        /// <summary>
        /// Only 0 and 1 are kept. Other values become 0.
        /// </summary>
        public byte ControlWays
        {
            // Carried at reply byte 31 and payload byte 5 of the HVAC pair, and at reply byte 30
            // and payload byte 5 of the page pair.
            get { return _ControlWays; }
            set
            {
                _ControlWays = value;
                if (_ControlWays != 0 && _ControlWays != 1) _ControlWays = 0;
                NotifyPropertyChanged(_ControlWays, "HVACInfo");
                NotifyPropertyChanged(_Enable, "EnviroACSeting");
            }
        }

        /// <summary>
        /// Cool and heat multi-choice both report under the single "MetalPanelModeChoose" name.
        /// </summary>
        public byte CoolModeMoreChoose //制冷模式多选
        {
            // Neither mode-choice byte is carried by any Read or Save method here.
            get { return _CoolModeMoreChoose; }
            set
            {
                _CoolModeMoreChoose = value;
                NotifyPropertyChanged(_ControlWays, "MetalPanelModeChoose");

            }
        }
        public byte HeatModeMoreChoose //制热模式多选
        {
            get { return _HeatModeMoreChoose; }
            set
            {
                _HeatModeMoreChoose = value;
                NotifyPropertyChanged(_ControlWays, "MetalPanelModeChoose");

            }
        }

        /// <summary>
        /// Carried only by the HVAC pair (reply byte 29, payload byte 3); the page settings frame
        /// has no slot for it. A default read sets it to 10.
        /// </summary>
        public byte TemperatureCompensation
        {
            get { return _TemperatureCompensation; }
            set
            {
                _TemperatureCompensation = value;
                NotifyPropertyChanged(_TemperatureCompensation, "HVACInfo");
                NotifyPropertyChanged(_Enable, "EnviroACSeting");
            }
        }

        /// <summary>
        /// Raises an empty name, which listeners treat as every property changed. No command here
        /// carries this value.
        /// </summary>
        public byte TemperatureCompensationDecimal
        {
            get { return _TemperatureCompensationDecimal; }
            set
            {
                _TemperatureCompensationDecimal = value;
                NotifyPropertyChanged(_TemperatureCompensationDecimal, "");
            }
        }

        /// <summary>
        /// Auto-property with no change event, and no method here sets or clears it.
        /// </summary>
        public bool isSaveTemperatureCompensation { get; set; }

        /// <summary>
        /// Carried at reply byte 32 and payload byte 6 of the HVAC pair, and at reply byte 35 and
        /// payload byte 10 of the page pair.
        /// </summary>
        public byte SendIRWhenPowerOn
        {
            get { return _SendIRWhenPowerOn; }
            set
            {
                _SendIRWhenPowerOn = value;
                NotifyPropertyChanged(_SendIRWhenPowerOn, "HVACInfo");
                NotifyPropertyChanged(_Enable, "EnviroACSeting");
            }
        }
        /// <summary>
        /// Carried at reply byte 33 and payload byte 7 of the HVAC pair, and at reply byte 32 and
        /// payload byte 7 of the page pair.
        /// </summary>
        public byte PowerONStatus
        {
            get { return _PowerONStatus; }
            set
            {
                _PowerONStatus = value;
                NotifyPropertyChanged(_PowerONStatus, "HVACInfo");
                NotifyPropertyChanged(_Enable, "EnviroACSeting");
            }
        }
        /// <summary>
        /// Carried alone by 0xE0F0/0xE0F2 (reply byte 25, payload byte 0) and also at reply byte 34
        /// and payload byte 9 of the page pair.
        /// </summary>
        public byte IRACEnable
        {
            get { return _IRACEnable; }
            set
            {
                _IRACEnable = value;
                NotifyPropertyChanged(_IRACEnable, "IRACEnable");
                NotifyPropertyChanged(_Enable, "EnviroACSeting");
            }
        }
        /// <summary>
        /// Stored as the high nibble of the 0x1906/0x1908 byte, so only 0..15 survives a round
        /// trip; the page pair carries it as a whole byte.
        /// </summary>
        public byte ControlACRunning
        {
            get { return _ControlACRunning; }
            set
            {
                _ControlACRunning = value;
                NotifyPropertyChanged(_ControlACRunning, "ControlACRunning");
                NotifyPropertyChanged(_Enable, "EnviroACSeting");
            }
        }
        /// <summary>
        /// Stored as the low nibble of the 0x1906/0x1908 byte and reported under the
        /// "ControlACRunning" group together with the high nibble.
        /// </summary>
        public byte IRAutoControl
        {
            get { return _IRAutoControl; }
            set
            {
                _IRAutoControl = value;
                NotifyPropertyChanged(_IRAutoControl, "ControlACRunning");
                NotifyPropertyChanged(_Enable, "EnviroACSeting");
            }
        }

        /// <summary>
        /// Reported under "SensorInfo". It is the first byte of the sensor frame (reply byte 25 of
        /// 0x1913, payload byte 0 of 0x1915) and sits at reply byte 57 and payload byte 32 of the
        /// page pair.
        /// </summary>
        public byte SensorType
        {
            get { return _SensorType; }
            set
            {
                _SensorType = value;
                NotifyPropertyChanged(_SensorType, "SensorInfo");
                NotifyPropertyChanged(_Enable, "EnviroACSeting");
            }
        }

        private byte _SynchronousEnable = 0;
        /// <summary>
        /// Reply byte 25 of 0x1960 and payload byte 0 of 0x1962.
        /// </summary>
        public byte SynchronousEnable
        {
            get { return _SynchronousEnable; }
            set
            {
                _SynchronousEnable = value;
                NotifyPropertyChanged(_SynchronousEnable, "ACSynchronousList");
                NotifyPropertyChanged(_Enable, "EnviroACSeting");
            }
        }



        /// <summary>
        /// This flag raises no change event, unlike the other isSave flags.
        /// </summary>
        private bool _isSaveSensorInfo = false;
        /// <summary>
        /// Cleared by ReadACSensorInfo and SaveACSensorInfo only; the page settings methods clear
        /// isSaveEnviroACSeting instead.
        /// </summary>
        public bool isSaveSensorInfo
        {
            get { return _isSaveSensorInfo; }
            set
            {
                _isSaveSensorInfo = value;
            }
        }

        /// <summary>
        /// Cleared by ReadIRACEnable and SaveIRACEnable after a successful exchange.
        /// </summary>
        private bool _isSaveIRACEnable = false;
        public bool isSaveIRACEnable
        {
            get { return _isSaveIRACEnable; }
            set
            {
                _isSaveIRACEnable = value;
                NotifyPropertyChanged(_isSaveIRACEnable, "");
            }
        }

        private bool _isSaveControlACRunning = false;
        /// <summary>
        /// Cleared by ReadIRAutomaticControl and SaveIRAutomaticControl after a successful
        /// exchange.
        /// </summary>
        public bool isSaveControlACRunning
        {
            get { return _isSaveControlACRunning; }
            set
            {
                _isSaveControlACRunning = value;
                NotifyPropertyChanged(_isSaveControlACRunning, "");
            }
        }

        private bool _isSaveHVACInfo = false;
        /// <summary>
        /// Cleared by ReadHVACInfo and SaveHVACInfo after a successful exchange.
        /// </summary>
        public bool isSaveHVACInfo
        {
            get { return _isSaveHVACInfo; }
            set
            {
                _isSaveHVACInfo = value;
                NotifyPropertyChanged(_isSaveHVACInfo, "");
            }
        }
        

        private bool _isSaveEnviroACSeting = false;
        /// <summary>
        /// Cleared by ReadDLPACPageSettings and SaveDLPACPageSettings after a successful exchange.
        /// </summary>
        public bool isSaveEnviroACSeting
        {
            get { return _isSaveEnviroACSeting; }
            set
            {
                _isSaveEnviroACSeting = value;
                NotifyPropertyChanged(_isSaveEnviroACSeting, "");
            }
        }

        private bool _isSaveAddtionalACList = false;
        /// <summary>
        /// Cleared by ReadPanelSlaveList and SavePanelSlaveList only after every slot has gone
        /// through; a failure part way leaves it as it was.
        /// </summary>
        public bool isSaveAddtionalACList //附加设备设置
        {
            get { return _isSaveAddtionalACList; }
            set
            {
                _isSaveAddtionalACList = value;
                NotifyPropertyChanged(_isSaveAddtionalACList, "");
            }
        }
        private bool _isSaveSynchronousACList = false;
        /// <summary>
        /// Cleared by ReadACSysnchronousList and SaveACSysnchronousList after a successful
        /// exchange.
        /// </summary>
        public bool isSaveSynchronousACList//同步
        {
            get { return _isSaveSynchronousACList; }
            set
            {
                _isSaveSynchronousACList = value;
                NotifyPropertyChanged(_isSaveSynchronousACList, "");
            }
        }

        /// <summary>
        /// A plain field, not a property, so setting it raises no change event.
        /// </summary>
        public bool isSaveTemperatureDisplayUnitType = false;
        private byte _TemperatureDisplayUnitType;

        /// <summary>
        /// Reported under "FHConfig", not the AC groups.
        /// </summary>
        public byte TemperatureDisplayUnitType
        {
            // SaveDLPACPageSettings does not read this property; the unit it sends comes from its
            // own parameter.
            get { return _TemperatureDisplayUnitType; }
            set
            {
                _TemperatureDisplayUnitType = value;
                NotifyPropertyChanged(_TemperatureDisplayUnitType, "FHConfig");
            }
        }


        /// <summary>
        /// 只读取备注
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool ReadEnviroRemark(DeviceBasic device)
        {
            try
            {
                // For panel types outside the new-panel list pData stays null, so the request goes
                // out with no payload.
                byte[] pData = null;
                int dno = 0xE004;
                if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(device.DeviceType))
                {
                    pData = new byte[4];
                    // The loop number is sent one-based here, so LoopID 0 goes out as 1. If the
                    // sum exceeds 255, Convert.ToByte throws and the catch below turns that into
                    // false.
                    pData[0] = Convert.ToByte(LoopID + 1);
                    pData[1] = 0x05;
                    pData[2] = 0x00;
                    pData[3] = 0x09;
                }
                // Reply bytes 26..45 (20 bytes) are taken as the name text. Any exception from the
                // call or the copy is swallowed and reported as false.
                if (HDLUDP.AddBufToSndList(ref pData, dno, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
                {
                    byte[] temp = new byte[20];
                    Array.Copy(pData, 26, temp, 0, 20);
                    // Byte2String turns the 20 reply bytes into text; the result replaces the
                    // inherited Name.
                    Name = CommonFunction.Byte2String(temp);
                    // The name now matches the device, so it is marked unsaved-free.
                    isSaveName = false;
                    // Throughout this class reads pause with 10 and saves with 50 before the next
                    // frame is sent.
                    CommonFunction.TimeBetwnNext(10, device);
                }
                else return false;
            }
            catch
            {
                return false;
            }
            // Reached only when the reply arrived and the copy did not throw.
            return true;
        }


        /// <summary>
        /// 读取AC的同步命令列表
        /// </summary>
        /// <returns></returns>
        public bool ReadACSysnchronousList(DeviceBasic device)
        {
            // The loop number is sent zero-based here, unlike ReadEnviroRemark which adds one.
            byte[] pData = null;
            if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(device.DeviceType))
            {
                // Only new-panel types send the loop number. Other types send a null payload.
                pData = new byte[1];
                pData[0] = (byte)LoopID;
            }
            // Cleared before the request, so a failed read returns false with the list left empty
            // and the previous entries lost.
            ACSynchronousList.Clear();
            if (HDLUDP.AddBufToSndList(ref pData, 0x1960, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                // Reply byte 25 is the enable flag. Then come 8 subnet/device pairs at 26..41,
                // e.g. slot 3 uses bytes 30 and 31.
                SynchronousEnable = pData[25];
                // Always builds exactly 8 entries, with IDs 1 to 8, whatever the enable flag says.
                for (byte i = 0; i < 8; i++)
                {
                    ACSlaveInfo item = new ACSlaveInfo(device.ProjectGuid);
                    item.ID = (byte)(i + 1);
                    byte sub = pData[26 + 2 * i];
                    byte dev = pData[27 + 2 * i];
                    // Going through the manual setter clears each item's DeviceGuid, so BindDevice
                    // falls back to subnet/device matching.
                    item.SetSubnetIDAndDeviceIDManual(sub, dev);
                    // Each entry is fully set up before Add, so only the single list Add event is
                    // raised for it.
                    ACSynchronousList.Add(item);
                }
                CommonFunction.TimeBetwnNext(10, device);
            }
            else return false;
            // Reached only after a successful reply.
            isSaveSynchronousACList = false;
            return true;
        }

        /// <summary>
        /// 保存panel的同步命令列表
        /// </summary>
        /// <returns></returns>
        public bool SaveACSysnchronousList(DeviceBasic device)
        {
            // 17 bytes are the enable byte plus 8 address pairs. New-panel types append the loop
            // number as an eighteenth byte, whereas the read request sends the loop number as its
            // only byte.
            byte[] pData = new byte[17];
            if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(device.DeviceType))
            { 
                pData = new byte[18];
                pData[17] = (byte)LoopID;
            }
            // With 3 entries, bytes 1..6 carry their subnet and device IDs and bytes 7..16 stay
            // zero.
            pData[0] = SynchronousEnable;
            // The buffer holds 8 pairs, so the list must have at most 8 entries. Fewer entries
            // leave the remaining pairs as zero.
            for (byte i = 0; i < ACSynchronousList.Count; i++)
            {
                pData[1 + 2 * i] = ACSynchronousList[i].SubnetID;
                pData[2 + 2 * i] = ACSynchronousList[i].DeviceID;
            }
            if (HDLUDP.AddBufToSndList(ref pData, 0x1962, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                // A send failure returns false with isSaveSynchronousACList left as it was.
                CommonFunction.TimeBetwnNext(50, device);
            }
            else return false;
            isSaveSynchronousACList = false;
            return true;
        }
        /// <summary>
        /// 读取ACSlave列表
        /// </summary>
        /// <returns></returns>
        public bool ReadPanelSlaveList(DeviceBasic device)
        {
            byte[] pData = new byte[1];
            // Cleared before the first request, so a failure at slot 4 returns false with only
            // slots 1..3 in the list and the save flag unchanged.
            ACSlaveInfoList.Clear();
            for (byte i = 1; i <= 8; i++)
            {
                // A new one-byte request is made each pass because the previous pass's pData now
                // holds a reply frame.
                pData = new byte[1] { i };
                // The last two arguments pass the slot number along with the request, so each
                // reply is taken for its own slot.
                if (HDLUDP.AddBufToSndList(ref pData, 0xE0E8, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, pData[0]))
                {
                    ACSlaveInfo item = new ACSlaveInfo(device.ProjectGuid);
                    item.ID = i;
                    // Reply bytes 27, 28 and 29 are the enable flag, subnet ID and device ID of
                    // the requested slot.
                    item.Enable = pData[27];
                    byte bSubnetID = pData[28];
                    byte bDeviceID = pData[29];
                    item.SetSubnetIDAndDeviceIDManual(bSubnetID, bDeviceID);
                    ACSlaveInfoList.Add(item);
                    // The pause is taken after each slot, so reading all 8 slots pauses 8 times.
                    CommonFunction.TimeBetwnNext(10, device);
                }
                else return false;
            }
            isSaveAddtionalACList = false;
            return true;
        }
        /// <summary>
        /// Writes each entry in its own 0xE0EA frame: ID, enable, subnet, device. The 4-byte buffer
        /// is refilled every pass. Stops with false at the first failure, and later entries are not
        /// sent.
        /// </summary>
        public bool SavePanelSlaveList(DeviceBasic device)
        {
            byte[] pData = new byte[4];
            // An empty list sends nothing, yet the flag is still cleared and true is returned.
            for (byte i = 0; i < ACSlaveInfoList.Count; i++)
            {
                ACSlaveInfo item = ACSlaveInfoList[i];
                // IDs are sent as stored; entries built by ReadPanelSlaveList carry 1..8.
                pData[0] = item.ID;
                pData[1] = item.Enable;
                pData[2] = item.SubnetID;
                pData[3] = item.DeviceID;
                if (HDLUDP.AddBufToSndList(ref pData, 0xE0EA, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
                {
                    CommonFunction.TimeBetwnNext(50, device);
                }
                else return false;
            }
            isSaveAddtionalACList = false;
            return true;
        }

        /// <summary>
        /// 读取DLPAC独有页面设置
        /// </summary>
        /// <returns></returns>
        public bool ReadDLPACPageSettings(DeviceBasic device)
        {
            // Loop number zero-based, as in the synchronised-list read.
            byte[] pData = new byte[1] { (byte)LoopID };
            if (HDLUDP.AddBufToSndList(ref pData, 0x19AA, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                // Reply bytes 26..37 land in the same order as payload bytes 1..12 of
                // SaveDLPACPageSettings, so reply byte n matches payload byte n - 25; for example,
                // ACNum at reply byte 29 is payload byte 4.
                Enable = pData[26];
                HVACSubnetID = pData[27];
                HVACDevID = pData[28];
                ACNum = pData[29];
                // ACNum has already been clamped to 1..127 by its setter by the time this check
                // runs.
                if (ACNum < 1 || ACNum > 128) ACNum = 1;
                ControlWays = pData[30];
                ControlACRunning = pData[31];
                PowerONStatus = pData[32];
                IRAutoControl = pData[33];
                IRACEnable = pData[34];
                SendIRWhenPowerOn = pData[35];
                SwingEnable = pData[36];
                PowerSaveEnable = pData[37];
                // The three lists are rebuilt with exactly 5, 6 and 8 entries, the counts
                // SaveDLPACPageSettings indexes, so a read followed by a save cannot run past
                // them.
                FanSpeedChoose.Clear();
                for (int i = 0; i < 5; i++)
                    FanSpeedChoose.Add(pData[38 + i]);
                ModeChoose.Clear();
                for (int i = 0; i < 6; i++)
                    ModeChoose.Add(pData[43 + i]);
                TeamperatureRange.Clear();
                for (int i = 0; i < 8; i++)
                    TeamperatureRange.Add(pData[49 + i]);
                // Defaults are applied after the device values are read and overwrite them. The
                // sensor list they build is then cleared and refilled from the reply just below,
                // so sensors and sensor type always come from the device.
                if (device.isReadDefaultConfig)
                {
                    SetDefaultEnviroPanelACInfo(device);
                }
                mySensorInfo.Clear();
                // The sensor block starts at reply byte 57 with the type byte, followed by 4-byte
                // slots: slot 1 is 58..61 and slot 2 is 62..65, matching payload bytes 32..40
                // under the same offset of 25.
                SensorType = pData[57];
                for (int i = 0; i < 2; i++)
                {
                    SensorInfo item = new SensorInfo(device.ProjectGuid);
                    item.ID = (byte)(i + 1);
                    item.Enable = pData[57 + i * 4 + 1];
                    byte bSubnetID = pData[57 + i * 4 + 2];
                    byte bDeviceID = pData[57 + i * 4 + 3];
                    item.ChannelID = pData[57 + i * 4 + 4];
                    item.SetSubnetIDAndDeviceIDManual(bSubnetID, bDeviceID);
                    mySensorInfo.Add(item);
                }
                // The extra slots below come from the same reply, so no second request follows
                // this pause.
                CommonFunction.TimeBetwnNext(10, device);
                // Five-sensor types carry three more slots starting at 67, so byte 66 is skipped.
                // Slot 3 is 67..70, slot 4 is 71..74, slot 5 is 75..78, and the IDs given are
                // 3..5.
                if (EnviroPanelDeviceTypeList.EnviroPanelACWithFiveSensorSource.Contains(device.DeviceType))
                {
                    // Reply byte 66 matches payload byte 41 of the save frame under the offset of
                    // 25, and no property is set from it here.
                    for (int i = 0; i < 3; i++)
                    {
                        SensorInfo Senitem = new SensorInfo(device.ProjectGuid);
                        Senitem.ID = (byte)(i + 3);
                        Senitem.Enable = pData[57 + 9 + i * 4 + 1];
                        byte bSubnetID = pData[57 + 9 + i * 4 + 2];
                        byte bDeviceID = pData[57 + 9 + i * 4 + 3];
                        Senitem.ChannelID = pData[57 + 9 + i * 4 + 4];
                        Senitem.SetSubnetIDAndDeviceIDManual(bSubnetID, bDeviceID);
                        mySensorInfo.Add(Senitem);
                    }
                }


            }
            else return false;
            // Reached only on a successful reply. The read values are then marked as saved.
            isSaveEnviroACSeting = false;
            return true;
        }
        /// <summary>
        /// 没有默认的设置
        /// </summary>
        public void SetDefaultEnviroPanelACInfo(DeviceBasic device)
        {
            // The list is first filled with 8 zeros so the indexed writes below have slots to land
            // in.
            TeamperatureRange.Clear();
            for (int i = 0; i < 8; i++) TeamperatureRange.Add(0);
            // Setting Enable, ACNum and ControlWays through their setters raises their group
            // change events as usual.
            Enable = 1;
            ACNum = 1;
            ControlWays = 1;
            FanSpeedChoose.Clear();
            // Yields [4, 0, 1, 2, 3], five entries; the first value equals the number of entries
            // after it.
            FanSpeedChoose.Add(4);
            for (byte i = 0; i < 4; i++) FanSpeedChoose.Add(i);
            ModeChoose.Clear();
            // Yields [5, 0, 1, 2, 3, 4], six entries; as with the fan list, the first value equals
            // the number of entries after it.
            ModeChoose.Add(5);
            for (byte i = 0; i < 5; i++) ModeChoose.Add(i);
            // Every pair becomes 0 and 30, giving four identical pairs in the 8-entry range list.
            TeamperatureRange[0] = 0; TeamperatureRange[1] = 30;
            TeamperatureRange[2] = 0; TeamperatureRange[3] = 30;
            TeamperatureRange[4] = 0; TeamperatureRange[5] = 30;
            TeamperatureRange[6] = 0; TeamperatureRange[7] = 30;
            // HVACSubnetID, HVACDevID, SwingEnable, SensorType and SynchronousEnable are not
            // touched by these defaults.
            ControlACRunning = 1;
            PowerONStatus = 1;
            IRACEnable = 1;
            IRAutoControl = 1;
            SendIRWhenPowerOn = 1;
            PowerSaveEnable = 1;
            // Two sensor slots with IDs 1 and 2, address 0/0 and enable 0, the same count the page
            // settings frame holds for types that are not five-sensor.
            mySensorInfo.Clear();
            for (int i = 0; i < 2; i++)
            {
                SensorInfo itemsen = new SensorInfo(device.ProjectGuid);
                itemsen.ID = (byte)(i + 1);
                itemsen.SetSubnetIDAndDeviceIDManual(0, 0);
                mySensorInfo.Add(itemsen);
            }
        }
        /// <summary>
        /// Command 0x19AC, 42 bytes: 0 loop number, 1..12 scalar settings, 13..17 fan, 18..23
        /// modes, 24..31 ranges, 32 sensor type, 33..40 two sensor slots, 41 temperature unit.
        /// Five-sensor types use 54 bytes, with slots 3..5 at 42..53. FanSpeedChoose needs at least
        /// 5 items, ModeChoose at least 6 and TeamperatureRange at least 8, or indexing throws, and
        /// no exception is caught here.
        /// </summary>
        public bool SaveDLPACPageSettings(byte TemperatureUinit, DeviceBasic device)
        {
            byte[] pData = new byte[42];
            if (EnviroPanelDeviceTypeList.EnviroPanelACWithFiveSensorSource.Contains(device.DeviceType))
            {
                pData = new byte[54];
            }
            // The (byte) cast keeps only the low 8 bits of LoopID and never throws, unlike the
            // Convert.ToByte in ReadEnviroRemark.
            pData[0] = (byte)LoopID;
            pData[1] = Enable;
            pData[2] = HVACSubnetID;
            pData[3] = HVACDevID;
            pData[4] = ACNum;
            pData[5] = ControlWays;
            pData[6] = ControlACRunning;
            pData[7] = PowerONStatus;
            pData[8] = IRAutoControl;
            pData[9] = IRACEnable;
            pData[10] = SendIRWhenPowerOn;
            pData[11] = SwingEnable;
            pData[12] = PowerSaveEnable;
            // Only the first 5, 6 and 8 entries are sent, so longer lists are cut short without an
            // error.
            for (int i = 0; i < 5; i++) pData[13 + i] = FanSpeedChoose[i];
            for (int i = 0; i < 6; i++) pData[18 + i] = ModeChoose[i];
            for (int i = 0; i < 8; i++) pData[24 + i] = TeamperatureRange[i];
            pData[32] = SensorType;
            if (EnviroPanelDeviceTypeList.EnviroPanelACWithFiveSensorSource.Contains(device.DeviceType))
            {
                // With exactly the five slots built by ReadDLPACPageSettings, every byte from 33
                // to 53 except 41 is filled from the list.
                for (int i = 0; i < mySensorInfo.Count; i++)
                {
                    // The first two sensors go at 33..40. Later ones skip byte 41, which holds the
                    // unit, so sensor 3 lands at 42..45 and sensor 5 at 50..53. The list must hold
                    // at most 5 entries.
                    if (i <= 1)
                    {
                        pData[33 + i * 4] = mySensorInfo[i].Enable;
                        pData[34 + i * 4] = mySensorInfo[i].SubnetID;
                        pData[35 + i * 4] = mySensorInfo[i].DeviceID;
                        pData[36 + i * 4] = mySensorInfo[i].ChannelID;
                    }
                    else
                    {
                        pData[42 + (i - 2) * 4] = mySensorInfo[i].Enable;
                        pData[43 + (i - 2) * 4] = mySensorInfo[i].SubnetID;
                        pData[44 + (i - 2) * 4] = mySensorInfo[i].DeviceID;
                        pData[45 + (i - 2) * 4] = mySensorInfo[i].ChannelID;
                    }

                }
            }
            else
            {
                // Only room for two slots (33..40). The list must hold at most 2 entries, because
                // a third would reach the unit byte and past the array.
                for (int i = 0; i < mySensorInfo.Count; i++)
                {
                    // For example, a second sensor writes bytes 37..40; an empty list leaves bytes
                    // 33..40 zero.
                    pData[33 + i * 4] = mySensorInfo[i].Enable;
                    pData[34 + i * 4] = mySensorInfo[i].SubnetID;
                    pData[35 + i * 4] = mySensorInfo[i].DeviceID;
                    pData[36 + i * 4] = mySensorInfo[i].ChannelID;
                }
            }

            // Written after the sensor loop, so this byte always carries the unit passed in.
            pData[41] = TemperatureUinit;
            // A send failure returns false and leaves isSaveEnviroACSeting as it was.
            if (HDLUDP.AddBufToSndList(ref pData, 0x19AC, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                CommonFunction.TimeBetwnNext(50, device);
            }
            else return false;
            isSaveEnviroACSeting = false;
            return true;
        }

        /// <summary>
        /// 读取AC默认设置
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool ReadACDefaultSetting(DeviceBasic device)
        {
            byte[] pData = null;
            // Only types in the new-HK list that are in neither the test list nor the 191 list
            // take part; every other type skips the exchange and returns true with
            // ACDefaultSetting and its flag untouched.
            if (EnviroPanelDeviceTypeList.EnviroNewPanelHKNewVersionDeviceTypeList.Contains(device.DeviceType)
                && !EnviroPanelDeviceTypeList.EnviroPanelHKTestVersion.Contains(device.DeviceType)
                && !EnviroPanelDeviceTypeList.EnviroNewPanelHKNewVersionDeviceTypeList191.Contains(device.DeviceType))
            {
                // Loop number zero-based, as in the page settings read.
                pData = new byte[] { (byte)LoopID };
                if (HDLUDP.AddBufToSndList(ref pData, 0x19C2, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
                {
                    // Cleared only after a reply arrives, so a failed read keeps the previous
                    // defaults.
                    ACDefaultSetting.Clear();
                    // Six default bytes are read from reply bytes 27..32.
                    for (int i = 0; i < 6; i++)
                        ACDefaultSetting.Add(pData[27 + i]);
                    CommonFunction.TimeBetwnNext(10, device);
                    isSaveACDefaultSetting = false;
                }
                else return false;
            }
            return true;
        }
        /// <summary>
        /// 保存AC默认设置
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool SaveACDefaultSetting(PanelBasic device)
        {
            byte[] pData = null;
            // The same type filter as ReadACDefaultSetting, so excluded types return true without
            // sending anything.
            if (EnviroPanelDeviceTypeList.EnviroNewPanelHKNewVersionDeviceTypeList.Contains(device.DeviceType)
                && !EnviroPanelDeviceTypeList.EnviroPanelHKTestVersion.Contains(device.DeviceType)
                && !EnviroPanelDeviceTypeList.EnviroNewPanelHKNewVersionDeviceTypeList191.Contains(device.DeviceType))
            {
                // Payload layout: loop number, temperature unit taken from the PanelBasic
                // argument, then the six default bytes at 2..7.
                pData = new byte[8];
                pData[0] = (byte)LoopID;
                pData[1] = device.TemperatureUnit;
                // The defaults are copied only when exactly 6 are held. Otherwise bytes 2..7 go
                // out as zero.
                if (ACDefaultSetting.Count == 6)
                    ACDefaultSetting.CopyTo(pData, 2);
                if (HDLUDP.AddBufToSndList(ref pData, 0x19C4, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
                {
                    isSaveACDefaultSetting = false;
                    CommonFunction.TimeBetwnNext(10, device);
                }
                else return false;
            }

            return true;
        }
        /// <summary>
        /// 读取AC默认设置-HVAC信息和TemperatureCompensation
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool ReadHVACInfo(DeviceBasic device)
        {
            // The request carries no payload and no loop number; the reply fields start at byte
            // 26.
            byte[] pData = null;
            if (HDLUDP.AddBufToSndList(ref pData, 0xE0E4, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                Enable = pData[26];
                // The subnet is written to the field directly, so no HVACInfo/EnviroACSeting
                // change is raised for it.
                _HVACSubnetID = pData[27];
                HVACDevID = pData[28];
                // Stored as the raw reply byte; the default branch below replaces it with 10.
                TemperatureCompensation = pData[29];
                ACNum = pData[30];
                ControlWays = pData[31];
                SendIRWhenPowerOn = pData[32];
                PowerONStatus = pData[33];
                CommonFunction.TimeBetwnNext(10, device);
                // With default config the device values are replaced after reading, and
                // compensation becomes 10. HVAC subnet and device keep the values read.
                if (device.isReadDefaultConfig)
                {
                    // HVACDevID was set through its setter and _HVACSubnetID through the field,
                    // and neither is replaced here.
                    Enable = 1;
                    ACNum = 1;
                    ControlWays = 1;
                    SendIRWhenPowerOn = 1;
                    PowerONStatus = 1;
                    TemperatureCompensation = 10;
                }
            }
            else return false;
            isSaveHVACInfo = false;
            return true;
        }
        /// <summary>
        /// Command 0xE0E6, 8 bytes in the same order as the 0xE0E4 reply from byte 26 on.
        /// </summary>
        public bool SaveHVACInfo(DeviceBasic device)
        {
            byte[] pData = new byte[8];
            // Payload byte n carries the value read from reply byte 26 + n, so a read followed by
            // a save writes the same eight values back.
            pData[0] = Enable; pData[1] = _HVACSubnetID; pData[2] = _HVACDevID;
            pData[3] = TemperatureCompensation; pData[4] = ACNum; pData[5] = ControlWays;
            pData[6] = SendIRWhenPowerOn; pData[7] = PowerONStatus;
            if (HDLUDP.AddBufToSndList(ref pData, 0xE0E6, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                CommonFunction.TimeBetwnNext(50, device);
            }
            else return false;
            pData = null;
            isSaveHVACInfo = false;
            return true;
        }
        /// <summary>
        /// 读取i-r是否使用AC-Enable
        /// </summary>
        public bool ReadIRACEnable(DeviceBasic device)
        {
            byte[] pData = null;
            if (HDLUDP.AddBufToSndList(ref pData, 0xE0F0, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                // A single flag byte at reply byte 25.
                IRACEnable = pData[25];
                // The default override runs after the read value has already raised its change
                // events.
                if (device.isReadDefaultConfig) IRACEnable = 1;
                CommonFunction.TimeBetwnNext(10, device);
            }
            else return false;
            isSaveIRACEnable = false;
            return true;
        }
        /// <summary>
        /// 保存i-r是否使用AC-Enable
        /// </summary>
        public bool SaveIRACEnable(DeviceBasic device)
        {
            // One-byte payload holding the flag; any byte value is sent as stored.
            byte[] pData = new byte[1] { IRACEnable };
            if (HDLUDP.AddBufToSndList(ref pData, 0xE0F2, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                CommonFunction.TimeBetwnNext(50, device);
            }
            else return false;
            isSaveIRACEnable = false;
            return true;
        }

        /// <summary>
        /// 读取i-r自动控制
        /// </summary>
        public bool ReadIRAutomaticControl(DeviceBasic device)
        {
            byte[] pData = null;
            if (HDLUDP.AddBufToSndList(ref pData, 0x1906, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                // For example, reply byte 0x21 gives ControlACRunning 2 and IRAutoControl 1.
                ControlACRunning = Convert.ToByte((pData[25] >> 4) & 0x0F);
                IRAutoControl = Convert.ToByte(pData[25] & 0x0F);
                if (device.isReadDefaultConfig)
                {
                    // Default config overrides both values read.
                    ControlACRunning = 1; IRAutoControl = 1;
                }
                CommonFunction.TimeBetwnNext(10, device);
            }
            else return false;
            isSaveControlACRunning = false;
            return true;
        }
        /// <summary>
        /// 保存i-r自动控制
        /// </summary>
        public bool SaveIRAutomaticControl(DeviceBasic device)
        {
            byte[] pData = new byte[1];
            // The inverse of the read: 2 and 1 pack to 0x21. ControlACRunning of 16 or more makes
            // the sum exceed 255, and Convert.ToByte throws with nothing here to catch it; an
            // IRAutoControl above 15 adds into the high nibble, so 0 and 17 pack to 0x11 and read
            // back as 1 and 1.
            pData[0] = Convert.ToByte((ControlACRunning << 4) + IRAutoControl);
            if (HDLUDP.AddBufToSndList(ref pData, 0x1908, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                CommonFunction.TimeBetwnNext(50, device);
            }
            else return false;
            isSaveControlACRunning = false;
            return true;
        }

        /// <summary>
        /// 读取Sensor Information
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool ReadACSensorInfo(DeviceBasic device)
        {
            byte[] pData = null;
            // Eight 4-byte slots follow the type byte: slot i occupies reply bytes 26 + 4i .. 29 +
            // 4i, so slot 8 ends at byte 57.
            if (HDLUDP.AddBufToSndList(ref pData, 0x1913, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                SensorType = pData[25];
                // Cleared only after the reply arrives, unlike the synchronised-list read, so a
                // failure keeps the previous sensors.
                mySensorInfo.Clear();
                for (byte i = 0; i < 8; i++)
                {
                    SensorInfo item = new SensorInfo(device.ProjectGuid);
                    item.ID = (byte)(i + 1);
                    item.Enable = pData[25 + i * 4 + 1];
                    byte bSubnetID = pData[25 + i * 4 + 2];
                    byte bDeviceID = pData[25 + i * 4 + 3];
                    item.ChannelID = pData[25 + i * 4 + 4];
                    item.SetSubnetIDAndDeviceIDManual(bSubnetID, bDeviceID);
                    mySensorInfo.Add(item);
                }
                CommonFunction.TimeBetwnNext(10, device);
            }
            else return false;
            isSaveSensorInfo = false;
            return true;
        }

        /// <summary>
        /// 保存Sensor Information
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public bool SaveACSensorInfo(DeviceBasic device)
        {
            // 33 bytes are the type byte plus eight 4-byte slots; the list must hold at most 8
            // entries. With the two sensors from a page settings read, bytes 9..32 go out as zero.
            byte[] pData = new byte[1 + 8 * 4];
            pData[0] = SensorType;
            for (int i = 0; i < mySensorInfo.Count; i++)
            {
                SensorInfo item = mySensorInfo[i];
                pData[i * 4 + 1] = item.Enable;
                pData[i * 4 + 2] = item.SubnetID;
                pData[i * 4 + 3] = item.DeviceID;
                pData[i * 4 + 4] = item.ChannelID;
            }
            if (HDLUDP.AddBufToSndList(ref pData, 0x1915, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                CommonFunction.TimeBetwnNext(50, device);
            }
            else return false;
            isSaveSensorInfo = false;
            return true;
        }


        /// <summary>
        /// One sensor source slot. Every field change is reported under the single name
        /// "SensorInfo", except Remark and the UV list.
        /// </summary>
        [Serializable]
        public class SensorInfo : INotifyPropertyChanged
        {
            private byte _Enable;
            private byte _Type;
            private byte _SubnetID;
            private byte _DeviceID;
            private byte _ChannelID;
            private int _Inversion;
            private byte _FreshAirCO2;
            private byte _FreshAirPM25;
            private byte _FreshAirTVOC;
            private byte _FreshAirIndoor;
            private byte _FreshAirOutdoor;
            private string _Remark = "";
            private Guid _DeviceGuid = Guid.Empty;
            /// <summary>
            /// Edits inside these items are reported as "myFreshAirUVConfig". Adding or removing
            /// items raises nothing.
            /// </summary>
            public ObservableCollection<ACSlaveInfo> myFreshAirUVConfig = new ObservableCollection<ACSlaveInfo>();
            /// <summary>
            /// Items built with a project GUID can be resolved by BindDevice; the parameterless
            /// constructor leaves the GUID empty, so BindDevice returns null until ProjectGuid is
            /// set.
            /// </summary>
            public SensorInfo(Guid project)
            {
                _ProjectGuid = project;
                SetEvent();
            }
            public SensorInfo()
            {
                SetEvent();
            }
            private void SetEvent()
            {
                // Called once from each constructor, so each UV item added later is hooked exactly
                // once.
                myFreshAirUVConfig.CollectionChanged += MyFreshAirUVConfig_CollectionChanged;
            }

            private void MyFreshAirUVConfig_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item != null && item is ACSlaveInfo)
                        {
                            (item as ACSlaveInfo).PropertyChanged += MyFreshAirUVConfig_PropertyChanged;
                        }
                    }
                }
            }

            private void MyFreshAirUVConfig_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                // The sensor itself is passed as sender, not the UV item that changed, and the
                // item's own property name is dropped.
                NotifyPropertyChanged("myFreshAirUVConfig");
            }
            /// <summary>
            /// Plain auto-property: changing ID raises no event and is not forwarded to the panel.
            /// </summary>
            public byte ID { get; set; }

            /// <summary>
            /// This sets the project GUID, the same field as ProjectGuid, despite its name.
            /// </summary>
            public void SetCurrentDeviceGuid(Guid guid)
            {
                _ProjectGuid = guid;
            }
            /// <summary>
            /// Private auto-property behind ProjectGuid; both the constructor and
            /// SetCurrentDeviceGuid write it.
            /// </summary>
            private Guid _ProjectGuid { get; set; }
            public Guid ProjectGuid
            {
                get
                {
                    return _ProjectGuid;
                }
                set
                {
                    _ProjectGuid = value;
                }
            }
            public byte Enable
            {
                get { return _Enable; }
                set
                {
                    _Enable = value;
                    // Every byte field reports the same "SensorInfo" name, so a listener cannot
                    // tell from the name which field changed.
                    NotifyPropertyChanged("SensorInfo");
                }
            }
            public byte Type
            {
                get { return _Type; }
                set
                {
                    _Type = value;
                    NotifyPropertyChanged("SensorInfo");
                }
            }
            public byte SubnetID
            {
                get { return _SubnetID; }
                set
                {
                    _SubnetID = value;
                    NotifyPropertyChanged("SensorInfo");
                }
            }

            public byte DeviceID
            {
                get { return _DeviceID; }
                set
                {
                    _DeviceID = value;
                    NotifyPropertyChanged("SensorInfo");
                }
            }

            public string Remark
            {
                get { return _Remark; }
                set
                {
                    _Remark = value;
                    // Raised under its own name, but the panel's sensor handler still forwards it
                    // as "mySensorInfo" and "EnviroACSeting".
                    NotifyPropertyChanged("Remark");
                }
            }
            /// <summary>
            /// Clearing DeviceGuid first makes BindDevice resolve by address rather than by the
            /// previous GUID. Two "SensorInfo" events are raised, one per setter.
            /// </summary>
            public void SetSubnetIDManual(Byte sub)
            {
                DeviceGuid = Guid.Empty;
                SubnetID = sub;
            }
            public void SetDeviceIDManual(Byte dev)
            {
                DeviceGuid = Guid.Empty;
                DeviceID = dev;
            }
            /// <summary>
            /// Clears the bound device GUID before changing the address, so a manually typed
            /// address is never tied to the old device.
            /// </summary>
            public void SetSubnetIDAndDeviceIDManual(Byte sub, Byte dev)
            {
                // Three "SensorInfo" events are raised, one for the GUID and one for each address
                // byte.
                DeviceGuid = Guid.Empty;
                SubnetID = sub;
                DeviceID = dev;
            }

            public byte ChannelID
            {
                get { return _ChannelID; }
                set
                {
                    _ChannelID = value;
                    NotifyPropertyChanged("SensorInfo");
                }
            }

            /// <summary>
            /// An int, unlike the other slot fields; no command here carries it.
            /// </summary>
            public int Inversion
            {
                get { return _Inversion; }
                set
                {
                    _Inversion = value;
                    NotifyPropertyChanged("SensorInfo");
                }
            }

            /// <summary>
            /// None of the fresh-air values is read or written by the panel's commands here; each
            /// only raises "SensorInfo".
            /// </summary>
            public byte FreshAirCO2
            {
                get { return _FreshAirCO2; }
                set
                {
                    _FreshAirCO2 = value;
                    NotifyPropertyChanged("SensorInfo");
                }
            }

            public byte FreshAirPM25
            {
                get { return _FreshAirPM25; }
                set
                {
                    _FreshAirPM25 = value;
                    NotifyPropertyChanged("SensorInfo");
                }
            }

            public byte FreshAirTVOC
            {
                get { return _FreshAirTVOC; }
                set
                {
                    _FreshAirTVOC = value;
                    NotifyPropertyChanged("SensorInfo");
                }
            }

            public byte FreshAirIndoor
            {
                get { return _FreshAirIndoor; }
                set
                {
                    _FreshAirIndoor = value;
                    NotifyPropertyChanged("SensorInfo");
                }
            }

            public byte FreshAirOutdoor
            {
                get { return _FreshAirOutdoor; }
                set
                {
                    _FreshAirOutdoor = value;
                    NotifyPropertyChanged("SensorInfo");
                }
            }
            /// <summary>
            /// Written by the manual address setters and SetGuidEmptyAndClearID with Guid.Empty.
            /// </summary>
            public Guid DeviceGuid
            {
                get { return _DeviceGuid; }
                set
                {
                    _DeviceGuid = value;
                    NotifyPropertyChanged("SensorInfo");
                }
            }
            /// <summary>
            /// Not serialized and recomputed on every get. It returns null when the project GUID is
            /// empty or the project is not found. When the GUID matches a real device, a device
            /// matching GUID plus address wins; otherwise an address match is accepted only if
            /// exactly one real device has it. When the GUID matches nothing, a single address
            /// match among real devices is tried, then among virtual devices. Duplicate addresses
            /// give null.
            /// </summary>
            [JsonIgnore]
            public DeviceBasic BindDevice
            {
                get
                {
                    DeviceBasic device = null;
                    // Each get repeats the project and device scans, so code reading BindDevice
                    // inside a loop pays for all of them every time.
                    if (ProjectGuid != Guid.Empty)
                    {
                        // If several projects share the GUID, the first one in myProjectList is
                        // used.
                        if (CsConst.myProjectList.Where(P => P.ProjectGuid == ProjectGuid).Count() > 0)
                        {
                            ProjectStruct t = CsConst.myProjectList.Where(P => P.ProjectGuid == ProjectGuid).FirstOrDefault();
                            if (t.myDeviceList.Where(P => P.DeviceGuid == DeviceGuid).Count() > 0)
                            {
                                // For example, a stored GUID of a device now at 1/5 while the slot
                                // says 1/7 misses here, and the next branch then returns the
                                // device at 1/7 if it is the only one with that address.
                                if (t.myDeviceList.Where(P => P.DeviceGuid == DeviceGuid && P.SubnetID == SubnetID && P.DeviceID == DeviceID).Count() > 0)
                                {
                                    device = t.myDeviceList.Where(P => P.DeviceGuid == DeviceGuid && P.SubnetID == SubnetID && P.DeviceID == DeviceID).FirstOrDefault();
                                }
                                else if (t.myDeviceList.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID).Count() == 1)
                                {
                                    device = t.myDeviceList.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID).FirstOrDefault();
                                }
                            }
                            else if (t.myDeviceList.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID).Count() == 1)
                            {
                                device = t.myDeviceList.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID).FirstOrDefault();
                            }
                            else if (t.myVirtualDeviceBasicList.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID).Count() == 1)
                            {
                                device = t.myVirtualDeviceBasicList.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID).FirstOrDefault();
                            }
                        }
                    }
                    return device;
                }
            }
            /// <summary>
            /// Raises "SensorInfo" again after the three setters have each raised it.
            /// </summary>
            public void SetGuidEmptyAndClearID()
            {
                // The address is zeroed before the GUID is cleared, so listeners see the 0/0
                // address before the GUID change arrives.
                SubnetID = 0;
                DeviceID = 0;
                DeviceGuid = Guid.Empty;
                NotifyPropertyChanged("SensorInfo");
            }
            private bool _isSaveSensorInfo = false;
            /// <summary>
            /// Raises no change event; no code here sets or clears it.
            /// </summary>
            public bool isSaveSensorInfo
            {
                get { return _isSaveSensorInfo; }
                set
                {
                    _isSaveSensorInfo = value;
                }
            }

            private bool _isSaveRemark = false;
            public bool isSaveRemark
            {
                get { return _isSaveRemark; }
                set
                {
                    _isSaveRemark = value;
                }
            }

            /// <summary>
            /// Auto-property with no event; no method here sets or clears it.
            /// </summary>
            public bool isSavemyFreshAirUVConfig { get; set; }
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// The null check skips raising when nothing is subscribed, which is the case for items
            /// still being built before they are added to a list.
            /// </summary>
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }
        /// <summary>
        /// One extra or synchronised AC unit entry, also used for the fresh-air UV settings. Each
        /// property reports its own name, and the Enable setter raises the name "_Enable".
        /// </summary>
        [Serializable]
        public class ACSlaveInfo : INotifyPropertyChanged
        {
            private byte _Enable;
            private byte _SubnetID;
            private byte _DeviceID;
            private byte _SwitchUV;
            private byte _StopSpeedUV;
            private byte _LowSpeedUV;
            private byte _MediumSpeedUV;
            private byte _HighSpeedUV;
            private byte _SmarkModeUV;
            private byte _ConstantTemperatureModeUV;
            private byte _FreshAirModeUV;
            private byte _InternalCycleModeUV;
            private Guid _DeviceGuid = Guid.Empty;
            /// <summary>
            /// 回路ID
            /// </summary>
            public byte ID { get; set; }
            /// <summary>
            /// Has a private setter, and no code shown here sets it.
            /// </summary>
            public Guid CurrentDeviceGuid { get; private set; }
            private Guid _ProjectGuid { get; set; }//工程
            public Guid ProjectGuid
            {
                get
                {
                    return _ProjectGuid;
                }
                set
                {
                    _ProjectGuid = value;
                }
            }
            /// <summary>
            /// Leaves ProjectGuid empty, so BindDevice returns null until the project GUID is set.
            /// </summary>
            public ACSlaveInfo()
            {

            }
            public ACSlaveInfo(Guid projectguid)
            {
                _ProjectGuid = projectguid;
            }
            public byte Enable
            {
                get { return _Enable; }
                set
                {
                    _Enable = value;
                    // Listeners matching on "Enable" will not see this; the panel forwards it as
                    // "ACSlaveInfoList__Enable" or "ACSynchronousList__Enable".
                    NotifyPropertyChanged("_Enable");
                }
            }

            public byte SubnetID
            {
                get { return _SubnetID; }
                set
                {
                    _SubnetID = value;
                    NotifyPropertyChanged("SubnetID");
                }
            }

            public byte DeviceID
            {
                get { return _DeviceID; }
                set
                {
                    _DeviceID = value;
                    NotifyPropertyChanged("DeviceID");
                }
            }
            /// <summary>
            /// Same scheme as SensorInfo: the GUID is cleared before the address byte changes, so
            /// BindDevice then goes by address.
            /// </summary>
            public void SetSubnetIDManual(Byte sub)
            {
                DeviceGuid = Guid.Empty;
                SubnetID = sub;
            }
            public void SetDeviceIDManual(Byte dev)
            {
                DeviceGuid = Guid.Empty;
                DeviceID = dev;
            }
            /// <summary>
            /// Called by both list reads with the reply bytes, which raises an empty-name event and
            /// two named events on an item that is not yet subscribed.
            /// </summary>
            public void SetSubnetIDAndDeviceIDManual(Byte sub, Byte dev)
            {
                DeviceGuid = Guid.Empty;
                SubnetID = sub;
                DeviceID = dev;
            }
            /// <summary>
            /// An empty name is raised, so listeners refresh every property.
            /// </summary>
            public Guid DeviceGuid
            {
                get { return _DeviceGuid; }
                set
                {
                    _DeviceGuid = value;
                    // Empty name: listeners refresh every property, and the panel forwards it with
                    // only the list prefix.
                    NotifyPropertyChanged("");
                }
            }
            [JsonIgnore]
            public DeviceBasic BindDevice
            {
                get
                {
                    DeviceBasic device = null;
                    if (ProjectGuid != Guid.Empty)
                    {
                        if (CsConst.myProjectList.Where(P => P.ProjectGuid == ProjectGuid).Count() > 0)
                        {
                            ProjectStruct t = CsConst.myProjectList.Where(P => P.ProjectGuid == ProjectGuid).FirstOrDefault();
                            // Unlike SensorInfo, an empty DeviceGuid skips the GUID branch and
                            // goes straight to matching by address.
                            if (DeviceGuid != Guid.Empty && t.myDeviceList.Where(P => P.DeviceGuid == DeviceGuid).Count() > 0)
                            {
                                if (t.myDeviceList.Where(P => P.DeviceGuid == DeviceGuid && P.SubnetID == SubnetID && P.DeviceID == DeviceID).Count() > 0)
                                {
                                    device = t.myDeviceList.Where(P => P.DeviceGuid == DeviceGuid && P.SubnetID == SubnetID && P.DeviceID == DeviceID).FirstOrDefault();
                                }
                                else if (t.myDeviceList.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID).Count() == 1)
                                {
                                    device = t.myDeviceList.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID).FirstOrDefault();
                                }
                            }
                            else if (t.myDeviceList.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID).Count() == 1)
                            {
                                device = t.myDeviceList.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID).FirstOrDefault();
                            }
                            else if (t.myVirtualDeviceBasicList.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID).Count() == 1)
                            {
                                device = t.myVirtualDeviceBasicList.Where(P => P.SubnetID == SubnetID && P.DeviceID == DeviceID).FirstOrDefault();
                            }
                        }
                    }
                    return device;
                }
            }
            /// <summary>
            /// Each UV field reports its own name; when the item sits in a sensor's
            /// myFreshAirUVConfig list, the sensor forwards the change only as
            /// "myFreshAirUVConfig".
            /// </summary>
            public byte SwitchUV
            {
                get { return _SwitchUV; }
                set
                {
                    _SwitchUV = value;
                    NotifyPropertyChanged("SwitchUV");
                }
            }

            public byte StopSpeedUV
            {
                get { return _StopSpeedUV; }
                set
                {
                    _StopSpeedUV = value;
                    NotifyPropertyChanged("StopSpeedUV");
                }
            }

            public byte LowSpeedUV
            {
                get { return _LowSpeedUV; }
                set
                {
                    _LowSpeedUV = value;
                    NotifyPropertyChanged("LowSpeedUV");
                }
            }

            public byte MediumSpeedUV
            {
                get { return _MediumSpeedUV; }
                set
                {
                    _MediumSpeedUV = value;
                    NotifyPropertyChanged("MediumSpeedUV");
                }
            }

            public byte HighSpeedUV
            {
                get { return _HighSpeedUV; }
                set
                {
                    _HighSpeedUV = value;
                    NotifyPropertyChanged("HighSpeedUV");
                }
            }

            public byte SmarkModeUV
            {
                get { return _SmarkModeUV; }
                set
                {
                    _SmarkModeUV = value;
                    NotifyPropertyChanged("SmarkModeUV");
                }
            }

            public byte ConstantTemperatureModeUV
            {
                get { return _ConstantTemperatureModeUV; }
                set
                {
                    _ConstantTemperatureModeUV = value;
                    NotifyPropertyChanged("ConstantTemperatureModeUV");
                }
            }

            public byte FreshAirModeUV
            {
                get { return _FreshAirModeUV; }
                set
                {
                    _FreshAirModeUV = value;
                    NotifyPropertyChanged("FreshAirModeUV");
                }
            }

            public byte InternalCycleModeUV
            {
                get { return _InternalCycleModeUV; }
                set
                {
                    _InternalCycleModeUV = value;
                    NotifyPropertyChanged("InternalCycleModeUV");
                }
            }

            private bool _isSavePanelSlaveList = false;
            /// <summary>
            /// Raises an empty name. The panel's slave-list methods clear isSaveAddtionalACList on
            /// the panel and leave this per-item flag unchanged.
            /// </summary>
            public bool isSavePanelSlaveList
            {
                get { return _isSavePanelSlaveList; }
                set
                {
                    _isSavePanelSlaveList = value;
                    NotifyPropertyChanged("");
                }
            }



            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Same pattern as SensorInfo: always raised with this item as sender, and skipped when
            /// nothing is subscribed.
            /// </summary>
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }
    }
}
