/*
 * Reads and writes panel settings over HDLUDP: per-button mutex and link bytes, the driving base's
 * channel list and remarks, wireless base protection, base slot connection and structure data,
 * base temperature sensors, and DLP page icons. Each exchange goes through HDLUDP.AddBufToSndList
 * with a request buffer passed by ref, and on success the same variable is then indexed as the
 * device's reply, with payload fields read from index 25 onward and a layout byte at 16. The
 * device type, checked against the type lists, picks opcodes, reply layouts and which steps run at
 * all. Read methods fill the shared lists and fields (myButtonList, myLightDimmerList,
 * myBaseConnectInfo, myBaseTemperatureInfo, myIconInfo) and clear their isSave flags, while save
 * methods send values back, all of them for Page_All or only those with an isSave flag set.
 * ReadBaseInfo and SaveBaseInfo run the base steps in a fixed order and report progress through
 * OnProcess as offsets from their Process argument.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using static DeviceCommon.CommonFunction;

namespace DeviceCommon
{
    public partial class PanelBasic : LightDeviceBasic
    {
        /// <summary>
        /// Reads one mutex byte per button into myButtonList. Newer enviro panels send a 3-byte
        /// request of LihgtType, 0 and ButtonSum under a different opcode, and their values start
        /// at reply byte 28; other panels send no payload and their values start at 25. Example: on
        /// an older panel, button index 2 takes reply byte 27. Returns false only if the exchange
        /// fails, leaving the buttons untouched.
        /// </summary>
        public bool ReadButtonMutex()
        {
            byte[] sndArray = null;
            int op = 0xe320;
            if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
            {
                sndArray = new byte[3] { LihgtType, 0, ButtonSum };
                op = 0x19a6;
            }
            // On success sndArray now holds the reply, so the indexes below read from it and it
            // has to reach the offset of the last button.
            if (HDLUDP.AddBufToSndList(ref sndArray, op, SubnetID, DeviceID, false
    , true
    , CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                for (int i = 0; i < myButtonList.Count; i++)
                {
                    if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
                    {
                        myButtonList[i].Mutex = sndArray[28 + i];
                    }
                    else
                    {
                        myButtonList[i].Mutex = sndArray[25 + i];
                    }
                }
                TimeBetwnNext(10, this);
            }
            else
            {
                return false;
            }
            // The buttons now match the device, so no mutex save is pending.
            isSaveButtonMutex = false;
            sndArray = null;
            return true;
        }
        
        /// <summary>
        /// Writes the mutex bytes back in the same per-panel layout that ReadButtonMutex uses.
        /// Newer enviro panels get a header of LihgtType, a zero byte and ButtonSum before the
        /// values, so 4 buttons give a 7-byte payload with values at 3 to 6; other panels get only
        /// the values, one byte per button in list order.
        /// </summary>
        public bool SaveButtonMutex()
        {
            var sndArray = new byte[myButtonList.Count];
            int op = 0xe322;
            if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
            {
                op = 0x19a8;
                sndArray = new byte[myButtonList.Count+3];
                sndArray[0] = LihgtType;
                sndArray[2] = ButtonSum;
                for (int i = 0; i < myButtonList.Count; i++)
                {
                    sndArray[3 + i] = myButtonList[i].Mutex;
                }
            }
            else
            {

                for (int i = 0; i < myButtonList.Count; i++)
                {
                    sndArray[i] = myButtonList[i].Mutex;
                }
            }

            if (HDLUDP.AddBufToSndList(ref sndArray, op, SubnetID, DeviceID, false
    , true
    , CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                TimeBetwnNext(50, this);
            }
            else
            {
                return false;
            }
            // Cleared only after the device accepted the write, so a failed save stays pending.
            isSaveButtonMutex = false;
            sndArray = null;
            return true;
        }

        /// <summary>
        /// Reads one link byte per button with no request payload; button i takes reply byte 25 +
        /// i, the same layout that older panels use for mutex.
        /// </summary>
        public bool ReadButtonLink()
        {
            byte[] sndArray = null;
            int op = 0xe148;
            if (HDLUDP.AddBufToSndList(ref sndArray, op, SubnetID, DeviceID, false
    , true
    , CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                for (int i = 0; i < myButtonList.Count; i++)
                {

                    myButtonList[i].Link = sndArray[25 + i];
                }
                TimeBetwnNext(10, this);
            }
            else
            {
                return false;
            }
            isSaveButtonLink = false;
            sndArray = null;
            return true;
        }
        
        /// <summary>
        /// Sends the link bytes in button order, one byte per button, and clears isSaveButtonLink
        /// only when the exchange succeeds.
        /// </summary>
        public bool SaveButtonLink()
        {
            var sndArray = new byte[myButtonList.Count];
            int op = 0xe14a;
            for (int i = 0; i < myButtonList.Count; i++)
            {
                sndArray[i] = myButtonList[i].Link;
            }
            if (HDLUDP.AddBufToSndList(ref sndArray, op, SubnetID, DeviceID, false
    , true
    , CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                TimeBetwnNext(50, this);
            }
            else
            {
                return false;
            }
            isSaveButtonLink = false;
            sndArray = null;
            return true;
        }

        /// <summary>
        /// Works out how many light channels the panel drives, makes sure myLightDimmerList has an
        /// entry for each LoopID from 1 to that count, and, when isReadRemark is true, reads each
        /// channel's remark through ReadChannelRemark. The count comes first from the type lists,
        /// then from the driving base for types in mintPanelModelFromE549Data, then, for
        /// online-searched new WIFI panels, from the base structure reply. Channels already in the
        /// list are reused by LoopID, and entries above the count are left in place.
        /// </summary>
        public bool ReadDimmerChannelRemark(bool isReadRemark = true)
        {
            byte[] sndArray = null;
            // Only the first matching list in the chain below applies; types in none of the lists
            // keep 3.
            int sum = 3;
            //面板灯默认3通道
            if (NormalPanelDeviceTypeList.NormalNewWIFIPanelDeviceType.Contains(DeviceType))
            {
                sum = 12;
            }
            else if (NormalPanelDeviceTypeList.minPanelWith3RelayChnDeviceType.Contains(DeviceType))
            {
                sum = 3;
            }
            else if (NormalPanelDeviceTypeList.minPanelWith2DimmerChnDeviceType.Contains(DeviceType))
            {
                sum = 2;
            }
            else if (NormalPanelDeviceTypeList.minPanelWith4RelayChnDeviceType.Contains(DeviceType))
            {
                sum = 4;
            }

            //灯控类型 转读取驱动基座的通道数
            if (NormalPanelDeviceTypeList.mintPanelModelFromE549Data.Contains(DeviceType))
            {
                // A cached base channel count is used as it stands; only a zero count triggers a
                // query with payload 1, 1.
                if (bytBaseChannelCount != 0)
                {
                    sum = bytBaseChannelCount;
                }
                else
                {
                    sndArray = new byte[2] { 0x01, 0x01 };
                    if (HDLUDP.AddBufToSndList(ref sndArray, 0xe548, SubnetID, DeviceID, false
    , true
    , CsConst.minAllWirelessDeviceType.Contains(DeviceType)
    , DeviceIP, this))
                    {
                        // CheckPanelBaseInfo stores the base's channel count in
                        // bytBaseChannelCount; if the reply has no matching entry the count stays
                        // 0 and the loop below adds no channels. If the query fails, sum keeps the
                        // value chosen from the type lists.
                        CheckPanelBaseInfo(sndArray);
                        sum = bytBaseChannelCount;
                    }
                }
            }

            if (isReadRemark)
            {
                if (NormalPanelDeviceTypeList.NormalNewWIFIPanelDeviceType.Contains(DeviceType))
                {
                    //获取设备,面板内置灯控、窗帘
                    if (HDLUDP.AddBufToSndList(ref sndArray, 0xe470, SubnetID, DeviceID, false
            , true
            , CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        //16右移8位为内置属性
                        //"业态扩展类型 置1，窗帘项目为1。16位处理 默认为0
                        //窗帘类型:
                        //关联地址:4*2=8
                        //关联启止:4*2=8
                        //灯光类型:
                        //关联地址:4*2=8
                        //总47位
                        //"
                        if (DeviceAddType == CommonEnum.DeviceAddType.OnlineSearch)
                        {
                            // Only online-searched devices take the count from this reply. The
                            // count is the sum of four per-slot channel-count bytes spaced four
                            // apart, the same bytes ReadBaseInfo reads as ChannelCount for each
                            // base slot. Byte 16 picks the positions: 29 or more gives 28, 32, 36
                            // and 40, and smaller values give 27, 31, 35 and 39. Example: slots
                            // holding 2, 1, 0 and 0 channels give sum 3.
                            sum = sndArray[28] + sndArray[31] + sndArray[35] + sndArray[39];
                            //20191120新增后，量产的会添加
                            if (sndArray[16] >= 29)
                            {
                                sum = sndArray[28] + sndArray[32] + sndArray[36] + sndArray[40];
                            }
                            else
                            {
                                sum = sndArray[27] + sndArray[31] + sndArray[35] + sndArray[39];
                            }
                            //基座内部切换，耗时 dlt645为准
                            TimeBetwnNext(10, this);
                        }
                    }
                }

            }

            // LoopIDs are 1-based; each missing one gets a LightRelay for relay-base panel types
            // and a LightDimmer otherwise, tied to this device's DeviceGuid and ProjectGuid.
            for (byte iNo = 1; iNo <= sum; iNo++)
            {
                LightBasic tmp = null;
                if (myLightDimmerList.Count > 0 && myLightDimmerList.Where(p => p.LoopID == iNo).Count() > 0)
                {
                    tmp = myLightDimmerList.Where(p => p.LoopID == iNo).FirstOrDefault();
                }
                else
                {
                    if (NormalPanelDeviceTypeList.NormalPanelWithRelayBaseDevice.Contains(DeviceType))
                    {
                        tmp = new LightRelay(DeviceGuid, ProjectGuid);
                    }
                    else
                    {
                        tmp = new LightDimmer(DeviceGuid, ProjectGuid);
                    }
                    tmp.LoopID = iNo;
                    myLightDimmerList.Add(tmp);
                }
                // A failed remark read stops the loop and returns false; channels created so far
                // stay in the list.
                if (isReadRemark)
                    if (!ReadChannelRemark(tmp)) return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the settings of the base behind a WIFI or wired-base panel; other device types
        /// return true with no exchange. Order: wireless protection (WIFI only), channel list and
        /// remarks, dimmer limits or relay delays, then for WIFI panels the four base slots'
        /// connection, MAC, type and channel count, followed by the base temperature sensors. A
        /// failed channel, limit or delay read returns false, while failed protection, connection
        /// or structure requests are passed over. OnProcess reports Process + 1 to Process + 4 as
        /// the steps finish.
        /// </summary>
        public bool ReadBaseInfo(byte Process)
        {
            if (NormalPanelDeviceTypeList.NormalWIFIPanelDeviceType.Contains(DeviceType)
                || NormalPanelDeviceTypeList.minPanelWithBaseWiredDeviceType.Contains(DeviceType))
            {
                byte[] sndArray = null;
                if (NormalPanelDeviceTypeList.NormalWIFIPanelDeviceType.Contains(DeviceType))
                {
                    //温度保护,无线调光无记忆
                    if (isHaveWirelessBaseProtection || myLightDimmerList.Count == 0)
                    {
                        if (HDLUDP.AddBufToSndList(ref sndArray, 0x1988, SubnetID, DeviceID, false
                , true
                , CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            // With isReadDefaultConfig the reply values are not used: both
                            // features are marked present and the protection value is set to 80.
                            if (isReadDefaultConfig)
                            {
                                isHaveWirelessBaseProtection = true;
                                isHaveWirelessBaseDimmingMemory = true;
                                WirelessBaseProtectionTemp = 80;
                            }
                            else
                            {
                                isHaveWirelessBaseProtection = true;
                                // A byte 16 of 13 or more marks dimming memory as supported; below
                                // that the flag keeps its previous value.
                                if (sndArray[16] >= 13)
                                    isHaveWirelessBaseDimmingMemory = true;

                                WirelessBaseProtectionTemp = sndArray[25];
                                WirelessBaseDimmingMemory = sndArray[26];
                                isSaveWirelessBaseProtection = false;
                                // Out-of-range values are replaced and flagged so that
                                // SaveBaseInfo writes them even for a partial page: a protection
                                // value of 45 or 120 becomes 60, and a memory byte above 1 becomes
                                // 0.
                                if (WirelessBaseProtectionTemp > 100 || WirelessBaseProtectionTemp < 60)
                                {
                                    WirelessBaseProtectionTemp = 60;
                                    isSaveWirelessBaseProtection = true;
                                }
                                if (WirelessBaseDimmingMemory > 1)
                                {
                                    WirelessBaseDimmingMemory = 0;
                                    isSaveWirelessBaseProtection = true;
                                }

                                TimeBetwnNext(10, this);
                            }


                        }
                        else
                        {
                            // SaveBaseInfo skips the protection write while this is false.
                            isHaveWirelessBaseProtection = false;
                        }
                    }
                }

                if (!ReadDimmerChannelRemark())
                    return false;

                OnProcess(Process + 1);
                // Dimmer limits apply to WIFI panels and dimmer-base panels, and the two delays
                // apply to relay-base panels; a type in both groups runs both.
                if (NormalPanelDeviceTypeList.NormalWIFIPanelDeviceType.Contains(DeviceType) || NormalPanelDeviceTypeList.NormalPanelWithDimmerBaseDevice.Contains(DeviceType))
                {
                    if (!ReadMinimum())
                        return false;
                    if (!ReadMaxLevel())
                        return false;
                    if (!ReadMaxLimit())
                        return false;
                }

                if (NormalPanelDeviceTypeList.NormalPanelWithRelayBaseDevice.Contains(DeviceType))
                {
                    if (!ReadOnDelay())
                        return false;

                    if (!ReadProtectDelay())
                        return false;
                }

                OnProcess(Process + 2);


                if (NormalPanelDeviceTypeList.NormalWIFIPanelDeviceType.Contains(DeviceType))
                {
                    // Slots 1 to 4 are created before any reply is parsed, because the loops below
                    // take the entry for each ID with FirstOrDefault and use it directly.
                    for (byte iNo = 1; iNo <= 4; iNo++)
                    {
                        BaseConnectInfo tmp = null;
                        if (myBaseConnectInfo.Count > 0 && myBaseConnectInfo.Where(p => p.ID == iNo).Count() > 0)
                        {
                            tmp = myBaseConnectInfo.Where(p => p.ID == iNo).FirstOrDefault();
                        }
                        else
                        {
                            tmp = new BaseConnectInfo();
                            tmp.ID = iNo;
                            myBaseConnectInfo.Add(tmp);
                        }
                    }
                    sndArray = null;
                    if (HDLUDP.AddBufToSndList(ref sndArray, 0x1994, SubnetID, DeviceID, false
    , true
    , CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        // Each slot owns a 6-byte group starting at 25 + (iNo - 1) * 6. The MAC
                        // text uses bytes 1 to 5 of the group, each formatted with ToString("X"),
                        // passed to AddLeftZero with width 2 and joined with dots, so slot 2 uses
                        // bytes 32 to 36.
                        for (byte iNo = 1; iNo <= 4; iNo++)
                        {
                            BaseConnectInfo tmp = myBaseConnectInfo.Where(p => p.ID == iNo).FirstOrDefault();
                            // Connection flags sit at bytes 49 to 52, one per slot; a value other
                            // than 1 leaves isConnected as it was instead of clearing it.
                            if (sndArray[49 + iNo - 1] == 0x01)
                            {
                                tmp.isConnected = true;
                            }
                            //mac地址
                            tmp.MAC = AddLeftZero(sndArray[(25) + (iNo - 1) * 6 + 1].ToString("X"), 2) + "." + AddLeftZero(sndArray[(25) + (iNo - 1) * 6 + 2].ToString("X"), 2) + "." +
                                AddLeftZero(sndArray[(25) + (iNo - 1) * 6 + 3].ToString("X"), 2) + "." + AddLeftZero(sndArray[(25) + (iNo - 1) * 6 + 4].ToString("X"), 2) + "." +
                                AddLeftZero(sndArray[(25) + (iNo - 1) * 6 + 5].ToString("X"), 2);
                            TimeBetwnNext(10, this);
                        }
                    }

                    OnProcess(Process + 3);

                    //基座结构信息
                    sndArray = null;
                    if (HDLUDP.AddBufToSndList(ref sndArray, 0xe470, SubnetID, DeviceID, false
    , true
    , CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        // A byte 16 of 29 or more shifts the slot table one byte to the right.
                        // Each slot has 4 bytes, with the type code at StartIndex + (iNo - 1) * 4
                        // + 1 and the channel count at + 2; with StartIndex 26, slot 3 reads its
                        // type at 35 and its count at 36.
                        int StartIndex = 25;
                        if (sndArray[16] >= 29)
                            StartIndex = 26;

                        for (byte iNo = 1; iNo <= 4; iNo++)
                        {
                            BaseConnectInfo tmp = myBaseConnectInfo.Where(p => p.ID == iNo).FirstOrDefault();
                            // Codes 1 to 4 map to L_Dimmer, LN_Dimmer, LN_Relay and LN_Relay_T;
                            // any other code leaves myBaseType as it was.
                            if (sndArray[StartIndex + (iNo - 1) * 4 + 1] == 0x01)
                                tmp.myBaseType = BaseType.L_Dimmer;
                            else if (sndArray[StartIndex + (iNo - 1) * 4 + 1] == 0x02)
                                tmp.myBaseType = BaseType.LN_Dimmer;
                            else if (sndArray[StartIndex + (iNo - 1) * 4 + 1] == 0x03)
                                tmp.myBaseType = BaseType.LN_Relay;
                            else if (sndArray[StartIndex + (iNo - 1) * 4 + 1] == 0x04)
                                tmp.myBaseType = BaseType.LN_Relay_T;
                            tmp.ChannelCount = sndArray[StartIndex + (iNo - 1) * 4 + 2];
                        }

                        // Sensor data is read only after the structure reply succeeds.
                        if (!ReadBaseTemperatureInfo())
                            return false;
                    }

                    OnProcess(Process + 4);


                }

                // isHasReadBaseInfo is set only for online-searched devices and only when no step
                // above returned false.
                if (DeviceAddType == CommonEnum.DeviceAddType.OnlineSearch)
                    isHasReadBaseInfo = true;
            }

            return true;
        }

        /// <summary>
        /// Scans a base info reply for a light-control entry and records its type and channel
        /// count. The data after the first 47 bytes, less 2 more bytes, is split into 3-byte
        /// entries of big type, small type and channel count. Entries 1,1 and 1,0 both match, so
        /// iBigTypeSmallType becomes 257 or 256, and the last matching entry wins. Example: a
        /// 55-byte reply gives 6 data bytes and entries at 47 and 50; replies of 49 bytes or fewer
        /// change nothing.
        /// </summary>
        public void CheckPanelBaseInfo(byte[] arayTmp)
        {


            //判断设备类型
            int iDataCount = arayTmp.Length - 2 - 47; //2 设备类型 47前面的结构偏移

            if (iDataCount > 0)
            {
                for (int iCount = 0; iCount < iDataCount / 3; iCount++)
                {
                    int iStartIndex = 47 + iCount * 3;
                    // Checks that each 3-byte read fits in the array; a remainder of 1 or 2 bytes
                    // after the last full entry is already dropped by the integer division above.
                    if (arayTmp.Length > iStartIndex + 2)
                    {
                        if (arayTmp[iStartIndex] == 0x01 && arayTmp[iStartIndex + 1] == 0x01 //LN灯控
                                ||
                                (arayTmp[iStartIndex] == 0x01 && arayTmp[iStartIndex + 1] == 0x00)) //L灯控默认成LN灯控
                        {
                            iBigTypeSmallType = arayTmp[iStartIndex] * 256 + arayTmp[iStartIndex + 1];
                            bytBaseChannelCount = arayTmp[iStartIndex + 2];
                        }
                    }
                }
                // If no entry has matched, in this call or an earlier one, the channel count is
                // reset to 0; a type found earlier keeps the count as it stands.
                if (iBigTypeSmallType == 0)
                {
                    bytBaseChannelCount = 0;
                }
            }


        }

        /// <summary>
        /// Writes back what ReadBaseInfo read, for the same two device groups; other types return
        /// true. Page_All writes every item, and any other page writes only items whose isSave flag
        /// is set. For WIFI or dimmer-base panels the order is protection, channel remarks,
        /// minimum, max limit, max level and temperature sensors; relay-base panels then get the on
        /// and protect delays. The first failed write returns false and leaves the later items
        /// unsaved.
        /// </summary>
        public bool SaveBaseInfo(DeviceReadPageDefine PageIndex, byte Process)
        {
            if (NormalPanelDeviceTypeList.NormalWIFIPanelDeviceType.Contains(DeviceType)
|| NormalPanelDeviceTypeList.minPanelWithBaseWiredDeviceType.Contains(DeviceType))
            {
                if (NormalPanelDeviceTypeList.NormalWIFIPanelDeviceType.Contains(DeviceType))
                {
                    byte[] sndArray = null;
                    // Protection is written only if ReadBaseInfo found it; the payload is the
                    // protection byte followed by the memory byte.
                    if (isHaveWirelessBaseProtection)
                    {
                        if (PageIndex == DeviceReadPageDefine.Page_All || isSaveWirelessBaseProtection)
                        {
                            sndArray = new byte[2];
                            {
                                sndArray[0] = WirelessBaseProtectionTemp;
                                sndArray[1] = WirelessBaseDimmingMemory;
                            }
                            if (HDLUDP.AddBufToSndList(ref sndArray, 0x198a, SubnetID, DeviceID, false
                        , true
                        , CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                            {
                                isSaveWirelessBaseProtection = false;
                                TimeBetwnNext(50, this);
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }

                foreach (LightBasic myCtrlChannel in myLightDimmerList)
                {
                    // Remarks are saved one channel at a time through SaveChannelReamrk, and a
                    // single failure stops the whole save.
                    if (PageIndex == DeviceReadPageDefine.Page_All || myCtrlChannel.isSaveName)
                    {
                        if (!SaveChannelReamrk(myCtrlChannel))
                            return false;
                    }
                }


                OnProcess(Process + 1);
                if (NormalPanelDeviceTypeList.NormalWIFIPanelDeviceType.Contains(DeviceType) || NormalPanelDeviceTypeList.NormalPanelWithDimmerBaseDevice.Contains(DeviceType))
                {
                    if (PageIndex == DeviceReadPageDefine.Page_All || isSaveMinimum)
                    {
                        if (!SaveMinimum())
                            return false;
                    }

                    OnProcess(Process + 2);

                    if (PageIndex == DeviceReadPageDefine.Page_All || isSaveMaxLimit)
                    {
                        if (!SaveMaxLimit())
                            return false;
                    }

                    OnProcess(Process + 3);

                    if (PageIndex == DeviceReadPageDefine.Page_All || isSaveMaxLevel)
                    {
                        if (!SaveMaxLevel())
                            return false;
                    }

                    OnProcess(Process + 4);

                    // Temperature sensors are saved only for types outside the dimmer-base list,
                    // and SaveBaseTemperatureInfo also requires a WIFI panel type.
                    if (!NormalPanelDeviceTypeList.NormalPanelWithDimmerBaseDevice.Contains(DeviceType))
                    {
                        if (!SaveBaseTemperatureInfo(PageIndex))
                            return false;
                        OnProcess(Process + 5);
                    }
                }

                if (NormalPanelDeviceTypeList.NormalPanelWithRelayBaseDevice.Contains(DeviceType))
                {
                    if (PageIndex == DeviceReadPageDefine.Page_All || isSaveOnDelay)
                    {
                        if (!SaveOnDelay())
                            return false;
                    }

                    OnProcess(Process + 2);

                    if (PageIndex == DeviceReadPageDefine.Page_All || isSaveProtectDelay)
                    {
                        if (!SaveProtectDelay())
                            return false;
                    }
                    OnProcess(Process + 3);
                }


            }


            return true;
        }


        /// <summary>
        /// Rebuilds myBaseTemperatureInfo for WIFI panels whose base has a temperature sensor,
        /// requesting entries 2 to 5 one at a time, with a different opcode for 8-button DLP types.
        /// Each reply fills a SensorInfo from bytes 25 to 30: ID, enable, subnet and device IDs,
        /// channel and inversion.
        /// </summary>
        public bool ReadBaseTemperatureInfo()
        {
            if (NormalPanelDeviceTypeList.NormalWIFIPanelDeviceType.Contains(DeviceType))
            {
                //5路主动面板无温度传感
                if (isHasBaseTemperatue)
                {
                    // Cleared first, so a failure partway through leaves only the entries read
                    // before it.
                    myBaseTemperatureInfo.Clear();
                    //只读取低位
                    for (byte iCount = 2; iCount <= 5; iCount++)
                    {
                        byte[] sndArray = new byte[1];
                        sndArray[0] = iCount;
                        int op = 0xe0f8;
                        if (DLPPanelDeviceTypeList.min8ButtonDLPDeviceType.Contains(DeviceType))
                        {
                            op = 0x1c00;
                        }
                        if (HDLUDP.AddBufToSndList(ref sndArray, op, SubnetID, DeviceID, false
                    , true
                    , CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            PanelAC.SensorInfo tt = new PanelAC.SensorInfo(ProjectGuid);
                            tt.ID = sndArray[25];
                            tt.Enable = sndArray[26];
                            tt.SetSubnetIDAndDeviceIDManual(sndArray[27], sndArray[28]);
                            tt.ChannelID = sndArray[29];
                            // isReadDefaultConfig replaces only the inversion byte with 0x0a; the
                            // other fields still come from the reply.
                            if (isReadDefaultConfig)
                                tt.Inversion = 0x0a;
                            else
                                tt.Inversion = sndArray[30];
                            tt.isSaveSensorInfo = false;
                            myBaseTemperatureInfo.Add(tt);
                            TimeBetwnNext(10, this);
                        }
                        else
                        {
                            // A failed request marks the base as having no sensor and stops. Later
                            // reads and saves then skip sensors until the flag is set again, and
                            // the method still returns true.
                            isHasBaseTemperatue = false;
                            break;
                        }

                    }


                }
            }


            return true;
        }

        /// <summary>
        /// Writes each sensor entry as a 5-byte payload of ID, enable, subnet ID, device ID and
        /// channel, using the 8-button DLP opcode where it applies. Page_All writes every entry,
        /// and other pages write only entries with isSaveSensorInfo set. The first failed write
        /// returns false and leaves the later entries unsaved.
        /// </summary>
        public bool SaveBaseTemperatureInfo(DeviceReadPageDefine PageIndex)
        {
            if (NormalPanelDeviceTypeList.NormalWIFIPanelDeviceType.Contains(DeviceType))
            {
                //5路主动面板无温度传感
                if (isHasBaseTemperatue)
                {
                    for (byte i = 0; i < myBaseTemperatureInfo.Count; i++)
                    {
                        var tt = myBaseTemperatureInfo[i];
                        if (PageIndex == DeviceReadPageDefine.Page_All || tt.isSaveSensorInfo)
                        {
                            byte[] sndArray = new byte[] { tt.ID, tt.Enable, tt.SubnetID, tt.DeviceID, tt.ChannelID };
                            int op = 0xe0fa;
                            if (DLPPanelDeviceTypeList.min8ButtonDLPDeviceType.Contains(DeviceType))
                            {
                                op = 0x1c02;
                            }
                            if (HDLUDP.AddBufToSndList(ref sndArray, op, SubnetID, DeviceID, false
                    , true
                    , CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                            {
                                tt.isSaveSensorInfo = false;
                                TimeBetwnNext(50, this);
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }

                }
            }


            return true;
        }

        /// <summary>
        /// Downloads page icon bitmaps from DLP panels; other types return true at once. For pages
        /// 1 to 4 and loops 1 to 4 it fills the IconType 0 icon in the first pass (page byte PageID
        /// - 1) and the IconType 1 icon in the second (page byte PageID + 3). Each icon is fetched
        /// as 2 * ImageBagCount packets of 20 bytes taken from reply index 27, so an 8-button panel
        /// gives 320 bytes per icon and a 14-button panel 480. A failed packet returns false and
        /// leaves that icon partly filled.
        /// </summary>
        public bool ReadPanelImage(DeviceReadPageDefine PageIndex, byte MaxProcess = 100, byte StarProcess = 0)
        {
            if (!(
                DLPPanelDeviceTypeList.min8ButtonDLPDeviceType.Contains(DeviceType) ||
                DLPPanelDeviceTypeList.min14ButtonDLPDeviceType.Contains(DeviceType) ||
                DLPPanelDeviceTypeList.RENVETO3PLCDDLP.Contains(DeviceType)))
            {
                return true;
            }
            // RENVETO3PLCDDLP types keep this starting value of 8.
            byte ImageBagCount = 8;
            if (DLPPanelDeviceTypeList.min8ButtonDLPDeviceType.Contains(DeviceType))
            {
                //8寸 8个图标
                ImageBagCount = 8;
            }
            else if (DLPPanelDeviceTypeList.min14ButtonDLPDeviceType.Contains(DeviceType))
            {
                //14寸 12个图标
                ImageBagCount = 12;
            }
            // SeNO restarts at 0 for each page and keeps counting across the four loops and both
            // passes of j, so an 8-button page asks for sequence numbers 0 to 63 and a 14-button
            // page 0 to 95.
            byte SeNO = 0;

            for (byte PageID = 1; PageID <= 4; PageID++)
            {
                //非开关类的图片
                SeNO = 0;
                // Page_All reads every page. A PanelButton read takes only
                // CurrentSeletedPageIndex, or all pages when that is 0xff. Other PageIndex values
                // read nothing but still report progress.
                if ((PageIndex == DeviceReadPageDefine.Page_All)
|| (PageIndex == DeviceReadPageDefine.PanelButton && PageID == CurrentSeletedPageIndex)
|| (PageIndex == DeviceReadPageDefine.PanelButton && 0xff == CurrentSeletedPageIndex)
                    )
                {
                    for (byte LoopID = 1; LoopID <= 4; LoopID++)
                    {
                        var myIconTmp = new IconInfo();
                        myIconTmp.PageID = PageID;
                        myIconTmp.LoopID = LoopID;
                        myIconTmp.IconType = 0;
                        // An existing icon for this page, loop and type is reused and its data
                        // cleared, so a repeated read replaces the data instead of appending to
                        // it.
                        if (myIconInfo.Where(p => p.LoopID == LoopID && p.PageID == PageID && p.IconType == 0).Count() > 0)
                        {
                            myIconTmp = myIconInfo.Where(p => p.LoopID == LoopID && p.PageID == PageID && p.IconType == 0).FirstOrDefault();
                        }
                        else
                        {
                            myIconInfo.Add(myIconTmp);
                        }
                        myIconTmp.ImageData.Clear();


                        for (int j = 0; j < 2; j++)
                        {

                            for (byte i = 0; i < ImageBagCount; i++)
                            {
                                var sndArray = new byte[2]
                                {
                                (byte)(PageID-1),
                                SeNO
                                };
                                if (HDLUDP.AddBufToSndList(ref sndArray, 0x194c, SubnetID, DeviceID, false
                        , true
                        , CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this
                        , true
                        , sndArray[0]
                        , sndArray[1]
                        ))
                                {
                                    for (int k = 0; k < 20; k++)
                                    {
                                        myIconTmp.ImageData.Add(sndArray[27 + k]);
                                    }
                                    TimeBetwnNext(10, this);
                                }
                                else
                                {
                                    return false;
                                }

                                SeNO++;
                            }
                        }
                        myIconTmp.isSaveIcon = false;
                    }
                }

                // The first pass covers the first half of the range with integer arithmetic: with
                // StarProcess 0 and MaxProcess 100 it reports 12, 25, 37 and 50.
                OnProcess(StarProcess + MaxProcess / 2 * PageID / 4);
            }

            for (byte PageID = 1; PageID <= 4; PageID++)
            {
                SeNO = 0;

                if ((PageIndex == DeviceReadPageDefine.Page_All)
|| (PageIndex == DeviceReadPageDefine.PanelButton && PageID == CurrentSeletedPageIndex)
|| (PageIndex == DeviceReadPageDefine.PanelButton && 0xff == CurrentSeletedPageIndex)
                    )
                {
                    for (byte LoopID = 1; LoopID <= 4; LoopID++)
                    {
                        var myIconTmp = new IconInfo();
                        myIconTmp.PageID = PageID;
                        myIconTmp.LoopID = LoopID;
                        myIconTmp.IconType = 1;
                        if (myIconInfo.Where(p => p.LoopID == LoopID && p.PageID == PageID && p.IconType == 1).Count() > 0)
                        {
                            myIconTmp = myIconInfo.Where(p => p.LoopID == LoopID && p.PageID == PageID && p.IconType == 1).FirstOrDefault();
                        }
                        else
                        {
                            myIconInfo.Add(myIconTmp);
                        }
                        myIconTmp.ImageData.Clear();
                        for (int j = 0; j < 2; j++)
                        {

                            for (byte i = 0; i < ImageBagCount; i++)
                            {
                                var sndArray = new byte[2]
                            {
                                (byte)(PageID-1+4),
                                SeNO
                            };

                                if (HDLUDP.AddBufToSndList(ref sndArray, 0x194c, SubnetID, DeviceID, false
                        , true
                        , CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this
                        , true
                        , sndArray[0]
                        , sndArray[1]
                        ))
                                {
                                    for (int k = 0; k < 20; k++)
                                    {
                                        myIconTmp.ImageData.Add(sndArray[27 + k]);
                                    }
                                    TimeBetwnNext(10, this);
                                }
                                else
                                {
                                    return false;
                                }

                                SeNO++;
                            }
                        }
                        myIconTmp.isSaveIcon = false;
                    }
                }


                // The second pass covers the second half: with the same numbers it reports 62, 75,
                // 87 and 100.
                OnProcess(StarProcess + MaxProcess / 2 + MaxProcess / 2 * PageID / 4);
            }

            return true;
        }




    }
}
