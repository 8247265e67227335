/*
 * Builds and sends a hotel host's room configuration and reads and writes its per-scene settings
 * over HDLUDP. HotelHost.SaveRoomConfigInformation packs one of three sections (card-state scenes,
 * AC/curtain/doorbell enables, fan channels) into a payload whose first byte is the section type,
 * then clears that section's save flag when the send succeeds. HotelRoomStatus holds one room or
 * card state with its bound scene and a localized name. HotelSceneInfo holds a scene's settings as
 * observable collections and relays their changes through the base class's NotifyPropertyChanged.
 * Its Read/Save pairs for the scene name and the extend targets use different command numbers for
 * generation-two device types, and each successful send is followed by a pause before the next
 * one.
 */
using CommonUserControl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace DeviceCommon
{
    public partial class HotelHost : BusRCU
    {
		#region Command
		#region Room Config
		/// <summary>
		/// Serializes the chosen section into cmd1, prefixes the section byte and sends it with
		/// command 0x2051 to this host's SubnetID/DeviceID. It returns false as soon as the send
		/// fails, leaving the section's save flag set. On success it clears only that section's
		/// flag and pauses 50 before returning true.
		/// </summary>
		public bool SaveRoomConfigInformation(RoomConfigEnum RoomConfigEnumTmp)
        {
            // Each case allocates its own fixed-size buffer, so any byte a case does not write is
            // sent as 0.
            Byte[] cmd1 = null;
            switch (RoomConfigEnumTmp)
            {
                case RoomConfigEnum.StatesWithCardsScenes:
                    // The 56 bytes form seven 8-byte blocks: bytes 0–4 hold the no-card states,
                    // 16–19 the guest-card states, and 24–27, 32–35, 40–43 and 48–51 the staff
                    // cards.
                    cmd1 = new byte[56];
                    for (int index = 0; index < myHotelRoomStatus.Count; index++)
                    {
                        HotelRoomStatus RoomStatus = myHotelRoomStatus[index];
                        // Only first-generation IDs are mapped here, and the order differs from
                        // the enum: Occupied goes to offset 1 and Reserved to 2. For example,
                        // Occupied_Guest_Card lands at 16 + 1 = 17. An entry whose ID matches none
                        // of these, such as a GenerationTwo ID, writes nothing.
                        if (RoomStatus.ID == HotelRoomStatus.HotelRoomStatusEnum.Vacancy_null_Card)
                        {
                            cmd1[0] = RoomStatus.BindScene;
                        }
                        else if (RoomStatus.ID == HotelRoomStatus.HotelRoomStatusEnum.Reserved_null_Card)
                        {
                            cmd1[2] = RoomStatus.BindScene;
                        }
                        else if (RoomStatus.ID == HotelRoomStatus.HotelRoomStatusEnum.Checkin_null_Card)
                        {
                            cmd1[3] = RoomStatus.BindScene;
                        }
                        else if (RoomStatus.ID == HotelRoomStatus.HotelRoomStatusEnum.Occupied_null_Card)
                        {
                            cmd1[1] = RoomStatus.BindScene;
                        }
                        else if (RoomStatus.ID == HotelRoomStatus.HotelRoomStatusEnum.Vacancy_Guest_Card)
                        {
                            cmd1[16] = RoomStatus.BindScene;
                        }
                        else if (RoomStatus.ID == HotelRoomStatus.HotelRoomStatusEnum.Reserved_Guest_Card)
                        {
                            cmd1[18] = RoomStatus.BindScene;
                        }
                        else if (RoomStatus.ID == HotelRoomStatus.HotelRoomStatusEnum.Checkin_Guest_Card)
                        {
                            cmd1[19] = RoomStatus.BindScene;
                        }
                        else if (RoomStatus.ID == HotelRoomStatus.HotelRoomStatusEnum.Occupied_Guest_Card)
                        {
                            cmd1[17] = RoomStatus.BindScene;
                        }
                        else if (RoomStatus.ID == HotelRoomStatus.HotelRoomStatusEnum.Out_of_Service)
                        {
                            cmd1[4] = RoomStatus.BindScene;
                        }
                    }
                    // The `.FirstOrDefault().BindScene` lookups from here on expect
                    // myHotelRoomStatus to hold an entry for each ID they ask for. FirstOrDefault
                    // returns null for a missing ID, and reading BindScene on it throws.
                    cmd1[28] = myHotelRoomStatus.Where(p => p.ID == HotelRoomStatus.HotelRoomStatusEnum.Out_of_Service).FirstOrDefault().BindScene;

                    // Each staff card's scene is repeated into four consecutive bytes of its own
                    // block. For index 3 the bytes are 27, 35, 43 and 51, so byte 28 written above
                    // is not overwritten.
                    for (int index = 0; index < 4; index++)
                    {
                        cmd1[24 + index] = myHotelRoomStatus.Where(p => p.ID == HotelRoomStatus.HotelRoomStatusEnum.Waiter_Card).FirstOrDefault().BindScene;
                        cmd1[32 + index] = myHotelRoomStatus.Where(p => p.ID == HotelRoomStatus.HotelRoomStatusEnum.Purifier_Card).FirstOrDefault().BindScene;
                        cmd1[40 + index] = myHotelRoomStatus.Where(p => p.ID == HotelRoomStatus.HotelRoomStatusEnum.Mender_Card).FirstOrDefault().BindScene;
                        cmd1[48 + index] = myHotelRoomStatus.Where(p => p.ID == HotelRoomStatus.HotelRoomStatusEnum.Manager_Card).FirstOrDefault().BindScene;
                    }

                    // Writes the out-of-service scene at offset 4 of blocks 1 to 6, which are
                    // bytes 12, 20, 28, 36, 44 and 52 (index 5 gives 12 + 40 = 52). Together with
                    // byte 4 from the first loop, every block carries it at the same position.
                    for (int index = 0; index < 6; index++)
                    {
                        cmd1[12 + index * 8] = myHotelRoomStatus.Where(p => p.ID == HotelRoomStatus.HotelRoomStatusEnum.Out_of_Service).FirstOrDefault().BindScene;
                    }

                    break;
                case RoomConfigEnum.AcAndCurtainAndDoorbell:
                    // The Italy host module types get five extra bytes, 43–47, for light-loop
                    // enables. Every other type stops after the doorbell byte at 42.
                    cmd1 = new byte[43];
                    if (HotelHostDeviceTypeList.RENVETOItalyHostModule.Contains(DeviceType))
                    {
                        cmd1 = new byte[48];
                    }
                    // Each HVAC function takes 6 bytes: the enable, then 5 channel-config bytes.
                    // Four functions fill bytes 0–23. A fifth would start at 24 and share that
                    // byte with the first curtain.
                    for (byte index = 0; index < myHVAC.myHVACFunction.Count; index++)
                    {
                        HVACFunction myHVACFuncTmp = myHVAC.myHVACFunction[index];
                        cmd1[index * 6] = myHVACFuncTmp.FunctionEnable;
                        // HotelHostACChannelConfig must have at least 5 elements. Otherwise
                        // Array.Copy throws because the source is too short.
                        Array.Copy(myHVACFuncTmp.HotelHostACChannelConfig.ToArray(), 0, cmd1, 1 + index * 6, 5);
                    }

                    // Each curtain takes 3 bytes from 24: the enable and 2 config bytes. Curtain 5
                    // (index 5) ends at 24 + 15 + 2 = 41, just before the doorbell byte.
                    for (int index = 0; index < myCurtainChannel.Count; index++)
                    {
                        CurtainChannel myCurtainCHTmp = myCurtainChannel[index];
                        cmd1[24 + index * 3] = myCurtainCHTmp.FunctionEnable;
                        Array.Copy(myCurtainCHTmp.HotelHostCurtainChannelConfig.ToArray(), 0, cmd1, 25 + index * 3, 2);
                    }
                    // The doorbell enable comes from the first button of myAdditionalNormalPanle,
                    // so that list must not be empty.
                    cmd1[42] = myAdditionalNormalPanle.myButtonList[0].FunctionEnable;
                    if (HotelHostDeviceTypeList.RENVETOItalyHostModule.Contains(DeviceType))
                    {
                        // Light loops 9 to 13 map to bytes 43 to 47; for example, LoopID 11 gives
                        // 11 - 9 + 43 = 45. A loop with no matching dimmer leaves its byte at 0.
                        for (int index = 9; index <= 13; index++)
                        {
                            if (myLightDimmerList.Where(p => p.LoopID == index).Count() > 0)
                            {
                                LightBasic LightTmp = myLightDimmerList.Where(p => p.LoopID == index).FirstOrDefault();
                                cmd1[index - 9 + 43] = LightTmp.FunctionEnable;
                            }
                        }
                    }

                    break;

                case RoomConfigEnum.FanList:
                    // Two bytes per fan, an enable and its first channel-config byte, so the
                    // 10-byte buffer holds five fans.
                    cmd1 = new byte[10];
                    for (byte index = 0; index < myFanFunctionList.Count; index++)
                    {
                        FanFunctionBasic myFanFuncTmp = myFanFunctionList[index];
                        cmd1[index * 2] = myFanFuncTmp.FunctionEnable;
                        // A fan with an empty channel list sends only its enable, and its config
                        // byte stays 0.
                        if (myFanFuncTmp.HotelHostFanChannelConfig.Count > 0)
                            cmd1[1 + index * 2] = myFanFuncTmp.HotelHostFanChannelConfig[0];
                    }
                    break;
            }

            // The section enum value becomes byte 0, and the section data shifts to start at byte
            // 1.
            Byte[] cmd = new byte[cmd1.Length + 1];
            cmd[0] = Convert.ToByte(RoomConfigEnumTmp);
            cmd1.CopyTo(cmd, 1);

            // The section byte is also passed as the trailing argument, alongside the command,
            // target address and this device.
            if (HDLUDP.AddBufToSndList(ref cmd, 0x2051, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, cmd[0]))
            {
                // Clearing the flag only after a successful send leaves a failed section marked as
                // still needing a save.
                switch (RoomConfigEnumTmp)
                {
                    case RoomConfigEnum.StatesWithCardsScenes:
                        isSaveHotelRoomStatus = false;

                        break;
                    case RoomConfigEnum.AcAndCurtainAndDoorbell:
                        isSaveAcAndCurtainAndDoorbellAllocation = false;

                        break;

                    case RoomConfigEnum.FanList:
                        isSaveFanListAllocation = false;

                        break;
                }

                // A 50 pause is taken between successive sends to the device.
                CommonFunction.TimeBetwnNext(50, this);
            }
            else
                return false;

            return true;
        }

        /// <summary>
        /// One room or card state as shown in the editor: its enum ID, the scene bound to it, an
        /// enable, a delay and a save flag. BindScene, Enable and Delay raise PropertyChanged
        /// whenever they are assigned.
        /// </summary>
        [Serializable]
        public class HotelRoomStatus : INotifyPropertyChanged
        {

            /// <summary>
            /// First-generation codes run from 0 to 0x0C. The GenerationTwo members carry separate
            /// codes, and SaveRoomConfigInformation does not pack any of them.
            /// </summary>
            public enum HotelRoomStatusEnum
            {
                Vacancy_null_Card = 0,
                Vacancy_null_Card_GenerationTwo = 0x0B01,
                Reserved_null_Card = 0x01,
                Checkin_null_Card = 0x02,
                Occupied_null_Card = 0x03,
                Vacancy_Guest_Card = 0x04,
                Vacancy_Guest_Card_GenerationTwo = 0x0B02,
                Reserved_Guest_Card = 0x05,
                Checkin_Guest_Card = 0x06,
                Occupied_Guest_Card = 0x07,
                Waiter_Card = 0x08,
                Waiter_Card_GenerationTwo = 0x010B,
                Purifier_Card = 0x09,
                Purifier_Card_GenerationTwo = 0x010C,
                Mender_Card = 0x0A,
                Mender_Card_GenerationTwo = 0x010D,
                Manager_Card = 0x0B,
                Manager_Card_GenerationTwo = 0x010A,
                Out_of_Service = 0x0C,
                Out_of_Service_GenerationTwo = 0x0A01,
                Reserved_GenerationTwo = 0x0C01,
                Register_GenerationTwo = 0x0D01,
            }

            public HotelRoomStatusEnum ID { get; set; }
            /// <summary>
            /// Picks the display text from the shared language list by ID. A first-generation state
            /// and its GenerationTwo counterpart share one entry. Reserved, Checkin and Occupied
            /// have no GenerationTwo counterpart here, while Reserved_GenerationTwo and
            /// Register_GenerationTwo have entries of their own.
            /// </summary>
            public string Name
            {
                get
                {
                    string str = "";
                    if (ID == HotelRoomStatusEnum.Vacancy_Guest_Card || ID == HotelRoomStatusEnum.Vacancy_Guest_Card_GenerationTwo)
                        str = ControlCommonCscont.myLanguageList[1274].CurrentDisplay;
                    else if (ID == HotelRoomStatusEnum.Vacancy_null_Card || ID == HotelRoomStatusEnum.Vacancy_null_Card_GenerationTwo)
                        str = ControlCommonCscont.myLanguageList[1270].CurrentDisplay;
                    else if (ID == HotelRoomStatusEnum.Reserved_null_Card)
                        str = ControlCommonCscont.myLanguageList[1271].CurrentDisplay;
                    else if (ID == HotelRoomStatusEnum.Checkin_null_Card)
                        str = ControlCommonCscont.myLanguageList[1272].CurrentDisplay;
                    else if (ID == HotelRoomStatusEnum.Occupied_null_Card)
                        str = ControlCommonCscont.myLanguageList[1273].CurrentDisplay;
                    else if (ID == HotelRoomStatusEnum.Reserved_Guest_Card)
                        str = ControlCommonCscont.myLanguageList[1275].CurrentDisplay;
                    else if (ID == HotelRoomStatusEnum.Checkin_Guest_Card)
                        str = ControlCommonCscont.myLanguageList[1276].CurrentDisplay;
                    else if (ID == HotelRoomStatusEnum.Occupied_Guest_Card)
                        str = ControlCommonCscont.myLanguageList[1277].CurrentDisplay;
                    else if (ID == HotelRoomStatusEnum.Waiter_Card || ID == HotelRoomStatusEnum.Waiter_Card_GenerationTwo)
                        str = ControlCommonCscont.myLanguageList[1278].CurrentDisplay;
                    else if (ID == HotelRoomStatusEnum.Purifier_Card || ID == HotelRoomStatusEnum.Purifier_Card_GenerationTwo)
                        str = ControlCommonCscont.myLanguageList[1279].CurrentDisplay;
                    else if (ID == HotelRoomStatusEnum.Mender_Card || ID == HotelRoomStatusEnum.Mender_Card_GenerationTwo)
                        str = ControlCommonCscont.myLanguageList[1280].CurrentDisplay;
                    else if (ID == HotelRoomStatusEnum.Manager_Card || ID == HotelRoomStatusEnum.Manager_Card_GenerationTwo)
                        str = ControlCommonCscont.myLanguageList[1281].CurrentDisplay;
                    else if (ID == HotelRoomStatusEnum.Out_of_Service || ID == HotelRoomStatusEnum.Out_of_Service_GenerationTwo)
                        str = ControlCommonCscont.myLanguageList[1282].CurrentDisplay;
                    else if (ID == HotelRoomStatusEnum.Register_GenerationTwo)
                        str = ControlCommonCscont.myLanguageList[1712].CurrentDisplay;
                    else if (ID == HotelRoomStatusEnum.Reserved_GenerationTwo)
                        str = ControlCommonCscont.myLanguageList[1711].CurrentDisplay;
                    // An ID matched by none of the branches yields an empty name.
                    return str;
                }
            }
            private byte _BindScene;
            public byte BindScene
            {
                get { return _BindScene; }
                // The event is raised on every assignment, even when the new value equals the old
                // one.
                set { _BindScene = value; NotifyPropertyChanged("BindScene"); }
            }
            private byte _Enable;
            public byte Enable
            {
                get { return _Enable; }
                set { _Enable = value; NotifyPropertyChanged("Enable"); }
            }

            private byte _Delay;
            public byte Delay
            {
                get
                {
                    return _Delay;
                }
                set
                {
                    _Delay = value;
                    NotifyPropertyChanged("Delay");
                }
            }

            /// <summary>
            /// Unlike the properties above, this flag raises no change notification when set.
            /// </summary>
            public bool isSaveInfo { get; set; }

            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// The null check skips raising the event while nothing has subscribed to it.
            /// </summary>
            protected virtual void NotifyPropertyChanged(String propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }

        [Serializable]
        public partial class HotelSceneInfo : LightSceneClass
        {

            /// <summary>
            /// Field initializers run before either constructor body, so every collection exists by
            /// the time SetEvent attaches its handlers.
            /// </summary>
            public HotelSceneInfo() { SetEvent(); }
            public HotelSceneInfo(Guid device, Guid project) : base(device, project) { SetEvent(); }

            /// <summary>
            /// Subscribes a handler to the CollectionChanged event of each of the ten scene
            /// collections. SetEvent runs once per constructor call, and calling it again would
            /// attach every handler a second time.
            /// </summary>
            void SetEvent()
            {
                SceneFunctionEnableList.CollectionChanged += SceneFunctionEnableList_CollectionChanged;
                SceneLightRunTime.CollectionChanged += SceneLightRunTime_CollectionChanged;
                SceneACAndCurtainAndDoorBell.CollectionChanged += SceneACAndCurtainAndDoorBell_CollectionChanged;
                SceneFan.CollectionChanged += SceneFan_CollectionChanged;
                SceneBlockPanelList.CollectionChanged += SceneBlockPanelList_CollectionChanged;
                SceneACConfig.CollectionChanged += SceneACConfig_CollectionChanged;
                SceneFHConfig.CollectionChanged += SceneFHConfig_CollectionChanged;
                SceneDryContact.CollectionChanged += SceneDryContact_CollectionChanged;
                SceneDoorbell.CollectionChanged += SceneDoorbell_CollectionChanged;
                SceneControlTargets.CollectionChanged += SceneControlTargets_CollectionChanged;
            }

            /// <summary>
            /// Changes to SceneFHConfig raise no notification from this class, because this handler
            /// is empty.
            /// </summary>
            void SceneFHConfig_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
            }
            private void SceneFHConfig_PropertyChanged(Object obj, Object propervalue, string propertyname)
            {
            }

            /// <summary>
            /// Subscribes each added ControlTargets to its PropertyChanged and reports it under
            /// "SceneControlTargets". Every action, including the Reset raised by Clear, ends with
            /// a notification for the whole scene under an empty name. Items are subscribed only
            /// when added; the other actions leave subscriptions unchanged.
            /// </summary>
            void SceneControlTargets_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (Object item in e.NewItems)
                    {
                        if (item != null && item is ControlTargets)
                        {
                            (item as ControlTargets).PropertyChanged += HotelSceneInfo_PropertyChanged;
                            NotifyPropertyChanged(item, "SceneControlTargets");
                        }
                    }
                }
                NotifyPropertyChanged(this, "");
            }

            /// <summary>
            /// Forwards a property change on any subscribed control target as a
            /// "SceneControlTargets" change, passing the target itself as the sender.
            /// </summary>
            void HotelSceneInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged(sender, "SceneControlTargets");
            }

            void SceneDoorbell_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                NotifyPropertyChanged(SceneDoorbell, "SceneDoorbell");
            }
            void SceneDryContact_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                NotifyPropertyChanged(SceneDryContact, "SceneDryContact");
            }

            /// <summary>
            /// Works like the control-target handler, but added ACCommon items are only subscribed
            /// and not reported individually. ACCommon's event passes (object, value, name), so it
            /// needs the three-argument handler below.
            /// </summary>
            void SceneACConfig_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (Object item in e.NewItems)
                    {
                        if (item != null && item is ACCommon)
                        {
                            (item as ACCommon).PropertyChanged += SceneACConfig_PropertyChanged;
                        }
                    }
                }
                NotifyPropertyChanged(this, "");
            }
            /// <summary>
            /// Reports the changed ACCommon object under "SceneACConfig" and drops the value and
            /// property name it received.
            /// </summary>
            private void SceneACConfig_PropertyChanged(Object obj, Object propervalue, string propertyname)
            {
                NotifyPropertyChanged(obj, "SceneACConfig");
            }


            /// <summary>
            /// JsonProperty makes Json.NET write this private field, so every serialized scene
            /// carries the constant "HotelSceneInfo". The public property only reads it.
            /// </summary>
            [JsonProperty]
            private string _HotelSceneInfoJsonMask = "HotelSceneInfo";
            public string HotelSceneInfoJsonMask
            {
                get
                {
                    return _HotelSceneInfoJsonMask;
                }
            }

            /// <summary>
            /// The byte lists hold raw scene data, and the other three hold typed items. Each
            /// collection is created with the object, and SetEvent relies on that.
            /// </summary>
            public ObservableCollection<Byte> SceneFunctionEnableList = new ObservableCollection<byte>();

            public ObservableCollection<Byte> SceneLightRunTime = new ObservableCollection<byte>();

            public ObservableCollection<Byte> SceneACAndCurtainAndDoorBell = new ObservableCollection<byte>();

            public ObservableCollection<Byte> SceneFan = new ObservableCollection<byte>();
            public ObservableCollection<Byte> SceneDoorbell = new ObservableCollection<byte>();
            public ObservableCollection<Byte> SceneDryContact = new ObservableCollection<byte>();
            public ObservableCollection<Byte> SceneBlockPanelList = new ObservableCollection<byte>();
            public ObservableCollection<ACCommon> SceneACConfig = new ObservableCollection<ACCommon>();
            public ObservableCollection<ControlTargets> SceneControlTargets = new ObservableCollection<ControlTargets>();
            public ObservableCollection<FHModuleChannel> SceneFHConfig = new ObservableCollection<FHModuleChannel>();


            /// <summary>
            /// One save flag per group of scene data; the Save methods in this class clear
            /// isSaveName and each target's isSaveTargets after a successful send.
            /// </summary>
            public bool isSaveACConfig { get; set; }

            public bool isSaveSceneFunctionEnable { get; set; }
            public bool isSaveSceneLightRuntime { get; set; }
            public bool isSaveSceneACAndCurtainAndDoorBell { get; set; }
            public bool isSaveSceneFan { get; set; }
            public bool isSaveGenerationTwoDoorBell { get; set; }
            public bool isSaveGenerationTwoDryContact { get; set; }
            public bool isSaveSceneBlockPanelList { get; set; }

            private void SceneBlockPanelList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                NotifyPropertyChanged(SceneBlockPanelList, "SceneBlockPanelList");
            }

            private void SceneFan_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                NotifyPropertyChanged(SceneFan, "SceneFan");
            }

            private void SceneACAndCurtainAndDoorBell_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                NotifyPropertyChanged(SceneACAndCurtainAndDoorBell, "SceneACAndCurtainAndDoorBell");
            }

            private void SceneLightRunTime_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                NotifyPropertyChanged(SceneLightRunTime, "SceneLightRunTime");
            }

            private void SceneFunctionEnableList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            {
                NotifyPropertyChanged(SceneFunctionEnableList, "SceneFunctionEnableList");
            }

            /// <summary>
            /// Requests the scene's remark by LoopID and, on success, reads the reply from the same
            /// buffer. The buffer is passed by ref and is indexed up to 47 after the call. A failed
            /// send returns false and leaves Name and isSaveName untouched.
            /// </summary>
            public Boolean ReadSceneReamrk(DeviceBasic device)
            {
                int cmd = 0x2053;
                Byte[] cmd1 = new Byte[2] { Convert.ToByte(LoopID), 0x01 };
                // Generation-two hosts use command 0x709A and put the 0x01 byte first and LoopID
                // second, the reverse of the 0x2053 order.
                if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(device.DeviceType))
                {
                    cmd = 0x709A;
                    cmd1 = new Byte[2] { 0x01, Convert.ToByte(LoopID) };
                }
                // The first two request bytes are also passed as trailing arguments.
                if (HDLUDP.AddBufToSndList(ref cmd1, cmd, device.SubnetID, device.DeviceID, false,
                        true, false, device.DeviceIP, device, true, cmd1[0], cmd1[1]))
                {
                    Byte[] SceneNameBytes = new Byte[20];
                    // The name is the 20 bytes from offset 27 of the reply. Generation-two replies
                    // also carry the function-enable byte right after them, at 47.
                    Array.Copy(cmd1, 27, SceneNameBytes, 0, 20);
                    Name = CommonFunction.Byte2String(SceneNameBytes);
                    if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(device.DeviceType))
                    {
                        FunctionEnable = cmd1[47];
                    }

                    isSaveName = false;
                    CommonFunction.TimeBetwnNext(10, device);
                }
                else
                    return false;

                return true;
            }

            /// <summary>
            /// Writes the scene name, truncated or zero-padded to 20 bytes at offset 2. Unless
            /// PageIndex is All or isSaveName is set, it sends nothing and still returns true.
            /// </summary>
            public Boolean SaveSceneReamrk(DeviceBasic device, DeviceBasic.DeviceReadPageDefine PageIndex)
            {
                int cmd = 0x2055;
                Byte[] cmd1 = new Byte[22];
                cmd1[0] = Convert.ToByte(LoopID);
                cmd1[1] = 0x01;
                // Generation-two hosts use command 0x7098 with the swapped header order of
                // ReadSceneReamrk and one extra byte for FunctionEnable. That byte is sent only
                // when the name is sent.
                if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(device.DeviceType))
                {
                    cmd1 = new Byte[23];
                    cmd1[0] = 0x01;
                    cmd1[1] = Convert.ToByte(LoopID);
                    cmd = 0x7098;
                    cmd1[22] = FunctionEnable;
                }
                if (PageIndex == DeviceBasic.DeviceReadPageDefine.All || isSaveName)
                {
                    Byte[] NameBytes = CommonFunction.StringToByte(Name);
                    // For example, a name that converts to 25 bytes is cut to its first 20. One of
                    // 12 bytes leaves bytes 14 to 21 at 0.
                    if (NameBytes.Length <= 20)
                        NameBytes.CopyTo(cmd1, 2);
                    else
                        Array.Copy(NameBytes, 0, cmd1, 2, 20);
                    if (HDLUDP.AddBufToSndList(ref cmd1, cmd, device.SubnetID, device.DeviceID, false,
                                true, false, device.DeviceIP, device, true, cmd1[0], cmd1[1]))
                    {
                        isSaveName = false;
                        CommonFunction.TimeBetwnNext(50, device);
                    }
                    else
                        return false;
                }
                return true;
            }


            #region Scene Extend Target Config
            /// <summary>
            /// Rebuilds SceneControlTargets from the device by asking with command 0x7092 for
            /// targets 1 to MaxExtendTargetsCount in turn. On the first failed send it returns
            /// false, keeping the targets already read.
            /// </summary>
            public Boolean ReadSceneExtendTargetConfig(HotelHost device)
            {
                // Clearing first prevents a second read from appending a duplicate set. The
                // resulting Reset only raises the whole-scene notification.
                SceneControlTargets.Clear();
                for (Byte index = 1; index <= device.MaxExtendTargetsCount; index++)
                {
                    Byte[] cmd1 = new Byte[3];
                    cmd1[0] = 0x01;
                    cmd1[1] = Convert.ToByte(LoopID);
                    cmd1[2] = index;
                    // The wireless flag is true only when the host's type is in
                    // CsConst.minAllWirelessDeviceType. The header bytes and target index are
                    // passed as trailing arguments.
                    if (HDLUDP.AddBufToSndList(ref cmd1, 0x7092, device.SubnetID, device.DeviceID, false,
                                true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType),
                                device.DeviceIP, device, true, cmd1[0], cmd1[1], cmd1[2]))
                    {
                        // The reply overwrites cmd1. Byte 28 is the target type, 29 and 30 its
                        // subnet and device IDs, and 31 to 34 its four parameters.
                        ControlTargets TargetTmp = new ControlTargets(PorjectGuid, Guid.Empty);
                        TargetTmp.ID = index;
                        // When isReadDefaultConfig is set, the type from the reply is ignored and
                        // 0xFF is stored in its place.
                        if (device.isReadDefaultConfig)
                        {
                            TargetTmp.Type = 0xFF;
                        }
                        else
                        {
                            TargetTmp.Type = ControlTargets.ChangeTypeAsPanelType(cmd1[28]);
                        }
                        // Setting isNeedChangeType makes SaveSceneExtendTargetConfig convert the
                        // type back with GetValueAfterChangeType. Together with
                        // ChangeTypeAsPanelType here, that gives a round trip.
                        TargetTmp.isNeedChangeType = true;
                        TargetTmp.SetSubnetIDAndDeviceID(cmd1[29], cmd1[30]);
                        TargetTmp.Param1 = cmd1[31];
                        TargetTmp.Param2 = cmd1[32];
                        TargetTmp.Param3 = cmd1[33];
                        TargetTmp.Param4 = cmd1[34];
                        TargetTmp.isSaveTargets = false;
                        // Adding the target subscribes its property changes through
                        // SceneControlTargets_CollectionChanged. Setting isSaveTargets to false
                        // first leaves it unmarked for saving.
                        SceneControlTargets.Add(TargetTmp);
                        CommonFunction.TimeBetwnNext(10, device);
                    }
                    else
                        return false;

                }

                return true;
            }


            /// <summary>
            /// Sends each control target with command 0x7090 when PageIndex is All or that target
            /// is marked for saving. On the first failed send it returns false, leaving that target
            /// and all later ones still marked.
            /// </summary>
            public Boolean SaveSceneExtendTargetConfig(DeviceBasic device, DeviceBasic.DeviceReadPageDefine PageIndex)
            {
                for (int index = 0; index < SceneControlTargets.Count; index++)
                {
                    ControlTargets TargetTmp = SceneControlTargets[index];
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.All || TargetTmp.isSaveTargets)
                    {
                        Byte[] cmd1 = new Byte[10];
                        cmd1[0] = 0x01;
                        cmd1[1] = Convert.ToByte(LoopID);
                        cmd1[2] = Convert.ToByte(TargetTmp.ID);
                        // When isNeedChangeType is false, byte 3 is sent as 0 rather than the
                        // stored Type.
                        if (TargetTmp.isNeedChangeType)
                        {
                            cmd1[3] = ControlTargets.GetValueAfterChangeType(TargetTmp.Type);
                        }
                        // For integer inputs, Convert.ToByte throws an OverflowException on values
                        // outside 0–255 rather than truncating them.
                        cmd1[4] = Convert.ToByte(TargetTmp.SubnetID);
                        cmd1[5] = Convert.ToByte(TargetTmp.DeviceID);
                        cmd1[6] = Convert.ToByte(TargetTmp.Param1);
                        cmd1[7] = Convert.ToByte(TargetTmp.Param2);
                        cmd1[8] = Convert.ToByte(TargetTmp.Param3);
                        cmd1[9] = Convert.ToByte(TargetTmp.Param4);
                        if (HDLUDP.AddBufToSndList(ref cmd1, 0x7090, device.SubnetID, device.DeviceID, false,
                                true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP,
                                device, true, cmd1[0], cmd1[1], cmd1[2]))
                        {
                            // Only a successful send clears the target's flag, and then a 50 pause
                            // is taken before the next target.
                            TargetTmp.isSaveTargets = false;
                            CommonFunction.TimeBetwnNext(50, device);
                        }
                        else
                            return false;
                    }
                }

                return true;
            }
            #endregion
        }
		#endregion
		#endregion
	}
}
