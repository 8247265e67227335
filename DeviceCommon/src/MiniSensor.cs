/*
 * Reads and writes the configuration of a family of small multi-sensor devices through HDLUDP
 * request and reply exchanges, picking byte layouts by which Sensor_MiniDeviceTypeList group the
 * DeviceType belongs to. ReadDeviceConfig runs the base read, then fetches the sections chosen by
 * the page index: sensor basics, switch logic with its targets, security channels and
 * unmanned-timeout settings. It stores each section in this object's fields and clears the
 * matching save flags. SaveDeviceConfig walks the same sections in its own order, sending one when
 * the page is AllInfo or its save flag is set, and clears the flag after a successful send. Most
 * failed exchanges end either method with false.
 */
using Newtonsoft.Json;
using static DeviceCommon.PanelAC;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace DeviceCommon
{
    /// <summary>
    /// Extends SensorBasic with the mini-sensor byte layouts. Many members used here, such as the
    /// enable flags, mySensorLogicList, MaxLogicCount and OnProcess, are inherited. The properties
    /// declared in this class cover the unmanned-timeout settings for two request pairs:
    /// 39298/39296 and 39304/39302.
    /// </summary>
    [Serializable]
    public class MiniSensor : SensorBasic
    {
        #region properties
        /// <summary>
        /// Json.NET serializes this private field because of JsonProperty. The read-only
        /// MiniSensorJsonMark property only exposes it and has no setter, so the value stays the
        /// fixed string given here.
        /// </summary>
        [JsonProperty]
        private string _MiniSensorJsonMark = "MiniSensorJsonMark";
        public string MiniSensorJsonMark
        {
            get { return _MiniSensorJsonMark; }
        }
        /// <summary>
        /// Filled from byte 25 of the 39300 reply during a read. SaveDeviceConfig never writes it
        /// back.
        /// </summary>
        public byte bytCurrentSensitivity { get; set; }

        /// <summary>
        /// Starts true and is serialized. ReadDeviceConfig sets it to false when the indicator
        /// request 56126 fails. After that, both the indicator read and the indicator save are
        /// skipped on this object.
        /// </summary>
        [JsonProperty]
        public bool isHasLEDWorkState = true;

        /// <summary>
        /// Back the first unmanned-timeout group, read from request 39298 and written with 39296.
        /// The delay hour and minute are range-checked on read.
        /// </summary>
        private byte _EnableUnmannedSensitivityValue;
        private byte _bytUnmannedSensitivityValueDelayHour;
        private byte _bytUnmannedSensitivityValueDelayMinute;
        private byte _bytUnmannedSensitivityValue;


        /// <summary>
        /// Same four settings for the second group. They are read from 39304 and written with
        /// 39302, and they have no HVAC address list.
        /// </summary>
        private byte _EnableUnmannedSensitivityValueUV102;
        private byte _bytUnmannedSensitivityValueDelayHourUV102;
        private byte _bytUnmannedSensitivityValueDelayMinuteUV102;
        private byte _bytUnmannedSensitivityValueUV102;


        /// <summary>
        /// ReadDeviceConfig fills it with exactly two entries. SaveDeviceConfig sends the first two
        /// entries' subnet and device IDs, but only when the list has more than one entry. The
        /// constructor hooks its change events, so edits to entries raise notifications.
        /// </summary>
        public ObservableCollection<SensorInfo> UnmanedHVACList = new ObservableCollection<SensorInfo>();
        /// <summary>
        /// Each of the four setters stores the value and then calls NotifyPropertyChanged with that
        /// value and the shared group name "UnmannedSensitivitySetting". No setter compares old and
        /// new values, and none sets isSaveUnmannedSensitivityValue.
        /// </summary>
        public byte EnableUnmannedSensitivityValue
        {
            set
            {
                _EnableUnmannedSensitivityValue = value;
                NotifyPropertyChanged(_EnableUnmannedSensitivityValue, "UnmannedSensitivitySetting");
            }
            get
            {
                return _EnableUnmannedSensitivityValue;
            }

        }
        public byte bytUnmannedSensitivityValueDelayHour
        {
            set
            {
                _bytUnmannedSensitivityValueDelayHour = value;
                NotifyPropertyChanged(_bytUnmannedSensitivityValueDelayHour, "UnmannedSensitivitySetting");
            }
            get
            {
                return _bytUnmannedSensitivityValueDelayHour;
            }
        }
        public byte bytUnmannedSensitivityValueDelayMinute
        {
            set
            {
                _bytUnmannedSensitivityValueDelayMinute = value;
                NotifyPropertyChanged(_bytUnmannedSensitivityValueDelayMinute, "UnmannedSensitivitySetting");
            }
            get
            {
                return _bytUnmannedSensitivityValueDelayMinute;
            }
        }
        public byte bytUnmannedSensitivityValue
        {
            set
            {
                _bytUnmannedSensitivityValue = value;
                NotifyPropertyChanged(_bytUnmannedSensitivityValue, "UnmannedSensitivitySetting");
            }
            get
            {
                return _bytUnmannedSensitivityValue;
            }

        }

        /// <summary>
        /// Marks the first unmanned group as edited. ReadDeviceConfig clears it, and
        /// SaveDeviceConfig clears it after a successful 39296 send. The property setters above do
        /// not set it, so callers must set it themselves for a non-AllInfo save to send the group.
        /// </summary>
        public bool isSaveUnmannedSensitivityValue { get; set; }

        /// <summary>
        /// The UV102 setters follow the same pattern as the first group but use the group name
        /// "UnmannedSensitivityValueUV102".
        /// </summary>
        public byte EnableUnmannedSensitivityValueUV102
        {
            set
            {
                _EnableUnmannedSensitivityValueUV102 = value;
                NotifyPropertyChanged(_EnableUnmannedSensitivityValueUV102, "UnmannedSensitivityValueUV102");
            }
            get
            {
                return _EnableUnmannedSensitivityValueUV102;
            }

        }
        public byte bytUnmannedSensitivityValueDelayHourUV102
        {
            set
            {
                _bytUnmannedSensitivityValueDelayHourUV102 = value;
                NotifyPropertyChanged(_bytUnmannedSensitivityValueDelayHourUV102, "UnmannedSensitivityValueUV102");
            }
            get
            {
                return _bytUnmannedSensitivityValueDelayHourUV102;
            }
        }
        public byte bytUnmannedSensitivityValueDelayMinuteUV102
        {
            set
            {
                _bytUnmannedSensitivityValueDelayMinuteUV102 = value;
                NotifyPropertyChanged(_bytUnmannedSensitivityValueDelayMinuteUV102, "UnmannedSensitivityValueUV102");
            }
            get
            {
                return _bytUnmannedSensitivityValueDelayMinuteUV102;
            }
        }
        public byte bytUnmannedSensitivityValueUV102
        {
            set
            {
                _bytUnmannedSensitivityValueUV102 = value;
                NotifyPropertyChanged(_bytUnmannedSensitivityValueUV102, "UnmannedSensitivityValueUV102");
            }
            get
            {
                return _bytUnmannedSensitivityValueUV102;
            }

        }

        /// <summary>
        /// Save flag for the UV102 group. It is cleared after a successful read or a successful
        /// 39302 send.
        /// </summary>
        public bool isSaveUnmannedSensitivityValueUV102 { get; set; }
        #endregion
        #region
        /// <summary>
        /// Reads every page. Whether fixed defaults replace the device values depends on
        /// isReadDefaultConfig, which this method does not set.
        /// </summary>
        public void ReadMiniSensorDefaulConfig()
        {
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo);
        }
        #endregion

        /// <summary>
        /// Attaching the handler here means every SensorInfo added later, including those added by
        /// ReadDeviceConfig, gets a PropertyChanged subscription.
        /// </summary>
        public MiniSensor()
        {
            UnmanedHVACList.CollectionChanged += UnmanedHVACList_CollectionChanged;
        }


        /// <summary>
        /// Only Add actions attach item handlers. Other actions, including the Reset raised by
        /// Clear, skip straight to the notification below.
        /// </summary>
        private void UnmanedHVACList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is SensorInfo)
                    {
                        (item as SensorInfo).PropertyChanged += UnmanedHVACList_PropertyChanged;
                    }
                }
            }
            // Runs for every collection action, passing this object and an empty name.
            NotifyPropertyChanged(this, "");

        }
        /// <summary>
        /// Forwards a change on any list entry as a "UnmannedSensitivitySetting" notification, with
        /// the changed entry as the value.
        /// </summary>
        void UnmanedHVACList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "UnmannedSensitivitySetting");
        }
        #region  read
        /// <summary>
        /// Fills this object from the device, section by section, using blocking exchanges that
        /// pause ten units between requests. PageIndex picks the sections: AllInfo reads all of
        /// them, and SensorBasic, SensorLogic, SensorSecurity and SensorOtherSetting each read one
        /// part. Returns false as soon as a required exchange fails, leaving the earlier sections
        /// already stored.
        /// </summary>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            byte[] bufrecv = null;
            // The base read comes first, and its failure ends the method before any request here.
            // OnProcess then gets rising progress values: 1 to 6 for sensor basics, 10 up to 10 +
            // MaxLogicCount for logic, 35 to 45 for security, 46 and 47 for unmanned settings, and
            // 100 at the end.
            if (!base.ReadDeviceConfig(PageIndex)) return false;
            OnProcess(1);
            #region 传感器修正
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.SensorBasic)
            {
                bufrecv = null;
                // Request 5664 fetches the simulation settings. A failed exchange here is not
                // fatal; the block is skipped and the enable request still runs. On success
                // AddBufToSndList has replaced bufrecv with the reply, which is why a buffer that
                // started as null can be indexed.
                if (HDLUDP.AddBufToSndList(ref bufrecv, 5664, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    // Bytes 26 to 35 must be present for the common fields. The simulation fields
                    // match the 5666 save buffer at reply index minus 26, so byte 26 here becomes
                    // index 0 there and byte 33 becomes index 7.
                    if (bufrecv.Length > 35)
                    {
                        // Per-sensor simulation enables are taken from the reply only when the
                        // overall status is 1. Any other status zeroes all seven enables, while
                        // the simulated values below are still read.
                        SimulateStatus = bufrecv[26];
                        if (SimulateStatus == 1)
                        {
                            TemperatureSimulateEnable = bufrecv[27];
                            LuxSimulateEnable = bufrecv[28];
                            //温度    1Byte
                            //照度    2Byte
                            //湿度    1Byte
                            //空气质量1Byte
                            //红外    1Byte
                            //微波    1Byte
                            //无人灵敏度    1Byte
                            if (Sensor_MiniDeviceTypeList.SensorsHasMicrowaveDeviceTypeList.Contains(DeviceType))
                            {
                                // Only one motion-type enable is read, chosen by the first
                                // matching list: microwave at byte 30, IR at 32, UL at 40.
                                WaveSimulateEnable = bufrecv[30];
                            }
                            else if (Sensor_MiniDeviceTypeList.SensorsWithIRDeviceTypeList.Contains(DeviceType))
                            {
                                IRSimulateEnable = bufrecv[32];
                            }
                            else if (Sensor_MiniDeviceTypeList.SensorsWithULDeviceTypeList.Contains(DeviceType))
                            {
                                ULSimulateEnable = bufrecv[40];
                            }
                            // This chain is checked separately from the one above. Humidity types
                            // read byte 29. MASLA types read byte 30, the same byte microwave
                            // types use for their wave enable.
                            if (Sensor_MiniDeviceTypeList.SensorsWithHumidityDeviceTypeList.Contains(DeviceType))
                                HumiditySimulateEnable = bufrecv[29];
                            else if (Sensor_MiniDeviceTypeList.SensorMASLADeviceTypeList.Contains(DeviceType))
                                AirQualitySimulateEnable = bufrecv[30];
                        }
                        else
                        {
                            TemperatureSimulateEnable = 0;
                            LuxSimulateEnable = 0;
                            WaveSimulateEnable = 0;
                            IRSimulateEnable = 0;
                            ULSimulateEnable = 0;
                            HumiditySimulateEnable = 0;
                            AirQualitySimulateEnable = 0;
                        }
                        TemperatureSimulateValue = bufrecv[33];
                        // Lux is a big-endian 16-bit pair. Bytes 0x07 and 0xD0 give 7 * 256 + 208
                        // = 2000.
                        LuxSimulateValue = bufrecv[34] * 256 + bufrecv[35];

                        // Replies longer than 39 bytes add the IR value (39) and, for microwave
                        // types, the wave value (37). Replies longer than 41 bytes add the UL
                        // value (41). Shorter replies leave those properties unchanged.
                        if (bufrecv.Length > 39)
                        {
                            IRSimulateValue = bufrecv[39];
                            if (Sensor_MiniDeviceTypeList.SensorsHasMicrowaveDeviceTypeList.Contains(DeviceType))
                            {
                                WaveSimulateValue = bufrecv[37];
                            }

                        }
                        if (bufrecv.Length > 41)
                            ULSimulateValue = bufrecv[41];
                        // Humidity value comes from byte 36. The air-quality value shares byte 37
                        // with the microwave wave value; on save both return to index 11.
                        if (Sensor_MiniDeviceTypeList.SensorsWithHumidityDeviceTypeList.Contains(DeviceType))
                            HumiditySimulateValue = bufrecv[36];
                        else if (Sensor_MiniDeviceTypeList.SensorMASLADeviceTypeList.Contains(DeviceType))
                            AirQualitySimulateValue = bufrecv[37];
                        // Clearing the flag marks the freshly read simulation data as unedited, so
                        // a non-AllInfo save will not resend it.
                        isSaveSimulate = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                }

                OnProcess(2);
                #region //传感器启用
                bufrecv = null;
                // Request 5660 returns the per-sensor enable flags, and a failure aborts the read.
                // The offsets differ by group but always map to the 5662 save buffer at index
                // minus 26. For example, the microwave wave flag at 29 goes to index 3, the IR
                // flag at 31 to 5, and the UL flag at 37 to 11.
                if (HDLUDP.AddBufToSndList(ref bufrecv, 5660, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    if (Sensor_MiniDeviceTypeList.SensorsHasMicrowaveDeviceTypeList.Contains(DeviceType))
                    {
                        TemperatureSensorEnable = bufrecv[26];
                        LuxSensorEnable = bufrecv[27];
                        WaveSensorEnable = bufrecv[29];
                        DryContact1SensorEnable = bufrecv[30];
                        DryContact2SensorEnable = bufrecv[31];
                        UV1SensorEnable = bufrecv[32];
                        UV2SensorEnable = bufrecv[33];
                        LogicSensorEnable = bufrecv[34];
                    }
                    else if (Sensor_MiniDeviceTypeList.SensorsWithHumidityDeviceTypeList.Contains(DeviceType))
                    {
                        TemperatureSensorEnable = bufrecv[26];
                        LuxSensorEnable = bufrecv[27];
                        HumiditySensorEnable = bufrecv[28];
                        DryContact1SensorEnable = bufrecv[32];
                        DryContact2SensorEnable = bufrecv[33];
                        UV1SensorEnable = bufrecv[34];
                        UV2SensorEnable = bufrecv[35];
                        LogicSensorEnable = bufrecv[36];

                    }
                    else if (Sensor_MiniDeviceTypeList.SensorMASLADeviceTypeList.Contains(DeviceType))
                    {
                        LuxSensorEnable = bufrecv[27];
                        AirQualitySensorEnable = bufrecv[29];
                        DryContact1SensorEnable = bufrecv[32];
                        DryContact2SensorEnable = bufrecv[33];
                        UV1SensorEnable = bufrecv[34];
                        UV2SensorEnable = bufrecv[35];
                        LogicSensorEnable = bufrecv[36];
                    }
                    else if (Sensor_MiniDeviceTypeList.SensorsWithIRDeviceTypeList.Contains(DeviceType))
                    {
                        TemperatureSensorEnable = bufrecv[26];
                        LuxSensorEnable = bufrecv[27];
                        IRSensorEnable = bufrecv[31];
                        UV1SensorEnable = bufrecv[34];
                        UV2SensorEnable = bufrecv[35];
                        LogicSensorEnable = bufrecv[36];
                    }
                    else if (Sensor_MiniDeviceTypeList.SensorsWithULDeviceTypeList.Contains(DeviceType))
                    {
                        TemperatureSensorEnable = bufrecv[26];
                        LuxSensorEnable = bufrecv[27];
                        ULSensorEnable = bufrecv[37];
                        UV1SensorEnable = bufrecv[34];
                        UV2SensorEnable = bufrecv[35];
                        LogicSensorEnable = bufrecv[36];
                    }
                    // In default mode every enable flag is forced to 1 after parsing. The reply
                    // then only decides whether the exchange succeeded.
                    if (isReadDefaultConfig)
                    {
                        TemperatureSensorEnable = 1;
                        LuxSensorEnable = 1;
                        IRSensorEnable = 1;
                        HumiditySensorEnable = 1;
                        AirQualitySensorEnable = 1;
                        WaveSensorEnable = 1;
                        DryContact1SensorEnable = 1;
                        DryContact2SensorEnable = 1;
                        UV1SensorEnable = 1;
                        UV2SensorEnable = 1;
                        LogicSensorEnable = 1;
                    }
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else return false;
                #endregion
                OnProcess(3);
                #region --传感器工作指示灯设置
                // Types in specialDeviceTypeLits1502, and devices whose isHasLEDWorkState was
                // cleared, skip the indicator section. SaveDeviceConfig applies the same two
                // checks.
                if (!Sensor_MiniDeviceTypeList.specialDeviceTypeLits1502.Contains(DeviceType))
                {
                    if (isHasLEDWorkState)
                    {

                        // Indicator settings start at byte 27; microwave types also read a wave
                        // indicator at 28. These map to indices 1 and 2 of the 56124 save buffer.
                        if (HDLUDP.AddBufToSndList(ref bufrecv, 56126, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            if (Sensor_MiniDeviceTypeList.SensorsHasMicrowaveDeviceTypeList.Contains(DeviceType))
                            {
                                WorkingIndicatorEnable = bufrecv[27];
                                WaveIndicatorEnable = bufrecv[28];
                            }
                            else if (Sensor_MiniDeviceTypeList.SensorsWithHumidityDeviceTypeList.Contains(DeviceType) || Sensor_MiniDeviceTypeList.SensorMASLADeviceTypeList.Contains(DeviceType))
                            {
                                WorkingIndicatorEnable = bufrecv[27];
                            }
                            else if (Sensor_MiniDeviceTypeList.SensorsWithIRDeviceTypeList.Contains(DeviceType))
                            {
                                IRSensorIndicatorEnable = bufrecv[27];
                            }
                            else if (Sensor_MiniDeviceTypeList.SensorsWithULDeviceTypeList.Contains(DeviceType))
                            {
                                ULSensorIndicatorEnable = bufrecv[27];
                            }
                            // Default mode sets all four indicator flags to 1, including those the
                            // device group does not use.
                            if (isReadDefaultConfig)
                            {
                                WorkingIndicatorEnable = 1;
                                WaveIndicatorEnable = 1;
                                IRSensorIndicatorEnable = 1;
                                ULSensorIndicatorEnable = 1;
                            }
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                        {
                            // A failed indicator read does not abort. Clearing the flag instead
                            // makes later reads and saves on this object skip the indicator
                            // exchange.
                            isHasLEDWorkState = false;
                        }

                    }
                }
                OnProcess(4);
                #endregion
                #region //读取恒照度相关数据

                // Only constant-lux types are asked. Unlike most requests, 5801 passes false in
                // the position where the others pass the wireless-type check. A failure aborts the
                // read.
                if (Sensor_MiniDeviceTypeList.SensorsHasConstLuxDeviceTypeList.Contains(DeviceType))
                {
                    bufrecv = null;
                    if (HDLUDP.AddBufToSndList(ref bufrecv, 5801, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        //恒照度开关    1Bytes
                        //当前照度      2Bytes
                        //KP            2Bytes
                        //KI            2Bytes
                        //恒照度周期    1Bytes
                        //最低Level     1Bytes
                        ConstantLuxEnable = bufrecv[26];
                        // Value, KP and KI are big-endian pairs. Bytes 26 to 34 map one-to-one
                        // onto the nine bytes of the 5803 save buffer, so 0x07 0xD0 here is 2000
                        // lux.
                        ConstantLuxValue = bufrecv[27] * 256 + bufrecv[28];
                        ConstantLuxKP = bufrecv[29] * 256 + bufrecv[30];
                        ConstantLuxKI = bufrecv[31] * 256 + bufrecv[32];
                        ConstantLuxCycle = bufrecv[33];
                        ConstantLuxLowLimit = bufrecv[34];
                        // Default mode sets enable, value, KP, KI and cycle. ConstantLuxLowLimit
                        // keeps the device value.
                        if (isReadDefaultConfig)
                        {
                            ConstantLuxEnable = 1;
                            ConstantLuxValue = 2000;
                            ConstantLuxKP = 1;
                            ConstantLuxKI = 1;
                            ConstantLuxCycle = 1;
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;
                }
                OnProcess(5);
                #endregion
                #region //读取灵敏度修正参数和模块无人灵敏度设置
                bufrecv = null;
                // Request 5632 returns compensation and sensitivity. Bytes 26 to 28 and 38 to 39
                // correspond to indices 0 to 2 and 12 to 13 of the 5634 save buffer.
                if (HDLUDP.AddBufToSndList(ref bufrecv, 5632, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    //温度修正      1Byte
                    //照度修正      1Byte
                    //湿度修正      1Byte
                    //红外灵敏度    1Byte
                    //微波灵敏度    1Byte
                    TemperatureCompensation = bufrecv[26];
                    LuxCompensation = bufrecv[27];
                    HumidityCompensation = bufrecv[28];
                    IRSensitivity = bufrecv[38];
                    ULSensitivity = bufrecv[39];
                    // Microwave types take WaveSensitivity from the same byte 39 as ULSensitivity.
                    // This matches the save, which puts UL sensitivity at index 13 for UL types
                    // and wave sensitivity there for the rest.
                    if (Sensor_MiniDeviceTypeList.SensorsHasMicrowaveDeviceTypeList.Contains(DeviceType))
                    {
                        WaveSensitivity = bufrecv[39];
                    }
                    // Default mode replaces only the three sensitivities, with 8, 8 and 80. The
                    // compensation values keep what the device sent.
                    if (isReadDefaultConfig)
                    {
                        IRSensitivity = 8;
                        ULSensitivity = 8;
                        WaveSensitivity = 80;
                    }
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
                OnProcess(6);
                #region 无人HVAC
                // This exchange is optional. A failure is skipped without returning false, and
                // bytCurrentSensitivity then keeps its old value.
                if (Sensor_MiniDeviceTypeList.SensorWithUnmannedSensitivity.Contains(DeviceType))
                {
                    bufrecv = null;
                    if (HDLUDP.AddBufToSndList(ref bufrecv, 39300, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        bytCurrentSensitivity = bufrecv[25];
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                }
                #endregion
                #endregion
            }
            OnProcess(10);
            // The logic page needs the enable flags (5656) and the power-on recovery flags (5681)
            // before any logic entry is touched. A failure of either aborts before the loop.
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.SensorLogic)
            {
                #region 读取传感器开关逻辑
                bufrecv = null;
                if (HDLUDP.AddBufToSndList(ref bufrecv, 5656, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    //"============开关逻辑是否已启用============="
                    byte[] btEnable = new byte[MaxLogicCount];
                    byte[] btPowerOnRecovery = new byte[MaxLogicCount];
                    // One enable byte per logic number starts at byte 26, so btEnable[n] belongs
                    // to LoopID n + 1.
                    Array.Copy(bufrecv, 26, btEnable, 0, MaxLogicCount);
                    CommonFunction.TimeBetwnNext(10, this);
                    #region 读取传感器开关逻辑--断电恢复
                    bufrecv = null;
                    // The reply uses the same layout for recovery flags, followed by one delay
                    // byte. With a MaxLogicCount of 24, the flags fill bytes 26 to 49 and the
                    // delay comes from 25 + 24 + 1 = 50. The 5683 save sends the flags first and
                    // the delay as the last byte.
                    if (HDLUDP.AddBufToSndList(ref bufrecv, 5681, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        Array.Copy(bufrecv, 26, btPowerOnRecovery, 0, btPowerOnRecovery.Length);
                        SensorPowerOnDelay = bufrecv[25 + MaxLogicCount + 1];
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else return false;
                    #endregion
                    // Each logic number costs one name request. Enabled numbers add one config
                    // request and 2 × MaxTargetCount target requests. Any failure returns false
                    // and leaves the earlier entries updated.
                    for (byte intI = 1; intI <= MaxLogicCount; intI++)
                    {
                        #region IntI路逻辑
                        SensorLogic mySensorLogic = null;
                        // Existing entries are matched by LoopID and updated in place, so the same
                        // objects survive repeated reads. A missing number gets a new SensorLogic,
                        // which is appended to the list.
                        if (mySensorLogicList.Where(p => p.LoopID == intI).Count() > 0)
                        {
                            mySensorLogic = mySensorLogicList.Where(p => p.LoopID == intI).FirstOrDefault();
                        }
                        else
                        {
                            mySensorLogic = new SensorLogic(DeviceGuid, ProjectGuid);
                            mySensorLogic.LoopID = intI;
                            mySensorLogicList.Add(mySensorLogic);
                        }
                        // Both flags come from the arrays filled above. Default mode forces
                        // recovery to 1 but keeps the device's enable flag.
                        mySensorLogic.PowerONRecovery = btPowerOnRecovery[intI - 1];
                        if (isReadDefaultConfig)
                            mySensorLogic.PowerONRecovery = 1;

                        mySensorLogic.FunctionEnable = btEnable[intI - 1];
                        #region name
                        //"=============设备名读取================"
                        bufrecv = new byte[1];
                        bufrecv[0] = intI;
                        // The one-byte request carries the logic number, which is also passed
                        // again after true. The name is 20 bytes from reply byte 27, decoded by
                        // Byte2String. Clearing isSaveName stops the loaded name from counting as
                        // an edit.
                        if (HDLUDP.AddBufToSndList(ref bufrecv, 5638, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufrecv[0]))
                        {
                            byte[] btName = new byte[20];
                            for (int Nameindex = 0; Nameindex < 20; Nameindex++)
                            {
                                btName[Nameindex] = bufrecv[27 + Nameindex];
                            }
                            mySensorLogic.Name = CommonFunction.Byte2String(btName);
                            mySensorLogic.isSaveName = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;
                        #endregion
                        #region--
                        // Disabled logic skips the config and target requests and falls to the
                        // reset values in the else branch.
                        if (mySensorLogic.FunctionEnable == 1)
                        {
                            #region -开关逻辑 基本配置
                            bufrecv = new byte[1];
                            bufrecv[0] = intI;
                            if (HDLUDP.AddBufToSndList(ref bufrecv, 5646, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufrecv[0]))
                            {
                                // Reply bytes map to the 5648 save buffer at index minus 26.
                                // Relation 27 goes to 1, condition mask 28–29 to 2–3, delays 30–33
                                // to 4–7, temperature 34–35 to 8–9, lux 36–39 to 10–13, and UV
                                // slots 49–52 to 23–26. Delays are big-endian, so 0x00 0x3C means
                                // 60.
                                mySensorLogic.LogicRelation = bufrecv[27];
                                int bufLogicEnable = bufrecv[28] * 256 + bufrecv[29];
                                mySensorLogic.LogicConditionEnable = bufLogicEnable;
                                mySensorLogic.TureDelayTime = bufrecv[30] * 256 + bufrecv[31];
                                mySensorLogic.FalseDelayTime = bufrecv[32] * 256 + bufrecv[33];
                                mySensorLogic.TemperatureLowLimit = bufrecv[34];
                                mySensorLogic.TemperatureHighLimit = bufrecv[35];
                                mySensorLogic.LuxLowLimit = bufrecv[36] * 256 + bufrecv[37];
                                mySensorLogic.LuxHighLimit = bufrecv[38] * 256 + bufrecv[39];
                                mySensorLogic.IRSesnroCondition = bufrecv[46];
                                mySensorLogic.ULSesnroCondition = bufrecv[55];
                                mySensorLogic.HumidityLowLimit = bufrecv[40];
                                mySensorLogic.HumidityHighLimit = bufrecv[41];
                                mySensorLogic.AirQualityLowLimit = bufrecv[42];
                                mySensorLogic.AirQualityHighLimit = bufrecv[43];
                                mySensorLogic.myLogicUVInfo1.ID = bufrecv[49];
                                // IDs outside 201 to 248 are replaced. A reply byte of 0 or 255
                                // gives 201 for the first slot and 202 for the second.
                                if (mySensorLogic.myLogicUVInfo1.ID < 201 || mySensorLogic.myLogicUVInfo1.ID > 248)
                                    mySensorLogic.myLogicUVInfo1.ID = 201;
                                mySensorLogic.myLogicUVInfo1.Condition = bufrecv[50];
                                mySensorLogic.myLogicUVInfo2.ID = bufrecv[51];
                                if (mySensorLogic.myLogicUVInfo2.ID < 201 || mySensorLogic.myLogicUVInfo2.ID > 248)
                                    mySensorLogic.myLogicUVInfo2.ID = 202;
                                // The two slots must differ. If both read 201, the second becomes
                                // 202. If both read 248, the second becomes 247, which keeps it
                                // inside the range.
                                if (mySensorLogic.myLogicUVInfo2.ID == mySensorLogic.myLogicUVInfo1.ID)
                                {
                                    if (mySensorLogic.myLogicUVInfo1.ID <= 247)
                                        mySensorLogic.myLogicUVInfo2.ID = (byte)(mySensorLogic.myLogicUVInfo1.ID + 1);
                                    else
                                        mySensorLogic.myLogicUVInfo2.ID = 247;
                                }
                                mySensorLogic.myLogicUVInfo2.Condition = bufrecv[52];
                                mySensorLogic.LogicConditionNumber = bufrecv[53];
                                mySensorLogic.LogicConditionStatus = bufrecv[54];

                                // UL and wave conditions both come from byte 55. The save writes
                                // either one back at index 29.
                                mySensorLogic.WaveSesnroCondition = bufrecv[55];
                                mySensorLogic.DryContact1SesnroCondition = bufrecv[47];
                                mySensorLogic.DryContact2SesnroCondition = bufrecv[48];

                                // Default mode sets temperature limits to 60 for microwave types
                                // and 40 otherwise, humidity to 40, lux to 2000, and the condition
                                // count to 1. The disabled-logic branch below uses the same
                                // numbers.
                                if (isReadDefaultConfig)
                                {
                                    if (Sensor_MiniDeviceTypeList.SensorsHasMicrowaveDeviceTypeList.Contains(DeviceType))
                                    {
                                        mySensorLogic.TemperatureLowLimit = 60;
                                        mySensorLogic.TemperatureHighLimit = 60;
                                    }
                                    else
                                    {
                                        mySensorLogic.TemperatureLowLimit = 40;
                                        mySensorLogic.TemperatureHighLimit = 40;
                                    }

                                    mySensorLogic.HumidityLowLimit = 40;
                                    mySensorLogic.HumidityHighLimit = 40;
                                    mySensorLogic.LuxLowLimit = 2000;
                                    mySensorLogic.LuxHighLimit = 2000;
                                    mySensorLogic.LogicConditionNumber = 1;
                                }
                                // Marks the loaded config as unedited. The AllInfo save still
                                // resends it for enabled logic.
                                mySensorLogic.isSaveLogicLogicConfig = false;

                                CommonFunction.TimeBetwnNext(10, this);
                            }
                            else
                                return false;
                            // Both relay remarks are read after the IDs have been range-checked
                            // and deduplicated. A failure from either aborts the whole read.
                            if (!ReadLogicUVRemark(mySensorLogic.myLogicUVInfo1.ID))
                                return false;
                            if (!ReadLogicUVRemark(mySensorLogic.myLogicUVInfo2.ID))
                                return false;
                            #endregion
                            #region -开关逻辑 目标设备
                            // True targets are cleared and rebuilt with one 5650 request per slot,
                            // from 1 to MaxTargetCount, using the logic number as the first
                            // request byte. Every slot becomes an entry even when its type is
                            // empty, so a complete read leaves exactly MaxTargetCount entries.
                            mySensorLogic.TrueTarget.Clear();
                            for (byte intK = 1; intK <= MaxTargetCount; intK++)
                            {
                                bufrecv = new byte[2];
                                bufrecv[0] = intI;
                                bufrecv[1] = intK;
                                if (HDLUDP.AddBufToSndList(ref bufrecv, 5650, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufrecv[0], bufrecv[1]))
                                {
                                    ControlTargets myTarget = new ControlTargets(ProjectGuid, mySensorLogic.FunctionGuid);
                                    myTarget.ID = intK;
                                    // isNeedChangeType records that Type holds the
                                    // ChangeTypeAsPanelType conversion of reply byte 28, and the
                                    // save converts it back with GetValueAfterChangeType. Default
                                    // mode stores type 0 instead, which the AllInfo save skips.
                                    myTarget.isNeedChangeType = true;
                                    if (isReadDefaultConfig)
                                        myTarget.Type = 0;
                                    else
                                        myTarget.Type = ControlTargets.ChangeTypeAsPanelType(bufrecv[28]);
                                    // Target subnet and device come from bytes 29 and 30, and
                                    // parameters from 31 to 34. They map to indices 3 to 8 of the
                                    // 5652 save buffer.
                                    myTarget.SetSubnetIDAndDeviceID(bufrecv[29], bufrecv[30]);
                                    myTarget.Param1 = bufrecv[31];
                                    myTarget.Param2 = bufrecv[32];
                                    myTarget.Param3 = bufrecv[33];
                                    myTarget.Param4 = bufrecv[34];
                                    myTarget.isSaveTargets = false;
                                    mySensorLogic.TrueTarget.Add(myTarget);
                                    CommonFunction.TimeBetwnNext(10, this);
                                }
                                else
                                    return false;
                            }
                            // False targets use the same request code but address the logic as
                            // intI + MaxLogicCount. With a MaxLogicCount of 24, logic 3's false
                            // targets are read as 27. The save adds the same offset.
                            mySensorLogic.FalseTarget.Clear();
                            for (byte intK = 1; intK <= MaxTargetCount; intK++)
                            {
                                bufrecv = new byte[2];
                                bufrecv[0] = (byte)(intI + MaxLogicCount);
                                bufrecv[1] = intK;
                                if (HDLUDP.AddBufToSndList(ref bufrecv, 5650, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufrecv[0], bufrecv[1]))
                                {
                                    ControlTargets myTarget = new ControlTargets(ProjectGuid, mySensorLogic.FunctionGuid);
                                    myTarget.ID = intK;
                                    myTarget.isNeedChangeType = true;
                                    if (isReadDefaultConfig)
                                        myTarget.Type = 0;
                                    else
                                        myTarget.Type = ControlTargets.ChangeTypeAsPanelType(bufrecv[28]);
                                    myTarget.SetSubnetIDAndDeviceID(bufrecv[29], bufrecv[30]);
                                    myTarget.Param1 = bufrecv[31];
                                    myTarget.Param2 = bufrecv[32];
                                    myTarget.Param3 = bufrecv[33];
                                    myTarget.Param4 = bufrecv[34];
                                    myTarget.isSaveTargets = false;
                                    mySensorLogic.FalseTarget.Add(myTarget);
                                    CommonFunction.TimeBetwnNext(10, this);
                                }
                                else
                                    return false;
                            }
                            #endregion
                        }
                        else
                        {
                            // A disabled logic loses its targets. Its limits, condition count and
                            // relay IDs are reset to the same fixed values the default mode uses,
                            // so a later AllInfo save sends predictable data for it.
                            mySensorLogic.TrueTarget.Clear();
                            mySensorLogic.FalseTarget.Clear();
                            mySensorLogic.LogicRelation = 0;
                            if (Sensor_MiniDeviceTypeList.SensorsHasMicrowaveDeviceTypeList.Contains(DeviceType))
                            {
                                mySensorLogic.TemperatureLowLimit = 60;
                                mySensorLogic.TemperatureHighLimit = 60;
                            }
                            else
                            {
                                mySensorLogic.TemperatureLowLimit = 40;
                                mySensorLogic.TemperatureHighLimit = 40;
                            }
                            mySensorLogic.HumidityLowLimit = 40;
                            mySensorLogic.HumidityHighLimit = 40;
                            mySensorLogic.LuxLowLimit = 2000;
                            mySensorLogic.LuxHighLimit = 2000;
                            mySensorLogic.LogicConditionNumber = 1;
                            mySensorLogic.myLogicUVInfo1.ID = 201;
                            mySensorLogic.myLogicUVInfo2.ID = 202;
                        }
                        #endregion
                        // Progress runs 11, 12, … up to 10 + MaxLogicCount, one step per logic
                        // number.
                        OnProcess(10 + intI);
                        #endregion
                    }

                }
                else
                    return false;
                #endregion
            }
            OnProcess(35);
            // Security channels: one remark request (5668) and one setting request (5672) per
            // channel. Either failure aborts the read.
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.SensorSecurity)
            {
                #region 读取安防报警等
                //中继个数微动个数
                byte intMax = 1;
                // Channel count depends on the group: 3 for microwave types, 2 for humidity and
                // MASLA types, and 1 for the rest.
                if (Sensor_MiniDeviceTypeList.SensorsHasMicrowaveDeviceTypeList.Contains(DeviceType))
                {
                    intMax = 3;
                }
                else if (Sensor_MiniDeviceTypeList.SensorsWithHumidityDeviceTypeList.Contains(DeviceType) || Sensor_MiniDeviceTypeList.SensorMASLADeviceTypeList.Contains(DeviceType))
                {
                    intMax = 2;
                }
                // The list is rebuilt from scratch. A channel is added only after both of its
                // requests succeed, so an aborted read leaves a shorter list.
                mySensorSecuritySetting.Clear();
                for (byte i = 1; i <= intMax; i++)
                {
                    bufrecv = new byte[1];
                    bufrecv[0] = i;
                    SensorInfo mySensorInfo = new SensorInfo(ProjectGuid);
                    mySensorInfo.ID = i;
                    // The remark is 20 bytes from reply byte 27; the 5670 save sends it back at
                    // indices 1 to 20. isSaveRemark is cleared so the loaded text is not treated
                    // as edited.
                    if (HDLUDP.AddBufToSndList(ref bufrecv, 5668, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufrecv[0]))
                    {
                        byte[] btInfo = new byte[20];
                        Array.Copy(bufrecv, 27, btInfo, 0, btInfo.Length);
                        mySensorInfo.Remark = CommonFunction.Byte2String(btInfo);
                        mySensorInfo.isSaveRemark = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;
                    // This request is two bytes: the channel number, then zero. Enable, subnet,
                    // device and channel come from bytes 27 to 30 and map to indices 1 to 4 of the
                    // 5674 save buffer.
                    bufrecv = new byte[2];
                    bufrecv[0] = i;
                    if (HDLUDP.AddBufToSndList(ref bufrecv, 5672, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufrecv[0]))
                    {
                        mySensorInfo.Enable = bufrecv[27];
                        byte bufSubnetID = bufrecv[28];
                        byte bufDeviceID = bufrecv[29];
                        mySensorInfo.ChannelID = bufrecv[30];
                        mySensorInfo.SetSubnetIDAndDeviceIDManual(bufSubnetID, bufDeviceID);
                        mySensorInfo.isSaveSensorInfo = false;
                        mySensorSecuritySetting.Add(mySensorInfo);
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;
                    // Progress spreads over 35 to 45 using integer division. With three channels
                    // this gives 1 * 10 / 3 + 35 = 38, then 41, then 45.
                    OnProcess(i * 10 / intMax + 35);
                }
                #endregion
            }
            OnProcess(45);
            #region 中继无人超时
            // Only types with unmanned sensitivity have this section, and only the AllInfo and
            // SensorOtherSetting pages read it. Both requests pass false for the wireless-type
            // check, and a failure of either aborts.
            if (Sensor_MiniDeviceTypeList.SensorWithUnmannedSensitivity.Contains(DeviceType))
            {
                if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.SensorOtherSetting)
                {
                    bufrecv = null;
                    if (HDLUDP.AddBufToSndList(ref bufrecv, 39298, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        // Clearing first leaves exactly two entries after a successful read, which
                        // meets the save's requirement of more than one entry. Clear raises a
                        // Reset notification, and each Add raises another and hooks the new entry.
                        UnmanedHVACList.Clear();
                        EnableUnmannedSensitivityValue = bufrecv[25];
                        // Enabled devices supply the two HVAC addresses from bytes 29 to 32.
                        // Otherwise both entries get 0xFF for subnet and device, the same filler
                        // the save sends when disabled.
                        if (EnableUnmannedSensitivityValue == 1)
                        {
                            UnmanedHVACList.Add(new SensorInfo(ProjectGuid) { SubnetID = bufrecv[29], DeviceID = bufrecv[30] });
                            UnmanedHVACList.Add(new SensorInfo(ProjectGuid) { SubnetID = bufrecv[31], DeviceID = bufrecv[32] });
                        }
                        else
                        {
                            UnmanedHVACList.Add(new SensorInfo(ProjectGuid) { SubnetID = 0xFF, DeviceID = 0xFF });
                            UnmanedHVACList.Add(new SensorInfo(ProjectGuid) { SubnetID = 0xFF, DeviceID = 0xFF });
                        }
                        #region 时间判断数据合法性
                        // Out-of-range times become 0 rather than being kept. For example, hour
                        // byte 30 becomes 0, and minute byte 75 becomes 0.
                        if (bufrecv[26] > 23)
                        {
                            bytUnmannedSensitivityValueDelayHour = 0;
                        }
                        else
                        {
                            bytUnmannedSensitivityValueDelayHour = bufrecv[26];
                        }
                        if (bufrecv[27] > 59)
                        {
                            bytUnmannedSensitivityValueDelayMinute = 0;
                        }
                        else
                        {
                            bytUnmannedSensitivityValueDelayMinute = bufrecv[27];
                        }
                        #endregion
                        // Reply bytes 25 to 28 map to indices 0 to 3 of the 39296 save buffer, and
                        // the address bytes 29 to 32 map to 4 to 7. The offset here is 25, not the
                        // 26 used by the other sections.
                        bytUnmannedSensitivityValue = bufrecv[28];
                        isSaveUnmannedSensitivityValue = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else return false;
                    OnProcess(46);

                    bufrecv = null;
                    // The UV102 group uses the same four-byte layout from byte 25 and the same
                    // hour and minute checks, but has no address list.
                    if (HDLUDP.AddBufToSndList(ref bufrecv, 39304, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        EnableUnmannedSensitivityValueUV102 = bufrecv[25];
                        #region uv时间判断数据合法性
                        if (bufrecv[26] > 23)
                        {
                            bytUnmannedSensitivityValueDelayHourUV102 = 0;
                        }
                        else
                        {
                            bytUnmannedSensitivityValueDelayHourUV102 = bufrecv[26];
                        }
                        if (bufrecv[27] > 59)
                        {
                            bytUnmannedSensitivityValueDelayMinuteUV102 = 0;
                        }
                        else
                        {
                            bytUnmannedSensitivityValueDelayMinuteUV102 = bufrecv[27];
                        }
                        #endregion
                        bytUnmannedSensitivityValueUV102 = bufrecv[28];
                        isSaveUnmannedSensitivityValueUV102 = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else return false;
                    OnProcess(47);
                }

            }
            #endregion
            // This call runs last with the page index and false. Its failure makes the whole read
            // return false even though every section above is already stored.
            if (!ReadDeviceRemarkAddSetReadPages(PageIndex, false))
                return false;
            OnProcess(100);
            return true;


        }

        #endregion
        #region  save
        /// <summary>
        /// Writes this object's settings to the device and returns false on the first failed
        /// exchange. With AllInfo every section is sent. Otherwise a section is sent only if its
        /// save flag is set, and each flag is cleared after its send succeeds. Sections use the
        /// same byte layouts ReadDeviceConfig parses, so data read and then saved round-trips. The
        /// pause between sends is 20 units, or 50 for the unmanned groups.
        /// </summary>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            byte[] bufsend = null;
            // The base save runs first and ends the method on failure. Progress then climbs
            // through 1 to 7 for basics, 10 to 12 and 13 + LoopID for logic, 40 to 50 + UVID for
            // relay remarks, 60 + ID for security, 70 to 72 for unmanned settings, and 100 at the
            // end.
            if (!base.SaveDeviceConfig(PageIndex)) return false;
            OnProcess(1);
            #region--传感器工作指示灯设置
            if (!Sensor_MiniDeviceTypeList.specialDeviceTypeLits1502.Contains(DeviceType))
            {
                if (isHasLEDWorkState)
                {
                    // The indicator is sent for AllInfo or when isSensorIndicator is set, and the
                    // flag is cleared only after success.
                    if (PageIndex == DeviceReadPageDefine.AllInfo || isSensorIndicator)
                    {
                        // The first byte is fixed at 2. Microwave types, and any type the checks
                        // below do not match, send the working and wave indicators. Humidity and
                        // MASLA types repeat the working indicator, and IR and UL types send their
                        // own indicator followed by zero.
                        bufsend = new byte[3] { 2, WorkingIndicatorEnable, WaveIndicatorEnable };
                        if (Sensor_MiniDeviceTypeList.SensorsWithHumidityDeviceTypeList.Contains(DeviceType) || Sensor_MiniDeviceTypeList.SensorMASLADeviceTypeList.Contains(DeviceType))
                        {
                            bufsend = new byte[3] { 2, WorkingIndicatorEnable, WorkingIndicatorEnable };
                        }
                        else if (Sensor_MiniDeviceTypeList.SensorsWithIRDeviceTypeList.Contains(DeviceType))
                        {
                            bufsend = new byte[3] { 2, IRSensorIndicatorEnable, 0 };
                        }
                        else if (Sensor_MiniDeviceTypeList.SensorsWithULDeviceTypeList.Contains(DeviceType))
                        {
                            bufsend = new byte[3] { 2, ULSensorIndicatorEnable, 0 };
                        }
                        if (HDLUDP.AddBufToSndList(ref bufsend, 56124, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            isSensorIndicator = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }

                }
            }
            OnProcess(2);
            #endregion
            #region 传感器启用设置

            // The twelve-byte buffer mirrors the 5660 reply at index minus 26. Unset slots stay
            // zero, so a group sends only the enables it owns. For example, a microwave type sends
            // the wave flag at 3 and nothing at 2.
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveSensorEnable)
            {
                bufsend = new byte[12];
                if (Sensor_MiniDeviceTypeList.SensorsHasMicrowaveDeviceTypeList.Contains(DeviceType))
                {
                    bufsend[0] = TemperatureSensorEnable;
                    bufsend[1] = LuxSensorEnable;
                    bufsend[3] = WaveSensorEnable;
                    bufsend[4] = DryContact1SensorEnable;
                    bufsend[5] = DryContact2SensorEnable;
                    bufsend[6] = UV1SensorEnable;
                    bufsend[7] = UV2SensorEnable;
                    bufsend[8] = LogicSensorEnable;
                }
                else if (Sensor_MiniDeviceTypeList.SensorsWithHumidityDeviceTypeList.Contains(DeviceType))
                {
                    bufsend[0] = TemperatureSensorEnable;
                    bufsend[1] = LuxSensorEnable;
                    bufsend[2] = HumiditySensorEnable;
                    bufsend[6] = DryContact1SensorEnable;
                    bufsend[7] = DryContact2SensorEnable;
                    bufsend[8] = UV1SensorEnable;
                    bufsend[9] = UV2SensorEnable;
                    bufsend[10] = LogicSensorEnable;
                }
                else if (Sensor_MiniDeviceTypeList.SensorMASLADeviceTypeList.Contains(DeviceType))
                {
                    bufsend[1] = LuxSensorEnable;
                    bufsend[3] = AirQualitySensorEnable;
                    bufsend[6] = DryContact1SensorEnable;
                    bufsend[7] = DryContact2SensorEnable;
                    bufsend[8] = UV1SensorEnable;
                    bufsend[9] = UV2SensorEnable;
                    bufsend[10] = LogicSensorEnable;
                }
                else if (Sensor_MiniDeviceTypeList.SensorsWithIRDeviceTypeList.Contains(DeviceType))
                {
                    // IR and UL types send a temperature enable only if they are also in
                    // SensorsHasTemperatureDeviceTypeList. Otherwise index 0 stays zero.
                    if (Sensor_MiniDeviceTypeList.SensorsHasTemperatureDeviceTypeList.Contains(DeviceType))
                        bufsend[0] = TemperatureSensorEnable;
                    bufsend[1] = LuxSensorEnable;
                    bufsend[5] = IRSensorEnable;
                    bufsend[8] = UV1SensorEnable;
                    bufsend[9] = UV2SensorEnable;
                    bufsend[10] = LogicSensorEnable;
                }
                else if (Sensor_MiniDeviceTypeList.SensorsWithULDeviceTypeList.Contains(DeviceType))
                {
                    if (Sensor_MiniDeviceTypeList.SensorsHasTemperatureDeviceTypeList.Contains(DeviceType))
                        bufsend[0] = TemperatureSensorEnable;
                    bufsend[1] = LuxSensorEnable;
                    bufsend[11] = ULSensorEnable;

                    bufsend[8] = UV1SensorEnable;
                    bufsend[9] = UV2SensorEnable;
                    bufsend[10] = LogicSensorEnable;
                }
                if (HDLUDP.AddBufToSndList(ref bufsend, 5662, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveSensorEnable = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else return false;
            }
            OnProcess(5);
            #endregion
            #region 传感器修正或者灵敏度
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveSensorCompensationOrSensitivity)
            {
                // Compensation values go at indices 0 to 2, with humidity only for humidity types.
                // Sensitivities go at 12 and 13, matching the read offsets 26 to 28 and 38 to 39.
                bufsend = new byte[14];
                //温度修正      1Byte
                //照度修正      1Byte
                //湿度修正      1Byte
                //人体灵敏度    1Byte
                //扰动灵敏度    1Byte
                //红外灵敏度    1Byte
                bufsend[0] = TemperatureCompensation;
                bufsend[1] = LuxCompensation;
                if (Sensor_MiniDeviceTypeList.SensorsWithHumidityDeviceTypeList.Contains(DeviceType))
                {
                    bufsend[2] = HumidityCompensation;
                }


                // Indices 6 to 10 are sent as the fixed values 2, 5, 2, 2, 2. They do not come
                // from any property.
                bufsend[6] = 2;
                bufsend[7] = 5;
                bufsend[8] = 2;
                bufsend[9] = 2;
                bufsend[10] = 2;

                // Humidity types send 1 and 1 for the two sensitivities, and MASLA types send 0
                // and 0. The rest send IRSensitivity and, at index 13, ULSensitivity for UL types
                // or WaveSensitivity for others.
                if (Sensor_MiniDeviceTypeList.SensorsWithHumidityDeviceTypeList.Contains(DeviceType))
                {
                    bufsend[12] = 1;
                    bufsend[13] = 1;
                }
                else
                {

                    if (Sensor_MiniDeviceTypeList.SensorMASLADeviceTypeList.Contains(DeviceType))
                    {
                        bufsend[12] = 0;
                        bufsend[13] = 0;
                    }
                    else
                    {
                        bufsend[12] = IRSensitivity;
                        if (Sensor_MiniDeviceTypeList.SensorsWithULDeviceTypeList.Contains(DeviceType))
                            bufsend[13] = ULSensitivity;
                        else
                            bufsend[13] = WaveSensitivity;
                    }
                }
                if (HDLUDP.AddBufToSndList(ref bufsend, 5634, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveSensorCompensationOrSensitivity = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }
            OnProcess(6);

            #region 恒照度
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveConstantLux)
            {
                // Only constant-lux types send, even in AllInfo. Sixteen-bit values are split
                // big-endian, so 2000 becomes 7 and 208. Convert.ToByte throws OverflowException
                // for any of these values outside 0 to 65535.
                if (Sensor_MiniDeviceTypeList.SensorsHasConstLuxDeviceTypeList.Contains(DeviceType))
                {
                    //恒照度开关    1Bytes
                    //当前照度      2Bytes
                    //KP            2Bytes
                    //KI            2Bytes
                    //恒照度周期    1Bytes
                    //最低Level     1Bytes
                    bufsend = new byte[] { ConstantLuxEnable, Convert.ToByte(ConstantLuxValue / 256), Convert.ToByte(ConstantLuxValue % 256),
                Convert.ToByte(ConstantLuxKP / 256), Convert.ToByte(ConstantLuxKP % 256), Convert.ToByte(ConstantLuxKI / 256),  Convert.ToByte(ConstantLuxKI % 256),
                ConstantLuxCycle,ConstantLuxLowLimit};
                    if (HDLUDP.AddBufToSndList(ref bufsend, 5803, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        CommonFunction.TimeBetwnNext(20, this);
                        isSaveConstantLux = false;

                    }
                    else
                        return false;
                }
            }
            #endregion
            #endregion
            OnProcess(7);
            #region 传感器模拟
            // The sixteen-byte buffer mirrors the 5664 reply at index minus 26. Status goes at 0,
            // the temperature and lux enables at 1 and 2, and one group-specific enable at 3, 4, 6
            // or 14. Values go at 7 to 15, with lux big-endian at 8 and 9.
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveSimulate)
            {
                //模拟使能    1Byte
                //温度使能    1Byte
                //照度使能    1Byte
                //微波使能    1Byte
                //湿度使能    1Byte
                //温度值      1Byte
                //照度值      2Byte
                //微波值      1Byte
                //湿度值      1Byte
                bufsend = new byte[16];
                bufsend[0] = SimulateStatus;
                bufsend[1] = TemperatureSimulateEnable;
                bufsend[2] = LuxSimulateEnable;
                if (Sensor_MiniDeviceTypeList.SensorsHasMicrowaveDeviceTypeList.Contains(DeviceType))
                {
                    bufsend[4] = WaveSimulateEnable;
                }
                else if (Sensor_MiniDeviceTypeList.SensorsWithHumidityDeviceTypeList.Contains(DeviceType))
                {
                    bufsend[3] = HumiditySimulateEnable;
                }
                else if (Sensor_MiniDeviceTypeList.SensorMASLADeviceTypeList.Contains(DeviceType))
                {
                    bufsend[4] = AirQualitySimulateEnable;
                }
                else if (Sensor_MiniDeviceTypeList.SensorsWithIRDeviceTypeList.Contains(DeviceType))
                {
                    bufsend[6] = IRSimulateEnable;
                }
                else if (Sensor_MiniDeviceTypeList.SensorsWithULDeviceTypeList.Contains(DeviceType))
                {
                    bufsend[14] = ULSimulateEnable;
                }
                bufsend[7] = TemperatureSimulateValue;
                bufsend[8] = Convert.ToByte(LuxSimulateValue / 256);
                bufsend[9] = Convert.ToByte(LuxSimulateValue % 256);
                // Index 10 defaults to 0x14. Only the humidity branch replaces it, with the
                // simulated humidity value.
                bufsend[10] = 0x14;
                if (Sensor_MiniDeviceTypeList.SensorsHasMicrowaveDeviceTypeList.Contains(DeviceType))
                    bufsend[11] = Convert.ToByte(WaveSimulateValue);
                else if (Sensor_MiniDeviceTypeList.SensorsWithHumidityDeviceTypeList.Contains(DeviceType))
                {
                    bufsend[10] = Convert.ToByte(HumiditySimulateValue);
                }
                else if (Sensor_MiniDeviceTypeList.SensorMASLADeviceTypeList.Contains(DeviceType))
                {
                    bufsend[11] = Convert.ToByte(AirQualitySimulateValue);
                }
                else if (Sensor_MiniDeviceTypeList.SensorsWithIRDeviceTypeList.Contains(DeviceType))
                    bufsend[13] = Convert.ToByte(IRSimulateValue);
                else if (Sensor_MiniDeviceTypeList.SensorsWithULDeviceTypeList.Contains(DeviceType))
                    bufsend[15] = Convert.ToByte(ULSimulateValue);


                if (HDLUDP.AddBufToSndList(ref bufsend, 5666, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveSimulate = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else return false;
            }
            #endregion
            OnProcess(10);
            #region 开关逻辑是否启用
            // One enable byte per list entry, sent in list order. That order matches LoopID order
            // when ReadDeviceConfig built the list. An empty list sends nothing and leaves
            // isSaveLogicEnable set.
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveLogicEnable)
            {
                if (mySensorLogicList.Count > 0)
                {
                    bufsend = new byte[mySensorLogicList.Count];
                    for (byte i = 0; i < mySensorLogicList.Count; i++)
                    {
                        bufsend[i] = mySensorLogicList[i].FunctionEnable;
                    }
                    if (HDLUDP.AddBufToSndList(ref bufsend, 5658, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        isSaveLogicEnable = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else return false;
                }
            }
            #endregion
            OnProcess(11);
            #region 开关逻辑 断电恢复
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveLogicPowerOnRecovery)
            {
                // The buffer is one byte longer than the list, with the delay last. With 24
                // entries it has 25 bytes and the delay at index 24, the same byte the 5681 read
                // takes after the flags.
                bufsend = new byte[mySensorLogicList.Count + 1];
                bufsend[bufsend.Length - 1] = SensorPowerOnDelay;
                for (byte i = 0; i < mySensorLogicList.Count; i++)
                {
                    bufsend[i] = mySensorLogicList[i].PowerONRecovery;
                }
                if (HDLUDP.AddBufToSndList(ref bufsend, 5683, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveLogicPowerOnRecovery = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else return false;
            }
            #endregion
            OnProcess(12);
            // Entries whose LoopID exceeds MaxLogicCount are skipped. For each remaining entry,
            // the name, the config, the true targets and the false targets are sent in that order.
            foreach (SensorLogic mySensorLogic in mySensorLogicList)
            {
                if (mySensorLogic.LoopID > MaxLogicCount)
                    continue;
                //18FF AA AA 48 58 37 XX
                //ＸＸ：保存状态		模块此帧存储数据状态，00未存储，01成功，其余值失败，发送该帧该值默认给00

                #region--设备名
                bufsend = new byte[21];
                // The 21-byte buffer is the logic number followed by up to 20 name bytes. It is
                // built even when the name will not be sent.
                bufsend[0] = (byte)mySensorLogic.LoopID;
                string strName = mySensorLogic.Name;
                if (strName == null)
                    strName = "";
                // A null name is treated as empty. Names longer than 20 encoded bytes are cut to
                // 20, and shorter ones are zero-padded by the fresh buffer.
                byte[] btName = CommonFunction.StringToByte(strName);
                if (btName.Length > 20)
                {
                    Array.Copy(btName, 0, bufsend, 1, 20);
                }
                else
                {
                    Array.Copy(btName, 0, bufsend, 1, btName.Length);
                }
                // Sent when the name was edited or for AllInfo. Disabled logic also gets its name
                // written.
                if (mySensorLogic.isSaveName || PageIndex == DeviceReadPageDefine.AllInfo)
                {
                    if (HDLUDP.AddBufToSndList(ref bufsend, 5640, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufsend[0]))
                    {
                        mySensorLogic.isSaveName = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                        return false;
                }
                #endregion
                #region--开关逻辑中得配置
                //18FF AA AA 48 5C 24 48 58 1E 
                //148    开关逻辑
                //标识	BIT7	BIT6	BIT5	BIT4	BIT3	BIT2	BIT1	BIT0
                //逻辑传感器启用	中继上报	微波	照度	温度	干接点2	干接点1	保留	保留
                //逻辑指针（1Bytes）
                //逻辑关系（1Bytes）
                //逻辑条件开关（2Bytes）BIT0温度，BIT1照度，BIT2湿度，BIT3微波，BIT4中继,BIT5干节点1，BIT6干节点2,BIT7红外，BIT8紫外线1,BIT9紫外线2
                //true延时（2Bytes）
                //False延时（2Bytes）
                //温度下限（1Byte）
                //温度上限（1Byte）
                //照度下限（2Bytes）
                //照度上限（2Bytes）
                //湿度下限（1Byte）
                //湿度上限（1Byte）
                //空质等级（1Bytes）
                //CO2等级（1Bytes）
                //P  M2.5（1Byte）
                //红外报警次数（1Byte）
                //紫外线条件（2Bytes）BIT0 报警，BIT1清除    
                //逻辑条件状态（2Bytes）
                //逻辑条件个数（1Byte）
                //逻辑条件状态（1Byte）
                //CO2浓度（1Byte）
                //微波报警次数 （1Byte）
                //干接点1条件 1Byte
                //干接点2条件 1Byte
                //日光条件 1Byte
                if (mySensorLogic.isSaveLogicLogicConfig || (PageIndex == DeviceReadPageDefine.AllInfo && mySensorLogic.FunctionEnable == 1))
                {
                    // Config is sent when edited, or in AllInfo only for enabled logic. Disabled
                    // logic is left alone by AllInfo unless its config flag is set.
                    bufsend = new byte[30];
                    bufsend[0] = (byte)mySensorLogic.LoopID;
                    bufsend[1] = mySensorLogic.LogicRelation;
                    int bufLogicEnable = 0;
                    // The condition mask is rebuilt from the logic's per-sensor flags, with bit
                    // positions that depend on the group. For example, a microwave type with
                    // temperature, lux and wave gives 0x0001 | 0x0002 | 0x0008 = 0x000B, sent as
                    // bytes 0 and 11. Dry contact 1 is 0x0010 here but 0x0040 for humidity and
                    // MASLA types.
                    if (Sensor_MiniDeviceTypeList.SensorsHasMicrowaveDeviceTypeList.Contains(DeviceType))
                    {
                        if (mySensorLogic.TemperatureSensorEnable) bufLogicEnable |= 0x0001;
                        if (mySensorLogic.LuxSensorEnable) bufLogicEnable |= 0x0002;
                        if (mySensorLogic.WaveSensorEnable) bufLogicEnable |= 0x0008;
                        if (mySensorLogic.DryContact1SensorEnable(DeviceType)) bufLogicEnable |= 0x0010;
                        if (mySensorLogic.DryContact2SensorEnable(DeviceType)) bufLogicEnable |= 0x0020;
                        if (mySensorLogic.UV1SensorEnable(DeviceType)) bufLogicEnable |= 0x0040;
                        if (mySensorLogic.UV2SensorEnable(DeviceType)) bufLogicEnable |= 0x0080;
                        if (mySensorLogic.LogicConditionSensorEnable(DeviceType)) bufLogicEnable |= 0x00100;
                    }
                    else if (Sensor_MiniDeviceTypeList.SensorsWithHumidityDeviceTypeList.Contains(DeviceType))
                    {
                        // For a humidity type with temperature, humidity and UV1, the mask is
                        // 0x0001 | 0x0004 | 0x0100 = 0x0105, sent as 1 and 5.
                        if (mySensorLogic.TemperatureSensorEnable) bufLogicEnable |= 0x0001;
                        if (mySensorLogic.LuxSensorEnable) bufLogicEnable |= 0x0002;
                        if (mySensorLogic.HumiditySensorEnable) bufLogicEnable |= 0x0004;
                        if (mySensorLogic.DryContact1SensorEnable(DeviceType)) bufLogicEnable |= 0x0040;
                        if (mySensorLogic.DryContact2SensorEnable(DeviceType)) bufLogicEnable |= 0x0080;
                        if (mySensorLogic.UV1SensorEnable(DeviceType)) bufLogicEnable |= 0x0100;
                        if (mySensorLogic.UV2SensorEnable(DeviceType)) bufLogicEnable |= 0x0200;
                        if (mySensorLogic.LogicConditionSensorEnable(DeviceType)) bufLogicEnable |= 0x0400;

                    }
                    else if (Sensor_MiniDeviceTypeList.SensorMASLADeviceTypeList.Contains(DeviceType))
                    {

                        if (mySensorLogic.TemperatureSensorEnable) bufLogicEnable |= 0x0001;
                        if (mySensorLogic.LuxSensorEnable) bufLogicEnable |= 0x0002;
                        if (mySensorLogic.AirSensorEnable) bufLogicEnable |= 0x0008;
                        if (mySensorLogic.DryContact1SensorEnable(DeviceType)) bufLogicEnable |= 0x0040;
                        if (mySensorLogic.DryContact2SensorEnable(DeviceType)) bufLogicEnable |= 0x0080;
                        if (mySensorLogic.UV1SensorEnable(DeviceType)) bufLogicEnable |= 0x0100;
                        if (mySensorLogic.UV2SensorEnable(DeviceType)) bufLogicEnable |= 0x0200;
                        if (mySensorLogic.LogicConditionSensorEnable(DeviceType)) bufLogicEnable |= 0x0400;
                    }
                    else
                    {
                        // IR and UL types share this branch. Temperature needs membership in the
                        // temperature list, IR sets 0x0020 only for IR types, and UL sets 0x0800
                        // only for UL types.
                        if (Sensor_MiniDeviceTypeList.SensorsHasTemperatureDeviceTypeList.Contains(DeviceType))
                            if (mySensorLogic.TemperatureSensorEnable) bufLogicEnable |= 0x0001;
                        if (mySensorLogic.LuxSensorEnable) bufLogicEnable |= 0x0002;

                        if (Sensor_MiniDeviceTypeList.SensorsWithIRDeviceTypeList.Contains(DeviceType))
                            if (mySensorLogic.IRSensorEnable(DeviceType)) bufLogicEnable |= 0x0020;
                        if (mySensorLogic.UV1SensorEnable(DeviceType)) bufLogicEnable |= 0x0100;
                        if (mySensorLogic.UV2SensorEnable(DeviceType)) bufLogicEnable |= 0x0200;
                        if (mySensorLogic.LogicConditionSensorEnable(DeviceType)) bufLogicEnable |= 0x0400;
                        if (Sensor_MiniDeviceTypeList.SensorsWithULDeviceTypeList.Contains(DeviceType))
                            if (mySensorLogic.ULSensorEnable(DeviceType)) bufLogicEnable |= 0x0800;
                    }

                    // The mask, delays and lux limits are sent big-endian with byte casts. Each
                    // lands at read offset minus 26, so the 5646 reply reads them back in place.
                    bufsend[2] = (byte)(bufLogicEnable / 256);
                    bufsend[3] = (byte)(bufLogicEnable % 256);

                    bufsend[4] = (byte)(mySensorLogic.TureDelayTime / 256);
                    bufsend[5] = (byte)(mySensorLogic.TureDelayTime % 256);
                    bufsend[6] = (byte)(mySensorLogic.FalseDelayTime / 256);
                    bufsend[7] = (byte)(mySensorLogic.FalseDelayTime % 256);

                    bufsend[8] = mySensorLogic.TemperatureLowLimit;
                    bufsend[9] = mySensorLogic.TemperatureHighLimit;

                    bufsend[10] = (byte)(mySensorLogic.LuxLowLimit / 256);
                    bufsend[11] = (byte)(mySensorLogic.LuxLowLimit % 256);
                    bufsend[12] = (byte)(mySensorLogic.LuxHighLimit / 256);
                    bufsend[13] = (byte)(mySensorLogic.LuxHighLimit % 256);

                    // Non-humidity types send 20 in both humidity slots instead of the stored
                    // limits.
                    if (Sensor_MiniDeviceTypeList.SensorsWithHumidityDeviceTypeList.Contains(DeviceType))
                    {
                        bufsend[14] = mySensorLogic.HumidityLowLimit;
                        bufsend[15] = mySensorLogic.HumidityHighLimit;
                    }
                    else
                    {
                        bufsend[14] = 20;
                        bufsend[15] = 20;
                    }
                    // Air-quality limits are written only for MASLA types. Other types leave
                    // indices 16 and 17 at zero.
                    if (Sensor_MiniDeviceTypeList.SensorMASLADeviceTypeList.Contains(DeviceType))
                    {
                        bufsend[16] = mySensorLogic.AirQualityLowLimit;
                        bufsend[17] = mySensorLogic.AirQualityHighLimit;
                    }

                    // An IR condition of 0xFF means the function is not supported and is sent as
                    // 0.
                    bufsend[20] = mySensorLogic.IRSesnroCondition;
                    if (bufsend[20] == 0xFF)
                    {
                        bufsend[20] = 0;  //0xFF代表不支持此功能
                    }
                    // Index 29 first gets the UL condition, then microwave types overwrite it with
                    // the wave condition. A final check below turns 0xFF into 0, mirroring the IR
                    // slot.
                    bufsend[29] = mySensorLogic.ULSesnroCondition;
                    bufsend[21] = 0;
                    if (Sensor_MiniDeviceTypeList.SensorsHasMicrowaveDeviceTypeList.Contains(DeviceType) ||
                        Sensor_MiniDeviceTypeList.SensorsWithHumidityDeviceTypeList.Contains(DeviceType) || Sensor_MiniDeviceTypeList.SensorMASLADeviceTypeList.Contains(DeviceType))
                    {
                        // Dry-contact conditions are sent only by microwave, humidity and MASLA
                        // types. Other types send zeros at 21 and 22.
                        bufsend[21] = mySensorLogic.DryContact1SesnroCondition;
                        bufsend[22] = mySensorLogic.DryContact2SesnroCondition;
                    }

                    // A missing relay object leaves its two bytes at zero instead of failing.
                    if (mySensorLogic.myLogicUVInfo1 != null)
                    {
                        bufsend[23] = mySensorLogic.myLogicUVInfo1.ID;
                        bufsend[24] = mySensorLogic.myLogicUVInfo1.Condition;
                    }
                    if (mySensorLogic.myLogicUVInfo2 != null)
                    {
                        bufsend[25] = mySensorLogic.myLogicUVInfo2.ID;
                        bufsend[26] = mySensorLogic.myLogicUVInfo2.Condition;
                    }

                    // Condition count and status are sent as stored. The default and disabled
                    // paths of the read set the count to 1.
                    bufsend[27] = mySensorLogic.LogicConditionNumber;
                    bufsend[28] = mySensorLogic.LogicConditionStatus;
                    if (Sensor_MiniDeviceTypeList.SensorsHasMicrowaveDeviceTypeList.Contains(DeviceType))
                    {
                        bufsend[29] = mySensorLogic.WaveSesnroCondition;
                    }

                    if (bufsend[29] == 0xFF) bufsend[29] = 0;
                    if (HDLUDP.AddBufToSndList(ref bufsend, 5648, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufsend[0]))
                    {
                        mySensorLogic.isSaveLogicLogicConfig = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else return false;
                }
                #endregion
                #region--目标设备
                //18FF AA AA 48 5C 17 48 58 28
                //149    开关目标设备配置
                //Byte	7	6	5	4	3	2	1	0
                //逻辑传感器启用				BIT3	BIT2	BIT1	BIT0
                //逻辑指针（1Bytes）
                //目标指针（1Bytes）
                //目标类型（1Bytes）
                //0没有目标
                //1开关控制
                //2空调控制
                //3空调温度控制
                //4窗帘控制
                //5云台控制
                //6调光控制
                //7调色温控制
                //8轨道单灯控制
                //9X-Y调光调色
                //10常规计划模式
                //11警报模式
                //12组合计划模式
                //13照明协议2组开关
                //14照明协议2调光
                //15RGB控制
                //16面板加载场景
                //17GD 协议地暖
                //18三路灯控
                //19风机盘管
                //255按键
                //目标DeviceID
                //目标SubnetID
                //Param1
                //Param2
                //Param3
                //Param4
                if (mySensorLogic.TrueTarget != null && mySensorLogic.TrueTarget.Count > 0)
                {
                    // Each true target is sent when edited or in AllInfo, with the logic number as
                    // the first byte and the target ID as the second.
                    foreach (ControlTargets myControl in mySensorLogic.TrueTarget)
                    {
                        if (PageIndex == DeviceReadPageDefine.AllInfo || myControl.isSaveTargets)
                        {


                            // In AllInfo, targets with type 0 or 0xFF are not sent and are only
                            // marked clean. An edited target of type 0 outside AllInfo is still
                            // sent, which is how a cleared slot reaches the device.
                            if (PageIndex == DeviceReadPageDefine.AllInfo && (myControl.Type == 0 || myControl.Type == 0xFF))
                            {
                                myControl.isSaveTargets = false;
                                continue;
                            }

                            // Targets with IDs beyond MaxTargetCount are skipped and keep their
                            // save flag.
                            if (myControl.ID > MaxTargetCount)
                                continue;
                            bufsend = new byte[9];
                            bufsend[0] = (byte)mySensorLogic.LoopID;
                            bufsend[1] = (byte)myControl.ID;
                            bufsend[2] = myControl.Type;
                            // Targets loaded by ReadDeviceConfig carry isNeedChangeType, so their
                            // panel-style type is converted back with GetValueAfterChangeType
                            // before sending.
                            if (myControl.isNeedChangeType)
                            {
                                bufsend[2] = ControlTargets.GetValueAfterChangeType(myControl.Type);
                            }
                            bufsend[3] = myControl.SubnetID;
                            bufsend[4] = myControl.DeviceID;
                            bufsend[5] = myControl.Param1;
                            bufsend[6] = myControl.Param2;
                            bufsend[7] = myControl.Param3;
                            bufsend[8] = myControl.Param4;

                            if (HDLUDP.AddBufToSndList(ref bufsend, 5652, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufsend[0], bufsend[1]))
                            {
                                myControl.isSaveTargets = false;
                                CommonFunction.TimeBetwnNext(20, this);
                            }
                            else
                                return false;
                        }
                    }
                }
                #endregion
                #region --false触发目标

                //18FF AA AA 48 5C 17 48 58 28
                //149    开关目标设备配置
                //Byte	7	6	5	4	3	2	1	0
                //逻辑传感器启用				BIT3	BIT2	BIT1	BIT0
                //逻辑指针（1Bytes）
                //目标指针（1Bytes）
                //目标类型（1Bytes）
                //0没有目标
                //1开关控制
                //2空调控制
                //3空调温度控制
                //4窗帘控制
                //5云台控制
                //6调光控制
                //7调色温控制
                //8轨道单灯控制
                //9X-Y调光调色
                //10常规计划模式
                //11警报模式
                //12组合计划模式
                //13照明协议2组开关
                //14照明协议2调光
                //15RGB控制
                //16面板加载场景
                //17GD 协议地暖
                //18三路灯控
                //19风机盘管
                //255按键
                //目标DeviceID
                //目标SubnetID
                //Param1
                //Param2
                //Param3
                //Param4
                if (mySensorLogic.FalseTarget != null && mySensorLogic.FalseTarget.Count > 0)
                {
                    foreach (ControlTargets myControl in mySensorLogic.FalseTarget)
                    {
                        if (PageIndex == DeviceReadPageDefine.AllInfo || myControl.isSaveTargets)
                        {
                            if (PageIndex == DeviceReadPageDefine.AllInfo && (myControl.Type == 0 || myControl.Type == 0xFF))
                            {
                                myControl.isSaveTargets = false;
                                continue;
                            }
                            if (myControl.ID > MaxTargetCount)
                                continue;
                            bufsend = new byte[9];
                            // False targets are addressed as LoopID + MaxLogicCount, the same
                            // offset the read uses. Convert.ToByte throws if the sum exceeds 255.
                            bufsend[0] = Convert.ToByte(mySensorLogic.LoopID + MaxLogicCount);
                            bufsend[1] = (byte)myControl.ID;
                            bufsend[2] = myControl.Type;
                            if (myControl.isNeedChangeType)
                            {
                                bufsend[2] = ControlTargets.GetValueAfterChangeType(myControl.Type);
                            }
                            bufsend[3] = myControl.SubnetID;
                            bufsend[4] = myControl.DeviceID;
                            bufsend[5] = myControl.Param1;
                            bufsend[6] = myControl.Param2;
                            bufsend[7] = myControl.Param3;
                            bufsend[8] = myControl.Param4;

                            if (HDLUDP.AddBufToSndList(ref bufsend, 5652, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufsend[0], bufsend[1]))
                            {
                                myControl.isSaveTargets = false;
                                CommonFunction.TimeBetwnNext(20, this);
                            }
                            else
                                return false;
                        }
                    }
                }
                #endregion

                OnProcess(13 + mySensorLogic.LoopID);
            }

            #endregion
            OnProcess(40);

            // Every relay remark in this.myUVRemark is sent when edited or in AllInfo. The 24-byte
            // layout is relay ID, a 20-byte remark, an auto-off flag and a big-endian time.
            foreach (UVRemark myUVRemark in this.myUVRemark)
            {
                if (PageIndex == DeviceReadPageDefine.AllInfo || myUVRemark.isSaveUVInfo)
                {
                    bufsend = new byte[24];
                    //中继ＩＤ   1Bytes
                    //备注       20Bytes
                    //自动OFF    1Bytes     
                    //自动OFF时间   WORD     
                    bufsend[0] = Convert.ToByte(myUVRemark.UVID);
                    // Remarks longer than 20 encoded bytes are cut to 20; shorter ones are
                    // zero-padded.
                    byte[] btInfo = CommonFunction.StringToByte(myUVRemark.Remark);
                    if (btInfo.Length <= 20)
                        Array.Copy(btInfo, 0, bufsend, 1, btInfo.Length);
                    else
                        Array.Copy(btInfo, 0, bufsend, 1, 20);
                    // The auto-off flag is 1 when the time is positive. A time of 300 sends flag 1
                    // followed by 1 and 44. Values outside 0 to 65535 make Convert.ToByte throw.
                    int intTime = Convert.ToInt32(myUVRemark.AutoOFFTime);
                    if (intTime > 0)
                        bufsend[21] = 0x01;
                    else
                        bufsend[21] = 0x00;
                    bufsend[22] = Convert.ToByte(intTime / 256);
                    bufsend[23] = Convert.ToByte(intTime % 256);
                    if (HDLUDP.AddBufToSndList(ref bufsend, 5644, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufsend[0]))
                    {
                        myUVRemark.isSaveUVInfo = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                        return false;
                }
                OnProcess(50 + myUVRemark.UVID);
            }
            OnProcess(60);
            #region 报警
            // Remark (5670) and setting (5674) are sent separately, each gated by its own flag or
            // AllInfo, so one can be saved without the other.
            if (PageIndex == DeviceReadPageDefine.AllInfo || (mySensorSecuritySetting != null && mySensorSecuritySetting.Count > 0))
            {
                foreach (SensorInfo mySensorInfo in mySensorSecuritySetting)
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || mySensorInfo.isSaveRemark)
                    {
                        bufsend = new byte[21];
                        bufsend[0] = mySensorInfo.ID;
                        string strSensorInfo = mySensorInfo.Remark;
                        byte[] btInfo = CommonFunction.StringToByte(strSensorInfo);
                        if (btInfo.Length <= 20)
                            Array.Copy(btInfo, 0, bufsend, 1, btInfo.Length);
                        else
                            Array.Copy(btInfo, 0, bufsend, 1, 20);
                        if (HDLUDP.AddBufToSndList(ref bufsend, 5670, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufsend[0]))
                        {
                            mySensorInfo.isSaveRemark = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                    if (PageIndex == DeviceReadPageDefine.AllInfo || mySensorInfo.isSaveSensorInfo)
                    {
                        bufsend = new byte[9];
                        bufsend[0] = mySensorInfo.ID;
                        bufsend[1] = mySensorInfo.Enable;
                        // Enable values above 2 are sent as 0. The nine-byte setting buffer uses
                        // only indices 0 to 4.
                        if (bufsend[1] > 2)
                            bufsend[1] = 0;
                        bufsend[2] = mySensorInfo.SubnetID;
                        bufsend[3] = mySensorInfo.DeviceID;
                        bufsend[4] = mySensorInfo.ChannelID;
                        if (HDLUDP.AddBufToSndList(ref bufsend, 5674, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bufsend[0]))
                        {
                            mySensorInfo.isSaveSensorInfo = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                    OnProcess(60 + mySensorInfo.ID);
                }
            }
            #endregion
            #region read
            OnProcess(70);
            // Both unmanned groups are sent only for types with unmanned sensitivity, and both
            // pass false for the wireless-type check.
            if (Sensor_MiniDeviceTypeList.SensorWithUnmannedSensitivity.Contains(DeviceType))
            {
                if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveUnmannedSensitivityValue)
                {
                    // With fewer than two HVAC entries the group is not sent, and
                    // isSaveUnmannedSensitivityValue stays set.
                    if (UnmanedHVACList.Count > 1)
                    {
                        bufsend = new byte[8];
                        // Only an enable of exactly 1 is sent as 1; any other value goes out as 0.
                        // When not enabled, the four address bytes are overwritten with 0xFF.
                        if (EnableUnmannedSensitivityValue == 1)
                            bufsend[0] = EnableUnmannedSensitivityValue;
                        bufsend[4] = UnmanedHVACList[0].SubnetID;
                        bufsend[5] = UnmanedHVACList[0].DeviceID;
                        bufsend[6] = UnmanedHVACList[1].SubnetID;
                        bufsend[7] = UnmanedHVACList[1].DeviceID;
                        if (EnableUnmannedSensitivityValue != 1)
                        {
                            bufsend[4] = 0xFF;
                            bufsend[5] = 0xFF;
                            bufsend[6] = 0xFF;
                            bufsend[7] = 0xFF;
                        }

                        // Indices 1 to 3 carry delay hour, delay minute and sensitivity, in the
                        // order the 39298 read takes them from bytes 26 to 28.
                        bufsend[1] = bytUnmannedSensitivityValueDelayHour;
                        bufsend[2] = bytUnmannedSensitivityValueDelayMinute;
                        bufsend[3] = bytUnmannedSensitivityValue;
                        if (HDLUDP.AddBufToSndList(ref bufsend, 39296, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                        {
                            CommonFunction.TimeBetwnNext(50, this);
                        }
                        else
                            return false;
                        // The flag is cleared only after a successful send, because a failed
                        // exchange has already returned false.
                        isSaveUnmannedSensitivityValue = false;
                    }
                }
                OnProcess(71);
                if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveUnmannedSensitivityValueUV102)
                {
                    // The UV102 group sends enable, hour, minute and sensitivity. As with the
                    // first group, only an enable of 1 is sent as 1.
                    bufsend = new byte[4];
                    if (EnableUnmannedSensitivityValueUV102 == 1)
                        bufsend[0] = 0x01;
                    bufsend[1] = bytUnmannedSensitivityValueDelayHourUV102;
                    bufsend[2] = bytUnmannedSensitivityValueDelayMinuteUV102;
                    bufsend[3] = bytUnmannedSensitivityValueUV102;
                    if (HDLUDP.AddBufToSndList(ref bufsend, 39302, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        CommonFunction.TimeBetwnNext(50, this);
                    }
                    else
                        return false;
                    isSaveUnmannedSensitivityValueUV102 = false;
                }
                OnProcess(72);
            }
            #endregion
            // Cleared only when every section above succeeded. Any earlier return false leaves it
            // unchanged.
            isDeviceInfoChanged = false;
            OnProcess(100);
            return true;
        }

        #endregion
    }
}
