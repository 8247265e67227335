/*
 * Sensor_MSPU extends SensorBasic with a read routine and a save routine. Each one exchanges
 * command frames with a single device through HDLUDP.AddBufToSndList and maps the reply bytes onto
 * the object's fields. ReadDeviceConfig runs the base read first, then fills the simulation,
 * indicator, sensor-enable and compensation values, then the logic blocks with their true and
 * false targets, then security entries 3 and 4, and then the remark pages, choosing groups by
 * PageIndex. SaveDeviceConfig writes the same groups back, sending each one when PageIndex is
 * AllInfo or when its isSave flag is set, and clears that flag once the device accepts it. In each
 * read/save command pair used here, a reply field sits at offset 26 plus its index in the matching
 * save payload. Any failed exchange makes either method return false at once, and fields already
 * updated stay changed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;

using Newtonsoft.Json;

namespace DeviceCommon
{
    [Serializable]
    public class Sensor_MSPU : SensorBasic
    {
        /// <summary>
        /// Fixed marker string written to JSON with the object; it is only exposed read-only
        /// through Sensor_MSPUJsonMark.
        /// </summary>
        [JsonProperty()]
        private string _Sensor_MSPUJsonMark = "Sensor_MSPUJsonMark";
        /// <summary>
        /// Starts true and is serialized to JSON. ReadDeviceConfig sets it to false when the 0xDB3E
        /// indicator query fails. After that, later reads skip that query and SaveDeviceConfig
        /// skips the 0xDB3C indicator write.
        /// </summary>
        [JsonProperty()]
        public bool isHasLEDWorkState = true;

        public Sensor_MSPU() : base()
        {

        }

        /// <summary>
        /// 为存储JSON文件时的标志
        /// </summary>
        public string Sensor_MSPUJsonMark
        {
            // Returns the fixed marker from the private field; there is no setter, so the value
            // only changes through JSON deserialization of the field.
            get
            {
                // Returns the backing field unchanged.
                return this._Sensor_MSPUJsonMark;
            }
        }

        /// <summary>
        ///  读取与设置设备上的默认系统配置信息---20150112
        /// </summary>
        public void ReadSensorMSPUDefaulConfig()
        {
            // Reads every page. Any default overrides come from isReadDefaultConfig inside
            // ReadDeviceConfig, not from this wrapper.
            this.ReadDeviceConfig(DeviceReadPageDefine.AllInfo);
        }

        /// <summary>
        /// Reads the device page by page in a fixed order: base configuration, sensor basics, logic
        /// blocks, security entries and remarks. It reports progress 1, 2, 3, 5, 10, 10+loop, 35,
        /// 45 and 100 along the way. The first failed exchange returns false, so later groups are
        /// not read and earlier ones keep their new values.
        /// </summary>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            // Shared request/reply buffer. Before each call it holds the request payload, and
            // after a successful call the code reads reply bytes from it.
            byte[] myParameter = null;
            // The base class read must succeed before any device-specific command is sent.
            if (!base.ReadDeviceConfig(PageIndex))
                return false;
            // Progress values are reported through OnProcess and rise towards 100 as the read
            // advances.
            this.OnProcess(1);
            //所有、传感器自身设置
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.SensorBasic)
            {
                //模拟
                myParameter = null;
                // Simulation reply. Offset 26 is payload index 0 of the 0x1622 save, so 27/28 are
                // the temperature/lux enables, 32 the IR enable, 33 the temperature value, 34-35
                // lux, 39 the IR value, 40 the UL enable and 41 the UL value.
                if (HDLUDP.AddBufToSndList(ref myParameter, 0x1620, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this))
                {
                    // SimulateStatus 1 means simulation is on. Any other value forces every
                    // per-sensor simulate enable to 0 below, although the simulated values are
                    // still read.
                    this.SimulateStatus = myParameter[26];
                    if (this.SimulateStatus == 1)
                    {
                        this.TemperatureSimulateEnable = myParameter[27];
                        this.LuxSimulateEnable = myParameter[28];
                        this.IRSimulateEnable = myParameter[32];
                        this.ULSimulateEnable = myParameter[40];
                    }
                    else
                    {
                        // With simulation off, all four enables are zeroed, so a later save sends
                        // them as off.
                        this.TemperatureSimulateEnable = 0;
                        this.LuxSimulateEnable = 0;
                        this.IRSimulateEnable = 0;
                        this.ULSimulateEnable = 0;
                    }
                    // Simulated values are taken whatever the status is, so they survive switching
                    // simulation off and on.
                    this.TemperatureSimulateValue = myParameter[33];
                    // Lux is big-endian over two bytes. For example, 0x07 and 0xD0 give 7*256+208
                    // = 2000.
                    this.LuxSimulateValue = myParameter[34] * 256 + myParameter[35];
                    // The IR value is only read when the reply is long enough to hold offset 39;
                    // otherwise the previous value is kept.
                    if (myParameter.Length > 39)
                    {
                        this.IRSimulateValue = myParameter[39];
                    }
                    // The UL value at offset 41 is likewise only taken when the reply holds that
                    // byte.
                    if (myParameter.Length > 41)
                        this.ULSimulateValue = myParameter[41];
                    // The fields now match the device, so no simulation write is pending.
                    this.isSaveSimulate = false;
                    // Called after each successful exchange here, using ReadDevice while reading
                    // and SetDevice while saving.
                    CommonFunction.TimeBetwnNext(WhatProcess.ReadDevice, this);
                }
                else
                    return false;
                // Indicator query, skipped once an earlier read has found that the device does not
                // answer it.
                if (this.isHasLEDWorkState)
                {
                    // Reply bytes 27 and 28 hold the IR and UL indicator flags, matching payload
                    // indices 1 and 2 of the 0xDB3C save.
                    myParameter = null;
                    if (HDLUDP.AddBufToSndList(ref myParameter, 0xDB3E, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this))
                    {
                        this.IRSensorIndicatorEnable = myParameter[27];
                        this.ULSensorIndicatorEnable = myParameter[28];

                        // When reading defaults, both indicators are forced on after the real
                        // values have been read.
                        if (this.isReadDefaultConfig)
                        {
                            this.IRSensorIndicatorEnable = 1;
                            this.ULSensorIndicatorEnable = 1;
                        }

                        CommonFunction.TimeBetwnNext(WhatProcess.ReadDevice, this);
                    }
                    else
                    {
                        // A missing reply is not treated as a failure here. The read continues,
                        // and the flag keeps later reads and saves from using the indicator
                        // commands.
                        this.isHasLEDWorkState = false;
                    }
                }
                // Sensor enable reply. Offsets 26, 27, 31, 32, 34, 35, 36 and 37 match payload
                // indices 0, 1, 5, 6, 8, 9, 10 and 11 of the 0x161E save.
                this.OnProcess(2);
                //Sensor Enable--0x161C--5660
                myParameter = null;
                // The reply must reach offset 37, because every byte is indexed without a length
                // check.
                if (HDLUDP.AddBufToSndList(ref myParameter, 0x161C, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this))
                {
                    this.TemperatureSensorEnable = myParameter[26];
                    this.LuxSensorEnable = myParameter[27];
                    this.IRSensorEnable = myParameter[31];
                    this.ULSensorEnable = myParameter[37];
                    this.ButtonSensorEnable = myParameter[32];
                    this.UV1SensorEnable = myParameter[34];
                    this.UV2SensorEnable = myParameter[35];
                    this.LogicSensorEnable = myParameter[36];

                    // Default mode switches every sensor on, replacing the device values just
                    // read.
                    if (this.isReadDefaultConfig)
                    {
                        this.TemperatureSensorEnable = 1;
                        this.LuxSensorEnable = 1;
                        this.IRSensorEnable = 1;
                        this.ULSensorEnable = 1;
                        this.ButtonSensorEnable = 1;
                        this.UV1SensorEnable = 1;
                        this.UV2SensorEnable = 1;
                        this.LogicSensorEnable = 1;
                    }

                    CommonFunction.TimeBetwnNext(WhatProcess.ReadDevice, this);
                }
                else
                    return false;
                // Compensation and sensitivity reply. Offsets 26 and 27 are the temperature and
                // lux compensation, and 38 and 39 are IR and UL sensitivity, matching indices 0,
                // 1, 12 and 13 of the 0x1602 save.
                this.OnProcess(3);
                //0x1600读取修正值
                this.OnProcess(5);
                myParameter = null;
                // Failure here ends the read before the logic pages.
                if (HDLUDP.AddBufToSndList(ref myParameter, 0x1600, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this))
                {
                    this.TemperatureCompensation = myParameter[26];
                    this.LuxCompensation = myParameter[27];
                    this.IRSensitivity = myParameter[38];
                    this.ULSensitivity = myParameter[39];

                    // Defaults set both sensitivities to 8; the compensation values keep what the
                    // device returned.
                    if (this.isReadDefaultConfig)
                    {
                        this.IRSensitivity = 8;
                        this.ULSensitivity = 8;
                    }

                    CommonFunction.TimeBetwnNext(WhatProcess.ReadDevice, this);
                }
                else
                    return false;
            }//if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.SensorBasic)
            // Logic page. For each loop it reads enable and power-on recovery, then the name, and
            // for enabled loops the conditions, UV remarks and true/false targets.
            this.OnProcess(10);
            //传感器各逻辑设置
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.SensorLogic)
            {
                //读取控制目标-----
                myParameter = null;
                // The 0x1618 reply carries one function-enable byte per logic loop, starting at
                // offset 26.
                if (HDLUDP.AddBufToSndList(ref myParameter, 0x1618, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this))
                {
                    // Both temporary arrays are sized by MaxLogicCount. Array.Copy throws if the
                    // reply holds fewer than 26 + MaxLogicCount bytes.
                    byte[] myTmpFunctionEnable = new byte[this.MaxLogicCount];
                    byte[] myTmpPowerOnRecovery = new byte[this.MaxLogicCount];
                    Array.Copy(myParameter, 26, myTmpFunctionEnable, 0, this.MaxLogicCount);
                    CommonFunction.TimeBetwnNext(WhatProcess.ReadDevice, this);

                    // Power-on recovery is only queried after the enable query succeeds. Both
                    // arrays are then applied per loop below.
                    myParameter = null;
                    if (HDLUDP.AddBufToSndList(ref myParameter, 0x1631, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this))
                    {
                        // One recovery byte per loop starts at offset 26, mirroring the 0x1633
                        // save where byte i is loop i+1.
                        Array.Copy(myParameter, 26, myTmpPowerOnRecovery, 0, myTmpPowerOnRecovery.Length);

                        // The delay byte follows the recovery bytes at 26 + MaxLogicCount. This
                        // matches the save, which appends it after one byte per list entry. For
                        // example, with 24 loops it is at offset 50.
                        this.SensorPowerOnDelay = myParameter[25 + this.MaxLogicCount + 1];

                        CommonFunction.TimeBetwnNext(WhatProcess.ReadDevice, this);
                    }
                    else
                        return false;

                    // Loops are numbered from 1, so array index i - 1 holds loop i's values.
                    for (byte i = 1; i <= this.MaxLogicCount; i++)
                    {
                        //判断逻辑对象是否已经存在，存在就直接修改，不存在就添加对象
                        SensorLogic mySensorLogic = null;
                        // An existing entry with this LoopID is updated in place. Otherwise a new
                        // one is appended, so entries from earlier reads are reused and are not
                        // duplicated.
                        if (this.mySensorLogicList.Where(p => p.LoopID == i).Count() > 0)
                        {
                            mySensorLogic = this.mySensorLogicList.Where(p => p.LoopID == i).FirstOrDefault();
                        }
                        else
                        {
                            // New entries are tied to this device and project through their GUIDs.
                            mySensorLogic = new SensorLogic(this.DeviceGuid, this.ProjectGuid);
                            mySensorLogic.LoopID = i;
                            this.mySensorLogicList.Add(mySensorLogic);
                        }
                        // Default mode forces power-on recovery to 1 after the device value is
                        // set.
                        mySensorLogic.PowerONRecovery = myTmpPowerOnRecovery[i - 1];

                        if (this.isReadDefaultConfig)
                            mySensorLogic.PowerONRecovery = 1;

                        // FunctionEnable decides below whether the loop's conditions and targets
                        // are read at all.
                        mySensorLogic.FunctionEnable = myTmpFunctionEnable[i - 1];
                        //0x1606读取逻辑具体信息
                        myParameter = new byte[] { i };
                        // The name reply holds 20 bytes starting at offset 27, matching bytes 1-20
                        // of the 0x1608 save.
                        if (HDLUDP.AddBufToSndList(ref myParameter, 0x1606, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this, true, myParameter[0]))
                        {
                            Byte[] myTmpLogicName = new Byte[20];
                            for (int j = 0; j < 20; j++)
                            {
                                myTmpLogicName[j] = myParameter[27 + j];
                            }
                            // The 20 raw bytes are turned into the name by
                            // CommonFunction.Byte2String.
                            mySensorLogic.Name = CommonFunction.Byte2String(myTmpLogicName);
                            // The name now matches the device, so no name write is pending.
                            mySensorLogic.isSaveName = false;
                            CommonFunction.TimeBetwnNext(WhatProcess.ReadDevice, this);
                        }
                        else
                            return false;

                        // Only enabled loops are queried for conditions and targets. Disabled
                        // loops get the defaults set in the else branch.
                        if (mySensorLogic.FunctionEnable == 1)
                        {
                            //0x160e读取逻辑关联传感器信息
                            myParameter = new byte[] { i };
                            // Condition reply. Each offset is 26 plus the matching index of the
                            // 0x1610 save: 27 relation, 28-29 trigger mask, 30-33 delays, 34-39
                            // limits, 46/47 IR/button, 49-52 UV, 53-54 condition number/status, 55
                            // UL.
                            if (HDLUDP.AddBufToSndList(ref myParameter, 0x160E, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this, true, myParameter[0]))
                            {
                                mySensorLogic.LogicRelation = myParameter[27];
                                // The trigger mask is big-endian. For example, bytes 0x01 and 0x21
                                // give 0x121, which the save builds from the temperature, IR and
                                // UV1 bits.
                                int myTmpLogicConditionEnable = myParameter[28] * 256 + myParameter[29];
                                mySensorLogic.LogicConditionEnable = myTmpLogicConditionEnable;

                                // Both delays are big-endian 16-bit values. For example, 0x00 and
                                // 0x3C give 60.
                                mySensorLogic.TureDelayTime = myParameter[30] * 256 + myParameter[31];
                                mySensorLogic.FalseDelayTime = myParameter[32] * 256 + myParameter[33];
                                mySensorLogic.TemperatureLowLimit = myParameter[34];
                                mySensorLogic.TemperatureHighLimit = myParameter[35];
                                mySensorLogic.LuxLowLimit = myParameter[36] * 256 + myParameter[37];
                                mySensorLogic.LuxHighLimit = myParameter[38] * 256 + myParameter[39];

                                mySensorLogic.IRSesnroCondition = myParameter[46];
                                mySensorLogic.ButtonSesnroCondition = myParameter[47];
                                mySensorLogic.ULSesnroCondition = myParameter[55];

                                // UV IDs outside 201–248 are replaced, with 201 as the default for
                                // the first.
                                mySensorLogic.myLogicUVInfo1.ID = myParameter[49];
                                if (mySensorLogic.myLogicUVInfo1.ID < 201 || mySensorLogic.myLogicUVInfo1.ID > 248)
                                    mySensorLogic.myLogicUVInfo1.ID = 201;
                                mySensorLogic.myLogicUVInfo1.Condition = myParameter[50];

                                // The second UV ID gets 202 when it is out of range.
                                mySensorLogic.myLogicUVInfo2.ID = myParameter[51];
                                if (mySensorLogic.myLogicUVInfo2.ID < 201 || mySensorLogic.myLogicUVInfo2.ID > 248)
                                    mySensorLogic.myLogicUVInfo2.ID = 202;

                                // The two UV IDs must differ. A clash moves the second to the next
                                // ID, or down to 247 when the first is 248. For example, 201/201
                                // becomes 201/202, and 248/248 becomes 248/247.
                                if (mySensorLogic.myLogicUVInfo2.ID == mySensorLogic.myLogicUVInfo1.ID)
                                {
                                    if (mySensorLogic.myLogicUVInfo1.ID <= 247)
                                        mySensorLogic.myLogicUVInfo2.ID = (byte)(mySensorLogic.myLogicUVInfo1.ID + 1);
                                    else
                                        mySensorLogic.myLogicUVInfo2.ID = 247;
                                }

                                mySensorLogic.myLogicUVInfo2.Condition = myParameter[52];
                                mySensorLogic.LogicConditionNumber = myParameter[53];
                                mySensorLogic.LogicConditionStatus = myParameter[54];

                                // Default mode resets limits and the condition number after the
                                // device values are read. The humidity limits are set here even
                                // though this reply carries none.
                                if (this.isReadDefaultConfig)
                                {
                                    mySensorLogic.TemperatureLowLimit = 40;
                                    mySensorLogic.TemperatureHighLimit = 40;

                                    mySensorLogic.HumidityLowLimit = 40;
                                    mySensorLogic.HumidityHighLimit = 40;

                                    mySensorLogic.LuxLowLimit = 2000;
                                    mySensorLogic.LuxHighLimit = 2000;

                                    mySensorLogic.LogicConditionNumber = 1;
                                }

                                // The logic configuration now matches the device, so no write is
                                // pending.
                                mySensorLogic.isSaveLogicLogicConfig = false;
                                CommonFunction.TimeBetwnNext(WhatProcess.ReadDevice, this);
                            }
                            else
                                return false;

                            // Both UV IDs are clamped to 201–248 before their remarks are read. A
                            // failure in either read aborts the whole read.
                            if (!this.ReadLogicUVRemark(mySensorLogic.myLogicUVInfo1.ID))
                                return false;
                            if (!this.ReadLogicUVRemark(mySensorLogic.myLogicUVInfo2.ID))
                                return false;

                            //0x1612读取逻辑控制目标 True
                            mySensorLogic.TrueTarget.Clear();
                            // TrueTarget is cleared and rebuilt with exactly MaxTargetCount
                            // entries, with IDs 1 to MaxTargetCount. The request bytes are the
                            // loop number and the target number.
                            for (byte m = 1; m <= this.MaxTargetCount; m++)
                            {
                                myParameter = new byte[2];
                                myParameter[0] = i;
                                myParameter[1] = m;
                                if (HDLUDP.AddBufToSndList(ref myParameter, 0x1612, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this, true, myParameter[0], myParameter[1]))
                                {
                                    //通道在设置时需反向
                                    ControlTargets myControlTargets = new ControlTargets(this.ProjectGuid, mySensorLogic.FunctionGuid);
                                    // The target reply holds the type at offset 28, the subnet and
                                    // device at 29-30, and the parameters at 31-34, matching bytes
                                    // 2-8 of the 0x1614 save.
                                    myControlTargets.ID = m;
                                    // Set so that the save converts the type back through
                                    // GetValueAfterChangeType.
                                    myControlTargets.isNeedChangeType = true;

                                    // In default mode the type is 0. The save with AllInfo skips
                                    // such targets.
                                    if (this.isReadDefaultConfig)
                                        myControlTargets.Type = 0;
                                    else
                                        myControlTargets.Type = ControlTargets.ChangeTypeAsPanelType(myParameter[28]);

                                    myControlTargets.SetSubnetIDAndDeviceID(myParameter[29], myParameter[30]);
                                    myControlTargets.Param1 = myParameter[31];
                                    myControlTargets.Param2 = myParameter[32];
                                    myControlTargets.Param3 = myParameter[33];
                                    myControlTargets.Param4 = myParameter[34];
                                    // The target now matches the device, so no write is pending.
                                    myControlTargets.isSaveTargets = false;
                                    mySensorLogic.TrueTarget.Add(myControlTargets);
                                    CommonFunction.TimeBetwnNext(WhatProcess.ReadDevice, this);
                                }
                                else
                                    return false;
                            }
                            //0x1612读取逻辑控制目标 False
                            mySensorLogic.FalseTarget.Clear();
                            // False targets use the same command, but address the loop as i +
                            // MaxLogicCount. For example, with 24 loops, loop 3's false targets
                            // are requested with 27.
                            for (byte m = 1; m <= this.MaxTargetCount; m++)
                            {
                                myParameter = new byte[2];
                                // The same offset is added again when false targets are saved, so
                                // read and write address the same device slots.
                                myParameter[0] = (byte)(i + this.MaxLogicCount);//换到第二行上
                                myParameter[1] = m;
                                if (HDLUDP.AddBufToSndList(ref myParameter, 0x1612, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this, true, myParameter[0], myParameter[1]))
                                {
                                    //通道在设置时需反向
                                    ControlTargets myControlTargets = new ControlTargets(this.ProjectGuid, mySensorLogic.FunctionGuid);
                                    // Built exactly like a true target, with the same reply
                                    // offsets and type conversion.
                                    myControlTargets.ID = m;
                                    myControlTargets.isNeedChangeType = true;

                                    if (this.isReadDefaultConfig)
                                        myControlTargets.Type = 0;
                                    else
                                        myControlTargets.Type = ControlTargets.ChangeTypeAsPanelType(myParameter[28]);

                                    myControlTargets.SetSubnetIDAndDeviceID(myParameter[29], myParameter[30]);
                                    myControlTargets.Param1 = myParameter[31];
                                    myControlTargets.Param2 = myParameter[32];
                                    myControlTargets.Param3 = myParameter[33];
                                    myControlTargets.Param4 = myParameter[34];
                                    myControlTargets.isSaveTargets = false;
                                    // The target goes into FalseTarget, which was cleared before
                                    // this loop.
                                    mySensorLogic.FalseTarget.Add(myControlTargets);
                                    CommonFunction.TimeBetwnNext(WhatProcess.ReadDevice, this);
                                }
                                else
                                    return false;
                            }
                        }
                        else
                        {
                            // A disabled loop is not queried. Its targets are emptied and its
                            // settings reset to the same defaults used in default mode, with UV
                            // IDs 201 and 202.
                            mySensorLogic.TrueTarget.Clear();
                            mySensorLogic.FalseTarget.Clear();

                            mySensorLogic.LogicRelation = 0;
                            mySensorLogic.TemperatureLowLimit = 40;
                            mySensorLogic.TemperatureHighLimit = 40;

                            mySensorLogic.HumidityLowLimit = 40;
                            mySensorLogic.HumidityHighLimit = 40;

                            mySensorLogic.LuxLowLimit = 2000;
                            mySensorLogic.LuxHighLimit = 2000;
                            mySensorLogic.LogicConditionNumber = 1;


                            mySensorLogic.myLogicUVInfo1.ID = 201;
                            mySensorLogic.myLogicUVInfo2.ID = 202;
                        }
                        // Progress is 10 plus the loop number, placed between the logic-page start
                        // (10) and the security page (35).
                        this.OnProcess(10 + i);
                    }//for
                }
                else
                    return false;
            }
            // The security page reads only entries 3 and 4, each as a remark and then its
            // settings.
            this.OnProcess(35);
            // The list is cleared first, so repeated reads do not accumulate entries.
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.SensorSecurity)
            {
                //读取安防信息
                this.mySensorSecuritySetting.Clear();
                // Each entry is added to the list only after both its remark and its settings have
                // been read.
                for (byte i = 3; i <= 4; i++)
                {
                    myParameter = new byte[1];
                    myParameter[0] = i;
                    PanelAC.SensorInfo mySensorInfo = new PanelAC.SensorInfo(this.ProjectGuid);
                    mySensorInfo.ID = i;
                    // The remark is 20 bytes from offset 27, matching bytes 1-20 of the 0x1626
                    // save.
                    if (HDLUDP.AddBufToSndList(ref myParameter, 0x1624, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this, true, myParameter[0]))
                    {
                        byte[] myTmpRemark = new byte[20];
                        Array.Copy(myParameter, 27, myTmpRemark, 0, myTmpRemark.Length);
                        mySensorInfo.Remark = CommonFunction.Byte2String(myTmpRemark);
                        mySensorInfo.isSaveRemark = false;

                        CommonFunction.TimeBetwnNext(WhatProcess.ReadDevice, this);
                    }
                    else
                        return false;


                    //0x1628读取安防设置
                    myParameter = new byte[2];
                    myParameter[0] = i;
                    // The settings reply holds enable at 27, subnet and device at 28-29, and
                    // channel at 30, matching bytes 1-4 of the 0x162A save.
                    if (HDLUDP.AddBufToSndList(ref myParameter, 0x1628, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this, true, myParameter[0]))
                    {
                        mySensorInfo.Enable = myParameter[27];
                        Byte mySubnetID = myParameter[28];
                        Byte myDeviceID = myParameter[29];
                        mySensorInfo.ChannelID = myParameter[30];

                        // The subnet and device IDs are read into locals first, then applied
                        // together through the manual setter.
                        mySensorInfo.SetSubnetIDAndDeviceIDManual(mySubnetID, myDeviceID);
                        // The entry now matches the device, so no settings write is pending.
                        mySensorInfo.isSaveSensorInfo = false;
                        mySensorSecuritySetting.Add(mySensorInfo);
                        CommonFunction.TimeBetwnNext(WhatProcess.ReadDevice, this);
                    }
                    else
                        return false;
                    // i * 10 / i is 10 for both i = 3 and i = 4, so this reports 45 on each pass.
                    this.OnProcess(i * 10 / i + 35);
                }
            }
            // The remark and read-page step runs for every PageIndex, after the page-specific
            // groups.
            if (!this.ReadDeviceRemarkAddSetReadPages(PageIndex, false))
                return false;
            // 100 is reported only after every step above has succeeded.
            this.OnProcess(100);
            return true;
        }

        /// <summary>
        /// 保存板块信息--20150402
        /// </summary>
        /// <returns></returns>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            // Saves the groups in a fixed order: indicator, sensor enable, compensation,
            // simulation, logic enables, power-on recovery, per-loop logic and targets, UV
            // remarks, then security. AllInfo sends nearly everything; other pages send only the
            // items whose isSave flags are set.
            byte[] myParameter = null;
            // The base save must succeed before any device-specific command is sent.
            if (!base.SaveDeviceConfig(PageIndex))
                return false;
            this.OnProcess(1);
            if (isHasLEDWorkState)
            {
                // Payload {2, IR, UL}. The IR and UL flags sit at indices 1 and 2, which the
                // 0xDB3E read takes from offsets 27 and 28.
                if (PageIndex == DeviceReadPageDefine.AllInfo || this.isSensorIndicator)
                {
                    myParameter = new byte[] { 2, IRSensorIndicatorEnable, ULSensorIndicatorEnable };
                    if (HDLUDP.AddBufToSndList(ref myParameter, 0xDB3C, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this))
                    {
                        this.isSensorIndicator = false;
                        CommonFunction.TimeBetwnNext(WhatProcess.SetDevice, this);
                    }
                    else
                        return false;
                }
            }
            this.OnProcess(2);
            // The buffer is 12 zero bytes, with only the listed indices filled; indices 2-4 and 7
            // go out as 0.
            if (PageIndex == DeviceReadPageDefine.AllInfo || this.isSaveSensorEnable)
            {
                //Sensor Enable-------------------------
                myParameter = new byte[12];
                myParameter[0] = TemperatureSensorEnable;
                myParameter[1] = LuxSensorEnable;
                myParameter[5] = IRSensorEnable;
                myParameter[6] = ButtonSensorEnable;
                myParameter[8] = UV1SensorEnable;
                myParameter[9] = UV2SensorEnable;
                myParameter[10] = LogicSensorEnable;
                myParameter[11] = ULSensorEnable;

                if (HDLUDP.AddBufToSndList(ref myParameter, 0x161E, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this))
                {
                    this.isSaveSensorEnable = false;
                    CommonFunction.TimeBetwnNext(WhatProcess.SetDevice, this);
                }
                else
                    return false;
            }
            this.OnProcess(5);
            //保存补偿值 0x1602
            if (PageIndex == DeviceReadPageDefine.AllInfo || this.isSaveSensorCompensationOrSensitivity)
            {
                // Indices 6-10 get constant values whatever the object holds, and indices 2-5 and
                // 11 stay 0.
                myParameter = new byte[14];
                myParameter[0] = TemperatureCompensation;
                myParameter[1] = LuxCompensation;
                myParameter[6] = 2;
                myParameter[7] = 5;
                myParameter[8] = 2;
                myParameter[9] = 2;
                myParameter[10] = 2;
                myParameter[12] = IRSensitivity;
                myParameter[13] = ULSensitivity;

                if (HDLUDP.AddBufToSndList(ref myParameter, 0x1602, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this))
                {
                    this.isSaveSensorCompensationOrSensitivity = false;
                    CommonFunction.TimeBetwnNext(WhatProcess.SetDevice, this);
                }
                else
                    return false;
            }
            this.OnProcess(6);
            if (PageIndex == DeviceReadPageDefine.AllInfo || this.isSaveSimulate)
            {
                //模拟
                myParameter = new byte[16];
                myParameter[0] = this.SimulateStatus;
                myParameter[1] = this.TemperatureSimulateEnable;
                myParameter[2] = this.LuxSimulateEnable;
                myParameter[6] = this.IRSimulateEnable;
                myParameter[14] = this.ULSimulateEnable;
                myParameter[7] = this.TemperatureSimulateValue;
                myParameter[8] = System.Convert.ToByte(this.LuxSimulateValue / 256);
                myParameter[9] = System.Convert.ToByte(this.LuxSimulateValue % 256);
                //没有控制，不实际意义，默认值
                myParameter[10] = 20;
                myParameter[11] = 2;
                myParameter[12] = 2;
                myParameter[13] = System.Convert.ToByte(this.IRSimulateValue);
                myParameter[15] = System.Convert.ToByte(this.ULSimulateValue);

                if (HDLUDP.AddBufToSndList(ref myParameter, 0x1622, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this))
                {
                    this.isSaveSimulate = false;
                    CommonFunction.TimeBetwnNext(WhatProcess.SetDevice, this);
                }
                else
                    return false;
            }
            this.OnProcess(10);
            // One enable byte per list entry, in list order rather than by LoopID. With an empty
            // list nothing is sent, and isSaveLogicEnable stays set.
            if (PageIndex == DeviceReadPageDefine.AllInfo || this.isSaveLogicEnable)
            {
                //设置各个逻辑开关（保存）
                if (this.mySensorLogicList.Count > 0)
                {
                    myParameter = new byte[mySensorLogicList.Count];
                    for (byte i = 0; i < mySensorLogicList.Count; i++)
                    {
                        myParameter[i] = this.mySensorLogicList[i].FunctionEnable;
                    }
                    if (HDLUDP.AddBufToSndList(ref myParameter, 0x161A, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this))
                    {
                        this.isSaveLogicEnable = false;
                        CommonFunction.TimeBetwnNext(WhatProcess.SetDevice, this);
                    }
                    else
                        return false;
                }
            }
            // Count + 1 bytes: the recovery bytes in list order followed by the delay. For
            // example, two loops give {r1, r2, delay}. An empty list sends only the delay.
            if (PageIndex == DeviceReadPageDefine.AllInfo || this.isSaveLogicPowerOnRecovery)
            {
                myParameter = new byte[mySensorLogicList.Count + 1];
                myParameter[myParameter.Length - 1] = this.SensorPowerOnDelay;

                for (byte i = 0; i < mySensorLogicList.Count; i++)
                {
                    myParameter[i] = this.mySensorLogicList[i].PowerONRecovery;
                }
                if (HDLUDP.AddBufToSndList(ref myParameter, 0x1633, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this))
                {
                    this.isSaveLogicPowerOnRecovery = false;
                    CommonFunction.TimeBetwnNext(WhatProcess.SetDevice, this);
                }
                else
                    return false;
            }

            // Each loop's name, logic configuration and targets are saved in turn. Loops beyond
            // MaxLogicCount are skipped without touching their flags.
            foreach (SensorLogic mySLogic in mySensorLogicList)
            {
                {
                    if (mySLogic.LoopID > this.MaxLogicCount)
                        continue;
                    //设置逻辑对象名字
                    myParameter = new byte[21];
                    myParameter[0] = (byte)mySLogic.LoopID;
                    string MyTmpLogicName = mySLogic.Name;
                    // A null name becomes empty, which sends 20 zero bytes.
                    if (MyTmpLogicName == null) MyTmpLogicName = "";
                    Byte[] MyTmpLogicNameArray = CommonFunction.StringToByte(MyTmpLogicName);
                    if (MyTmpLogicNameArray.Length > 20)
                    {
                        Array.Copy(MyTmpLogicNameArray, 0, myParameter, 1, 20);
                    }
                    else
                    {
                        Array.Copy(MyTmpLogicNameArray, 0, myParameter, 1, MyTmpLogicNameArray.Length);
                    }

                    // The name buffer is built for every loop but sent only when flagged or when
                    // saving all.
                    if (mySLogic.isSaveName || PageIndex == DeviceReadPageDefine.AllInfo)
                    {
                        if (HDLUDP.AddBufToSndList(ref myParameter, 0x1608, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this, true, myParameter[0]))
                        {
                            mySLogic.isSaveName = false;
                            CommonFunction.TimeBetwnNext(WhatProcess.SetDevice, this);
                        }
                        else
                            return false;
                    }
                    //设置逻辑基本信息
                    if (mySLogic.isSaveLogicLogicConfig || PageIndex == DeviceReadPageDefine.AllInfo && mySLogic.FunctionEnable == 1)
                    {
                        // 30 bytes. Index k holds the value the 0x160E read takes from offset 26 +
                        // k. Indices 16-19 and 22 stay 0.
                        myParameter = new byte[30];
                        myParameter[0] = (byte)mySLogic.LoopID;
                        myParameter[1] = mySLogic.LogicRelation;
                        int myTmpLogicTrigger = 0;

                        // The trigger mask bits are 0x01 temperature, 0x02 lux, 0x20 IR, 0x40
                        // button, 0x100 UV1, 0x200 UV2, 0x400 logic condition and 0x800 UL.
                        // Several of them depend on DeviceType through the SensorLogic methods.
                        if (mySLogic.TemperatureSensorEnable)
                            myTmpLogicTrigger |= 0x01;
                        if (mySLogic.LuxSensorEnable)
                            myTmpLogicTrigger |= 0x02;
                        if (mySLogic.IRSensorEnable(DeviceType))
                            myTmpLogicTrigger |= 0x20;
                        if (mySLogic.ButtonSensorEnable)
                            myTmpLogicTrigger |= 0x40;
                        if (mySLogic.UV1SensorEnable(DeviceType))
                            myTmpLogicTrigger |= 0x100;
                        if (mySLogic.UV2SensorEnable(DeviceType))
                            myTmpLogicTrigger |= 0x200;
                        if (mySLogic.LogicConditionSensorEnable(DeviceType))
                            myTmpLogicTrigger |= 0x400;

                        if (mySLogic.ULSensorEnable(DeviceType))
                            myTmpLogicTrigger |= 0x800;

                        // The mask is written big-endian. For example, 0x121 gives bytes 0x01 and
                        // 0x21.
                        myParameter[2] = (byte)(myTmpLogicTrigger / 256);
                        myParameter[3] = (byte)(myTmpLogicTrigger % 256);
                        // The delays and lux limits are split big-endian with byte casts, so only
                        // their low 16 bits are kept.
                        myParameter[4] = (byte)(mySLogic.TureDelayTime / 256);
                        myParameter[5] = (byte)(mySLogic.TureDelayTime % 256);
                        myParameter[6] = (byte)(mySLogic.FalseDelayTime / 256);
                        myParameter[7] = (byte)(mySLogic.FalseDelayTime % 256);
                        myParameter[8] = mySLogic.TemperatureLowLimit;
                        myParameter[9] = mySLogic.TemperatureHighLimit;
                        myParameter[10] = (byte)(mySLogic.LuxLowLimit / 256);
                        myParameter[11] = (byte)(mySLogic.LuxLowLimit % 256);
                        myParameter[12] = (byte)(mySLogic.LuxHighLimit / 256);
                        myParameter[13] = (byte)(mySLogic.LuxHighLimit % 256);
              
                        // Indices 14 and 15 are always 20; no field of the logic supplies them.
                        myParameter[14] = 20;
                        myParameter[15] = 20;
                        myParameter[20] = mySLogic.IRSesnroCondition;
                        // A condition of 0xFF is sent as 0. The same rule applies to the button
                        // condition and the UL condition below.
                        if (myParameter[20] == 0xff)
                        {
                            myParameter[20] = 0x00;
                        }
                        myParameter[21] = mySLogic.ButtonSesnroCondition;
                        if (myParameter[21] == 0xff)
                        {
                            myParameter[21] = 0x00;
                        }
                        myParameter[29] = mySLogic.ULSesnroCondition;
                        if (myParameter[29] == 0xff)
                            myParameter[29] = 0x00;

                        // When a UV info object is null, its two bytes stay 0.
                        if (mySLogic.myLogicUVInfo1 != null)
                        {
                            myParameter[23] = mySLogic.myLogicUVInfo1.ID;
                            myParameter[24] = mySLogic.myLogicUVInfo1.Condition;
                        }

                        if (mySLogic.myLogicUVInfo2 != null)
                        {
                            myParameter[25] = mySLogic.myLogicUVInfo2.ID;
                            myParameter[26] = mySLogic.myLogicUVInfo2.Condition;
                        }

                        myParameter[27] = mySLogic.LogicConditionNumber;
                        myParameter[28] = mySLogic.LogicConditionStatus;
                        if (HDLUDP.AddBufToSndList(ref myParameter, 0x1610, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this, true, myParameter[0]))
                        {
                            mySLogic.isSaveLogicLogicConfig = false;
                            CommonFunction.TimeBetwnNext(WhatProcess.SetDevice, this);
                        }
                        else
                            return false;
                    }

                    //设置目标1---保存
                    if (mySLogic.TrueTarget != null && mySLogic.TrueTarget.Count != 0)
                    {
                        // True targets are written to slot (LoopID, target ID).
                        foreach (ControlTargets myCT in mySLogic.TrueTarget)
                        {
                            // With AllInfo, every target is considered. Otherwise only targets
                            // with isSaveTargets set are sent.
                            if (PageIndex == DeviceReadPageDefine.AllInfo || myCT.isSaveTargets)
                            {
                                // With AllInfo, targets of type 0 or 0xFF are not sent but are
                                // marked saved. With other pages, a flagged target of those types
                                // is still sent.
                                if (PageIndex == DeviceReadPageDefine.AllInfo && (myCT.Type == 0 || myCT.Type == 0xff))
                                {
                                    myCT.isSaveTargets = false;
                                    continue;
                                }
                                // Targets beyond MaxTargetCount are skipped and keep their
                                // isSaveTargets flag.
                                if (myCT.ID > this.MaxTargetCount)
                                    continue;
                                myParameter = new byte[9];
                                myParameter[0] = (byte)mySLogic.LoopID;
                                myParameter[1] = (byte)myCT.ID;
                                myParameter[2] = myCT.Type;
                                // Targets read from the device have isNeedChangeType set, so their
                                // panel-style type is converted back before sending.
                                if (myCT.isNeedChangeType)
                                {
                                    myParameter[2] = ControlTargets.GetValueAfterChangeType(myCT.Type);
                                }
                                myParameter[3] = myCT.SubnetID;
                                myParameter[4] = myCT.DeviceID;
                                myParameter[5] = myCT.Param1;
                                myParameter[6] = myCT.Param2;
                                myParameter[7] = myCT.Param3;
                                myParameter[8] = myCT.Param4;
                                if (HDLUDP.AddBufToSndList(ref myParameter, 0x1614, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this, true, myParameter[0], myParameter[1]))
                                {
                                    myCT.isSaveTargets = false;
                                    CommonFunction.TimeBetwnNext(WhatProcess.SetDevice, this);
                                }
                                else
                                    return false;
                            }
                        }
                    }

                    //设置目标2---保存
                    if (mySLogic.FalseTarget != null && mySLogic.FalseTarget.Count != 0)
                    {
                        // False targets use the same rules as true targets, but are addressed at
                        // LoopID + MaxLogicCount, as in the read.
                        foreach (ControlTargets myCT in mySLogic.FalseTarget)
                        {
                            if (PageIndex == DeviceReadPageDefine.AllInfo || myCT.isSaveTargets)
                            {
                                if (PageIndex == DeviceReadPageDefine.AllInfo && (myCT.Type == 0 || myCT.Type == 0xff))
                                {
                                    myCT.isSaveTargets = false;
                                    continue;
                                }
                                if (myCT.ID > this.MaxTargetCount)
                                    continue;
                                myParameter = new byte[9];
                                // Convert.ToByte throws if LoopID + MaxLogicCount exceeds 255.
                                myParameter[0] = Convert.ToByte(mySLogic.LoopID + this.MaxLogicCount);
                                myParameter[1] = (byte)myCT.ID;
                                myParameter[2] = myCT.Type;
                                if (myCT.isNeedChangeType)
                                {
                                    myParameter[2] = ControlTargets.GetValueAfterChangeType(myCT.Type);
                                }
                                myParameter[3] = myCT.SubnetID;
                                myParameter[4] = myCT.DeviceID;
                                myParameter[5] = myCT.Param1;
                                myParameter[6] = myCT.Param2;
                                myParameter[7] = myCT.Param3;
                                myParameter[8] = myCT.Param4;
                                if (HDLUDP.AddBufToSndList(ref myParameter, 0x1614, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this, true, myParameter[0], myParameter[1]))
                                {
                                    myCT.isSaveTargets = false;
                                    CommonFunction.TimeBetwnNext(WhatProcess.SetDevice, this);
                                }
                                else
                                    return false;
                            }
                        }
                    }
                }
            }

            //设置UV备注
            foreach (UVRemark myUV in myUVRemark)
            {
                // Each UV remark uses 24 bytes: the UV ID, the remark cut or zero-padded to 20
                // bytes, an auto-off flag, and the auto-off time big-endian.
                if (PageIndex == DeviceReadPageDefine.AllInfo || myUV.isSaveUVInfo)
                {
                    myParameter = new byte[24];
                    myParameter[0] = Convert.ToByte(myUV.UVID);
                    byte[] MyTmpLogicNameArray = CommonFunction.StringToByte(myUV.Remark);
                    if (MyTmpLogicNameArray.Length > 20)
                    {
                        Array.Copy(MyTmpLogicNameArray, 0, myParameter, 1, 20);
                    }
                    else
                    {
                        Array.Copy(MyTmpLogicNameArray, 0, myParameter, 1, MyTmpLogicNameArray.Length);
                    }
                    // A positive time sets the flag to 1; zero or less sets it to 0. For example,
                    // 300 gives flag 1 and bytes 1 and 44. Convert.ToByte throws for times above
                    // 65535 or below 0.
                    int myTTmep = Convert.ToInt32(myUV.AutoOFFTime);
                    if (myTTmep > 0)
                        myParameter[21] = 1;
                    else
                        myParameter[21] = 0;
                    myParameter[22] = Convert.ToByte(myTTmep / 256);
                    myParameter[23] = Convert.ToByte(myTTmep % 256);

                    if (HDLUDP.AddBufToSndList(ref myParameter, 0x160C, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this, true, myParameter[0]))
                    {
                        myUV.isSaveUVInfo = false;
                        CommonFunction.TimeBetwnNext(WhatProcess.SetDevice, this);
                    }
                    else
                        return false;
                }
                // Reports 50 after each UV entry, whether or not that entry was sent.
                this.OnProcess(50);
            }

            // With AllInfo the loop always runs. Otherwise it runs only over a non-empty list,
            // sending each entry's remark and settings only when flagged.
            if (PageIndex == DeviceReadPageDefine.AllInfo || ((this.mySensorSecuritySetting != null)  && (this.mySensorSecuritySetting.Count != 0)))
            {
                //保存安防信息
                foreach (PanelAC.SensorInfo mySI in this.mySensorSecuritySetting)
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || mySI.isSaveRemark)
                    {
                        // 21 bytes: the entry ID, then the remark cut or zero-padded to 20 bytes.
                        myParameter = new byte[21];
                        myParameter[0] = mySI.ID;
                        string MyTmpNameString = mySI.Remark;
                        Byte[] MyTmpNameBytes = CommonFunction.StringToByte(MyTmpNameString);
                        if (MyTmpNameBytes.Length > 20)
                        {
                            Array.Copy(MyTmpNameBytes, 0, myParameter, 1, 20);
                        }
                        else
                        {
                            Array.Copy(MyTmpNameBytes, 0, myParameter, 1, MyTmpNameBytes.Length);
                        }
                        if (HDLUDP.AddBufToSndList(ref myParameter, 0x1626, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this, true, myParameter[0]))
                        {
                            mySI.isSaveRemark = false;
                            CommonFunction.TimeBetwnNext(WhatProcess.SetDevice, this);
                        }
                        else
                            return false;
                    }
                    if (PageIndex == DeviceReadPageDefine.AllInfo || mySI.isSaveSensorInfo)
                    {
                        // 9 bytes, with only indices 0-4 filled; indices 5-8 stay 0.
                        myParameter = new byte[9];
                        myParameter[0] = mySI.ID;

                        myParameter[1] = mySI.Enable;
                        // An enable value above 2 is sent as 0.
                        if (myParameter[1] > 2)
                            myParameter[1] = 0;

                        myParameter[2] = mySI.SubnetID;
                        myParameter[3] = mySI.DeviceID;
                        myParameter[4] = mySI.ChannelID;

                        if (HDLUDP.AddBufToSndList(ref myParameter, 0x162A, this.SubnetID, this.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(this.DeviceType), this.DeviceIP, this, true, myParameter[0]))
                        {
                            mySI.isSaveSensorInfo = false;
                            CommonFunction.TimeBetwnNext(WhatProcess.SetDevice, this);
                        }
                        else
                            return false;
                    }
                }//foreach (PanelAC.SensorInfo mySI in this.mySensorSecuritySetting)
                // Reported only when the security block ran.
                this.OnProcess(80);
            }
            // The change flag is cleared only after every requested write has succeeded. An early
            // return leaves it set.
            this.isDeviceInfoChanged = false;
            this.OnProcess(100);
            return true;
        }
    }
}
