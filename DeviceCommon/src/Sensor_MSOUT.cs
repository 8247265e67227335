/*
 * Reads a sensor device's settings into this object and writes them back, one request-and-reply
 * exchange at a time through HDLUDP.AddBufToSndList. ReadDeviceConfig fills the indicator, enable,
 * compensation, simulate, logic-loop, security-sensor and tamper sections chosen by its page
 * argument, and clears each section's dirty flag as the reply arrives. SaveDeviceConfig sends a
 * section when a full save is asked for or that section's flag is set, so the flags are the state
 * that links the two paths. Logic loops with their true and false targets, and tamper entries with
 * their alarm targets, live in collections shared by both paths. The byte offsets used on read
 * must match the payloads built on save, and most failed exchanges end the read or save with
 * false, with earlier sections already applied.
 */
using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Windows;

namespace DeviceCommon
{
    /// <summary>
    /// Holds one device's sensor, logic and tamper settings on top of SensorBasic, from which the
    /// logic list, the security sensor list, the limits MaxLogicCount and MaxTargetCount and the
    /// base read and save steps are inherited.
    /// </summary>
    [Serializable()]
    public class Sensor_MSOUT : SensorBasic
    {
        /// <summary>
        /// JsonProperty makes Newtonsoft.Json serialize this private field, so its fixed value is
        /// written into the JSON along with the rest of the object.
        /// </summary>
        [JsonProperty()]
        private string _Sensor_MSOUTJsonMark = "Sensor_MSOUT";
        /// <summary>
        /// The constructor hooks this particular collection instance, so it has to be cleared and
        /// refilled rather than replaced for tamper changes to keep being forwarded.
        /// </summary>
        public ObservableCollection<AntiDemolition> myAntiDemolition = new ObservableCollection<AntiDemolition>();

        /// <summary>
        /// Subscribing here means every tamper entry added later, by the read path or anywhere
        /// else, gets its property changes forwarded.
        /// </summary>
        public Sensor_MSOUT()
        {
            myAntiDemolition.CollectionChanged += myAntiDemolition_CollectionChanged;
        }

        /// <summary>
        /// Read-only view of the serialized mark; there is no setter, so the value only changes
        /// through the private field.
        /// </summary>
        public string Sensor_MSOUTJsonMark
        {
            get
            {
                return _Sensor_MSOUTJsonMark;
            }
        }

       

