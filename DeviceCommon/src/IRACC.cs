/*
 * Reads and writes the configuration of an air-conditioning gateway with up to 64 indoor-unit
 * loops over HDLUDP, building on the HVAC base class. ReadDeviceConfig first makes sure a
 * HVACFunction exists for every loop number, then CheckValidCount asks the device how many units
 * are active and stores that in ValidCount. That count then bounds the per-loop name and
 * third-party reads, and the paged block reads for the device types in the
 * HDLIRAccDeviceTypeZhongHong list. SaveDeviceConfig writes back only what is flagged as changed,
 * unless AllInfo is asked for. Its block write for ZhongHong types reuses ValidCount, bytTmp1 and
 * bytTmp2 from an earlier read, so a read has to come first.
 */
namespace DeviceCommon
{
    using CommonUserControl;
    using Newtonsoft.Json;
    using System;
    using System.Linq;
    using System.Windows.Forms;

    [Serializable]
    public class IRACC : HVAC
    {
        /// <summary>
        /// Marked JsonProperty so the marker string is serialized even though it is private;
        /// IRACCJsonMark exposes it read-only.
        /// </summary>
        [JsonProperty]
        private string _IRACCJsonMark = "IRACC";

        public string IRACCJsonMark => 
            this._IRACCJsonMark;

        /// <summary>
        /// Count of active units reported by the device. CheckValidCount sets it, and it limits
        /// which loops the ZhongHong block read fills and how long the block save buffer is.
        /// </summary>
        public byte ValidCount { get; set; }

        /// <summary>
        /// First header byte of the ZhongHong block read reply (byte 26 for the paged 0x310c reads,
        /// byte 25 for 0x3108). SaveDeviceConfig sends it back unchanged as byte 0 of the 0x310a
        /// save.
        /// </summary>
        [JsonProperty]
        private byte bytTmp1 { get; set; }

        /// <summary>
        /// Second header byte stored next to bytTmp1 and sent back as byte 1 of the 0x310a save.
        /// Both are serialized, so they survive a save and reload of the object between a read and
        /// a write.
        /// </summary>
        [JsonProperty]
        private byte bytTmp2 { get; set; }

        public void ReadIRACCDefaulConfig()
        {
            // Calls the HVAC base implementation directly, so the loop creation and third-party
            // reads in the override below do not run here.
            base.ReadDeviceConfig(DeviceBasic.DeviceReadPageDefine.AllInfo);
        }

        /// <summary>
        /// Scans the 0xe548 reply for 3-byte records that start at byte 47. A record of 7, 0, n
        /// sets ValidCount to n, and if several records match, the last one wins.
        /// </summary>
        private void CheckIRACCHVACCount(byte[] arayTmp)
        {
            // The payload length minus the two trailing bytes and the 47 leading ones. For
            // example, a 55-byte reply gives 6, which is two records at bytes 47 and 50.
            int num = (arayTmp.Length - 2) - 0x2f;
            if (num > 0)
            {
                for (int i = 0; i < (num / 3); i++)
                {
                    int index = 0x2f + (i * 3);
                    // Extra bounds guard: a record is used only if its third byte is inside the
                    // array.
                    if (arayTmp.Length > (index + 2))
                    {
                        byte num4 = arayTmp[index];
                        if ((num4 == 7) && (arayTmp[index + 1] == 0))
                        {
                            this.ValidCount = arayTmp[index + 2];
                        }
                    }
                }
            }
        }

