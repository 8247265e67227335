/*
 * Holds the floor-heating settings and live status of one panel loop, and moves them to and from
 * the device as binary frames through HDLUDP.AddBufToSndList. Each Read method sends a request,
 * adding the LoopID byte for Enviro new panel types, then unpacks fixed reply offsets into
 * properties and observable collections. Each Save method packs the values back into a payload and
 * sends it. For the FHConfig, relay choose and channel choose blocks, reply byte 25 + n holds the
 * value that the save payload puts at index n. Setters and collection handlers report changes
 * through the inherited NotifyPropertyChanged, tagged with group names such as FHConfig or
 * FHStatus, and most reads and writes clear the matching isSave flag.
 */
using System;
using System.Net.Mail;
using Newtonsoft.Json;
using static DeviceCommon.PanelAC;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Collections.Concurrent;
using DeviceCommon.Properties;

namespace DeviceCommon
{
    /// <summary>
    /// Extends FHFunctionBasic and uses its members LoopID, PIDEnable, MinPWM, MaxPWM, WorkSpeed,
    /// WorkCycle, the start and end times and TempAndModeSysEnable. The read and save methods fill
    /// and send these alongside this class's own properties.
    /// </summary>
    [Serializable]

    public class PanelFH : FHFunctionBasic
    {

        /// <summary>
        /// Private, but JsonProperty makes it part of the serialized object; outside code can only
        /// read it through PanelFHJsonMask.
        /// </summary>
        [JsonProperty]
        private string _PanelFHJsonMask = "PanelFH";

        /// <summary>
        /// Four temperature sensor records (ID 1–4). ReadFHConfig rebuilds them from the reply and
        /// SaveFHConfig packs them at payload bytes 2–17.
        /// </summary>
        public ObservableCollection<SensorInfo> mySensorInfo = new ObservableCollection<SensorInfo>();
        /// <summary>
        /// Eight records (ID 1–8) filled from the 0x1972 reply and written back by SaveRelayChoose
        /// in four-byte slots.
        /// </summary>
        public ObservableCollection<SensorInfo> myRelayChoose = new ObservableCollection<SensorInfo>();
        /// <summary>
        /// Eight records from the 0x1976 reply or, on Enviro new panel types, the single record
        /// that ReadFHConfig takes from reply bytes 62–64. SaveFHConfig sends only the first entry,
        /// while SaveFHChannelChoose sends all of them.
        /// </summary>
        public ObservableCollection<SensorInfo> myFHChannelChoose = new ObservableCollection<SensorInfo>();
        /// <summary>
        /// Control targets with IDs 100–115, one for each 0x195A request that succeeds in
        /// ReadFHAdvTarget.
        /// </summary>
        public ObservableCollection<ControlTargets> myFHAdvTarget = new ObservableCollection<ControlTargets>();

        /// <summary>
        /// Both constructors call SetEvent, so the four collections report changes however the
        /// object is created; only the Guid constructor also sets Type.
        /// </summary>
        public PanelFH() : base()
        {
            SetEvent();
        }
        public PanelFH(Guid guid, Guid project) : base(guid, project)
        {
            Type = CommonEnum.FunctionList.FoolHeatPanel;
            SetEvent();
        }
        public string PanelFHJsonMask
        {
            get
            {
                return _PanelFHJsonMask;
            }
        }

        /// <summary>
        /// Wires the four collection handlers. Call it once per instance: a second call would
        /// subscribe each handler again, and every change would then be reported twice.
        /// </summary>
        private void SetEvent()
        {
            mySensorInfo.CollectionChanged += new NotifyCollectionChangedEventHandler(MySensorInfo_CollectionChanged);
            myRelayChoose.CollectionChanged += new NotifyCollectionChangedEventHandler(MyRelayChoose_CollectionChanged);
            myFHChannelChoose.CollectionChanged += new NotifyCollectionChangedEventHandler(MyFHChannelChoose_CollectionChanged);
            myFHAdvTarget.CollectionChanged += new NotifyCollectionChangedEventHandler(MyFHAdvTarget_CollectionChanged);
        }