        /// <summary>
        /// Only added items get a handler; removed items keep theirs, and any change, including
        /// Clear, raises a general property change.
        /// </summary>
        void myAntiDemolition_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null)
                    {
                        if (item is AntiDemolition)
                        {
                            (item as AntiDemolition).PropertyChanged += Sensor_MSOUT_PropertyChanged;
                        }
                    }
                }
            }

            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Receives changes from any hooked tamper entry and passes the sender and the property
        /// object through unchanged, altering only the name.
        /// </summary>
        void Sensor_MSOUT_PropertyChanged(object objDev, object objProperty, string propertyname)
        {
            // The prefix lets listeners tell tamper-entry changes apart from this device's own
            // properties.
            NotifyPropertyChanged(objDev, objProperty, "myAntiDemolition_" + propertyname);
        }


        #region MyRegion

        /// <summary>
        /// Reads every section; it returns factory values only when isReadDefaultConfig has been
        /// set beforehand, because this method does not set it itself.
        /// </summary>
        public void ReadSensor_MSOUTDefaulConfig()
        {
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo);
        }

        /// <summary>
        /// Runs the base read first, then the basic, logic, security and tamper sections in that
        /// order, each only for AllInfo or its own page. Each exchange must succeed before the next
        /// is sent, and on success the call replaces data with the reply, which is then read at
        /// fixed offsets. Progress climbs from 1 to 100 across the sections.
        /// </summary>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            // Reused for every exchange: requests that need no arguments pass null, and those that
            // do pass the loop or slot numbers, and the same variable then holds the reply.
            byte[] data = null;

            // A failed base read stops the method before any section here is queried, so nothing
            // in this class is changed.
            if (!base.ReadDeviceConfig(PageIndex))
                return false;

            OnProcess(1);

            // The basic section makes four exchanges in a fixed order; any one failing returns
            // false and leaves the earlier fields already updated.
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.SensorBasic)
            {
                // The seventh argument is true for device types listed in
                // CsConst.minAllWirelessDeviceType; the same expression is passed on every
                // exchange in this class.
                if (HDLUDP.AddBufToSndList(ref data, 0xDB3E, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this))
                {
                    // Bytes 27 and 28 of the reply hold the two indicator flags; save writes them
                    // back as payload bytes 1 and 2.
                    this.WorkingIndicatorEnable = data[27];
                    this.WaveIndicatorEnable = data[28];
                    // A default-config read still queries the device, then overwrites the results
                    // with factory values; the reply must still arrive or the read fails.
                    if (isReadDefaultConfig)
                    {
                        this.WorkingIndicatorEnable = 1;
                        this.WaveIndicatorEnable = 1;
                    }
                    // Clearing the flag tells SaveDeviceConfig that the indicators match the
                    // device, so a later partial save skips them.
                    isSensorIndicator = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;

                OnProcess(2);

                // Reset to null so this request carries no arguments instead of the previous
                // reply's bytes.
                data = null;
                if (HDLUDP.AddBufToSndList(ref data, 0x161C, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this))
                {
                    // The nine enable flags sit at consecutive offsets 26 to 34, in the same order
                    // save writes them as payload bytes 0 to 8.
                    this.TemperatureSensorEnable = data[26];
                    this.LuxSensorEnable = data[27];
                    this.HumiditySensorEnable = data[28];
                    this.WaveSensorEnable = data[29];
                    this.DryContact1SensorEnable = data[30];
                    this.DryContact2SensorEnable = data[31];
                    this.UV1SensorEnable = data[32];
                    this.UV2SensorEnable = data[33];
                    this.LogicSensorEnable = data[34];
                    if (isReadDefaultConfig)
                    {
                        this.TemperatureSensorEnable = 1;
                        this.LuxSensorEnable = 1;
                        this.HumiditySensorEnable = 1;
                        this.WaveSensorEnable = 1;
                        this.DryContact1SensorEnable = 1;
                        this.DryContact2SensorEnable = 1;
                        this.UV1SensorEnable = 1;
                        this.UV2SensorEnable = 1;
                        this.LogicSensorEnable = 1;
                    }
                    // Cleared so a partial save does not resend enables that were just read.
                    isSaveSensorEnable = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;

                OnProcess(3);
                data = null;
                if (HDLUDP.AddBufToSndList(ref data, 0x1600, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this))
                {
                    // Sensitivity sits 13 bytes after the first compensation byte, offset 39
                    // against 26, which is the same gap save keeps by writing payload bytes 0 and
                    // 13.
                    this.TemperatureCompensation = data[26];
                    this.LuxCompensation = data[27];
                    this.HumidityCompensation = data[28];
                    this.WaveSensitivity = data[39];

                    if (isReadDefaultConfig)
                    {
                        // A default-config read keeps the compensation bytes from the device and
                        // replaces only the sensitivity, with 80.
                        this.WaveSensitivity = 80;
                    }
                    // Clears the flag that save checks for this compensation and sensitivity
                    // block.
                    isSaveSensorCompensationOrSensitivity = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;

                OnProcess(4);
                data = null;
                if (HDLUDP.AddBufToSndList(ref data, 0x1620, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this))
                {
                    // Byte 26 is the master simulate status, and it decides below whether the
                    // per-sensor flags are trusted.
                    this.SimulateStatus = data[26];

                    // Per-sensor simulate flags are taken from the device only while simulation is
                    // on; otherwise they are forced to 0 whatever the bytes hold.
                    if (SimulateStatus == 1)
                    {
                        this.TemperatureSimulateEnable = data[27];
                        this.LuxSimulateEnable = data[28];
                        this.HumiditySimulateEnable = data[29];
                        this.WaveSimulateEnable = data[30];
                    }
                    else
                    {
                        this.TemperatureSimulateEnable = 0;
                        this.LuxSimulateEnable = 0;
                        this.HumiditySimulateEnable = 0;
                        this.WaveSimulateEnable = 0;
                    }

                    // Simulate values are read at offsets 33 to 37 whatever the status, and save
                    // writes them back at payload bytes 7 to 11, the same offsets less 26.
                    this.TemperatureSimulateValue = data[33];
                    // Lux is a 16-bit value sent high byte first, e.g. bytes 0x07 and 0xD0 give
                    // 2000.
                    this.LuxSimulateValue = data[34] * 256 + data[35];
                    this.HumiditySimulateValue = data[36];
                    this.WaveSimulateValue = data[37];

                    // Cleared only after the whole simulate reply has been applied.
                    isSaveSimulate = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
                OnProcess(5);
            }

            OnProcess(10);
            // The logic section reads all loop enables and power-on recovery bytes first, then
            // walks each loop for its name, conditions and targets.
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.SensorLogic)
            {
                data = null;
                // The reply carries one enable byte per loop, starting at offset 26.
                if (HDLUDP.AddBufToSndList(ref data, 0x1600 + 0x18, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this))
                {
                    // Both arrays are sized by MaxLogicCount; Array.Copy throws ArgumentException
                    // if a reply holds fewer than 26 + MaxLogicCount bytes.
                    byte[] aOnOff = new byte[MaxLogicCount];
                    byte[] aPoweron = new byte[MaxLogicCount];

                    Array.Copy(data, 26, aOnOff, 0, MaxLogicCount);
                    // The enable flag is cleared as soon as the enable bytes are copied, before
                    // the recovery request is even sent.
                    isSaveLogicEnable = false;
                    CommonFunction.TimeBetwnNext(10, this);

                    data = null;
                    // Sent only after the enable read succeeded, since it is nested inside that
                    // branch.
                    if (HDLUDP.AddBufToSndList(ref data, 0x1600 + 0x31, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this))
                    {

                        Array.Copy(data, 26, aPoweron, 0, aPoweron.Length);
                        // The power-on delay follows the MaxLogicCount recovery bytes that start
                        // at offset 26, e.g. with 24 logic loops it is byte 50.
                        this.SensorPowerOnDelay= data[25 + MaxLogicCount + 1];
                        // Cleared together with the delay, which save sends in the same payload as
                        // the recovery bytes.
                        isSaveLogicPowerOnRecovery = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;

                    // Logic loops are numbered from 1; existing entries with a matching LoopID are
                    // updated in place so their Guids and targets stay attached, and missing ones
                    // are created and appended at the end.
                    for (byte intI = 1; intI <= MaxLogicCount; intI++)
                    {
                        #region
                        // Records whether the loop must be appended at the end, which happens only
                        // after all its fields are filled.
                        bool aNewAdd = true;
                        SensorBasic.SensorLogic sl = null;

                        // The list is searched twice for the same LoopID; with duplicate LoopIDs
                        // only the first match is updated and the others are left as they were.
                        if (mySensorLogicList.Where(p => p.LoopID == intI).Count() > 0)
                        {
                            sl = mySensorLogicList.Where(p => p.LoopID == intI).FirstOrDefault();
                            aNewAdd = false;
                        }
                        else
                        {
                            // A new loop is tied to this device's Guid and the project Guid, and
                            // its targets are created against its FunctionGuid further down.
                            sl = new SensorBasic.SensorLogic(this.DeviceGuid, this.ProjectGuid);
                            sl.LoopID = intI;
                        }

                        // Arrays are zero-based while loop IDs start at 1, hence the minus one.
                        sl.PowerONRecovery = aPoweron[intI - 1];
                        // A default-config read forces recovery on, whatever the device replied.
                        if (isReadDefaultConfig) sl.PowerONRecovery = 1;

                        sl.FunctionEnable = aOnOff[intI - 1];

                        data = null;
                        // The request payload is just the loop number, e.g. loop 3 sends the
                        // single byte 3.
                        data = new byte[1] { intI };
                        // The loop number is passed as the expected reply key, so a reply meant
                        // for another loop is not taken as this one.
                        if (HDLUDP.AddBufToSndList(ref data, 0x1600 + 0x06, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this, true, data[0]))
                        {
                            // Names are fixed 20-byte fields starting at offset 27 of the reply.
                            byte[] abName = new byte[20];

                            for (int i = 0; i < 20; i++)
                            {
                                abName[i] = data[27 + i];
                            }
                            // Byte2String turns the 20-byte field into the loop's name; save does
                            // the reverse with StringToByte, cutting at 20 bytes.
                            sl.Name = CommonFunction.Byte2String(abName);
                            // The name flag is cleared even on a default-config read, since names
                            // are not reset to defaults.
                            sl.isSaveName = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;

                        // Condition details and switch targets are read only for enabled loops;
                        // disabled loops get fixed defaults and empty target lists instead.
                        if (sl.FunctionEnable == 1)
                        {
                            data = null;
                            data = new byte[1] { intI };
                            if (HDLUDP.AddBufToSndList(ref data, 0x1600 + 0x0E, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this, true, data[0]))
                            {
                                // Reply offsets here equal the save payload indexes plus 26, e.g.
                                // the logic relation at offset 27 is payload byte 1 and the
                                // condition number at 53 is payload byte 27.
                                sl.LogicRelation = data[27];
                                // The condition-enable mask is a 16-bit big-endian value, high
                                // byte first.
                                int aconfigEnable = data[28] * 256 + data[29];
                                // Save does not send this value back as read; it rebuilds the mask
                                // from the loop's per-sensor enable members.
                                sl.LogicConditionEnable = aconfigEnable;

                                // Both delay times are 16-bit, high byte first, e.g. bytes 0x01
                                // and 0x2C give 300.
                                sl.TureDelayTime = data[30] * 256 + data[31];

                                sl.FalseDelayTime = data[32] * 256 + data[33];

                                // Temperature limits are single bytes, so they range 0 to 255 with
                                // no sign.
                                sl.TemperatureLowLimit = data[34];

                                sl.TemperatureHighLimit = data[35];

                                // Lux limits are 16-bit, high byte first, matching how save splits
                                // them into two bytes.
                                sl.LuxLowLimit = data[36] * 256 + data[37];

                                sl.LuxHighLimit = data[38] * 256 + data[39];

                                sl.HumidityLowLimit = data[40];

                                sl.HumidityHighLimit = data[41];

                                // Offsets 42 to 46 are not read; save sends the matching payload
                                // bytes 16 to 20 as zero.
                                sl.DryContact1SesnroCondition = data[47];
                                sl.DryContact2SesnroCondition = data[48];

                                // The raw byte is stored first and then checked, so the clamp
                                // below sees exactly what the device sent.
                                sl.myLogicUVInfo1.ID = data[49];
                                // Only IDs 201 to 248 are accepted for a UV condition; anything
                                // else read back falls to 201 for the first slot.
                                if (sl.myLogicUVInfo1.ID < 201 || sl.myLogicUVInfo1.ID > 248)
                                    sl.myLogicUVInfo1.ID = 201;

                                // The condition byte is kept as read even when the ID beside it
                                // was replaced by a fallback.
                                sl.myLogicUVInfo1.Condition = data[50];

                                sl.myLogicUVInfo2.ID = data[51];
                                // Out-of-range IDs for the second UV slot fall to 202 so that,
                                // with the first slot on 201, the two still differ.
                                if (sl.myLogicUVInfo2.ID < 201 || sl.myLogicUVInfo2.ID > 248)
                                    sl.myLogicUVInfo2.ID = 202;
                                // The two UV slots must name different IDs, so a duplicate from
                                // the device is shifted to a neighbouring ID rather than kept.
                                if (sl.myLogicUVInfo2.ID == sl.myLogicUVInfo1.ID)
                                {
                                    // When slot 1 already holds 248 the second slot drops to 247;
                                    // other duplicates move up by one, e.g. 201 and 201 become 201
                                    // and 202.
                                    if (sl.myLogicUVInfo1.ID <= 247) sl.myLogicUVInfo2.ID = (byte)(sl.myLogicUVInfo1.ID + 1);
                                    else sl.myLogicUVInfo2.ID = 247;
                                }

                                sl.myLogicUVInfo2.Condition = data[52];

                                // The condition number, status and wave condition sit at
                                // consecutive offsets 53 to 55.
                                sl.LogicConditionNumber = data[53];

                                sl.LogicConditionStatus = data[54];

                                sl.WaveSesnroCondition = data[55];

                                // A default-config read keeps the relation, mask, delays and UV
                                // settings from the device but replaces the limits and the
                                // condition number.
                                if(isReadDefaultConfig)
                                {
                                    sl.TemperatureLowLimit = 60;
                                    sl.TemperatureHighLimit = 60;
                                    sl.HumidityLowLimit = 40;
                                    sl.HumidityHighLimit = 40;
                                    sl.LuxLowLimit = 2000;
                                    sl.LuxHighLimit = 2000;
                                    sl.LogicConditionNumber = 1;
                                }

                                // Cleared so a partial save sends these conditions only if they
                                // are edited again.
                                sl.isSaveLogicLogicConfig = false;
                                CommonFunction.TimeBetwnNext(10, this);

                                // Each loop's UV remarks are read right after its conditions,
                                // using the IDs already clamped above, so an out-of-range device
                                // byte is looked up as 201 or 202.
                                if (!ReadLogicUVRemark(sl.myLogicUVInfo1.ID))
                                    return false;
                                if (!ReadLogicUVRemark(sl.myLogicUVInfo2.ID))
                                    return false;

                                // Targets are rebuilt as new objects on each read, unlike the loop
                                // object itself, which is reused.
                                sl.TrueTarget.Clear();
                                for (byte intJ = 1; intJ <= MaxTargetCount; intJ++)
                                {
                                    data = null;
                                    // The payload is the loop number then the target number, and
                                    // both are also passed as reply keys.
                                    data = new byte[2] { intI, intJ };
                                    if (HDLUDP.AddBufToSndList(ref data, 0x1600 + 0x12, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this, true, data[0], data[1]))
                                    {
                                        // Each target belongs to the project and to this loop's
                                        // FunctionGuid.
                                        ControlTargets ct = new ControlTargets(this.ProjectGuid, sl.FunctionGuid);
                                        ct.ID = intJ;
                                        // Marks the type as converted to a panel type, so save
                                        // converts it back with GetValueAfterChangeType before
                                        // sending.
                                        ct.isNeedChangeType = true;
                                        // Type 0 after a default-config read makes a full save
                                        // skip the target as empty and just clear its flag.
                                        if (isReadDefaultConfig) ct.Type = 0;
                                        else  ct.Type = ControlTargets.ChangeTypeAsPanelType(data[28]);

                                        // The target address is at offsets 29 and 30 and the four
                                        // parameters at 31 to 34; offset 28 holds the type.
                                        ct.SetSubnetIDAndDeviceID(data[29], data[30]);
                                        ct.Param1 = data[31];
                                        ct.Param2 = data[32];
                                        ct.Param3 = data[33];
                                        ct.Param4 = data[34];
                                        ct.isSaveTargets = false;
                                        // Targets are appended in ID order, so after a read
                                        // TrueTarget[i] has ID i + 1.
                                        sl.TrueTarget.Add(ct);
                                        CommonFunction.TimeBetwnNext(10, this);
                                    }
                                    else
                                        return false;


                                }

                                // False targets are rebuilt in the same way, with the loop index
                                // shifted as explained below.
                                sl.FalseTarget.Clear();
                                for (byte intJ = 1; intJ <= MaxTargetCount; intJ++)
                                {
                                    data = null;
                                    // False targets are addressed as loop number plus
                                    // MaxLogicCount, so with MaxLogicCount 24 the false targets of
                                    // loop 1 sit under index 25.
                                    data = new byte[2] { (byte)(intI + MaxLogicCount), intJ };
                                    if (HDLUDP.AddBufToSndList(ref data, 0x1600 + 0x12, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this, true, data[0], data[1]))
                                    {
                                        // Created against the same FunctionGuid as the true
                                        // targets, so both lists belong to the same loop.
                                        ControlTargets ct = new ControlTargets(this.ProjectGuid, sl.FunctionGuid);
                                        ct.ID = intJ;
                                        ct.isNeedChangeType = true;
                                        if (isReadDefaultConfig) ct.Type = 0;
                                        else ct.Type = ControlTargets.ChangeTypeAsPanelType(data[28]);

                                        ct.SetSubnetIDAndDeviceID(data[29], data[30]);
                                        ct.Param1 = data[31];
                                        ct.Param2 = data[32];
                                        ct.Param3 = data[33];
                                        ct.Param4 = data[34];
                                        ct.isSaveTargets = false;
                                        sl.FalseTarget.Add(ct);
                                        CommonFunction.TimeBetwnNext(10, this);
                                    }
                                    else
                                        return false;

                                }
                            }
                            else
                                return false;
                        }
                        else
                        {
                            // These defaults match the ones applied after a default-config read,
                            // so a disabled loop shows the same starting values as a fresh one.
                            sl.TrueTarget.Clear();
                            sl.FalseTarget.Clear();
                            sl.LogicRelation = 0;
                            sl.TemperatureLowLimit = 60;
                            sl.TemperatureHighLimit = 60;
                            sl.HumidityLowLimit = 40;
                            sl.HumidityHighLimit = 40;
                            sl.LuxLowLimit = 2000;
                            sl.LuxHighLimit = 2000;
                            sl.LogicConditionNumber = 1;
                            // These UV IDs match the fallbacks used when clamping, but delays, the
                            // condition mask and the UV and dry-contact conditions are left alone
                            // here, so a reused loop keeps whatever it held.
                            sl.myLogicUVInfo1.ID = 201;
                            sl.myLogicUVInfo2.ID = 202;
                        }


                        // Appending only after the loop is fully filled means a failed read leaves
                        // no half-built new loop in the list.
                        if (aNewAdd)
                            mySensorLogicList.Add(sl);

                        // Progress runs 11, 12 and so on per loop; with 24 loops it reaches 34,
                        // just under the 35 reported next.
                        OnProcess(10 + intI);
                        #endregion
                    }
                }
                else
                    return false;
            }

            OnProcess(35);
            // Each of the three security slots needs two exchanges, one for the remark and one for
            // its settings.
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.SensorSecurity)
            {
                // Remote security sensors are rebuilt from scratch each read, three fixed slots
                // numbered 1 to 3.
                mySensorSecuritySetting.Clear();
                for (byte intI = 1; intI <= 3; intI++)
                {
                    data = null;
                    data = new byte[1] { intI };
                    // A fresh SensorInfo is built per slot and added only once both of its
                    // exchanges have succeeded.
                    PanelAC.SensorInfo si = new PanelAC.SensorInfo(this.ProjectGuid);
                    si.ID = intI;

                    // The remark comes back as a 20-byte field from offset 27, the same layout as
                    // the logic loop names.
                    if (HDLUDP.AddBufToSndList(ref data, 0x1600 + 0x24, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this, true, data[0]))
                    {
                        byte[] aDescribe = new byte[20];
                        Array.Copy(data, 27, aDescribe, 0, aDescribe.Length);
                        si.Remark = CommonFunction.Byte2String(aDescribe);
                        si.isSaveRemark = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;

                    data = null;
                    data = new byte[1] { intI };
                    if (HDLUDP.AddBufToSndList(ref data, 0x1600 + 0x28, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this, true, data[0]))
                    {
                        // Enable, address and channel sit at offsets 27 to 30, which save writes
                        // as payload bytes 1 to 4.
                        si.Enable = data[27];
                        byte aSubnetID = data[28];
                        byte aDeviceID = data[29];
                        si.ChannelID = data[30];
                        si.SetSubnetIDAndDeviceIDManual(aSubnetID, aDeviceID);
                        si.isSaveSensorInfo = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;

                    // Since the list was cleared first, a failure part-way leaves only the slots
                    // completed so far.
                    mySensorSecuritySetting.Add(si);

                    // Reported after every slot, so progress stays at 50 through all three.
                    OnProcess(50);
                }
            }

            //Anti Demolition
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.SensorSecurity)
            {
                // Tamper entries are recreated with fresh Guids each read, so alarm targets read
                // afterwards hang off the new Guids.
                myAntiDemolition.Clear();
                for (byte intI = 1; intI <= 2; intI++)
                {
                    // Two entries are created, for dry contacts 1 and 2.
                    AntiDemolition ad = new AntiDemolition();
                    ad.AntiDemolitionGuid = Guid.NewGuid();
                    ad.DryContactID = intI;
                    // A failed tamper setup read ends the whole read; entries already added stay
                    // in the collection.
                    if (!ad.ReadDryContactTamperSetupInformation(this.SubnetID, this.DeviceID, this.DeviceType, this.DeviceIP, this))
                        return false;

                    // Integer division by intMaxValue; with a large intMaxValue this adds 0 and
                    // progress stays at 60.
                    OnProcess(60 + (10 * intI) / intMaxValue);
                    // Adding fires CollectionChanged, which hooks the entry's PropertyChanged and
                    // raises a general property change.
                    myAntiDemolition.Add(ad);
                }

                // Alarm targets are read after both tamper entries are in place, since each target
                // is tied to its entry's Guid.
                if (!ReadmyAntiDemolitionAlarmTarget())
                    return false;
            }


            // Run last so the remark read and page bookkeeping happen only after every requested
            // section succeeded.
            if (!ReadDeviceRemarkAddSetReadPages(PageIndex, false))
                return false;
            // Reported only once every requested section and the remark step have succeeded.
            OnProcess(100);

            return true;
        }

        /// <summary>
        /// Runs the base save first, then writes each block whenever PageIndex is AllInfo or that
        /// block's dirty flag is set. Apart from AllInfo the page value does not pick a section, so
        /// a partial save sends whatever is flagged. Each acknowledged write clears its flag.
        /// </summary>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            byte[] data = null;

            if (!base.SaveDeviceConfig(PageIndex))
                return false;

            OnProcess(1);
            // Sent on a full save, or when isSensorIndicator is set; the read path clears that
            // flag.
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSensorIndicator)
            {
                // The payload starts with a fixed 2, followed by the two indicator flags.
                data = new byte[3] { 2, WorkingIndicatorEnable, WaveIndicatorEnable };
                if (HDLUDP.AddBufToSndList(ref data, 0xDB3C, this.SubnetID, this.DeviceID, false,   true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this))
                {
                    isSensorIndicator = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }

            OnProcess(2);
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveSensorEnable)
            {
                // The same nine flags, in the order the read takes them from offsets 26 to 34.
                data = new byte[9];
                data[0] = TemperatureSensorEnable;
                data[1] = LuxSensorEnable;
                data[2] = HumiditySensorEnable;
                data[3] = WaveSensorEnable;
                data[4] = DryContact1SensorEnable;
                data[5] = DryContact2SensorEnable;
                data[6] = UV1SensorEnable;
                data[7] = UV2SensorEnable;
                data[8] = LogicSensorEnable;

                if (HDLUDP.AddBufToSndList(ref data, 0x161E, this.SubnetID, this.DeviceID, false,   true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this))
                {
                    isSaveSensorEnable= false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
            }

            OnProcess(5);
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveSensorCompensationOrSensitivity)
            {
                // Only bytes 0 to 2 and 13 are set; bytes 3 to 12 go out as zero.
                data = new byte[14];
                data[0] = TemperatureCompensation;
                data[1] = LuxCompensation;
                data[2] = HumidityCompensation;

                data[13] = WaveSensitivity;

                if (HDLUDP.AddBufToSndList(ref data, 0x1600 + 0x02, this.SubnetID, this.DeviceID, false,   true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this))
                {
                    isSaveSensorCompensationOrSensitivity = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }

            OnProcess(6);
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveSimulate)
            {
                // Bytes 5, 6 and 12 to 15 are left zero; only the status, four flags and five
                // value bytes are filled.
                data = new byte[16];
                data[0] = SimulateStatus;

                data[1] = TemperatureSimulateEnable;
                data[2] = LuxSimulateEnable;
                data[3] = HumiditySimulateEnable;
                data[4] = WaveSimulateEnable;

                data[7] = TemperatureSimulateValue;
                // Convert.ToByte throws an OverflowException if LuxSimulateValue is 65536 or more,
                // since the high byte would pass 255.
                data[8] = Convert.ToByte((LuxSimulateValue / 256) );
                // Lux is split high byte first, e.g. 2000 gives 7 and 208.
                data[9] = Convert.ToByte((LuxSimulateValue % 256) );
                data[10] = HumiditySimulateValue;
                data[11] = WaveSimulateValue;

                if (HDLUDP.AddBufToSndList(ref data, 0x1600 + 0x22, this.SubnetID, this.DeviceID, false,   true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this))
                {
                    isSaveSimulate = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
            }

            OnProcess(7);
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveLogicEnable)
            {
                // The payload has one byte per loop in list order, not LoopID order, so a list
                // read from an empty start, which is built in loop order, keeps the device
                // mapping.
                if (mySensorLogicList.Count > 0)
                {
                    data = new byte[mySensorLogicList.Count];
                    for (byte intI = 0; intI < mySensorLogicList.Count; intI++)
                    {
                        data[intI] = mySensorLogicList[intI].FunctionEnable;
                    }

                    if (HDLUDP.AddBufToSndList(ref data, 0x1600 + 0x1A, this.SubnetID, this.DeviceID, false,   true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this))
                    {
                        isSaveLogicEnable = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                }
            }

            // There is no check for an empty list here: with no loops the payload is a single byte
            // holding only the power-on delay.
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveLogicPowerOnRecovery)
            {
                // The payload is one recovery byte per logic loop followed by the shared power-on
                // delay as the last byte, mirroring the read layout.
                data = new byte[mySensorLogicList.Count + 1];
                data[data.Length - 1] = SensorPowerOnDelay;
                for (byte intI = 0; intI < mySensorLogicList.Count; intI++)
                {
                    data[intI] = mySensorLogicList[intI].PowerONRecovery;
                }

                if (HDLUDP.AddBufToSndList(ref data, 0x1600 + 0x33, this.SubnetID, this.DeviceID, false,   true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this))
                {
                    isSaveLogicPowerOnRecovery = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
            }

            // Each loop is handled in three steps: name, logic conditions, then true and false
            // targets.
            foreach (SensorBasic.SensorLogic sl in mySensorLogicList)
            {
                // Loops above MaxLogicCount are not sent, because the device only addresses that
                // many.
                if (sl.LoopID > this.MaxLogicCount)
                {
                    continue;
                }

                // Loop number followed by a 20-byte name field, zero-filled by the new array.
                data = new byte[21];
                data[0] = (byte)sl.LoopID;
                // Names longer than 20 encoded bytes are cut to 20; shorter ones leave the rest of
                // the field zero.
                byte[] aName = CommonFunction.StringToByte(sl.Name == null ? "" : sl.Name);
                if (aName.Length > 20)
                {
                    Array.Copy(aName, 0, data, 1, 20);
                }
                else
                {
                    Array.Copy(aName, 0, data, 1, aName.Length);
                }

                // The name buffer is built for every loop but sent only when the name changed or a
                // full save is done.
                if (sl.isSaveName ||  PageIndex == DeviceReadPageDefine.AllInfo)
                {
                    if (HDLUDP.AddBufToSndList(ref data, 0x1600 + 0x08, this.SubnetID, this.DeviceID, false,   true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this, true, data[0]))
                    {
                        sl.isSaveName = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                        return false;
                }

                // A full save writes logic conditions only for enabled loops; a loop flagged as
                // changed is written even when disabled.
                if (sl.isSaveLogicLogicConfig|| (PageIndex == DeviceReadPageDefine.AllInfo && sl.FunctionEnable==1))
                {
                    // A 33-byte payload; bytes 20 and 30 to 32 are never set and go out as zero.
                    data = new byte[33];
                    data[0] = (byte)sl.LoopID;
                    data[1] = sl.LogicRelation;
                    // Bits 0x01 to 0x80 cover temperature, lux, humidity, wave, the two dry
                    // contacts and the two UV conditions, in that order.
                    int ai = 0;
                    if (sl.TemperatureSensorEnable) ai |= 0x01;
                    if (sl.LuxSensorEnable) ai |= 0x02;
                    if (sl.HumiditySensorEnable) ai |= 0x04;
                    if (sl.WaveSensorEnable) ai |= 0x08;
                    if (sl.DryContact1SensorEnable(this.DeviceType)) ai |= 0x10;
                    if (sl.DryContact2SensorEnable(this.DeviceType)) ai |= 0x20;
                    if (sl.UV1SensorEnable(this.DeviceType)) ai |= 0x40;
                    if (sl.UV2SensorEnable(this.DeviceType)) ai |= 0x80;
                    // Bit 0x100 lands in the high byte, so with every condition on the mask 0x1FF
                    // is sent as 0x01, 0xFF.
                    if (sl.LogicConditionSensorEnable(this.DeviceType)) ai = ai | 0x100;
                    // Split into high and low bytes in the same order the read path joins them.
                    data[2] = (byte)(ai / 256);
                    data[3] = (byte)(ai %256);

                    // Delays are split high byte first; the byte casts keep only the low 8 bits,
                    // so 70000 would go out as 17 and 112.
                    data[4] = (byte)(sl.TureDelayTime / 256);
                    data[5] = (byte)(sl.TureDelayTime % 256);

                    data[6] = (byte)(sl.FalseDelayTime / 256);
                    data[7] = (byte)(sl.FalseDelayTime%256);

                    data[8] = sl.TemperatureLowLimit;
                    data[9] = sl.TemperatureHighLimit;

                    // Lux limits use the same split, e.g. 2000 becomes 7 and 208.
                    data[10] = (byte)(sl.LuxLowLimit / 256);
                    data[11] = (byte)(sl.LuxLowLimit % 256);

                    data[12] = (byte)(sl.LuxHighLimit / 256);
                    data[13] = (byte)(sl.LuxHighLimit %256);

                    data[14] = sl.HumidityLowLimit;
                    data[15] = sl.HumidityHighLimit;


                    data[21] = sl.DryContact1SesnroCondition;
                    data[22] = sl.DryContact2SesnroCondition;

                    // Bytes 16 to 19 are reserved and always sent as zero.
                    for (int intComand = 16; intComand <= 19; intComand++)
                        data[intComand] = 0;
                    // 201 and 202 are fallback UV values used when a UV slot object is null;
                    // data[24] is then overwritten by slot 1's condition when that slot exists.
                    data[23] = 201;
                    data[24] = 202;
                    if (sl.myLogicUVInfo1 != null)
                    {
                        data[23] = sl.myLogicUVInfo1.ID;
                        data[24] = sl.myLogicUVInfo1.Condition;
                    }
                    if (sl.myLogicUVInfo2 != null)
                    {
                        // When slot 2 is null, bytes 25 and 26 stay zero.
                        data[25] = sl.myLogicUVInfo2.ID;
                        data[26] = sl.myLogicUVInfo2.Condition;
                    }

                    data[27] = sl.LogicConditionNumber;

                    data[28] = sl.LogicConditionStatus;

                    data[29] = sl.WaveSesnroCondition;

                    // The loop number doubles as the reply key, as on the read path.
                    if (HDLUDP.AddBufToSndList(ref data, 0x1600 + 0x10, this.SubnetID, this.DeviceID, false,   true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this, true, data[0]))
                    {
                        sl.isSaveLogicLogicConfig = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                        return false;
                }

                
                // True targets go out under the loop's own number.
                if (sl.TrueTarget != null && sl.TrueTarget.Count != 0)
                {
                    foreach (ControlTargets ct in sl.TrueTarget)
                    {
                        if (PageIndex == DeviceReadPageDefine.AllInfo ||  ct.isSaveTargets)
                        {
                            // On a full save, targets of type 0 or 0xFF are treated as empty and
                            // skipped, but their dirty flag is still cleared.
                            if (PageIndex == DeviceReadPageDefine.AllInfo && (ct.Type == 0 || ct.Type == 0xFF))
                            {
                                ct.isSaveTargets = false;
                                continue;
                            }

                            // Targets beyond MaxTargetCount are skipped without clearing their
                            // dirty flag, so they stay marked for saving.
                            if (ct.ID > this.MaxTargetCount)
                            {
                                continue;
                            }

                            // Nine bytes: loop, target ID, type, subnet, device and the four
                            // parameters.
                            data = new byte[9];
                            data[0] = (byte)sl.LoopID;

                            data[1] = (byte)ct.ID;

                            data[2] = ct.Type;
                            // Types read from the device were converted to panel types, so they
                            // are converted back before being sent.
                            if (ct.isNeedChangeType)
                            {
                                data[2] = ControlTargets.GetValueAfterChangeType(ct.Type);
                            }

                            data[3] = ct.SubnetID;

                            data[4] = ct.DeviceID;

                            data[5] = ct.Param1;
                            data[6] = ct.Param2;
                            data[7] = ct.Param3;
                            data[8] = ct.Param4;
                            // Loop and target numbers are passed as reply keys, matching the read
                            // request.
                            if (HDLUDP.AddBufToSndList(ref data, 0x1600 + 0x14, this.SubnetID, this.DeviceID, false,   true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this, true, data[0], data[1]))
                            {
                                ct.isSaveTargets = false;
                                CommonFunction.TimeBetwnNext(20, this);
                            }
                            else
                                return false;
                        }
                    }
                }


                if (sl.FalseTarget != null && sl.FalseTarget.Count != 0)
                {
                    foreach (ControlTargets ct in sl.FalseTarget)
                    {
                        if ( PageIndex == DeviceReadPageDefine.AllInfo ||  ct.isSaveTargets)
                        {
                            if (PageIndex == DeviceReadPageDefine.AllInfo && (ct.Type == 0 || ct.Type == 0xFF))
                            {
                                ct.isSaveTargets = false;
                                continue;
                            }

                            if (ct.ID > this.MaxTargetCount)
                            {
                                continue;
                            }

                            data = new byte[9];
                            // The same offset as on read: false targets go to loop number plus
                            // MaxLogicCount, so reads and writes must keep this shift in step.
                            data[0] = Convert.ToByte(sl.LoopID + this.MaxLogicCount);

                            data[1] = (byte)ct.ID;

                            data[2] = ct.Type;
                            if (ct.isNeedChangeType)
                            {
                                data[2] = ControlTargets.GetValueAfterChangeType(ct.Type);
                            }

                            data[3] = ct.SubnetID;

                            data[4] = ct.DeviceID;

                            data[5] = ct.Param1;
                            data[6] = ct.Param2;
                            data[7] = ct.Param3;
                            data[8] = ct.Param4;
                            if (HDLUDP.AddBufToSndList(ref data, 0x1600 + 0x14, this.SubnetID, this.DeviceID, false,   true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this, true, data[0], data[1]))
                            {
                                ct.isSaveTargets = false;
                                CommonFunction.TimeBetwnNext(20, this);
                            }
                            else
                                return false;
                        }
                    }
                }

            }

            OnProcess(50);
            // UV remarks are saved once for the device, after all loops, each gated on its own
            // flag.
            foreach (UVRemark ur in myUVRemark)
            {
                if (PageIndex == DeviceReadPageDefine.AllInfo ||  ur.isSaveUVInfo)
                {
                    data = new byte[24];

                    // Convert.ToByte throws if UVID lies outside 0 to 255.
                    data[0] = Convert.ToByte(ur.UVID);

                    byte[] aDescribe = CommonFunction.StringToByte(ur.Remark);
                    if (aDescribe.Length <= 20)
                        Array.Copy(aDescribe, 0, data, 1, aDescribe.Length);
                    else
                        Array.Copy(aDescribe, 0, data, 1, 20);

                    // An auto-off time above zero also sets the enable byte; a zero or negative
                    // time sends disable, and the time follows as two bytes, high first.
                    int aAutoOFF = Convert.ToInt32(ur.AutoOFFTime);
                    if(aAutoOFF > 0)
                        data[21] = 1;
                    else
                        data[21] = 0;
                    // Convert.ToByte throws for negative times or times of 65536 and above.
                    data[22] = Convert.ToByte(aAutoOFF / 256);
                    data[23] = Convert.ToByte(aAutoOFF % 256);

                    if (HDLUDP.AddBufToSndList(ref data, 0x1600 + 0x0C, this.SubnetID, this.DeviceID, false,   true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this, true, data[0]))
                    {
                        ur.isSaveUVInfo = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                        return false;
                }
            }

            // Within the block each slot's remark and settings are sent separately, each gated on
            // its own flag.
            if (PageIndex == DeviceReadPageDefine.AllInfo || (mySensorSecuritySetting != null && mySensorSecuritySetting.Count != 0))
            {
                foreach (PanelAC.SensorInfo si in mySensorSecuritySetting)
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo ||  si.isSaveRemark)
                    {
                        // Slot ID followed by a 20-byte remark field, cut at 20 bytes like the
                        // loop names.
                        data = new byte[21];

                        data[0] = si.ID;

                        string aDescribte = si.Remark;

                        byte[] aDescribe = CommonFunction.StringToByte(aDescribte);
                        if (aDescribe.Length <= 20)
                            Array.Copy(aDescribe, 0, data, 1, aDescribe.Length);
                        else
                            Array.Copy(aDescribe, 0, data, 1, 20);

                        if (HDLUDP.AddBufToSndList(ref data, 0x1600 + 0x26, this.SubnetID, this.DeviceID, false,   true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this, true, data[0]))
                        {
                            si.isSaveRemark = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }

                    if (PageIndex == DeviceReadPageDefine.AllInfo ||  si.isSaveSensorInfo)
                    {
                        // Only bytes 0 to 4 are set; bytes 5 to 8 go out as zero.
                        data = new byte[9];

                        data[0] = si.ID;

                        data[1] = si.Enable;
                        // Enable values above 2 are sent as 0, so only 0, 1 and 2 reach the
                        // device.
                        if (data[1] > 2)
                            data[1] = 0;
                        data[2] = si.SubnetID;

                        data[3] = si.DeviceID;

                        data[4] = si.ChannelID;

                        if (HDLUDP.AddBufToSndList(ref data, 0x1600 + 0x2A, this.SubnetID, this.DeviceID, false,   true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this, true, data[0]))
                        {
                            si.isSaveSensorInfo = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                }
                OnProcess(80);
            }

            //DryContactTamper
            for (byte intI = 0; intI < myAntiDemolition.Count; intI++)
            {
                AntiDemolition ad = myAntiDemolition[intI];
                if (!ad.SaveDryContactTamperSetupInformation(this.SubnetID, this.DeviceID, this.DeviceType, this.DeviceIP, this,PageIndex))
                    return false;

                // With intI starting at 0 the first entry reports 80, and the integer division by
                // intMaxValue keeps later steps near 80.
                OnProcess(80 + (10 * intI) / intMaxValue);
            }

            // Alarm targets are saved after the tamper setups themselves.
            if (!SavemyAntiDemolitionAlarmTarget(PageIndex))
                return false;

            // Reached only when every step that can fail has succeeded; an unacknowledged simulate
            // or logic-enable write does not stop the save.
            isDeviceInfoChanged = false;

            OnProcess(100);

            return true;
        }

        #region myAntiDemolition
        /// <summary>
        /// Reads eight alarm targets for each tamper dry contact; contact and target indexes go out
        /// zero-based.
        /// </summary>
        public bool ReadmyAntiDemolitionAlarmTarget()
        {
            // Any exception is only logged and the method still returns true, so a failure
            // part-way leaves a partial target list yet reports success.
            try
            {
                // Each entry's alarm list is cleared and rebuilt, so entries read before a failure
                // keep their new targets.
                for (int intI = 0; intI < myAntiDemolition.Count; intI++)
                {
                    myAntiDemolition[intI].AlarmTarget.Clear();
                    // Eight targets per contact, numbered 1 to 8 in this class.
                    for (byte intVIndex = 1; intVIndex <= 8; intVIndex++)
                    {
                        byte[] aData = new byte[2];
                        // The device numbers dry contacts and target slots from 0 while this class
                        // numbers them from 1.
                        aData[0] = (byte)(myAntiDemolition[intI].DryContactID - 1);
                        aData[1] = (byte)(intVIndex - 1);

                        if (!HDLUDP.AddBufToSndList(ref aData, 0x1368, this.SubnetID, this.DeviceID, false,   true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this, true, aData[0], aData[1]))
                            return false;
                        else
                        {
                            // Each target is tied to its entry's AntiDemolitionGuid, which the
                            // read path creates fresh for each entry.
                            ControlTargets ct = new ControlTargets(this.ProjectGuid, myAntiDemolition[intI].AntiDemolitionGuid);
                            ct.ID = intVIndex;
                            // Type is stored as read, at offset 27, with no ChangeTypeAsPanelType
                            // conversion and without setting isNeedChangeType, unlike logic
                            // targets, whose type sits at 28.
                            ct.Type = aData[27];

                            byte aSubnetID = aData[28];
                            byte aDeviceID = aData[29];
                            // The address bytes are at 28 and 29 and the parameters at 30 to 33,
                            // one offset lower than in logic target replies.
                            ct.SetSubnetIDAndDeviceID(aSubnetID, aDeviceID);

                            ct.Param1 = aData[30];
                            ct.Param2 = aData[31];
                            ct.Param3 = aData[32];
                            ct.Param4 = aData[33];
                            ct.isSaveTargets = false;

                            // Appended in slot order, so AlarmTarget[i] has ID i + 1 after a read.
                            myAntiDemolition[intI].AlarmTarget.Add(ct);
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                    }

                    // Progress is 70 for the first contact and 71 for the second.
                    OnProcess(70 + intI);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }

            return true;
        }

        /// <summary>
        /// Writes tamper alarm targets back with zero-based contact and slot indexes, matching the
        /// read.
        /// </summary>
        public bool SavemyAntiDemolitionAlarmTarget(DeviceReadPageDefine PageIndex)
        {
            // Unlike logic targets, these requests pass no reply keys and target IDs are not
            // checked against MaxTargetCount.
            for (int intI = 0; intI < myAntiDemolition.Count; intI++)
            {
                foreach (ControlTargets item in myAntiDemolition[intI].AlarmTarget)
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || item.isSaveTargets)
                    {
                        // As with logic targets, a full save treats type 0 or 0xFF as empty and
                        // only clears the flag.
                        if (PageIndex == DeviceReadPageDefine.AllInfo && (item.Type == 0 || item.Type == 0xFF))
                        {
                            item.isSaveTargets = false;
                            continue;
                        }
                        byte[] aData = new byte[9];
                        // The contact goes out zero-based, so contact 1 is sent as 0.
                        aData[0] = (byte)(myAntiDemolition[intI].DryContactID - 1);

                        // The ID is formatted and parsed back, so an ID of 0 gives -1 and
                        // byte.Parse throws.
                        aData[1] = byte.Parse((item.ID - 1).ToString() );

                        // Converted back only when isNeedChangeType is set; targets from the read
                        // path above keep their raw type.
                        aData[2] = item.Type;
                        if (item.isNeedChangeType)
                            aData[2]=ControlTargets.GetValueAfterChangeType( item.Type) ;

                        aData[3] = item.SubnetID;

                        aData[4] = item.DeviceID;

                        aData[5] = item.Param1;
                        aData[6] = item.Param2;
                        aData[7] = item.Param3;
                        aData[8] = item.Param4;

                        if (!HDLUDP.AddBufToSndList(ref aData, 0x136A, this.SubnetID, this.DeviceID, false,   true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this))
                            return false;
                        else
                        {
                            // The dirty flag is not cleared after a successful write here, so a
                            // partial save resends a flagged target each time.
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                    }
                }
            }

            // With no tamper entries or no flagged targets nothing is sent and the method still
            // returns true.
            return true;
        }
        #endregion
        #endregion
    }
}
