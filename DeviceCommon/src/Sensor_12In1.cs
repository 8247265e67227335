/*
 * Mirrors a multi-function sensor device's configuration in this object and moves it to and from
 * the device, one request per block of settings. ReadDeviceConfig and SaveDeviceConfig both call
 * the SensorBasic version first. They then walk their sections in a fixed order, send each request
 * through HDLUDP.AddBufToSndList, pause with CommonFunction.TimeBetwnNext and report progress
 * through OnProcess, stopping with false at the first request that fails. AddBufToSndList takes
 * the payload by ref, and after a successful call the code reads the reply out of that same
 * variable at fixed offsets. Reads clear the per-section isSave flags; saves send a section on a
 * full save or when its flag is set; relay entries forward their change notifications through
 * handlers wired in the constructor.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace DeviceCommon
{
    [Serializable]
    public partial class Sensor_12In1 : SensorBasic
    {
        #region JsonMark

        /// <summary>
        /// [JsonProperty] makes Newtonsoft.Json include this private field when serializing; it
        /// only ever holds the fixed string set here and is exposed read-only through
        /// Sensor_12In1JsonMark.
        /// </summary>
        [JsonProperty]
        private string _Sensor_12In1JsonMark = "Sensor_12In1";

        #endregion

        /// <summary>
        /// Field initializers run before this body, so myRelayInfo already exists and is still
        /// empty when the handler is attached; every relay later added through Add, including those
        /// created by ReadDeviceConfig, passes through the handler.
        /// </summary>
        public Sensor_12In1()
        {
            myRelayInfo.CollectionChanged += MyRelayInfo_CollectionChanged;
        }

        /// <summary>
        /// Only added items get the relay change handler; removed relays keep their subscription.
        /// </summary>
        private void MyRelayInfo_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add actions attach handlers; other actions skip straight to the sensor-level
            // notification at the end.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (object myitem in e.NewItems)
                {

                    // Items that are not Sensor12Ini1RelayInfo are ignored rather than rejected.
                    if (myitem != null && myitem is Sensor12Ini1RelayInfo)
                    {
                        (myitem as Sensor12Ini1RelayInfo).PropertyChanged += Sensor_12In1_PropertyChanged;
                    }
                }
            }
            // Runs for every collection change, whatever the action, so listeners on the sensor
            // also learn that the relay list itself changed.
            NotifyPropertyChanged(this);
        }


        /// <summary>
        /// Relay property changes are forwarded with a "myRelayInfo_" prefix so that listeners can
        /// tell them apart from the sensor's own properties.
        /// </summary>
        private void Sensor_12In1_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, propervalue, "myRelayInfo_" + propertyname);
        }

        /// <summary>
        /// Read-only view of the serialized mark field; there is no setter, so the value only
        /// changes through deserialization.
        /// </summary>
        public string Sensor_12In1JsonMark
        {
            get
            {
                return _Sensor_12In1JsonMark;
            }
        }

        /// <summary>
        /// A public field rather than a property. ReadDeviceConfig fills it with the entries for
        /// LoopID 1 and 2; the brightness read and SaveDeviceConfig walk it by list position, not
        /// by LoopID.
        /// </summary>
        public ObservableCollection<Sensor12Ini1RelayInfo> myRelayInfo = new ObservableCollection<Sensor12Ini1RelayInfo>();

        /// <summary>
        /// Relay entry held in myRelayInfo. It adds on and off run times, a work mode and its own
        /// save flag to LightRelay, and every setter here raises a change notification, which the
        /// outer sensor re-raises through Sensor_12In1_PropertyChanged.
        /// </summary>
        [Serializable]
        public class Sensor12Ini1RelayInfo : LightRelay
        {
            public string Sensor12Ini1RelayInfoJsonMask
            {
                get
                {
                    return _Sensor12Ini1RelayInfoJsonMask;
                }
            }

            #region JsonMask

            /// <summary>
            /// Same pattern as the outer mark: a private serialized field with a fixed value, read
            /// through the property above.
            /// </summary>
            [JsonProperty]
            private string _Sensor12Ini1RelayInfoJsonMask = "Sensor12Ini1RelayInfo";

            #endregion


            /// <summary>
            /// Dirty flag for the mode and run-time block. It is serialized with the object,
            /// cleared after a successful read of that block, and cleared again only after the
            /// device accepts the write in SaveDeviceConfig.
            /// </summary>
            [JsonProperty]
            private bool _isSaveSensor12Ini1RelayInfo = false;

            /// <summary>
            /// Filled from a big-endian 16-bit value on read; SaveDeviceConfig raises values below
            /// 1 to 1 before sending.
            /// </summary>
            private int _ONRuntime;
            private int _OFFRuntime;
            private byte _WorkMode;

            /// <summary>
            /// Parameterless constructor, leaving the LightRelay base in its default state.
            /// </summary>
            public Sensor12Ini1RelayInfo()
            {

            }

            /// <summary>
            /// Used by ReadDeviceConfig when no relay with the wanted LoopID exists yet; the device
            /// and project GUIDs go to LightRelay.
            /// </summary>
            public Sensor12Ini1RelayInfo(Guid guid, Guid project) : base(guid, project)
            {
            }

            public int ONRuntime
            {
                get
                {
                    return _ONRuntime;
                }
                set
                {
                    // The field is assigned and the notification raised even when the new value
                    // equals the old one, so repeated reads also notify.
                    _ONRuntime = value;
                    NotifyPropertyChanged(_ONRuntime, "RelayInfo");
                }
            }

            public int OFFRuntime
            {
                get
                {
                    return _OFFRuntime;
                }
                set
                {
                    // Mirrors ONRuntime: stored as an int, sent as two bytes, high byte first.
                    _OFFRuntime = value;
                    NotifyPropertyChanged(_OFFRuntime, "RelayInfo");
                }
            }

            public byte WorkMode
            {
                get
                {
                    return _WorkMode;
                }
                set
                {
                    // A single byte, copied as-is to and from the device frame.
                    _WorkMode = value;
                    NotifyPropertyChanged(_WorkMode, "RelayInfo");
                }
            }

            public bool isSaveSensor12Ini1RelayInfo
            {
                get
                {
                    return _isSaveSensor12Ini1RelayInfo;
                }
                set
                {
                    _isSaveSensor12Ini1RelayInfo = value;
                    // Unlike the three setters above, this one notifies without the "RelayInfo"
                    // name argument.
                    NotifyPropertyChanged(_isSaveSensor12Ini1RelayInfo);
                }
            }

        }




        /// <summary>
        /// Equivalent to ReadDeviceConfig(DeviceReadPageDefine.AllInfo) with the result dropped;
        /// whether factory values replace the read ones depends on isReadDefaultConfig, which this
        /// method does not set.
        /// </summary>
        public void ReadSensor12In1DefaulConfig()
        {
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo);
        }

        /// <summary>
        /// The page chooses which sections run: SensorBasic, SensorLogic, SensorSecurity (which
        /// also covers the two relays) or SensorIR, while AllInfo runs all of them in that order.
        /// Progress climbs through fixed marks (1 to 4, 10, 11 upward per logic loop, 35 to 39, 40
        /// to 50) and reaches 100 only after the remark read at the end succeeds.
        /// </summary>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            // The reply replaces this array on each call. Requests with no payload reset it to
            // null first; indexed requests build a fresh one to hold the loop or slot number.
            byte[] myb = null;
            // If the base read fails, nothing of this class is touched and no progress is
            // reported.
            if (!base.ReadDeviceConfig(PageIndex))
            {
                return false;
            }
            OnProcess(1);
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.SensorBasic)
            {
                // Each step returns false on the first failed request, leaving any fields already
                // read updated and the later ones unchanged.
                if (HDLUDP.AddBufToSndList(ref myb, 56126, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    // Offsets index the whole returned array; this reply carries its two values at
                    // 27 and 28, while most replies below start their data at 26.
                    IRSensorIndicatorEnable = myb[27];
                    ULSensorIndicatorEnable = myb[28];
                    // Default-config mode still performs the read, but then overwrites the fields
                    // with factory values.
                    if (isReadDefaultConfig)
                    {
                        IRSensorIndicatorEnable = 1;
                        ULSensorIndicatorEnable = 1;
                    }
                    // The indicator values now match the device, so their dirty flag is cleared.
                    isSensorIndicator = false;
                    // Short pause after each successful request before the next one is sent.
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                {
                    return false;
                }
                OnProcess(2);
                myb = null;
                if (HDLUDP.AddBufToSndList(ref myb, 5726, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    // Nine consecutive enable bytes, 26 to 34, in the same order in which
                    // SaveDeviceConfig writes them into its nine-byte frame.
                    TemperatureSensorEnable = myb[26];
                    LuxSensorEnable = myb[27];
                    IRSensorEnable = myb[28];
                    ULSensorEnable = myb[29];
                    DryContact1SensorEnable = myb[30];
                    DryContact2SensorEnable = myb[31];
                    UV1SensorEnable = myb[32];
                    UV2SensorEnable = myb[33];
                    LogicSensorEnable = myb[34];
                    if (isReadDefaultConfig)
                    {
                        TemperatureSensorEnable = 1;
                        LuxSensorEnable = 1;
                        IRSensorEnable = 1;
                        ULSensorEnable = 1;
                        DryContact1SensorEnable = 1;
                        DryContact2SensorEnable = 1;
                        UV1SensorEnable = 1;
                        UV2SensorEnable = 1;
                        LogicSensorEnable = 1;
                    }
                    isSaveSensorEnable = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                {
                    return false;
                }
                OnProcess(3);
                myb = null;
                if (HDLUDP.AddBufToSndList(ref myb, 5697, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    // Compensation has no factory override and clears no flag here; the shared
                    // isSaveSensorCompensationOrSensitivity flag is cleared only after the
                    // sensitivity read that follows also succeeds.
                    TemperatureCompensation = myb[26];
                    LuxCompensation = myb[27];
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                {
                    return false;
                }
                myb = null;
                if (HDLUDP.AddBufToSndList(ref myb, 5742, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    IRSensitivity = myb[26];
                    ULSensitivity = myb[27];
                    if (isReadDefaultConfig)
                    {
                        IRSensitivity = 8;
                        ULSensitivity = 8;
                    }
                    isSaveSensorCompensationOrSensitivity = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                {
                    return false;
                }
                myb = null;
                // This request passes false where most others pass the result of the wireless
                // device-type check.
                if (HDLUDP.AddBufToSndList(ref myb, 5801, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {
                    ConstantLuxEnable = myb[26];
                    // 16-bit values come big-endian, high byte first; for example bytes 0x07 0xD0
                    // give 2000.
                    ConstantLuxValue = myb[27] * 256 + myb[28];
                    ConstantLuxKP = myb[29] * 256 + myb[30];
                    ConstantLuxKI = myb[31] * 256 + myb[32];
                    // Cycle and low limit are single bytes; the low limit keeps its device value
                    // even in default-config mode.
                    ConstantLuxCycle = myb[33];
                    ConstantLuxLowLimit = myb[34];

                    if (isReadDefaultConfig)
                    {
                        ConstantLuxEnable = 1;
                        ConstantLuxValue = 2000;
                        ConstantLuxKP = 1;
                        ConstantLuxKI = 1;
                        ConstantLuxCycle = 1;
                    }

                    CommonFunction.TimeBetwnNext(10, this);
                    // Cleared after the pause, unlike most sections, but still only on the success
                    // branch.
                    isSaveConstantLux = false;
                }
                else return false;
                OnProcess(4);
                myb = null;
                if (HDLUDP.AddBufToSndList(ref myb, 5730, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    SimulateStatus = myb[26];
                    // Per-sensor simulate flags are kept only while simulation is on; otherwise
                    // they are forced to 0, while the simulated values are still read.
                    if (SimulateStatus == 1)
                    {
                        TemperatureSimulateEnable = myb[27];
                        LuxSimulateEnable = myb[28];
                        IRSimulateEnable = myb[29];
                        ULSimulateEnable = myb[30];
                    }
                    else
                    {
                        TemperatureSimulateEnable = 0;
                        LuxSimulateEnable = 0;
                        IRSimulateEnable = 0;
                        ULSimulateEnable = 0;
                    }
                    // The simulated values are taken whatever SimulateStatus is; only lux is
                    // 16-bit, at 32 and 33.
                    TemperatureSimulateValue = myb[31];
                    LuxSimulateValue = myb[32] * 256 + myb[33];
                    IRSimulateValue = myb[34];
                    ULSimulateValue = myb[35];
                    isSaveSimulate = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                {
                    return false;
                }
            }
            // Reported even when the page skips the basic section, so progress never goes
            // backwards between sections.
            OnProcess(10);

            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.SensorLogic)
            {
                myb = null;
                if (HDLUDP.AddBufToSndList(ref myb, 5722, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    // Both arrays are sized by MaxLogicCount, and the reply must hold at least 26
                    // + MaxLogicCount bytes, or the Array.Copy below throws.
                    byte[] mybEnable = new byte[MaxLogicCount];
                    byte[] mybPowerOn = new byte[MaxLogicCount];
                    Array.Copy(myb, 26, mybEnable, 0, mybEnable.Length);
                    isSaveLogicEnable = false;
                    CommonFunction.TimeBetwnNext(10, this);
                    myb = null;
                    // If this power-on request fails the loop still runs, and all power-on values
                    // read as zero from the fresh array.
                    if (HDLUDP.AddBufToSndList(ref myb, 5790, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        Array.Copy(myb, 26, mybPowerOn, 0, MaxLogicCount);
                        // The power-on delay sits at fixed offset 50, whatever MaxLogicCount is.
                        SensorPowerOnDelay = myb[50];
                        CommonFunction.TimeBetwnNext(10, this);
                    }

                    // Existing logic entries keyed by LoopID are updated in place so that bound
                    // objects stay the same; only missing loops get new entries.
                    for (byte i = 1; i <= MaxLogicCount; i++)
                    {
                        bool mybIsAdd = true;
                        SensorLogic TempLogic = null;
                        // LoopIDs are matched with Where; if duplicates exist, only the first
                        // match is updated and the others are left as they were.
                        if (mySensorLogicList.Where(p => p.LoopID == i).Count() > 0)
                        {
                            TempLogic = mySensorLogicList.Where(p => p.LoopID == i).FirstOrDefault();
                            mybIsAdd = false;
                        }
                        else
                        {
                            // New entries are built detached and only join mySensorLogicList at
                            // the end of the iteration, so a request failing for a new loop leaves
                            // no partial entry in the list; an existing entry can be left half
                            // updated.
                            TempLogic = new SensorLogic(DeviceGuid, ProjectGuid);
                            TempLogic.LoopID = i;
                        }

                        // Loop numbers start at 1 while the arrays start at 0, so loop i reads
                        // index i - 1.
                        TempLogic.FunctionEnable = mybEnable[i - 1];
                        TempLogic.PowerONRecovery = mybPowerOn[i - 1];
                        // Only the power-on value has a factory override; the enable byte is
                        // always taken from the device.
                        if (isReadDefaultConfig) TempLogic.PowerONRecovery = 1;

                        // The loop number goes both into the payload and into the trailing
                        // argument of the call.
                        myb = new byte[1];
                        myb[0] = i;
                        if (HDLUDP.AddBufToSndList(ref myb, 5704, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, myb[0]))
                        {
                            // The name fills bytes 27 to 46; it is read even for disabled loops.
                            byte[] mybNameByte = new byte[20];
                            for (int j = 0; j < 20; j++)
                            {
                                // Copied byte by byte into a fresh 20-byte buffer, which then goes
                                // to CommonFunction.Byte2String as a whole.
                                mybNameByte[j] = myb[27 + j];
                            }
                            TempLogic.Name = CommonFunction.Byte2String(mybNameByte);
                            TempLogic.isSaveName = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else return false;
                        // Only enabled loops are queried for conditions, UV remarks and targets,
                        // so a disabled loop costs just the name request.
                        if (TempLogic.FunctionEnable == 1)
                        {
                            myb = new byte[1];
                            myb[0] = i;
                            if (HDLUDP.AddBufToSndList(ref myb, 5712, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, myb[0]))
                            {
                                TempLogic.LogicRelation = myb[27];
                                // Two-byte condition mask; SaveDeviceConfig later keeps only its
                                // low 9 bits.
                                TempLogic.LogicConditionEnable = myb[28] * 256 + myb[29];
                                TempLogic.TureDelayTime = myb[30] * 256 + myb[31];
                                TempLogic.TemperatureLowLimit = myb[32];
                                TempLogic.TemperatureHighLimit = myb[33];
                                TempLogic.LuxLowLimit = myb[34] * 256 + myb[35];
                                TempLogic.LuxHighLimit = myb[36] * 256 + myb[37];
                                TempLogic.IRSesnroCondition = myb[38];
                                TempLogic.ULSesnroCondition = myb[39];
                                TempLogic.DryContact1SesnroCondition = myb[40];
                                TempLogic.DryContact2SesnroCondition = myb[41];
                                // Valid UV IDs lie in 201 to 248; for example a read of 0 becomes
                                // 201 here and 202 for the second slot below.
                                TempLogic.myLogicUVInfo1.ID = myb[42];
                                //兼容老版本的空ID处理
                                if (TempLogic.myLogicUVInfo1.ID < 201 || TempLogic.myLogicUVInfo1.ID > 248) TempLogic.myLogicUVInfo1.ID = 201;
                                TempLogic.myLogicUVInfo1.Condition = myb[43];

                                TempLogic.myLogicUVInfo2.ID = myb[44];
                                //兼容老版本的空ID处理
                                if (TempLogic.myLogicUVInfo2.ID < 201 || TempLogic.myLogicUVInfo2.ID > 248) TempLogic.myLogicUVInfo2.ID = 202;

                                // The two UV IDs are kept distinct; for example 201/201 becomes
                                // 201/202, while 248/248 becomes 248/247 because 249 would be out
                                // of range.
                                if (TempLogic.myLogicUVInfo2.ID == TempLogic.myLogicUVInfo1.ID)
                                {
                                    if (TempLogic.myLogicUVInfo1.ID <= 247)
                                        TempLogic.myLogicUVInfo2.ID = (byte)(TempLogic.myLogicUVInfo1.ID + 1);
                                    else
                                        TempLogic.myLogicUVInfo2.ID = 247;
                                }

                                // The condition byte is kept even when its ID was replaced by one
                                // of the checks above.
                                TempLogic.myLogicUVInfo2.Condition = myb[45];
                                TempLogic.FalseDelayTime = myb[46] * 256 + myb[47];
                                TempLogic.LogicConditionNumber = myb[48];
                                TempLogic.LogicConditionStatus = myb[49];

                                // The delay times, relation and sensor conditions keep their
                                // device values in default-config mode; only these five fields are
                                // overridden.
                                if (isReadDefaultConfig)
                                {
                                    TempLogic.TemperatureLowLimit = 40;
                                    TempLogic.TemperatureHighLimit = 40;
                                    TempLogic.LuxLowLimit = 2000;
                                    TempLogic.LuxHighLimit = 2000;
                                    TempLogic.LogicConditionNumber = 1;
                                }

                                // Marks the condition block as matching the device, so a partial
                                // save will not resend it.
                                TempLogic.isSaveLogicLogicConfig = false;
                                CommonFunction.TimeBetwnNext(10, this);
                            }
                            else
                            {
                                return false;
                            }
                            // UV remarks are read for the IDs just set, so these calls must come
                            // after the ID clean-up above.
                            if (!ReadLogicUVRemark(TempLogic.myLogicUVInfo1.ID)) return false;
                            if (!ReadLogicUVRemark(TempLogic.myLogicUVInfo2.ID)) return false;

                            // Targets are rebuilt, not merged; if a target request fails, the list
                            // is left holding only the targets read before it.
                            TempLogic.TrueTarget.Clear();
                            // One request per target slot, IDs 1 to MaxTargetCount, each addressed
                            // by loop number and slot number.
                            for (byte j = 1; j <= MaxTargetCount; j++)
                            {
                                myb = new byte[2];
                                myb[0] = i;
                                myb[1] = j;
                                if (HDLUDP.AddBufToSndList(ref myb, 5716, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, myb[0], myb[1]))
                                {
                                    // Each target is tied to its logic through the logic's
                                    // FunctionGuid.
                                    ControlTargets TempTargets = new ControlTargets(ProjectGuid, TempLogic.FunctionGuid);
                                    TempTargets.ID = j;
                                    // Set so that SaveDeviceConfig converts the type back with
                                    // ControlTargets.GetValueAfterChangeType before sending it.
                                    TempTargets.isNeedChangeType = true;
                                    // In default-config mode the type becomes 0, which a full save
                                    // treats as empty and skips, so factory reads produce no live
                                    // targets.
                                    if (isReadDefaultConfig) TempTargets.Type = 0;
                                    else TempTargets.Type = ControlTargets.ChangeTypeAsPanelType(myb[28]);
                                    // Reply layout: type at 28, subnet and device at 29 and 30,
                                    // then four parameters at 31 to 34.
                                    TempTargets.SetSubnetIDAndDeviceID(myb[29], myb[30]);
                                    TempTargets.Param1 = myb[31];
                                    TempTargets.Param2 = myb[32];
                                    TempTargets.Param3 = myb[33];
                                    TempTargets.Param4 = myb[34];
                                    TempTargets.isSaveTargets = false;
                                    TempLogic.TrueTarget.Add(TempTargets);
                                    CommonFunction.TimeBetwnNext(10, this);
                                }
                                else return false;
                            }
                            TempLogic.FalseTarget.Clear();
                            // Same layout as the true targets; only the addressing differs, as
                            // noted below.
                            for (byte j = 1; j <= MaxTargetCount; j++)
                            {
                                myb = new byte[2];
                                // False targets use the logic number shifted by MaxLogicCount, so
                                // logic 1's false list is addressed as 1 + MaxLogicCount; the save
                                // path uses the same offset.
                                myb[0] = (byte)(i + MaxLogicCount);
                                myb[1] = j;
                                if (HDLUDP.AddBufToSndList(ref myb, 5716, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, myb[0], myb[1]))
                                {
                                    ControlTargets TempTargets = new ControlTargets(ProjectGuid, TempLogic.FunctionGuid);
                                    TempTargets.ID = j;
                                    TempTargets.isNeedChangeType = true;
                                    if (isReadDefaultConfig) TempTargets.Type = 0;
                                    else TempTargets.Type = ControlTargets.ChangeTypeAsPanelType(myb[28]);
                                    TempTargets.SetSubnetIDAndDeviceID(myb[29], myb[30]);
                                    TempTargets.Param1 = myb[31];
                                    TempTargets.Param2 = myb[32];
                                    TempTargets.Param3 = myb[33];
                                    TempTargets.Param4 = myb[34];
                                    TempTargets.isSaveTargets = false;
                                    TempLogic.FalseTarget.Add(TempTargets);
                                    CommonFunction.TimeBetwnNext(10, this);
                                }
                                else return false;
                            }
                        }
                        else
                        {
                            // Disabled logic blocks are not queried for details; their fields are
                            // reset to the same defaults that are used when reading defaults.
                            TempLogic.TrueTarget.Clear();
                            // No requests are sent here, so the earlier name request is the only
                            // one made for a disabled loop.
                            TempLogic.FalseTarget.Clear();
                            TempLogic.LogicRelation = 0;
                            TempLogic.TemperatureLowLimit = 40;
                            TempLogic.TemperatureHighLimit = 40;
                            TempLogic.LuxLowLimit = 2000;
                            TempLogic.LuxHighLimit = 2000;
                            TempLogic.LogicConditionNumber = 1;
                            TempLogic.myLogicUVInfo1.ID = 201;
                            TempLogic.myLogicUVInfo2.ID = 202;
                        }
                        // The only point where a new entry joins the list, after every request for
                        // it has succeeded.
                        if (mybIsAdd) mySensorLogicList.Add(TempLogic);
                        // Each loop moves progress by one step from 11 upward; the next section
                        // then jumps to 35.
                        OnProcess(10 + i);
                    }
                }
                else return false;
            }
            OnProcess(35);
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.SensorSecurity)
            {
                // Security entries are rebuilt from scratch each time; a failed request leaves the
                // list holding only the entries completed before it.
                mySensorSecuritySetting.Clear();
                for (byte i = 1; i <= 4; i++)
                {
                    myb = new byte[1];
                    myb[0] = i;
                    // Four entries with IDs 1 to 4, each needing a remark request and a settings
                    // request to succeed before it is added.
                    PanelAC.SensorInfo TempSensorInfo = new PanelAC.SensorInfo(ProjectGuid);
                    TempSensorInfo.ID = i;
                    if (HDLUDP.AddBufToSndList(ref myb, 5734, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, myb[0]))
                    {
                        byte[] RemarkCode = new byte[20];
                        // The remark fills reply bytes 27 to 46.
                        Array.Copy(myb, 27, RemarkCode, 0, RemarkCode.Length);
                        TempSensorInfo.Remark = CommonFunction.Byte2String(RemarkCode);
                        TempSensorInfo.isSaveRemark = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else return false;
                    // Only the first byte carries the ID; the second is sent as zero.
                    myb = new byte[2];
                    myb[0] = i;
                    if (HDLUDP.AddBufToSndList(ref myb, 5738, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, myb[0]))
                    {
                        TempSensorInfo.Enable = myb[27];

                        byte subnetId = myb[28];
                        byte deviceId = myb[29];
                        TempSensorInfo.ChannelID = myb[30];
                        // Subnet and device are kept in locals first because the setter takes both
                        // at once.
                        TempSensorInfo.SetSubnetIDAndDeviceIDManual(subnetId, deviceId);
                        TempSensorInfo.isSaveSensorInfo = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else return false;
                    // Added only after both requests for this ID succeed.
                    mySensorSecuritySetting.Add(TempSensorInfo);
                    OnProcess(35 + i);
                }

                // Two relays, LoopID 1 and 2, are found by LoopID or created.
                for (byte i = 1; i <= 2; i++)
                {

                    Sensor12Ini1RelayInfo TempRelayInfo = null;
                    if (myRelayInfo.Count > 0 && myRelayInfo.Where(p => p.LoopID == i).Count() > 0)
                    { TempRelayInfo = myRelayInfo.Where(p => p.LoopID == i).FirstOrDefault(); }
                    else
                    {
                        // A created relay is added right away, unlike logic entries, so the
                        // collection handler hooks it at once, and a later failure leaves it in
                        // the list with default values.
                        TempRelayInfo = new Sensor12Ini1RelayInfo(DeviceGuid, ProjectGuid);
                        TempRelayInfo.LoopID = i;
                        myRelayInfo.Add(TempRelayInfo);
                    }


                    myb = new byte[1];
                    myb[0] = i;
                    if (HDLUDP.AddBufToSndList(ref myb, 5762, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, myb[0]))
                    {
                        byte[] NameByte = new byte[20];
                        for (int k = 0; k < 20; k++)
                        {
                            NameByte[k] = myb[27 + k];
                        }
                        TempRelayInfo.Name = CommonFunction.Byte2String(NameByte);
                        TempRelayInfo.isSaveName = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else return false;

                    myb = new byte[1];
                    myb[0] = i;
                    if (HDLUDP.AddBufToSndList(ref myb, 5758, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, myb[0]))
                    {
                        // Each assignment goes through a setter that raises a notification, so one
                        // read produces several relay change events on the sensor.
                        TempRelayInfo.WorkMode = myb[27];
                        TempRelayInfo.OnDelay = myb[28];
                        TempRelayInfo.ProtectDelay = myb[29];
                        TempRelayInfo.ONRuntime = myb[30] * 256 + myb[31];
                        TempRelayInfo.OFFRuntime = myb[32] * 256 + myb[33];
                        // Default-config mode overrides only the run times; work mode and the two
                        // delays keep the device values.
                        if (isReadDefaultConfig)
                        {
                            TempRelayInfo.ONRuntime = 1;
                            TempRelayInfo.OFFRuntime = 1;
                        }
                        TempRelayInfo.isSaveSensor12Ini1RelayInfo = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else return false;



                }

                myb = null;
                // The relay brightness reply is optional; a failure leaves the brightness values
                // unchanged and does not abort the read.
                if (HDLUDP.AddBufToSndList(ref myb, 51, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {
                    // The reply must hold 26 + myRelayInfo.Count bytes, one per relay.
                    for (int i = 0; i < myRelayInfo.Count; i++)
                    {
                        // Brightness bytes are matched to relays by list position, not by LoopID.
                        myRelayInfo[i].CurrentBrightness = myb[26 + i];
                    }
                    CommonFunction.TimeBetwnNext(10, this);

                }
            }
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.SensorIR)
            {
                myb = null;
                // The space reply puts the total at 25 and 26 and the used amount at 27 and 28.
                if (HDLUDP.AddBufToSndList(ref myb, 5782, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {
                    // The ratio is used bytes over total bytes, both big-endian 16-bit words; for
                    // example total 0x01 0x00 (256) and used 0x00 0x40 (64) gives 0.25. A reply
                    // with a zero total yields infinity or NaN rather than an exception, because
                    // the division is in double.
                    CurrentUseSpace = (Convert.ToDouble(myb[27] * 256 + myb[28])) / (Convert.ToDouble(myb[25] * 256 + myb[26]));
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else return false;

                // All 200 IR slots are created up front with empty content, so that the enable and
                // name steps below can address any slot the device reports.
                for (int i = 1; i <= 200; i++)
                {
                    // Slots whose LoopID already exists are left alone, so their codes and names
                    // survive a re-read.
                    if (IRCodes.Where(p => p.LoopID == i).Count() <= 0)
                    {
                        IRCode TempIR = new IRCode(DeviceGuid, ProjectGuid);
                        TempIR.IRLength = 0;
                        TempIR.LoopID = i;
                        TempIR.Codes = "";
                        TempIR.Name = "";
                        TempIR.FunctionEnable = 0;
                        TempIR.isDeleteCodes = false;
                        IRCodes.Add(TempIR);
                    }
                }

                // Time counts the batch requests to send; remainCount is the size of the final
                // short batch, or 0 when every batch is full.
                int Time = 0;
                byte irCount = 0;
                byte startLoopID = 0;
                byte remainCount = 0;
                myb = null;
                if (HDLUDP.AddBufToSndList(ref myb, 5770, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {
                    // The device reports how many slots are enabled and the slot index at which
                    // the listing starts.
                    irCount = myb[26];
                    startLoopID = myb[27];
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else return false;

                // The enabled IR slots are fetched in batches of at most 11 per request. For
                // example, 25 codes take 3 requests of 11, 11 and 3; exactly 22 takes 2 requests
                // of 11 with no remainder; zero codes sends no batch request at all.
                if (irCount > 11)
                {
                    Time = irCount / 11;
                    if (irCount % 11 != 0)
                    {
                        Time += 1;
                        remainCount = Convert.ToByte(irCount % 11);
                    }
                }
                else if (irCount != 0 && irCount <= 11) Time = 1;

                // Collects device slot indexes, which are zero-based.
                List<byte> myenable = new List<byte>();
                for (int i = 0; i < Time; i++)
                {
                    myb = new byte[2];
                    myb[0] = startLoopID;
                    myb[1] = 11;
                    if (i == Time - 1 && remainCount != 0)
                    {
                        myb[1] = remainCount;
                    }
                    // Saved before the call because myb is replaced by the reply, and the loop
                    // below must know how many indexes this batch asked for.
                    byte cureentCount = myb[1];
                    if (HDLUDP.AddBufToSndList(ref myb, 5772, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        // Each reply carries the loop number at which the next batch should start,
                        // so the batches must be requested in order and cannot be issued in
                        // parallel or reordered.
                        startLoopID = myb[40];
                        // The batch's indexes sit at reply bytes 29 onward.
                        for (int j = 0; j < cureentCount; j++)
                        {
                            // Duplicates are dropped and the list is capped at the count the
                            // device reported, so padding bytes in a short final reply cannot
                            // enable extra slots.
                            if (!myenable.Contains(myb[29 + j]) && myenable.Count < irCount)
                            {
                                myenable.Add(myb[29 + j]);
                            }
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else return false;
                }

                // Every slot is cleared first so that any code no longer reported by the device
                // ends up disabled rather than keeping a stale enable.
                IRCodes.ToList().ForEach(t => t.FunctionEnable = 0);
                for (int i = 0; i < IRCodes.Count; i++)
                {
                    for (int j = 0; j < myenable.Count; j++)
                    {
                        // Device IR indexes are zero-based while LoopID here runs from 1 to 200,
                        // so device index 0 matches LoopID 1.
                        if (IRCodes[i].LoopID - 1 == Convert.ToInt32(myenable[j]))
                        {
                            IRCodes[i].FunctionEnable = 1;
                            break;
                        }
                    }
                }

                // Names are fetched only for enabled slots; disabled slots keep whatever name they
                // had before this read.
                for (int i = 0; i < IRCodes.Count; i++)
                {
                    if (IRCodes[i].FunctionEnable == 1)
                    {
                        myb = new byte[2];
                        // LoopID 1 is sent as index 0; Convert.ToByte throws for LoopIDs above
                        // 256.
                        myb[0] = Convert.ToByte(IRCodes[i].LoopID - 1);
                        myb[1] = 0;
                        byte[] NameByte = new byte[20];
                        // A 20-byte name is read in two 10-byte halves: sub-index 0 fills bytes 0
                        // to 9 and sub-index 1 fills bytes 10 to 19.
                        if (HDLUDP.AddBufToSndList(ref myb, 5774, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                        {
                            // The first half comes from reply bytes 29 to 38.
                            Array.Copy(myb, 29, NameByte, 0, 10);
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else return false;

                        myb = new byte[2];
                        myb[0] = Convert.ToByte(IRCodes[i].LoopID - 1);
                        myb[1] = 1;
                        if (HDLUDP.AddBufToSndList(ref myb, 5774, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                        {
                            Array.Copy(myb, 29, NameByte, 10, 10);
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else return false;

                        // Decoded only after both halves arrive, so a failure on the second half
                        // leaves the old name in place.
                        IRCodes[i].Name = CommonFunction.Byte2String(NameByte);
                    }
                    // Integer arithmetic keeps progress between 40 and 49; for example slot index
                    // 100 of 200 gives 40 + 1000 / 200 = 45.
                    OnProcess(40 + 10 * i / IRCodes.Count);
                }
            }

            // Runs for every page. Its failure fails the whole read even though every section
            // above succeeded.
            if (!ReadDeviceRemarkAddSetReadPages(PageIndex, false)) return false;

            OnProcess(100);
            return true;
        }

        /// <summary>
        /// Sections go in a fixed order: indicators, enables, compensation and sensitivity,
        /// constant lux, simulation, logic enables, power-on recovery, per-logic data, UV remarks,
        /// security entries, IR codes, then relays. Any page other than AllInfo means the same
        /// thing here: send only what is flagged dirty. Writes before a failing request stay on the
        /// device, and their flags stay cleared.
        /// </summary>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            byte[] myb = null;
            if (!base.SaveDeviceConfig(PageIndex))
            {
                return false;
            }
            OnProcess(1);


            // In a partial save a section is written only if its dirty flag is set; each flag is
            // cleared only after the device accepts the write.
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSensorIndicator)
            {
                // A three-byte frame: the leading 2, then the two indicator values in the order
                // they were read.
                myb = new byte[] { 2, IRSensorIndicatorEnable, ULSensorIndicatorEnable };

                if (HDLUDP.AddBufToSndList(ref myb, 56124, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSensorIndicator = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else return false;
            }
            OnProcess(2);

            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveSensorEnable)
            {
                // Same nine-field order as the read at offsets 26 to 34, so a read followed by a
                // full save writes back what was read.
                myb = new byte[9];
                myb[0] = TemperatureSensorEnable;
                myb[1] = LuxSensorEnable;
                myb[2] = IRSensorEnable;
                myb[3] = ULSensorEnable;
                myb[4] = DryContact1SensorEnable;
                myb[5] = DryContact2SensorEnable;
                myb[6] = UV1SensorEnable;
                myb[7] = UV2SensorEnable;
                myb[8] = LogicSensorEnable;
                if (HDLUDP.AddBufToSndList(ref myb, 5728, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveSensorEnable = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else return false;
            }
            OnProcess(5);
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveSensorCompensationOrSensitivity)
            {
                // Four bytes are sent, with the last two left at zero.
                myb = new byte[4];
                myb[0] = TemperatureCompensation;
                myb[1] = LuxCompensation;
                // The shared flag is cleared only after the sensitivity write below also succeeds;
                // if that second write fails, both blocks are sent again next time.
                if (HDLUDP.AddBufToSndList(ref myb, 5699, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else return false;

                myb = new byte[2];
                myb[0] = IRSensitivity;
                myb[1] = ULSensitivity;
                if (HDLUDP.AddBufToSndList(ref myb, 5744, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveSensorCompensationOrSensitivity = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else return false;
            }
            OnProcess(6);

            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveConstantLux)
            {
                // Convert.ToByte throws if a value exceeds 65535, because its high byte would no
                // longer fit.
                myb = new byte[]
                {  ConstantLuxEnable,
                   Convert.ToByte(ConstantLuxValue/256),
                   Convert.ToByte(ConstantLuxValue%256),
                   Convert.ToByte(ConstantLuxKP/256),
                   Convert.ToByte(ConstantLuxKP%256),
                   Convert.ToByte(ConstantLuxKI/256),
                   Convert.ToByte(ConstantLuxKI%256),
                   ConstantLuxCycle,
                   ConstantLuxLowLimit
                };

                if (HDLUDP.AddBufToSndList(ref myb, 5803, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {
                    CommonFunction.TimeBetwnNext(20, this);
                    isSaveConstantLux = false;
                }
                else return false;

            }
            OnProcess(7);

            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveSimulate)
            {
                myb = new byte[16];
                myb[0] = SimulateStatus;
                myb[1] = TemperatureSimulateEnable;
                myb[2] = LuxSimulateEnable;
                myb[3] = IRSimulateEnable;
                myb[4] = ULSimulateEnable;
                myb[5] = TemperatureSimulateValue;
                // Lux is split into high and low bytes; the other simulated values go out as
                // single bytes.
                myb[6] = Convert.ToByte(LuxSimulateValue / 256);
                myb[7] = Convert.ToByte(LuxSimulateValue % 256);
                myb[8] = Convert.ToByte(IRSimulateValue);
                myb[9] = Convert.ToByte(ULSimulateValue);
                // The trailing bytes 10 to 12 are fixed constants, and bytes 13 to 15 are sent as
                // zero.
                myb[10] = 20;
                myb[11] = 2;
                myb[12] = 2;
                if (HDLUDP.AddBufToSndList(ref myb, 5732, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveSimulate = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else return false;

            }

            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveLogicEnable)
            {
                // One byte per list entry in list order, not by LoopID; a list built by a read
                // holds loops 1 to MaxLogicCount in order, so positions then line up with loop
                // numbers.
                myb = new byte[mySensorLogicList.Count];
                for (byte i = 0; i < mySensorLogicList.Count; i++)
                {
                    myb[i] = mySensorLogicList[i].FunctionEnable;
                }
                if (HDLUDP.AddBufToSndList(ref myb, 5724, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveLogicEnable = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else return false;
            }
            OnProcess(8);

            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveLogicPowerOnRecovery)
            {
                // With n logic entries the frame is n + 1 bytes, and the delay goes in the last
                // byte, after all recovery values.
                myb = new byte[mySensorLogicList.Count + 1];
                myb[myb.Length - 1] = SensorPowerOnDelay;
                for (byte i = 0; i < mySensorLogicList.Count; i++)
                {
                    myb[i] = mySensorLogicList[i].PowerONRecovery;
                }
                if (HDLUDP.AddBufToSndList(ref myb, 5792, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveLogicPowerOnRecovery = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else return false;
            }
            OnProcess(9);
            // For each logic entry: name, condition block, true targets, false targets, in that
            // order.
            foreach (SensorLogic MyTempLogic in mySensorLogicList)
            {
                // Logic entries beyond MaxLogicCount are never written to the device.
                if (MyTempLogic.LoopID > MaxLogicCount) { continue; }
                myb = new byte[21];
                myb[0] = Convert.ToByte(MyTempLogic.LoopID);
                // A null name is sent as all zeros. Names longer than 20 bytes are cut, and
                // shorter ones are zero-padded because the frame array starts cleared.
                string mybName = MyTempLogic.Name;
                if (mybName == null) mybName = "";
                byte[] mybNameByte = CommonFunction.StringToByte(mybName);
                if (mybNameByte.Length > 20)
                {
                    Array.Copy(mybNameByte, 0, myb, 1, 20);
                }
                else
                {
                    Array.Copy(mybNameByte, 0, myb, 1, mybNameByte.Length);
                }
                if (MyTempLogic.isSaveName || PageIndex == DeviceReadPageDefine.AllInfo)
                {
                    if (HDLUDP.AddBufToSndList(ref myb, 5706, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, myb[0]))
                    {
                        MyTempLogic.isSaveName = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else return false;
                }

                // A full save sends the condition block only for enabled logic; disabled logic is
                // sent only when its own flag is set.
                if (MyTempLogic.isSaveLogicLogicConfig || (PageIndex == DeviceReadPageDefine.AllInfo && MyTempLogic.FunctionEnable == 1))
                {
                    // A 33-byte frame of which bytes 0 to 23 are filled; bytes 24 to 32 go out as
                    // zero.
                    myb = new byte[33];
                    myb[0] = Convert.ToByte(MyTempLogic.LoopID);
                    myb[1] = MyTempLogic.LogicRelation;
                    // Only the low 9 condition bits are kept; for example 0x03FF is stored and
                    // sent as 0x01FF.
                    if (MyTempLogic.LogicConditionEnable > 0x01FF)
                    {
                        MyTempLogic.LogicConditionEnable = MyTempLogic.LogicConditionEnable & 0x01FF;
                    }
                    myb[2] = (byte)(MyTempLogic.LogicConditionEnable / 256);
                    myb[3] = (byte)(MyTempLogic.LogicConditionEnable % 256);

                    // The (byte) casts keep only the low byte, so 70000 sends 17 as the high byte
                    // instead of throwing; FalseDelayTime further down uses Convert.ToByte, which
                    // throws in that case.
                    myb[4] = (byte)(MyTempLogic.TureDelayTime / 256);
                    myb[5] = (byte)(MyTempLogic.TureDelayTime % 256);

                    myb[6] = MyTempLogic.TemperatureLowLimit;
                    myb[7] = MyTempLogic.TemperatureHighLimit;

                    myb[8] = (byte)(MyTempLogic.LuxLowLimit / 256);
                    myb[9] = (byte)(MyTempLogic.LuxLowLimit % 256);

                    myb[10] = (byte)(MyTempLogic.LuxHighLimit / 256);
                    myb[11] = (byte)(MyTempLogic.LuxHighLimit % 256);

                    myb[12] = MyTempLogic.IRSesnroCondition;
                    myb[13] = MyTempLogic.ULSesnroCondition;
                    myb[14] = MyTempLogic.DryContact1SesnroCondition;
                    myb[15] = MyTempLogic.DryContact2SesnroCondition;

                    // The defaults 201 and 202 remain in the frame when a UV slot is null.
                    myb[16] = 201;
                    myb[18] = 202;
                    if (MyTempLogic.myLogicUVInfo1 != null)
                    {
                        myb[16] = MyTempLogic.myLogicUVInfo1.ID;
                        myb[17] = MyTempLogic.myLogicUVInfo1.Condition;
                    }
                    if (MyTempLogic.myLogicUVInfo2 != null)
                    {
                        myb[18] = MyTempLogic.myLogicUVInfo2.ID;
                        myb[19] = MyTempLogic.myLogicUVInfo2.Condition;
                    }


                    myb[20] = Convert.ToByte(MyTempLogic.FalseDelayTime / 256);
                    myb[21] = Convert.ToByte(MyTempLogic.FalseDelayTime % 256);
                    myb[22] = MyTempLogic.LogicConditionNumber;
                    myb[23] = MyTempLogic.LogicConditionStatus;

                    if (HDLUDP.AddBufToSndList(ref myb, 5714, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, (byte)MyTempLogic.LoopID))
                    {
                        MyTempLogic.isSaveLogicLogicConfig = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else return false;
                }

                // Only targets already in the lists are sent; an empty list sends nothing and
                // clears nothing on the device.
                if (MyTempLogic.TrueTarget != null && MyTempLogic.TrueTarget.Count != 0)
                {
                    foreach (ControlTargets MyTargets in MyTempLogic.TrueTarget)
                    {
                        if (PageIndex == DeviceReadPageDefine.AllInfo || MyTargets.isSaveTargets)
                        {
                            // During a full save, targets with type 0 or 0xFF are treated as empty
                            // and skipped rather than written.
                            if (PageIndex == DeviceReadPageDefine.AllInfo && (MyTargets.Type == 0 || MyTargets.Type == 0xff))
                            {
                                MyTargets.isSaveTargets = false;
                                continue;
                            }
                            // Targets with IDs above MaxTargetCount are skipped and keep their
                            // dirty flag.
                            if (MyTargets.ID > MaxTargetCount) { continue; }
                            myb = new byte[9];
                            myb[0] = Convert.ToByte(MyTempLogic.LoopID);
                            myb[1] = Convert.ToByte(MyTargets.ID);
                            myb[2] = Convert.ToByte(MyTargets.Type);
                            // Converts the type read through ControlTargets.ChangeTypeAsPanelType
                            // back to the device's value before sending.
                            if (MyTargets.isNeedChangeType)
                            {
                                myb[2] = ControlTargets.GetValueAfterChangeType(MyTargets.Type);
                            }
                            myb[3] = MyTargets.SubnetID;
                            myb[4] = MyTargets.DeviceID;
                            myb[5] = MyTargets.Param1;
                            myb[6] = MyTargets.Param2;
                            myb[7] = MyTargets.Param3;
                            myb[8] = MyTargets.Param4;

                            if (HDLUDP.AddBufToSndList(ref myb, 5718, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, myb[0], myb[1]))
                            {
                                MyTargets.isSaveTargets = false;
                                CommonFunction.TimeBetwnNext(20, this);
                            }
                            else return false;
                        }
                    }
                }
                if (MyTempLogic.FalseTarget != null && MyTempLogic.FalseTarget.Count != 0)
                {
                    foreach (ControlTargets MyTargets in MyTempLogic.FalseTarget)
                    {
                        if (PageIndex == DeviceReadPageDefine.AllInfo || MyTargets.isSaveTargets)
                        {
                            if (PageIndex == DeviceReadPageDefine.AllInfo && (MyTargets.Type == 0 || MyTargets.Type == 0xff))
                            {
                                MyTargets.isSaveTargets = false;
                                continue;
                            }
                            if (MyTargets.ID > MaxTargetCount) { continue; }
                            myb = new byte[9];
                            // Same offset as the read of false targets, so false lists are
                            // addressed as LoopID + MaxLogicCount.
                            myb[0] = Convert.ToByte(MyTempLogic.LoopID + MaxLogicCount);
                            myb[1] = Convert.ToByte(MyTargets.ID);
                            myb[2] = Convert.ToByte(MyTargets.Type);
                            if (MyTargets.isNeedChangeType)
                            {
                                myb[2] = ControlTargets.GetValueAfterChangeType(MyTargets.Type);
                            }
                            myb[3] = MyTargets.SubnetID;
                            myb[4] = MyTargets.DeviceID;
                            myb[5] = MyTargets.Param1;
                            myb[6] = MyTargets.Param2;
                            myb[7] = MyTargets.Param3;
                            myb[8] = MyTargets.Param4;

                            if (HDLUDP.AddBufToSndList(ref myb, 5718, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, myb[0], myb[1]))
                            {
                                MyTargets.isSaveTargets = false;
                                CommonFunction.TimeBetwnNext(20, this);
                            }
                            else return false;
                        }
                    }
                }
                // Progress by LoopID, matching the per-loop steps of the read.
                OnProcess(10 + MyTempLogic.LoopID);
            }

            OnProcess(35);
            foreach (UVRemark MytempUV in myUVRemark)
            {
                if (PageIndex == DeviceReadPageDefine.AllInfo || MytempUV.isSaveUVInfo)
                {
                    // A 24-byte frame: UV ID, 20 remark bytes, auto-off enable, then the auto-off
                    // time in two bytes.
                    myb = new byte[24];
                    myb[0] = Convert.ToByte(MytempUV.UVID);
                    byte[] mybNameByte = CommonFunction.StringToByte(MytempUV.Remark);
                    if (mybNameByte.Length > 20)
                        Array.Copy(mybNameByte, 0, myb, 1, 20);
                    else
                        Array.Copy(mybNameByte, 0, myb, 1, mybNameByte.Length);
                    // A positive auto-off time sets the enable flag; the time is sent big-endian,
                    // and values above 65535 make Convert.ToByte throw.
                    int AutoTime = Convert.ToInt32(MytempUV.AutoOFFTime);
                    if (AutoTime > 0)
                        myb[21] = 1;
                    else
                        myb[21] = 0;

                    myb[22] = Convert.ToByte(AutoTime / 256);
                    myb[23] = Convert.ToByte(AutoTime % 256);
                    if (HDLUDP.AddBufToSndList(ref myb, 5710, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, myb[0]))
                    {
                        MytempUV.isSaveUVInfo = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else return false;

                    // IndexOf gives the entry's position, so progress runs from 35 up to just
                    // under 45.
                    OnProcess(35 + 10 * myUVRemark.IndexOf(MytempUV) / myUVRemark.Count);

                }
            }

            // Entries are still filtered one by one below, so a partial save with a non-empty list
            // sends only flagged remarks and settings.
            if (PageIndex == DeviceReadPageDefine.AllInfo || (mySensorSecuritySetting != null && mySensorSecuritySetting.Count != 0))
            {
                foreach (PanelAC.SensorInfo MyTempSensorInfo in mySensorSecuritySetting)
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || MyTempSensorInfo.isSaveRemark)
                    {
                        // Remark frame: ID, then up to 20 name bytes, cut or zero-padded like the
                        // other names.
                        myb = new byte[21];
                        myb[0] = MyTempSensorInfo.ID;
                        String tempString = MyTempSensorInfo.Remark;
                        byte[] mybNameByte = CommonFunction.StringToByte(tempString);
                        if (mybNameByte.Length > 20)
                            Array.Copy(mybNameByte, 0, myb, 1, 20);
                        else
                            Array.Copy(mybNameByte, 0, myb, 1, mybNameByte.Length);
                        if (HDLUDP.AddBufToSndList(ref myb, 5736, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, myb[0]))
                        {
                            MyTempSensorInfo.isSaveRemark = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else return false;
                    }
                    if (PageIndex == DeviceReadPageDefine.AllInfo || MyTempSensorInfo.isSaveSensorInfo)
                    {
                        // Same order as the read offsets 27 to 30: enable, subnet, device,
                        // channel.
                        myb = new byte[5];
                        myb[0] = MyTempSensorInfo.ID;
                        myb[1] = MyTempSensorInfo.Enable;
                        byte subnetId = MyTempSensorInfo.SubnetID;
                        byte deviceId = MyTempSensorInfo.DeviceID;
                        myb[2] = subnetId;
                        myb[3] = deviceId;
                        myb[4] = MyTempSensorInfo.ChannelID;

                        if (HDLUDP.AddBufToSndList(ref myb, 5740, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, myb[0]))
                        {
                            MyTempSensorInfo.isSaveSensorInfo = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else return false;
                    }
                    // IDs 1 to 4 give progress 46 to 49.
                    OnProcess(45 + MyTempSensorInfo.ID);
                }

            }
            OnProcess(50);

            bool mIsFirstAdd = true;
            foreach (IRCode mIR in IRCodes)
            {
                // Deletion runs for any page and before the upload check; clearing FunctionEnable
                // keeps the deleted code from being uploaded in the same pass.
                if (mIR.isDeleteCodes)
                {
                    myb = new byte[1];
                    myb[0] = Convert.ToByte(mIR.LoopID - 1);
                    if (HDLUDP.AddBufToSndList(ref myb, 5786, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        mIR.FunctionEnable = 0;
                        mIR.isDeleteCodes = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else return false;
                }
                // Code data is uploaded only on a full save; names are written on a full save or
                // when flagged.
                if (mIR.FunctionEnable == 1)
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo)
                    {
                        // The loop repeats only when the first upload attempt fails and a single
                        // recovery request is sent; success leaves through the break, a second
                        // failure returns false.
                        while (mIR.Codes != null && mIR.Codes != "" && mIR.Codes.Contains(":"))
                        {
                            // Without a semicolon the whole string is treated as one segment.
                            string[] mycodes = new string[0];
                            if (mIR.Codes.Contains(";"))
                                mycodes = mIR.Codes.Split(';');
                            else
                            {
                                mycodes = new string[1];
                                mycodes[0] = mIR.Codes;
                            }
                            // Each ';'-separated hex segment must decode to at least 16 bytes,
                            // because exactly 16 are copied from each; bytes 2 and 3 of the first
                            // segment are sent in the header request.
                            byte[] Codes = new byte[mycodes.Length * 16];
                            // For example two segments fill a 32-byte buffer, the first at 0 to 15
                            // and the second at 16 to 31.
                            for (int i = 0; i < mycodes.Length; i++)
                            {
                                byte[] mybTmp = CommonFunction.HexToByte(mycodes[i]);
                                Array.Copy(mybTmp, 0, Codes, 16 * i, 16);
                            }
                            byte loopID = Convert.ToByte(mIR.LoopID - 1);
                            myb = new byte[3];
                            myb[0] = loopID;
                            myb[1] = Codes[2];
                            myb[2] = Codes[3];
                            // Header first: slot index and bytes 2 and 3 of the first segment; the
                            // 16-byte chunks follow only if the header is accepted.
                            if (HDLUDP.AddBufToSndList(ref myb, 5778, SubnetID, DeviceID, false, true, false, DeviceIP, this, true))
                            {
                                CommonFunction.TimeBetwnNext(20, this);
                                for (int i = 0; i < mycodes.Length; i++)
                                {
                                    myb = new byte[16];
                                    Array.Copy(Codes, i * 16, myb, 0, 16);
                                    // Chunks go out in segment order; a failure midway returns
                                    // false and leaves isSaveCodes set.
                                    if (HDLUDP.AddBufToSndList(ref myb, 5780, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                                    {
                                        CommonFunction.TimeBetwnNext(20, this);
                                    }
                                    else return false;
                                }
                                // The upload does not check isSaveCodes, so every full save
                                // resends every enabled code that passes the colon test.
                                mIR.isSaveCodes = false;
                                break;
                            }
                            else
                            {
                                // On the first failure a request is sent without waiting for a
                                // reply, followed by an 8-second pause before retrying.
                                // mIsFirstAdd is shared across all codes, so only one such
                                // recovery is made per save.
                                if (mIsFirstAdd)
                                {
                                    mIsFirstAdd = false;
                                    myb = null;
                                    // Its return value is ignored.
                                    HDLUDP.AddBufToSndList(ref myb, 5784, SubnetID, DeviceID, false, false, false, DeviceIP, this);
                                    CommonFunction.TimeBetwnNext(8000, this);
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }
                    }

                    if (PageIndex == DeviceReadPageDefine.AllInfo || mIR.isSaveName)
                    {
                        byte[] SendName = new byte[20];
                        string TempName = mIR.Name;
                        byte[] mybNameByte = CommonFunction.StringToByte(TempName);
                        if (mybNameByte.Length > 20)
                            Array.Copy(mybNameByte, 0, SendName, 0, 20);
                        else
                            Array.Copy(mybNameByte, 0, SendName, 0, mybNameByte.Length);

                        // Names go out in two 12-byte frames of loop index, half index, then 10
                        // name bytes; characters past 20 bytes are cut off.
                        byte[] bSave = new byte[12];
                        bSave[0] = Convert.ToByte(mIR.LoopID - 1);
                        bSave[1] = 0;
                        for (int i = 0; i <= 9; i++)
                            bSave[2 + i] = SendName[i];
                        // Half index 0 carries name bytes 0 to 9.
                        if (HDLUDP.AddBufToSndList(ref bSave, 5776, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                        {
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else return false;


                        bSave = new byte[12];
                        bSave[0] = Convert.ToByte(mIR.LoopID - 1);
                        bSave[1] = 1;
                        for (int i = 0; i <= 9; i++)
                            bSave[2 + i] = SendName[10 + i];
                        // Half index 1 carries name bytes 10 to 19; the dirty flag is cleared only
                        // after both halves succeed.
                        if (HDLUDP.AddBufToSndList(ref bSave, 5776, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                        {
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else return false;
                        mIR.isSaveName = false;

                    }
                }
                // Progress by LoopID; for example LoopID 200 of 200 slots gives 50 + 2000 / 200 =
                // 60.
                OnProcess(50 + 10 * mIR.LoopID / IRCodes.Count);
            }

            // Relays are walked by list position; the LoopID inside each entry addresses the
            // device.
            for (byte i = 0; i < myRelayInfo.Count; i++)
            {
                Sensor12Ini1RelayInfo info = myRelayInfo[i];
                if (PageIndex == DeviceReadPageDefine.AllInfo || info.isSaveName)
                {
                    // Name frame: LoopID, then up to 20 name bytes, cut or zero-padded.
                    myb = new byte[21];
                    myb[0] = Convert.ToByte(info.LoopID);
                    byte[] NameByte = CommonFunction.StringToByte(info.Name);
                    if (NameByte.Length > 20)
                    {
                        Array.Copy(NameByte, 0, myb, 1, 20);
                    }
                    else
                    {
                        Array.Copy(NameByte, 0, myb, 1, NameByte.Length);
                    }
                    if (HDLUDP.AddBufToSndList(ref myb, 5764, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, myb[0]))
                    {
                        info.isSaveName = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else return false;
                }
                if (PageIndex == DeviceReadPageDefine.AllInfo || info.isSaveSensor12Ini1RelayInfo)
                {
                    // Eight bytes in the read order of offsets 27 to 33: LoopID, mode, on delay,
                    // protect delay, then the two run times big-endian.
                    myb = new byte[8];
                    myb[0] = Convert.ToByte(info.LoopID);
                    myb[1] = info.WorkMode;
                    myb[2] = info.OnDelay;
                    myb[3] = info.ProtectDelay;
                    // Run times below 1 are raised to 1 before sending, and the model is changed
                    // to match.
                    if (info.ONRuntime <= 0) info.ONRuntime = 1;
                    if (info.OFFRuntime <= 0) info.OFFRuntime = 1;

                    // Convert.ToByte throws for run times above 65535, because the high byte would
                    // exceed 255.
                    myb[4] = Convert.ToByte(info.ONRuntime / 256);
                    myb[5] = Convert.ToByte(info.ONRuntime % 256);

                    myb[6] = Convert.ToByte(info.OFFRuntime / 256);
                    myb[7] = Convert.ToByte(info.OFFRuntime % 256);

                    if (HDLUDP.AddBufToSndList(ref myb, 5760, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, myb[0]))
                    {
                        info.isSaveSensor12Ini1RelayInfo = false;
                        CommonFunction.TimeBetwnNext(20, this);

                    }
                    else return false;


                }
            }




            // The change flag is cleared only once every section has been written successfully;
            // any earlier return keeps it set.
            isDeviceInfoChanged = false;
            OnProcess(100);
            return true;
        }
    }
}
