/*
 * Reads and writes the configuration of a family of relay and dimmer modules. Each step is
 * selected by whether DeviceType appears in the RENVETO, RCU or hotel-host type lists.
 * ReadDeviceConfig and SaveDeviceConfig first call the base class, then run a fixed sequence of
 * requests through HDLUDP.AddBufToSndList and parse reply bytes into channel, curtain, HVAC,
 * doorbell, LED indicator, logic and seasonal objects; the first failed request returns false and
 * skips every later step. The save path sends an item when the page is AllInfo or when that item's
 * isSave flag is set, and clears the flag only after the send succeeds. Device addressing is
 * copied into the HVAC and logic children before they issue requests, and their changes are
 * re-raised on the device under prefixed names.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace DeviceCommon
{
    /// <summary>
    /// Channel, curtain and button objects are kept in inherited lists and matched by LoopID, so
    /// reads can run repeatedly and update existing objects in place. Every type-list check is
    /// evaluated against DeviceType at call time, so changing DeviceType changes which requests
    /// later reads and saves send.
    /// </summary>
    [Serializable]
    public class IOU : DryContact
    {
        #region Object
        /// <summary>
        /// The child settings objects are created with the device, so read and save code can use
        /// them without null checks.
        /// </summary>
        public HVAC myHVAC = new HVAC();
        /// <summary>
        /// SetmyLogic copies this device's addressing into this object before each logic read and
        /// save in this class. Its change events reach listeners only after
        /// SetIOUAdditionalDevoceNotify has hooked them.
        /// </summary>
        public Logic myLogic = new Logic();
        /// <summary>
        /// Holds the LED indicator configuration list, the per-indicator targets and
        /// PleaseWaitDelay. ReadLedStatusInfo, SaveLedStatusInfo and the please-wait methods below
        /// fill and write it.
        /// </summary>
        public HotelLEDIndicatorStatus myHotelLEDIndicatorStatus = new HotelLEDIndicatorStatus();
        /// <summary>
        /// Holds the seasonal presets and event targets, read and written through their own methods
        /// with this device passed in for addressing. Its group-named notifications reach the
        /// device through MySeasonalSetting_PropertyChanged.
        /// </summary>
        public SeasonalSetting mySeasonalSetting = new SeasonalSetting();
        #endregion
        #region Function
        /// <summary>
        /// Only the LED indicator, seasonal and mutual-exclusion subscriptions are made here. The
        /// children already exist from the field initializers, so the constructor can attach to
        /// them directly. If one of these fields is later assigned a new object, that new object
        /// carries no subscription.
        /// </summary>
        public IOU()
        {
            // LED indicator and seasonal changes are forwarded under prefixed names. HVAC and
            // logic are hooked separately through SetIOUAdditionalDevoceNotify.
            myHotelLEDIndicatorStatus.PropertyChanged += MyHotelLEDIndicatorStatus_PropertyChanged;
            // Subscribing at construction means each IOU reports replaced mutual-exclusion entries
            // under the name MutualExclusion from the moment it exists.
            MutualExclusion.CollectionChanged += MutualExclusion_CollectionChanged;
            mySeasonalSetting.PropertyChanged += MySeasonalSetting_PropertyChanged;

        }

        /// <summary>
        /// The seasonal class reports changes under group names rather than property names. A
        /// change to SummerDefault therefore arrives here as SeasonalInfo and is re-raised as
        /// mySeasonalSetting_SeasonalInfo, with the sender passed through unchanged.
        /// </summary>
        private void MySeasonalSetting_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "mySeasonalSetting_" + e.PropertyName);
        }

        /// <summary>
        /// Handlers are removed before being added, so calling this repeatedly leaves exactly one
        /// subscription and never doubles the notifications.
        /// </summary>
        public void SetIOUAdditionalDevoceNotify()
        {
            myHVAC.PropertyChanged -= MyHVAC_PropertyChanged;
            myHVAC.PropertyChanged += MyHVAC_PropertyChanged;

            myLogic.PropertyChanged -= MyLogic_PropertyChanged;
            myLogic.PropertyChanged += MyLogic_PropertyChanged;

        }

        /// <summary>
        /// The name is prefixed so listeners can tell a logic change from a change on the device
        /// itself. The second, empty notification signals a general refresh.
        /// </summary>
        private void MyLogic_PropertyChanged(DeviceBasic objDev, object objFunction, object objProperty, string propertyname)
        {
            NotifyPropertyChanged(objDev, objFunction, objProperty, "myLogic_" + propertyname);
            NotifyPropertyChanged(null, "");
        }

        /// <summary>
        /// Mirrors the logic handler. A HVAC change reported as FunctionEnable, for example, would
        /// be re-raised as myHVAC_FunctionEnable with the original device, function and property
        /// objects. It is then followed by the same null-sender notification with an empty name.
        /// </summary>
        private void MyHVAC_PropertyChanged(DeviceBasic objDev, object objFunction, object objProperty, string propertyname)
        {
            NotifyPropertyChanged(objDev, objFunction, objProperty, "myHVAC_" + propertyname);
            NotifyPropertyChanged(null, "");
        }

        /// <summary>
        /// Unlike the HVAC and logic handlers, this one raises only the prefixed notification, with
        /// no second empty-named one. A change reported as PleaseWaitDelay would become
        /// myHotelLEDIndicatorStatus_PleaseWaitDelay.
        /// </summary>
        private void MyHotelLEDIndicatorStatus_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "myHotelLEDIndicatorStatus_" + e.PropertyName);
        }

        /// <summary>
        /// Only replacements in the mutual-exclusion collection raise a notification. Adds and
        /// removes stay silent.
        /// </summary>
        void MutualExclusion_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Replace)
            {
                // The sender is the collection itself, so listeners receive the whole
                // MutualExclusion collection rather than the replaced item.
                NotifyPropertyChanged(sender, "MutualExclusion");
            }
        }
        /// <summary>
        /// Curtain loops are mapped to pairs of relay channels, which are marked as combined so
        /// they are not handled as plain lights. RENVETO counts the pairs down from channels 12
        /// and 11; RCU counts them up from channels 1 and 2. On RENVETO, loops beyond 5 leave
        /// every channel unchanged.
        /// </summary>
        private void SetRelayChannelCurtainStatus(CurtainChannel temp)
        {
            // RENVETO is tested first, so a type that appears in both lists takes the RENVETO
            // mapping. There, loop n pairs channels 14 - 2n and 13 - 2n: loop 1 gives 12 and 11,
            // loop 3 gives 8 and 7, and loop 5 gives 4 and 3.
            if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType))
            {
                if (temp.LoopID == 1)
                {
                    List<LightBasic> ListTarget = myLightDimmerList.Where(p => p.LoopID == 12 || p.LoopID == 11).ToList();
                    // The flag is set only when FunctionEnable is exactly 1; 0 or any other value
                    // clears it, so disabling a curtain returns its channels to plain light
                    // handling. Channels that are absent from the list are simply not matched and
                    // stay as they were.
                    ListTarget.ForEach(t => t.isCombineAsCurtain = temp.FunctionEnable == 1);
                }
                else if (temp.LoopID == 2)
                {
                    List<LightBasic> ListTarget = myLightDimmerList.Where(p => p.LoopID == 10 || p.LoopID == 9).ToList();
                    ListTarget.ForEach(t => t.isCombineAsCurtain = temp.FunctionEnable == 1);
                }
                else if (temp.LoopID == 3)
                {
                    List<LightBasic> ListTarget = myLightDimmerList.Where(p => p.LoopID == 8 || p.LoopID == 7).ToList();
                    ListTarget.ForEach(t => t.isCombineAsCurtain = temp.FunctionEnable == 1);
                }
                else if (temp.LoopID == 4)
                {
                    List<LightBasic> ListTarget = myLightDimmerList.Where(p => p.LoopID == 6 || p.LoopID == 5).ToList();
                    ListTarget.ForEach(t => t.isCombineAsCurtain = temp.FunctionEnable == 1);
                }
                else if (temp.LoopID == 5)
                {
                    List<LightBasic> ListTarget = myLightDimmerList.Where(p => p.LoopID == 4 || p.LoopID == 3).ToList();
                    ListTarget.ForEach(t => t.isCombineAsCurtain = temp.FunctionEnable == 1);
                }
            }
            else if (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType))
            {
                // For RCU types, loop 1 pairs channels 1 and 2, and loop n from 2 to 8 pairs 2n
                // and 2n + 1. So loop 4 gives 8 and 9, loop 8 gives 16 and 17, and channel 3
                // belongs to no pair. Loop values outside 1 to 8 match no case and change nothing.
                switch (temp.LoopID)
                {
                    case 1:
                        // ListTarget is declared in the first case but assigned in later ones.
                        // This compiles because all sections of a switch share one scope.
                        List<LightBasic> ListTarget = myLightDimmerList.Where(p => p.LoopID == 1 || p.LoopID == 2).ToList();
                        ListTarget.ForEach(t => t.isCombineAsCurtain = temp.FunctionEnable == 1);
                        break;
                    case 2:
                        ListTarget = myLightDimmerList.Where(p => p.LoopID == 4 || p.LoopID == 5).ToList();
                        ListTarget.ForEach(t => t.isCombineAsCurtain = temp.FunctionEnable == 1);
                        break;
                    case 3:
                        ListTarget = myLightDimmerList.Where(p => p.LoopID == 6 || p.LoopID == 7).ToList();
                        ListTarget.ForEach(t => t.isCombineAsCurtain = temp.FunctionEnable == 1);
                        break;
                    case 4:
                        ListTarget = myLightDimmerList.Where(p => p.LoopID == 8 || p.LoopID == 9).ToList();
                        ListTarget.ForEach(t => t.isCombineAsCurtain = temp.FunctionEnable == 1);
                        break;
                    case 5:
                        ListTarget = myLightDimmerList.Where(p => p.LoopID == 10 || p.LoopID == 11).ToList();
                        ListTarget.ForEach(t => t.isCombineAsCurtain = temp.FunctionEnable == 1);
                        break;
                    case 6:
                        ListTarget = myLightDimmerList.Where(p => p.LoopID == 12 || p.LoopID == 13).ToList();
                        ListTarget.ForEach(t => t.isCombineAsCurtain = temp.FunctionEnable == 1);
                        break;
                    case 7:
                        ListTarget = myLightDimmerList.Where(p => p.LoopID == 14 || p.LoopID == 15).ToList();
                        ListTarget.ForEach(t => t.isCombineAsCurtain = temp.FunctionEnable == 1);
                        break;
                    case 8:
                        ListTarget = myLightDimmerList.Where(p => p.LoopID == 16 || p.LoopID == 17).ToList();
                        ListTarget.ForEach(t => t.isCombineAsCurtain = temp.FunctionEnable == 1);
                        break;
                }
            }
        }
        /// <summary>
        /// On RCU types, channels 1 to 5 are tied to the single HVAC function and follow its enable
        /// flag together.
        /// </summary>
        private void SetRelayChannelACStaturs(HVACFunction temp)
        {
            // The enable test is the same as for curtains: FunctionEnable 1 sets isCombineAsAC on
            // channels 1 to 5, and any other value clears it. Non-RCU types are left untouched.
            if (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType))
            {
                List<LightBasic> ListTarget = myLightDimmerList.Where(p => p.LoopID == 1 || p.LoopID == 2 || p.LoopID == 3 || p.LoopID == 4 || p.LoopID == 5).ToList();
                ListTarget.ForEach(t => t.isCombineAsAC = temp.FunctionEnable == 1);
            }
        }
        #endregion
        #region param

        /// <summary>
        /// This constant marker is serialized with the device and is read-only, so it identifies
        /// saved JSON as this type.
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        string _IOUJsonMark = "IOUJsonMark";
        public string IOUJsonMark
        {
            get
            {
                return _IOUJsonMark;
            }
        }

        /// <summary>
        /// The count depends on the device type. It starts at 3, becomes 6 for the RCU types, and
        /// the later checks override it: 9 for the eight-LED mixed module or the special RCU list,
        /// and 6 or 9 for host modules depending on generation. Because it is not serialized, the
        /// value is recomputed from DeviceType on every access.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public byte MaxLEDStatusCount
        {
            // Tracing a few types: a plain RCU type passes the first test and neither later one,
            // so it returns 6. An RCU type also listed in HDLRCUDeviceTypeSpecial3521 returns 9. A
            // host module not in the generation-two list returns 6. A type in none of the lists
            // returns 3.
            get
            {
                byte tmp = 3;
                if (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType))
                    tmp = 6;
                // This test runs after the RCU test, so for a type in both lists 9 replaces 6. The
                // host-module branch is reached only when neither eight-LED list matches.
                if (IOUDeviceTypeList.MS04HotelMixModulewith8LED.Contains(DeviceType) || BusRCUDeviceTypeList.HDLRCUDeviceTypeSpecial3521.Contains(DeviceType))
                {
                    tmp = 9;
                }
                else if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
                {
                    if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                        tmp = 9;
                    else
                        tmp = 6;
                }


                // ReadLedStatusInfo uses this value as its loop bound and SaveLedStatusInfo uses
                // it as a filter, so both paths agree on the indicator range for the current
                // DeviceType.
                return tmp;
            }
        }

        /// <summary>
        /// Read from reply byte 25 of command 0x1F22 and written back as one byte with 0x1F24, for
        /// RENVETO types only. The setter notifies before the read path validates the value, so
        /// listeners see a value above 100 once before it is reset to 0.
        /// </summary>
        byte _DoorBellRunTime;
        public byte DoorBellRunTime
        {
            set
            {
                _DoorBellRunTime = value;
                NotifyPropertyChanged(_DoorBellRunTime, "DoorBellRunTime");
            }
            get
            {
                return _DoorBellRunTime;
            }
        }

        /// <summary>
        /// Dirty flag for DoorBellRunTime. The read path sets it to true only when it had to
        /// correct an out-of-range value, and the save path clears it after a successful send.
        /// </summary>
        bool _isSaveDoorBellRunTime = false;
        public bool isSaveDoorBellRunTime
        {
            get { return _isSaveDoorBellRunTime; }
            set
            {
                _isSaveDoorBellRunTime = value;
                NotifyPropertyChanged(_isSaveDoorBellRunTime);
            }
        }

        /// <summary>
        /// Used only by types in MS04HotelMixModulewithVotalge. It is read from reply byte 25 of
        /// command 0x3190 and written as a single byte with 0x3192.
        /// </summary>
        byte _VoltageAdjust = 0;
        public byte VoltageAdjust
        {
            set
            {
                _VoltageAdjust = value;
                NotifyPropertyChanged(_VoltageAdjust, "VoltageAdjust");
            }
            get
            {
                return _VoltageAdjust;
            }
        }

        /// <summary>
        /// Cleared after the adjustment is read or successfully saved, so a later page save sends
        /// the adjustment only if the flag has been set again in between.
        /// </summary>
        bool _isSaveVoltageAdjust = false;
        public bool isSaveVoltageAdjust
        {
            get { return _isSaveVoltageAdjust; }
            set
            {
                _isSaveVoltageAdjust = value;
                NotifyPropertyChanged(_isSaveVoltageAdjust);
            }
        }

        /// <summary>
        /// One flag covers both enable bytes because the HVAC enable and the doorbell enable travel
        /// in one packet. They are read together with command 0x1708 and saved together with
        /// 0x170A.
        /// </summary>
        bool _isSaveHVACAndDoorbellEnable = false;
        public bool isSaveHVACAndDoorbellEnable
        {
            get { return _isSaveHVACAndDoorbellEnable; }
            set
            {
                _isSaveHVACAndDoorbellEnable = value;
                NotifyPropertyChanged(_isSaveHVACAndDoorbellEnable);
            }
        }
        #endregion




        #region 讀取討論設備默認配置
        /// <summary>
        /// Identical to a full read with targets. Whether the default-config parsing of LED
        /// indicators and RCU curtains applies depends on isReadDefaultConfig, which this method
        /// does not set.
        /// </summary>
        public void ReadIOUDefaulConfig()
        {
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo, true);
        }
        #endregion
        #region 設置Logic讀取
        /// <summary>
        /// Addressing is copied while the suppression flag is set, so the copy does not mark the
        /// device as changed. The flag must be reset afterwards.
        /// </summary>
        public void SetmyLogic()
        {
            isSettingDeviceInfoAndNoChangeStatus = true;
            // Current and old subnet and device IDs are both copied, along with the GUIDs and
            // flags, so the logic object matches this device's identity field for field.
            myLogic.SubnetID = SubnetID;
            myLogic.OldSubnetID = OldSubnetID;
            myLogic.DeviceID = DeviceID;
            myLogic.OldDeviceID = OldDeviceID;
            myLogic.DeviceType = DeviceType;
            myLogic.DeviceIP = DeviceIP;
            myLogic.isReadDefaultConfig = isReadDefaultConfig;
            myLogic.DeviceGuid = DeviceGuid;
            myLogic.ProjectGuid = ProjectGuid;
            myLogic.DeviceAddType = DeviceAddType;
            myLogic.isHotelSend = isHotelSend;
            // The flag ends as false whatever it held on entry, so a caller that had set the flag
            // itself finds it cleared after this call.
            isSettingDeviceInfoAndNoChangeStatus = false;
        }
        #endregion
        #region 設置IOU HVAC讀取
        /// <summary>
        /// Copies the same eleven identity fields as SetmyLogic, under the same suppression flag,
        /// so both children address the same device. SaveDeviceConfig calls this before the HVAC
        /// saves, and AddHVACFunction calls it before each HVAC read and enable update.
        /// </summary>
        public void SetHVACSubnetIDAndDeviceID()
        {
            isSettingDeviceInfoAndNoChangeStatus = true;
            myHVAC.DeviceAddType = DeviceAddType;
            myHVAC.SubnetID = SubnetID;
            myHVAC.DeviceID = DeviceID;
            myHVAC.OldSubnetID = OldSubnetID;
            myHVAC.OldDeviceID = OldDeviceID;
            myHVAC.DeviceType = DeviceType;
            myHVAC.DeviceIP = DeviceIP;
            myHVAC.isReadDefaultConfig = isReadDefaultConfig;
            myHVAC.isHotelSend = isHotelSend;
            myHVAC.DeviceGuid = DeviceGuid;
            myHVAC.ProjectGuid = ProjectGuid;
            isSettingDeviceInfoAndNoChangeStatus = false;
        }
        /// <summary>
        /// This always refreshes the HVAC addressing. It adds loop 1 only when the list is empty,
        /// so index 0 can be relied on afterwards.
        /// </summary>
        private void AddHVACFunction()
        {
            SetHVACSubnetIDAndDeviceID();
            // The count check keeps any function that already exists from an earlier read, with
            // its settings, instead of replacing it.
            if (!(myHVAC.myHVACFunction.Count > 0))
            {
                // The new function belongs to this device's GUID and project GUID and gets LoopID
                // 1. The read path then fills its settings and its enable flag.
                HVACFunction temp = new HVACFunction(DeviceGuid, ProjectGuid);
                temp.LoopID = 1;
                myHVAC.myHVACFunction.Add(temp);
            }
        }
        #endregion
        #region 判斷是否有Doorbell功能，並添加Doobbell字AdditionalPnale裡面
        /// <summary>
        /// This adds a single doorbell button (loop 1, page 1) only when the panel has no buttons.
        /// The read and save paths use index 0 as the doorbell.
        /// </summary>
        public void AddDoorbellButton()
        {
            // The panel helper runs before the count check on every call, even when a button
            // already exists. A second call with one button present adds nothing.
            SetmyAdditionalNormalPanle();
            if (!(myAdditionalNormalPanle.myButtonList.Count > 0))
            {
                // The new button belongs to this device's GUID and project. It becomes index 0,
                // which receives the doorbell enable byte from reply offset 27 in
                // ReadDeviceConfig.
                ButtonBasic tempDoorbell = new ButtonBasic(DeviceGuid, ProjectGuid);
                tempDoorbell.LoopID = 1;
                tempDoorbell.PageID = 1;

                myAdditionalNormalPanle.myButtonList.Add(tempDoorbell);
            }
        }
        #endregion

        #region 配置LED上的顯示
        /// <summary>
        /// 讀取LED狀態配置信息
        /// </summary>
        /// <returns></returns>
        public bool ReadLedStatusInfo()
        {
            byte[] b_Array = null;
            // The config list is cleared before reading. If any request fails partway, the method
            // returns false and leaves only the indicators read so far.
            myHotelLEDIndicatorStatus.myDryContactLedConfig.Clear();
            // Each indicator is read twice, once for its off state (second byte 0) and once for
            // its on state (second byte 1), so the list ends up holding two entries per ID, off
            // first.
            for (byte i = 1; i <= MaxLEDStatusCount; i++)//讀取這個led是哪個UV下有指示
            {
                // The request is two bytes, the indicator ID and the on/off selector, and the same
                // two values are also passed as trailing arguments to the send call.
                HotelLEDIndicatorStatus.DryContactLedConfig temp0 = new HotelLEDIndicatorStatus.DryContactLedConfig();
                temp0.ID = i;
                temp0.OnOFFType = 0;
                b_Array = new byte[2];
                b_Array[0] = i;
                b_Array[1] = 0;
                // When the call returns true, the code reads the reply from the same array, so
                // b_Array is replaced through the ref argument with the device's answer.
                if (HDLUDP.AddBufToSndList(ref b_Array, 0x2018, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, b_Array[0], b_Array[1]))
                {
                    byte m_UVCount = 6;
                    // A default-config read does not trust the reply's length byte and uses the
                    // fixed count instead: 6 entries, or 9 for the eight-LED mixed module.
                    if (isReadDefaultConfig)
                    {
                        m_UVCount = 6;
                        if (IOUDeviceTypeList.MS04HotelMixModulewith8LED.Contains(DeviceType))
                            m_UVCount = 9;
                    }
                    else
                    {
                        // The reply's byte 16 carries the packet length, and the indicator list
                        // begins at byte 28, so length minus 11 minus 3 gives how many indicator
                        // entries follow. For example, a reply whose byte 16 is 20 yields 6
                        // entries, read from bytes 28 to 33. A length below 14 makes the
                        // difference negative, and Convert.ToByte then throws instead of wrapping.
                        m_UVCount = Convert.ToByte(b_Array[16] - 11 - 3);
                    }
                    // Entries are copied in reply order, so UVlistConfig keeps the device's order
                    // and SaveLedStatusInfo can write them back unchanged. With the default-config
                    // count of 9 for the eight-LED module, bytes 28 to 36 are taken, whatever the
                    // reply's length byte says.
                    for (int j = 0; j < m_UVCount; j++)
                        temp0.UVlistConfig.Add(b_Array[28 + j]);
                    CommonFunction.TimeBetwnNext(10, this);
                    // A freshly read entry is marked clean, so a page save will not resend it
                    // unless its flag is set again.
                    temp0.isSaveInfo = false;
                    myHotelLEDIndicatorStatus.myDryContactLedConfig.Add(temp0);
                }
                else
                    return false;


                // The same indicator ID is requested again with selector 1. b_Array is rebuilt
                // because the previous call replaced it with the off-state reply.
                HotelLEDIndicatorStatus.DryContactLedConfig temp1 = new HotelLEDIndicatorStatus.DryContactLedConfig();
                temp1.ID = i;
                temp1.OnOFFType = 1;
                b_Array = new byte[2];
                b_Array[0] = i;
                b_Array[1] = 1;
                if (HDLUDP.AddBufToSndList(ref b_Array, 0x2018, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, b_Array[0], b_Array[1]))
                {
                    // The on-state request repeats the off-state parsing, so both entries of an
                    // indicator are built by the same count rules. With a MaxLEDStatusCount of 6,
                    // the loop sends 12 config requests in total, plus any target reads.
                    byte m_UVCount = 0;
                    if (isReadDefaultConfig)
                    {
                        m_UVCount = 6;
                        if (IOUDeviceTypeList.MS04HotelMixModulewith8LED.Contains(DeviceType))
                            m_UVCount = 9;
                    }
                    else
                    {
                        m_UVCount = Convert.ToByte(b_Array[16] - 11 - 3);
                    }

                    for (int j = 0; j < m_UVCount; j++)
                        temp1.UVlistConfig.Add(b_Array[28 + j]);
                    temp1.isSaveInfo = false;
                    myHotelLEDIndicatorStatus.myDryContactLedConfig.Add(temp1);
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;

                ButtonBasic temp = null;
                // An existing indicator target with the same LoopID is reused, so repeated reads
                // never add duplicate targets for the same indicator.
                if (myHotelLEDIndicatorStatus.myLEDIndicatorTargets.Count > 0 && myHotelLEDIndicatorStatus.myLEDIndicatorTargets.Where(p => p.LoopID == i).Count() > 0)
                {
                    // The Count check above guarantees a match, so FirstOrDefault returns an
                    // existing target here and never null.
                    temp = myHotelLEDIndicatorStatus.myLEDIndicatorTargets.Where(p => p.LoopID == i).FirstOrDefault();
                }
                else
                {
                    temp = new ButtonBasic(DeviceGuid, ProjectGuid);
                    temp.LoopID = i;
                    myHotelLEDIndicatorStatus.myLEDIndicatorTargets.Add(temp);
                }
                // Only host types with doorbell-status target support read the per-indicator
                // targets. For every other type, the target object is still created but stays
                // empty.
                if (HotelHostDeviceTypeList.HotelHostWithDoorBellStatusTargetSetting.Contains(DeviceType))
                    if (!myHotelLEDIndicatorStatus.ReadLedIndicatorTargets(temp, this))
                        return false;


            }
            // Reaching here means every indicator produced both config entries and, for host types
            // with target support, its targets as well.
            return true;
        }

        /// <summary>
        /// Walks the config list in order, so entries go out as they were read, off then on for
        /// each indicator. For example, an entry with ID 2, OnOFFType 1 and UVlistConfig 5, 6, 7 is
        /// sent as the bytes 2, 1, 5, 6, 7 with command 0x201A.
        /// </summary>
        public bool SaveLedStatusInfo(DeviceReadPageDefine PageIndex)
        {
            byte[] b_Array = null;
            for (byte i = 0; i < myHotelLEDIndicatorStatus.myDryContactLedConfig.Count; i++)
            {
                HotelLEDIndicatorStatus.DryContactLedConfig temp = myHotelLEDIndicatorStatus.myDryContactLedConfig[i];
                // On any page other than AllInfo, only entries marked isSaveInfo are sent. The
                // read path clears the flag on every entry, so a page save right after a fresh
                // read sends none of them.
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || (temp.isSaveInfo))
                {
                    // Entries whose ID is above the current type's maximum are skipped without
                    // sending anything, so configs carried over from a type with more indicators
                    // are never written.
                    if (temp.ID <= MaxLEDStatusCount)
                    {
                        // The packet is the indicator ID, then the on/off selector, then the
                        // indicator bytes in the same order as they were read.
                        b_Array = new byte[2 + temp.UVlistConfig.Count];
                        b_Array[0] = temp.ID;
                        b_Array[1] = temp.OnOFFType;
                        Array.Copy(temp.UVlistConfig.ToArray(), 0, b_Array, 2, temp.UVlistConfig.Count);
                        if (HDLUDP.AddBufToSndList(ref b_Array, 0x201A, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            // Saves in this class mostly pass 20 to TimeBetwnNext, against 10
                            // after reads.
                            CommonFunction.TimeBetwnNext(20, this);
                            // The dirty flag is cleared only after the packet is accepted. On
                            // failure the method returns at once, and the remaining entries keep
                            // their flags for the next save.
                            myHotelLEDIndicatorStatus.myDryContactLedConfig[i].isSaveInfo = false;
                        }
                        else
                            return false;
                    }
                }
            }
            // This runs after the indicator list is saved and only for host types with
            // doorbell-status target support. It mirrors the read path.
            if (HotelHostDeviceTypeList.HotelHostWithDoorBellStatusTargetSetting.Contains(DeviceType))
                if (!myHotelLEDIndicatorStatus.SaveLedIndicatorTargets(PageIndex, this))
                    return false;

            return true;

        }
        #endregion
        #region 加載配置(Load)

        /// <summary>
        /// 讀取設備配置
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <returns></returns>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex, bool isReadTarget = true)
        {
            byte[] arayTmp = null;
            // The base read runs first for the same page and target flag. If it fails, nothing in
            // this class is requested.
            if (!base.ReadDeviceConfig(PageIndex, isReadTarget))
                return false;
            // Progress values climb through the method: 35 to 47 across the channel block, 57 to
            // 59 around doorbell and LED indicators, 60 to 65 for logic and seasonal settings, and
            // 100 at the end for RENVETO types only.
            OnProcess(35);
            // The channel block runs only for a full read or the IOU channel page, and inside it
            // only for RENVETO and RCU types. Other types go straight to the scene section.
            if ((PageIndex == DeviceReadPageDefine.AllInfo) || (PageIndex == DeviceReadPageDefine.IOUChannel))
            {
                if ((IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType)) || (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType)))
                {
                    arayTmp = null;
                    // The RENVETO and RCU families read broadcast and voltage with different
                    // commands and at different reply offsets. For RCU it is broadcast at 26 and
                    // voltage at 27; for the others, voltage is at 38.
                    int CMD_LOADCMD = 0x1802;
                    if (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType))
                        CMD_LOADCMD = 0x1806;
                    // No payload is sent: arayTmp is null going in and holds the reply afterwards,
                    // from which the fixed offsets are taken.
                    if (HDLUDP.AddBufToSndList(ref arayTmp, CMD_LOADCMD, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        if (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType))
                        {
                            BroadcastChannel = arayTmp[26];
                            VoltageType = arayTmp[27];
                        }
                        else
                        {
                            // Non-RCU types take only the voltage type from reply byte 38 and
                            // leave BroadcastChannel as it was before the read.
                            VoltageType = arayTmp[38];
                        }
                        // Any change notifications fired by the property setters above are
                        // cancelled by clearing the flag afterwards, so values just read are not
                        // treated as pending edits.
                        isSaveBroadcastChannel = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;
                    OnProcess(36);
                    // Only modules with voltage adjustment send this extra request. Reply byte 25
                    // becomes VoltageAdjust, and the matching dirty flag is then cleared so the
                    // value is not treated as an edit.
                    if (IOUDeviceTypeList.MS04HotelMixModulewithVotalge.Contains(DeviceType))
                    {
                        if (HDLUDP.AddBufToSndList(ref arayTmp, 0x3190, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            VoltageAdjust = arayTmp[25];
                            isSaveVoltageAdjust = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;
                    }

                    OnProcess(37);
                    // Channel objects up to MaxChannelCount are created or reused here, with their
                    // remarks read, before the curtain and channel-parameter reads that follow.
                    if (!ReadIOUChannelInfo())
                        return false;
                    OnProcess(38);
                    if (IOUDeviceTypeList.MS04HotelMixModulewithMinDimming.Contains(DeviceType)|| BusRCUDeviceTypeList.HDLRCUDeviceTypeWithMinDimmingLimitWhenCombinaMode.Contains(DeviceType))
                    {
                        // The minimum level used in combined dimming is read only for mix modules
                        // with that option and for RCU types listed for it.
                        if (!ReadChannelMinnumWhenComDiming())
                            return false;
                    }
                    OnProcess(39);
                    // The curtain count defaults to 1 and is set by model list. For RCU types it
                    // instead comes from the curtain-enable reply length: a length byte of 15
                    // means 4 curtains and 19 means 8. A default-config read always assumes 8.
                    byte m_CountTmp = 1;
                    // The two- and five-curtain mix modules take a fixed count without any
                    // request. RCU types ask the device, and the remaining RENVETO types keep the
                    // count of 1.
                    if (IOUDeviceTypeList.MS04HotelMixModulewithTwoCurtain.Contains(DeviceType))
                        m_CountTmp = 2;
                    else if (IOUDeviceTypeList.MS04HotelMixModulewithFiveCurtain.Contains(DeviceType))
                        m_CountTmp = 5;
                    else if (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType))
                    {
                        arayTmp = null;
                        if (HDLUDP.AddBufToSndList(ref arayTmp, 0x1F08, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                        {
                            // Any other length byte leaves the count at 1, so only the first
                            // curtain is created and read.
                            if (arayTmp[16] == 15)
                                m_CountTmp = 4;
                            else if (arayTmp[16] == 19)
                                m_CountTmp = 8;
                            if (isReadDefaultConfig)
                                m_CountTmp = 8;
                            // With a length byte of 19, for example, the loop runs eight times,
                            // and curtains 1 to 8 take their enable flags from bytes 25 to 32. A
                            // default-config read also runs eight times and reads whatever the
                            // reply holds at those offsets.
                            for (int i = 1; i <= m_CountTmp; i++)
                            {
                                CurtainChannel temp1 = new CurtainChannel(DeviceGuid, ProjectGuid);
                                // Objects created here are found again by LoopID in the run-time
                                // loop below, so each RCU curtain is built once and then filled.
                                if (myCurtainChannel.Where(p => p.LoopID == i).Count() > 0)
                                {
                                    temp1 = myCurtainChannel.Where(p => p.LoopID == i).FirstOrDefault();
                                }
                                else
                                {
                                    temp1.LoopID = i;
                                    myCurtainChannel.Add(temp1);
                                }
                                // Curtain enable flags start at reply byte 25, so curtain i is
                                // read from byte 24 + i.
                                temp1.FunctionEnable = arayTmp[24 + i];
                            }
                            // The enable flags were just applied, so the curtain-enable dirty flag
                            // is cleared before the per-curtain reads.
                            isSaveCurtainEnable = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;
                    }
                    // Curtains are looked up by LoopID and reused, so calling this repeatedly
                    // keeps one object per loop and does not append duplicates.
                    for (byte i = 1; i <= m_CountTmp; i++)
                    {
                        CurtainChannel temp1 = new CurtainChannel(DeviceGuid, ProjectGuid);
                        if (myCurtainChannel.Where(p => p.LoopID == i).Count() > 0)
                        {
                            temp1 = myCurtainChannel.Where(p => p.LoopID == i).FirstOrDefault();
                        }
                        else
                        {
                            temp1.LoopID = i;
                            myCurtainChannel.Add(temp1);
                        }
                        arayTmp = null;
                        // The run-time request carries the curtain number as its only byte.
                        // RENVETO types use 0xE800 and all other types use 0xE804, and both
                        // replies are parsed from bytes 26 and 27.
                        if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType))
                        {
                            arayTmp = new byte[1];
                            arayTmp[0] = i;

                            if (HDLUDP.AddBufToSndList(ref arayTmp, 0xE800, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                            {
                                // The run time is a big-endian 16-bit value taken from bytes 26
                                // and 27. For example, 0x01 and 0x2C give 300.
                                temp1.ForwardRunTime = arayTmp[26] * 0x100 + arayTmp[27];
                                // Reading the run time clears the curtain's run-time flag, marking
                                // the value as matching the device.
                                temp1.isSaveForwardRunTime = false;
                                CommonFunction.TimeBetwnNext(10, this);
                            }
                            else
                                return false;
                        }
                        else
                        {
                            arayTmp = new byte[1];
                            arayTmp[0] = i;
                            if (HDLUDP.AddBufToSndList(ref arayTmp, 0xE804, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                            {
                                temp1.ForwardRunTime = arayTmp[26] * 0x100 + arayTmp[27];
                                temp1.isSaveForwardRunTime = false;
                                CommonFunction.TimeBetwnNext(10, this);
                            }
                            else
                                return false;
                        }

                        // RCU types additionally read the on-delay and off-delay. Both replies
                        // carry the value in bytes 26 and 27.
                        if (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType))
                        {
                            arayTmp = new byte[1];
                            arayTmp[0] = i;
                            // The on-delay uses 0xE805 and the off-delay uses 0xE809. Each sends
                            // the curtain number as its only request byte and is parsed big-endian
                            // like the run time, so bytes 0x00 and 0x0A give 10.
                            if (HDLUDP.AddBufToSndList(ref arayTmp, 0xE805, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                            {
                                temp1.ForwardOnDelay = arayTmp[26] * 0x100 + arayTmp[27];
                                temp1.isSaveForwardRunTime = false;
                                CommonFunction.TimeBetwnNext(10, this);
                            }
                            else
                                return false;
                            arayTmp = new byte[1];
                            arayTmp[0] = i;
                            if (HDLUDP.AddBufToSndList(ref arayTmp, 0xE809, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                            {
                                temp1.ForwardOFFDelay = arayTmp[26] * 0x100 + arayTmp[27];//OFFDelayTime
                                temp1.isSaveForwardRunTime = false;
                                CommonFunction.TimeBetwnNext(10, this);
                            }
                            else
                                return false;
                        }
                        if ((IOUDeviceTypeList.MS04HotelMixModuleWithLockMode.Contains(DeviceType)) || (BusRCUDeviceTypeList.HDLRCUDeviceWithCurtainLeaveModeSetting.Contains(DeviceType)))
                        {
                            // Leave-mode status is read per curtain for lock-mode mix modules and
                            // for RCU types with the leave-mode setting. A failure stops the whole
                            // read.
                            if (!temp1.ReadLeaveModeStatus(this))
                                return false;
                        }
                    }
                    OnProcess(40);
                    // Non-RCU types read the curtain enable flags only after the curtain objects
                    // exist, because the flags are applied to whatever is in the list by LoopID.
                    // RCU types already read them above, before building the list.
                    if (!BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType))
                    {
                        // For non-RCU types, the enable request is sent after all curtain objects
                        // exist, so the flags land on every curtain created above.
                        arayTmp = null;
                        if (HDLUDP.AddBufToSndList(ref arayTmp, 0x1F08, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            // The list is copied with ToList before ForEach, and each curtain
                            // takes byte 24 + LoopID. With curtains 1 and 2, the flags come from
                            // bytes 25 and 26.
                            myCurtainChannel.ToList().ForEach(t => t.FunctionEnable = arayTmp[24 + t.LoopID]);
                            isSaveCurtainEnable = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;
                    }
                    OnProcess(41);
                    // Minimum, maximum level, on-delay, maximum limit and protect delay are read
                    // in this order, and the save path writes them in the same order. Any failure
                    // returns false without reading the rest.
                    if (!ReadMinimum())
                        return false;
                    OnProcess(42);
                    if (!ReadMaxLevel())
                        return false;
                    OnProcess(43);
                    if (!ReadOnDelay())
                        return false;
                    OnProcess(44);
                    if (!ReadMaxLimit())
                        return false;
                    OnProcess(45);
                    if (!ReadProtectDelay())
                        return false;
                    OnProcess(46);
                    // Stair-light enable and run time are read only for types with stair-light
                    // support, enable first.
                    if (IOUDeviceTypeList.IOUwithStairLight.Contains(DeviceType)|| BusRCUDeviceTypeList.HDLRCUDeviceTypeHasStairLists.Contains(DeviceType))
                    {
                        if (!ReadStairEnable())
                            return false;
                        if (!ReadStairRuntime())
                            return false;
                    }
                    // The single HVAC function is created if it is missing before any of its
                    // reads, so index 0 is always present here.
                    if (BusRCUDeviceTypeList.HDLRCUDeviceTypeHasHVACLists.Contains(DeviceType))
                    {
                        AddHVACFunction();
                        HVACFunction hVACFunction = myHVAC.myHVACFunction[0];
                        // Thirteen HVAC reads run in a fixed order on the function at index 0,
                        // each given this device for addressing. The first failure returns false,
                        // and progress 47 is reported only after all of them succeed.
                        if (!hVACFunction.ReadTemperatureType(this))
                            return false;
                        if (!hVACFunction.ReadACSpeedAndModeChoose(this))
                            return false;
                        if (!hVACFunction.ReadPanelTemperatureRange(this))
                            return false;
                        if (!hVACFunction.ReadACSavePowerAndSwing(this))
                            return false;
                        if (!hVACFunction.ReadCurrentStatus(this))
                            return false;
                        if (!hVACFunction.ReadHVACRelayStatus(this))
                            return false;
                        if (!hVACFunction.ReadHVACCompressorDelay(this))
                            return false;
                        if (!hVACFunction.ReadHVACHostFunction(this))
                            return false;
                        if (!hVACFunction.ReadHVACHeatProtection(this))
                            return false;
                        if (!hVACFunction.ReadHVACProtectionInterval(this))
                            return false;
                        if (!hVACFunction.ReadHVACCoolMode(this))
                            return false;
                        if (!hVACFunction.ReadHVACCoolModeRealyRestore(this))
                            return false;
                        if (!hVACFunction.ReadyHVACOperationComplexModeConfig(this))
                            return false;
                        OnProcess(47);
                    }
                }
            }
            // The scene and area reads are skipped entirely for RENVETO models without scenes.
            // The total-area read runs only on the pages that show channels or scenes.
            if (!IOUDeviceTypeList.RENVETOIouWithoutSceneDeviceType.Contains(DeviceType))
            {
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || (PageIndex == DeviceReadPageDefine.IOUChannel) || (PageIndex == DeviceReadPageDefine.GloadScene))
                {
                    if (!ReadTotalArea())
                        return false;
                }
                // The scene read runs for every page, receiving the page index and 47 as its
                // progress start. The total-area read above is limited to three pages.
                if (!ReadSceneInfo(PageIndex, 47))
                    return false;
            }
            OnProcess(57);
            // Types with HVAC or with a doorbell read their shared enable packet here, on a full
            // read, the channel page or the doorbell page.
            if ((BusRCUDeviceTypeList.HDLRCUDeviceTypeHasHVACLists.Contains(DeviceType)) || (BusRCUDeviceTypeList.HDLRCUhasDoorbellDeviceTypeLists.Contains(DeviceType)))
            {
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || (PageIndex == DeviceReadPageDefine.IOUChannel) || (PageIndex == DeviceReadPageDefine.IOUDoorbellPage))
                {
                    arayTmp = null;
                    // One reply carries both enable flags: byte 26 is HVAC and byte 27 is the
                    // doorbell. The doorbell button is created first so that index 0 exists.
                    if (HDLUDP.AddBufToSndList(ref arayTmp, 0x1708, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        if (BusRCUDeviceTypeList.HDLRCUDeviceTypeHasHVACLists.Contains(DeviceType))
                        {
                            AddHVACFunction();
                            // The HVAC byte is applied only for HVAC types. A doorbell-only type
                            // receives byte 26 but ignores it.
                            myHVAC.myHVACFunction[0].FunctionEnable = arayTmp[26];
                        }
                        AddDoorbellButton();
                        // AddDoorbellButton is called for every type that reaches this block,
                        // including HVAC types without a doorbell, so those types also end up with
                        // one button holding byte 27.
                        myAdditionalNormalPanle.myButtonList[0].FunctionEnable = arayTmp[27];
                        isSaveHVACAndDoorbellEnable = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;
                }
            }
            if ((PageIndex == DeviceReadPageDefine.AllInfo) || (PageIndex == DeviceReadPageDefine.IOUDoorbellPage))
            {
                // The please-wait read is called for every type on these pages and applies its own
                // type checks. For types outside them, it returns true without sending a request.
                if (!ReadPleaseWaitDelay(PageIndex))
                    return false;
                if ((IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType)) || (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType)))
                {
                    // LED indicator configs and targets are read only for RENVETO and RCU types,
                    // after the please-wait delay.
                    if (!ReadLedStatusInfo())
                        return false;
                    OnProcess(58);
                    if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType))
                    {
                        arayTmp = null;
                        // RENVETO types read the doorbell run time from reply byte 25 of 0x1F22,
                        // after the LED indicators.
                        if (HDLUDP.AddBufToSndList(ref arayTmp, 0x1F22, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            DoorBellRunTime = arayTmp[25];
                            // Run times above 100 are treated as invalid. They are reset to 0 and
                            // marked for saving, so the next save writes the corrected value back
                            // to the device.
                            if (DoorBellRunTime <= 100)
                                isSaveDoorBellRunTime = false;
                            else
                            {
                                DoorBellRunTime = 0;
                                isSaveDoorBellRunTime = true;
                            }
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;
                    }
                    if (BusRCUDeviceTypeList.HDLRCUhasDoorbellDeviceTypeLists.Contains(DeviceType))
                    {
                        // Button mode is read once, for index 0, before the per-button loop. With
                        // the single button created by AddDoorbellButton, the loop then runs once.
                        if (!myAdditionalNormalPanle.ReadButtonMode(0))
                            return false;
                        for (int i = 0; i < myAdditionalNormalPanle.myButtonList.Count; i++)
                        {
                            ButtonBasic buttonBasic = myAdditionalNormalPanle.myButtonList[i];
                            // Remark, mechanics delay and targets are read in this order for each
                            // button. Any failure ends the device read, with the earlier buttons
                            // already filled.
                            if (!buttonBasic.ReadRemark(this))
                                return false;
                            if (!buttonBasic.ReadMechanicsModeDelay(this))
                                return false;
                            buttonBasic.KeyTargets.Clear();
                            if (!buttonBasic.ReadRCUDoorbellTargets(this, 1, 5))
                                return false;
                            // Mode 14 doorbell buttons use a second target range, 6 to 10, in
                            // addition to targets 1 to 5. The target list is cleared first, so
                            // both ranges append to an empty list.
                            if (buttonBasic.Mode == 14)
                            {
                                if (!buttonBasic.ReadRCUDoorbellTargets(this, 6, 10))
                                    return false;
                            }
                        }
                    }

                    OnProcess(59);
                }
            }

            OnProcess(60);
            // Logic and seasonal settings are read only on the full read or the logic page. Device
            // addressing is copied into the logic object before its first request.
            if ((PageIndex == DeviceReadPageDefine.AllInfo) || (PageIndex == DeviceReadPageDefine.RCULogicPage))
            {
                if (IOUDeviceTypeList.IOUDeviceTypeWithLogic.Contains(DeviceType) || BusRCUDeviceTypeList.HDLRCUDeviceTypeWithLogic.Contains(DeviceType))
                {
                    SetmyLogic();
                    // Five logic reads run in this order before the block names: system time,
                    // system time broadcast, equipment enable, power-on trigger and ReadUVRestore.
                    // The first failure ends the whole device read.
                    if (!myLogic.mySystemTime.ReaSystemTime(this))
                        return false;
                    if (!myLogic.ReadSystemTimeBroadcast())
                        return false;
                    if (!myLogic.ReadEquipmentEnable())
                        return false;
                    if (!myLogic.ReadPowerOnTrigger())
                        return false;
                    if (!myLogic.ReadUVRestore())
                        return false;
                    OnProcess(61);
                    if (!myLogic.ReadAllBlockName(false))
                        return false;
                    // Block names are read with false. Block info is then requested with AllInfo
                    // rather than PageIndex, and with 61 as its progress start.
                    if (!myLogic.ReadBlockInfo(DeviceReadPageDefine.AllInfo, 61))
                        return false;
                    OnProcess(62);
                    if (BusRCUDeviceTypeList.HDLRCUDeviceWithLogicUVRemark.Contains(DeviceType))
                    {
                        // The UV list is an extra read only for RCU types in
                        // HDLRCUDeviceWithLogicUVRemark, with progress starting at 63.
                        if (!myLogic.ReadUVList(63))
                            return false;
                    }        
                }
                // Seasonal reads do not depend on the logic check, so a type can have seasonal
                // support without logic. The basic values come first, the extended modes and fan
                // speeds only for the listed newer types, then the five event targets.
                if (IOUDeviceTypeList.IOUDeviceTypeWithSeasonalDeviceType.Contains(DeviceType) || BusRCUDeviceTypeList.HDLRCUDeviceWithSeasonTemperatureSetting.Contains(DeviceType))
                {
                    if (!mySeasonalSetting.ReadSeasonalInfo(this))
                        return false;
                    if (IOUDeviceTypeList.IOUDeviceTypeWithSeasonalMoreInfoDeviceType.Contains(DeviceType) || BusRCUDeviceTypeList.HDLRCUDeviceWithSeasonTemperatureSettingNew.Contains(DeviceType))
                        if (!mySeasonalSetting.ReadSeasonalMoreInfo(this))
                            return false;
                    OnProcess(64);
                    // Targets are read last, and ReadTargetInfo clears the list before refilling
                    // it.
                    if (!mySeasonalSetting.ReadTargetInfo(this))
                        return false;
                    OnProcess(65);
                }
            }
            // RCU types skip the remark-and-pages read. The 100% progress mark is raised only for
            // RENVETO types.
            if (!BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType))
                if (!ReadDeviceRemarkAddSetReadPages(PageIndex, false))
                    return false;
            if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType))
                OnProcess(100);
            arayTmp = null;
            return true;
        }
        #endregion
        #region 保存的規則(Save)

        /// <summary>
        /// 保存設備配置
        /// </summary>
        /// <returns></returns>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            byte[] arayTmp = null;
            // The save packet for broadcast and voltage is always 14 bytes long, whatever the
            // type. RCU puts broadcast and voltage in the first two bytes, and every type also
            // writes voltage at index 13.
            byte byteCurtainChannel = 12;
            // The base save runs first. If it fails, the method returns false before any
            // IOU-specific packet is sent, and isDeviceInfoChanged stays as it was.
            if (!base.SaveDeviceConfig(PageIndex))
                return false;
            OnProcess(45);
            // Worked case: an RCU type with BroadcastChannel 3 and VoltageType 1 sends 3, 1, then
            // eleven zeros, then 1 at index 13. A non-RCU type sends thirteen zeros followed by
            // VoltageType.
            if ((PageIndex == DeviceReadPageDefine.AllInfo) || (isSaveBroadcastChannel))
            {
                int CMD_SAVECMD = 0x1804;
                // RCU types save with 0x1808 and the other types with 0x1804, matching the 0x1806
                // and 0x1802 reads.
                if (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType))
                    CMD_SAVECMD = 0x1808;
                arayTmp = new byte[byteCurtainChannel + 2];
                if (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType))
                {
                    arayTmp[0] = BroadcastChannel;
                    arayTmp[1] = VoltageType;
                }
                arayTmp[13] = VoltageType;
                if (HDLUDP.AddBufToSndList(ref arayTmp, CMD_SAVECMD, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    CommonFunction.TimeBetwnNext(20, this);
                    isSaveBroadcastChannel = false;
                }
                else
                    return false;
            }
            // The voltage adjustment goes out as one byte with 0x3192, only for voltage-capable
            // mix modules, on a full save or when its flag is set.
            if (IOUDeviceTypeList.MS04HotelMixModulewithVotalge.Contains(DeviceType))
            {
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || (isSaveVoltageAdjust))
                {
                    arayTmp = new byte[1];
                    arayTmp[0] = VoltageAdjust;
                    if (HDLUDP.AddBufToSndList(ref arayTmp, 0x3192, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        CommonFunction.TimeBetwnNext(20, this);
                        isSaveVoltageAdjust = false;
                    }
                    else
                        return false;
                }
            }
            OnProcess(46);
            // Unlike the read, this block is not tied to the channel page. On any page, each item
            // below is sent if its own dirty flag is set, and on AllInfo everything is sent.
            if ((IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType)) || (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType)))
            {
                foreach (LightBasic temp in myLightDimmerList)
                {
                    if ((PageIndex == DeviceReadPageDefine.AllInfo) || (temp.isSaveName))
                    {
                        // Channel remarks are written one channel at a time. The first failure
                        // stops the save, with the earlier remarks already written.
                        if (!SaveChannelReamrk(temp))
                            return false;
                    }
                }
                OnProcess(47);
                // The five channel-parameter saves follow the read order, each gated by its own
                // flag.
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || (isSaveMinimum))
                    if (!SaveMinimum())
                        return false;
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || (isSaveMaxLevel))
                    if (!SaveMaxLevel())
                        return false;
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || (isSaveOnDelay))
                    if (!SaveOnDelay())
                        return false;
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || (isSaveMaxLimit))
                    if (!SaveMaxLimit())
                        return false;
                OnProcess(48);
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || (isSaveProtectDelay))
                    if (!SaveProtectDelay())
                        return false;
                if (IOUDeviceTypeList.MS04HotelMixModulewithMinDimming.Contains(DeviceType) || BusRCUDeviceTypeList.HDLRCUDeviceTypeWithMinDimmingLimitWhenCombinaMode.Contains(DeviceType))
                {
                    if ((PageIndex == DeviceReadPageDefine.AllInfo) || (isSaveMinnumWhenComDimming))
                        if (!SaveChannelMinnumWhenComDiming())
                            return false;
                }
                OnProcess(49);
                if (IOUDeviceTypeList.IOUwithStairLight.Contains(DeviceType) || BusRCUDeviceTypeList.HDLRCUDeviceTypeHasStairLists.Contains(DeviceType))
                {
                    // Enable and run time are gated by separate flags, so a page save can send
                    // either one alone.
                    if ((PageIndex == DeviceReadPageDefine.AllInfo) || (isSaveStairEnable))
                    {
                        if (!SaveStairEnable())
                            return false;
                    }
                    if ((PageIndex == DeviceReadPageDefine.AllInfo) || (isSaveStairAutoOFFDelay))
                    {
                        if (!SaveStairRuntime())
                            return false;
                    }
                }
                OnProcess(50);
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || (isSaveCurtainEnable))
                {
                    // The packet is indexed by LoopID. With curtains 1 to 4 and flags 1, 0, 1, 1,
                    // it is the four bytes 1, 0, 1, 1.
                    arayTmp = new byte[myCurtainChannel.Count];
                    // RCU devices with at most one curtain object still send an 8-byte enable
                    // packet, so the device always receives a full-length frame. Each flag is
                    // placed at LoopID - 1, so a LoopID of 0, or one past the array length, throws
                    // here.
                    if ((BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType)) && (myCurtainChannel.Count <= 1))
                    {
                        arayTmp = new byte[8];
                    }
                    foreach (CurtainChannel temp in myCurtainChannel)
                    {
                        arayTmp[temp.LoopID - 1] = temp.FunctionEnable;
                    }
                    if (HDLUDP.AddBufToSndList(ref arayTmp, 0x1F20, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        isSaveCurtainEnable = false;

                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                        return false;
                }
                foreach (CurtainChannel temp in myCurtainChannel)
                {
                    // Each curtain's run time is written with 0xE802 for every type, while the
                    // read used 0xE800 or 0xE804 depending on the type. The payload is the loop
                    // number, then the high and low bytes.
                    if ((PageIndex == DeviceReadPageDefine.AllInfo) || (temp.isSaveForwardRunTime))
                    {
                        arayTmp = new byte[3];
                        arayTmp[0] = (byte)temp.LoopID;
                        // Run times are split into a high byte and a low byte, for example 300
                        // becomes 1 and 44. Values of 65536 or more make Convert.ToByte throw on
                        // the high byte.
                        arayTmp[1] = Convert.ToByte(temp.ForwardRunTime / 256);
                        arayTmp[2] = Convert.ToByte(temp.ForwardRunTime % 256);
                        if (HDLUDP.AddBufToSndList(ref arayTmp, 0xE802, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            temp.isSaveForwardRunTime = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                    // RCU types also write the on-delay with 0xE807 and the off-delay with 0xE80B.
                    // Each is gated by its own flag and split the same way, so an off-delay of 10
                    // becomes 0, 10.
                    if (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType))
                    {
                        if ((PageIndex == DeviceReadPageDefine.AllInfo) || (temp.isSaveForwardOnDelay))
                        {
                            arayTmp = new byte[3];
                            arayTmp[0] = (byte)temp.LoopID;
                            arayTmp[1] = Convert.ToByte(temp.ForwardOnDelay / 256);
                            arayTmp[2] = Convert.ToByte(temp.ForwardOnDelay % 256);
                            if (HDLUDP.AddBufToSndList(ref arayTmp, 0xE807, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                            {
                                temp.isSaveForwardOnDelay = false;
                                CommonFunction.TimeBetwnNext(20, this);
                            }
                            else
                                return false;
                        }
                        if ((PageIndex == DeviceReadPageDefine.AllInfo) || (temp.isSaveForwardOFFDelay))
                        {
                            arayTmp = new byte[3];
                            arayTmp[0] = (byte)temp.LoopID;
                            arayTmp[1] = Convert.ToByte(temp.ForwardOFFDelay / 256);
                            arayTmp[2] = Convert.ToByte(temp.ForwardOFFDelay % 256);
                            if (HDLUDP.AddBufToSndList(ref arayTmp, 0xE80B, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                            {
                                temp.isSaveForwardOFFDelay = false;
                                CommonFunction.TimeBetwnNext(20, this);
                            }
                            else
                                return false;
                        }
                    }
                    if ((IOUDeviceTypeList.MS04HotelMixModuleWithLockMode.Contains(DeviceType)) || (BusRCUDeviceTypeList.HDLRCUDeviceWithCurtainLeaveModeSetting.Contains(DeviceType)))
                    {
                        // Leave-mode status is saved by each curtain itself, which receives the
                        // page index and this device.
                        if (!temp.SaveLeaveModeStatus(PageIndex, this))
                            return false;
                    }
                }
                OnProcess(51);
                if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType))
                {
                    // A doorbell run time that the read path corrected to 0 has its flag set, so
                    // even a doorbell page save writes the 0 back.
                    if ((PageIndex == DeviceReadPageDefine.AllInfo) || (isSaveDoorBellRunTime))
                    {
                        arayTmp = new byte[1];
                        arayTmp[0] = DoorBellRunTime;
                        if (HDLUDP.AddBufToSndList(ref arayTmp, 0x1F24, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            CommonFunction.TimeBetwnNext(20, this);
                            isSaveDoorBellRunTime = false;
                        }
                        else
                            return false;
                    }
                }
                OnProcess(52);
                if (BusRCUDeviceTypeList.HDLRCUhasDoorbellDeviceTypeLists.Contains(DeviceType))
                {
                    // The panel helper runs before the button mode and the buttons are saved, as
                    // it does before AddDoorbellButton adds a button in the read path.
                    SetmyAdditionalNormalPanle();
                    if ((PageIndex == DeviceReadPageDefine.AllInfo) || (myAdditionalNormalPanle.isSaveButtonMode))
                    {
                        if (!myAdditionalNormalPanle.SaveButtonMode(0))
                            return false;
                    }
                    for (int i = 0; i < myAdditionalNormalPanle.myButtonList.Count; i++)
                    {
                        ButtonBasic buttonBasic = myAdditionalNormalPanle.myButtonList[i];
                        if ((PageIndex == DeviceReadPageDefine.AllInfo) || (buttonBasic.isSaveName))
                        {
                            if (!buttonBasic.SaveRemark(this))
                                return false;
                        }
                        if ((PageIndex == DeviceReadPageDefine.AllInfo) || (buttonBasic.isSaveOFFDelay))
                        {
                            if (!buttonBasic.SaveMechanicsModeDelay(this))
                                return false;
                        }
                        // Doorbell target saves get the page index for every button and are not
                        // gated here, unlike remark and delay.
                        if (!buttonBasic.SaveRCUDoorbellTargets(this, PageIndex))
                            return false;
                    }
                }

                OnProcess(53);
                // LED indicator configs and targets are saved inside the RENVETO and RCU block,
                // matching the type gate of the read path. Entries above MaxLEDStatusCount are
                // skipped there.
                if (!SaveLedStatusInfo(PageIndex))
                    return false;
                OnProcess(54);
                // The please-wait save applies the same type checks as its read, so other types
                // pass through with true.
                if (!SavePleaseWaitDelay(PageIndex))
                    return false;
                OnProcess(55);
            }

            if ((BusRCUDeviceTypeList.HDLRCUDeviceTypeHasHVACLists.Contains(DeviceType)) || (BusRCUDeviceTypeList.HDLRCUhasDoorbellDeviceTypeLists.Contains(DeviceType)))
            {
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || (isSaveHVACAndDoorbellEnable))
                {
                    // For example, an HVAC enable of 1 and a doorbell enable of 0 go out as the
                    // two bytes 1 and 0 with command 0x170A, mirroring offsets 26 and 27 of the
                    // read.
                    arayTmp = new byte[2];
                    // Either enable flag stays 0 when its object does not exist, so a type with a
                    // doorbell but no HVAC still sends a 2-byte packet.
                    if (myHVAC.myHVACFunction.Count > 0)
                        arayTmp[0] = myHVAC.myHVACFunction[0].FunctionEnable;
                    if (myAdditionalNormalPanle.myButtonList.Count > 0)
                        arayTmp[1] = myAdditionalNormalPanle.myButtonList[0].FunctionEnable;
                    if (HDLUDP.AddBufToSndList(ref arayTmp, 0x170A, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        CommonFunction.TimeBetwnNext(20, this);
                        isSaveHVACAndDoorbellEnable = false;
                    }
                    else
                        return false;
                }
            }
            OnProcess(55);
            // Device addressing is copied into the HVAC object before its saves, so the packets go
            // to the current subnet and device ID. For HVAC types, the function at index 0 must
            // already exist from an earlier read or from AddHVACFunction; otherwise this indexing
            // throws.
            SetHVACSubnetIDAndDeviceID();
            if (BusRCUDeviceTypeList.HDLRCUDeviceTypeHasHVACLists.Contains(DeviceType))
            {
                // The first four HVAC saves are gated here by their own flags. The next seven
                // receive PageIndex instead, and the relay and current-status saves come last.
                HVACFunction hVACFunction = myHVAC.myHVACFunction[0];
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || (hVACFunction.isSaveTemperatureType))
                    if (!hVACFunction.SaveTemperatureType(this))
                        return false;
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || (hVACFunction.isSaveSpeedAndModeChoose))
                    if (!hVACFunction.SaveACSpeedAndModeChoose(this))
                        return false;
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || (hVACFunction.isSaveTemperatureRange))
                    if (!hVACFunction.SavePanelTemperatureRange(hVACFunction.TemperatureType, this))
                        return false;
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || (hVACFunction.isSavePowerAndSwing))
                    if (!hVACFunction.SaveACSavePowerAndSwing(this))
                        return false;
                // These seven saves receive the page index and this device, and they are called on
                // every page.
                if (!hVACFunction.SaveHVACCompressorDelay(PageIndex, this))
                    return false;
                if (!hVACFunction.SaveHVACHostFunction(PageIndex, this))
                    return false;
                if (!hVACFunction.SaveHVACHeatProtection(PageIndex, this))
                    return false;
                if (!hVACFunction.SaveHVACProtectionInterval(PageIndex, this))
                    return false;
                if (!hVACFunction.SaveHVACCoolMode(PageIndex, this))
                    return false;
                if (!hVACFunction.SaveHVACCoolModeRealyRestore(PageIndex, this))
                    return false;
                if (!hVACFunction.SaveHVACOperationComplexModeConfig(PageIndex, this))
                    return false;
                // The relay-status and current-status saves ignore their return values, so a
                // failed send here does not abort the rest of the save.
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || (hVACFunction.isSaveRelayTestStatus))
                    hVACFunction.SaveHVACRelayStatus(this);
                hVACFunction.SaveCurrentStatus(this);
                OnProcess(56);
            }
            if (!IOUDeviceTypeList.RENVETOIouWithoutSceneDeviceType.Contains(DeviceType))
            {
                // Total-area and scene saves run on every page with the page index passed through,
                // whereas the read limits the total-area read to three pages.
                if (!SaveTotalArea(PageIndex))
                    return false;
                if (!SaveSceneInfo(PageIndex, 56))
                    return false;
                OnProcess(66);
            }
            if (IOUDeviceTypeList.IOUDeviceTypeWithLogic.Contains(DeviceType) || BusRCUDeviceTypeList.HDLRCUDeviceTypeWithLogic.Contains(DeviceType))
            {
                // Addressing is copied into the logic object again before its saves, so logic
                // packets use the device's identity at save time.
                SetmyLogic();
                // The system-time save receives the page index, this device and true. The other
                // logic saves receive only the page index.
                if (!myLogic.mySystemTime.SaveSystemTime(PageIndex, this, true))
                    return false;
                if (!myLogic.SaveSystemTimeBroadcast(PageIndex))
                    return false;
                if (!myLogic.SaveEquipmentEnable(PageIndex))
                    return false;
                if (!myLogic.SavePowerOnTrigger(PageIndex))
                    return false;
                if (!myLogic.SaveUVRestore(PageIndex))
                    return false;
                OnProcess(66);
                // Block info is saved with the real page index and progress 66, unlike the read,
                // which passes AllInfo.
                if (!myLogic.SaveBlockInfo(PageIndex, 66))
                    return false;
                OnProcess(67);
                // The UV list save mirrors its read for the same RCU list, with progress starting
                // at 67.
                if (BusRCUDeviceTypeList.HDLRCUDeviceWithLogicUVRemark.Contains(DeviceType))
                {
                    if (!myLogic.SaveUVList(PageIndex, 67))
                        return false;
                }

                // Seasonal settings are saved only inside the logic branch, so a type that has
                // seasonal support but no logic never writes them, even though the read path reads
                // them.
                if (IOUDeviceTypeList.IOUDeviceTypeWithSeasonalDeviceType.Contains(DeviceType) || BusRCUDeviceTypeList.HDLRCUDeviceWithSeasonTemperatureSetting.Contains(DeviceType))
                {
                    if (!mySeasonalSetting.SaveSeasonalInfo(PageIndex, this))
                        return false;
                    if (IOUDeviceTypeList.IOUDeviceTypeWithSeasonalMoreInfoDeviceType.Contains(DeviceType) || BusRCUDeviceTypeList.HDLRCUDeviceWithSeasonTemperatureSettingNew.Contains(DeviceType))
                        if (!mySeasonalSetting.SaveSeasonalMoreInfo(PageIndex, this))
                            return false;
                    OnProcess(77);
                    if (!mySeasonalSetting.SaveTargetInfo(PageIndex, this))
                        return false;
                    OnProcess(78);
                }
            }
            arayTmp = null;
            // Reaching this point means every step succeeded, so the device is marked as
            // unchanged. Any earlier failure returns without clearing it.
            isDeviceInfoChanged = false;
            // As in the read, only RENVETO types report 100 here. Other types leave progress at
            // the last value reported above.
            if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType))
                OnProcess(100);
            return true;

        }

        #endregion
        #region 讀取PleaseWaitDelay
        /// <summary>
        /// The read and the save of the delay apply the same two type checks. The value is a
        /// big-endian 16-bit number from reply bytes 25 and 26: for example, 0x0E and 0x10 give
        /// 3600, which is still accepted, while 0x0E and 0x11 give 3601, which is reset to 0.
        /// </summary>
        public bool ReadPleaseWaitDelay(DeviceReadPageDefine PageIndex)
        {
            if ((BusRCUDeviceTypeList.HDLRCUhasDoorbellDeviceTypeLists.Contains(DeviceType)) || (HotelHostDeviceTypeList.HotelHostWithDoorBellSetting.Contains(DeviceType)))
            {
                // Second-generation host modules skip this read and write entirely, even when they
                // support doorbell settings.
                if (!HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    byte[] arayTmp = null;
                    // The request carries no payload; the reply array comes back through the ref
                    // argument.
                    if (HDLUDP.AddBufToSndList(ref arayTmp, 0xDA4D, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        //注意：PleaseWaitDelay 就是signal from Host time
                        myHotelLEDIndicatorStatus.PleaseWaitDelay = arayTmp[25] * 0x100 + arayTmp[26];
                        // Values above 3600 are treated as invalid. They are reset to 0 and
                        // flagged, so the next save rewrites them.
                        if (myHotelLEDIndicatorStatus.PleaseWaitDelay > 3600)
                        {
                            myHotelLEDIndicatorStatus.PleaseWaitDelay = 0;
                            myHotelLEDIndicatorStatus.isSavePleaseWaitDelay = true;
                        }
                        else
                        {
                            myHotelLEDIndicatorStatus.isSavePleaseWaitDelay = false;
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;
                }
            }
            return true;
        }
        #endregion
        #region 保存PleaseWaitDelay
        /// <summary>
        /// Writes PleaseWaitDelay as high and low bytes with 0xDA4F, for example 3600 as 14 and 16,
        /// on a full save or when its flag is set. This save passes 50 to TimeBetwnNext rather than
        /// 20.
        /// </summary>
        public bool SavePleaseWaitDelay(DeviceReadPageDefine PageIndex)
        {
            if ((BusRCUDeviceTypeList.HDLRCUhasDoorbellDeviceTypeLists.Contains(DeviceType)) || (HotelHostDeviceTypeList.HotelHostWithDoorBellSetting.Contains(DeviceType)))
            {
                if (!HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    if ((PageIndex == DeviceReadPageDefine.AllInfo) || myHotelLEDIndicatorStatus.isSavePleaseWaitDelay)
                    {
                        byte[] arayTmp = new byte[2];
                        //注意：PleaseWaitDelay 就是signal from Host time
                        arayTmp[0] = Convert.ToByte(myHotelLEDIndicatorStatus.PleaseWaitDelay / 256);
                        arayTmp[1] = Convert.ToByte(myHotelLEDIndicatorStatus.PleaseWaitDelay % 256);
                        if (HDLUDP.AddBufToSndList(ref arayTmp, 0xDA4F, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                        {
                            myHotelLEDIndicatorStatus.isSavePleaseWaitDelay = false;
                            CommonFunction.TimeBetwnNext(50, this);
                        }
                        else
                            return false;
                    }
                }
            }
            return true;
        }
        #endregion
        #region MyIOU 设置通道参数
        public bool ReadIOUChannelInfo(bool isReadRemark = true)
        {
            // Every channel up to MaxChannelCount is guaranteed to have an object. Channels 1 and
            // 2 on RENVETO types, and channels 18 to 21 on RCU types, are created as dimmers; all
            // others are relays. Existing objects keep their original type.
            for (byte i = 1; i <= MaxChannelCount; i++)
            {
                LightBasic temp = null;
                if (myLightDimmerList.Count > 0 && myLightDimmerList.Where(p => p.LoopID == i).Count() > 0)
                {
                    temp = myLightDimmerList.Where(p => p.LoopID == i).FirstOrDefault();
                }
                else
                {
                    // For an RCU type with a MaxChannelCount of 21, new channels 1 to 17 become
                    // relays and 18 to 21 become dimmers. For RENVETO types, only new channels 1
                    // and 2 become dimmers.
                    temp = new LightRelay(DeviceGuid, ProjectGuid);
                    // The loop counter is a byte, so if MaxChannelCount were 255 the condition i
                    // <= 255 would never become false.
                    if ((IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType) && i <= 2) || (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType) && i >= 18 && (i <= 21)))
                    {
                        temp = new LightDimmer(DeviceGuid, ProjectGuid);
                    }
                    temp.LoopID = i;
                    myLightDimmerList.Add(temp);
                }
                // With isReadRemark false, the method only makes sure the channel objects exist
                // and sends no requests, so it returns true.
                if (isReadRemark)
                    if (!ReadChannelRemark(temp))
                        return false;
            }
            return true;
        }
        #endregion
        /// <summary>
        /// These are the seasonal temperature presets: summer and winter values for three scenes,
        /// plus mode and fan speed for each, and five event targets. Changes to basic and extended
        /// values are reported under separate group names, so listeners can tell which command
        /// needs resending.
        /// </summary>
        [Serializable]
        public class SeasonalSetting : INotifyPropertyChanged
        {
            /// <summary>
            /// The subscription to Targets is made at construction, so every target added later,
            /// including those from ReadTargetInfo, is hooked by Targets_CollectionChanged.
            /// </summary>
            public SeasonalSetting()
            {
                Targets.CollectionChanged += Targets_CollectionChanged;
            }

            /// <summary>
            /// Only added targets get a change subscription. Clear and remove do not unsubscribe,
            /// so cleared targets stay hooked.
            /// </summary>
            private void Targets_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                // Only Add events are handled. For each new item that is a ControlTargets, the
                // handler subscribes to its changes.
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item != null)
                        {
                            if (item is ControlTargets)
                            {
                                (item as ControlTargets).PropertyChanged += Targets_PropertyChanged;
                                // The notification is raised once per added item, with that item
                                // as sender, so a ReadTargetInfo pass that adds five targets
                                // raises five Targets notifications.
                                NotifyPropertyChanged(item, "Targets");
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Any change inside a target is re-raised under the single name Targets, with the
            /// changed target as sender.
            /// </summary>
            private void Targets_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged(sender, "Targets");
            }

            /// <summary>
            /// A public field rather than a property. ReadTargetInfo clears it and refills it with
            /// IDs 0xA0 to 0xA4, and SaveTargetInfo walks it by index.
            /// </summary>
            public ObservableCollection<ControlTargets> Targets = new ObservableCollection<ControlTargets>();
            byte _Enable;
            /// <summary>
            /// Enable and the six summer and winter values below are reported as SeasonalInfo,
            /// matching the single 0x19F9 packet that saves them. The mode and fan-speed properties
            /// report SeasonalMoreInfo, matching the 0x1A06 packet.
            /// </summary>
            public byte Enable
            {
                set
                {
                    _Enable = value;
                    NotifyPropertyChanged(_Enable, "SeasonalInfo");
                }
                get
                {
                    return _Enable;
                }
            }


            byte _SummerEnergySave;
            public byte SummerEnergySave
            {
                set
                {
                    _SummerEnergySave = value;
                    NotifyPropertyChanged(_SummerEnergySave, "SeasonalInfo");
                }
                get
                {
                    return _SummerEnergySave;
                }
            }


            byte _SummerDefault;
            public byte SummerDefault
            {
                set
                {
                    _SummerDefault = value;
                    NotifyPropertyChanged(_SummerDefault, "SeasonalInfo");
                }
                get
                {
                    return _SummerDefault;
                }
            }


            byte _SummerGetHome;
            public byte SummerGetHome
            {
                set
                {
                    _SummerGetHome = value;
                    NotifyPropertyChanged(_SummerGetHome, "SeasonalInfo");
                }
                get
                {
                    return _SummerGetHome;
                }
            }


            byte _WinterEnergySave;
            public byte WinterEnergySave
            {
                set
                {
                    _WinterEnergySave = value;
                    NotifyPropertyChanged(_WinterEnergySave, "SeasonalInfo");
                }
                get
                {
                    return _WinterEnergySave;
                }
            }


            byte _WinterDefault;
            public byte WinterDefault
            {
                set
                {
                    _WinterDefault = value;
                    NotifyPropertyChanged(_WinterDefault, "SeasonalInfo");
                }
                get
                {
                    return _WinterDefault;
                }
            }


            byte _WinterGetHome;
            public byte WinterGetHome
            {
                set
                {
                    _WinterGetHome = value;
                    NotifyPropertyChanged(_WinterGetHome, "SeasonalInfo");
                }
                get
                {
                    return _WinterGetHome;
                }
            }


            /// <summary>
            /// From here on, the twelve mode and fan-speed values belong to the extended group,
            /// read from bytes 26 to 37 of the 0x1A04 reply.
            /// </summary>
            byte _SummerEnergySaveMode;
            public byte SummerEnergySaveMode
            {
                set
                {
                    _SummerEnergySaveMode = value;
                    NotifyPropertyChanged(_SummerEnergySaveMode, "SeasonalMoreInfo");
                }
                get
                {
                    return _SummerEnergySaveMode;
                }
            }

            byte _SummerDefaultMode;
            public byte SummerDefaultMode
            {
                set
                {
                    _SummerDefaultMode = value;
                    NotifyPropertyChanged(_SummerDefaultMode, "SeasonalMoreInfo");
                }
                get
                {
                    return _SummerDefaultMode;
                }
            }

            byte _SummerGetHomeMode;
            public byte SummerGetHomeMode
            {
                set
                {
                    _SummerGetHomeMode = value;
                    NotifyPropertyChanged(_SummerGetHomeMode, "SeasonalMoreInfo");
                }
                get
                {
                    return _SummerGetHomeMode;
                }
            }

            byte _WinterEnergySaveMode;
            public byte WinterEnergySaveMode
            {
                set
                {
                    _WinterEnergySaveMode = value;
                    NotifyPropertyChanged(_WinterEnergySaveMode, "SeasonalMoreInfo");
                }
                get
                {
                    return _WinterEnergySaveMode;
                }
            }

            byte _WinterDefaultMode;
            public byte WinterDefaultMode
            {
                set
                {
                    _WinterDefaultMode = value;
                    NotifyPropertyChanged(_WinterDefaultMode, "SeasonalMoreInfo");
                }
                get
                {
                    return _WinterDefaultMode;
                }
            }

            byte _WinterGetHomeMode;
            public byte WinterGetHomeMode
            {
                set
                {
                    _WinterGetHomeMode = value;
                    NotifyPropertyChanged(_WinterGetHomeMode, "SeasonalMoreInfo");
                }
                get
                {
                    return _WinterGetHomeMode;
                }
            }

            byte _SummerEnergySaveFanSpeed;
            public byte SummerEnergySaveFanSpeed
            {
                set
                {
                    _SummerEnergySaveFanSpeed = value;
                    NotifyPropertyChanged(_SummerEnergySaveFanSpeed, "SeasonalMoreInfo");
                }
                get
                {
                    return _SummerEnergySaveFanSpeed;
                }
            }

            byte _SummerDefaultFanSpeed;
            public byte SummerDefaultFanSpeed
            {
                set
                {
                    _SummerDefaultFanSpeed = value;
                    NotifyPropertyChanged(_SummerDefaultFanSpeed, "SeasonalMoreInfo");
                }
                get
                {
                    return _SummerDefaultFanSpeed;
                }
            }

            byte _SummerGetHomeFanSpeed;
            public byte SummerGetHomeFanSpeed
            {
                set
                {
                    _SummerGetHomeFanSpeed = value;
                    NotifyPropertyChanged(_SummerGetHomeFanSpeed, "SeasonalMoreInfo");
                }
                get
                {
                    return _SummerGetHomeFanSpeed;
                }
            }

            byte _WinterEnergySaveFanSpeed;
            public byte WinterEnergySaveFanSpeed
            {
                set
                {
                    _WinterEnergySaveFanSpeed = value;
                    NotifyPropertyChanged(_WinterEnergySaveFanSpeed, "SeasonalMoreInfo");
                }
                get
                {
                    return _WinterEnergySaveFanSpeed;
                }
            }

            byte _WinterDefaultFanSpeed;
            public byte WinterDefaultFanSpeed
            {
                set
                {
                    _WinterDefaultFanSpeed = value;
                    NotifyPropertyChanged(_WinterDefaultFanSpeed, "SeasonalMoreInfo");
                }
                get
                {
                    return _WinterDefaultFanSpeed;
                }
            }

            byte _WinterGetHomeFanSpeed;
            public byte WinterGetHomeFanSpeed
            {
                set
                {
                    _WinterGetHomeFanSpeed = value;
                    NotifyPropertyChanged(_WinterGetHomeFanSpeed, "SeasonalMoreInfo");
                }
                get
                {
                    return _WinterGetHomeFanSpeed;
                }
            }

            /// <summary>
            /// These flags decide whether a page save sends each group. Within this class they are
            /// only cleared, by a successful read or save, and setting a property does not raise
            /// them.
            /// </summary>
            public bool isSaveSeasonalInfo { set; get; }
            public bool isSaveSeasonalMoreInfo { set; get; }

            public bool ReadSeasonalInfo(DeviceBasic device)
            {
                // The request is a single zero byte; the reply comes back in the same array
                // through the ref argument.
                byte[] arayTmp = new byte[1];
                // Reply bytes 26 to 32 hold the enable flag followed by summer and winter values
                // in fixed order. The save packet uses the same order after a leading 0.
                if (HDLUDP.AddBufToSndList(ref arayTmp, 0x19F7, device.SubnetID, device.DeviceID, false, true, false, device.DeviceIP, device))
                {
                    // Each assignment goes through its setter, so one read raises seven
                    // SeasonalInfo notifications before the dirty flag is cleared.
                    Enable = arayTmp[26];
                    SummerEnergySave = arayTmp[27];
                    SummerDefault = arayTmp[28];
                    SummerGetHome = arayTmp[29];
                    WinterEnergySave = arayTmp[30];
                    WinterDefault = arayTmp[31];
                    WinterGetHome = arayTmp[32];
                    isSaveSeasonalInfo = false;
                    CommonFunction.TimeBetwnNext(10, device);
                }
                else
                    return false;
                return true;
            }
            public bool ReadSeasonalMoreInfo(DeviceBasic device)
            {
                // Bytes 26 to 31 hold the six modes and bytes 32 to 37 the six fan speeds. Each
                // group runs summer energy save, default and get home, then winter in the same
                // order.
                byte[] arayTmp = new byte[1];
                if (HDLUDP.AddBufToSndList(ref arayTmp, 0x1A04, device.SubnetID, device.DeviceID, false, true, false, device.DeviceIP, device))
                {
                    SummerEnergySaveMode = arayTmp[26];
                    SummerDefaultMode = arayTmp[27];
                    SummerGetHomeMode = arayTmp[28];
                    WinterEnergySaveMode = arayTmp[29];
                    WinterDefaultMode = arayTmp[30];
                    WinterGetHomeMode = arayTmp[31];
                    SummerEnergySaveFanSpeed = arayTmp[32];
                    SummerDefaultFanSpeed = arayTmp[33];
                    SummerGetHomeFanSpeed = arayTmp[34];
                    WinterEnergySaveFanSpeed = arayTmp[35];
                    WinterDefaultFanSpeed = arayTmp[36];
                    WinterGetHomeFanSpeed = arayTmp[37];
                    isSaveSeasonalMoreInfo = false;
                    CommonFunction.TimeBetwnNext(10, device);
                }
                else
                    return false;
                return true;
            }
            public bool SaveSeasonalInfo(DeviceReadPageDefine PageIndex, DeviceBasic device)
            {
                // Worked case: with Enable 1, summer values 26, 24, 25 and winter values 18, 20,
                // 22, the packet is 0, 1, 26, 24, 25, 18, 20, 22, eight bytes in total.
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || (isSaveSeasonalInfo))
                {
                    // The leading 0 comes before the fields, matching the reply layout read from
                    // byte 26 onwards.
                    byte[] arayTmp = new byte[] { 0, Enable, SummerEnergySave, SummerDefault, SummerGetHome, WinterEnergySave, WinterDefault, WinterGetHome };
                    if (HDLUDP.AddBufToSndList(ref arayTmp, 0x19F9, device.SubnetID, device.DeviceID, false, true, false, device.DeviceIP, device))
                    {
                        // The flag is cleared only after the send is accepted. On failure it stays
                        // set and the method returns false.
                        isSaveSeasonalInfo = false;
                        CommonFunction.TimeBetwnNext(20, device);
                    }
                    else
                        return false;
                }
                return true;
            }

            public bool SaveSeasonalMoreInfo(DeviceReadPageDefine PageIndex, DeviceBasic device)
            {
                if ((PageIndex == DeviceReadPageDefine.AllInfo) || (isSaveSeasonalMoreInfo))
                {
                    // Thirteen bytes: the leading 0, the six modes and the six fan speeds, in the
                    // same order as reply bytes 26 to 37.
                    byte[] arayTmp = new byte[] { 0, SummerEnergySaveMode, SummerDefaultMode, SummerGetHomeMode, WinterEnergySaveMode, WinterDefaultMode, WinterGetHomeMode, SummerEnergySaveFanSpeed, SummerDefaultFanSpeed, SummerGetHomeFanSpeed, WinterEnergySaveFanSpeed, WinterDefaultFanSpeed, WinterGetHomeFanSpeed };
                    if (HDLUDP.AddBufToSndList(ref arayTmp, 0x1A06, device.SubnetID, device.DeviceID, false, true, false, device.DeviceIP, device))
                    {
                        isSaveSeasonalMoreInfo = false;
                        CommonFunction.TimeBetwnNext(20, device);
                    }
                    else
                        return false;
                }
                return true;
            }
            //讀取season事件的目標
            public bool ReadTargetInfo(DeviceBasic device)
            {
                // Targets are read for the fixed IDs 0xA0 to 0xA4, which is five entries. The list
                // is rebuilt from empty, and a failed read leaves it partial.
                Targets.Clear();
                for (byte i = 0xA0; i < 0xA5; i++)
                {
                    // The request carries the target ID in byte 0 and 0 in byte 1, and the ID is
                    // also passed as a trailing argument to the send call.
                    byte[] arayTmp = new byte[2];
                    arayTmp[0] = i;
                    if (HDLUDP.AddBufToSndList(ref arayTmp, 0x195A, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, arayTmp[0]))
                    {
                        // Reply byte 27 is the type, 28 and 29 are the subnet and device, and 30
                        // to 33 are the four parameters.
                        ControlTargets controlTargets = new ControlTargets(device.ProjectGuid, Guid.Empty);
                        controlTargets.ID = i;
                        controlTargets.Type = arayTmp[27];
                        controlTargets.SetSubnetIDAndDeviceID(arayTmp[28], arayTmp[29]);
                        controlTargets.Param1 = arayTmp[30];
                        controlTargets.Param2 = arayTmp[31];
                        controlTargets.Param3 = arayTmp[32];
                        controlTargets.Param4 = arayTmp[33];
                        controlTargets.isSaveTargets = false;
                        // Targets are appended in ID order, so after a full read index 0 holds
                        // 0xA0 and index 4 holds 0xA4.
                        Targets.Add(controlTargets);
                        CommonFunction.TimeBetwnNext(10, device);
                    }
                    else
                        return false;
                }
                return true;
            }
            //寫入season事件的目標
            public bool SaveTargetInfo(DeviceReadPageDefine PageIndex, DeviceBasic device)
            {
                // Worked case: target 0xA2 with Type 1, subnet 1, device 5 and Param3 9 is sent as
                // 0xA2, 1, 1, 5, 0x08, 0x14, 9, 0, 0 with command 0x195C.
                for (byte i = 0; i < Targets.Count; i++)
                {
                    ControlTargets tmp_control = Targets[i];
                    if ((PageIndex == DeviceReadPageDefine.AllInfo) || (tmp_control.isSaveTargets))
                    {
                        // Only the ID, type, address and Param3 are taken from the target. The
                        // other parameter bytes are fixed values, so Param1, Param2 and Param4 as
                        // read are not written back.
                        byte[] arayTmp = new byte[] { (byte)tmp_control.ID, tmp_control.Type, tmp_control.SubnetID, tmp_control.DeviceID, 0x08, 0x14, tmp_control.Param3, 0x00, 0x00 };
                        if (HDLUDP.AddBufToSndList(ref arayTmp, 0x195C, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP, device, true, arayTmp[0]))
                        {
                            // A failed send returns false at once, leaving the later targets with
                            // their flags unchanged for the next save.
                            tmp_control.isSaveTargets = false;
                            CommonFunction.TimeBetwnNext(20, device);
                        }
                        else
                            return false;
                    }
                }
                return true;
            }

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// The first argument becomes the event sender as given, so the property setters in
            /// this class pass the new byte value rather than this object. A listener sees, for
            /// example, the value 24 as sender and SeasonalInfo as the name. With no subscriber,
            /// the call does nothing.
            /// </summary>
            protected virtual void NotifyPropertyChanged(object obj, string strName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged.Invoke(obj, new PropertyChangedEventArgs(strName));
                }
            }
        }
    }//end IOU
    
}
