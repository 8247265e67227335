/*
 * Reads and writes a hotel host's logic output settings by sending HDLUDP request buffers, and
 * holds the bindable records those settings are kept in. Each Read method sends a short header
 * with 0x801E and copies fixed byte offsets of the buffer handed back into scene, door sensor or
 * AC records. Each Save method sends that header plus the values with 0x801C, but only when
 * PageIndex is zero or the record's save flag is set. Bind scenes share the myLogicOuputBindScene
 * list through GetOrAddBindScene, so reading fills existing entries in place. A method returns
 * false as soon as one exchange fails.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using CommonUserControl;

namespace DeviceCommon
{
    //酒店总机设备通配符
    public partial class HotelHost : BusRCU
    {
        #region 数据结构

        public partial class HotelHostOwnerLogic
        {
            /// <summary>
            /// Raised with the sender, the changed object and a name, so listeners can tell which
            /// object inside this logic changed.
            /// </summary>
            public event PropertyChangeDelegate PropertyChanged;

            /// <summary>
            /// Reports the logic object itself as the changed property; the overload below lets a
            /// caller name a different object.
            /// </summary>
            protected virtual void NotifyPropertyChanged(string e)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, this, e);
                }

            }

            protected virtual void NotifyPropertyChanged(object property, string e)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, property, e);
                }

            }

            /// <summary>
            /// Chooses the wireless flag passed to most HDLUDP calls here, by looking the device
            /// type up in CsConst.minAllWirelessDeviceType. The door sensor exchanges pass false
            /// directly instead.
            /// </summary>
            private static bool IsWirelessDevice(DeviceBasic device)
            {
                return CsConst.minAllWirelessDeviceType.Contains(device.DeviceType);
            }

            /// <summary>
            /// Finds the first bind scene that matches, or creates one with the given name and ID
            /// and appends it to the shared list. Read methods then overwrite its fields in place,
            /// so objects already bound to a view keep their reference. If two entries match, only
            /// the first is updated.
            /// </summary>
            private LogicOuputBindScene GetOrAddBindScene(LogicOuputBindSceneName sceneName, Func<LogicOuputBindScene, bool> match, byte newID)
            {
                LogicOuputBindScene scene = myLogicOuputBindScene.Where(match).FirstOrDefault();
                if (scene == null)
                {
                    scene = new LogicOuputBindScene();
                    scene.ID = newID;
                    scene.LogicOuputBindSceneNameDefine = sceneName;
                    myLogicOuputBindScene.Add(scene);
                }
                return scene;
            }

            /// <summary>
            /// Reads the enable flag, scene number and delay for one bind scene. The entry is
            /// matched by name alone, so there is at most one such entry, and it is created with ID
            /// 1 if it is missing.
            /// </summary>
            public bool ReadOpenDoorOffScene(DeviceBasic device)
            {
                // Three header bytes. The reply fields are read from index 28 onward, so the call
                // must replace this buffer through ref with the longer reply.
                byte[] arayTmp = new byte[] { 3, 2, 1 };
                if (!HDLUDP.AddBufToSndList(ref arayTmp, 0x801E, device.SubnetID, device.DeviceID, false, true,
                    IsWirelessDevice(device), device.DeviceIP, device, true, arayTmp[0], arayTmp[1]))
                {
                    return false;
                }

                // If the exchange failed, the method has already returned, so the list is never
                // given an entry that holds no device data.
                LogicOuputBindScene scene = GetOrAddBindScene(LogicOuputBindSceneName.OpenDoorOffScene,
                    p => p.LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.OpenDoorOffScene, 1);
                scene.Enable = arayTmp[28];
                scene.SceneNo = arayTmp[29];
                scene.Delay = arayTmp[30];
                // The values now match the device, so a later Save skips this scene unless the
                // page index is zero or the user changes it again.
                scene.isSaveInfo = false;
                // Called after each successful read with 10; the Save methods call it with 50.
                CommonFunction.TimeBetwnNext(10, device);
                return true;
            }

            /// <summary>
            /// Writes one scene when PageIndex is the zero-valued page or the scene is flagged.
            /// Otherwise it sends nothing and still returns true, so callers can pass every scene.
            /// </summary>
            public bool SaveOpenDoorOffScene(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device, LogicOuputBindScene temp)
            {
                if (PageIndex == 0 || temp.isSaveInfo)
                {
                    // The write payload repeats the three read header bytes and then gives Enable,
                    // SceneNo and Delay in the order the read takes them from the reply.
                    byte[] arayTmp = new byte[] { 3, 2, 1, temp.Enable, temp.SceneNo, temp.Delay };
                    if (!HDLUDP.AddBufToSndList(ref arayTmp, 0x801C, device.SubnetID, device.DeviceID, false, true,
                        IsWirelessDevice(device), device.DeviceIP, device, true, arayTmp[0], arayTmp[1]))
                    {
                        return false;
                    }
                    // The flag is cleared only after a successful send, so a failed write stays
                    // pending for the next Save.
                    temp.isSaveInfo = false;
                    CommonFunction.TimeBetwnNext(50, device);
                }
                return true;
            }

            /// <summary>
            /// Only device types in the generation-two list carry this data. Any other device
            /// returns true without any exchange, and the fields keep their old values.
            /// </summary>
            public bool ReadDoorSensor(DeviceBasic device)
            {
                if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(device.DeviceType))
                {
                    byte[] arayTmp = new byte[] { 8, 1, 1 };
                    if (!HDLUDP.AddBufToSndList(ref arayTmp, 0x8012, device.SubnetID, device.DeviceID, false, true,
                        false, device.DeviceIP, device))
                    {
                        return false;
                    }

                    // Reply layout: byte 28 is the enable flag, bytes 29 to 48 are the 20-byte
                    // remark, byte 49 is the bound dry contact key and byte 50 goes into bytNCNO.
                    GateMagnetismDrycontactEnable = arayTmp[28];
                    byte[] arayRemark = new byte[20];
                    Array.Copy(arayTmp, 29, arayRemark, 0, arayRemark.Length);
                    Remark = CommonFunction.Byte2String(arayRemark).Trim();
                    // The list is rebuilt with exactly one entry, so any earlier bindings are
                    // dropped and only the key byte is set on the new entry.
                    BindDryContact.Clear();
                    BindDryContact.Add(new BindOrShildDryContactKey() { DryContactKey = arayTmp[49] });
                    bytNCNO = arayTmp[50];
                    isSaveGateMagnetismInfo = false;
                    CommonFunction.TimeBetwnNext(10, device);
                }
                return true;
            }

            /// <summary>
            /// Mirrors ReadDoorSensor. It writes only for generation-two device types, and only
            /// when the page index is zero or the gate sensor data is flagged as changed.
            /// </summary>
            public bool SaveDoorSensor(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device)
            {
                if (PageIndex == 0 || isSaveGateMagnetismInfo)
                {
                    if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(device.DeviceType))
                    {
                        // Payload layout: bytes 0 to 2 are the header, byte 3 is the enable flag,
                        // bytes 4 to 23 are the remark, byte 24 is the dry contact key and byte 25
                        // is bytNCNO. This is the reply layout shifted down by 25.
                        byte[] arayTmp = new byte[26];
                        arayTmp[0] = 8;
                        arayTmp[1] = 1;
                        arayTmp[2] = 1;
                        arayTmp[3] = GateMagnetismDrycontactEnable;

                        // A null Remark leaves 20 zero bytes here.
                        byte[] arayRemark = new byte[20];
                        if (Remark != null)
                        {
                            arayRemark = CommonFunction.StringToByte(Remark);
                        }
                        // The copy is capped at 20 bytes. A longer encoded remark is cut off, and
                        // a shorter one leaves the remaining bytes zero, so the copy never reaches
                        // the key bytes.
                        Array.Copy(arayRemark, 0, arayTmp, 4, Math.Min(arayRemark.Length, 20));

                        // With no bound contact, byte 24 stays 0.
                        if (BindDryContact.Count > 0)
                        {
                            arayTmp[24] = BindDryContact[0].DryContactKey;
                        }
                        arayTmp[25] = bytNCNO;

                        if (!HDLUDP.AddBufToSndList(ref arayTmp, 0x8010, device.SubnetID, device.DeviceID, false, true,
                            false, device.DeviceIP, device))
                        {
                            return false;
                        }
                        isSaveGateMagnetismInfo = false;
                        CommonFunction.TimeBetwnNext(50, device);
                    }
                }
                return true;
            }

            /// <summary>
            /// Same exchange as the open door off scene, but with the 6,2,1 header. It keeps its
            /// own single entry, created with ID 1.
            /// </summary>
            public bool ReadDoorMagneticAlarmTriggerScene(DeviceBasic device)
            {
                byte[] arayTmp = new byte[] { 6, 2, 1 };
                if (!HDLUDP.AddBufToSndList(ref arayTmp, 0x801E, device.SubnetID, device.DeviceID, false, true,
                    IsWirelessDevice(device), device.DeviceIP, device, true, arayTmp[0], arayTmp[1]))
                {
                    return false;
                }

                LogicOuputBindScene scene = GetOrAddBindScene(LogicOuputBindSceneName.Door_MagneticAlarmTriggerScene,
                    p => p.LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.Door_MagneticAlarmTriggerScene, 1);
                scene.Enable = arayTmp[28];
                scene.SceneNo = arayTmp[29];
                scene.Delay = arayTmp[30];
                scene.isSaveInfo = false;
                CommonFunction.TimeBetwnNext(10, device);
                return true;
            }

            /// <summary>
            /// Writes the alarm scene under the same conditions as SaveOpenDoorOffScene, with the
            /// 6,2,1 header.
            /// </summary>
            public bool SaveDoorMagneticAlarmTriggerScene(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device, LogicOuputBindScene temp)
            {
                if (PageIndex == 0 || temp.isSaveInfo)
                {
                    byte[] arayTmp = new byte[] { 6, 2, 1, temp.Enable, temp.SceneNo, temp.Delay };
                    if (!HDLUDP.AddBufToSndList(ref arayTmp, 0x801C, device.SubnetID, device.DeviceID, false, true,
                        IsWirelessDevice(device), device.DeviceIP, device, true, arayTmp[0], arayTmp[1]))
                    {
                        return false;
                    }
                    temp.isSaveInfo = false;
                    CommonFunction.TimeBetwnNext(50, device);
                }
                return true;
            }

            /// <summary>
            /// Reads the five scenes of one scroll key logic. Each scene keeps its own list entry,
            /// keyed by name and scene number 1 to 5, so scroll key scenes of different logics
            /// share one set of entries in this object's list.
            /// </summary>
            public bool ReadScrollKeyOutputScene(DeviceBasic device)
            {
                for (byte i = 1; i <= 5; i++)
                {
                    byte sceneID = i;
                    // ID % 256 keeps only the low byte, so Convert.ToByte never overflows. For
                    // example, Scroll_key_logic10 is 1802, and 1802 % 256 gives 10.
                    byte[] arayTmp = new byte[] { 7, 2, Convert.ToByte((int)ID % 256), sceneID };
                    if (!HDLUDP.AddBufToSndList(ref arayTmp, 0x801E, device.SubnetID, device.DeviceID, false, true,
                        IsWirelessDevice(device), device.DeviceIP, device, true, arayTmp[0], arayTmp[1], arayTmp[2], arayTmp[3]))
                    {
                        return false;
                    }

                    LogicOuputBindScene scene = GetOrAddBindScene(LogicOuputBindSceneName.ScrollKeyOutputScene,
                        p => p.LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.ScrollKeyOutputScene && p.ID == sceneID, sceneID);
                    // The request is one byte longer than the three-byte ones, and the fields
                    // start one byte later, at 29, 30 and 31.
                    scene.Enable = arayTmp[29];
                    scene.SceneNo = arayTmp[30];
                    scene.Delay = arayTmp[31];
                    scene.isSaveInfo = false;
                    CommonFunction.TimeBetwnNext(10, device);
                }
                return true;
            }

            /// <summary>
            /// Sends the scene's own ID after the logic's low byte, so each of the five scenes is
            /// written separately.
            /// </summary>
            public bool SaveScrollKeyOutputScene(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device, LogicOuputBindScene temp)
            {
                if (PageIndex == 0 || temp.isSaveInfo)
                {
                    byte[] arayTmp = new byte[] { 7, 2, Convert.ToByte((int)ID % 256), temp.ID, temp.Enable, temp.SceneNo, temp.Delay };
                    if (!HDLUDP.AddBufToSndList(ref arayTmp, 0x801C, device.SubnetID, device.DeviceID, false, true,
                        IsWirelessDevice(device), device.DeviceIP, device, true, arayTmp[0], arayTmp[1]))
                    {
                        return false;
                    }
                    temp.isSaveInfo = false;
                    CommonFunction.TimeBetwnNext(50, device);
                }
                return true;
            }

            /// <summary>
            /// Reads four sleep mode scenes. The plain Sleep_mode logic sends a three-byte header
            /// with no logic byte. A numbered one such as Sleep_mode2 (2306) adds 2306 % 256 = 2
            /// before the scene number, which moves the reply fields from 28 to 29.
            /// </summary>
            public bool ReadSleepModeOutputScene(DeviceBasic device)
            {
                bool isMainSleepMode = ID == HotelHostOwnerLogicDefine.Sleep_mode;
                for (byte i = 1; i <= 4; i++)
                {
                    byte sceneID = i;
                    byte[] arayTmp;
                    int offset;
                    if (isMainSleepMode)
                    {
                        arayTmp = new byte[] { 9, 2, sceneID };
                        offset = 28;
                    }
                    else
                    {
                        arayTmp = new byte[] { 9, 2, Convert.ToByte((int)ID % 256), sceneID };
                        offset = 29;
                    }

                    if (!HDLUDP.AddBufToSndList(ref arayTmp, 0x801E, device.SubnetID, device.DeviceID, false, true,
                        IsWirelessDevice(device), device.DeviceIP, device, true, arayTmp[0], arayTmp[1], arayTmp[2]))
                    {
                        return false;
                    }

                    LogicOuputBindScene scene = GetOrAddBindScene(LogicOuputBindSceneName.SleepModeOutputScene,
                        p => p.LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.SleepModeOutputScene && p.ID == sceneID, sceneID);
                    // The offset chosen above keeps both header forms reading Enable, SceneNo and
                    // Delay as three consecutive bytes.
                    scene.Enable = arayTmp[offset];
                    scene.SceneNo = arayTmp[offset + 1];
                    scene.Delay = arayTmp[offset + 2];
                    scene.isSaveInfo = false;
                    CommonFunction.TimeBetwnNext(10, device);
                }
                return true;
            }

            /// <summary>
            /// Chooses the same two header forms as the read. The logic byte is inserted only when
            /// ID is not the plain Sleep_mode value.
            /// </summary>
            public bool SaveSleepModeOutputScene(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device, LogicOuputBindScene temp)
            {
                if (PageIndex == 0 || temp.isSaveInfo)
                {
                    byte[] arayTmp = new byte[] { 9, 2, temp.ID, temp.Enable, temp.SceneNo, temp.Delay };
                    if (ID != HotelHostOwnerLogicDefine.Sleep_mode)
                    {
                        arayTmp = new byte[] { 9, 2, Convert.ToByte((int)ID % 256), temp.ID, temp.Enable, temp.SceneNo, temp.Delay };
                    }
                    if (!HDLUDP.AddBufToSndList(ref arayTmp, 0x801C, device.SubnetID, device.DeviceID, false, true,
                        IsWirelessDevice(device), device.DeviceIP, device, true, arayTmp[0], arayTmp[1]))
                    {
                        return false;
                    }
                    temp.isSaveInfo = false;
                    CommonFunction.TimeBetwnNext(50, device);
                }
                return true;
            }

            /// <summary>
            /// Rebuilds the eight AC energy saving entries with IDs 1 to 8. The list is cleared
            /// first, so if an exchange fails it holds only the entries read before the failure.
            /// </summary>
            public bool ReadSleepModeACEnergySaveOutput(DeviceBasic device)
            {
                mySleepModeACEnergySaving.Clear();
                for (byte i = 1; i <= 8; i++)
                {
                    byte[] arayTmp = new byte[] { 9, 4, i };
                    if (!HDLUDP.AddBufToSndList(ref arayTmp, 0x801E, device.SubnetID, device.DeviceID, false, true,
                        IsWirelessDevice(device), device.DeviceIP, device, true, arayTmp[0], arayTmp[1], arayTmp[2]))
                    {
                        return false;
                    }

                    // Reply layout: byte 28 is the enable flag, byte 29 the bound AC, byte 30 the
                    // reduced value and byte 31 the added value.
                    SleepModeACEnergySaving saving = new SleepModeACEnergySaving();
                    saving.ID = i;
                    saving.Enable = arayTmp[28];
                    saving.BindAC = arayTmp[29];
                    saving.ReducedValueWhenSavingEnergy = arayTmp[30];
                    saving.AddValueWhenSavingEnergy = arayTmp[31];
                    saving.isSaveInfo = false;
                    mySleepModeACEnergySaving.Add(saving);
                    CommonFunction.TimeBetwnNext(10, device);
                }
                return true;
            }

            /// <summary>
            /// Writes one energy saving entry, using its ID as the third header byte. It runs no
            /// PageIndex or isSaveInfo check.
            /// </summary>
            public bool SaveSleepModeACEnergySaveOutput(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device, SleepModeACEnergySaving temp)
            {
                for (byte i = 1; i <= 8; i++)
                {
                    // Seven bytes: the 9,4 header, the entry ID, then the four values in the order
                    // the read takes them.
                    byte[] arayTmp = new byte[7];
                    arayTmp[0] = 9;
                    arayTmp[1] = 4;
                    arayTmp[2] = temp.ID;
                    arayTmp[3] = temp.Enable;
                    arayTmp[4] = temp.BindAC;
                    arayTmp[5] = temp.ReducedValueWhenSavingEnergy;
                    arayTmp[6] = temp.AddValueWhenSavingEnergy;
                    if (!HDLUDP.AddBufToSndList(ref arayTmp, 0x801C, device.SubnetID, device.DeviceID, false, true,
                        IsWirelessDevice(device), device.DeviceIP, device, true, arayTmp[0], arayTmp[1]))
                    {
                        return false;
                    }
                    temp.isSaveInfo = false;
                    CommonFunction.TimeBetwnNext(50, device);
                }
                return true;
            }

            /// <summary>
            /// A bindable record for one dry contact key binding; only DryContactKey is filled by
            /// the door sensor exchange.
            /// </summary>
            [Serializable]
            public class BindOrShildDryContactKey : INotifyPropertyChanged
            {
                private byte _Enable;
                private byte _DryContactKey;

                public byte Enable
                {
                    get { return _Enable; }
                    set
                    {
                        _Enable = value;
                        // Each setter raises the event with the class name rather than the
                        // property name, so a listener learns only that something in the record
                        // changed.
                        NotifyPropertyChanged("BindOrShildDryContactKey");
                    }
                }

                public byte DryContactKey
                {
                    get { return _DryContactKey; }
                    set
                    {
                        _DryContactKey = value;
                        NotifyPropertyChanged("BindOrShildDryContactKey");
                    }
                }

                public event PropertyChangedEventHandler PropertyChanged;

                protected virtual void NotifyPropertyChanged(string e)
                {
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs(e));
                    }
                }
            }

            /// <summary>
            /// One output scene bound to a logic. LogicOuputBindSceneNameDefine and ID together
            /// identify it in the shared list, and isSaveInfo marks values that still need writing.
            /// </summary>
            [Serializable]
            public class LogicOuputBindScene : INotifyPropertyChanged
            {
                private byte _Enable;
                private byte _SceneNo;
                private byte _Delay;
             
                /// <summary>
                /// Together with ID, this is the key that GetOrAddBindScene callers match on. It
                /// also chooses the display text in Name.
                /// </summary>
                public LogicOuputBindSceneName LogicOuputBindSceneNameDefine { get; set; }

                public byte ID { get; set; }

                public byte Enable
                {
                    get { return _Enable; }
                    set
                    {
                        _Enable = value;
                        NotifyPropertyChanged("LogicOuputBindScene");
                    }
                }

                public byte SceneNo
                {
                    get { return _SceneNo; }
                    set
                    {
                        _SceneNo = value;
                        NotifyPropertyChanged("LogicOuputBindScene");
                    }
                }

                public byte Delay
                {
                    get { return _Delay; }
                    set
                    {
                        _Delay = value;
                        NotifyPropertyChanged("LogicOuputBindScene");
                    }
                }

                /// <summary>
                /// Builds the display text from the language list at a fixed index for each scene
                /// kind. Numbered kinds append a dash and the ID, so a scroll key scene with ID 3
                /// gives its entry text followed by "-3". Any other kind gives an empty string.
                /// </summary>
                public String Name
                {
                    get
                    {
                        string result = "";
                        if (LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.Class_II_unmanned)
                        {

                            result = ControlCommonCscont.myLanguageList[1732].CurrentDisplay;
                        }
                        else if (LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.Class_I_unmanned)
                        {
                          result =   ControlCommonCscont.myLanguageList[1731].CurrentDisplay;
                        }
                        else if (LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.DayBackHome)
                        {
                           result =ControlCommonCscont.myLanguageList[1719].CurrentDisplay + "-" + ID.ToString();
                        }
                        else if (LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.DayWelcome)
                        {
                            result = ControlCommonCscont.myLanguageList[1717].CurrentDisplay + "-" + ID.ToString();
                        }
                        else if (LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.Door_MagneticAlarmTriggerScene)
                        {
                            result = ControlCommonCscont.myLanguageList[1736].CurrentDisplay;
                        }
                        else if (LogicOuputBindSceneNameDefine ==LogicOuputBindSceneName.HasCard_unmanned)
                        {
                            result =ControlCommonCscont.myLanguageList[1733].CurrentDisplay;
                        }
                        else if (LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.NightBackHome)
                        {
                            result = ControlCommonCscont.myLanguageList[1720].CurrentDisplay + "-" + ID.ToString();
                        }
                        else if (LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.NightWelcome)
                        {
                            result =ControlCommonCscont.myLanguageList[1718].CurrentDisplay + "-" + ID.ToString();
                        }
                        else if (LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.OpenDoorOffScene)
                        {
                            result =ControlCommonCscont.myLanguageList[1735].CurrentDisplay;
                        }
                        else if (LogicOuputBindSceneNameDefine == LogicOuputBindSceneName.OpenDoorOnScene)
                        {
                            result = ControlCommonCscont.myLanguageList[1734].CurrentDisplay;
                        }
                        else if (LogicOuputBindSceneNameDefine ==LogicOuputBindSceneName.ScrollKeyOutputScene)
                        {
                            // Scroll key and sleep mode scenes read the same language entry, so
                            // only the appended ID tells them apart.
                            result =ControlCommonCscont.myLanguageList[229].CurrentDisplay + "-" + ID.ToString();
                        }
                        else if (LogicOuputBindSceneNameDefine ==LogicOuputBindSceneName.SleepModeOutputScene)
                        {
                            result = ControlCommonCscont.myLanguageList[229].CurrentDisplay + "-" + ID.ToString();
                        }
                        return result;
                    }
                }
              

                /// <summary>
                /// Cleared by each Read and successful Save here. When it is set, Save writes the
                /// scene even on a non-zero page.
                /// </summary>
                public bool isSaveInfo { get; set; }

                public event PropertyChangedEventHandler PropertyChanged;
                protected virtual void NotifyPropertyChanged(string e)
                {
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs(e));
                    }
                }
            }

            /// <summary>
            /// One of the eight AC energy saving slots read for the sleep mode logic; ID is its
            /// slot number, 1 to 8.
            /// </summary>
            [Serializable]
            public class SleepModeACEnergySaving : INotifyPropertyChanged
            {
                private byte _Enable;
                private byte _BindAC;
                private byte _ReducedValueWhenSavingEnergy;
                private byte _AddValueWhenSavingEnergy;

                public byte ID { get; set; }

                public byte Enable
                {
                    get { return _Enable; }
                    set
                    {
                        _Enable = value;
                        NotifyPropertyChanged("SleepModeACEnergySaving");
                    }
                }

                public byte BindAC
                {
                    get { return _BindAC; }
                    set
                    {
                        _BindAC = value;
                        NotifyPropertyChanged("SleepModeACEnergySaving");
                    }
                }

                public byte ReducedValueWhenSavingEnergy
                {
                    get { return _ReducedValueWhenSavingEnergy; }
                    set
                    {
                        _ReducedValueWhenSavingEnergy = value;
                        // This setter reports "BasicInfo" as the changed name, unlike the other
                        // setters in this record.
                        NotifyPropertyChanged("BasicInfo");
                    }
                }

                public byte AddValueWhenSavingEnergy
                {
                    get { return _AddValueWhenSavingEnergy; }
                    set
                    {
                        _AddValueWhenSavingEnergy = value;
                        NotifyPropertyChanged("SleepModeACEnergySaving");
                    }
                }

                /// <summary>
                /// Cleared by ReadSleepModeACEnergySaveOutput and by a successful
                /// SaveSleepModeACEnergySaveOutput.
                /// </summary>
                public bool isSaveInfo { get; set; }

                public event PropertyChangedEventHandler PropertyChanged;

                protected virtual void NotifyPropertyChanged(string e)
                {
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs(e));
                    }
                }
            }

           
            //定义页枚举
            public enum HotelHostOwnerLogicDefine:int
            {
                /// <summary>
                /// Each value carries the language key used for its display text. Numbered members
                /// keep the instance in the low byte: 2306 = 9 * 256 + 2 ends in 2, and its high
                /// byte 9 matches Sleep_mode.
                /// </summary>
                [LanguageDescriptionAttribute("2126")]
                Room_is_occupied_logic = 1,    //有人
                [LanguageDescriptionAttribute("2278")]
                Unmanned_mode = 2,    //无人
                /// <summary>
                /// The scroll key values have high byte 7, for example 1793 = 7 * 256 + 1, which
                /// matches the 7 sent as the first header byte by the scroll key exchanges.
                /// </summary>
                [LanguageDescriptionAttribute("229-1")]
                Scroll_key_logic1 = 1793,    //滚动按键
                [LanguageDescriptionAttribute("229-2")]
                Scroll_key_logic2 = 1794,    //滚动按键
                [LanguageDescriptionAttribute("229-3")]
                Scroll_key_logic3 = 1795,    //滚动按键
                [LanguageDescriptionAttribute("229-4")]
                Scroll_key_logic4 = 1796,    //滚动按键
                [LanguageDescriptionAttribute("229-5")]
                Scroll_key_logic5 = 1797,    //滚动按键
                [LanguageDescriptionAttribute("2309-1")]
                Scroll_key_logic6 = 1798,    //滚动按键
                [LanguageDescriptionAttribute("2309-2")]
                Scroll_key_logic7 = 1799,    //滚动按键
                [LanguageDescriptionAttribute("2309-3")]
                Scroll_key_logic8 = 1800,    //滚动按键
                [LanguageDescriptionAttribute("2309-4")]
                Scroll_key_logic9 = 1801,    //滚动按键
                [LanguageDescriptionAttribute("2309-5")]
                Scroll_key_logic10 = 1802,    //滚动按键
                /// <summary>
                /// The plain value 9 is the one SaveSleepModeOutputScene and
                /// ReadSleepModeOutputScene test for to leave out the logic byte.
                /// </summary>
                [LanguageDescriptionAttribute("1008")]
                Sleep_mode = 9,    //睡眠模式
                [LanguageDescriptionAttribute("1008-1")]
                Sleep_mode1 = 2305,    //睡眠模式
                [LanguageDescriptionAttribute("1008-2")]
                Sleep_mode2 = 2306,    //睡眠模式
                [LanguageDescriptionAttribute("1008-3")]
                Sleep_mode3 = 2307,    //睡眠模式
                [LanguageDescriptionAttribute("3001")]
                Check_in_timeout = 14,    //入住超时
                /// <summary>
                /// The numbered master control values have high byte 8: 2049 = 8 * 256 + 1.
                /// </summary>
                [LanguageDescriptionAttribute("3039")]
                Master_control_mode = 8,     //总控模式
                [LanguageDescriptionAttribute("3039-1")]
                Master_control_mode1 = 2049,     //总控模式
                [LanguageDescriptionAttribute("3039-2")]
                Master_control_mode2 = 2050,     //总控模式
                [LanguageDescriptionAttribute("3039-3")]
                Master_control_mode3 = 2051,     //总控模式
                [LanguageDescriptionAttribute("3039-4")]
                Master_control_mode4 = 2052,     //总控模式
                [LanguageDescriptionAttribute("3039-5")]
                Master_control_mode5 = 2053,     //总控模式
                /// <summary>
                /// The balcony lamp values have high byte 5: 1281 = 5 * 256 + 1.
                /// </summary>
                [LanguageDescriptionAttribute("3450-1")]
                Balcony_lamp_logic1 = 1281,     //阳台灯
                [LanguageDescriptionAttribute("3450-2")]
                Balcony_lamp_logic2 = 1282,     //阳台灯
                [LanguageDescriptionAttribute("2282")]
                Door_opening_logic = 3, //开门
                /// <summary>
                /// Value 6 matches the first header byte of the door magnetic alarm scene
                /// exchanges.
                /// </summary>
                [LanguageDescriptionAttribute("3088")]
                Door_magnetic_alarm_logic =6,//门磁报警
            }
        }
        #endregion
    }
}
