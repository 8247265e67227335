/*
 * Reads and writes the per-button settings of a remote control panel through HDLUDP request/reply
 * exchanges, on top of PanelBasic. ReadDeviceConfig first runs the base read, gets the button
 * count from ReadTypeMaxChannelCount, and probes whether the panel supports an extra remark. It
 * then rebuilds myButtonList, filling each button through ReadChannelPropetieValue and ReadInfo
 * and, unless isReadDefaultConfig is set, reading its control targets. SaveDeviceConfig walks the
 * same list, writing properties through SaveChannelPropertieValue and SaveInfo and then each
 * button's targets. The isSave flags on a button mark pending writes; both reads and acknowledged
 * writes clear them.
 */
using System;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace DeviceCommon
{
    public class RemoteControlPanel : PanelBasic
    {
        /// <summary>
        /// Set by ReadTypeMaxChannelCount; it decides how many buttons ReadDeviceConfig creates.
        /// </summary>
        public byte ButtonCount { get; set; }

        /// <summary>
        /// Serialized into JSON through JsonProperty even though it is private; outside code can
        /// only read it through RemoteControlPanelJsonMark.
        /// </summary>
        [JsonProperty]
        private string _RemoteControlPanelJsonMark = "RemoteControlPanelJsonMark";
        /// <summary>
        /// Set by ReadDeviceConfig when the property-type list contains 12.
        /// SaveChannelPropertieValue writes other remarks only while this is true.
        /// </summary>
        public bool isHaveOtherRemark = false;
        public RemoteControlPanel()
            : base()
        {

        }
        public string RemoteControlPanelJsonMark
        {
            get { return _RemoteControlPanelJsonMark; }
        }

        /// <summary>
        /// A full read of every page, the same as calling ReadDeviceConfig with AllInfo.
        /// </summary>
        public void ReadRemoteControlPanelDefaulConfig()
        {
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo);
        }

        /// <summary>
        /// 读取面板信息
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <returns></returns>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            // Each failing step returns false at once and does not roll back what was already
            // read.
            if (!base.ReadDeviceBasciCommonConfig(PageIndex))
                return false;

            OnProcess(1);

            byte[] sndBuf = null;

            #region 开始读取面板设备的按键相关信息


            // Must run before the button loop, because ButtonCount bounds that loop.
            if (!this.ReadTypeMaxChannelCount())
                return false;

            OnProcess(2);

            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.PanelButton)
            {


                // Asks for the property types that large type 4, small type 1 supports. The reply
                // holds a count at byte 28, followed by one type code per byte.
                sndBuf = new byte[] { 4, 1, 1 };
                if (HDLUDP.AddBufToSndList(ref sndBuf, 0x2F00, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {
                    byte MaxChannelCount = sndBuf[28];
                    isHaveOtherRemark = false;
                    // Both the count and the buffer length bound the loop, so a short reply cannot
                    // index past its end. For example, a count of 3 followed by 0, 10, 12 sets the
                    // flag.
                    for (int i = 1; i <= MaxChannelCount && 28 + i < sndBuf.Length; i++)
                    {
                        if (sndBuf[28 + i] == 12)
                        {
                            isHaveOtherRemark = true;
                        }
                    }
                }
                OnProcess(18);
                //先清空原有的按键信息
                this.myButtonList.Clear();

                for (byte i = 1; i <= ButtonCount; i++)
                {

                    ButtonBasic temp = new ButtonBasic(DeviceGuid, ProjectGuid);
                    temp.FunctionEnable = 1;

                    temp.LoopID = i;
                    // Sixteen buttons per page: buttons 1–16 are on page 0, and button 17 starts
                    // page 1.
                    temp.PageID = Convert.ToByte((i - 1) / 16);
                    myButtonList.Add(temp);

                    // Fills Mode and bytTargetType, which the mode test below relies on.
                    if (!this.ReadChannelPropetieValue(temp, 4, 1))
                        return false;

                    //恢复出厂设置时不读目标控制
                    if (!isReadDefaultConfig)
                    {
                        byte TargetCount;
                        sndBuf = new byte[4];
                        //清空原有的按键目标控制集合
                        temp.KeyTargets.Clear();
                        //获取模式,如场景模式和发送模式,就跳过读取目标控制
                        sndBuf = new byte[4];
                        sndBuf[0] = 4;
                        sndBuf[1] = 1;
                        sndBuf[2] = (byte)temp.LoopID;
                        sndBuf[3] = 7;
                        byte[] TargetType = null;
                        if (temp.Mode == 0 || temp.Mode == 255)
                        {
                            // Progress runs from 30 to 40 across the buttons. For example, button
                            // 4 of 8 gives 30 + 40/8 = 35 with integer division.
                            OnProcess(30 + 10 * i / ButtonCount);
                            continue;
                        }

                        // In the property 7 reply, byte 29 holds the target count, and from byte
                        // 30 one bit per target marks which slots are in use.
                        if (HDLUDP.AddBufToSndList(ref sndBuf, 0x2F02, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, 4, 1, sndBuf[2], sndBuf[3]))
                        {
                            TargetCount = sndBuf[29];
                            // Rounds up to whole bytes: 10 targets give 10/8 = 1, plus 1 for the
                            // remainder, so 2 bytes.
                            byte Arrclen = (byte)(TargetCount / 8);
                            if (TargetCount % 8 != 0)
                                Arrclen++;
                            TargetType = new byte[Arrclen];
                            // The copy is clamped to the bytes actually received; any bytes not
                            // received stay zero and so read as unused slots.
                            Array.Copy(sndBuf, 30, TargetType, 0, Math.Min(TargetType.Length, Math.Max(0, sndBuf.Length - 30)));
                            CommonFunction.TimeBetwnNext(50, this);
                        }
                        else
                            return false;

                        for (int k = 1; k <= TargetCount; k++)
                        {
                            // Target k maps to byte (k-1)/8, bit (k-1)%8, so target 10 is byte 1,
                            // bit 1. Only set bits lead to a 0xE000 request.
                            if (CommonFunction.GetBit(TargetType[(k - 1) / 8], (k - 1) % 8) == 1)
                            {
                                sndBuf = new byte[2];
                                sndBuf[0] = (byte)temp.LoopID;
                                sndBuf[1] = (byte)k;

                                // Passes true in the seventh argument when DeviceType is in
                                // CsConst.minAllWirelessDeviceType. The reply gives the type at
                                // byte 27, the subnet and device at 28–29, and four parameters at
                                // 30–33.
                                if (HDLUDP.AddBufToSndList(ref sndBuf, 0xE000, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndBuf[0], sndBuf[1]))
                                {
                                    ControlTargets mTargets = new ControlTargets(this.ProjectGuid, temp.FunctionGuid);
                                    mTargets.KeyID = (byte)temp.LoopID;
                                    mTargets.ID = (byte)k;
                                    mTargets.Type = sndBuf[27];
                                    mTargets.SetSubnetIDAndDeviceID(sndBuf[28], sndBuf[29]);
                                    mTargets.Param1 = sndBuf[30];
                                    mTargets.Param2 = sndBuf[31];
                                    mTargets.Param3 = sndBuf[32];
                                    mTargets.Param4 = sndBuf[33];

                                    if (mTargets.Type == 0x76)//0x76是多媒体播放源控制
                                    {
                                        sndBuf = new byte[2];
                                        sndBuf[0] = (byte)temp.LoopID;
                                        sndBuf[1] = (byte)k;

                                        // Reads three extra bytes for this target type with
                                        // 0xE0A0. If that read fails, the target is still kept,
                                        // just without them.
                                        if (HDLUDP.AddBufToSndList(ref sndBuf, 0xE0A0, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndBuf[0], sndBuf[1]))
                                        {
                                            mTargets.ExtendParams.Clear();
                                            mTargets.ExtendParams.Add(sndBuf[27]);
                                            mTargets.ExtendParams.Add(sndBuf[28]);
                                            mTargets.ExtendParams.Add(sndBuf[29]);
                                            mTargets.isSaveExtendParams = false;
                                        }
                                    }

                                    temp.KeyTargets.Add(mTargets);

                                }
                                else
                                    return false;
                            }
                        }

                    }


                    OnProcess(30 + 10 * i / ButtonCount);
                }//for

            }
            // Runs for every page index, including when the button block above was skipped.
            if (!ReadDeviceRemarkAddSetReadPages(PageIndex, false))//读取备注
                return false;

            #endregion

            OnProcess(100);

            return true;
        }


        /// <summary>
        /// 读取面板上各个按键的属性值
        /// </summary>
        /// <param name="temp"></param>
        /// <param name="LargeType"></param>
        /// <param name="SmallType"></param>
        /// <returns></returns>
        public bool ReadChannelPropetieValue(FunctionBasic temp, byte LargeType, byte SmallType)
        {
            byte[] sndBuf = new byte[4];
            sndBuf[0] = LargeType;
            sndBuf[1] = SmallType;
            sndBuf[2] = (byte)temp.LoopID;

            // Only ButtonBasic instances are read; any other FunctionBasic returns true without
            // sending anything.
            if (temp is ButtonBasic)
            {
                ButtonBasic mButton = (ButtonBasic)temp;

                sndBuf = new byte[4];
                sndBuf[0] = LargeType;
                sndBuf[1] = SmallType;
                sndBuf[2] = (byte)temp.LoopID;
                sndBuf[3] = 10;
                // Property 10 is read first because it fills Mode and bytTargetType, which decide
                // the reads that follow.
                if (!ReadInfo(temp, sndBuf, LargeType, SmallType, 10))
                {
                    return false;
                }
                // Modes 0 and 255 skip the name read and the remark read.
                if (mButton.Mode != 0 && mButton.Mode != 255)
                {
                    sndBuf[0] = LargeType;
                    sndBuf[1] = SmallType;
                    sndBuf[2] = (byte)temp.LoopID;
                    sndBuf[3] = 0;
                    if (!ReadInfo(temp, sndBuf, LargeType, SmallType, 0))
                    {
                        return false;
                    }

                    // Property 12 is read only for the first button of each 16-button page (LoopID
                    // 1, 17, 33, …).
                    if (temp.LoopID % 16 == 1)
                    {
                        sndBuf = new byte[4];
                        sndBuf[0] = LargeType;
                        sndBuf[1] = SmallType;
                        sndBuf[2] = (byte)temp.LoopID;
                        sndBuf[3] = 12;
                        if (!ReadInfo(temp, sndBuf, LargeType, SmallType, 12))
                        {
                            return false;
                        }
                    }
                }

                ////读取LED图标样式 和 延时开关
                if (RemoteControlPanelDeviceTypeList.RENVETORemoteControlPanelWithColorTempRangeSetting.Contains(DeviceType) || RemoteControlPanelDeviceTypeList.RENVETORemoteControlPanelWithColorTempRangeSettingAndSpecialTarget.Contains(DeviceType))
                {
                    // Only the listed color-temperature models read these: delays (16) for target
                    // types 7 and 8, and the icon ID (17) for type 8 only.
                    if (mButton.bytTargetType == 8 || mButton.bytTargetType == 7)
                    {
                        sndBuf = new byte[4];
                        sndBuf[0] = LargeType;
                        sndBuf[1] = SmallType;
                        sndBuf[2] = (byte)temp.LoopID;
                        sndBuf[3] = 16;
                        if (!ReadInfo(temp, sndBuf, LargeType, SmallType, 16))
                        {
                            return false;
                        }
                    }
                    if (mButton.bytTargetType == 8)
                    {
                        sndBuf = new byte[4];
                        sndBuf[0] = LargeType;
                        sndBuf[1] = SmallType;
                        sndBuf[2] = (byte)temp.LoopID;
                        sndBuf[3] = 17;
                        if (!ReadInfo(temp, sndBuf, LargeType, SmallType, 17))
                        {
                            return false;
                        }
                    }
                }
            }


            return true;
        }


        /// <summary>
        /// 读具体信息
        /// </summary>
        /// <returns></returns>
        public bool ReadInfo(FunctionBasic temp, byte[] arayTmp, byte bytLargeType, byte bytSmallType, byte bytPropertieType)
        {

            // Sends a 0x2F02 read with the four header bytes as the reply match. On success the
            // reply replaces arayTmp, and its data starts at byte 29. Each parsed value clears the
            // matching isSave flag, so values fresh from the device are not treated as pending
            // writes.
            if (HDLUDP.AddBufToSndList(ref arayTmp, 0x2F02, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, arayTmp[0], arayTmp[1], arayTmp[2], arayTmp[3]))
            {
                if (temp != null)
                {
                    if (temp is ButtonBasic)
                    {
                        ButtonBasic mButtonBasic = (ButtonBasic)temp;

                        if (bytPropertieType == 0)//获取按键名称
                        {
                            mButtonBasic.isSaveName = false;
                            byte[] NameByte = new byte[20];
                            Array.Copy(arayTmp, 29, NameByte, 0, NameByte.Length);
                            // Twenty bytes all equal to 255 mean the name is unset and give an
                            // empty string. Otherwise the bytes are decoded as UTF-8 with
                            // whitespace and NULs trimmed.
                            if (CommonFunction.isArrayAll255(NameByte))
                            {
                                mButtonBasic.Name = "";
                            }
                            else
                            {
                                mButtonBasic.Name = Encoding.UTF8.GetString(NameByte).Trim().TrimStart('\0').TrimEnd('\0');
                            }
                        }
                        else if (bytPropertieType == 8)//获取图标类型
                        {
                            mButtonBasic.IconType = arayTmp[29];
                            mButtonBasic.isSaveMetalPanleIconType = false;
                        }
                        else if (bytPropertieType == 1)//获取按键模式
                        {
                            mButtonBasic.isSaveChannelPropertie = false;
                            mButtonBasic.Mode = arayTmp[29];
                        }
                        else if (bytPropertieType == 10)//按键模式 + 模块地址 + 面板地址
                        {
                            mButtonBasic.isSaveDalviTixPanelSetting = false;
                            mButtonBasic.bytModuleAddr = arayTmp[29];
                            mButtonBasic.bytPanelAddr = arayTmp[30];
                            mButtonBasic.Mode = arayTmp[31];

                            mButtonBasic.bytTargetType = arayTmp[32];
                            mButtonBasic.bytKnobOrAutoAdjust = arayTmp[33];
                            mButtonBasic.bytCycleCount = arayTmp[34];
                        }
                        else if (bytPropertieType == 16)
                        {
                            // Big-endian 16-bit values: bytes 1 and 44 give 1*256 + 44 = 300.
                            mButtonBasic.Delay = arayTmp[29] * 256 + arayTmp[30];
                            mButtonBasic.OFFDelay = arayTmp[31] * 256 + arayTmp[32];
                            mButtonBasic.isSaveONDelay = false;
                        }
                        else if (bytPropertieType == 17)
                        {
                            mButtonBasic.IconID = arayTmp[29];
                            // Values above 1 fall back to 0, so IconID is always 0 or 1 after a
                            // read.
                            if (mButtonBasic.IconID > 1)
                            {
                                mButtonBasic.IconID = 0;
                            }
                            mButtonBasic.isSaveIconType = false;
                        }
                        else if (bytPropertieType == 12)//获取按键其他备注
                        {
                            mButtonBasic.isSaveOtherRemark = false;
                            byte[] NameByte = new byte[20];
                            Array.Copy(arayTmp, 29, NameByte, 0, NameByte.Length);
                            if (CommonFunction.isArrayAll255(NameByte))
                            {
                                mButtonBasic.OtherRemark = "";
                            }
                            else
                            {
                                mButtonBasic.OtherRemark = Encoding.UTF8.GetString(NameByte).Trim().TrimStart('\0').TrimEnd('\0');
                            }
                        }
                    }
                }
                // A short pause before the next request; it is skipped when the request fails.
                CommonFunction.TimeBetwnNext(10, this);

            }
            else
                return false;

            return true;
        }

        public bool ReadTypeMaxChannelCount()
        {
            // Two random bytes, each from 0 to 254, form the 0xE548 request payload.
            Random r = new Random();
            int rInt = r.Next(255);
            int rInt1 = r.Next(255);

            byte[] sndBuf = new byte[] { (byte)rInt, (byte)rInt1 };
            if (HDLUDP.AddBufToSndList(ref sndBuf, 0xE548, SubnetID, DeviceID, false, true, false, DeviceIP, this))
            {
                // During a default-config read the reply is not parsed, and 128 buttons are
                // assumed.
                if (isReadDefaultConfig)//恢复出厂设置时根据类型获取最大回路数
                {
                    ButtonCount = 128;
                }
                else
                {
                    // The payload length is byte 16 minus 33, clamped to what follows byte 47. For
                    // example, byte 16 = 39 gives 6 bytes, which is two triples.
                    int ackLength = sndBuf.Length > 16 ? sndBuf[16] - 33 : 0;
                    ackLength = Math.Max(0, Math.Min(ackLength, sndBuf.Length - 47));
                    byte[] ackBuf = new byte[ackLength];
                    Array.Copy(sndBuf, 47, ackBuf, 0, ackBuf.Length);
                    // Each triple is (large type, small type, count). The last triple with 4, 1
                    // sets ButtonCount; if none matches, ButtonCount keeps its previous value.
                    for (int i = 0; i < ackBuf.Length / 3; i++)
                    {
                        if (ackBuf[i * 3] == 4 && ackBuf[i * 3 + 1] == 1)
                            this.ButtonCount = ackBuf[i * 3 + 2];
                    }
                    CommonFunction.TimeBetwnNext(10, this);
                }
            }
            else
                return false;

            return true;
        }

        /// <summary>
        /// 保存面板上所有信息
        /// </summary>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            if (!base.SaveDeviceBasciCommonConfig(PageIndex))
                return false;

            OnProcess(1);

            // Saves each button's properties and then its targets, in list order. The first
            // failure stops the save and leaves isDeviceInfoChanged set.
            for (byte i = 1; i <= this.myButtonList.Count; i++)
            {
                if (!this.SaveChannelPropertieValue(myButtonList[i - 1], 4, 1, PageIndex))
                    return false;
                if (!myButtonList[i - 1].SaveTargets(this, PageIndex))
                    return false;
                // Progress moves from 40 toward 50 as the buttons are saved.
                OnProcess(40 + 10 * i / myButtonList.Count);
            }

            // Cleared only after every button has saved successfully.
            isDeviceInfoChanged = false;

            OnProcess(100);
            return true;
        }

        /// <summary>
        /// 保存面板上各个按键的属性值
        /// </summary>
        /// <param name="temp"></param>
        /// <param name="LargeType"></param>
        /// <param name="SmallType"></param>
        /// <returns></returns>
        public bool SaveChannelPropertieValue(FunctionBasic temp, byte LargeType, byte SmallType, DeviceReadPageDefine PageIndex)
        {
            // Each block writes when PageIndex is AllInfo or when its own dirty flag is set; any
            // other page index writes only the dirty properties.
            byte[] sndBuf = null;

            if (temp != null)
            {
                if (temp is ButtonBasic)
                {
                    ButtonBasic mButton = (ButtonBasic)temp;

                    if (PageIndex == DeviceReadPageDefine.AllInfo || mButton.isSaveChannelPropertie)
                    {
                        //设置按键模式
                        sndBuf = new byte[5];
                        sndBuf[0] = LargeType;
                        sndBuf[1] = SmallType;
                        sndBuf[2] = (byte)temp.LoopID;
                        sndBuf[3] = 1;
                        sndBuf[4] = mButton.FunctionEnable;
                        // The mode write normally sends FunctionEnable; device types in
                        // TorrivioMutiFunctionDeviceWithSceneMode send Mode instead.
                        if (TorrivioMultiFunctionDeviceTypeList.TorrivioMutiFunctionDeviceWithSceneMode.Contains(DeviceType))
                        {
                            sndBuf[4] = mButton.Mode;
                        }
                        if (!SaveInfo(temp, sndBuf, LargeType, SmallType, 1))
                        {
                            return false;
                        }
                    }
                    if (PageIndex == DeviceReadPageDefine.AllInfo || mButton.isSaveName)
                    {

                        ////设置按键名称
                        sndBuf = new byte[24];
                        sndBuf[0] = LargeType;
                        sndBuf[1] = SmallType;
                        sndBuf[2] = (byte)temp.LoopID;
                        sndBuf[3] = 0;
                        // The UTF-8 name is zero-padded to 20 bytes or cut at 20 bytes; a 25-byte
                        // name keeps only its first 20.
                        byte[] NameByte = Encoding.UTF8.GetBytes(mButton.Name);
                        if (NameByte.Length > 20)
                            Array.Copy(NameByte, 0, sndBuf, 4, 20);
                        else
                        {
                            Array.Copy(NameByte, 0, sndBuf, 4, NameByte.Length);
                        }
                        if (!SaveInfo(temp, sndBuf, LargeType, SmallType, 0))
                        {
                            return false;
                        }
                    }
                    if (PageIndex == DeviceReadPageDefine.AllInfo || mButton.isSaveOtherRemark)
                    {
                        // Skipped when the panel lacks property 12 or the remark is null; in that
                        // case the dirty flag stays set.
                        if (isHaveOtherRemark && mButton.OtherRemark != null)
                        {

                            ////设置按键其他备注
                            sndBuf = new byte[24];
                            sndBuf[0] = LargeType;
                            sndBuf[1] = SmallType;
                            sndBuf[2] = (byte)temp.LoopID;
                            sndBuf[3] = 12;
                            byte[] NameByte = Encoding.UTF8.GetBytes(mButton.OtherRemark);
                            if (NameByte.Length > 20)
                                Array.Copy(NameByte, 0, sndBuf, 4, 20);
                            else
                            {
                                Array.Copy(NameByte, 0, sndBuf, 4, NameByte.Length);
                            }
                            if (!SaveInfo(temp, sndBuf, LargeType, SmallType, 12))
                            {
                                return false;
                            }
                        }


                    }
                    if (PageIndex == DeviceReadPageDefine.AllInfo || mButton.isSaveDalviTixPanelSetting)
                    {
                        ////写按键:模块地址1+面板地址1+按键模式1+智能设备类型1+旋钮或自行调节1+循环次数1共计6个字节

                        sndBuf = new byte[10];
                        sndBuf[0] = LargeType;
                        sndBuf[1] = SmallType;
                        sndBuf[2] = (byte)temp.LoopID;
                        sndBuf[3] = 10;
                        sndBuf[4] = (byte)mButton.bytModuleAddr;
                        sndBuf[5] = (byte)mButton.bytPanelAddr;
                        sndBuf[6] = mButton.Mode;
                        sndBuf[7] = (byte)mButton.bytTargetType;
                        sndBuf[8] = (byte)mButton.bytKnobOrAutoAdjust;
                        sndBuf[9] = (byte)mButton.bytCycleCount;


                        if (!SaveInfo(temp, sndBuf, LargeType, SmallType, 10))
                            return false;
                    }

                    ////设置按键LED样式及延时开关时间
                    if (RemoteControlPanelDeviceTypeList.RENVETORemoteControlPanelWithColorTempRangeSettingAndSpecialTarget.Contains(DeviceType) || RemoteControlPanelDeviceTypeList.RENVETORemoteControlPanelWithColorTempRangeSetting.Contains(DeviceType))
                    {
                        if (mButton.bytTargetType == 8 || mButton.bytTargetType == 7)
                        {
                            if (PageIndex == DeviceReadPageDefine.AllInfo || mButton.isSaveONDelay)
                            {
                                sndBuf = new byte[8];
                                sndBuf[0] = LargeType;
                                sndBuf[1] = SmallType;
                                sndBuf[2] = (byte)temp.LoopID;
                                sndBuf[3] = 16;
                                // Big-endian split that matches the read; a Delay of 300 is sent
                                // as 1 and 44.
                                sndBuf[4] = (byte)(mButton.Delay / 256);
                                sndBuf[5] = (byte)(mButton.Delay % 256);
                                sndBuf[6] = (byte)(mButton.OFFDelay / 256);
                                sndBuf[7] = (byte)(mButton.OFFDelay % 256);
                                if (!SaveInfo(temp, sndBuf, LargeType, SmallType, 16))
                                    return false;
                            }

                        }
                        if (mButton.bytTargetType == 8)
                        {
                            if (PageIndex == DeviceReadPageDefine.AllInfo || mButton.isSaveIconType)
                            {
                                sndBuf = new byte[5];
                                sndBuf[0] = LargeType;
                                sndBuf[1] = SmallType;
                                sndBuf[2] = (byte)temp.LoopID;
                                sndBuf[3] = 17;
                                sndBuf[4] = mButton.IconID;
                                if (!SaveInfo(temp, sndBuf, LargeType, SmallType, 17))
                                    return false;
                            }

                        }
                    }


                }
            }

            return true;
        }


        public bool SaveInfo(FunctionBasic temp, byte[] arayTmp, byte bytLargeType, byte bytSmallType, byte bytPropertieType)
        {

            // Sends a 0x2F04 write with the header bytes as the reply match. After it is
            // acknowledged, it clears the dirty flag for the property just written and pauses
            // before the next request.
            if (HDLUDP.AddBufToSndList(ref arayTmp, 0x2F04, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, arayTmp[0], arayTmp[1], arayTmp[2], arayTmp[3]))
            {
                if (temp != null)
                {
                    if (temp is ButtonBasic)
                    {
                        ButtonBasic mButtonBasic = (ButtonBasic)temp;
                        if (bytPropertieType == 1)//保存按键模式
                        {
                            mButtonBasic.isSaveChannelPropertie = false;
                        }
                        else if (bytPropertieType == 0)//保存按键名称
                        {
                            mButtonBasic.isSaveName = false;
                        }
                        else if (bytPropertieType == 10)
                        {
                            mButtonBasic.isSaveDalviTixPanelSetting = false;
                        }
                        else if (bytPropertieType == 16)
                        {
                            mButtonBasic.isSaveONDelay = false;
                        }
                        else if (bytPropertieType == 17)
                        {
                            mButtonBasic.isSaveIconType = false;
                        }
                        else if (bytPropertieType == 12)//保存按键其他备注
                        {
                            mButtonBasic.isSaveOtherRemark = false;
                        }
                    }
                }
                CommonFunction.TimeBetwnNext(20, this);

            }
            else
                return false;

            return true;
        }
    }
}