        private void CheckValidCount()
        {
            byte[] array = null;
            // ZhongHong types have a dedicated count query, and the count sits at byte 25 of its
            // reply. Other types get a generic query with the 7, 0 prefix, and its reply is
            // searched record by record.
            if (IRACCDeviceTypeList.HDLIRAccDeviceTypeZhongHong.Contains(this.DeviceType))
            {
                // array starts null, and the code reads array[0x19] on success, so the call hands
                // the reply back through the ref parameter.
                if (HDLUDP.AddBufToSndList(ref array, 0x3100, base.SubnetID, base.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(base.DeviceType), base.DeviceIP, this))
                {
                    this.ValidCount = array[0x19];
                    CommonFunction.TimeBetwnNext(10, this);
                }
            }
            else
            {
                array = new byte[] { 7, 0 };
                if (HDLUDP.AddBufToSndList(ref array, 0xe548, base.SubnetID, base.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(base.DeviceType), true, base.DeviceIP, this, false, false, null))
                {
                    this.CheckIRACCHVACCount(array);
                }
            }
        }

        /// <summary>
        /// Sends the loop number followed by all ThirdPartConfig bytes with command 0x3106. On
        /// success it clears the dirty flag and pauses 20 before the next send; on failure it
        /// returns false without clearing the flag.
        /// </summary>
        public bool SaveThirdPartFHConfigInfo(FunctionBasic ChannelTmp)
        {
            byte[] sendBuf = new byte[ChannelTmp.ThirdPartConfig.Count + 1];
            sendBuf[0] = (byte) ChannelTmp.LoopID;
            Array.Copy(ChannelTmp.ThirdPartConfig.ToArray<byte>(), 0, sendBuf, 1, ChannelTmp.ThirdPartConfig.Count);
            if (HDLUDP.AddBufToSndList(ref sendBuf, 0x3106, base.SubnetID, base.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(base.DeviceType), base.DeviceIP, this, true, sendBuf[0]))
            {
                ChannelTmp.isSaveThirdPartConfig = false;
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes a loop's name with command 0xe44c. The payload is 23 bytes: 7, 0, the loop
        /// number, then the name bytes cut to 20, with unused bytes left zero.
        /// </summary>
        public bool SaveThirdPartRemark(FunctionBasic ChannelTmp)
        {
            byte[] sendBuf = new byte[0x17];
            sendBuf[0] = 7;
            sendBuf[1] = 0;
            sendBuf[2] = (byte) ChannelTmp.LoopID;
            byte[] bytes = CommonFunction.StringToByte(ChannelTmp.Name);
            // Names longer than 20 bytes are cut at byte 20, which may split a multi-byte
            // character; shorter names leave the rest of the zero fill in place.
            if (bytes.Length <= 20)
            {
                Array.Copy(bytes, 0, sendBuf, 3, bytes.Length);
            }
            else
            {
                Array.Copy(bytes, 0, sendBuf, 3, 20);
            }
            if (HDLUDP.AddBufToSndList(ref sendBuf, 0xe44c, base.SubnetID, base.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(base.DeviceType), base.DeviceIP, this, true, sendBuf[0]))
            {
                ChannelTmp.isSaveName = false;
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the common configuration, the loop list and each loop's third-party settings, and
        /// reports progress through OnProcess from 1 up to 100. It returns false as soon as any
        /// request fails, leaving the objects it has not yet reached unchanged.
        /// </summary>
        public override bool ReadDeviceConfig(DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            if (!base.ReadDeviceBasciCommonConfig(PageIndex))
            {
                return false;
            }
            byte[] array = null;
            base.OnProcess(1);
            // Highest loop number to create: 64 by default, or 32 for the 58064 and
            // RENVETOZhongHongB19 types.
            byte num = 0x40;
            if (IRACCDeviceTypeList.HDLIRAccDeviceTypeZhongHongNew58064.Contains(this.DeviceType) || IRACCDeviceTypeList.RENVETOZhongHongB19.Contains(this.DeviceType))
            {
                num = 0x20;
            }
            byte loopID = 1;
            while (true)
            {
                byte num2;
                // The loop-creation pass is finished. The network and UI-setup reads below run
                // only when the page asked for is HVACIRACCBasic, and the UI-setup reads use the
                // first function as the holder for settings shared by the whole device.
                if (loopID > num)
                {
                    if (PageIndex != DeviceBasic.DeviceReadPageDefine.HVACIRACCBasic)
                    {
                        break;
                    }
                    if (IRACCDeviceTypeList.HDLVRVGatewayWithNetworkInformation.Contains(base.DeviceType) && !this.ReadNetworkInfo())
                    {
                        return false;
                    }
                    base.OnProcess(2);
                    if (!IRACCDeviceTypeList.HDLVRVHasUISetup.Contains(base.DeviceType))
                    {
                        break;
                    }
                    // myHVACFunction[0] exists at this point, because the loop above has made sure
                    // loop 1 is present.
                    if (!base.myHVACFunction[0].ReadTemperatureType(this))
                    {
                        return false;
                    }
                    base.OnProcess(3);
                    if (!base.myHVACFunction[0].ReadACSpeedAndModeChoose(this))
                    {
                        return false;
                    }
                    base.OnProcess(4);
                    if (!base.myHVACFunction[0].ReadPanelTemperatureRange(this))
                    {
                        return false;
                    }
                    base.OnProcess(5);
                    if (!base.myHVACFunction[0].ReadACSavePowerAndSwing(this))
                    {
                        return false;
                    }
                    base.OnProcess(6);
                    break;
                }
                HVACFunction item = new HVACFunction(base.DeviceGuid, base.ProjectGuid);
                // Adds only loop numbers that are missing, so existing names and settings are kept
                // when the read runs again. A new loop is named after language entry 0x7e plus its
                // number, for example "<entry>-3".
                if (base.myHVACFunction.Where<HVACFunction>(p => p.LoopID == loopID).Count<HVACFunction>() <= 0)
                {
                    item.Name = ControlCommonCscont.myLanguageList[0x7e].CurrentDisplay + "-" + loopID.ToString();
                    item.LoopID = loopID;
                    base.myHVACFunction.Add(item);
                }
                num2 = loopID;
                loopID = (byte) (num2 + 1);
            }
            base.OnProcess(10);
            // ValidCount must be refreshed here, before the block reads below use it as their
            // limit.
            this.CheckValidCount();
            base.OnProcess(11);
            // The per-loop reads below are skipped for ZhongHong types, which get their settings
            // from the block reads further down; progress still advances by one per loop.
            for (byte i = 0; i < base.myHVACFunction.Count; i = (byte) (i + 1))
            {
                HVACFunction function2 = base.myHVACFunction[i];
                if (!IRACCDeviceTypeList.HDLIRAccDeviceTypeZhongHong.Contains(base.DeviceType))
                {
                    // Asks for loop n's name with the 7, 0, n prefix; the name is taken from the
                    // 20 reply bytes that start at byte 28.
                    array = new byte[] { 7, 0, (byte) function2.LoopID };
                    if (HDLUDP.AddBufToSndList(ref array, 0xe44a, base.SubnetID, base.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(base.DeviceType), base.DeviceIP, this, true, array[0], array[1], array[2]))
                    {
                        byte[] dt = new byte[20];
                        Array.Copy(array, 0x1c, dt, 0, 20);
                        function2.Name = CommonFunction.Byte2String(dt);
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                    {
                        return false;
                    }
                    array = new byte[1];
                    array[0] = (byte) function2.LoopID;
                    if (HDLUDP.AddBufToSndList(ref array, 0x3104, base.SubnetID, base.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(base.DeviceType), base.DeviceIP, this, true, array[0]))
                    {
                        function2.ThirdPartConfig.Clear();
                        // Copies reply bytes 26 to 35 into the 10-byte ThirdPartConfig. The second
                        // byte is reset to 0 if it is above 4, so only values 0 to 4 are kept.
                        for (int j = 0x1a; j < 0x24; j++)
                        {
                            function2.ThirdPartConfig.Add(array[j]);
                        }
                        if (function2.ThirdPartConfig[1] > 4)
                        {
                            function2.ThirdPartConfig[1] = 0;
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                    {
                        return false;
                    }
                }
                base.OnProcess((12 + i));
            }
            HVACFunction function1 = null;
            HVACFunction function3 = null;
            HVACFunction function5 = null;
            HVACFunction function7 = null;
            HVACFunction function9 = null;
            HVACFunction function11 = null;
            // ZhongHong types read unit settings in blocks of 3 bytes per unit. 58064 and 58066
            // use paged 0x310c requests of 16 units each, and the other ZhongHong types use a
            // single 0x3108 request.
            if (IRACCDeviceTypeList.HDLIRAccDeviceTypeZhongHong.Contains(base.DeviceType))
            {
                if (IRACCDeviceTypeList.HDLIRAccDeviceTypeZhongHongNew58064.Contains(base.DeviceType))
                {
                    // Page 1 covers units 1 to 16. Its reply header bytes 26 and 27 are kept for
                    // the later block save.
                    array = new byte[] { 1 };
                    if (!HDLUDP.AddBufToSndList(ref array, 0x310c, base.SubnetID, base.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(base.DeviceType), base.DeviceIP, this, true, array[0]))
                    {
                        return false;
                    }
                    this.bytTmp1 = array[0x1a];
                    this.bytTmp2 = array[0x1b];
                    int num4 = 1;
                    while (true)
                    {
                        if (num4 > 0x10)
                        {
                            CommonFunction.TimeBetwnNext(10, this);
                            // Page 2, units 17 to 32, is requested only when the device reports
                            // more than 16 units. 58064 has no further pages, which matches its
                            // 32-loop limit.
                            if (this.ValidCount > 0x10)
                            {
                                array = new byte[] { 2 };
                                if (!HDLUDP.AddBufToSndList(ref array, 0x310c, base.SubnetID, base.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(base.DeviceType), base.DeviceIP, this, true, array[0]))
                                {
                                    return false;
                                }
                                num4 = 0x11;
                                while (true)
                                {
                                    if (num4 > 0x20)
                                    {
                                        CommonFunction.TimeBetwnNext(10, this);
                                        break;
                                    }
                                    // On page 2 the offsets restart from unit 17, so unit 17 again
                                    // uses bytes 30, 28 and 29.
                                    if ((num4 <= this.ValidCount) && (array.Length > (30 + ((num4 - 0x11) * 3))))
                                    {
                                        function3 = base.myHVACFunction.Where<HVACFunction>(p => p.LoopID == num4).FirstOrDefault<HVACFunction>();
                                        if (function3 != null)
                                        {
                                            function3.ThirdPartConfig.Clear();
                                            function3.ThirdPartConfig.Add(array[30 + ((num4 - 0x11) * 3)]);
                                            function3.ThirdPartConfig.Add(array[0x1c + ((num4 - 0x11) * 3)]);
                                            function3.ThirdPartConfig.Add(array[0x1d + ((num4 - 0x11) * 3)]);
                                        }
                                    }
                                    num4++;
                                }
                            }
                            break;
                        }
                        // Unit n's record starts at byte 28 + 3·(n-1) and is stored in the order
                        // [+2], [+0], [+1]. For unit 2 that gives bytes 33, 31 and 32. The length
                        // check covers only the highest of these indexes.
                        if ((num4 <= this.ValidCount) && (array.Length > (30 + ((num4 - 1) * 3))))
                        {
                            function1 = base.myHVACFunction.Where<HVACFunction>(p => p.LoopID == num4).FirstOrDefault<HVACFunction>();
                            if (function1 != null)
                            {
                                function1.ThirdPartConfig.Clear();
                                function1.ThirdPartConfig.Add(array[30 + ((num4 - 1) * 3)]);
                                function1.ThirdPartConfig.Add(array[0x1c + ((num4 - 1) * 3)]);
                                function1.ThirdPartConfig.Add(array[0x1d + ((num4 - 1) * 3)]);
                            }
                        }
                        num4++;
                    }
                }
                else
                {
                    // 58066 uses the same record layout but up to four pages, each asked for only
                    // when ValidCount goes past the previous page's last unit (16, 32 or 48).
                    if (IRACCDeviceTypeList.HDLIRAccDeviceTypeZhongHongNew58066.Contains(base.DeviceType))
                    {
                        array = new byte[] { 1 };
                        if (!HDLUDP.AddBufToSndList(ref array, 0x310c, base.SubnetID, base.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(base.DeviceType), base.DeviceIP, this, true, array[0]))
                        {
                            return false;
                        }
                        this.bytTmp1 = array[0x1a];
                        this.bytTmp2 = array[0x1b];
                        for (int i = 1; i <= 0x10; i++)
                        {
                            if ((i <= this.ValidCount) && (array.Length > (30 + ((i - 1) * 3))))
                            {
                                function5 = base.myHVACFunction.Where<HVACFunction>(p => p.LoopID == i).FirstOrDefault<HVACFunction>();
                                if (function5 != null)
                                {
                                    function5.ThirdPartConfig.Clear();
                                    function5.ThirdPartConfig.Add(array[30 + ((i - 1) * 3)]);
                                    function5.ThirdPartConfig.Add(array[0x1c + ((i - 1) * 3)]);
                                    function5.ThirdPartConfig.Add(array[0x1d + ((i - 1) * 3)]);
                                }
                            }
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                        if (this.ValidCount > 0x10)
                        {
                            array = new byte[] { 2 };
                            if (!HDLUDP.AddBufToSndList(ref array, 0x310c, base.SubnetID, base.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(base.DeviceType), base.DeviceIP, this, true, array[0]))
                            {
                                return false;
                            }
                            for (int i = 0x11; i <= 0x20; i++)
                            {
                                if ((i <= this.ValidCount) && (array.Length > (30 + ((i - 0x11) * 3))))
                                {
                                    function7 = base.myHVACFunction.Where<HVACFunction>(p => p.LoopID == i).FirstOrDefault<HVACFunction>();
                                    if (function7 != null)
                                    {
                                        function7.ThirdPartConfig.Clear();
                                        function7.ThirdPartConfig.Add(array[30 + ((i - 0x11) * 3)]);
                                        function7.ThirdPartConfig.Add(array[0x1c + ((i - 0x11) * 3)]);
                                        function7.ThirdPartConfig.Add(array[0x1d + ((i - 0x11) * 3)]);
                                    }
                                }
                            }
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        // Page 3, units 33 to 48, with offsets counted from unit 33.
                        if (this.ValidCount > 0x20)
                        {
                            array = new byte[] { 3 };
                            if (!HDLUDP.AddBufToSndList(ref array, 0x310c, base.SubnetID, base.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(base.DeviceType), base.DeviceIP, this, true, array[0]))
                            {
                                return false;
                            }
                            for (int i = 0x21; i <= 0x30; i++)
                            {
                                if ((i <= this.ValidCount) && (array.Length > (30 + ((i - 0x21) * 3))))
                                {
                                    function9 = base.myHVACFunction.Where<HVACFunction>(p => p.LoopID == i).FirstOrDefault<HVACFunction>();
                                    if (function9 != null)
                                    {
                                        function9.ThirdPartConfig.Clear();
                                        function9.ThirdPartConfig.Add(array[30 + ((i - 0x21) * 3)]);
                                        function9.ThirdPartConfig.Add(array[0x1c + ((i - 0x21) * 3)]);
                                        function9.ThirdPartConfig.Add(array[0x1d + ((i - 0x21) * 3)]);
                                    }
                                }
                            }
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        // Page 4, units 49 to 64, with offsets counted from unit 49.
                        if (this.ValidCount > 0x30)
                        {
                            array = new byte[] { 4 };
                            if (!HDLUDP.AddBufToSndList(ref array, 0x310c, base.SubnetID, base.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(base.DeviceType), base.DeviceIP, this, true, array[0]))
                            {
                                return false;
                            }
                            for (int i = 0x31; i <= 0x40; i++)
                            {
                                if ((i <= this.ValidCount) && (array.Length > (30 + ((i - 0x31) * 3))))
                                {
                                    function11 = base.myHVACFunction.Where<HVACFunction>(p => p.LoopID == i).FirstOrDefault<HVACFunction>();
                                    if (function11 != null)
                                    {
                                        function11.ThirdPartConfig.Clear();
                                        function11.ThirdPartConfig.Add(array[30 + ((i - 0x31) * 3)]);
                                        function11.ThirdPartConfig.Add(array[0x1c + ((i - 0x31) * 3)]);
                                        function11.ThirdPartConfig.Add(array[0x1d + ((i - 0x31) * 3)]);
                                    }
                                }
                            }
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                    }
                    else
                    {
                        // The other ZhongHong types get all units in one reply. Its header bytes
                        // are 25 and 26, and unit n's record starts at byte 27 + 3·(n-1), stored
                        // in the order [+2], [+0], [+1]. Units above 64 are ignored.
                        array = null;
                        if (!HDLUDP.AddBufToSndList(ref array, 0x3108, base.SubnetID, base.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(base.DeviceType), base.DeviceIP, this))
                        {
                            return false;
                        }
                        this.bytTmp1 = array[0x19];
                        this.bytTmp2 = array[0x1a];
                        for (int i = 1; i <= this.ValidCount; i++)
                        {
                            if (i <= 0x40)
                            {
                                HVACFunction item = base.myHVACFunction.Where<HVACFunction>(p => p.LoopID == i).FirstOrDefault<HVACFunction>();
                                if (item != null)
                                {
                                    item.ThirdPartConfig.Clear();
                                    // Unlike the paged reads, these indexes are not checked
                                    // against the reply length.
                                    item.ThirdPartConfig.Add(array[0x1d + ((i - 1) * 3)]);
                                    item.ThirdPartConfig.Add(array[0x1b + ((i - 1) * 3)]);
                                    item.ThirdPartConfig.Add(array[0x1c + ((i - 1) * 3)]);
                                }
                            }
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                }
            }
            // Remarks and the record of which pages were read are handled by the base class after
            // the loop data.
            if (!base.ReadDeviceRemarkAddSetReadPages(PageIndex, true))
            {
                return false;
            }
            base.OnProcess(100);
            array = null;
            return true;
        }

        /// <summary>
        /// Writes the common configuration, the shared UI settings, each loop's name and settings,
        /// and the network information, and reports progress up to 100. Any failed send returns
        /// false and leaves the remaining dirty flags set.
        /// </summary>
        public override bool SaveDeviceConfig(DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            if (!base.SaveDeviceBasciCommonConfig(PageIndex))
            {
                return false;
            }
            base.OnProcess(1);
            if (base.myHVACFunction.Count > 0)
            {
                // The shared UI settings are written from the first function, mirroring the read.
                // The panel range is saved with that function's own TemperatureType.
                if (IRACCDeviceTypeList.HDLVRVHasUISetup.Contains(base.DeviceType))
                {
                    if (!base.myHVACFunction[0].SaveTemperatureType(this))
                    {
                        return false;
                    }
                    base.OnProcess(3);
                    if (!base.myHVACFunction[0].SaveACSpeedAndModeChoose(this))
                    {
                        return false;
                    }
                    base.OnProcess(4);
                    if (!base.myHVACFunction[0].SavePanelTemperatureRange(base.myHVACFunction[0].TemperatureType, this))
                    {
                        return false;
                    }
                    base.OnProcess(5);
                    if (!base.myHVACFunction[0].SaveACSavePowerAndSwing(this))
                    {
                        return false;
                    }
                    base.OnProcess(6);
                }
                for (int i = 0; i < base.myHVACFunction.Count; i++)
                {
                    FunctionBasic item = base.myHVACFunction[i];
                    if (!IRACCDeviceTypeList.HDLIRAccDeviceTypeZhongHong.Contains(base.DeviceType))
                    {
                        // Each loop's name or settings are sent only if flagged dirty, unless the
                        // page is AllInfo, which sends everything.
                        if (((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || item.isSaveName) && !this.SaveThirdPartRemark(item))
                        {
                            return false;
                        }
                        if (((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || item.isSaveThirdPartConfig) && !this.SaveThirdPartFHConfigInfo(item))
                        {
                            return false;
                        }
                    }
                    base.OnProcess((10 + item.LoopID));
                }
                // The block save runs only for ZhongHong types not in the WithOutNetwork list,
                // only when ValidCount is above zero, and only when the page is AllInfo or at
                // least one loop has changed settings.
                if ((!IRACCDeviceTypeList.HDLIRAccDeviceTypeZhongHongWithOutNetwork.Contains(base.DeviceType) && IRACCDeviceTypeList.HDLIRAccDeviceTypeZhongHong.Contains(base.DeviceType) && (this.ValidCount > 0)) && ((PageIndex == DeviceBasic.DeviceReadPageDefine.AllInfo) || (base.myHVACFunction.Where<HVACFunction>(p => p.isSaveThirdPartConfig).Count<HVACFunction>() > 0)))
                {
                    // The buffer is the two stored header bytes plus 3 bytes per active unit, so
                    // for ValidCount 4 it holds 14 bytes.
                    byte[] sendBuf = new byte[2 + (this.ValidCount * 3)];
                    sendBuf[0] = this.bytTmp1;
                    sendBuf[1] = this.bytTmp2;
                    for (int i = 0; i < base.myHVACFunction.Count; i++)
                    {
                        HVACFunction function = base.myHVACFunction[i];
                        // The slot comes from list position i rather than LoopID, so it lines up
                        // only when the list holds loops 1, 2, 3… in order. Loops with fewer than
                        // 3 config bytes keep zeros in their slot.
                        if ((function.LoopID <= this.ValidCount) && (function.ThirdPartConfig.Count >= 3))
                        {
                            // Writes elements 1, 2, 0, the reverse of the 0x3108 read order. For
                            // example, element 1 came from reply byte 27 + 3·(n-1) and now goes to
                            // buffer byte 2 + 3·(n-1), so the layout matches that reply shifted by
                            // 25.
                            sendBuf[2 + (i * 3)] = function.ThirdPartConfig[1];
                            sendBuf[2 + (i * 3) + 1] = function.ThirdPartConfig[2];
                            sendBuf[2 + (i * 3) + 2] = function.ThirdPartConfig[0];
                        }
                    }
                    if (HDLUDP.AddBufToSndList(ref sendBuf, 0x310a, base.SubnetID, base.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(base.DeviceType), base.DeviceIP, this, true))
                    {
                        // One successful block write covers every loop, so all settings dirty
                        // flags are cleared together.
                        base.myHVACFunction.ToList<HVACFunction>().ForEach(t => t.isSaveThirdPartConfig = false);
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            base.OnProcess(80);
            // Network information is saved only for network-capable types that are not in the
            // read-only list, and only if it is flagged as changed.
            if (IRACCDeviceTypeList.HDLVRVGatewayWithNetworkInformation.Contains(base.DeviceType) && !IRACCDeviceTypeList.HDLVRVGatewayWithNetworkOnlyRead.Contains(base.DeviceType))
            {
                if (base.isSaveNetworkInfo && !base.SaveNetworkInfo(PageIndex))
                {
                    return false;
                }
            }
            base.isDeviceInfoChanged = false;
            base.OnProcess(100);
            return true;
        }
    }
}
