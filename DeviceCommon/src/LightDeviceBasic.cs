/*
 * Models a lighting device's channels, zones, scenes and sequences, and copies their settings to
 * and from the device one request at a time through HDLUDP.AddBufToSndList. A read passes a
 * request buffer by ref; after a successful call that buffer holds the device reply, and fixed
 * offsets into it are copied onto channel, scene or sequence objects. A save packs the same
 * objects into a frame and, once the send succeeds, usually clears the matching isSave flag, so a
 * later partial save skips it. The command, the leading sub-command byte and the reply offsets all
 * branch on which device-type lists contain DeviceType. Zone loops stop at TotalArea and many
 * channel loops stop at MaxChannelCount, so ReadTotalArea has to run before scenes and sequences
 * are read or saved.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

namespace DeviceCommon
{
    [Serializable]
    public partial class LightDeviceBasic : NetworkDeviceBasic
    {
        /// <summary>
        /// The page the device was last saved under (a partial scene save leaves it at GloadScene).
        /// </summary>
        public DeviceReadPageDefine PageIndex { get; set; }
        private byte _BroadcastChannel;
        public bool isHaveBroadcastChannel = true;

        private byte _BroadcastChannelSeconds;

        /// <summary>
        /// VoltageType's backing field starts at 0 and, unlike BroadcastChannel, is stored without
        /// any range check.
        /// </summary>
        private byte _VoltageType = 0;
        /// <summary>
        /// Each of these flags backs a public isSave property for one device-wide channel setting,
        /// such as a delay, a limit or the alarm groups. The Read or Save method for that setting
        /// clears its flag after a successful request. A flag that is still set therefore means the
        /// value has not been exchanged with the device since it was last marked.
        /// </summary>
        private bool _isSaveBroadcastChannel = false;
        private bool _isSaveLoadType = false;
        private bool _isSaveMinimum = false;
        private bool _isSaveMaxLimit = false;
        private bool _isSaveMaxLevel = false;
        private bool _isSaveOnDelay = false;
        private bool _isSaveOFFDelay = false;
        private bool _isSaveProtectDelay = false;
        private bool _isSaveOFFProtectDelay = false;
        private bool _isSaveStairEnable = false;
        private bool _isSaveStairAutoOFFDelay = false;
        private bool _isSaveCurtainEnable = false;
        private bool _isSavePowerOnRestoreFlag = false;
        private bool _isSaveCustomRestoreScene = false;
        private bool _isSaveMinnumWhenComDimming = false;
        private bool _isSaveLoadshort = false;
        private bool _isSaveExceedload = false;
        private bool _isSaveExceedCurrent = false;
        private bool _isSaveChannelLink = false;

        /// <summary>
        /// Hooks the observable collections so that collection changes, and property changes on
        /// items that are added, surface through NotifyPropertyChanged. The hooks belong to the
        /// collection instances created by the field initialisers. The fields are public, so
        /// assigning a new collection to one of them leaves the new instance unwatched.
        /// myLightDimmerList and several later collections get no hook here at all.
        /// </summary>
        public LightDeviceBasic()
        {
            myLightSceneClass.CollectionChanged += MyLightSceneClass_CollectionChanged;
            myLightSequenceClass.CollectionChanged += MyLightSequenceClass_CollectionChanged;
            // The restore-flag and restore-scene lists hold plain numbers, so their handlers only
            // forward the list change. The scene, sequence, zone-remark and extend-channel
            // handlers also attach a handler to each item they receive.
            PowerOnRestoreFlag.CollectionChanged += PowerOnRestoreFlag_CollectionChanged;
            CustomRestoreScene.CollectionChanged += CustomRestoreScene_CollectionChanged;
            myZoneRemark.CollectionChanged += MyZoneRemark_CollectionChanged;
            myExtendChannels.CollectionChanged += MyExtendChannels_CollectionChanged;
        }

        private void MyExtendChannels_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Only added channels are subscribed, and their changes are re-raised with a
            // "myExtendChannels_" prefix.
            if (e.NewItems == null) return;
            // Only the NewItems of an event are visited. A Reset or Remove therefore subscribes
            // nothing, and a channel that is removed keeps its handler attached.
            foreach (var item in e.NewItems)
            {
                if (item != null && item is LightBasic)
                {
                    (item as LightBasic).PropertyChanged += LightDeviceBasic_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// The value argument is dropped. Listeners get the channel itself as the source, with the
        /// channel's property name behind a myExtendChannels_ prefix, so a change named X arrives
        /// as myExtendChannels_X.
        /// </summary>
        private void LightDeviceBasic_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, "myExtendChannels_" + propertyname);
        }

        private void MyZoneRemark_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Items are subscribed only on Add actions, so a Replace action brings in remarks that
            // get no item handler, although the list notification below still fires.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is ZoneRemark)
                    {
                        (item as ZoneRemark).PropertyChanged += ZoneRemark_PropertyChanged; ;
                    }
                }
            }
            // Any change to the list raises a notification with an empty property name. Only added
            // zones get a per-item subscription.
            NotifyPropertyChanged(this, "");
        }

        private void ZoneRemark_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // ZoneRemark raises the standard System.ComponentModel event, whose property name is
            // not passed on. Every remark edit therefore reaches listeners as myZoneRemark, with
            // the remark as the source.
            NotifyPropertyChanged(sender, "myZoneRemark");
        }

        /// <summary>
        /// Follows the zone-remark pattern: added scenes get an item handler, and every collection
        /// change also notifies with an empty name and this device as the source. A bulk fill such
        /// as CheckLightScene therefore raises one notification for each scene it adds.
        /// </summary>
        private void MyLightSceneClass_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is LightSceneClass)
                    {
                        (item as LightSceneClass).PropertyChanged += MyLightSceneClass_PropertyChanged; ;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Restore flags and restore scenes carry no item handlers. Every change, including each
        /// Clear and Add done by ReadSceneInfo, notifies with an empty-string source and the list's
        /// own name. Rebuilding a list for N zones therefore raises N + 1 notifications: one for
        /// the Clear and one per Add.
        /// </summary>
        private void CustomRestoreScene_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged("", "CustomRestoreScene");
        }

        private void PowerOnRestoreFlag_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged("", "PowerOnRestoreFlag");
        }

        /// <summary>
        /// Mirrors the scene handler for sequences. CheckSequenceFunctionEnbale and ReadSequenInfo
        /// pass through here whenever they add a missing sequence for a zone.
        /// </summary>
        private void MyLightSequenceClass_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is LightSequenceClass)
                    {
                        (item as LightSequenceClass).PropertyChanged += MyLightSequenceClass_PropertyChanged; ;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Scene edits forward the scene and a name with a myLightSceneClass_ prefix, but not the
        /// new value. The sequence handler below also forwards the value, through the
        /// three-argument NotifyPropertyChanged.
        /// </summary>
        private void MyLightSceneClass_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, "myLightSceneClass_" + propertyname);
        }

        private void MyLightSequenceClass_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, propervalue, "myLightSequenceClass_" + propertyname);
        }

        #region == Broadcast Channel ==

        public byte BroadcastChannel
        {
            get
            {
                return _BroadcastChannel;
            }
            set
            {
                _BroadcastChannel = value;
                // Only 0 and 1 are kept. Any larger value becomes 0.
                if (_BroadcastChannel > 1) _BroadcastChannel = 0;
                // The notification carries the clamped value, so setting 5 reports 0.
                NotifyPropertyChanged(_BroadcastChannel, "BroadcastChannel");
            }
        }

        public byte BroadcastChannelSeconds
        {
            get
            {
                return _BroadcastChannelSeconds;
            }
            set
            {
                _BroadcastChannelSeconds = value;
                NotifyPropertyChanged(_BroadcastChannelSeconds, "BroadcastChannel");
            }
        }

        #endregion

        public bool isHaveVoltageType { get; set; }
        public byte VoltageType
        {
            get
            {
                return _VoltageType;
            }
            set
            {
                _VoltageType = value;
                NotifyPropertyChanged(_VoltageType, "BroadcastChannel");
            }
        }

        public bool isSaveBroadcastChannel
        {
            get
            {
                return _isSaveBroadcastChannel;
            }
            set
            {
                _isSaveBroadcastChannel = value;
            }
        }

        /// <summary>
        /// TotalArea is the number of zones in use, and zone IDs run from 1 to TotalArea. Scene and
        /// sequence loops, restore-flag frames and zone remarks are all sized from it.
        /// ReadTotalArea, CheckMaxZoneCount and the DALI-2 save paths rewrite it, and
        /// RemoveLightSceneAndLightSequence drops every scene and sequence whose zone is above it.
        /// </summary>
        public byte TotalArea { get; set; }

        public bool isSaveLoadType
        {
            get
            {
                return _isSaveLoadType;
            }
            set
            {
                _isSaveLoadType = value;
            }
        }

        public bool isSaveMinimum
        {
            get
            {
                return _isSaveMinimum;
            }
            set
            {
                _isSaveMinimum = value;
            }
        }

        public bool isSaveMaxLimit
        {
            get
            {
                return _isSaveMaxLimit;
            }
            set
            {
                _isSaveMaxLimit = value;
            }
        }

        public bool isSaveMaxLevel
        {
            get
            {
                return _isSaveMaxLevel;
            }
            set
            {
                _isSaveMaxLevel = value;
            }
        }

        public bool isSaveOnDelay
        {
            get
            {
                return _isSaveOnDelay;
            }
            set
            {
                _isSaveOnDelay = value;
            }
        }

        public bool isSaveOFFDelay
        {
            get
            {
                return _isSaveOFFDelay;
            }
            set
            {
                _isSaveOFFDelay = value;
            }
        }

        public bool isSaveProtectDelay
        {
            get
            {
                return _isSaveProtectDelay;
            }
            set
            {
                _isSaveProtectDelay = value;
            }
        }

        public bool isSaveOFFProtectDelay
        {
            get
            {
                return _isSaveOFFProtectDelay;
            }
            set
            {
                _isSaveOFFProtectDelay = value;
            }
        }

        public bool isSaveStairEnable
        {
            get
            {
                return _isSaveStairEnable;
            }
            set
            {
                _isSaveStairEnable = value;
            }
        }

        public bool isSaveStairAutoOFFDelay
        {
            get
            {
                return _isSaveStairAutoOFFDelay;
            }
            set
            {
                _isSaveStairAutoOFFDelay = value;
            }
        }

        public bool isSaveCurtainEnable
        {
            get
            {
                return _isSaveCurtainEnable;
            }
            set
            {
                _isSaveCurtainEnable = value;
                // This is the one save flag whose setter raises a notification; it passes the new
                // flag value and an empty property name.
                this.NotifyPropertyChanged(_isSaveCurtainEnable, "");
            }
        }

        [JsonIgnore]
        public int bytMaxSteps
        {
            get
            {
                // ReadSequenInfo treats a step count above this value as unset. Lowering the value
                // therefore makes steps already stored on the device read back as zero steps.
                int inti = 12;
                // Maximum sequence steps: 12 by default, 99 for old high-performance dimmers and
                // 99-scene DMX, the channel count for relays, and 64 for DALI.
                if (DimmerDeviceType.DimmerModuleOldHighPerfoMance.Contains(DeviceType) || DMXDeviceTypeList.DMXHas99SerialDeviceTypeLists.Contains(DeviceType))
                {
                    // Example: an old high-performance dimmer allows 99 steps, a DALI dimmer 64,
                    // and a type in none of the lists 12.
                    inti = 99;
                }
                else if (RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(DeviceType))
                {
                    // For relays the limit follows MaxChannelCount, which depends on the runtime
                    // subclass as well as on DeviceType.
                    inti = this.MaxChannelCount;
                }
                else if (DimmerDeviceType.DALIDimmerDeviceTypeLists.Contains(DeviceType))
                {
                    inti = 64;
                }
                return inti;
            }
        }

        [JsonIgnore]
        public int MaxSceneCount
        {
            get
            {
                // The checks run in order, and the first matching list decides. Scene numbers then
                // run from 0 to this value inclusive in CheckLightScene and ReadSceneInfo, so the
                // default 12 means 13 scenes per zone, numbered 0 through 12.
                int inti = 12;
                if (DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(DeviceType))
                {
                    if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
                        inti = 512;
                    else
                        inti = 99;
                }
                else if (DimmerDeviceType.DALIDimmerDeviceTypeLists.Contains(this.DeviceType))
                    inti = 15;
                else if (DimmerDeviceType.DimmerModuleOldHighPerfoManceWith99Scene.Contains(DeviceType))
                    inti = 99;
                else if (RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(this.DeviceType))
                {
                    if (RelayDeviceTypeList.RelayDeviceTypeSpecial3537.Contains(DeviceType))
                    {
                        inti = 12;
                    }
                    else
                    {
                        // Relays other than the special 3537 set allow twice intMaxValue scenes.
                        inti = intMaxValue * 2;
                    }
                }
                else if (RelayDeviceTypeList.RealyMax_8Scene.Contains(DeviceType))
                {
                    // Relays in the RealyMax_8Scene list allow 8 scenes, mixed modules in the 599
                    // list allow 4, and second-generation hotel hosts allow 50. These lists are
                    // tested only after the DMX, DALI, high-performance and relay lists.
                    inti = 8;
                }
                else if (MixMoudleDeviceType.MixMoudleDeviceType599.Contains(this.DeviceType))
                {
                    inti = 4;
                }
                else if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    inti = 50;
                }
                return inti;
            }
        }

        [JsonIgnore]
        public int MaxSequenceCount
        {
            get
            {
                // ReadSequenInfo does not use this property. It derives its own per-zone count,
                // applying the same 2-or-6 rule to one-sequence modules and asking the device for
                // the DMX and old high-performance types. Types in Dimmer010V skip the 6 check and
                // move on to the later lists, ending at 2 when none of them match.
                int inti = 2;
                if (DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(DeviceType))
                    inti = 99;
                else if (DimmerDeviceType.DimmerModuleWithOneSequence.Contains(DeviceType) && !DimmerDeviceType.Dimmer010V.Contains(DeviceType))   //010V不能为6
                    inti = 6;
                else if (DimmerDeviceType.DimmerModuleOldHighPerfoMance.Contains(DeviceType))
                    inti = 99;
                else if (DimmerDeviceType.DALINew2DimmerDeviceTypeLists.Contains(DeviceType))
                {
                    inti = 16;
                }
                return inti;
            }
        }

        [JsonIgnore]
        public int MaxZoneCount
        {
            get
            {
                // IOU, dry-contact and RCU types tie the zone limit to MaxChannelCount, so each
                // channel can have a zone of its own.
                int inti = intMaxValue;
                if (DimmerDeviceType.DALIDimmerDeviceTypeLists.Contains(DeviceType))
                {
                    // DALI caps zones at 16 and DMX512 at 48. ReadTotalArea applies the same two
                    // caps to incoming zone bytes.
                    inti = 16;
                }
                else if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
                {
                    inti = 48;
                }
                else if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType) || DryContactDeviceType.RENVETODryContactDeviceTypeList.Contains(DeviceType) || BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType))
                {
                    inti = this.MaxChannelCount;
                }
                return inti;
            }
        }

        [JsonIgnore]
        public int MaxChannelCount
        {
            get
            {
                // The stair and zone reads loop over LoopIDs 1 to this count and match channels by
                // LoopID, so those reads never update a channel whose LoopID exceeds the count.
                // Scene brightness lists and the DMX512 zone frame are also sized to exactly this
                // many entries.
                int inti = intMaxValue;
                // The channel count depends on the runtime subclass. Types not listed here use
                // intMaxValue.
                if (this is DryContact)
                {
                    // IOU and RCU types are tested first, so a type in one of those lists gets 12
                    // or 22 channels even if it also appears in a relay or dimmer list further
                    // down.
                    if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType))
                    {
                        inti = 12;
                    }
                    else if (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType))
                    {
                        inti = 22;
                    }
                    else if (DryContactDeviceType.WirelessMS04WithRelayChn.Contains(DeviceType) || DryContactDeviceType.DimmerWithDryContactDeviceType.Contains(DeviceType))
                    {
                        inti = 1;
                        // The first matching list in this chain raises the 1-channel default; for
                        // example, a type in RelayWith4ch that is in none of the 2-channel lists
                        // yields 4.
                        if (DryContactDeviceType.WirelessMS04WithRelayWith2Chn.Contains(DeviceType) || DryContactDeviceType.RelayWith2ch.Contains(DeviceType) || DryContactDeviceType.DimmerWith2Ch.Contains(DeviceType))
                            inti = 2;
                        else if (DryContactDeviceType.RelayWith4ch.Contains(DeviceType))
                            inti = 4;
                        else if (DryContactDeviceType.RelayWith3ch.Contains(DeviceType))
                            inti = 3;
                        else if (DryContactDeviceType.RelayWith6ch.Contains(DeviceType))
                            inti = 6;
                        else if (DryContactDeviceType.RelayWith8ch.Contains(DeviceType))
                            inti = 8;
                        else if (DryContactDeviceType.RelayWith12ch.Contains(DeviceType))
                            inti = 12;
                    }
                    else if (DryContactDeviceType.WirelessMS04WithDimmerChn.Contains(DeviceType))
                    {
                        inti = 1;
                        // A type in both lists ends with 2, because the second check is applied
                        // last.
                        if (DryContactDeviceType.Wireless010VDimmerWithDimmerChn.Contains(DeviceType))
                            inti = 4;
                        if (DryContactDeviceType.DimmerWith2Ch.Contains(DeviceType))
                            inti = 2;
                    }
                    else if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
                    {
                        // Hotel host modules reach this branch only as DryContact instances, and
                        // they then get 48 channels.
                        inti = 48;
                    }
                }
                else if (this is PanelBasic)
                {
                    inti = 3;
                    // Panels default to 3 channels, and the new Wi-Fi panel list raises this to
                    // 12. Any other subclass keeps intMaxValue.
                    if (NormalPanelDeviceTypeList.NormalNewWIFIPanelDeviceType.Contains(DeviceType))
                        inti = 12;
                }
                return inti;
            }
        }

        public bool isSavePowerOnRestoreFlag
        {
            get
            {
                return _isSavePowerOnRestoreFlag;
            }
            set
            {
                _isSavePowerOnRestoreFlag = value;
            }
        }

        public bool isSaveCustomRestoreScene
        {
            get
            {
                return _isSaveCustomRestoreScene;
            }
            set
            {
                _isSaveCustomRestoreScene = value;
            }
        }

        public bool isSaveMinnumWhenComDimming
        {
            get
            {
                return _isSaveMinnumWhenComDimming;
            }
            set
            {
                _isSaveMinnumWhenComDimming = value;
            }
        }

        public bool isSaveLoadshort
        {
            get
            {
                return _isSaveLoadshort;
            }
            set
            {
                _isSaveLoadshort = value;
            }
        }

        public bool isSaveExceedload
        {
            get
            {
                return _isSaveExceedload;
            }
            set
            {
                _isSaveExceedload = value;
            }
        }

        public bool isSaveExceedCurrent
        {
            get
            {
                return _isSaveExceedCurrent;
            }
            set
            {
                _isSaveExceedCurrent = value;
            }
        }

        public bool isSaveChannelLink
        {
            get
            {
                return _isSaveChannelLink;
            }
            set
            {
                _isSaveChannelLink = value;
            }
        }

        /// <summary>
        /// Holds the device's channels. Most bulk reads and writes pair list position i with byte
        /// offset + i in the reply or frame, so the list order has to follow the device's channel
        /// order. Chans returns a copy sorted by LoopID. The zone and stair paths index by LoopID,
        /// while scene brightness is indexed by position.
        /// </summary>
        public ObservableCollection<LightBasic> myLightDimmerList = new ObservableCollection<LightBasic>();

        public ObservableCollection<LightBasic> myExtendChannels = new ObservableCollection<LightBasic>();

        /// <summary>
        /// Scenes are keyed by ZoneID and LoopID, where LoopID is the scene number, starting at 0.
        /// Lookups use Where on both fields and the fill methods add only missing pairs, so each
        /// pair is expected to appear once.
        /// </summary>
        public ObservableCollection<LightSceneClass> myLightSceneClass = new ObservableCollection<LightSceneClass>();

        /// <summary>
        /// Sequences are keyed by ZoneID and LoopID. Sequence LoopIDs start at 1, unlike scene
        /// numbers, which start at 0.
        /// </summary>
        public ObservableCollection<LightSequenceClass> myLightSequenceClass = new ObservableCollection<LightSequenceClass>();

        /// <summary>
        /// Remarks are stored by position: entry i - 1 belongs to zone i, the order in which
        /// ReadTotalArea builds them and SaveTotalArea reads them.
        /// </summary>
        public ObservableCollection<ZoneRemark> myZoneRemark = new ObservableCollection<ZoneRemark>();

        /// <summary>
        /// Holds one flag byte per zone, with index 0 for zone 1. ReadSceneInfo rebuilds it to
        /// TotalArea entries, and SaveSceneInfo sends 0 for zones beyond its length.
        /// </summary>
        public ObservableCollection<byte> PowerOnRestoreFlag = new ObservableCollection<byte>();

        /// <summary>
        /// Holds one restore scene number per zone, with index 0 for zone 1. The type is int
        /// because DMX512 devices use two-byte scene numbers.
        /// </summary>
        public ObservableCollection<int> CustomRestoreScene = new ObservableCollection<int>();

        public ObservableCollection<DimmingCurveSetting> myDimmingCurveSetting = new ObservableCollection<DimmingCurveSetting>();

        /// <summary>
        /// Forces SaveTotalArea to write zone assignments on a partial save. Only the non-DALI-2
        /// write clears it; DALI-2 always writes and leaves the flag as it was.
        /// </summary>
        public bool isSaveTotalArea { get; set; }

        public bool isSaveIsEnableGlobalModeChange { get; set; }
        public bool isSaveoneKeyMode { get; set; }
        public bool isSavefullLightCountiue { get; set; }
        public bool isSaveEnableSceneFade { get; set; }

        public RelayCurrentDetection myRelayCurrentDetection = new RelayCurrentDetection();

        public ObservableCollection<byte> MutualExclusion = new ObservableCollection<byte>();

        public ObservableCollection<CurtainChannel> myCurtainChannel = new ObservableCollection<CurtainChannel>();

        public ObservableCollection<FHModuleChannel> myFHChannel = new ObservableCollection<FHModuleChannel>();
        /// <summary>
        /// ReadZoneID, ReadSceneIDStart and ReadSceneIDEnd narrow ReadSceneInfo on the scene page
        /// for 99-scene DMX types. ReadZoneID starts at zone 1 and both ends of the range start at
        /// 0, so unless they are set, only scene 0 of zone 1 is read.
        /// </summary>
        private byte _ReadZoneID = 1;

        [JsonIgnore]
        public byte ReadZoneID
        {
            get
            {
                return _ReadZoneID;
            }
            set
            {
                _ReadZoneID = value;
            }
        }

        [JsonIgnore]
        public int ReadSceneIDStart { get; set; }

        [JsonIgnore]
        public int ReadSceneIDEnd { get; set; }

        [JsonIgnore]
        public string FilterName { get; set; }
        [JsonIgnore]
        public Guid FileterRoomGuid { get; set; }

        [JsonIgnore]
        public bool FileterProjectSelected { get; set; }

        [JsonIgnore]
        public byte FilterZoneID { get; set; }

        [JsonIgnore]
        public bool isFieldOutput { get; set; }

        /// <summary>
        /// Reads one channel's name (and, for second-generation hotel hosts, its load settings).
        /// Returns false on the first failed request; fields set before that point remain.
        /// </summary>
        public bool ReadChannelRemark(LightBasic LightBasicTmp)
        {
            //DMX
            if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
            {
                // LoopID is sent as two bytes, high first, so DMX512 channels above 255 can be
                // addressed.
                byte[] bufp = { (byte)(LightBasicTmp.LoopID / 256), (byte)(LightBasicTmp.LoopID % 256) };
                // For example, LoopID 300 is sent as {1, 44} and LoopID 255 as {0, 255}.
                // AddBufToSndList takes bufp by ref, and after a successful call the code reads
                // well past the two request bytes, so bufp then holds the reply. The same two
                // LoopID bytes are also passed as trailing arguments. A false return leaves the
                // channel untouched and the method returns false.
                if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.GET_USER_DEFINED_C24, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufp[0], bufp[1]))
                {
                    // The name is the 20 bytes starting at 27 in the reply.
                    byte[] bufp1 = new byte[20];
                    // The name field is reply bytes 27 to 46, so the reply must be at least 47
                    // bytes long for this copy.
                    for (int i = 0; i < 20; i++)
                        bufp1[i] = bufp[27 + i];
                    LightBasicTmp.Name = CommonFunction.Byte2String(bufp1).Trim();
                    bufp1 = null;
                    // Clearing isSaveName marks the local name as matching the device, so a
                    // partial save skips this channel until the name is edited again. The DALI-2
                    // case further down is the only successful read that leaves the flag alone.
                    LightBasicTmp.isSaveName = false;
                    // TimeBetwnNext is called with 10 after each read request in this class, and
                    // with 20, 50 or 200 after writes. The value 200 is used for DMX devices and
                    // DMX512 frames.
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
            }
            else if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
            {
                // Hotel host modules split by generation. First-generation types send two request
                // bytes, 2 and the LoopID, and only the name is decoded, from 27.
                // Second-generation types switch to NEW_READ_RELAY_ACTION_Channel with a
                // three-byte request. They decode the load type, the enable flag, the name, the
                // bound channel and the timing and limit fields of their load type.
                int intC = (int)RENVETO_CMD_SINGLE.GET_LIGHT_CHANNEL_INFO;
                byte[] bufp = { 2, (byte)LightBasicTmp.LoopID };
                if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    intC = (int)RENVETO_CMD_SINGLE.NEW_READ_RELAY_ACTION_Channel;
                    bufp = new byte[] { 4, 1, (byte)LightBasicTmp.LoopID };

                    // The trailing arguments are request bytes 0 and 2, so the constant 1 between
                    // them is not passed. LoopID is a single byte here, which limits hotel-host
                    // channels to 0 to 255.
                    if (HDLUDP.AddBufToSndList(ref bufp, intC, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufp[0], bufp[2]))
                    {
                        // Load type is reply byte 26. Forcing it into the range 1 to 4 means every
                        // record below is decoded under one of the four layouts; for example, a
                        // reply load type of 0 or 7 is read with the type-1 layout, OnDelay at 49
                        // and OFFDelay at 50.
                        LightBasicTmp.LoadType = bufp[26];
                        // Load types outside 1 to 4 are forced to 1.
                        if (LightBasicTmp.LoadType > 4 || LightBasicTmp.LoadType < 1)
                        {
                            LightBasicTmp.LoadType = 1;
                        }

                        // Byte 27 is not decoded. The enable flag is byte 28, and the name fills
                        // bytes 29 to 48 and is trimmed after Byte2String.
                        LightBasicTmp.FunctionEnable = bufp[28];

                        byte[] bufp1 = new byte[20];
                        for (int i = 0; i < 20; i++) bufp1[i] = bufp[29 + i];
                        LightBasicTmp.Name = CommonFunction.Byte2String(bufp1).Trim();
                        bufp1 = null;

                        // BindFunctionChannelID comes from byte 51 for every load type. Types 1
                        // and 3 use bytes 49 and 50 for delays or limits, while types 2 and 4 put
                        // a bound subnet and device there, so 51 is the one field common to all
                        // four layouts.
                        LightBasicTmp.BindFunctionChannelID = bufp[51];

                        // The reply layout depends on load type. Types 2 and 4 carry a bound
                        // subnet and device at 49 and 50, which shifts the following fields.
                        if (LightBasicTmp.LoadType == 1)
                        {
                            // Load types 1 and 2 become LightSwitch, and 3 and 4 become
                            // LightDimming. Type 3 reads DimmingMode at 52 and its delays at 53
                            // and 54. Type 4 has no DimmingMode field: it reads its limits at 52
                            // and 53, so its delays shift to 54 and 55. Fields that a layout does
                            // not carry keep their previous values on the channel.
                            LightBasicTmp.Type = CommonEnum.FunctionList.LightSwitch;

                            LightBasicTmp.OnDelay = bufp[49];
                            LightBasicTmp.OFFDelay = bufp[50];
                        }
                        else if (LightBasicTmp.LoadType == 2)
                        {
                            LightBasicTmp.Type = CommonEnum.FunctionList.LightSwitch;

                            // SetBindFunctionSubnetIDAndDeviceID receives bytes 49 and 50. Types 1
                            // and 3 never call it, so a channel that changes from type 2 to type 1
                            // keeps the bound address it held before.
                            LightBasicTmp.SetBindFunctionSubnetIDAndDeviceID(bufp[49], bufp[50]);

                            LightBasicTmp.OnDelay = bufp[52];
                            LightBasicTmp.OFFDelay = bufp[53];
                        }
                        else if (LightBasicTmp.LoadType == 3)
                        {
                            LightBasicTmp.Type = CommonEnum.FunctionList.LightDimming;
                            LightBasicTmp.Minimum = bufp[49];
                            LightBasicTmp.MaxLimit = bufp[50];

                            LightBasicTmp.DimmingMode = bufp[52];
                            LightBasicTmp.OnDelay = bufp[53];
                            LightBasicTmp.OFFDelay = bufp[54];
                        }
                        else if (LightBasicTmp.LoadType == 4)
                        {
                            LightBasicTmp.Type = CommonEnum.FunctionList.LightDimming;
                            LightBasicTmp.SetBindFunctionSubnetIDAndDeviceID(bufp[49], bufp[50]);
                            LightBasicTmp.Minimum = bufp[52];
                            LightBasicTmp.MaxLimit = bufp[53];

                            LightBasicTmp.OnDelay = bufp[54];
                            LightBasicTmp.OFFDelay = bufp[55];
                        }

                        // isSaveName is cleared before the consistency checks, so a clean read
                        // leaves the channel unmarked. Only a correction below sets it again, and
                        // then the next save writes the corrected enable or bound channel back.
                        LightBasicTmp.isSaveName = false;

                        // An enabled function needs a valid load type, and a disabled one drops
                        // its bound channel. Either correction sets isSaveName so the fix is
                        // written back.
                        if (LightBasicTmp.FunctionEnable == 1)
                        {
                            if (LightBasicTmp.LoadType < 1 || LightBasicTmp.LoadType > 4)
                            {
                                LightBasicTmp.FunctionEnable = 0;
                                LightBasicTmp.isSaveName = true;
                            }
                        }
                        else
                        {
                            if (LightBasicTmp.BindFunctionChannelID != 0)
                            {
                                LightBasicTmp.BindFunctionChannelID = 0;
                                LightBasicTmp.isSaveName = true;
                            }
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;
                }
                else
                {
                    // The trailing arguments are both request bytes, the constant 2 and the
                    // LoopID. The name starts at 27 in this reply, two bytes earlier than in the
                    // second-generation record, where load type and enable come first.
                    if (HDLUDP.AddBufToSndList(ref bufp, intC, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufp[0], bufp[1]))
                    {
                        byte[] bufp1 = new byte[20];
                        for (int i = 0; i < 20; i++) bufp1[i] = bufp[27 + i];
                        LightBasicTmp.Name = CommonFunction.Byte2String(bufp1).Trim();
                        bufp1 = null;
                        LightBasicTmp.isSaveName = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;
                }
            }
            else
            {
                // Families other than DMX512 and hotel hosts send LoopID as one byte, so it has to
                // be 0 to 255. The cast keeps only the low 8 bits, so LoopID 256 would be sent as
                // 0. The same byte is passed as the trailing argument.
                byte[] bufp = { (byte)LightBasicTmp.LoopID };
                if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.GET_USER_DEFINED_C24, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufp[0]))
                {
                    byte[] bufp1 = new byte[20];
                    // Here the name field is reply bytes 26 to 45, one byte earlier than in the
                    // DMX512 reply, whose request carried a two-byte LoopID.
                    for (int i = 0; i < 20; i++) bufp1[i] = bufp[26 + i];
                    // For UTF-8 devices, 20 bytes of 0xff mean an unset name, shown as empty.
                    if (BusRCUDeviceTypeList.HDLRCUDeviceWithUTF8Encoding.Contains(DeviceType))
                    {
                        bool isEmpty = true;
                        for (int j = 0; j < bufp1.Length; j++)
                        {
                            if (bufp1[j] != 0xff)
                            {
                                isEmpty = false;
                                break;
                            }
                        }
                        if (isEmpty)
                        {
                            LightBasicTmp.Name = "";
                        }
                        else
                        {
                            // Unlike the Byte2String path, the UTF-8 result is not trimmed, so
                            // zero padding in the field decodes to U+0000 characters that stay at
                            // the end of the name. A 0xff byte mixed with other bytes decodes as
                            // the UTF-8 replacement character.
                            LightBasicTmp.Name = Encoding.UTF8.GetString(bufp1);
                        }
                    }
                    else
                    {
                        LightBasicTmp.Name = CommonFunction.Byte2String(bufp1).Trim();
                    }
                    bufp1 = null;

                    // DALI-2 channels keep their isSaveName state after a read.
                    if (!DimmerDeviceType.DALINew2DimmerDeviceTypeLists.Contains(DeviceType))
                        LightBasicTmp.isSaveName = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Writes one channel's name in the frame the device family expects. Returns false if
        /// sending fails, leaving isSaveName set.
        /// </summary>
        public bool SaveChannelReamrk(LightBasic LightBasicTmp)
        {
            //DMX
            if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
            {
                byte[] bufp = new byte[22];
                // The DMX512 write frame is 22 bytes: LoopID as two bytes, high first (the same
                // split the read uses), then a 20-byte name field starting at 2. Convert.ToByte
                // throws OverflowException for a LoopID of 65536 or more, because LoopID / 256
                // then exceeds 255.
                byte[] bufp1 = CommonFunction.StringToByte(LightBasicTmp.Name);
                bufp[0] = Convert.ToByte(LightBasicTmp.LoopID / 256);
                bufp[1] = Convert.ToByte(LightBasicTmp.LoopID % 256);
                // Names longer than 20 bytes are truncated. Shorter ones are zero-padded by the
                // new buffer.
                if (bufp1.Length > 20)
                {
                    Array.Copy(bufp1, 0, bufp, 2, 20);
                }
                else
                {
                    Array.Copy(bufp1, 0, bufp, 2, bufp1.Length);
                }
                if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.USER_DEFINED_C24, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufp[0], bufp[1]))
                {
                    LightBasicTmp.isSaveName = false;
                    CommonFunction.TimeBetwnNext(200, this);
                }
                else
                    return false;
            }
            else if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
            {
                if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    byte[] bufp = new byte[24];

                    // The frame length depends on load type: 27, 29, 30 or 31 bytes, mirroring the
                    // read layout. Other load types send only the 24-byte header.
                    if (LightBasicTmp.LoadType == 1)
                    {
                        // Each frame mirrors the second-generation read reply shifted down by 25
                        // bytes. The load type read at 26 is written at 1, the name read from 29
                        // is written from 4, and for type 1 the OnDelay read at 49 is written at
                        // 24. Each load type's frame therefore carries exactly the fields its read
                        // decodes.
                        bufp = new byte[27];

                        bufp[24] = LightBasicTmp.OnDelay;
                        bufp[25] = LightBasicTmp.OFFDelay;
                        bufp[26] = (byte)LightBasicTmp.BindFunctionChannelID;
                    }
                    else if (LightBasicTmp.LoadType == 2)
                    {
                        bufp = new byte[29];

                        bufp[24] = LightBasicTmp.BindFunctionSubnetID;
                        bufp[25] = LightBasicTmp.BindFunctionDeviceID;
                        bufp[26] = (byte)LightBasicTmp.BindFunctionChannelID;

                        bufp[27] = LightBasicTmp.OnDelay;
                        bufp[28] = LightBasicTmp.OFFDelay;
                    }
                    else if (LightBasicTmp.LoadType == 3)
                    {
                        bufp = new byte[30];

                        bufp[24] = LightBasicTmp.Minimum;
                        bufp[25] = LightBasicTmp.MaxLimit;

                        bufp[26] = (byte)LightBasicTmp.BindFunctionChannelID;
                        bufp[27] = LightBasicTmp.DimmingMode;

                        bufp[28] = LightBasicTmp.OnDelay;
                        bufp[29] = LightBasicTmp.OFFDelay;
                    }
                    else if (LightBasicTmp.LoadType == 4)
                    {
                        bufp = new byte[31];

                        bufp[24] = LightBasicTmp.BindFunctionSubnetID;
                        bufp[25] = LightBasicTmp.BindFunctionDeviceID;
                        bufp[26] = (byte)LightBasicTmp.BindFunctionChannelID;
                        bufp[27] = LightBasicTmp.Minimum;
                        bufp[28] = LightBasicTmp.MaxLimit;

                        bufp[29] = LightBasicTmp.OnDelay;
                        bufp[30] = LightBasicTmp.OFFDelay;
                    }

                    // Header fields are filled after the type branch, because that branch replaces
                    // the buffer.
                    bufp[0] = 4;
                    // The header is filled in last because every load-type branch replaces bufp.
                    // Load type, LoopID and enable go into bytes 1, 2 and 3, and the name fills
                    // bytes 4 to 23.
                    bufp[1] = LightBasicTmp.LoadType;
                    bufp[2] = (byte)LightBasicTmp.LoopID;
                    bufp[3] = LightBasicTmp.FunctionEnable;
                    byte[] bufp1 = CommonFunction.StringToByte(LightBasicTmp.Name);
                    if (bufp1.Length > 20)
                        Array.Copy(bufp1, 0, bufp, 4, 20);
                    else
                        Array.Copy(bufp1, 0, bufp, 4, bufp1.Length);

                    // The trailing arguments are bufp[1] and bufp[2], the load type and the
                    // LoopID, rather than the leading byte used by the other sends.
                    if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.NEW_WRITE_RELAY_ACTION_Channel, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufp[1], bufp[2]))
                    {
                        LightBasicTmp.isSaveName = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                        return false;
                }
                else
                {
                    // First-generation hotel hosts write SET_LIGHT_CHANNEL_NAME with a 22-byte
                    // frame: the constant 2 their read also sends, the LoopID as one byte, then
                    // the 20-byte name. Only the name is written; load and timing fields are not
                    // part of this frame.
                    byte[] bufp = new byte[22];
                    byte[] bufp1 = CommonFunction.StringToByte(LightBasicTmp.Name);
                    bufp[0] = 2;
                    bufp[1] = (byte)LightBasicTmp.LoopID;
                    if (bufp1.Length > 20)
                    {
                        Array.Copy(bufp1, 0, bufp, 2, 20);
                    }
                    else
                    {
                        Array.Copy(bufp1, 0, bufp, 2, bufp1.Length);
                    }
                    if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.SET_LIGHT_CHANNEL_NAME, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufp[0], bufp[1]))
                    {
                        LightBasicTmp.isSaveName = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                        return false;
                }
            }
            else
            {
                // Other families write a 21-byte frame: one LoopID byte, then a 20-byte name field
                // starting at 1. The name starts one byte earlier than in the DMX512 layout
                // because the LoopID takes a single byte.
                byte[] bufp = new byte[21];
                byte[] bufp1 = CommonFunction.StringToByte(LightBasicTmp.Name);
                if (BusRCUDeviceTypeList.HDLRCUDeviceWithUTF8Encoding.Contains(DeviceType))
                {
                    // UTF-8 devices get UTF-8 bytes; others get CommonFunction.StringToByte
                    // output.
                    bufp1 = Encoding.UTF8.GetBytes(LightBasicTmp.Name);
                }
                bufp[0] = (byte)LightBasicTmp.LoopID;
                if (bufp1.Length > 20)
                {
                    Array.Copy(bufp1, 0, bufp, 1, 20);
                }
                else
                {
                    Array.Copy(bufp1, 0, bufp, 1, bufp1.Length);
                }

                // Wireless dimmers with dry contact send without the trailing channel argument
                // used by the other branch.
                if (DryContactDeviceType.WirelessDimmerWithDryContact.Contains(DeviceType))
                {
                    if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.USER_DEFINED_C24, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        LightBasicTmp.isSaveName = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                        return false;
                }
                else
                {
                    if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.USER_DEFINED_C24, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufp[0]))
                    {
                        LightBasicTmp.isSaveName = false;
                        // DMX devices wait 200 instead of 20 after a write.
                        if (this is DMX)
                            CommonFunction.TimeBetwnNext(200, this);
                        else
                            CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads every channel's minimum level for combined dimming from one reply and stores it on
        /// the channels. RCU types with the combination-mode limit, and IOU and RCU types in the
        /// general branch, count only LightDimmer entries. Every other type maps reply bytes to
        /// list positions. Values are capped at 100, a default-config read stores 100, and
        /// isSaveMinnumWhenComDimming is cleared once the request succeeds.
        /// </summary>
        public bool ReadChannelMinnumWhenComDiming()
        {
            byte[] bufp = null;
            // The request carries no data, and the whole reply is decoded in one pass; no
            // per-channel request is sent.
            if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.GET_CHANNEL_MIN_WHEN_COMB, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                if (BusRCUDeviceTypeList.HDLRCUDeviceTypeWithMinDimmingLimitWhenCombinaMode.Contains(DeviceType))
                {
                    // The reply holds values for dimmer channels only, so offset counts dimmers
                    // rather than list positions.
                    byte offset = 0;
                    // Example: channels [relay, dimmer, dimmer] take reply bytes 26 and 27. The
                    // relay neither reads a byte nor advances offset. This loop has no length
                    // check, so the reply has to hold a byte for every dimmer.
                    for (int i = 0; i < this.myLightDimmerList.Count; i++)
                    {
                        if (this.myLightDimmerList[i] is LightDimmer)
                        {
                            // When reading defaults, 100 is used instead of the reply. Values
                            // above 100 are capped at 100.
                            if (this.isReadDefaultConfig)
                                this.myLightDimmerList[i].MinnumWhenComDimming = 100;
                            else
                                this.myLightDimmerList[i].MinnumWhenComDimming = bufp[26 + offset];
                            // The cap runs after the assignment. A default-config read of 100
                            // passes through unchanged, and a reply byte of 150 becomes 100.
                            if (this.myLightDimmerList[i].MinnumWhenComDimming > 100)
                                this.myLightDimmerList[i].MinnumWhenComDimming = 100;
                            offset++;
                        }
                    }

                }
                else
                {
                    byte offset = 0;
                    for (int i = 0; i < this.myLightDimmerList.Count; i++)
                    {
                        LightBasic lightTmp = this.myLightDimmerList[i];
                        // In this branch a default-config read sets 100 on every channel,
                        // non-dimmers included, whereas the branch above sets it only on
                        // LightDimmer entries.
                        if (this.isReadDefaultConfig)
                            lightTmp.MinnumWhenComDimming = 100;
                        else
                        {
                            if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType) || BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType))
                            {
                                if (lightTmp is LightDimmer)
                                {
                                    // The length check lets a short reply through: a dimmer beyond
                                    // its end keeps its old value but still advances offset.
                                    if (bufp.Length > 26 + offset)
                                        lightTmp.MinnumWhenComDimming = bufp[26 + offset];
                                    offset++;
                                }
                            }
                            else
                            {
                                // Other types index by list position. Channels beyond the reply
                                // length keep their old value.
                                if (bufp.Length > 26 + i)
                                    lightTmp.MinnumWhenComDimming = bufp[26 + i];
                            }
                            // The cap sits inside the else, so default-config reads skip it. It
                            // also runs for channels left unchanged by a short reply, capping an
                            // old value above 100.
                            if (lightTmp.MinnumWhenComDimming > 100)
                                lightTmp.MinnumWhenComDimming = 100;
                        }
                    }
                }
                isSaveMinnumWhenComDimming = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            bufp = null;
            return true;
        }

        public bool SaveChannelMinnumWhenComDiming()
        {
            // The frame starts with the count, then one value per channel. The dimmer-only types
            // count and send LightDimmer entries alone.
            byte[] bufp = new byte[this.myLightDimmerList.Count + 1];
            if (IOUDeviceTypeList.MS04HotelMixModulewithMinDimming.Contains(DeviceType) || BusRCUDeviceTypeList.HDLRCUDeviceTypeWithMinDimmingLimitWhenCombinaMode.Contains(DeviceType))
            {
                // Example: three entries, two of which are dimmers, give the frame {2, minA,
                // minB}; the relay's value is not sent.
                int dimmingCount = this.myLightDimmerList.Where(p => p is LightDimmer).Count();
                bufp = new byte[dimmingCount + 1];
                bufp[0] = (byte)dimmingCount;
                dimmingCount = 0;
                for (int i = 0; i < this.myLightDimmerList.Count; i++)
                {
                    if (this.myLightDimmerList[i] is LightDimmer)
                    {
                        bufp[1 + dimmingCount] = this.myLightDimmerList[i].MinnumWhenComDimming;
                        dimmingCount++;
                    }
                }
            }
            else
            {
                // Other types send every channel in list order, so the count byte equals the list
                // size and byte 1 + i belongs to list position i.
                bufp[0] = (byte)this.myLightDimmerList.Count;
                for (int i = 0; i < this.myLightDimmerList.Count; i++)
                {
                    bufp[1 + i] = this.myLightDimmerList[i].MinnumWhenComDimming;
                }
            }
            if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.SET_CHANNEL_MIN_WHEN_COMB, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                isSaveMinnumWhenComDimming = false;
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;
            bufp = null;
            return true;
        }

        /// <summary>
        /// Reads relay current-detection data in four stages: present currents, a load duration per
        /// channel, warning bytes, then the three alarm groups through ReadRelayAlarmSetting. Each
        /// entry of myLightDimmerList is cast with as to LightRelay and used directly, so every
        /// channel has to be a LightRelay. A failed stage returns false, and data stored by earlier
        /// stages remains.
        /// </summary>
        public bool ReadCurrentDetact()
        {
            byte[] bufp = null;
            if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.GET_CURRENT_DETECT_SETTING, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                // The current for list position i is at 25 + i. Short replies leave later channels
                // unchanged.
                for (int i = 1; i <= this.myLightDimmerList.Count; i++)
                {
                    if (bufp.Length > 25 + i)
                    {
                        (this.myLightDimmerList[i - 1] as LightRelay).Current = bufp[25 + i];
                    }
                }
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;

            // OnProcess steps 31 to 34 mark the stages of the current-detection read.
            OnProcess(31);

            // Sends one request per channel, carrying its LoopID. The duration is reply bytes 27
            // to 30, high byte first; for example, bytes 0, 1, 0, 0 give 65536.
            for (byte step = 0; step < this.myLightDimmerList.Count; step++)
            {
                bufp = new byte[] { (byte)this.myLightDimmerList[step].LoopID };
                if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.GET_LOAD_DETECT_CHANNEL_DURATION_TIME, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufp[0]))
                {
                    (this.myLightDimmerList[step] as LightRelay).CurrentLoadDuration = bufp[27] * 256 * 256 * 256 + bufp[28] * 256 * 256 + bufp[29] * 256 + bufp[30];
                    (this.myLightDimmerList[step] as LightRelay).isSaveCurrentLoadDuration = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
            }

            // Progress steps 31 to 34 are fixed values passed to OnProcess, not derived from a
            // bytProcess base as in the scene and sequence methods.
            OnProcess(32);

            bufp = null;

            if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.GET_LOAD_LIST, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                // This loop reads 26 + i with no length check, unlike the current loop above, so
                // the reply has to cover every channel.
                for (byte i = 1; i <= this.myLightDimmerList.Count; i++)
                {
                    // The warning byte for list position i is at 26 + i.
                    byte warning = bufp[26 + i];
                    (this.myLightDimmerList[i - 1] as LightRelay).bytCurWarn = warning;
                }
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;

            OnProcess(33);

            if (!ReadRelayAlarmSetting()) return false;

            OnProcess(34);

            return true;
        }

        /// <summary>
        /// Reads the three alarm groups in order: 1 short circuit, 2 overload with limit, 3
        /// overcurrent with two limits. Any failed request stops the read.
        /// </summary>
        public bool ReadRelayAlarmSetting()
        {
            byte[] bufp = null;
            // Step 1 fills LoadshortAlarm, step 2 fills ExceedloadAlarm and ExceedloadLimit, and
            // step 3 fills ExceedCurrentAlarm with ExceedCurrentLimit1 and ExceedCurrentLimit2.
            // Each step sends its own number as the only request byte and clears its isSave flag
            // after decoding.
            for (byte step = 1; step <= 3; step++)
            {
                bufp = new byte[] { step };
                if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.GET_LOAD_ALARM_STATUS, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufp[0]))
                {
                    // bufp[27] is the channel count reported by the device, and the alarm bits
                    // start at byte 28, one bit per channel. The byte is chosen by LoopID and the
                    // bit by list position, and the two agree when position i holds LoopID i. For
                    // example, LoopID 10 at position 10 reads byte 29 with bit argument 1.
                    byte loopcount = bufp[27];
                    if (step == 1)
                    {
                        for (byte i = 1; i <= this.myLightDimmerList.Count; i++)
                        {
                            // Only the first loopcount channels reported by the device are
                            // updated. The rest keep their previous alarm values.
                            if (i > loopcount) continue;
                            (this.myLightDimmerList[i - 1] as LightRelay).LoadshortAlarm = CommonFunction.GetBit(bufp[28 + (this.myLightDimmerList[i - 1].LoopID - 1) / 8], i - (this.myLightDimmerList[i - 1].LoopID - 1) / 8 * 8 - 1) == 1; ;
                        }
                        // isSaveLoadshort is cleared even when loopcount is smaller than the list
                        // and some channels were skipped.
                        isSaveLoadshort = false;
                    }
                    else if (step == 2)
                    {
                        for (byte i = 1; i <= this.myLightDimmerList.Count; i++)
                        {
                            if (i > loopcount) continue;
                            (this.myLightDimmerList[i - 1] as LightRelay).ExceedloadAlarm = (CommonFunction.GetBit(bufp[28 + (this.myLightDimmerList[i - 1].LoopID - 1) / 8], i - (this.myLightDimmerList[i - 1].LoopID - 1) / 8 * 8 - 1) == 1);
                            (this.myLightDimmerList[i - 1] as LightRelay).ExceedloadLimit = (bufp[29 + (this.myLightDimmerList.Count - 1) / 8 + i - (this.myLightDimmerList[i - 1].LoopID - 1) / 8 * 8 - 1]);
                        }
                        isSaveExceedload = false;
                    }
                    else if (step == 3)
                    {
                        for (byte i = 1; i <= this.myLightDimmerList.Count; i++)
                        {
                            if (i > loopcount) continue;
                            (this.myLightDimmerList[i - 1] as LightRelay).ExceedCurrentAlarm = (CommonFunction.GetBit(bufp[28 + (this.myLightDimmerList[i - 1].LoopID - 1) / 8], i - (this.myLightDimmerList[i - 1].LoopID - 1) / 8 * 8 - 1) == 1);
                            (this.myLightDimmerList[i - 1] as LightRelay).ExceedCurrentLimit1 = (bufp[29 + (this.myLightDimmerList.Count - 1) / 8 + i - (this.myLightDimmerList[i - 1].LoopID - 1) / 8 * 8 - 1]);
                            (this.myLightDimmerList[i - 1] as LightRelay).ExceedCurrentLimit2 = (bufp[29 + (this.myLightDimmerList.Count - 1) / 8 + loopcount + i - (this.myLightDimmerList[i - 1].LoopID - 1) / 8 * 8 - 1]);
                        }
                        isSaveExceedCurrent = false;
                    }
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
            }
            bufp = null;
            return true;
        }

        /// <summary>
        /// Writes one relay channel's load duration as the LoopID plus four bytes, highest first;
        /// for example, duration 65536 is sent as LoopID, 0, 1, 0, 0. The channel must be a
        /// LightRelay because of the as casts.
        /// </summary>
        public bool SaveCurrentLoadDuration(LightBasic temp)
        {
            byte[] bufp = null;
            bufp = new byte[5];
            bufp[0] = (byte)temp.LoopID;
            // The duration is split into four bytes, highest first, mirroring the read order in
            // ReadCurrentDetact.
            bufp[1] = Convert.ToByte((((temp as LightRelay).CurrentLoadDuration & 0xFF000000) >> 24));
            bufp[2] = Convert.ToByte((((temp as LightRelay).CurrentLoadDuration & 0xFF0000) >> 16));
            bufp[3] = Convert.ToByte((((temp as LightRelay).CurrentLoadDuration & 0xFF00) >> 8));
            bufp[4] = Convert.ToByte((((temp as LightRelay).CurrentLoadDuration & 0xFF) >> 0));
            if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.SET_LOAD_DETECT_CHANNEL_DURATION_TIME, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                (temp as LightRelay).isSaveCurrentLoadDuration = false;
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;
            return true;
        }

        public bool SaveAlarmSetting1()
        {
            // Example: alarms on LoopIDs 1 and 10 give check 513, which with more than 8 channels
            // is sent as {1, 1, 2}. Convert.ToByte throws OverflowException once a byte exceeds
            // 255. That happens for an enabled LoopID above 16, or above 8 when the list has 8
            // channels or fewer.
            int check = 0;
            foreach (var temp in myLightDimmerList)
            {
                if ((temp as LightRelay).LoadshortAlarm)
                {
                    // Each enabled alarm sets bit LoopID - 1, so LoopID 1 is bit 0 and LoopID 9 is
                    // bit 8 (the low bit of the second byte).
                    check = check | (1 << temp.LoopID - 1);
                }
            }

            byte[] bufp = new byte[2];
            // More than 8 channels needs a 2-byte mask, sent low byte first. Up to 8 channels fit
            // in one byte. Sub-command 1 selects the short-circuit alarm.
            if (myLightDimmerList.Count > 8)
            {
                bufp = new byte[3];
                bufp[1] = Convert.ToByte(check % 256);
                bufp[2] = Convert.ToByte(check / 256);
            }
            else
            {
                bufp[1] = Convert.ToByte(check);
            }
            // The sub-command byte is written after the buffer may have been replaced by the
            // 3-byte version, so it always lands in the frame that is sent.
            bufp[0] = 1;
            if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.SET_LOAD_ALARM_STATUS, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;

            bufp = null;
            isSaveLoadshort = false;
            return true;
        }

        /// <summary>
        /// Writes overload alarm enables and one limit per channel under sub-command 2. Every
        /// channel has to be a LightRelay because of the as casts.
        /// </summary>
        public bool SaveAlarmSetting2()
        {
            int check = 0;
            foreach (var temp in myLightDimmerList)
            {
                if ((temp as LightRelay).ExceedloadAlarm)
                {
                    check = check | (1 << temp.LoopID - 1);
                }
            }

            // The buffer holds the sub-command, 1 or 2 mask bytes, then one limit byte per
            // possible channel, sized by MaxChannelCount.
            byte[] bufp = new byte[2 + MaxChannelCount];
            if (myLightDimmerList.Count > 8)
            {
                bufp = new byte[3 + MaxChannelCount];
                bufp[1] = Convert.ToByte(check % 256);
                bufp[2] = Convert.ToByte(check / 256);
            }
            else
            {
                bufp[1] = Convert.ToByte(check);
            }
            bufp[0] = 2;

            foreach (var temp in myLightDimmerList)
            {
                // The limit index skips the sub-command and mask bytes. With 12 channels, LoopID 1
                // lands at 3, right after mask bytes 1 and 2. With 8 channels it lands at 2.
                bufp[2 + (myLightDimmerList.Count - 1) / 8 + temp.LoopID - 1] = (temp as LightRelay).ExceedloadLimit;
            }

            if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.SET_LOAD_ALARM_STATUS, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;
            isSaveExceedload = false;
            bufp = null;
            return true;
        }

        /// <summary>
        /// Writes overcurrent enables and two limits per channel under sub-command 3. Example with
        /// 8 channels and MaxChannelCount 8: an 18-byte frame in which LoopID 1 has its first limit
        /// at byte 2 and its second at byte 10. Every channel has to be a LightRelay because of the
        /// as casts.
        /// </summary>
        public bool SaveAlarmSetting3()
        {
            int check = 0;
            foreach (var temp in myLightDimmerList)
            {
                if ((temp as LightRelay).ExceedCurrentAlarm)
                {
                    check = check | (1 << temp.LoopID - 1);
                }
            }

            // Current alarms carry two limit blocks of MaxChannelCount bytes each, so the buffer
            // is mask plus twice the channel capacity.
            byte[] bufp = new byte[2 + MaxChannelCount * 2];
            if (myLightDimmerList.Count > 8)
            {
                bufp = new byte[3 + MaxChannelCount * 2];
                bufp[1] = Convert.ToByte(check % 256);
                bufp[2] = Convert.ToByte(check / 256);
            }
            else
            {
                bufp[1] = Convert.ToByte(check);
            }
            bufp[0] = 3;

            foreach (var temp in myLightDimmerList)
            {
                bufp[2 + (myLightDimmerList.Count - 1) / 8 + temp.LoopID - 1] = (temp as LightRelay).ExceedCurrentLimit1;
                // The second limit sits exactly MaxChannelCount bytes after the first. This must
                // match the loopcount spacing used when reading.
                bufp[2 + MaxChannelCount + (myLightDimmerList.Count - 1) / 8 + temp.LoopID - 1] = (temp as LightRelay).ExceedCurrentLimit2;
            }

            if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.SET_LOAD_ALARM_STATUS, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;

            isSaveExceedCurrent = false;
            bufp = null;
            return true;
        }

        public bool ReadOnDelay()
        {
            byte[] bufp = null;
            // The default is the older command with no request data. RCU and mix modules use
            // NEW_SOCKET_ON_DELAY with leading byte 3, and hotel hosts use SOCKET_TIME_SETTING
            // with leading byte 1. ReadProtectDelay chooses its commands the same way, with 4 and
            // 2.
            int intC = (int)RENVETO_CMD_MULTI.SOCKET_ON_DELAY;
            if (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType) || MixMoudleDeviceType.AllMixMoudleDeviceType.Contains(DeviceType))
            {
                // Sub-command 3 selects on delay and 4 selects protect delay on the shared
                // NEW_SOCKET command.
                bufp = new byte[] { 3 };
                intC = (int)RENVETO_CMD_MULTI.NEW_SOCKET_ON_DELAY;
            }
            else if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
            {
                bufp = new byte[] { 1 };
                intC = (int)RENVETO_CMD_SINGLE.SOCKET_TIME_SETTING;
            }
            if (HDLUDP.AddBufToSndList(ref bufp, intC, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                // When a sub-command byte was sent, the data starts one byte later (25 + i instead
                // of 24 + i).
                if (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType) || MixMoudleDeviceType.AllMixMoudleDeviceType.Contains(DeviceType) || HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
                {
                    for (int i = 1; i <= this.myLightDimmerList.Count; i++)
                    {
                        // Example: with a leading byte, list position 0 reads reply byte 26;
                        // without one, it reads 25.
                        this.myLightDimmerList[i - 1].OnDelay = bufp[25 + i];
                    }
                }
                else
                {
                    for (int i = 1; i <= this.myLightDimmerList.Count; i++)
                    {
                        this.myLightDimmerList[i - 1].OnDelay = bufp[24 + i];
                    }
                }

                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            isSaveOnDelay = false;
            return true;
        }

        public bool SaveOnDelay()
        {
            // The plain frame, one byte per channel, is built first. Families that lead with a
            // sub-command byte replace it: 3 for RCU and mix modules, 1 for hotel hosts, the same
            // values their reads send. Hotel hosts write with FUNCTION_TIME_SETTING, although they
            // read with SOCKET_TIME_SETTING.
            int cmd = (int)RENVETO_CMD_MULTI.SET_SOCKET_ON_DELAY;
            byte[] bufp = new byte[this.myLightDimmerList.Count];
            for (int i = 0; i < this.myLightDimmerList.Count; i++)
            {
                bufp[i] = this.myLightDimmerList[i].OnDelay;
            }
            if (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType) || MixMoudleDeviceType.AllMixMoudleDeviceType.Contains(DeviceType))
            {
                cmd = (int)RENVETO_CMD_MULTI.NEW_SET_SOCKET_ON_DELAY;
                bufp = new byte[this.myLightDimmerList.Count + 1];
                bufp[0] = 3;
                for (int i = 1; i <= this.myLightDimmerList.Count; i++)
                {
                    bufp[i] = this.myLightDimmerList[i - 1].OnDelay;
                }
            }
            else if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
            {
                bufp = new byte[1 + this.myLightDimmerList.Count];
                cmd = (int)RENVETO_CMD_SINGLE.FUNCTION_TIME_SETTING;
                bufp[0] = 1;
                for (int i = 1; i <= this.myLightDimmerList.Count; i++)
                {
                    bufp[i] = this.myLightDimmerList[i - 1].OnDelay;
                }
            }
            if (HDLUDP.AddBufToSndList(ref bufp, cmd, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                CommonFunction.TimeBetwnNext(20, this);
                isSaveOnDelay = false;
                return true;
            }
            else
                return false;
        }

        public bool ReadOFFDelay()
        {
            byte[] bufp = null;
            // OFF delay uses one command for every family, with no request data and values from
            // byte 25 onward by list position.
            if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_MULTI.SOCKET_OFF_DELAY, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                for (int i = 1; i <= this.myLightDimmerList.Count; i++)
                {
                    // There is no length check, so the reply must be at least 25 + channel count
                    // bytes long.
                    this.myLightDimmerList[i - 1].OFFDelay = bufp[24 + i];
                }
                CommonFunction.TimeBetwnNext(10, this);
            }
            // isSaveOFFDelay is cleared and true is returned even when the request fails.
            isSaveOFFDelay = false;
            return true;
        }

        public bool ReadProtectDelay()
        {
            byte[] bufp = null;
            // Hotel hosts send 2 here, where ReadOnDelay sends 1. The reply offsets then follow
            // the same rule as in ReadOnDelay.
            int intC = (int)RENVETO_CMD_MULTI.SOCKET_PROTECT_DELAY;
            if (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType) || MixMoudleDeviceType.AllMixMoudleDeviceType.Contains(DeviceType))
            {
                bufp = new byte[] { 4 };
                intC = (int)RENVETO_CMD_MULTI.NEW_SOCKET_ON_DELAY;
            }
            else if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
            {
                bufp = new byte[] { 2 };
                intC = (int)RENVETO_CMD_SINGLE.SOCKET_TIME_SETTING;
            }

            if (HDLUDP.AddBufToSndList(ref bufp, intC, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                if (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType) || MixMoudleDeviceType.AllMixMoudleDeviceType.Contains(DeviceType) || HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
                {
                    for (int i = 1; i <= this.myLightDimmerList.Count; i++)
                    {
                        this.myLightDimmerList[i - 1].ProtectDelay = bufp[25 + i];
                    }
                }
                else
                {
                    for (int i = 1; i <= this.myLightDimmerList.Count; i++)
                    {
                        this.myLightDimmerList[i - 1].ProtectDelay = bufp[24 + i];
                    }
                }
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            isSaveProtectDelay = false;
            return true;
        }

        public bool SaveProtectDelay()
        {
            // The fallback frame is allocated here and filled in the else branch. The other two
            // branches replace it with a frame that leads with 4 or 2, matching ReadProtectDelay.
            byte[] bufp = new byte[this.myLightDimmerList.Count];
            int intC = (int)RENVETO_CMD_MULTI.SET_SOCKET_PROTECT_DELAY;
            if (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType) || MixMoudleDeviceType.AllMixMoudleDeviceType.Contains(DeviceType))
            {
                intC = (int)RENVETO_CMD_MULTI.NEW_SET_SOCKET_ON_DELAY;
                bufp = new byte[this.myLightDimmerList.Count + 1];
                bufp[0] = 4;
                for (int i = 1; i <= this.myLightDimmerList.Count; i++)
                {
                    bufp[i] = this.myLightDimmerList[i - 1].ProtectDelay;
                }
            }
            else if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
            {
                intC = (int)RENVETO_CMD_SINGLE.FUNCTION_TIME_SETTING;
                bufp = new byte[this.myLightDimmerList.Count + 1];
                bufp[0] = 2;
                for (int i = 1; i <= this.myLightDimmerList.Count; i++)
                {
                    bufp[i] = this.myLightDimmerList[i - 1].ProtectDelay;
                }
            }
            else
            {
                for (int i = 0; i < this.myLightDimmerList.Count; i++)
                {
                    bufp[i] = this.myLightDimmerList[i].ProtectDelay;
                }
            }
            if (HDLUDP.AddBufToSndList(ref bufp, intC, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                CommonFunction.TimeBetwnNext(20, this);
                isSaveProtectDelay = false;
                return true;
            }
            else
                return false;
        }

        public bool SaveOFFDelay()
        {
            // Writes one byte per channel in list order with no leading byte, the same layout
            // ReadOFFDelay reads from 25.
            byte[] bufp = new byte[this.myLightDimmerList.Count];
            for (int i = 0; i < this.myLightDimmerList.Count; i++)
            {
                bufp[i] = this.myLightDimmerList[i].OFFDelay;
            }
            if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_MULTI.SET_SOCKET_OFF_DELAY, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                CommonFunction.TimeBetwnNext(20, this);
                isSaveOFFDelay = false;
                return true;
            }
            else
                return false;
        }

        public bool ReadMinimum()
        {
            // The request is a single byte: 0 for DMX and plain dimmers, and 1 for hotel hosts,
            // which also switch to DIMMING_SETTING. ReadMaxLimit sends 1, or 2 for hotel hosts, on
            // the same commands and stores the reply as MaxLimit instead.
            byte[] bufp = new byte[1];
            int intC = (int)RENVETO_CMD_SINGLE.READ_DMXDATA_OUTPUT_PARAM;
            if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
                intC = (int)RENVETO_CMD_SINGLE.READ_DMXDATA_OUTPUT_PARAM_WITH512;
            else if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
            {
                intC = (int)RENVETO_CMD_SINGLE.DIMMING_SETTING;
                bufp = new byte[] { 1 };
            }
            // The fourth argument is true only for DMX512 types, as in the other DMX512 reads, and
            // the request byte is passed again as the trailing argument.
            if (HDLUDP.AddBufToSndList(ref bufp, intC, SubnetID, DeviceID, DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType), true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufp[0]))
            {
                if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
                {
                    for (int i = 0; i < this.myLightDimmerList.Count; i++)
                    {
                        // DMX512 values start at byte 28 and keep their full 0 to 255 range.
                        this.myLightDimmerList[i].Minimum = bufp[28 + i];
                    }
                }
                else
                {
                    for (int i = 0; i < this.myLightDimmerList.Count; i++)
                    {
                        this.myLightDimmerList[i].Minimum = bufp[26 + i];
                        // For non-DMX512 types, Minimum above 100 resets to 0, while MaxLimit
                        // above 100 is capped at 100.
                        if (this.myLightDimmerList[i].Minimum > 100) this.myLightDimmerList[i].Minimum = 0;
                    }
                }
                isSaveMinimum = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            bufp = null;
            return true;
        }

        public bool SaveMinimum()
        {
            byte[] bufp = new byte[1 + this.myLightDimmerList.Count];
            int intC = (int)RENVETO_CMD_SINGLE.SET_DMXDATA_OUTPUT_PARAM;
            if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
                intC = (int)RENVETO_CMD_SINGLE.SET_DMXDATA_OUTPUT_PARAM_WITH512;
            else if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
            {
                intC = (int)RENVETO_CMD_SINGLE.SET_DIMMING_SETTING;
                bufp = new byte[1 + this.myLightDimmerList.Count];
                bufp[0] = 1;
                for (int i = 0; i < this.myLightDimmerList.Count; i++)
                {
                    bufp[1 + i] = this.myLightDimmerList[i].Minimum;
                }
            }
            // This loop fills the values for every type. bufp[0] stays 0 except for hotel hosts,
            // where it is sub-command 1.
            for (int i = 0; i < this.myLightDimmerList.Count; i++)
            {
                bufp[1 + i] = this.myLightDimmerList[i].Minimum;
            }
            // The frame is one leading byte plus one value per channel, so the fourth argument
            // turns true once it passes 65 bytes, that is, from 65 channels on. The tenth argument
            // is false only for wireless MS04 dimmer-channel types.
            if (HDLUDP.AddBufToSndList(ref bufp, intC, SubnetID, DeviceID, bufp.Length > 65, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, !DryContactDeviceType.WirelessMS04WithDimmerChn.Contains(DeviceType), bufp[0]))
            {
                isSaveMinimum = false;
                if (this is DMX)
                    CommonFunction.TimeBetwnNext(200, this);
                else
                    CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;
            bufp = null;
            return true;
        }

        public bool ReadMaxLimit()
        {
            byte[] bufp = new byte[] { 1 };
            int intC = (int)RENVETO_CMD_SINGLE.READ_DMXDATA_OUTPUT_PARAM;
            if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
                intC = (int)RENVETO_CMD_SINGLE.READ_DMXDATA_OUTPUT_PARAM_WITH512;
            else if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
            {
                intC = (int)RENVETO_CMD_SINGLE.DIMMING_SETTING;
                bufp = new byte[] { 2 };
            }
            // Decodes the same reply layout as ReadMinimum: DMX512 values from 28 and the others
            // from 26.
            if (HDLUDP.AddBufToSndList(ref bufp, intC, SubnetID, DeviceID, DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType), true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufp[0]))
            {
                if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
                {
                    for (int i = 0; i < this.myLightDimmerList.Count; i++)
                    {
                        if (this.isReadDefaultConfig)
                        {
                            // Default-config reads store 255 for DMX512 and 100 for the others,
                            // the same ceilings that real values keep: DMX512 accepts any byte,
                            // and the other branch caps at 100.
                            this.myLightDimmerList[i].MaxLimit = 255; ;
                        }
                        else
                        {
                            this.myLightDimmerList[i].MaxLimit = bufp[28 + i];
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < this.myLightDimmerList.Count; i++)
                    {
                        if (this.isReadDefaultConfig)
                        {
                            this.myLightDimmerList[i].MaxLimit = 100;
                        }
                        else
                        {
                            this.myLightDimmerList[i].MaxLimit = bufp[26 + i];
                            if (this.myLightDimmerList[i].MaxLimit > 100) this.myLightDimmerList[i].MaxLimit = 100;
                        }
                    }
                }
                isSaveMaxLimit = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            bufp = null;
            return true;
        }

        public bool SaveMaxLimit()
        {
            byte[] bufp = new byte[1 + this.myLightDimmerList.Count];
            // Hotel hosts use sub-command 2 for the maximum limit. Other types send 1.
            if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
                bufp[0] = 2;
            else
                bufp[0] = 1;
            int intC = (int)RENVETO_CMD_SINGLE.SET_DMXDATA_OUTPUT_PARAM;
            for (int i = 0; i < this.myLightDimmerList.Count; i++)
            {
                // Values are packed by list position behind the leading byte, the layout
                // ReadMaxLimit reads back from 26 or 28.
                bufp[1 + i] = this.myLightDimmerList[i].MaxLimit;
            }
            if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
                intC = (int)RENVETO_CMD_SINGLE.SET_DMXDATA_OUTPUT_PARAM_WITH512;
            else if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
            {
                intC = (int)RENVETO_CMD_SINGLE.SET_DIMMING_SETTING;
            }
            if (HDLUDP.AddBufToSndList(ref bufp, intC, SubnetID, DeviceID, bufp.Length > 65, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, !DryContactDeviceType.WirelessMS04WithDimmerChn.Contains(DeviceType), bufp[0]))
            {
                isSaveMaxLimit = false;
                if (this is DMX)
                    CommonFunction.TimeBetwnNext(200, this);
                else
                    CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;
            bufp = null;
            return true;
        }

        /// <summary>
        /// Hotel hosts send 3 on DIMMING_SETTING, after 1 for the minimum and 2 for the maximum
        /// limit; other families send no request data. Unlike MaxLimit, real MaxLevel values are
        /// stored without a cap.
        /// </summary>
        public bool ReadMaxLevel()
        {
            byte[] bufp = null;
            int intC = (int)RENVETO_CMD_SINGLE.READ_MAX_LEVEL;
            if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
                intC = (int)RENVETO_CMD_SINGLE.READ_MAX_LEVEL_WITH512;
            else if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
            {
                intC = (int)RENVETO_CMD_SINGLE.DIMMING_SETTING;
                bufp = new byte[] { 3 };
            }
            // The fourth argument is true for DMX512 types. DMX512 max levels start at byte 27,
            // one earlier than in their minimum and limit replies.
            if (HDLUDP.AddBufToSndList(ref bufp, intC, SubnetID, DeviceID, DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType), true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
                {
                    for (int i = 0; i < this.myLightDimmerList.Count; i++)
                    {
                        if (this.isReadDefaultConfig)
                            this.myLightDimmerList[i].MaxLevel = 255;
                        else
                            this.myLightDimmerList[i].MaxLevel = bufp[27 + i];
                    }
                }
                else
                {
                    // Max levels start at 25, or at 26 for hotel hosts because of their
                    // sub-command byte. DMX512 starts at 27.
                    int offset = 25;
                    if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
                        offset = 26;
                    for (int i = 0; i < this.myLightDimmerList.Count; i++)
                    {
                        if (this.isReadDefaultConfig)
                            this.myLightDimmerList[i].MaxLevel = 100;
                        else
                            this.myLightDimmerList[i].MaxLevel = bufp[offset + i];
                    }
                }
                CommonFunction.TimeBetwnNext(10, this);
                isSaveMaxLevel = false;
            }
            else
                return false;
            bufp = null;
            return true;
        }

        public bool SaveMaxLevel()
        {
            // Without a leading byte, the frame holds one byte per channel, so the > 64 test
            // switches at 65 channels. That is the same channel count at which the > 65 test
            // switches in SaveMinimum and SaveMaxLimit. Hotel hosts get a leading 3 and one byte
            // more.
            byte[] bufp = new byte[this.myLightDimmerList.Count];
            int intC = (int)RENVETO_CMD_SINGLE.SET_MAX_LEVEL;
            for (int i = 0; i < this.myLightDimmerList.Count; i++)
            {
                bufp[i] = this.myLightDimmerList[i].MaxLevel;
            }
            if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
                intC = (int)RENVETO_CMD_SINGLE.SET_MAX_LEVEL_WITH512;
            else if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
            {
                intC = (int)RENVETO_CMD_SINGLE.SET_DIMMING_SETTING;
                bufp = new byte[1 + this.myLightDimmerList.Count];
                bufp[0] = 3;
                for (int i = 0; i < this.myLightDimmerList.Count; i++)
                {
                    bufp[i + 1] = this.myLightDimmerList[i].MaxLevel;
                }
            }
            if (HDLUDP.AddBufToSndList(ref bufp, intC, SubnetID, DeviceID, bufp.Length > 64, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                if (this is DMX)
                    CommonFunction.TimeBetwnNext(200, this);
                else
                    CommonFunction.TimeBetwnNext(20, this);
                isSaveMaxLevel = false;
            }
            else
                return false;
            bufp = null;
            return true;
        }

        /// <summary>
        /// Stair settings are read by LoopID from 1 to MaxChannelCount, while SaveStairEnable and
        /// SaveStairRuntime write by list position. A round trip therefore keeps values in place
        /// only when the list runs in LoopID order starting at 1.
        /// </summary>
        public bool ReadStairEnable()
        {
            byte[] bufp = null;
            if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_MULTI.GET_LIHGTS_ENABLE_STAIR, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                for (int i = 1; i <= MaxChannelCount; i++)
                {
                    // Channels are matched by LoopID, not list position. A LoopID beyond the reply
                    // gets 0.
                    LightBasic lightTmp = this.myLightDimmerList.Where(p => p.LoopID == i).FirstOrDefault();
                    if (lightTmp != null)
                    {
                        // Example: a 30-byte reply fills LoopIDs 1 to 5 from bytes 25 to 29 and
                        // sets any higher LoopID to 0.
                        if (bufp.Length > 24 + i)
                            lightTmp.StairsEnable = bufp[24 + i];
                        else
                            lightTmp.StairsEnable = 0;
                    }
                }
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            isSaveStairEnable = false;
            return true;
        }

        public bool SaveStairEnable()
        {
            byte[] bufp = new byte[this.myLightDimmerList.Count];
            for (int i = 0; i < this.myLightDimmerList.Count; i++)
            {
                // Byte i carries list position i, whatever that channel's LoopID is.
                bufp[i] = this.myLightDimmerList[i].StairsEnable;
            }
            if (!HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_MULTI.SET_LIGHTS_ENABLE_STAIR, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                return false;
            CommonFunction.TimeBetwnNext(20, this);
            isSaveStairEnable = false;
            return true;
        }

        public bool ReadStairRuntime()
        {
            byte[] bufp = null;
            if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_MULTI.GET_LIGHT_SET_RUN_TIME_STAIR, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                for (int i = 1; i <= MaxChannelCount; i++)
                {
                    LightBasic lightTmp = this.myLightDimmerList.Where(p => p.LoopID == i).FirstOrDefault();
                    if (lightTmp != null)
                    {
                        // Two bytes per channel, high byte first: channel i is at 25 + 2(i - 1).
                        // For example, 1,44 gives 300.
                        lightTmp.StairLightAutoCloseDelay = bufp[25 + (i - 1) * 2] * 256 + bufp[26 + (i - 1) * 2];
                    }
                }
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            isSaveStairAutoOFFDelay = false;
            return true;
        }

        public bool SaveStairRuntime()
        {
            // Writes two bytes per list position, high byte first; ReadStairRuntime decodes the
            // same pairs from byte 25, matched by LoopID.
            byte[] bufp = new byte[this.myLightDimmerList.Count * 2];
            for (int i = 0; i < this.myLightDimmerList.Count; i++)
            {
                // Written as high byte then low byte per list entry. Values above 65535 lose their
                // upper bits through the byte casts.
                bufp[i * 2] = (byte)(this.myLightDimmerList[i].StairLightAutoCloseDelay / 256);
                bufp[i * 2 + 1] = (byte)(this.myLightDimmerList[i].StairLightAutoCloseDelay % 256);
            }
            if (!HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_MULTI.SET_LIGHT_SET_RUN_TIME_STAIR, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                return false;
            CommonFunction.TimeBetwnNext(20, this);
            isSaveStairAutoOFFDelay = false;
            return true;
        }

        public bool ReadOFFProtectDelay()
        {
            byte[] bufp = null;
            if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_MULTI.SOCKET_OFF_PROTECT_DELAY, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                // An empty list stores nothing but still clears isSaveOFFProtectDelay and returns
                // true.
                if (this.myLightDimmerList.Count > 0)
                {
                    for (int i = 1; i <= this.myLightDimmerList.Count; i++)
                    {
                        this.myLightDimmerList[i - 1].OFFProtectDelay = bufp[24 + i];
                    }
                }
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            isSaveOFFProtectDelay = false;
            return true;
        }

        public bool SaveOFFProtectDelay()
        {
            byte[] bufp = new byte[this.myLightDimmerList.Count];
            for (int i = 0; i < this.myLightDimmerList.Count; i++)
            {
                bufp[i] = this.myLightDimmerList[i].OFFProtectDelay;
            }
            if (!HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_MULTI.SET_SOCKET_OFF_PROTECT_DELAY, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                return false;
            CommonFunction.TimeBetwnNext(20, this);
            isSaveOFFProtectDelay = false;
            return true;
        }

        public bool ReadChannelLink()
        {
            byte[] bufp = null;
            // Link values are one byte per list position, starting at byte 27. Example with
            // MaxChannelCount 12: a stored 13 becomes 1, while 0 is kept because only values above
            // the count are replaced.
            if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.READ_CHANNEL_COMB_UPLINK, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                for (int i = 0; i < this.myLightDimmerList.Count; i++)
                {
                    if (this.isReadDefaultConfig)
                        this.myLightDimmerList[i].ChannelLink = 1;
                    else
                        this.myLightDimmerList[i].ChannelLink = bufp[27 + i];
                    // A link value above MaxChannelCount falls back to 1.
                    if (this.myLightDimmerList[i].ChannelLink > MaxChannelCount)
                        this.myLightDimmerList[i].ChannelLink = 1;
                }
                isSaveChannelLink = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            bufp = null;
            return true;
        }

        public bool SaveChannelLink()
        {
            byte[] bufp = new byte[this.myLightDimmerList.Count + 1];
            // The frame is the channel count, then one link byte per channel in list order.
            bufp[0] = (byte)this.myLightDimmerList.Count;
            for (int i = 0; i < this.myLightDimmerList.Count; i++)
            {
                bufp[1 + i] = this.myLightDimmerList[i].ChannelLink;
            }
            if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.SET_CHANNEL_COMB_UPLINK, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                isSaveChannelLink = false;
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;
            bufp = null;
            return true;
        }

        /// <summary>
        /// Reads the zone count and each channel's zone, then rebuilds the zone remarks. DMX512
        /// reads a distribution record; DALI-2 delegates to ReadDali2ZoneOrGroup and then checks a
        /// scene-ID flag; the rest use READ_AREAID with DALI or default offsets. Channels are
        /// matched by LoopID from 1 to MaxChannelCount, and any failed request returns false.
        /// </summary>
        public bool ReadTotalArea()
        {
            byte[] bufp = null;
            if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
            {
                if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.READ_DMXDISTRIBUTION_WITH512, SubnetID, DeviceID, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    // DMX512 replies carry the zone count at byte 31 and the channel zones from
                    // byte 32.
                    this.TotalArea = bufp[31];
                    // 255 from the device means no zones.
                    if (TotalArea == 255) TotalArea = 0;
                    for (int i = 0; i < MaxChannelCount; i++)
                    {
                        LightBasic lightTmp = this.myLightDimmerList.Where(p => p.LoopID == i + 1).FirstOrDefault();
                        // Example: with TotalArea 3, a zone byte of 2 is stored, and a byte of 5
                        // becomes 0.
                        if (lightTmp != null)
                        {
                            // A channel's zone must be at most 48 and at most TotalArea; otherwise
                            // the channel is unzoned (0).
                            if (bufp[32 + i] <= 48 && bufp[32 + i] <= this.TotalArea)
                                lightTmp.ZoneID = bufp[32 + i];
                            else
                                lightTmp.ZoneID = 0;
                        }
                    }
                }
                else
                    return false;
            }
            else if (DimmerDeviceType.DALINew2DimmerDeviceTypeLists.Contains(this.DeviceType))
            {
                // The cast requires every DALI-2 type to be a Dimmer instance. If that read fails,
                // the method returns false before anything else is sent.
                if (!((Dimmer)this).ReadDali2ZoneOrGroup())
                {
                    return false;
                }

                if (DimmerDeviceType.DALIControlSceneCountNewAddWayDeviceTypeList.Contains(DeviceType))
                {
                    // Sends leading byte 1 on DALI2_FILLLIGHTSENCEID. SaveSceneInfo sends 0, 0, 1
                    // on the same command while the hint flag is set, and ReadSceneInfo on the
                    // scene page returns early while it is set.
                    bufp = new byte[1];
                    bufp[0] = 1;
                    if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.DALI2_FILLLIGHTSENCEID, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        // A value of 1 in bytes 27 and 28 clears the hint flag. Any other value,
                        // or a failed read, sets it.
                        if (bufp[27] * 256 + bufp[28] == 1)
                        {
                            ((Dimmer)this).isNeedShowHintAfterReadInfo = false;
                        }
                        else
                        {
                            ((Dimmer)this).isNeedShowHintAfterReadInfo = true;
                        }
                    }
                    else
                    {
                        ((Dimmer)this).isNeedShowHintAfterReadInfo = true;
                    }
                }
            }
            else
            {
                //Other
                if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.READ_AREAID, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    if (DimmerDeviceType.DALIDimmerDeviceTypeLists.Contains(this.DeviceType))
                    {
                        // DALI replies carry the zone count at byte 25 and the zones from 26;
                        // other types carry the count at 29 and the zones from 30. Both treat 255
                        // as no zones.
                        this.TotalArea = bufp[25];
                        if (this.TotalArea == 255) this.TotalArea = 0;
                        for (int i = 0; i < MaxChannelCount; i++)
                        {
                            LightBasic lightTmp = this.myLightDimmerList.Where(p => p.LoopID == i + 1).FirstOrDefault();
                            if (lightTmp != null)
                            {
                                // Example: with MaxChannelCount 24, MaxZoneID is 16, so a zone
                                // byte of 20 becomes 0 even when TotalArea is 20.
                                int MaxZoneID = MaxChannelCount;
                                // The zone cap is the channel count, but no more than 16 for DALI
                                // (48 in the other branch).
                                if (MaxZoneID > 16) MaxZoneID = 16;
                                if (bufp[26 + i] <= MaxZoneID && bufp[26 + i] <= this.TotalArea)
                                    lightTmp.ZoneID = bufp[26 + i];
                                else
                                    lightTmp.ZoneID = 0;
                            }
                        }
                    }
                    else
                    {
                        this.TotalArea = bufp[29];
                        if (this.TotalArea == 255) this.TotalArea = 0;
                        for (int i = 0; i < MaxChannelCount; i++)
                        {
                            LightBasic lightTmp = this.myLightDimmerList.Where(p => p.LoopID == i + 1).FirstOrDefault();
                            if (lightTmp != null)
                            {
                                int MaxZoneID = MaxChannelCount;
                                // Example: MaxChannelCount 8 limits zone IDs to 8, so a device
                                // with fewer than 48 channels also lowers the cap.
                                if (MaxZoneID > 48) MaxZoneID = 48;
                                if (bufp[30 + i] <= MaxZoneID && bufp[30 + i] <= this.TotalArea)
                                    lightTmp.ZoneID = bufp[30 + i];
                                else
                                    lightTmp.ZoneID = 0;
                            }
                        }
                    }
                }
                else
                    return false;
            }
            // DALI-2 zone remarks are not read here. For other types the remark list is rebuilt,
            // one entry per zone.
            if (!DimmerDeviceType.DALINew2DimmerDeviceTypeLists.Contains(DeviceType))
            {
                CommonFunction.TimeBetwnNext(10, this);
                // Clear raises a collection notification, and each Add below subscribes the new
                // remark through MyZoneRemark_CollectionChanged.
                this.myZoneRemark.Clear();
                for (byte i = 1; i <= this.TotalArea; i++)
                {
                    ZoneRemark add = new ZoneRemark();
                    this.myZoneRemark.Add(add);
                    // The remark entry is added before the request, so it stays in the list even
                    // if the read then fails.
                    bufp = new byte[] { i };
                    // Sends one request per zone, numbered 1 to TotalArea, and takes the remark
                    // from reply bytes 26 to 45. Unlike channel names, non-UTF-8 remarks are not
                    // trimmed.
                    if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.GET_AREA_SCENE_MEMO, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufp[0]))
                    {
                        byte[] buf = new byte[20];
                        for (int j = 0; j < 20; j++)
                            buf[j] = bufp[26 + j];
                        if (BusRCUDeviceTypeList.HDLRCUDeviceWithUTF8Encoding.Contains(DeviceType))
                        {
                            bool isEmpty = true;
                            for (int j = 0; j < buf.Length; j++)
                            {
                                if (buf[j] != 0xff)
                                {
                                    isEmpty = false;
                                    break;
                                }
                            }
                            if (isEmpty)
                            {
                                add.Remark = "";
                            }
                            else
                            {
                                add.Remark = Encoding.UTF8.GetString(buf);
                            }
                        }
                        else
                        {
                            add.Remark = CommonFunction.Byte2String(buf);
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;
                }
            }
            return true;
        }

        public void CheckMaxZoneCount()
        {
            // Max() throws when myLightDimmerList is empty.
            byte bytTmp = this.myLightDimmerList.Select(p => p.ZoneID).Max();
            // TotalArea never shrinks here; it only moves up to cover zones already assigned to
            // channels.
            if (this.TotalArea < bytTmp)
            {
                // TotalArea grows only through zones used without gaps from 1. For example, zones
                // used {1,2,4} with TotalArea 1 give 2, because zone 3 is unused.
                for (byte i = 1; i <= bytTmp; i++)
                {
                    if (this.myLightDimmerList.Where(p => p.ZoneID == i).Count() > 0)
                    {
                        if (TotalArea < i)
                        {
                            this.TotalArea = i;
                        }
                    }
                    else
                        break;
                }
            }
        }

        /// <summary>
        /// Writes zone assignments (only when saving all or when isSaveTotalArea is set, except for
        /// DALI-2, which always writes), then zone remarks.
        /// </summary>
        public bool SaveTotalArea(DeviceReadPageDefine PageIndex)
        {
            if (DimmerDeviceType.DALINew2DimmerDeviceTypeLists.Contains(DeviceType))
            {
                byte[] bufp = new byte[this.myLightDimmerList.Count + 3];
                bufp[0] = this.SubnetID;
                bufp[1] = this.DeviceID;

                // TotalArea becomes the number of groups whose bytType is not 0xf0. The frame is
                // subnet ID, device ID and zone count, then one zone byte per list position.
                List<Dimmer.DALIGroupObj> Records = ((Dimmer)this).DALIGroupLists.Where(p => p.bytType != 0xf0).ToList();
                TotalArea = (byte)Records.Count;
                bufp[2] = TotalArea;
                // A zone count of 0 is sent as 1.
                if (bufp[2] == 0) bufp[2] = 1;
                for (int i = 0; i < this.myLightDimmerList.Count; i++)
                {
                    LightBasic lightTmp = this.myLightDimmerList[i];
                    // Channels combined as AC or curtain keep zone 0 in the frame.
                    if (!lightTmp.isCombineAsAC && !lightTmp.isCombineAsCurtain)
                        bufp[3 + i] = this.myLightDimmerList[i].ZoneID;
                }
                if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.WRITE_ARIEAID, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }
            else
            {
                if (PageIndex == DeviceReadPageDefine.ALL || this.isSaveTotalArea)
                {
                    if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
                    {
                        // The frame is sized by MaxChannelCount, not by the list, so the list must
                        // hold no more channels than that; slots beyond the list stay 0.
                        byte[] bufp = new byte[this.MaxChannelCount + 1];
                        bufp[0] = this.TotalArea;
                        // A zone count of 0 is sent as 1, as in the other branches, while
                        // TotalArea itself stays 0.
                        if (bufp[0] == 0) bufp[0] = 1;
                        for (int i = 1; i <= this.myLightDimmerList.Count; i++)
                        {
                            bufp[i] = this.myLightDimmerList[i - 1].ZoneID;
                        }
                        // The fourth argument is true, as in the DMX512 distribution read.
                        if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.WRITE_DMXDISTRIBUTION_WITH512, SubnetID, DeviceID, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            CommonFunction.TimeBetwnNext(200, this);
                        }
                        else
                            return false;
                    }
                    else
                    {
                        // Other families use the DALI-2 layout: subnet and device IDs, the zone
                        // count with 0 sent as 1, then one zone byte per list position.
                        byte[] bufp = new byte[this.myLightDimmerList.Count + 3];
                        bufp[0] = this.SubnetID;
                        bufp[1] = this.DeviceID;
                        bufp[2] = this.TotalArea;
                        if (bufp[2] == 0) bufp[2] = 1;
                        for (int i = 0; i < this.myLightDimmerList.Count; i++)
                        {
                            LightBasic lightTmp = this.myLightDimmerList[i];
                            bufp[3 + i] = this.myLightDimmerList[i].ZoneID;
                        }
                        if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.WRITE_ARIEAID, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            if (this is DMX)
                                CommonFunction.TimeBetwnNext(200, this);
                            else
                                CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                    // Only this branch clears isSaveTotalArea, and only after its write succeeds.
                    isSaveTotalArea = false;
                }
            }
            // DALI-2 always offers 16 remark slots, whatever TotalArea is.
            byte TotalZoneCount = TotalArea;
            if (DimmerDeviceType.DALINew2DimmerDeviceTypeLists.Contains(DeviceType))
            {
                TotalZoneCount = 16;
            }
            // Example: TotalArea 3 with two remark entries writes zones 1 and 2 and skips zone 3.
            // On a partial save, only remarks with isSaveRemark set are sent.
            for (int i = 1; i <= TotalZoneCount; i++)
            {
                // Zones without a remark entry are skipped, not created.
                if ((myZoneRemark == null) || ((myZoneRemark.Count < i)))
                {
                    continue;
                }
                ZoneRemark lightTmp = this.myZoneRemark[i - 1];
                if (lightTmp != null)
                {
                    // With PageIndex ALL, every existing remark up to TotalZoneCount is sent,
                    // flagged or not.
                    if (PageIndex == DeviceReadPageDefine.ALL || lightTmp.isSaveRemark)
                    {
                        byte[] bufp = new byte[21];
                        // The frame is the zone number followed by the 20-byte remark field. UTF-8
                        // devices get UTF-8 bytes, the same rule as for channel names.
                        bufp[0] = Convert.ToByte(i);
                        byte[] bufp1 = CommonFunction.StringToByte(lightTmp.Remark);
                        if (BusRCUDeviceTypeList.HDLRCUDeviceWithUTF8Encoding.Contains(DeviceType))
                        {
                            bufp1 = Encoding.UTF8.GetBytes(lightTmp.Remark);
                        }
                        // Remarks are cut to 20 bytes. Shorter ones are zero-padded by the fresh
                        // buffer.
                        if (bufp1.Length <= 20)
                            bufp1.CopyTo(bufp, 1);
                        else
                            Array.Copy(bufp1, 0, bufp, 1, 20);
                        if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.SET_AREA_SCENE_MEMO, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            lightTmp.isSaveRemark = false;
                            if (this is DMX)
                                CommonFunction.TimeBetwnNext(200, this);
                            else
                                CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                }
            }
            return true;
        }

        public void RemoveLightSceneAndLightSequence()
        {
            // Scenes and sequences with zone 0 or above TotalArea are removed. Call this after
            // TotalArea shrinks.
            List<LightSceneClass> myLightSceneClass_Remove = this.myLightSceneClass.Where(p => p.ZoneID == 0 || p.ZoneID > this.TotalArea).ToList();
            // ToList collects the matches first, so the observed collection is not modified while
            // it is being enumerated. Each Remove raises its own notification.
            if (myLightSceneClass_Remove != null && myLightSceneClass_Remove.Count > 0)
            {
                foreach (LightSceneClass tmp in myLightSceneClass_Remove)
                {
                    this.myLightSceneClass.Remove(tmp);
                }
            }

            List<LightSequenceClass> myLightSequenceClass_Remove = this.myLightSequenceClass.Where(p => p.ZoneID == 0 || p.ZoneID > this.TotalArea).ToList();
            if (myLightSequenceClass_Remove != null && myLightSequenceClass_Remove.Count > 0)
            {
                foreach (LightSequenceClass tmp in myLightSequenceClass_Remove)
                {
                    this.myLightSequenceClass.Remove(tmp);
                }
            }
        }

        /// <summary>
        /// Adds every missing scene from 0 to MaxSceneCount in zones 1 to TotalArea and leaves
        /// existing scenes untouched. New scenes have all three isSave flags set, so the next
        /// partial SaveSceneInfo writes them. Example: MaxSceneCount 12 with 2 zones can add up to
        /// 26 scenes.
        /// </summary>
        public void CheckLightScene()
        {
            for (byte ZoneID = 1; ZoneID <= this.TotalArea; ZoneID++)
            {
                // Scene IDs run from 0 to MaxSceneCount inclusive. Scene 0 defaults to all
                // channels at 0, and the others to 100.
                for (int i = 0; i <= MaxSceneCount; i++)
                {
                    // The lookup scans the whole scene list for every zone and scene number, so
                    // the work grows with zones times scenes times list size.
                    if (this.myLightSceneClass.Where(p => p.ZoneID == ZoneID && p.LoopID == i).Count() <= 0)
                    {
                        LightSceneClass tmp = new LightSceneClass(this.DeviceGuid, ProjectGuid);
                        tmp.LoopID = i;
                        tmp.ZoneID = ZoneID;
                        tmp.isSaveName = true;
                        tmp.isSaveSceneRunningTime = true;
                        tmp.isSaveSceneLightBrightness = true;
                        // The brightness list gets MaxChannelCount entries, but SaveSceneInfo
                        // indexes it by list position, so it needs at least as many entries as
                        // there are channels.
                        for (int j = 0; j < this.MaxChannelCount; j++)
                        {
                            if (i == 0)
                                tmp.SceneBrightnessList.Add(0);
                            else
                                tmp.SceneBrightnessList.Add(100); ;
                        }
                        // 64 colour temperatures are always added, matching the two 32-value pages
                        // used on save.
                        for (int j = 0; j < 64; j++)
                        {
                            tmp.SceneColorTemperatureList.Add(2000);
                        }
                        this.myLightSceneClass.Add(tmp);
                    }
                }
            }
        }

        /// <summary>
        /// Performs the same fill as the overload above for one given zone, which need not lie
        /// within TotalArea. An exception is written to debug output instead of reaching the
        /// caller.
        /// </summary>
        public void CheckLightScene(byte ZoneID)
        {
            try
            {
                // Downloading is set during the bulk add and cleared even when an exception is
                // caught.
                Downloading = true;
                for (int i = 0; i <= MaxSceneCount; i++)
                {
                    if (this.myLightSceneClass.Where(p => p.ZoneID == ZoneID && p.LoopID == i).Count() <= 0)
                    {
                        LightSceneClass tmp = new LightSceneClass(this.DeviceGuid, ProjectGuid);
                        tmp.LoopID = i;
                        tmp.ZoneID = ZoneID;
                        tmp.isSaveName = true;
                        tmp.isSaveSceneRunningTime = true;
                        tmp.isSaveSceneLightBrightness = true;
                        for (int j = 0; j < this.MaxChannelCount; j++)
                        {
                            if (i == 0)
                                tmp.SceneBrightnessList.Add(0);
                            else
                                tmp.SceneBrightnessList.Add(100); ;
                        }
                        for (int j = 0; j < 64; j++)
                        {
                            tmp.SceneColorTemperatureList.Add(2000);
                        }
                        this.myLightSceneClass.Add(tmp);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex);
            }
            Downloading = false;
        }

        /// <summary>
        /// Reads names and settings of every scene in every zone, then restore flags and restore
        /// scenes. Returns true without reading when a DALI-2 new-way module still needs its hint
        /// handled.
        /// </summary>
        public bool ReadSceneInfo(DeviceReadPageDefine PageIndex, byte bytProcess)
        {
            // Any other page returns true without sending anything.
            if (PageIndex == DeviceReadPageDefine.ALL || PageIndex == DeviceReadPageDefine.GloadScene)
            {
                //1.专门针对DALI新协议以前检测是否存在组合
                if (PageIndex == DeviceReadPageDefine.GloadScene)
                {
                    // Only the scene page of DALI-2 new-way types checks the hint flag; with
                    // PageIndex ALL the read goes ahead even while the flag is set.
                    if (DimmerDeviceType.DALIControlSceneCountNewAddWayDeviceTypeList.Contains(DeviceType))
                    {
                        if (((Dimmer)this).isNeedShowHintAfterReadInfo)
                        {
                            return true;
                        }
                    }
                }
                //2.正常读取-------------------------------------------------
                byte[] bufp = null;
                // Zones run from 1 to TotalArea, so the zone count must be read first. With
                // TotalArea 0 no scene is read, and the restore lists below are rebuilt empty.
                for (byte ZoneID = 1; ZoneID <= TotalArea; ZoneID++)
                {
                    if ((DMXDeviceTypeList.DMXHas99SerialDeviceTypeLists.Contains(DeviceType)) && (PageIndex == DeviceReadPageDefine.GloadScene))
                    {
                        // For 99-scene DMX on the scene page, only ReadZoneID and scenes between
                        // ReadSceneIDStart and ReadSceneIDEnd are read.
                        if (ZoneID != ReadZoneID) continue;
                    }
                    // intMaxCount is fixed per zone: MaxSceneCount for most types, or the
                    // group-based count for DALI-2 new-way types. For example, a group with
                    // bytType 5 reads scenes 0 to 4.
                    int intMaxCount = MaxSceneCount;
                    if (DimmerDeviceType.DALIControlSceneCountNewAddWayDeviceTypeList.Contains(DeviceType))
                    {
                        // For DALI-2 new-way types, the scene count per zone is the group's
                        // bytType minus 1, for bytType 1 to 16. Other values allow only scene 0.
                        // First() throws if no group has this zone's ID.
                        int bytType = ((Dimmer)this).DALIGroupLists.Where(p => p.id == ZoneID).First().bytType;
                        if (bytType >= 1 && bytType <= 16)
                            intMaxCount = bytType - 1;
                        else
                            intMaxCount = 0;
                    }
                    for (int bytI = 0; bytI <= intMaxCount; bytI++)
                    {
                        if ((DMXDeviceTypeList.DMXHas99SerialDeviceTypeLists.Contains(this.DeviceType)) && (PageIndex == DeviceReadPageDefine.GloadScene))
                        {
                            // Example: ReadSceneIDStart 10 and ReadSceneIDEnd 20 read scenes 10 to
                            // 20 of ReadZoneID and skip the others without touching them.
                            if ((bytI < this.ReadSceneIDStart) || (bytI > this.ReadSceneIDEnd)) continue;
                        }
                        LightSceneClass tmp = new LightSceneClass(this.DeviceGuid, ProjectGuid);
                        // An existing scene is reused so its other settings survive. Otherwise a
                        // new one is added before reading.
                        if (this.myLightSceneClass.Where(p => p.ZoneID == ZoneID && p.LoopID == bytI).Count() > 0)
                            tmp = this.myLightSceneClass.Where(p => p.ZoneID == ZoneID && p.LoopID == bytI).FirstOrDefault();
                        else
                        {
                            // A new scene is added to the list before its name is read, so it
                            // stays in the list even if the read then fails.
                            tmp.LoopID = bytI;
                            tmp.ZoneID = ZoneID;
                            this.myLightSceneClass.Add(tmp);
                        }
                        if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
                        {
                            // DMX512 sends the zone plus a two-byte scene number and finds the
                            // name at 28; the others send one byte for the scene and find the name
                            // at 27.
                            bufp = new byte[3];
                            bufp[0] = ZoneID;
                            bufp[1] = Convert.ToByte(bytI / 256);
                            bufp[2] = Convert.ToByte(bytI % 256);
                            if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.READ_SCENE_NAME, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufp[0], bufp[1], bufp[2]))
                            {
                                byte[] buf = new byte[20];
                                for (int i = 0; i < 20; i++)
                                    buf[i] = bufp[28 + i];
                                tmp.isSaveName = false;
                                tmp.Name = CommonFunction.Byte2String(buf);
                            }
                            else
                                return false;
                        }
                        else
                        {
                            bufp = new byte[2];
                            bufp[0] = ZoneID;
                            bufp[1] = Convert.ToByte(bytI);
                            if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.READ_SCENE_NAME, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufp[0], bufp[1]))
                            {
                                byte[] buf = new byte[20];
                                for (int i = 0; i < 20; i++)
                                    buf[i] = bufp[27 + i];
                                tmp.isSaveName = false;
                                tmp.Name = CommonFunction.Byte2String(buf);
                            }
                            else
                                return false;
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                        // The name read is followed by ReadOnesceneConfig for the same scene. A
                        // failure in either ends the whole read with false, and scenes read
                        // earlier stay updated.
                        if (!ReadOnesceneConfig(tmp)) return false;
                    }
                    // Progress advances by up to 10 across all zones. For example, with bytProcess
                    // 40 and 4 zones: 42, 45, 47, 50.
                    OnProcess((byte)(bytProcess + ZoneID * 10 / TotalArea));
                }

                bufp = null;
                // Restore flags and restore scenes are read once per device, after all zones.
                if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.GET_RESTORE_SCENE_ENABLE, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    this.PowerOnRestoreFlag.Clear();
                    // Flags are reply bytes 25 to 24 + TotalArea. There is no length check, so the
                    // reply has to cover every zone.
                    for (int i = 0; i < TotalArea; i++)
                    {
                        // Power-on restore flags are one byte per zone starting at 25. The list is
                        // rebuilt to exactly TotalArea entries.
                        this.PowerOnRestoreFlag.Add(bufp[25 + i]);
                    }
                    isSavePowerOnRestoreFlag = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;

                bufp = null;
                if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.GET_CUSTOMIZE_RESTORE_SCENE, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    this.CustomRestoreScene.Clear();
                    // When bufp[16] is 0xff, the restore scene data starts at 27; otherwise it
                    // starts at 25. DMX512 uses 2 bytes per zone, high byte first.
                    if (bufp[16] == 0xff)
                    {
                        if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
                        {
                            for (int i = 0; i < TotalArea; i++)
                            {
                                this.CustomRestoreScene.Add(bufp[27 + 2 * i] * 256 + bufp[28 + 2 * i]);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < TotalArea; i++)
                            {
                                this.CustomRestoreScene.Add(bufp[27 + i]);
                            }
                        }
                    }
                    else
                    {
                        // Example: DMX512 with TotalArea 2 and reply bytes 0, 5, 1, 2 from byte 25
                        // gives restore scenes 5 and 258.
                        if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
                        {
                            for (int i = 0; i < TotalArea; i++)
                            {
                                this.CustomRestoreScene.Add(bufp[25 + 2 * i] * 256 + bufp[26 + 2 * i]);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < TotalArea; i++)
                            {
                                this.CustomRestoreScene.Add(bufp[25 + i]);
                            }
                        }
                    }
                    CommonFunction.TimeBetwnNext(10, this);
                    isSaveCustomRestoreScene = false;
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Reads one scene's run time and per-channel brightness, then the colour data for DALI
        /// types with colour temperature. The brightness list is replaced with MaxChannelCount
        /// entries, indexed by channel position. A failed request returns false, and whatever was
        /// already stored remains.
        /// </summary>
        public bool ReadOnesceneConfig(LightSceneClass scen)
        {
            byte[] bufp = null;
            if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
            {
                bufp = new byte[3];
                bufp[0] = scen.ZoneID;
                bufp[1] = Convert.ToByte(scen.LoopID / 256);
                bufp[2] = Convert.ToByte(scen.LoopID % 256);
                if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.READ_SCENE_PARAM_WITH512, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufp[0], bufp[1], bufp[2]))
                {
                    // The run time is bytes 28 and 29, high byte first.
                    scen.SceneRunTime = bufp[28] * 256 + bufp[29];
                    scen.isSaveSceneRunningTime = false;
                }
                else
                    return false;
                CommonFunction.TimeBetwnNext(10, this);

                bufp = new byte[3];
                bufp[0] = scen.ZoneID;
                bufp[1] = Convert.ToByte(scen.LoopID / 256);
                bufp[2] = Convert.ToByte(scen.LoopID % 256);
                // Brightness comes from a second request, with values from byte 32 stored without
                // a cap.
                if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.READ_SCENE_VALUE_WITH512, SubnetID, DeviceID, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    scen.SceneBrightnessList.Clear();
                    // Example: a count of 6 takes reply bytes 32 to 37.
                    for (int i = 0; i < MaxChannelCount; i++)
                    {
                        scen.SceneBrightnessList.Add(bufp[32 + i]);
                    }
                    scen.isSaveSceneLightBrightness = false;
                }
                else
                    return false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
            {
                bufp = new byte[2];
                bufp[0] = scen.ZoneID;
                bufp[1] = (byte)scen.LoopID;
                if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.READ_SCENE_PARAM, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    // DALI keeps its one-byte run time in DALIRunTime and leaves
                    // isSaveSceneRunningTime as it was; the other branch clears that flag.
                    if (DimmerDeviceType.DALIDimmerDeviceTypeLists.Contains(this.DeviceType))
                    {
                        // DALI replies carry a 1-byte run time at 27 and brightness from 28. Other
                        // types carry a 2-byte run time at 27 and 28 and brightness from 29.
                        scen.DALIRunTime = bufp[27];
                        scen.SceneBrightnessList.Clear();
                        for (int i = 0; i < this.MaxChannelCount; i++)
                        {
                            // Brightness above 100 is capped, except for types listed as taking
                            // 255-step input.
                            if (!DMXDeviceTypeList.DMXDeviceTypeWith255InputList.Contains(DeviceType))
                                if (bufp[28 + i] > 100) bufp[28 + i] = 100;
                            scen.SceneBrightnessList.Add(bufp[28 + i]);
                        }
                    }
                    else
                    {
                        // Example: bytes 1 and 44 at 27 and 28 give a run time of 300.
                        scen.SceneRunTime = bufp[27] * 256 + bufp[28];
                        scen.isSaveSceneRunningTime = false;
                        scen.SceneBrightnessList.Clear();
                        for (int i = 0; i < this.MaxChannelCount; i++)
                        {
                            if (!DMXDeviceTypeList.DMXDeviceTypeWith255InputList.Contains(DeviceType))
                                if (bufp[29 + i] > 100) bufp[29 + i] = 100;
                            scen.SceneBrightnessList.Add(bufp[29 + i]);
                        }
                    }
                    scen.isSaveSceneLightBrightness = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
            }
            // DALI-2 types read up to eight pages of per-channel colour records; other
            // colour-temperature types read two fixed temperature pages.
            if (DimmerDeviceType.DALIDimmerDeviceTypeWithColorTemperature.Contains(DeviceType))
            {
                if (DimmerDeviceType.DALINew2DimmerDeviceTypeLists.Contains(DeviceType))
                {
                    // The list is cleared once and each page appends to it, so records accumulate
                    // across pages.
                    scen.SceneColorRGBList.Clear();
                    bool isquit = false;
                    // At most eight pages are requested, numbered 0 to 7 in the third request
                    // byte.
                    for (byte i = 0; i < 8; i++)
                    {
                        if (isquit)
                        {
                            break;
                        }
                        bufp = new byte[3];
                        bufp[0] = scen.ZoneID;
                        bufp[1] = (byte)scen.LoopID;
                        bufp[2] = i;
                        if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.READ_SCENE_VLAUEMS, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufp[0], bufp[1], bufp[2]))
                        {
                            if(DimmerDeviceType.DALIControlSceneCountNewAddWayDeviceTypeList.Contains(DeviceType))
                            {
                                int TotalCountIndex = bufp[16];;
                                // The record count comes from bufp[16]: (bufp[16] - 14) / 8
                                // records of 8 bytes each. For example, 78 gives 8 records and the
                                // next page is read; 46 gives 4, which marks this page as the last
                                // one.
                                int CaluteNumber = (TotalCountIndex - 14) / 8;
                                // Fewer than 8 records means this is the last page, so the outer
                                // loop stops after the records on this page are stored.
                                if (CaluteNumber < 8)
                                    isquit = true;
                                for (int index = 0; index < CaluteNumber; index++)
                                {
                                    LightSceneClass.ColorRGBListObj colorRGBListObj = new LightSceneClass.ColorRGBListObj();
                                    // Example: record 2 on a page starts at 28 + 16 = 44, with the
                                    // channel at 44, the type at 45 and six colour bytes at 46 to
                                    // 51.
                                    colorRGBListObj.chnid = bufp[28 + index * 8];
                                    colorRGBListObj.bytType = bufp[29 + index * 8];
                                    for (int j = 0; j < 6; j++)
                                    {
                                        colorRGBListObj.colorRGBList.Add(bufp[30 + index * 8 + j]);
                                    }
                                    // The first record for a channel ID wins, and later duplicates
                                    // from other pages are dropped.
                                    if (scen.SceneColorRGBList.Where(p => p.chnid == colorRGBListObj.chnid).FirstOrDefault() == null)
                                        scen.SceneColorRGBList.Add(colorRGBListObj);
                                }
                            }
                            else
                            {
                                // In the older layout, bufp[28] is the number of 7-byte records.
                                // Zero means no further pages carry data.
                                if (bufp[28] == 0)
                                {
                                    // A page with no records ends the page loop at once; records
                                    // already collected stay in the list.
                                    break;
                                }
                                for (int index = 0; index < bufp[28]; index++)
                                {
                                    LightSceneClass.ColorRGBListObj colorRGBListObj = new LightSceneClass.ColorRGBListObj();
                                    // In the older layout, record n starts at 29 + 7n: the
                                    // channel, then six colour bytes, with no type byte.
                                    colorRGBListObj.chnid = bufp[29 + index * 7];
                                    for (int j = 0; j < 6; j++)
                                    {
                                        colorRGBListObj.colorRGBList.Add(bufp[30 + index * 7 + j]);
                                    }
                                    if (scen.SceneColorRGBList.Where(p => p.chnid == colorRGBListObj.chnid).FirstOrDefault() == null)
                                        scen.SceneColorRGBList.Add(colorRGBListObj);
                                }
                            }
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;
                    }
                }
                else
                {
                    // Both pages send the zone, the scene number and page 0 or 1 on
                    // READ_SCENE_CT_DATA.
                    bufp = new byte[3];
                    bufp[0] = scen.ZoneID;
                    bufp[1] = (byte)scen.LoopID;
                    bufp[2] = 0;
                    if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.READ_SCENE_CT_DATA, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufp[0], bufp[1], bufp[2]))
                    {
                        scen.SceneColorTemperatureList.Clear();
                        // Colour temperature arrives in two pages of 32 two-byte values (high byte
                        // first), giving up to 64 entries. Short replies add fewer.
                        for (int i = 0; i < 32; i++)
                        {
                            // The test requires both bytes of the pair to be present; i = 0 needs
                            // at least 30 bytes.
                            if (bufp.Length > 29 + i * 2)
                                scen.SceneColorTemperatureList.Add(bufp[28 + i * 2] * 256 + bufp[29 + i * 2]);
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;

                    bufp = new byte[3];
                    bufp[0] = scen.ZoneID;
                    bufp[1] = (byte)scen.LoopID;
                    bufp[2] = 1;
                    if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.READ_SCENE_CT_DATA, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufp[0], bufp[1], bufp[2]))
                    {
                        for (int i = 0; i < 32; i++)
                        {
                            if (bufp.Length > 29 + i * 2)
                                scen.SceneColorTemperatureList.Add(bufp[28 + i * 2] * 256 + bufp[29 + i * 2]);
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                        // The flag is cleared only after the second page succeeds; the DALI-2
                        // branch above never clears it.
                        scen.isSaveSceneColorTemperature = false;
                    }
                    else
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A pending DALI-2 hint is cleared on the device first. Then scenes, restore flags and
        /// restore scenes are written, each when saving all or when flagged.
        /// </summary>
        public bool SaveSceneInfo(DeviceReadPageDefine PageIndex, byte bytProcess)
        {
            byte[] bufp = null;

            //1.专门针对DALI新协议以前检测是否存在组合
            if (DimmerDeviceType.DALIControlSceneCountNewAddWayDeviceTypeList.Contains(DeviceType))
            {
                // When the hint flag is set, the frame 0, 0, 1 is sent before any scene, and the
                // flag is dropped only if that send succeeds. A failed send ends the save before
                // any scene is written.
                if (((Dimmer)this).isNeedShowHintAfterReadInfo)
                {
                    bufp = new byte[3];
                    bufp[0] = 0;
                    bufp[1] = 0;
                    bufp[2] = 1;
                    if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.DALI2_FILLLIGHTSENCEID, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        ((Dimmer)this).isNeedShowHintAfterReadInfo = false;
                    }
                    else
                        return false;
                }
            }

            //2.正常保存
            for (int j = 0; j < myLightSceneClass.Count; j++)
            {
                LightSceneClass tmp = myLightSceneClass[j];
                if (DimmerDeviceType.DALINew2DimmerDeviceTypeLists.Contains(DeviceType))
                {
                    //使用最上面的DALI-2的组合或者分区，进行下载保存
                    if (((Dimmer)this).DALIGroupLists.Where(p => p.bytType != 0xf0).FirstOrDefault() != null)//不为判断对象组
                    {
                        // Example: groups other than 0xf0 with IDs 1, 2 and 5 make TotalArea 5.
                        List<Dimmer.DALIGroupObj> listGroup = ((Dimmer)this).DALIGroupLists.Where(p => p.bytType != 0xf0).ToList();
                        // For DALI-2, TotalArea is replaced by the ID of the last non-0xf0 group
                        // before each scene is checked. This assumes that group has the highest
                        // ID.
                        this.TotalArea = listGroup[listGroup.Count - 1].id;
                    }
                }

                // Scenes outside zones 1 to TotalArea are skipped, but progress still advances for
                // them.
                if (tmp.ZoneID <= this.TotalArea && tmp.ZoneID >= 1)
                {
                    // DALI-2 new-way types accept only scenes 0 to 15.
                    if (DimmerDeviceType.DALIControlSceneCountNewAddWayDeviceTypeList.Contains(DeviceType) && tmp.LoopID >= 16)
                    {
                        continue;
                    }
                    // On a partial save the name is resent when any of the three flags is set, not
                    // only isSaveName.
                    if (PageIndex == DeviceReadPageDefine.ALL || tmp.isSaveName || tmp.isSaveSceneLightBrightness || tmp.isSaveSceneRunningTime)
                    {
                        if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
                        {
                            bufp = new byte[23];
                            bufp[0] = tmp.ZoneID;
                            bufp[1] = Convert.ToByte(tmp.LoopID / 256);
                            bufp[2] = Convert.ToByte(tmp.LoopID % 256);
                            byte[] bufp1 = CommonFunction.StringToByte(tmp.Name);
                            if (bufp1.Length <= 20)
                                bufp1.CopyTo(bufp, 3);
                            else
                                Array.Copy(bufp1, 0, bufp, 3, 20);

                            // The trailing arguments repeat the zone and the two scene-number
                            // bytes.
                            if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.SET_SCENE_NAME_WITH512, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufp[0], bufp[1], bufp[2]))
                            {
                                tmp.isSaveName = false;
                                CommonFunction.TimeBetwnNext(200, this);
                            }
                            else
                                return false;
                        }
                        else
                        {
                            bufp = new byte[22];
                            bufp[0] = tmp.ZoneID;
                            bufp[1] = Convert.ToByte(tmp.LoopID);
                            byte[] bufp1 = CommonFunction.StringToByte(tmp.Name);
                            if (bufp1.Length <= 20)
                                bufp1.CopyTo(bufp, 2);
                            else
                                Array.Copy(bufp1, 0, bufp, 2, 20);

                            if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.SET_SCENE_NAME_WITH512, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                            {
                                tmp.isSaveName = false;
                                if (this is DMX)
                                    CommonFunction.TimeBetwnNext(200, this);
                                else
                                    CommonFunction.TimeBetwnNext(20, this);
                            }
                            else
                                return false;
                        }
                    }
                    if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
                    {
                        // Run time and brightness share one frame, so a change to either resends
                        // both and clears both flags.
                        if (PageIndex == DeviceReadPageDefine.ALL || tmp.isSaveSceneRunningTime || tmp.isSaveSceneLightBrightness)
                        {
                            // The frame is the zone, a two-byte scene number and a two-byte run
                            // time, then brightness for this zone's channels only, so slots beyond
                            // those channels stay 0.
                            bufp = new byte[5 + MaxChannelCount];
                            bufp[0] = tmp.ZoneID;
                            bufp[1] = Convert.ToByte(tmp.LoopID / 256);
                            bufp[2] = Convert.ToByte(tmp.LoopID % 256);
                            // The run time is sent as two bytes, high first. byte.Parse throws if
                            // the run time exceeds 65535.
                            bufp[3] = byte.Parse((tmp.SceneRunTime / 256).ToString());
                            bufp[4] = byte.Parse((tmp.SceneRunTime % 256).ToString());
                            int offset = 0;
                            // Brightness is packed only for channels whose ZoneID equals the
                            // scene's zone, in list order. SceneBrightnessList is indexed by
                            // channel position in myLightDimmerList.
                            List<byte> lstZoneID = myLightDimmerList.Select(p => p.ZoneID).ToList();
                            for (int k = 0; k < lstZoneID.Count; k++)
                            {
                                // Example: channel zones [1, 2, 1] and a zone-1 scene send
                                // SceneBrightnessList[0] and [2] in the first two brightness
                                // slots.
                                if (lstZoneID[k] == tmp.ZoneID)
                                {
                                    bufp[5 + offset] = tmp.SceneBrightnessList[k];
                                    offset++;
                                }
                            }
                            // The fourth argument is true, as for the other DMX512 value frames.
                            if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.SET_SCENE_VALUE_WITH512, SubnetID, DeviceID, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                            {
                                tmp.isSaveSceneLightBrightness = false;
                                tmp.isSaveSceneRunningTime = false;
                                CommonFunction.TimeBetwnNext(200, this);
                            }
                            else
                                return false;
                        }
                    }
                    else
                    {
                        if (PageIndex == DeviceReadPageDefine.ALL || tmp.isSaveSceneRunningTime || tmp.isSaveSceneLightBrightness)
                        {
                            // The frame is the zone, the scene, two run-time bytes, then the
                            // zone's brightness values.
                            bufp = new byte[4 + MaxChannelCount];
                            if (DimmerDeviceType.DALIDimmerDeviceTypeLists.Contains(DeviceType))
                            {
                                // DALI frames carry a single run-time byte, so they are one byte
                                // shorter.
                                bufp = new byte[3 + MaxChannelCount];
                            }
                            bufp[0] = tmp.ZoneID;
                            bufp[1] = Convert.ToByte(tmp.LoopID);
                            if (DimmerDeviceType.DALIDimmerDeviceTypeLists.Contains(DeviceType))
                            {
                                bufp[2] = tmp.DALIRunTime;

                                int offset = 0;
                                List<byte> lstZoneID = myLightDimmerList.Select(p => p.ZoneID).ToList();
                                for (int i = 0; i < lstZoneID.Count; i++)
                                {
                                    if (lstZoneID[i] == tmp.ZoneID)
                                    {
                                        bufp[3 + offset] = tmp.SceneBrightnessList[i];
                                        offset++;
                                    }
                                }
                            }
                            else
                            {
                                bufp[2] = byte.Parse((tmp.SceneRunTime / 256).ToString());
                                bufp[3] = byte.Parse((tmp.SceneRunTime % 256).ToString());

                                int offset = 0;
                                List<byte> lstZoneID = myLightDimmerList.Select(p => p.ZoneID).ToList();
                                for (int i = 0; i < lstZoneID.Count; i++)
                                {
                                    if (lstZoneID[i] == tmp.ZoneID)
                                    {
                                        bufp[4 + offset] = tmp.SceneBrightnessList[i];
                                        offset++;
                                    }
                                }
                            }
                            if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.SET_SCENE_PARAM, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                            {
                                tmp.isSaveSceneLightBrightness = false;
                                tmp.isSaveSceneRunningTime = false;
                                if (this is DMX)
                                    CommonFunction.TimeBetwnNext(200, this);
                                else
                                    CommonFunction.TimeBetwnNext(20, this);
                            }
                            else
                                return false;
                        }
                    }
                    if (DimmerDeviceType.DALIDimmerDeviceTypeWithColorTemperature.Contains(DeviceType))
                    {
                        // Colour data is sent only when saving all or when
                        // isSaveSceneColorTemperature is set; the RGB record paths below use the
                        // same flag.
                        if ((PageIndex == DeviceReadPageDefine.ALL || tmp.isSaveSceneColorTemperature == true))
                        {
                            if (DimmerDeviceType.DALINew2DimmerDeviceTypeLists.Contains(DeviceType))
                            {
                                // Eight pages of eight channels cover chnid 1 to 64, so records
                                // with chnid 0 or above 64 are never sent.
                                if (DimmerDeviceType.DALIControlSceneCountNewAddWayDeviceTypeList.Contains(DeviceType))
                                {
                                    if (tmp.SceneColorRGBList.Count > 0)
                                    {
                                        byte index = 0;
                                        for (index = 0; index < 8; index++)
                                        {
                                            // Channels are sent in pages of eight: page index
                                            // covers chnid index*8+1 to (index+1)*8. For example,
                                            // page 1 holds channels 9 to 16. A page with no
                                            // channels is skipped entirely.
                                            IEnumerable<LightSceneClass.ColorRGBListObj> ieTemp = tmp.SceneColorRGBList.Where(P => P.chnid >= (index * 8 + 1) && P.chnid <= ((index + 1) * 8));
                                            if (ieTemp != null && ieTemp.Count() > 0)
                                            {
                                                ieTemp = ieTemp.OrderBy(P => P.chnid);
                                                // Each record is 8 bytes (channel, type, six colour
                                                // bytes) after a 3-byte header, so 3 channels give 3
                                                // + 24 = 27 bytes.
                                                bufp = new byte[3 + ieTemp.Count() * 8];
                                                bufp[0] = tmp.ZoneID;
                                                bufp[1] = (byte)tmp.LoopID;
                                                bufp[2] = index;

                                                int SortID = 0;
                                                foreach (LightSceneClass.ColorRGBListObj sTemp in ieTemp)
                                                {
                                                    // Example: channels 9, 10 and 12 on page 1 put chnid
                                                    // 9 at byte 3, 10 at byte 11 and 12 at byte 19.
                                                    bufp[3 + 8 * SortID] = (byte)sTemp.chnid;
                                                    bufp[4 + 8 * SortID] = sTemp.bytType;
                                                    for (int i = 0; i < 6; i++)
                                                    {
                                                        bufp[i + 5 + 8 * SortID] = (byte)sTemp.colorRGBList[i];
                                                    }
                                                    SortID++;
                                                }
                                                if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.SET_SCENE_VLAUEMS, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufp[0], bufp[1], bufp[2]))
                                                {
                                                    CommonFunction.TimeBetwnNext(10, this);
                                                }
                                                else
                                                    return false;
                                            }
                                        }
                                        // The flag is cleared only when the scene had colour
                                        // records; an empty list leaves it set.
                                        tmp.isSaveSceneColorTemperature = false;
                                    }
                                }
                                else
                                {
                                    if (tmp.SceneColorRGBList.Count > 0)
                                    {
                                        byte index = 0;
                                        for (index = 0; index < 8; index++)
                                        {
                                            IEnumerable<LightSceneClass.ColorRGBListObj> ieTemp = tmp.SceneColorRGBList.Where(P => P.chnid >= (index * 8 + 1) && P.chnid <= ((index + 1) * 8));
                                            if (ieTemp != null && ieTemp.Count() > 0)
                                            {
                                                ieTemp = ieTemp.OrderBy(P => P.chnid);
                                                // This layout adds a count byte at index 3 and uses
                                                // 7-byte records (channel plus six colour bytes), so
                                                // 3 channels give 4 + 21 = 25 bytes.
                                                bufp = new byte[4 + ieTemp.Count() * 7];
                                                bufp[0] = tmp.ZoneID;
                                                bufp[1] = (byte)tmp.LoopID;
                                                bufp[2] = index;
                                                bufp[3] = Convert.ToByte(ieTemp.Count());
                                                int SortID = 0;
                                                foreach (LightSceneClass.ColorRGBListObj sTemp in ieTemp)
                                                {
                                                    // Example: with three channels, the records start at
                                                    // bytes 4, 11 and 18.
                                                    bufp[4 + 7 * SortID] = (byte)sTemp.chnid;
                                                    for (int i = 0; i < 6; i++)
                                                    {
                                                        bufp[i + 5 + 7 * SortID] = (byte)sTemp.colorRGBList[i];
                                                    }
                                                    SortID++;
                                                }
                                                if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.SET_SCENE_VLAUEMS, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufp[0], bufp[1], bufp[2]))
                                                {
                                                    CommonFunction.TimeBetwnNext(10, this);
                                                }
                                                else
                                                    return false;
                                            }
                                        }
                                        tmp.isSaveSceneColorTemperature = false;
                                    }
                                }
                            }
                            else
                            {
                                // 67 bytes = zone, scene, page, then 32 two-byte temperatures. The
                                // list must hold at least 64 entries, as CheckLightScene provides.
                                bufp = new byte[67];
                                bufp[0] = tmp.ZoneID;
                                bufp[1] = (byte)tmp.LoopID;
                                bufp[2] = 0;
                                for (int i = 0; i < 32; i++)
                                {
                                    // Convert.ToByte throws OverflowException for a temperature of
                                    // 65536 or more, because the quotient would then exceed 255.
                                    bufp[3 + i * 2] = Convert.ToByte(tmp.SceneColorTemperatureList[i] / 256);
                                    bufp[4 + i * 2] = Convert.ToByte(tmp.SceneColorTemperatureList[i] % 256);
                                }
                                // The trailing arguments repeat the zone, the scene and the page
                                // number.
                                if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.SET_SCENE_CT_DATA, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, tmp.ZoneID, (byte)tmp.LoopID, 0))
                                {
                                    CommonFunction.TimeBetwnNext(20, this);
                                }
                                else
                                    return false;

                                bufp = new byte[67];
                                bufp[0] = tmp.ZoneID;
                                bufp[1] = (byte)tmp.LoopID;
                                bufp[2] = 1;
                                for (int i = 0; i < 32; i++)
                                {
                                    // The second page sends list entries 32 to 63.
                                    bufp[3 + i * 2] = Convert.ToByte(tmp.SceneColorTemperatureList[32 + i] / 256);
                                    bufp[4 + i * 2] = Convert.ToByte(tmp.SceneColorTemperatureList[32 + i] % 256);
                                }
                                if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.SET_SCENE_CT_DATA, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, tmp.ZoneID, (byte)tmp.LoopID, 1))
                                {
                                    tmp.isSaveSceneColorTemperature = false;
                                    // 50 is passed here after the second colour-temperature page
                                    // and nowhere else in this class.
                                    CommonFunction.TimeBetwnNext(50, this);
                                }
                                else
                                    return false;
                            }

                        }
                    }
                }
                // Example: bytProcess 60 with 40 scenes reports 60 for the first scene and 69 for
                // the last.
                OnProcess((byte)(bytProcess + j * 10 / myLightSceneClass.Count));
            }
            if (PageIndex == DeviceReadPageDefine.ALL || isSavePowerOnRestoreFlag == true)
            {
                // DALI-2 always sends 16 flags. Zones without a stored flag are sent as 0.
                bufp = new byte[this.TotalArea];
                if (DimmerDeviceType.DALINew2DimmerDeviceTypeLists.Contains(DeviceType))
                {
                    bufp = new byte[16];
                }
                // Example: TotalArea 3 with two stored flags sends flag 1, flag 2, then 0.
                for (int i = 0; i < TotalArea; i++)
                {
                    if (this.PowerOnRestoreFlag.Count > i)
                        bufp[i] = this.PowerOnRestoreFlag[i];
                }
                if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.RESTORE_SCENE_ENABLE, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSavePowerOnRestoreFlag = false;
                    if (this is DMX)
                        CommonFunction.TimeBetwnNext(200, this);
                    else
                        CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }
            if (PageIndex == DeviceReadPageDefine.ALL || isSaveCustomRestoreScene == true)
            {
                bool isNeedDelay = false;
                if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
                {
                    // DMX512 sends two bytes per zone, high byte first.
                    bufp = new byte[this.TotalArea * 2];
                    for (int i = 0; i < TotalArea; i++)
                    {
                        if (this.CustomRestoreScene.Count > i)
                        {
                            // Example: restore scene 258 is sent as 1, 2.
                            bufp[2 * i] = Convert.ToByte(this.CustomRestoreScene[i] / 256);
                            bufp[2 * i + 1] = Convert.ToByte(this.CustomRestoreScene[i] % 256);
                        }
                    }
                }
                else
                {
                    bufp = new byte[this.TotalArea];
                    if (DimmerDeviceType.DALINew2DimmerDeviceTypeLists.Contains(DeviceType))
                    {
                        bufp = new byte[16];
                    }
                    // Scene numbers are cast to byte, so only the low 8 bits of each entry are
                    // sent for types other than DMX512.
                    for (int i = 0; i < TotalArea; i++)
                    {
                        if (this.CustomRestoreScene.Count > i)
                            bufp[i] = (byte)this.CustomRestoreScene[i];
                    }
                }
                // Frames longer than 67 bytes set the fourth send argument, as the DMX512 requests
                // do.
                if (bufp.Length > 67)
                    isNeedDelay = true;
                if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.SET_CUSTOMIZE_RESTORE_SCENE, SubnetID, DeviceID, isNeedDelay, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    if (this is DMX)
                        CommonFunction.TimeBetwnNext(200, this);
                    else
                        CommonFunction.TimeBetwnNext(20, this);
                    isSaveCustomRestoreScene = false;
                }
                else
                    return false;
            }
            // After a partial save, the device's page is set to GloadScene, unless either page is
            // ALL.
            if (PageIndex != DeviceReadPageDefine.ALL && this.PageIndex != DeviceReadPageDefine.ALL)
                this.PageIndex = DeviceReadPageDefine.GloadScene;
            return true;
        }

        /// <summary>
        /// Reads which sequences of one zone are enabled and copies the bits onto the local
        /// sequences, adding missing ones with isSaveSequenConfig set. All sequences of the zone
        /// are switched off first, so those numbered past the device's count end up disabled. A
        /// failed request changes nothing but still raises the notification.
        /// </summary>
        public void CheckSequenceFunctionEnbale(byte ZoneID)
        {
            byte[] bufp = new byte[1];
            bufp[0] = ZoneID;
            if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.GET_SEQUENCE_EXIST, SubnetID, DeviceID, false, true, false, DeviceIP, this))
            {
                string strBit = "";
                // Total is reply byte 26, and the enable bits start at byte 27.
                byte Total = bufp[26];
                int intI = Total;
                // Enable flags are one bit per sequence, rounded up to whole bytes. For example,
                // 10 sequences need 2 bytes.
                int count = intI / 8;
                if (intI % 8 != 0) count++;
                byte[] bufp1 = new byte[count];
                // Example: a Total of 10 copies reply bytes 27 and 28.
                Array.Copy(bufp, 27, bufp1, 0, count);
                for (int i = 0; i < count; i++)
                {
                    // Each byte is expanded least-significant bit first, so character n of strBit
                    // belongs to sequence n + 1. For example, 0x05 gives "10100000": sequences 1
                    // and 3 are on.
                    string strtmpBit = CommonFunction.AddLeftZero(Convert.ToString(bufp1[i], 2), 8);
                    for (int j = 7; j >= 0; j--)
                    {
                        string strbit = strtmpBit.Substring(j, 1);
                        strBit += (strbit);
                    }
                }

                List<LightSequenceClass> Records = this.myLightSequenceClass.Where(p => p.ZoneID == ZoneID).ToList();
                foreach (LightSequenceClass tmp in Records)
                {
                    tmp.FunctionEnable = 0;
                }

                // Entries are made for LoopIDs 1 to Total; with a Total of 0 nothing is added.
                for (byte bytI = 0; bytI < Total; bytI++)
                {
                    LightSequenceClass tmp = new LightSequenceClass(DeviceGuid, ProjectGuid);
                    if (this.myLightSequenceClass.Where(p => p.ZoneID == ZoneID && p.LoopID == bytI + 1).Count() > 0)
                        tmp = this.myLightSequenceClass.Where(p => p.ZoneID == ZoneID && p.LoopID == bytI + 1).FirstOrDefault();
                    else
                    {
                        tmp.SequenMode = (byte)SequenceMode.EveryDayLoop;
                        tmp.ZoneID = ZoneID;
                        tmp.LoopID = bytI + 1;
                        tmp.isSaveSequenConfig = true;
                        this.myLightSequenceClass.Add(tmp);
                    }
                    tmp.FunctionEnable = 0;
                    // An empty bit string, or a sequence beyond the string, counts as enabled.
                    // Only an explicit '0' disables.
                    if (strBit == "")
                        tmp.FunctionEnable = 1;
                    else if (strBit.Length <= bytI || strBit.Substring(bytI, 1) != "0")
                        tmp.FunctionEnable = 1;

                }
            }
            this.NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Reads names, parameters and steps of every enabled sequence per zone, creating local
        /// entries as needed.
        /// </summary>
        public bool ReadSequenInfo(DeviceReadPageDefine PageIndex, byte bytProcess)
        {
            if (PageIndex == DeviceReadPageDefine.ALL || PageIndex == DeviceReadPageDefine.GloadSequence)
            {
                byte[] bufp = null;
                // TotalCount starts at 2 and Exist at zone 1. One-sequence modules change both
                // through READ_MODE, and the DMX and old high-performance types take TotalCount
                // from the device for each zone.
                byte TotalCount = 2;
                byte Exist = 1;

                if (DimmerDeviceType.DimmerModuleWithOneSequence.Contains(DeviceType))
                {
                    // READ_MODE carries no request data, and its reply byte 25 becomes Exist.
                    if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_MULTI.READ_MODE, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        Exist = bufp[25];

                        // If READ_MODE fails, reading continues with the defaults instead of
                        // returning false.
                        if (!DimmerDeviceType.Dimmer010V.Contains(DeviceType))   //010V不能为6
                            TotalCount = 6;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                }
                for (byte ZoneID = 1; ZoneID <= TotalArea; ZoneID++)
                {
                    string strBit = "";
                    if (DMXDeviceTypeList.DMXHas99SerialDeviceTypeLists.Contains(DeviceType) || DimmerDeviceType.DimmerModuleOldHighPerfoMance.Contains(DeviceType))
                    {
                        bufp = new byte[] { ZoneID };
                        if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.GET_SEQUENCE_EXIST, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                        {
                            strBit = "";
                            // For these types the sequence count per zone comes from the device
                            // and replaces the default of 2 (or 6).
                            TotalCount = bufp[26];
                            // The enable bitmap is decoded as in CheckSequenceFunctionEnbale:
                            // TotalCount bits, rounded up to whole bytes from byte 27, least
                            // significant bit first.
                            int intI = TotalCount;
                            int count = intI / 8;
                            if (intI % 8 != 0) count++;
                            byte[] bufp1 = new byte[count];
                            Array.Copy(bufp, 27, bufp1, 0, count);
                            for (int i = 0; i < count; i++)
                            {
                                string strtmpBit = CommonFunction.AddLeftZero(Convert.ToString(bufp1[i], 2), 8);
                                for (int j = 7; j >= 0; j--)
                                {
                                    string strbit = strtmpBit.Substring(j, 1);
                                    strBit += (strbit);
                                }
                            }
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;
                    }
                    else if (DimmerDeviceType.DimmerModuleWithOneSequence.Contains(DeviceType))
                    {
                        // Modules with one sequence area read only the zone named by READ_MODE.
                        // Exist defaults to 1 if that read fails.
                        if (ZoneID != Exist)
                            continue;
                    }

                    // For types without an enable bitmap, strBit stays empty, so every sequence up
                    // to TotalCount is read as enabled.
                    for (byte bytI = 0; bytI < TotalCount; bytI++)
                    {
                        LightSequenceClass tmp = new LightSequenceClass(DeviceGuid, ProjectGuid);
                        // Missing sequences are added with mode EveryDayLoop but, unlike in
                        // CheckSequenceFunctionEnbale, without isSaveSequenConfig set.
                        if (this.myLightSequenceClass.Where(p => p.ZoneID == ZoneID && p.LoopID == bytI + 1).Count() > 0)
                            tmp = this.myLightSequenceClass.Where(p => p.ZoneID == ZoneID && p.LoopID == bytI + 1).FirstOrDefault();
                        else
                        {
                            tmp.SequenMode = (byte)SequenceMode.EveryDayLoop;
                            tmp.ZoneID = ZoneID;
                            tmp.LoopID = bytI + 1;
                            this.myLightSequenceClass.Add(tmp);
                        }
                        // FunctionEnable is reset to 0 before the bit test, so a disabled sequence
                        // ends with 0 even if it was enabled locally.
                        tmp.FunctionEnable = 0;
                        // A sequence whose bit is '0' stays disabled and its name, parameters and
                        // steps are not read.
                        if (strBit != "" && strBit.Length > bytI && strBit.Substring(bytI, 1) == "0")
                            continue;
                        tmp.FunctionEnable = 1;

                        bufp = new byte[2];
                        bufp[0] = ZoneID;
                        bufp[1] = (byte)(bytI + 1);
                        // The name is reply bytes 27 to 46.
                        if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.GET_SEQUENCE_NAME, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, ZoneID, (byte)(bytI + 1)))
                        {
                            byte[] buf = new byte[20];
                            for (int i = 0; i < 20; i++)
                                buf[i] = bufp[27 + i];
                            tmp.Name = CommonFunction.Byte2String(buf);
                            tmp.isSaveName = false;
                        }
                        else
                            return false;
                        CommonFunction.TimeBetwnNext(10, this);
                        bufp = new byte[2];
                        bufp[0] = ZoneID;
                        bufp[1] = (byte)(bytI + 1);
                        if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.GET_SEQUENCE_PARAM, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, ZoneID, (byte)(bytI + 1)))
                        {
                            // Mode, step count and run times are reply bytes 27, 28 and 29.
                            tmp.SequenMode = bufp[27];
                            tmp.TotalStepCount = bufp[28];
                            tmp.RunTimes = bufp[29];
                            tmp.isSaveSequenConfig = false;
                            // A step count above bytMaxSteps or equal to 255 is treated as unset
                            // (0), so no step requests are sent.
                            if (tmp.TotalStepCount > this.bytMaxSteps || tmp.TotalStepCount == 255) tmp.TotalStepCount = 0;
                            // A mode of 255 falls back to EveryDayLoop.
                            if (tmp.SequenMode == 255) tmp.SequenMode = (byte)SequenceMode.EveryDayLoop;
                            CommonFunction.TimeBetwnNext(10, this);

                            // The step list is cleared before the step reads, so a failed step
                            // read leaves the sequence holding only the steps read before it.
                            tmp.mySequenStepSetting.Clear();
                            // One request is sent per step; a step count of 0 leaves the step list
                            // empty.
                            for (byte i = 1; i <= tmp.TotalStepCount; i++)
                            {
                                bufp = new byte[3];
                                bufp[0] = ZoneID;
                                bufp[1] = (byte)(bytI + 1);
                                bufp[2] = i;
                                if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.GET_SEQUENCE_UNIT_DATA, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufp[0], bufp[1], bufp[2]))
                                {
                                    LightSequenceClass.SequenStepSetting stepTmp = new LightSequenceClass.SequenStepSetting();
                                    stepTmp.SequenStepID = i;
                                    if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
                                    {
                                        // Example: DMX512 bytes 0, 5, 0, 30 from byte 28 give
                                        // scene 5 and run time 30.
                                        int senceID = bufp[28] * 256 + bufp[29];
                                        // Scene IDs above MaxSceneCount become 0. DMX512 sends
                                        // 2-byte scene IDs and run times; other types use a 1-byte
                                        // scene ID.
                                        if (senceID > this.MaxSceneCount) senceID = 0;
                                        stepTmp.SequenStepID = i;
                                        stepTmp.intRunTime = bufp[30] * 256 + bufp[31];
                                        stepTmp.StepSenceID = senceID;
                                    }
                                    else
                                    {
                                        int senceID = bufp[28];
                                        if (senceID > MaxSceneCount) senceID = 0;
                                        stepTmp.StepSenceID = senceID;
                                        // Here the run time is bytes 29 and 30, one earlier than
                                        // for DMX512, because the scene ID takes one byte.
                                        stepTmp.intRunTime = bufp[29] * 256 + bufp[30];
                                    }

                                    tmp.mySequenStepSetting.Add(stepTmp);
                                    CommonFunction.TimeBetwnNext(10, this);
                                }
                                else
                                    return false;
                            }
                        }
                        else
                            return false;
                    }

                    //删除DB中与开启的不一致的多余序列
                    foreach (LightSequenceClass tmp in myLightSequenceClass)
                    {
                        // Local sequences numbered above the device count are blanked and marked
                        // as saved, so they are not written back.
                        if (tmp.ZoneID == ZoneID && tmp.LoopID > TotalCount)
                        {
                            tmp.SequenMode = (byte)SequenceMode.EveryDayLoop;
                            tmp.FunctionEnable = 0;
                            tmp.Name = "";
                            tmp.mySequenStepSetting.Clear();
                            tmp.isSaveSequenConfig = false;
                            tmp.isSaveName = false;
                        }
                    }
                    // Progress grows by up to 10 across the zones, as in ReadSceneInfo.
                    OnProcess((byte)(bytProcess + ZoneID * 10 / TotalArea));
                }
            }
            return true;
        }

        /// <summary>
        /// For DMX and old high-performance dimmers, disabled and surplus sequences on the device
        /// are handled first. Then names, parameters and steps are written.
        /// </summary>
        public bool SaveSequenInfo(DeviceReadPageDefine PageIndex, byte bytProcess)
        {
            byte[] bufp = null;

            // The first pass runs only for the DMX and old high-performance types, zone by zone;
            // other types go straight to the write loop.
            for (byte ZoneID = 1; ZoneID <= TotalArea; ZoneID++)
            {
                if (DMXDeviceTypeList.DMXHas99SerialDeviceTypeLists.Contains(DeviceType) || DimmerDeviceType.DimmerModuleOldHighPerfoMance.Contains(DeviceType))
                {
                    // TotalCount is the device's sequence count for the zone; it starts at 2 and
                    // is replaced by reply byte 26.
                    byte TotalCount = 2;
                    bufp = new byte[1];
                    bufp[0] = ZoneID;
                    string strBit = "";
                    List<byte> ExistArea = new List<byte>();
                    if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.GET_SEQUENCE_EXIST, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        TotalCount = bufp[26];
                        int intI = TotalCount;
                        int count = intI / 8;
                        if (intI % 8 != 0) count++;
                        byte[] bufp1 = new byte[count];
                        Array.Copy(bufp, 27, bufp1, 0, count);
                        for (int i = 0; i < count; i++)
                        {
                            string strtmpBit = CommonFunction.AddLeftZero(Convert.ToString(bufp1[i], 2), 8);
                            for (int j = 7; j >= 0; j--)
                            {
                                string strbit = strtmpBit.Substring(j, 1);
                                strBit += (strbit);
                            }
                        }
                        // Sequences marked '0' on the device are collected here and then deleted.
                        for (byte bytI = 0; bytI < TotalCount; bytI++)
                        {
                            if (strBit != "")
                            {
                                if (strBit.Length > bytI)
                                {
                                    if (strBit.Substring(bytI, 1) == "0")
                                    {
                                        ExistArea.Add((byte)(bytI + 1));
                                    }
                                }
                            }
                        }
                        CommonFunction.TimeBetwnNext(200, this);
                        if (ExistArea.Count > 0)
                        {
                            for (int i = 0; i < ExistArea.Count; i++)
                            {
                                bufp = new byte[2];
                                bufp[0] = ZoneID;
                                bufp[1] = ExistArea[i];
                                // A failed delete is not reported; the loop moves on to the next
                                // sequence.
                                if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.DELETE_SEQUENCE_DATA, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                                {
                                    CommonFunction.TimeBetwnNext(200, this);
                                }
                            }
                        }
                    }
                    else
                        return false;

                    // MaxLoopID is the highest enabled local LoopID in this zone, or 0 when none
                    // is enabled.
                    int MaxLoopID = myLightSequenceClass.Where(p => p.ZoneID == ZoneID).Count();
                    if (MaxLoopID > 0)
                    {
                        List<LightSequenceClass> lstLightSeqTmp = myLightSequenceClass.Where(p => p.ZoneID == ZoneID && p.FunctionEnable == 1).ToList();
                        if (lstLightSeqTmp != null && lstLightSeqTmp.Count > 0)
                            MaxLoopID = lstLightSeqTmp.Select(p => p.LoopID).Max();
                        else
                            MaxLoopID = 0;
                    }

                    // Enabled local sequences beyond the device's count are first switched on
                    // individually, then given an empty parameter record.
                    if (MaxLoopID > TotalCount)
                    {
                        // Example: enabled local LoopIDs 1, 2 and 5 give MaxLoopID 5, so with a
                        // device count of 2, sequences 3, 4 and 5 are switched on. A failed enable
                        // skips that LoopID without returning false.
                        for (int i = 0; i < MaxLoopID - TotalCount; i++)
                        {
                            bufp = new byte[2];
                            bufp[0] = ZoneID;
                            byte bytTmp = Convert.ToByte(TotalCount + 1 + i);
                            bufp[1] = bytTmp;

                            if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.WRITE_SEQUENCE_FUNC_ENABLE, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                            {
                                CommonFunction.TimeBetwnNext(200, this);
                                // The 5-byte frame is the zone and the LoopID followed by zeros in
                                // the places where the regular parameter write below puts mode,
                                // step count and run times.
                                bufp = new byte[5];
                                bufp[0] = ZoneID;
                                bufp[1] = bytTmp;
                                if (HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.SET_SEQUENCE_PARAM, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                                {
                                    CommonFunction.TimeBetwnNext(200, this);
                                }
                                else
                                    return false;
                            }
                        }
                    }
                }
            }

            // The second pass walks every local sequence, all zones together, in collection order.
            foreach (LightSequenceClass tmp in myLightSequenceClass)
            {
                if (DimmerDeviceType.DALINew2DimmerDeviceTypeLists.Contains(DeviceType))
                {
                    //使用最上面的DALI-2的组合或者分区，进行下载保存
                    if (((Dimmer)this).DALIGroupLists.Where(p => p.bytType != 0xf0).FirstOrDefault() != null)//不为判断对象组
                    {
                        List<Dimmer.DALIGroupObj> listGroup = ((Dimmer)this).DALIGroupLists.Where(p => p.bytType != 0xf0).ToList();
                        // TotalArea is reset from the DALI-2 groups on every pass, as in
                        // SaveSceneInfo.
                        this.TotalArea = listGroup[listGroup.Count - 1].id;
                    }
                }

                if (tmp.ZoneID >= 1 && tmp.ZoneID <= TotalArea)
                {
                    if (DMXDeviceTypeList.DMXHas99SerialDeviceTypeLists.Contains(DeviceType) || DimmerDeviceType.DimmerModuleOldHighPerfoMance.Contains(DeviceType))
                    {
                        // For these types only enabled sequences are written.
                        if (tmp.FunctionEnable != 1)
                            continue;
                    }
                    // On a partial save, the name, the parameters and each step are sent only when
                    // their own flag is set.
                    if ((PageIndex != DeviceReadPageDefine.ALL && tmp.isSaveName == true) || PageIndex == DeviceReadPageDefine.ALL)
                    {
                        byte[] buf = CommonFunction.StringToByte(tmp.Name);
                        bufp = new byte[22];
                        bufp[0] = tmp.ZoneID;
                        bufp[1] = (byte)tmp.LoopID;
                        if (buf.Length > 20)
                            Array.Copy(buf, 0, bufp, 2, 20);
                        else
                            Array.Copy(buf, 0, bufp, 2, buf.Length);
                        if (!HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.WRITE_SEQUENCE_NAME, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                            return false;
                        if (this is DMX)
                            CommonFunction.TimeBetwnNext(200, this);
                        else
                            CommonFunction.TimeBetwnNext(20, this);
                        tmp.isSaveName = false;
                    }
                    if ((PageIndex != DeviceReadPageDefine.ALL && tmp.isSaveSequenConfig == true) || PageIndex == DeviceReadPageDefine.ALL)
                    {
                        bufp = new byte[5];
                        bufp[0] = tmp.ZoneID;
                        bufp[1] = (byte)tmp.LoopID;
                        bufp[2] = tmp.SequenMode;
                        bufp[3] = tmp.TotalStepCount;
                        bufp[4] = tmp.RunTimes;
                        // The parameters are zone, LoopID, mode, step count and run times, with
                        // the last three in the order ReadSequenInfo reads from byte 27.
                        if (!HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.SET_SEQUENCE_PARAM, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                            return false;
                        if (this is DMX)
                            CommonFunction.TimeBetwnNext(200, this);
                        else
                            CommonFunction.TimeBetwnNext(20, this);
                        tmp.isSaveSequenConfig = false;
                    }
                    for (int i = 0; i < tmp.mySequenStepSetting.Count; i++)
                    {
                        // Steps numbered above TotalStepCount are kept locally but not sent.
                        if (tmp.mySequenStepSetting[i].SequenStepID > tmp.TotalStepCount)
                            continue;
                        if ((PageIndex != DeviceReadPageDefine.ALL && tmp.mySequenStepSetting[i].isSaveSequenStepSetting == true) || PageIndex == DeviceReadPageDefine.ALL)
                        {
                            bufp = new byte[6];
                            // DMX512 steps take 7 bytes with a two-byte scene ID; other types take
                            // 6, and Convert.ToByte throws OverflowException for a scene ID above
                            // 255.
                            if (DMXDeviceTypeList.DMXWith512DeviceType.Contains(DeviceType))
                            {
                                bufp = new byte[7];
                                bufp[0] = tmp.ZoneID;
                                bufp[1] = (byte)tmp.LoopID;
                                bufp[2] = tmp.mySequenStepSetting[i].SequenStepID;
                                bufp[3] = Convert.ToByte(tmp.mySequenStepSetting[i].StepSenceID / 256);
                                bufp[4] = Convert.ToByte(tmp.mySequenStepSetting[i].StepSenceID % 256);
                                bufp[5] = Convert.ToByte(tmp.mySequenStepSetting[i].intRunTime / 256);
                                // Example: step scene 258 with run time 300 is sent as 1, 2, 1, 44
                                // after the zone, the LoopID and the step number.
                                bufp[6] = Convert.ToByte(tmp.mySequenStepSetting[i].intRunTime % 256);
                            }
                            else
                            {
                                bufp = new byte[6];
                                bufp[0] = tmp.ZoneID;
                                bufp[1] = (byte)tmp.LoopID;
                                bufp[2] = tmp.mySequenStepSetting[i].SequenStepID;
                                bufp[3] = Convert.ToByte(tmp.mySequenStepSetting[i].StepSenceID);
                                bufp[4] = Convert.ToByte(tmp.mySequenStepSetting[i].intRunTime / 256);
                                bufp[5] = Convert.ToByte(tmp.mySequenStepSetting[i].intRunTime % 256);
                            }
                            if (!HDLUDP.AddBufToSndList(ref bufp, (int)RENVETO_CMD_SINGLE.SET_SEQUENCE_UNIT_DATA, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                                return false;
                            if (this is DMX)
                                CommonFunction.TimeBetwnNext(200, this);
                            else
                                CommonFunction.TimeBetwnNext(20, this);
                        }
                    }
                }
                // Progress adds LoopID * 10 / Count to bytProcess. It is based on LoopID, so it
                // can run past bytProcess + 10 when LoopIDs exceed the list size.
                OnProcess((byte)(bytProcess + tmp.LoopID * 10 / myLightSequenceClass.Count));
            }
            return true;
        }
    }
}