        /// <summary>
        /// Only Add actions are handled item by item. Each new ControlTargets gets a
        /// PropertyChanged subscription and an immediate myFHAdvTarget notification with the item
        /// as sender. Remove, Replace and Reset (as raised by Clear) get only the general
        /// notification below.
        /// </summary>
        private void MyFHAdvTarget_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (object item in e.NewItems)
                {
                    if (item != null && item is ControlTargets)
                    {
                        (item as ControlTargets).PropertyChanged += new PropertyChangedEventHandler(MyFHAdvTarget_PropertyChanged);
                        NotifyPropertyChanged(item, "myFHAdvTarget");
                    }
                }
            }
            // Raised for every action, including Add, with this object as sender and an empty
            // name.
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Forwards any edit inside a target as a myFHAdvTarget change, passing the target itself
        /// as sender.
        /// </summary>
        private void MyFHAdvTarget_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "myFHAdvTarget");
        }

        /// <summary>
        /// Same Add-only subscription as the target list, but no per-item notification is raised
        /// when an item is added. Later edits to a record surface as myFHChannelChoose.
        /// </summary>
        private void MyFHChannelChoose_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (object item in e.NewItems)
                {
                    if (item != null && item is SensorInfo)
                    {
                        (item as SensorInfo).PropertyChanged += new PropertyChangedEventHandler(MyFHChannelChoose_PropertyChanged);

                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        private void MyFHChannelChoose_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "myFHChannelChoose");
        }

        /// <summary>
        /// Add-only subscription for relay records; later edits to a record surface as
        /// myRelayChoose.
        /// </summary>
        private void MyRelayChoose_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (object item in e.NewItems)
                {
                    if (item != null && item is SensorInfo)
                    {
                        (item as SensorInfo).PropertyChanged += new PropertyChangedEventHandler(MyRelayChoose_PropertyChanged);

                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        private void MyRelayChoose_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "myRelayChoose");
        }

        /// <summary>
        /// Add-only subscription for the four sensor records. Clear in ReadFHConfig raises just the
        /// general notification.
        /// </summary>
        private void MySensorInfo_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (object item in e.NewItems)
                {
                    if (item != null && item is SensorInfo)
                    {
                        (item as SensorInfo).PropertyChanged += new PropertyChangedEventHandler(SensorInfo_PropertyChanged);
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// A sensor edit is reported under two names, FHConfig and TemperatureSource, because the
        /// sensors travel in the FHConfig save frame.
        /// </summary>
        private void SensorInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "FHConfig");
            NotifyPropertyChanged(sender, "TemperatureSource");
        }
        /// <summary>
        /// Backing fields for the pending-save flags; all start false, and nothing in this class
        /// sets them to true.
        /// </summary>
        bool _isSaveMode = false;
        bool _isSaveLimit = false;
        bool _isSavebytisWorkingMode = false;
        bool _isSavebytCycle = false;
        bool _issSavePMW = false;
        bool _isSaveWorkSpeed = false;
        bool _isSaveHeatingType = false;
        bool _isSaveRunningTime = false;
        bool _isSaveShowTemperatrueEnable = false;
        bool _isSaveModeTemprature = false;
        bool _isSaveUVEnable = false;

        /// <summary>
        /// IconID and PageID are plain auto-properties with no change notification, and none of the
        /// read or save methods here use them.
        /// </summary>
        public byte IconID { get; set; }
        
        public byte PageID { get; set; }
        /// <summary>
        /// Pattern shared by the isSave flag setters: store the value, then call
        /// NotifyPropertyChanged with the new bool as sender and an empty name.
        /// </summary>
        public bool isSaveMode { 
            get
            {
                return _isSaveMode;
            }
            set
            {
                _isSaveMode = value;
                NotifyPropertyChanged(_isSaveMode, "");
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
                _isSaveLimit = value;
                NotifyPropertyChanged(_isSaveLimit, "");
            }
        }
        public bool isSavebytisWorkingMode
        {
            get
            {
                return _isSavebytisWorkingMode;
            }
            set
            {
                _isSavebytisWorkingMode = value;
                NotifyPropertyChanged(_isSavebytisWorkingMode, "");
            }
        }
        /// <summary>
        /// Unlike the neighbouring flags, this setter only stores the value and raises no
        /// notification.
        /// </summary>
        public bool isSavebytCycle
        {
            get
            {
                return _isSavebytCycle;
            }
            set
            {
                _isSavebytCycle = value;
            }
        }
        public bool issSavePMW
        {
            get
            {
                return _issSavePMW;
            }
            set
            {
                _issSavePMW = value;
                NotifyPropertyChanged(_issSavePMW, "");
            }
        }
        public bool isSaveWorkSpeed
        {
            get
            {
                return _isSaveWorkSpeed;
            }
            set
            {
                _isSaveWorkSpeed = value;
                NotifyPropertyChanged(_isSaveWorkSpeed, "");
            }
        }
        public bool isSaveHeatingType
        {
            get
            {
                return _isSaveHeatingType;
            }
            set
            {
                _isSaveHeatingType = value;
                NotifyPropertyChanged(_isSaveHeatingType, "");
            }
        }
        public bool isSaveRunningTime
        {
            get
            {
                return _isSaveRunningTime;
            }
            set
            {
                _isSaveRunningTime = value;
                NotifyPropertyChanged(_isSaveRunningTime, "");
            }
        }
       
        /// <summary>
        /// Notified under its own name rather than a group; none of the read or save methods here
        /// touch it.
        /// </summary>
        private byte _ShowTemperatrueEnable;
        public byte ShowTemperatrueEnable
        {
            get
            {
                return _ShowTemperatrueEnable;
            }
            set
            {
                _ShowTemperatrueEnable = value;
                NotifyPropertyChanged(_ShowTemperatrueEnable, "ShowTemperatrueEnable");
            }
        }

        public bool isSaveShowTemperatrueEnable
        {
            get
            {
                return _isSaveShowTemperatrueEnable;
            }
            set
            {
                _isSaveShowTemperatrueEnable = value;
                NotifyPropertyChanged(_isSaveShowTemperatrueEnable, "");
            }
        }
        public bool isSaveModeTemprature
        {
            get
            {
                return _isSaveModeTemprature;
            }
            set
            {
                _isSaveModeTemprature = value;
                NotifyPropertyChanged(_isSaveModeTemprature, "");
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
                _isSaveUVEnable = value;
                NotifyPropertyChanged(_isSaveUVEnable, "");
            }
        }

        /// <summary>
        /// Reply byte 25 and FHConfig payload byte 0; SetDefaultPanelFHConfig sets it to 1.
        /// </summary>
        private byte _Enable;
        public byte Enable
        {
            get
            {
                return _Enable;
            }
            set
            {
                _Enable = value;
                NotifyPropertyChanged(_Enable, "FHConfig");
            }
        }
        /// <summary>
        /// Reply byte 26 and payload byte 1.
        /// </summary>
        private byte _TemperatureSourceType;
        public byte TemperatureSourceType
        {
            get
            {
                return _TemperatureSourceType;
            }
            set
            {
                _TemperatureSourceType = value;
                NotifyPropertyChanged(_TemperatureSourceType, "FHConfig");
            }
        }

        private byte _OutputType;//FH输出类型

        /// <summary>
        /// Reply byte 44 and payload byte 19; SetDefaultPanelFHConfig leaves it unchanged.
        /// </summary>
        public byte OutputType
        {
            get
            {
                return _OutputType;
            }
            set
            {
                _OutputType = value;
                NotifyPropertyChanged(_OutputType, "FHConfig");
            }
        }

        private byte _ModeChoose;
        /// <summary>
        /// Raises both the FHConfig group and its own name, so listeners of either hear the change.
        /// Reply byte 49, payload byte 24, default 31.
        /// </summary>
        public byte ModeChoose
        {
            get
            {
                return _ModeChoose;
            }
            set
            {
                _ModeChoose = value;
                NotifyPropertyChanged(_ModeChoose, "FHConfig");
                NotifyPropertyChanged(_ModeChoose, "ModeChoose");
            }
        }
        private byte _AlwaysONEnable;
        /// <summary>
        /// Reply byte 50 and payload byte 25.
        /// </summary>
        public byte AlwaysONEnable
        {
            get
            {
                return _AlwaysONEnable;
            }
            set
            {
                _AlwaysONEnable = value;
                NotifyPropertyChanged(_AlwaysONEnable, "FHConfig");
            }
        }


        private byte _ProtectTemperature;
        /// <summary>
        /// Reply byte 55, payload byte 30, default 50. The bytes between this value and WorkingMode
        /// (reply 56, payload 31) are neither read nor written.
        /// </summary>
        public byte ProtectTemperature
        {
            get
            {
                return _ProtectTemperature;
            }
            set
            {
                _ProtectTemperature = value;
                NotifyPropertyChanged(_ProtectTemperature, "FHConfig");
            }
        }

        /// <summary>
        /// WorkingMode is reply byte 57 and payload byte 32, default 1; it notifies under both
        /// FHConfig and its own name.
        /// </summary>
        private byte _WorkingMode;
        /// <summary>
        /// bit0:工作模式2
        /// bit1：工作模式0
        /// bit2：工作模式1
        /// </summary>
        public byte WorkingMode
        {
            get
            {
                return _WorkingMode;
            }
            set
            {
                _WorkingMode = value;
                NotifyPropertyChanged(_WorkingMode, "FHConfig");
                NotifyPropertyChanged(_WorkingMode, "WorkingMode");
            }
        }
        private byte _HeatingType;
        /// <summary>
        /// Reply byte 58 and payload byte 33. On device types outside the Enviro new list, it is
        /// also the last byte of the SaveCurrentStatus frame.
        /// </summary>
        public byte HeatingType
        {
            get
            {
                return _HeatingType;
            }
            set
            {
                _HeatingType = value;
                NotifyPropertyChanged(_HeatingType, "FHConfig");
                NotifyPropertyChanged(_HeatingType, "HeatingType");
            }
        }
        private byte _SysCMDEnable;
        /// <summary>
        /// Reply byte 59, payload byte 34, default 1.
        /// </summary>
        public byte SysCMDEnable
        {
            get
            {
                return _SysCMDEnable;
            }
            set
            {
                _SysCMDEnable = value;
                NotifyPropertyChanged(_SysCMDEnable, "FHConfig");
            }
        }
        private byte _Compensation;
        /// <summary>
        /// Reply byte 61, payload byte 36, default 3.
        /// </summary>
        public byte Compensation
        {
            get
            {
                return _Compensation;
            }
            set
            {
                _Compensation = value;
                NotifyPropertyChanged(_Compensation, "FHConfig");
            }
        }
        private byte _TemperatureCompensationDecimal;
        /// <summary>
        /// Not read or sent by any method in this class; its setter notifies with an empty name.
        /// </summary>
        public byte TemperatureCompensationDecimal
        {
            get
            {
                return _TemperatureCompensationDecimal;
            }
            set
            {
                _TemperatureCompensationDecimal = value;
                NotifyPropertyChanged(_TemperatureCompensationDecimal, "");
            }
        }
        /// <summary>
        /// Auto-property with no notification, unlike the other isSave flags.
        /// </summary>
        public bool isSaveTemperatureCompensation { get; set; }
        /// <summary>
        /// The limits start at 5 and 35. They are read and sent only for Enviro new panel types:
        /// reply bytes 65 and 66, payload bytes 40 and 41. The setters accept any byte, so nothing
        /// here keeps the low limit below the high one.
        /// </summary>
        private byte _FhLowLimit = 5;
        public byte FhLowLimit
        {
            get
            {
                return _FhLowLimit;
            }
            set
            {
                _FhLowLimit = value;
                NotifyPropertyChanged(_FhLowLimit, "FHConfig");
                NotifyPropertyChanged(_FhLowLimit, "FHLimit");
            }
        }

        /// <summary>
        /// Also raised under FHLimit, like FhLowLimit, besides the FHConfig group.
        /// </summary>
        private byte _FhHighLimit = 35;
        public byte FhHighLimit
        {
            get
            {
                return _FhHighLimit;
            }
            set
            {
                _FhHighLimit = value;
                NotifyPropertyChanged(_FhHighLimit, "FHConfig");
                NotifyPropertyChanged(_FhHighLimit, "FHLimit");
            }
        }

        private byte _RelayChooseBitEnable;
        /// <summary>
        /// Reply byte 57 of the 0x1972 frame and payload byte 32 of 0x1974; it is notified as
        /// myRelayChoose, together with the relay records.
        /// </summary>
        public byte RelayChooseBitEnable
        {
            get
            {
                return _RelayChooseBitEnable;
            }
            set
            {
                _RelayChooseBitEnable = value;
                NotifyPropertyChanged(_RelayChooseBitEnable, "myRelayChoose");
            }
        }

        private byte _FHChannelChooseMainChannel;
        /// <summary>
        /// ReadFHChannelChoose keeps this within 0–8, turning larger reply values into 0. It is
        /// payload byte 0 of SaveFHChannelChoose and also the channel byte that TestChannel sends.
        /// </summary>
        public byte FHChannelChooseMainChannel
        {
            get
            {
                return _FHChannelChooseMainChannel;
            }
            set
            {
                _FHChannelChooseMainChannel = value;
                NotifyPropertyChanged(_FHChannelChooseMainChannel, "myFHChannelChoose");
            }
        }
        /// <summary>
        /// Filled from status reply byte 26 and never sent back; it raises no notification.
        /// </summary>
        public byte CurrentTemperature { get; set; }
        private byte _FHStatusSwitch;
        /// <summary>
        /// ReadCurrentStatus reads the FHStatus values from reply bytes 27–32 and SaveCurrentStatus
        /// sends them; each setter raises the FHStatus group name.
        /// </summary>
        public byte FHStatusSwitch
        {
            get
            {
                return _FHStatusSwitch;
            }
            set
            {
                _FHStatusSwitch = value;
                NotifyPropertyChanged(_FHStatusSwitch, "FHStatus");
            }
        }
        private byte _FHStatusMode;
        public byte FHStatusMode
        {
            get
            {
                return _FHStatusMode;
            }
            set
            {
                _FHStatusMode = value;
                NotifyPropertyChanged(_FHStatusMode, "FHStatus");
            }
        }
        private byte _FHStatusNormalTemperature;
        public byte FHStatusNormalTemperature
        {
            get
            {
                return _FHStatusNormalTemperature;
            }
            set
            {
                _FHStatusNormalTemperature = value;
                NotifyPropertyChanged(_FHStatusNormalTemperature, "FHStatus");
            }
        }
        private byte _FHStatusNormalTemperatureDecimal;
        /// <summary>
        /// None of the three Decimal status values is read or sent by the methods here.
        /// </summary>
        public byte FHStatusNormalTemperatureDecimal
        {
            get
            {
                return _FHStatusNormalTemperatureDecimal;
            }
            set
            {
                _FHStatusNormalTemperatureDecimal = value;
                NotifyPropertyChanged(_FHStatusNormalTemperatureDecimal, "FHStatus");
            }
        }
        private byte _FHStatusDayTemperature;
        public byte FHStatusDayTemperature
        {
            get
            {
                return _FHStatusDayTemperature;
            }
            set
            {
                _FHStatusDayTemperature = value;
                NotifyPropertyChanged(_FHStatusDayTemperature, "FHStatus");
            }
        }
        private byte _FHStatusDayTemperatureDecimal;
        public byte FHStatusDayTemperatureDecimal
        {
            get
            {
                return _FHStatusDayTemperatureDecimal;
            }
            set
            {
                _FHStatusDayTemperatureDecimal = value;
                NotifyPropertyChanged(_FHStatusDayTemperatureDecimal, "FHStatus");
            }
        }
        private byte _FHStatusNightTemperature;
        public byte FHStatusNightTemperature
        {
            get
            {
                return _FHStatusNightTemperature;
            }
            set
            {
                _FHStatusNightTemperature = value;
                NotifyPropertyChanged(_FHStatusNightTemperature, "FHStatus");
            }
        }
        private byte _FHStatusNightTemperatureDecimal;
        public byte FHStatusNightTemperatureDecimal
        {
            get
            {
                return _FHStatusNightTemperatureDecimal;
            }
            set
            {
                _FHStatusNightTemperatureDecimal = value;
                NotifyPropertyChanged(_FHStatusNightTemperatureDecimal, "FHStatus");
            }
        }
        private byte _UVEnable;
        /// <summary>
        /// Notified under its own name; it is not part of the status or configuration frames built
        /// here.
        /// </summary>
        public byte UVEnable
        {
            get
            {
                return _UVEnable;
            }
            set
            {
                _UVEnable = value;
                NotifyPropertyChanged(_UVEnable, "UVEnable");
            }
        }
        private byte _FHStatusAwayTemperature;
        /// <summary>
        /// Reply byte 32 and the seventh byte of the SaveCurrentStatus payload.
        /// </summary>
        public byte FHStatusAwayTemperature
        {
            get
            {
                return _FHStatusAwayTemperature;
            }
            set
            {
                _FHStatusAwayTemperature = value;
                NotifyPropertyChanged(_FHStatusAwayTemperature, "FHStatus");
            }
        }

        private bool _isSaveFHStatus = false;
        /// <summary>
        /// Cleared by ReadCurrentStatus and SaveCurrentStatus after a successful exchange.
        /// </summary>
        public bool isSaveFHStatus
        {
            get
            {
                return _isSaveFHStatus;
            }
            set
            {
                _isSaveFHStatus = value;
                NotifyPropertyChanged(_isSaveFHStatus, "");
            }
        }

        private bool _isSaveFHConfig = false;
        /// <summary>
        /// Cleared after ReadFHConfig succeeds and at the end of SaveFHConfig. SaveFHConfig clears
        /// it even for device types it sends nothing to.
        /// </summary>
        public bool isSaveFHConfig
        {
            get
            {
                return _isSaveFHConfig;
            }
            set
            {
                _isSaveFHConfig = value;
                NotifyPropertyChanged(_isSaveFHConfig, "");
            }
        }
        private bool _isSaveFHChannelChoose = false;
        /// <summary>
        /// Cleared by ReadFHChannelChoose and SaveFHChannelChoose when their exchange succeeds.
        /// </summary>
        public bool isSaveFHChannelChoose
        {
            get
            {
                return _isSaveFHChannelChoose;
            }
            set
            {
                _isSaveFHChannelChoose = value;
                NotifyPropertyChanged(_isSaveFHChannelChoose, "");
            }
        }

        private bool _isSaveRelayChoose = false;
        /// <summary>
        /// Cleared by ReadRelayChoose and SaveRelayChoose when their exchange succeeds.
        /// </summary>
        public bool isSaveRelayChoose
        {
            get
            {
                return _isSaveRelayChoose;
            }
            set
            {
                _isSaveRelayChoose = value;
                NotifyPropertyChanged(_isSaveRelayChoose, "");
            }
        }

        private bool _isSaveTemperatureSource = false;
        /// <summary>
        /// No method in this class reads or clears this flag.
        /// </summary>
        public bool isSaveTemperatureSource
        {
            get
            {
                return _isSaveTemperatureSource;
            }
            set
            {
                _isSaveTemperatureSource = value;
                NotifyPropertyChanged(_isSaveTemperatureSource, "");
            }
        }  
        /// <summary>
        /// A public field rather than a property, so assigning it raises no notification.
        /// </summary>
        public bool isSaveTemperatureDisplayUnitType = false;
        private byte _TemperatureDisplayUnitType;
        /// <summary>
        /// SaveFHConfig sends the unit from its TemperatureUnit parameter, not from this property.
        /// </summary>
        public byte TemperatureDisplayUnitType
        {
            get
            {
                return _TemperatureDisplayUnitType;
            }
            set
            {
                _TemperatureDisplayUnitType = value;
                NotifyPropertyChanged(_TemperatureDisplayUnitType, "FHConfig");
            }
        }

        #region 加载数据
        //名称信息
        public bool ReadEnviroRemark(DeviceBasic device)
        {
            // Requests the remark with command 0xE004 and takes Name from the reply; only Enviro
            // new panel types send a request payload, and other types send none.
            try
            {
                byte[] para = null;
                int msgid = 0xE004;
                if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(device.DeviceType))
                {
                    para = new byte[4];
                    // Here the loop goes out one-based, so LoopID 0 is sent as 1; the other
                    // requests send LoopID as it is.
                    para[0] = Convert.ToByte(this.LoopID + 1);
                    para[1] = 0x06;
                    para[2] = 0x00;
                    para[3] = 0x09;
                }

                // On success the reply replaces para, so the indexes below read the received frame
                // rather than the request.
                if (HDLUDP.AddBufToSndList(ref para, msgid, device.SubnetID, device.DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
                {
                    byte[] nbuf = new byte[20];
                    // Name comes from reply bytes 26–45. Array.Copy throws if the reply ends
                    // before byte 46, and the catch turns that into false.
                    Array.Copy(para, 26, nbuf, 0, 20);
                    this.Name = CommonFunction.Byte2String(nbuf);
                    // Name now matches the device, so it is no longer marked for saving.
                    this.isSaveName = false;
                    CommonFunction.TimeBetwnNext(10, device);
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }
            return true;
        }
        //地暖通道配置信息
        public bool ReadFHConfig(DeviceBasic device)
        {
            // Reads the 0x1940 configuration; only Enviro new panel types send the LoopID byte.
            // The reply is unpacked only for the four device-type lists below. Other types still
            // return true, with only the isSave flag cleared and, if requested, the defaults
            // applied.
            byte[] para = null;
            if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(device.DeviceType))
            {
                para = new byte[1];
                para[0] = (byte)this.LoopID;
            }
            if (HDLUDP.AddBufToSndList(ref para, 0x1940, device.SubnetID, device.DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                if (DLPPanelDeviceTypeList.mintNewDLPFHSetupDeviceType.Contains(device.DeviceType) || NormalPanelDeviceTypeList.WirelessSimpleFloorHeatingDeviceTypeList.Contains(device.DeviceType)
                    || NormalPanelDeviceTypeList.minNewOLEDWithHeatDeviceType.Contains(device.DeviceType) || EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(device.DeviceType))
                {
                    this.Enable = para[25];
                    this.TemperatureSourceType = para[26];
                    // Clear and refill: the Reset raises one general notification, and each Add
                    // subscribes the new record.
                    this.mySensorInfo.Clear();
                    // Four sensor slots of four bytes each from reply byte 27: enable, subnet,
                    // device, channel. Sensor 3, for example, uses bytes 35, 36, 37 and 38.
                    for (byte i = 1; i <= 4; i++)
                    {
                        SensorInfo sensorInfo = new SensorInfo(device.ProjectGuid);
                        sensorInfo.ID = i;
                        sensorInfo.Enable = para[27 + (i - 1) * 4];
                        byte SubnetID = para[28 + (i - 1) * 4];
                        byte DeviceID = para[29 + (i - 1) * 4];
                        sensorInfo.ChannelID = para[30 + (i - 1) * 4];
                        // When default configuration is being loaded, the channel becomes 0xFF,
                        // while enable, subnet and device keep their reply values.
                        if (device.isReadDefaultConfig)
                        {
                            sensorInfo.ChannelID = 0xFF;
                        }
                        sensorInfo.SetSubnetIDAndDeviceIDManual(SubnetID, DeviceID);
                        this.mySensorInfo.Add(sensorInfo);
                    }
                    // Bytes 43–61 map one-to-one onto save payload bytes 18–36, so a change to one
                    // layout must be matched in SaveFHConfig.
                    this.PIDEnable = para[43];
                    this.OutputType = para[44];
                    this.MinPWM = para[45];
                    this.MaxPWM = para[46];
                    this.WorkSpeed = para[47];
                    this.WorkCycle = para[48];
                    this.ModeChoose = para[49];
                    this.AlwaysONEnable = para[50];
                    this.StartTimeH = para[51];
                    this.StartTimeM = para[52];
                    this.EndTimeH = para[53];
                    this.EndTimeM = para[54];
                    this.ProtectTemperature = para[55];
                    this.WorkingMode = para[57];
                    this.HeatingType = para[58];
                    this.SysCMDEnable = para[59];
                    this.TempAndModeSysEnable = para[60];
                    this.Compensation = para[61];
                    // Enviro new types carry the main channel sensor (bytes 62–64), stored as the
                    // only entry of myFHChannelChoose, followed by the low and high limits.
                    if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(device.DeviceType))
                    {
                        this.myFHChannelChoose.Clear();
                        SensorInfo sensorInfo = new SensorInfo(device.ProjectGuid);
                        sensorInfo.ID = 1;
                        byte SubnetID = para[62];
                        byte DeviceID = para[63];
                        sensorInfo.ChannelID = para[64];
                        sensorInfo.SetSubnetIDAndDeviceIDManual(SubnetID, DeviceID);
                        this.myFHChannelChoose.Add(sensorInfo);
                        FhLowLimit = para[65];
                        FhHighLimit = para[66];
                    }
                    CommonFunction.TimeBetwnNext(10, device);
                }
                // Defaults are applied after parsing, so they overwrite the values just read. This
                // runs even for device types whose reply was not unpacked.
                if (device.isReadDefaultConfig)
                {
                    SetDefaultPanelFHConfig(device);
                }
            }
            else
            {
                return false;
            }
            isSaveFHConfig = false;
            para = null;
            return true;
        }

        /// <summary>
        /// Overwrites selected configuration fields with fixed values. Fields it does not set, such
        /// as TemperatureSourceType, OutputType, MinPWM, HeatingType, the minute fields and the
        /// limits, keep their current values. MaxPWM depends on the device type: 4 for RENVETO
        /// floor heating types, 100 otherwise.
        /// </summary>
        public void SetDefaultPanelFHConfig(DeviceBasic device)
        {
            this.Enable = 1;
            this.PIDEnable = 1;
            if (FloorHeatingDeviceTypeList.RENVETOFloorHeatingDeviceType.Contains(device.DeviceType))
                this.MaxPWM = 4;
            else
                this.MaxPWM = 100;
            this.WorkSpeed = 4;
            this.ModeChoose = 31;
            this.StartTimeH = 8;
            this.EndTimeH = 17;
            this.ProtectTemperature = 50;
            this.WorkingMode = 1;
            this.SysCMDEnable = 1;
            this.TempAndModeSysEnable = 7;
            this.Compensation = 3;
        }

        //读取地暖列表里相关通道的按钮编号信息
        public bool ReadRelayChoose(DeviceBasic device)
        {
            // Reads the 0x1972 relay choice list; Enviro new types send the LoopID as a one-byte
            // payload.
            byte[] para = null;
            if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(device.DeviceType))
                para = new byte[] { (byte)this.LoopID };
            if (HDLUDP.AddBufToSndList(ref para, 0x1972, device.SubnetID, device.DeviceID, false, true,
                            CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {

                this.myRelayChoose.Clear();
                // Eight four-byte slots start at reply byte 25 (enable, subnet, device, channel);
                // slot 8 uses bytes 53–56, and the bit-enable byte follows at 57. Default loading
                // forces every channel to 1.
                for (byte i = 1; i <= 8; i++)
                {
                    SensorInfo sensorInfo = new SensorInfo(device.ProjectGuid);
                    sensorInfo.ID = i;
                    sensorInfo.Enable = para[25 + (i - 1) * 4];
                    byte SubnetID = para[26 + (i - 1) * 4];
                    byte DeviceID = para[27 + (i - 1) * 4];
                    sensorInfo.ChannelID = para[28 + (i - 1) * 4];
                    if (device.isReadDefaultConfig)
                        sensorInfo.ChannelID = 1;
                    sensorInfo.SetSubnetIDAndDeviceIDManual(SubnetID, DeviceID);
                    this.myRelayChoose.Add(sensorInfo);
                }
                this.RelayChooseBitEnable = para[57];
                CommonFunction.TimeBetwnNext(10, device);
            }
            else
            {
                return false;
            }
            isSaveRelayChoose = false;
            para = null;
            return true;

        }
        //读取地暖主通道选择信息
        public bool ReadFHChannelChoose(DeviceBasic device)
        {
            // Sends 0x1976 with no payload for every device type, so no LoopID goes out here.
            // Reply byte 25 is the main channel, and eight four-byte slots follow from byte 26.
            byte[] para = null;
            if (HDLUDP.AddBufToSndList(ref para, 0x1976, device.SubnetID, device.DeviceID, false, true,
                            CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                this.myFHChannelChoose.Clear();
                this.FHChannelChooseMainChannel = para[25];
                // Main channel values above 8 become 0; for example, 9 is stored as 0.
                if (this.FHChannelChooseMainChannel > 8)
                    this.FHChannelChooseMainChannel = 0;
                for (byte i = 1; i <= 8; i++)
                {
                    SensorInfo sensorInfo = new SensorInfo(device.ProjectGuid);
                    sensorInfo.ID = i;
                    sensorInfo.Enable = para[26 + (i - 1) * 4];
                    byte SubnetID = para[27 + (i - 1) * 4];
                    byte DeviceID = para[28 + (i - 1) * 4];
                    sensorInfo.ChannelID = para[29 + (i - 1) * 4];
                    if (device.isReadDefaultConfig)
                        sensorInfo.ChannelID = 1;
                    // Each slot is sanitized: a channel above 10 becomes 1 and an enable value
                    // above 1 becomes 0. A slot reading 0xFF for both ends up as channel 1,
                    // disabled.
                    if (sensorInfo.ChannelID > 10)
                        sensorInfo.ChannelID = 1;
                    if (sensorInfo.Enable > 1)
                        sensorInfo.Enable = 0;
                    sensorInfo.SetSubnetIDAndDeviceIDManual(SubnetID, DeviceID);
                    this.myFHChannelChoose.Add(sensorInfo);
                }
                // Default loading selects main channel 0 and enables the ID 1 slot; FirstOrDefault
                // cannot return null because the loop always adds IDs 1–8.
                if (device.isReadDefaultConfig)
                {
                    this.FHChannelChooseMainChannel = 0;
                    this.myFHChannelChoose.Where(p => p.ID == 1).FirstOrDefault().Enable = 1;
                }
                CommonFunction.TimeBetwnNext(10, device);
            }
            else
            {
                return false;
            }
            isSaveFHChannelChoose = false;
            para = null;
            return true;
        }



        /// <summary>
        /// Clears the list, then sends one 0x195A request for each target ID from 100 to 115,
        /// sixteen requests in all. IDs whose request fails are skipped, and the method returns
        /// true in every case.
        /// </summary>
        public bool ReadFHAdvTarget(DeviceBasic device)
        {
            this.myFHAdvTarget.Clear();
            for (byte i = 100; i <= 115; i++)
            {
                // The payload is the target ID, followed by LoopID on Enviro new types.
                byte[] para = new byte[1];
                para[0] = i;
                if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(device.DeviceType))
                {
                    para = new byte[2];
                    para[0] = i;
                    para[1] = (byte)this.LoopID;
                }
                // The trailing arguments pass true and para[0]. C# evaluates para[0] before the
                // call runs, so it is the ID i, not a byte of the reply.
                if (HDLUDP.AddBufToSndList(ref para, 0x195A, device.SubnetID, device.DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, para[0]))
                {
                    // Reply byte 27 is the target type, bytes 28–29 the address and bytes 30–33
                    // the four parameters. isSaveTargets is cleared because the target now matches
                    // the device.
                    ControlTargets target = new ControlTargets(device.ProjectGuid, this.FunctionGuid);
                    target.ID = i;
                    target.Type = para[27];
                    byte SubnetID = para[28];
                    byte DeviceID = para[29];
                    target.SetSubnetIDAndDeviceID(SubnetID, DeviceID);
                    target.Param1 = para[30];
                    target.Param2 = para[31];
                    target.Param3 = para[32];
                    target.Param4 = para[33];
                    target.isSaveTargets = false;
                    this.myFHAdvTarget.Add(target);
                    // TimeBetwnNext gets 50 here, where the other reads use 10.
                    CommonFunction.TimeBetwnNext(50, device);
                }
            }
            return true;
        }


        //读取地暖当前运行状态
        public bool ReadCurrentStatus(DeviceBasic device)
        {
            // Reads the 0x1944 status; Enviro new types send the LoopID as the one-byte payload.
            byte[] para = null;
            if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(device.DeviceType))
                para = new byte[] { (byte)this.LoopID };
            if (HDLUDP.AddBufToSndList(ref para, 0x1944, device.SubnetID, device.DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                this.CurrentTemperature = para[26];
                this.FHStatusSwitch = para[27];
                this.FHStatusMode = para[28];
                this.FHStatusNormalTemperature = para[29];
                this.FHStatusDayTemperature = para[30];
                this.FHStatusNightTemperature = para[31];
                this.FHStatusAwayTemperature = para[32];
                // Default loading keeps the switch and current temperature as read, but sets mode
                // and the normal, day, night and away temperatures to 3, 30, 28, 28 and 25.
                if (device.isReadDefaultConfig)
                {
                    this.FHStatusMode = 3;
                    this.FHStatusNormalTemperature = 30;
                    this.FHStatusDayTemperature = 28;
                    this.FHStatusNightTemperature = 28;
                    this.FHStatusAwayTemperature = 25;
                }
                CommonFunction.TimeBetwnNext(10, device);
            }
            else
            {
                return false;
            }
            isSaveFHStatus = false;
            para = null;
            return true;


        }
        #endregion


        #region 保存数据
        /// <summary>
        /// Packs the configuration into a 38-byte payload, or 44 bytes on Enviro new types, and
        /// sends 0x1942. Device types outside the four lists send nothing, yet isSaveFHConfig is
        /// still cleared and the method returns true.
        /// </summary>
        public bool SaveFHConfig(byte TemperatureUnit, DeviceBasic device)
        {
            byte[] para = null;
            if (DLPPanelDeviceTypeList.mintNewDLPFHSetupDeviceType.Contains(device.DeviceType) || NormalPanelDeviceTypeList.WirelessSimpleFloorHeatingDeviceTypeList.Contains(device.DeviceType)
                || NormalPanelDeviceTypeList.minNewOLEDWithHeatDeviceType.Contains(device.DeviceType)
                || EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(device.DeviceType))
            {
                para = new byte[38];
                if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(device.DeviceType))
                    para = new byte[44];
                para[0] = this.Enable;// 0：FH function disable; 1：FH function enable
                para[1] = this.TemperatureSourceType; // 0：FH temperature source type disable;1：RENVETO floor sensor as source type;2：other sensor as source type

                // Writes every sensor in the list; with the four from ReadFHConfig, sensor i
                // (zero-based) lands at 2 + 4i, filling bytes 2–17.
                for (int i = 0; i < this.mySensorInfo.Count; i++)
                {
                    PanelAC.SensorInfo si = this.mySensorInfo[i];
                    para[2 + 4 * i] = si.Enable;// 0：Disable sensor;1:Enable sensor, Support 4 sensors
                    para[3 + 4 * i] = si.SubnetID; // Sensor SubnetID: 0–255, Support 4 sensors
                    para[4 + 4 * i] = si.DeviceID; // Sensor ID: 0–255, Support 4 sensors
                    para[5 + 4 * i] = si.ChannelID; // sensor channel: 0–64, Support 4 sensors
                }
                para[18] = this.PIDEnable;
                para[19] = this.OutputType;// 0：PWM output;1：ON/OFF output
                para[20] = this.MinPWM;// Minimum PWM:0–100
                para[21] = this.MaxPWM;// Maximum PWM:0–100
                para[22] = this.WorkSpeed;
                para[23] = this.WorkCycle;// 0: 1:000-100:1000
                para[24] = this.ModeChoose; // bit7：Auto test
                para[25] = this.AlwaysONEnable;// 0: Disable always ON time ,1: Always ON enable
                para[26] = this.StartTimeH;// Start Time : Hour
                para[27] = this.StartTimeM;// Start Time : Min
                para[28] = this.EndTimeH;// End Time : Hour
                para[29] = this.EndTimeM;// End Time : Min
                para[30] = this.ProtectTemperature;
                para[32] = this.WorkingMode;
                para[33] = this.HeatingType;
                para[34] = this.SysCMDEnable;
                para[35] = this.TempAndModeSysEnable;
                para[36] = this.Compensation;
                // Only the first channel choose record is sent, and if the list is empty, bytes
                // 37–39 stay zero. Bytes 42 and 43 carry the caller's temperature unit and the
                // loop.
                if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(device.DeviceType))
                {
                    if (this.myFHChannelChoose.Count > 0)
                    {
                        para[37] = this.myFHChannelChoose[0].SubnetID;
                        para[38] = this.myFHChannelChoose[0].DeviceID;
                        para[39] = this.myFHChannelChoose[0].ChannelID;
                    }
                    para[40] = FhLowLimit;
                    para[41] = FhHighLimit;
                    para[42] = TemperatureUnit;
                    para[43] = (byte)this.LoopID;
                }
                if (HDLUDP.AddBufToSndList(ref para, 0x1942, device.SubnetID, device.DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
                {
                    CommonFunction.TimeBetwnNext(50, device);
                }
                else
                {
                    return false;
                }

            }
            isSaveFHConfig = false;
            para = null;
            return true;
        }

        //保存地暖相关通道的按钮编号信息
        public bool SaveRelayChoose(DeviceBasic device)
        {
            // Writes the relay list with 0x1974 as 33 bytes, or 34 with the LoopID at byte 33 for
            // Enviro new types. Record i (zero-based) fills bytes 4i to 4i+3, so eight records
            // cover 0–31 and byte 32 holds RelayChooseBitEnable.
            byte[] para = new byte[33];
            if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(device.DeviceType))
            {
                para = new byte[34];
                para[33] = (byte)this.LoopID;
            }
            for (byte i = 0; i < this.myRelayChoose.Count; i++)
            {
                para[4 * i + 0] = this.myRelayChoose[i].Enable;// 0：Disable sensor;1:Enable sensor, Support 8 sensors
                para[4 * i + 1] = this.myRelayChoose[i].SubnetID; // Sensor SubnetID: 0–255, Support 8 sensors
                para[4 * i + 2] = this.myRelayChoose[i].DeviceID; // Sensor ID: 0–255, Support 8 sensors
                para[4 * i + 3] = this.myRelayChoose[i].ChannelID; // sensor channel: 0–64, Support 8 sensors
            }
            para[32] = this.RelayChooseBitEnable;
            if (HDLUDP.AddBufToSndList(ref para, 0x1974, device.SubnetID, device.DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                CommonFunction.TimeBetwnNext(50, device);
            }
            else
            {
                return false;
            }
            this.isSaveRelayChoose = false;
            para = null;
            return true;
        }


        //保存地暖主通道选择信息
        public bool SaveFHChannelChoose(DeviceBasic device)
        {
            // Sends 0x1978 with the main channel at byte 0 and each record shifted by one byte, so
            // record i starts at 4i+1; no LoopID is added for any device type. If the list holds
            // only the single Enviro entry from ReadFHConfig, bytes 5–32 stay zero.
            byte[] para = new byte[33];

            para[0] = this.FHChannelChooseMainChannel;
            for (int i = 0; i < this.myFHChannelChoose.Count; i++)
            {
                para[4 * i + 0 + 1] = this.myFHChannelChoose[i].Enable;// 0：Disable sensor;1:Enable sensor, Support 8 sensors
                para[4 * i + 1 + 1] = this.myFHChannelChoose[i].SubnetID; // Sensor SubnetID: 0–255, Support 8 sensors
                para[4 * i + 2 + 1] = this.myFHChannelChoose[i].DeviceID; // Sensor ID: 0–255, Support 8 sensors
                para[4 * i + 3 + 1] = this.myFHChannelChoose[i].ChannelID; // sensor channel: 0–64, Support 8 sensors
            }
            if (HDLUDP.AddBufToSndList(ref para, 0x1978, device.SubnetID, device.DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                CommonFunction.TimeBetwnNext(50, device);
            }
            else
            {
                return false;
            }
            this.isSaveFHChannelChoose = false;
            para = null;
            return true;
        }


        /// <summary>
        /// Toggles the grid cell between ON and OFF, using its Tag as the state, then sends 0xE3D8
        /// twice with the new flag and FHChannelChooseMainChannel; the send results are ignored.
        /// </summary>
        public void TestChannel(DeviceBasic temp, DataGridViewCell cell)
        {
            byte[] para = new byte[5];
            para[0] = 20;
            byte Flag = 1;// 0：Control the channel 0ff;1:Control the channel on
            // A null or zero Tag counts as off, so this press turns the channel on and stores 1.
            // Any other Tag reaches the else branch, where Flag is still 1, and turns the channel
            // off.
            if (cell.Tag == null || (cell.Tag != null && Convert.ToByte(cell.Tag) == 0x00))
            {
                Flag = 1;
                cell.Value = Resources.ON;
                cell.Tag = (byte)0x01;
            }
            else if (Flag == 1)
            {
                Flag = 0;
                cell.Value = Resources.OFF;
                cell.Tag = (byte)0x00;
            }
            para[1] = Flag;
            // Bytes 3 and 4 of the payload stay zero.
            para[2] = this.FHChannelChooseMainChannel; // LED Channel Number:Address2;0:Auto test,others:control target channel switch
            for (int i = 1; i <= 2; i++)
            {
                HDLUDP.AddBufToSndList(ref para, 0xE3D8, temp.SubnetID, temp.DeviceID, false, false,
                             false, temp.DeviceIP, temp);
            }
        }

        //保存地暖当前运行状态
        public bool SaveCurrentStatus(byte TemperatureUnit, DeviceBasic device)
        {
            // Builds the eight-byte 0x1946 payload: the caller's unit, switch, mode, the normal,
            // day, night and away temperatures, and finally HeatingType, which Enviro new types
            // replace with LoopID.
            byte[] para = new byte[] { TemperatureUnit, this.FHStatusSwitch, this.FHStatusMode,
                this.FHStatusNormalTemperature,
                this.FHStatusDayTemperature, this.FHStatusNightTemperature, this.FHStatusAwayTemperature,
                this.HeatingType};
            if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(device.DeviceType))
                para = new byte[] { TemperatureUnit, this.FHStatusSwitch, this.FHStatusMode, this.FHStatusNormalTemperature,
                this.FHStatusDayTemperature, this.FHStatusNightTemperature, this.FHStatusAwayTemperature,
                    (byte)this.LoopID};
            if (HDLUDP.AddBufToSndList(ref para, 0x1946, device.SubnetID, device.DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device))
            {
                CommonFunction.TimeBetwnNext(50, device);
            }
            else
            {
                return false;
            }
            this.isSaveFHStatus = false;
            para = null;
            return true;
        }
        #endregion
    }
}
