/*
 * Reads and writes a dimmer-style dry-contact device's per-channel dimming settings through HDLUDP
 * request/reply exchanges. ReadDeviceConfig and SaveDeviceConfig each call the base version first,
 * then run a fixed sequence of command steps, reporting progress through OnProcess. Each step is
 * gated on whether DeviceType appears in lists from DryContactDeviceType. Replies come back in the
 * same buffer passed by ref, and per-channel values are taken from fixed byte offsets in the order
 * of myLightDimmerList, which ReadDryContactDChannelInfo fills up to MaxChannelCount entries. Save
 * steps run on a full save or when their isSave… flag is set, while reads clear those flags; the
 * static classes at the end hold the device-type number lists.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DeviceCommon
{
    [Serializable]
    public class DryContactD : DryContact
    {
        /// <summary>
        /// The [JsonProperty] attribute makes Newtonsoft.Json include this private field when
        /// serializing, so each serialized DryContactD carries the literal "DryContactD"; the
        /// public getter exposes it read-only.
        /// </summary>
        [JsonProperty]
        private string _DryContactDJsonMark = "DryContactD";
        public string DryContactDJsonMark { get { return _DryContactDJsonMark; } }

        /// <summary>
        /// The base constructor runs first, so myDimmingCurveSetting already exists when the
        /// handler is attached. Hooking the collection here means curve settings added later,
        /// including the one built during a read, get their own change handler.
        /// </summary>
        public DryContactD() : base()
        {
            myDimmingCurveSetting.CollectionChanged += new NotifyCollectionChangedEventHandler(myDimmingCurveSetting_CollectionChanged);
        }

        /// <summary>
        /// Only Add actions hook the items' PropertyChanged, so a setting becomes observed only
        /// once it is put into the collection. Other action kinds, such as the Clear done before a
        /// curve read, still reach the notification at the end.
        /// </summary>
        private void myDimmingCurveSetting_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (object o in e.NewItems)
                {
                    if (o != null && o is DimmingCurveSetting) ((DimmingCurveSetting)o).PropertyChanged += new PropertyChangedEventHandler(myDimmingCurveSetting_PropertyChanged);
                }
            }
            // Every collection change, whatever its action, is reported with an empty property
            // name on this object.
            NotifyPropertyChanged(this, string.Empty);
        }
        /// <summary>
        /// Forwards an item change with the original sender and a prefixed name: a setting property
        /// named X is reported as "myDimmingCurveSetting_X".
        /// </summary>
        private void myDimmingCurveSetting_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "myDimmingCurveSetting_" + e.PropertyName);
        }
        #region EntityProperties

        private bool _isSaveDimmingProfile = false;
        /// <summary>
        /// Setting the flag always raises a change notification, even when the value is unchanged.
        /// </summary>
        public bool isSaveDimmingProfile { get { return _isSaveDimmingProfile; } set { _isSaveDimmingProfile = value; NotifyPropertyChanged(_isSaveDimmingProfile, ""); } }

        #endregion

        #region 读取设备信息
        /// <summary>
        /// Shorthand for a full read of every page with target reading enabled; it does not itself
        /// set isReadDefaultConfig.
        /// </summary>
        public void ReadDryContactDDefaulConfig()
        {
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo, true);
        }
        /// <summary>
        /// Returns false at the first failed exchange, leaving the values read so far in place;
        /// isReadTarget is used only by the base read. With PageIndex AllInfo, a type such as 5701
        /// skips the E0A3 branch and reads the profile with 0x3366. Because it is not in
        /// DimmerWithoutPoweron, it reads the power-on state, then its dimming curve, and it skips
        /// the stair and scene steps.
        /// </summary>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex, bool isReadTarget = true)
        {
            byte[] buffer = null;
            // The base read must succeed before any dimmer command is sent; its failure aborts the
            // whole read.
            if (!base.ReadDeviceConfig(PageIndex, isReadTarget)) return false;
            OnProcess(50);
            // The channel block runs only for a full read or for the wireless-dimmer-channel page;
            // other pages go straight to the scene and remark steps.
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.WirelessDimmerChannel)//读取调光柜通道信息
            {
                // Channel entries must exist before the value loops below, which index
                // myLightDimmerList by position.
                if (!ReadDryContactDChannelInfo()) return false;

                #region mimimum 可调下限 006.009
                // A one-byte request whose single byte is 0 asks for the minimum table; the
                // max-limit step sends the same command with that byte set to 1.
                buffer = new byte[1];
                if (HDLUDP.AddBufToSndList(ref buffer, 0xF016, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType)
                    , DeviceIP, this))
                {
                    // Reply byte 16 picks where the channel values start. With MaxChannelCount 4,
                    // a value of 15 (4 + 2 + 9) means they start at byte 25; any other value means
                    // byte 26. Channel i is then read from that start plus i.
                    if (buffer[16] == MaxChannelCount + 2 + 9)
                    {
                        for (int i = 0; i < myLightDimmerList.Count; i++)
                        {
                            myLightDimmerList[i].Minimum = buffer[25 + i];
                        }
                    }
                    else
                    {
                        for (int i = 0; i < myLightDimmerList.Count; i++)
                        {
                            myLightDimmerList[i].Minimum = buffer[26 + i];
                        }
                    }
                    isSaveMinimum = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                {
                    return false;
                }
                #endregion
                // Progress values are fixed milestones, so callers see 60, 61, 62… regardless of
                // how many channels exist.
                OnProcess(60);
                #region maxlimit 可调上限 006.010
                buffer = new byte[1];
                buffer[0] = 1;
                if (HDLUDP.AddBufToSndList(ref buffer, 0xF016, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType)
                    , DeviceIP, this))
                {
                    // When reading defaults, the reply is still required for success but its
                    // contents are ignored and every channel's MaxLimit becomes 100.
                    if (isReadDefaultConfig)
                    {
                        foreach (LightBasic light in myLightDimmerList) light.MaxLimit = 100;
                    }
                    else
                    {
                        if (buffer[16] == MaxChannelCount + 2 + 9)
                        {
                            for (int i = 0; i < myLightDimmerList.Count; i++)
                            {
                                myLightDimmerList[i].MaxLimit = buffer[25 + i];
                            }
                        }
                        else
                        {
                            for (int i = 0; i < myLightDimmerList.Count; i++)
                            {
                                myLightDimmerList[i].MaxLimit = buffer[26 + i];
                            }
                        }
                    }
                    isSaveMaxLimit = false;
                    CommonFunction.TimeBetwnNext(10, this);

                }
                else
                {
                    return false;
                }
                #endregion
                OnProcess(61);
                #region maxlevel 006.011
                // A null buffer sends the command with no payload. Unlike the two requests above,
                // max-level values are always taken from byte 25 without checking byte 16.
                buffer = null;
                if (HDLUDP.AddBufToSndList(ref buffer, 0xF020, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType)
                    , DeviceIP, this))
                {
                    for (int i = 0; i < myLightDimmerList.Count; i++)
                    {
                        // In default mode every MaxLevel is 100; otherwise channel i takes reply
                        // byte 25 + i.
                        if (isReadDefaultConfig) myLightDimmerList[i].MaxLevel = 100;
                        else myLightDimmerList[i].MaxLevel = buffer[25 + i];
                    }
                    isSaveMaxLevel = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                {
                    return false;
                }
                #endregion
                OnProcess(62);


                // Types 645 and 493 read their dimming profile with 0x1802, taking channel i from
                // byte 27 + i; all other types use 0x3366 with byte 25 + i. Only the second branch
                // clears isSaveDimmingProfile.
                if (DryContactDeviceType.DimmerLowLimitReadE0A3SaveE0A1.Contains(DeviceType))
                {
                    #region dimmerLimitReadE0A3
                    buffer = null;
                    if (HDLUDP.AddBufToSndList(ref buffer, 0x1802, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType)
                        , DeviceIP, this))//E0A3 调光模块通道LED灯的调光方式10003
                    {
                        for (int i = 0; i < myLightDimmerList.Count; i++)
                        {
                            (myLightDimmerList[i] as LightDimmer).DimmingProfile = buffer[27 + i];
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                    {
                        return false;
                    }
                    buffer = null;
                    #endregion
                }
                else
                {
                    #region dimmingProfile
                    buffer = null;
                    if (HDLUDP.AddBufToSndList(ref buffer, 0x3366, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType)
                        , DeviceIP, this))//调光曲线
                    {
                        for (int i = 0; i < myLightDimmerList.Count; i++)
                        {
                            (myLightDimmerList[i] as LightDimmer).DimmingProfile = buffer[25 + i];
                        }
                        isSaveDimmingProfile = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                    {
                        return false;
                    }
                    #endregion dimmingProfile
                }
                #region 通道联动
                // Channel link is read only for types in DimmerHasChannelLink; of the two E0A3
                // types, 645 is in that list and 493 is not.
                if (DryContactDeviceType.DimmerHasChannelLink.Contains(DeviceType))
                {
                    if (!ReadChannelLink()) return false;
                }

                #endregion 
                OnProcess(63);
                #region restoreWhenPoweron
                // Types in DimmerWithoutPoweron skip this exchange, so RestoreWhenPoweron keeps
                // its current value for them.
                if (!DryContactDeviceType.DimmerWithoutPoweron.Contains(DeviceType))
                {

                    buffer = new byte[0];
                    if (HDLUDP.AddBufToSndList(ref buffer, 0xF057, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType)
                           , DeviceIP, this))
                    {
                        RestoreWhenPoweron = buffer[25];
                        // In default mode the reply value is overwritten with 1, after the
                        // exchange has still had to succeed.
                        if (isReadDefaultConfig) RestoreWhenPoweron = 1;
                        isRestoreWhenPoweron = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                    {
                        return false;
                    }
                }
                #endregion
                OnProcess(64);
                #region dimmingCurve
                // The curve collection is cleared and rebuilt as a single setting with ID 1. That
                // setting is added only after both halves are read, so a failed exchange leaves
                // the collection empty.
                if (DryContactDeviceType.WirelessMS04WithDimmerCurve.Contains(DeviceType))
                {
                    // Clearing raises CollectionChanged, which reports an empty-name property
                    // change before the new setting exists.
                    myDimmingCurveSetting.Clear(); ;
                    DimmingCurveSetting tmpSetting = new DimmingCurveSetting();
                    tmpSetting.ID = 1;
                    buffer = new byte[1];
                    buffer[0] = 0;
                    if (HDLUDP.AddBufToSndList(ref buffer, 0x336A, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        // The first half holds curve points 0–49, taken from reply bytes 26–75. In
                        // default mode point k is 255 * k / 100 with integer division, so k = 10
                        // gives 25 and k = 49 gives 124.
                        for (int i = 0; i < 50; i++)
                        {
                            if (isReadDefaultConfig) tmpSetting.CurveData.Add((byte)(255 * i / 100));
                            else tmpSetting.CurveData.Add(buffer[26 + i]);
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                    {
                        return false;
                    }

                    buffer = new byte[1];
                    buffer[0] = 1;
                    if (HDLUDP.AddBufToSndList(ref buffer, 0x336A, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        // The second request, with byte 0 set to 1, returns points 50–100, giving
                        // 101 points in all. The default values continue the same line, so k = 50
                        // gives 127 and k = 100 gives 255.
                        for (int i = 0; i < 51; i++)
                        {
                            if (isReadDefaultConfig) tmpSetting.CurveData.Add((byte)(255 * (50 + i) / 100));
                            else tmpSetting.CurveData.Add(buffer[26 + i]);
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                    {
                        return false;
                    }
                    // The freshly read curve is marked as not needing a save before it is added;
                    // the Add then hooks its PropertyChanged handler.
                    tmpSetting.isSaveCurve = false;
                    myDimmingCurveSetting.Add(tmpSetting);
                }
                #endregion
                OnProcess(65);
                #region stairlight
                // Stair settings are read only for types in DimmerWithStair, which are 645 and
                // 493.
                if (DryContactDeviceType.DimmerWithStair.Contains(DeviceType))
                {
                    if (!ReadStairEnable()) return false;
                    OnProcess(67);
                    if (!ReadStairRuntime()) return false;
                    OnProcess(68);

                }
                #endregion
            }
            // Scene data is read for every page index when the type supports light scenes, but the
            // total-area read happens only on the all-info, wireless-dimmer-channel and
            // global-scene pages.
            if (DryContactDeviceType.DryContactWithLightSceneDeviceType.Contains(DeviceType))
            {
                if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.WirelessDimmerChannel || PageIndex == DeviceReadPageDefine.GloadScene)
                {
                    if (!ReadTotalArea()) return false;
                }
                if (!ReadSceneInfo(PageIndex, 65)) return false;
            }
            // The remark step runs for every type and page and is the last exchange before
            // progress reaches 100.
            if (!ReadDeviceRemarkAddSetReadPages(PageIndex, false)) return false;
            OnProcess(100);
            buffer = null;
            return true;
        }
        #endregion
        #region 保存设备信息
        /// <summary>
        /// Steps run in a fixed order and stop at the first failed exchange. isDeviceInfoChanged is
        /// cleared only when every step succeeds. Each gated step runs on a full save (AllInfo) or
        /// when its own dirty flag is set.
        /// </summary>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            byte[] buffer = null;
            if (!base.SaveDeviceConfig(PageIndex)) return false;
            OnProcess(50);
            #region bytes
            // Assumes every entry in myLightDimmerList is a LightDimmer, since the foreach casts
            // each one. Progress for channel n is 50 + LoopID.
            foreach (LightDimmer light in myLightDimmerList)
            {
                if (!SaveChannelReamrk(light)) return false;
                OnProcess(50 + light.LoopID);
            }

            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveMinimum)
            {
                if (!SaveMinimum()) return false;
            }
            OnProcess(60);
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveMaxLimit)
            {
                if (!SaveMaxLimit()) return false;
            }
            OnProcess(61);
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveMaxLevel)
            {
                if (!SaveMaxLevel()) return false;
            }
            OnProcess(62);
            if (DryContactDeviceType.DimmerHasChannelLink.Contains(DeviceType))
            {
                if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveChannelLink)
                {
                    if (!SaveChannelLink()) return false;
                }

            }
            OnProcess(63);
            // channelCount defaults to 2 and is narrowed to 1 for types in DimmerWith1Ch. The E0A3
            // branch therefore needs at least that many entries in myLightDimmerList.
            int channelCount = 2;
            // For types 645 and 493 the profile is always sent with 0x1804, regardless of
            // isSaveDimmingProfile or PageIndex. Byte 0 stays 0 and channel i goes to byte 1 + i.
            // With 2 channels the payload is 3 bytes.
            if (DryContactDeviceType.DimmerLowLimitReadE0A3SaveE0A1.Contains(DeviceType))
            {
                #region dimmerLimitReadE0A3
                if (DryContactDeviceType.DimmerWith2Ch.Contains(DeviceType)) channelCount = 2;
                if (DryContactDeviceType.DimmerWith1Ch.Contains(DeviceType)) channelCount = 1;
                buffer = new byte[channelCount + 1];
                // For types in DimmerDeviceType.DimmerModuleV2DimCurve, the buffer grows by
                // channelCount trailing zero bytes. With 2 channels the payload becomes 5 bytes: a
                // leading zero, two profiles and two zeros.
                if (DimmerDeviceType.DimmerModuleV2DimCurve.Contains(DeviceType))
                {
                    buffer = new byte[channelCount + 1 + channelCount];
                }
                for (int i = 0; i < channelCount; i++)//E0A3 调光模块通道LED灯的调光方式10003
                {
                    buffer[1 + i] = (myLightDimmerList[i] as LightDimmer).DimmingProfile;
                }
                if (HDLUDP.AddBufToSndList(ref buffer, 0x1804, SubnetID, DeviceID, false, true,
                      CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                {
                    return false;
                }
                buffer = null;
                #endregion
            }
            else
            {
                if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveDimmingProfile)
                {
                    #region dimmingProfile
                    // Other types send one profile byte per channel in list order with no leading
                    // byte, then clear isSaveDimmingProfile.
                    buffer = new byte[myLightDimmerList.Count];
                    for (int i = 0; i < myLightDimmerList.Count; i++)
                    {
                        buffer[i] = (myLightDimmerList[i] as LightDimmer).DimmingProfile;
                    }

                    if (HDLUDP.AddBufToSndList(ref buffer, 0x3364, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType)
                      , DeviceIP, this))//调光曲线
                    {
                        isSaveDimmingProfile = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                    {
                        return false;
                    }
                    #endregion
                }
            }

            #endregion dimmingProfile
            OnProcess(63);
            // The power-on state is sent as a single byte and only for types not in
            // DimmerWithoutPoweron, mirroring the read side.
            if (!DryContactDeviceType.DimmerWithoutPoweron.Contains(DeviceType))
            {
                if (PageIndex == DeviceReadPageDefine.AllInfo || isRestoreWhenPoweron)
                {
                    #region restoreWhenPoweron
                    buffer = new byte[] { RestoreWhenPoweron };
                    if (HDLUDP.AddBufToSndList(ref buffer, 0xF053, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType)
                       , DeviceIP, this))
                    {
                        isRestoreWhenPoweron = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                    {
                        return false;
                    }
                    #endregion
                }
            }
            OnProcess(64);
            #region dimmingCurve
            if (DryContactDeviceType.WirelessMS04WithDimmerCurve.Contains(DeviceType))
            {
                // Each curve is written in two packets that mirror the read split. Packet 0
                // carries points 0–49 after a leading 0 (51 bytes), and packet 1 carries points
                // 50–100 after a leading 1 (52 bytes). CurveData must therefore hold at least 101
                // points, or Array.Copy throws.
                foreach (DimmingCurveSetting tmpCurve in myDimmingCurveSetting)
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || tmpCurve.isSaveCurve)
                    {
                        buffer = new byte[51];
                        buffer[0] = 0;
                        var tmpArray = tmpCurve.CurveData.ToArray();
                        Array.Copy(tmpArray, 0, buffer, 1, 50);
                        if (HDLUDP.AddBufToSndList(ref buffer, 0x3368, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType)
                            , DeviceIP, this))//调光曲线
                        {
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                        {
                            return false;
                        }
                        buffer = new byte[52];
                        buffer[0] = 1;
                        Array.Copy(tmpArray, 50, buffer, 1, 51);
                        if (HDLUDP.AddBufToSndList(ref buffer, 0x3368, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType)
                            , DeviceIP, this))//调光曲线
                        {
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                        {
                            return false;
                        }
                        // The curve's flag is cleared only after both packets succeed, so a
                        // half-written curve stays marked for saving.
                        tmpCurve.isSaveCurve = false;
                    }
                }
            }
            #endregion
            OnProcess(65);
            #region stairlight
            // The stair enable state and the stair run time are saved independently, each on a
            // full save or its own flag.
            if (DryContactDeviceType.DimmerWithStair.Contains(DeviceType))
            {
                if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveStairEnable)
                {
                    if (!SaveStairEnable()) return false;
                }
                OnProcess(66);
                if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveStairAutoOFFDelay)
                {
                    if (!SaveStairRuntime()) return false;
                }
                OnProcess(67);
            }
            #endregion
            if (DryContactDeviceType.DryContactWithLightSceneDeviceType.Contains(DeviceType))
            {
                // Scene saving passes PageIndex through to SaveTotalArea and SaveSceneInfo, which
                // decide what to write for the page.
                if (!SaveTotalArea(PageIndex)) return false;
                if (!SaveSceneInfo(PageIndex, 65)) return false;
                OnProcess(80);
            }
            isDeviceInfoChanged = false;
            buffer = null;
            OnProcess(100);
            return true;
        }
        /// <summary>
        /// Ensures myLightDimmerList has one entry for each LoopID from 1 to MaxChannelCount.
        /// Existing entries are reused and missing ones are created as LightDimmer and appended, so
        /// repeated calls do not duplicate channels. Entries with a LoopID above MaxChannelCount
        /// are left untouched. When isReadRemark is true, each channel's remark is read and the
        /// first failure returns false. With MaxChannelCount 4, progress goes 51 to 54.
        /// </summary>
        public bool ReadDryContactDChannelInfo(bool isReadRemark = true)
        {
            LightBasic light = null;

            for (byte i = 1; i <= MaxChannelCount; i++)
            {
                light = null;
                // When more than one entry shares a LoopID, the first match is used.
                if (myLightDimmerList.Count > 0 && myLightDimmerList.Where(p => p.LoopID == i).Count() > 0)
                {
                    light = myLightDimmerList.Where(p => p.LoopID == i).FirstOrDefault();

                }
                else
                {
                    light = new LightDimmer(DeviceGuid, ProjectGuid);
                    light.LoopID = i;
                    myLightDimmerList.Add(light);

                }
                if (isReadRemark)
                    if (!ReadChannelRemark(light)) return false;
                OnProcess(50 + i);
            }
            return true;
        }
        #endregion
    }

    #region ms04 IModule 008

    /// <summary>
    /// Device-type number lists that decide which protocol steps and options apply to a device;
    /// callers test membership with Contains on DeviceType. The readonly modifier fixes only the
    /// array references, so the contents of each array can still be changed.
    /// </summary>
    [Serializable]
    public static class DryContactDeviceType
    {
        #region 干接点指定类型，接收H+F前缀的协议 ,增加干接点模块支持背景音乐功能
        //011.260
        public static readonly int[] RENVETODryContactDeviceTypeList = new int[] { 113, 114, 115, 116, 119, 118, 121, 93, 141, 140, 142, 135, 136, 137, 351, 352, 353, 354, 355, 356, 357, 358,
359, 360, 361, 362, 363, 373, 364, 365, 366, 367, 368, 369, 370, 371, 374, 376, 378, 379, 380, 381, 382, 383, 385, 387, 388, 392, 393 ,394,395, 5900, 5901, 5902,
5302,5303,5304,5306,5500,5501,5502,5503,5507,5508,5509,5510,5511,5512,5513,5514,5700,5701,5702,5703,5704,5707,5708,10363,10374,10367,10370,645, 484, 485, 487, 488, 489, 490,491,492, 493,494,506, 507, 512, 516, 517,518, 523,390};
        #endregion

        #region 干接点模块支持1-8路输出协议（cli +data[25]） 回路
        //协议见MS04 AC PROTOCOL REV A5
        //对360这个模块，由于固件的限制，暂时认为最多有四条情景开关控制，将来看客户需求，是否可以24路或者32路
        public static readonly int[] MS04IOModuleDeviceTypeList116 = new int[] { 116 };//支持雨滴传感器
        /// <summary>
        /// A single-entry list naming the type that uses the channel-output scheme described in the
        /// comment.
        /// </summary>
        public static readonly int[] MS04DryContactMS38DryTypeSpecial = new int[] { 360, };//304输出0B20 全部关闭;1A20 指定通道打开 ;1B20指定通道关闭;2020 全部打开;回路从 1-4
        public static readonly int[] MS04IOModuleDeviceTypeList = new int[] { 363, 373, 10363, 390 };//干接点模块(302,304等)对应的协议见MS04 AC PROTOCOL REV A5 的表22 table 22 此类型的回路指向的是multiple load out put
        /// <summary>
        /// A subset of MS04IOModuleDeviceTypeList that leaves out 390.
        /// </summary>
        public static readonly int[] MS04IOModuleVircutRelayDeviceTypeList = new int[] { 363, 373, 10363 };
        #endregion

        #region 调光柜调光灯光类型
        public static readonly int[] NoDimmerLimitDeviceTypeList = new int[] { 390 };

        #endregion

        #region 墙板支持无线设备

        /// <summary>
        /// Wireless small-device types, grouped by number range.
        /// </summary>
        public static readonly int[] MS04WirelessSmallDevicesDeviceTypeList = new int[] {
5302, 5303, 5304, 5306, 5500, 5501, 5502, 5503, 5507, 5508, 5509, 5510, 5511, 5512, 5513, 5514, 5700, 5701, 5702, 5703, 5704, 5707, 5708 ,5900,5901,5902};//0x561D
        #endregion

        #region 酒店功能需要识别设备类型

        /// <summary>
        /// Types flagged for the security-related function group.
        /// </summary>
        public static readonly int[] DryContactDeviceTypeWithSecurityList = new int[] { 137, 351, 352, 353, 354, 355, 356, 357, 358, 359, 360, 361, 362, 364, 365, 366, 367, 368, 369, 370, 371, 374, 376, 378, 379, 380, 381, 382, 383, 385, 387, 388, 392, 393, 394, 395, 5900, 5901, 5902
, 10374,10367,10370};
        #region 有些类型支持Get Rekey DEVICE TAMPERED
        /// <summary>
        /// Types whose tampered state can be queried.
        /// </summary>
        public static readonly int[] MS04GetTameredDeviceTypeList = new int[] { 355, 357, 361, 365, 366, 367, 371, 374, 376, 378, 380, 381, 382, 383, 385, 387, 388, 392, 393, 394, 395, 10374,10367 };
        #endregion
        #region 无键门铃响应enable dly 临时支持
        public static readonly int[] MS04WithoutKeyDoorbellEnable = new int[] { 113, 116, 93, 141, 140,136,137,363,373,10363,390
        };
        #endregion
        #region hasSaveDImmer flags 
        /// <summary>
        /// Types that carry the save-dimmer flag.
        /// </summary>
        public static readonly int[] MS04HasSaveDimmerFlags = new int[] { 119, 118, 121, 93, 135, 136, 137, 351, 352, 353, 354, 355, 356, 357, 360, 364, 365, 366, 367, 368, 369, 371, 374, 376, 378, 380, 381, 382, 383, 385, 387, 388, 392, 393, 394, 395,
5302, 5303, 5304, 5306, 5500, 5501, 5502, 5503, 5507, 5508, 5509, 5510, 5511, 5512, 5513, 5514, 5700, 5701, 5702, 5703, 5704, 5707, 5708,5902,
10374,10367};
        #endregion
        #region MS04NormalRelayType 默认型号干接点都带新的参数设定标志位
        /// <summary>
        /// Types that use the newer parameter flag set.
        /// </summary>
        public static readonly int[] MS04NormalDeviceTypeList = new int[] { 113, 114, 115, 116, 119, 118, 121, 93, 141, 140, 142, 135, 136, 137, 351, 352, 353, 354, 355, 356, 357, 358, 360, 364, 368, 369, 370, 379, 10370, 645,493,
484,485,487,488,489,490,491,492,494,496,506,507,512,516,517,518,523
        };//011.134
        #endregion
        #region 无线干接点openSense 临时使用E002的E5A4 E5A6 E5A8 E5A9 for 370,371
        /// <summary>
        /// Types that use the public command group named in the region header.
        /// </summary>
        public static readonly int[] MS04DryContactWithE000PublicCMD = new int[] { 366, 367, 365, 371, 374, 376, 378, 380, 381, 382, 383, 385, 387, 388, 392, 393, 394, 395, 5302, 5303, 5304, 5306, 5500, 5501, 5502, 5503, 5507, 5508, 5509, 5510, 5511, 5512, 5513, 5514, 5700, 5701, 5702, 5703, 5704, 5707, 5708,5900, 5901, 5902, 10374,
10367};//5901对应的是HP15-777LCD
        #endregion
        /// <summary>
        /// The three types in the 59xx range.
        /// </summary>
        public static readonly int[] WirelessDrycontactDeviceType = new int[] { 5900, 5901, 5902 };
        /// <summary>
        /// Types that have both input and output.
        /// </summary>
        public static readonly int[] MS04DryContactWithOutputInput = new int[] { 360, 364, 365, 368, 369, 371, 374, 378, 381, 382, 385, 387, 388, 392, 393, 394, 395, 10374};
        public static readonly int[] MS04DryContactSpecial360 = new int[] { 360,390 };
        public static readonly int[] MS04DryContactMS38DryType = new int[] { 360, 364,368, 369 };
        #region 80路设备类型785;
        /// <summary>
        /// Types in the group named by the region header.
        /// </summary>
        public static readonly int[] MS04DryContactWithMax49TargetsCountDeviceType = new int[] { 113, 140, 141, 142, 352, 353, 358, 359, 360, 364, 367, 368, 369, 370, 376, 379, 380,383,645,493, 484, 507, 490, 491, 492,494,496, 516, 517,518, 10367,10370,390 };
        #endregion

        #region MS04_I_Module_use_Combination_ONAND_OFF
        /// <summary>
        /// Unlike the neighbouring lists, this field is not readonly, so the array reference itself
        /// can be replaced at run time.
        /// </summary>
        public static int[] MS04IModuleWithCombinationONAndOFF = new int[] { 365, 366, 367, 368, 369, 371, 374, 376, 378, 380, 381, 382, 383, 385, 387, 388, 392, 393, 394, 395,645,493, 484, 485, 487, 488, 489, 490, 491, 492, 494, 496, 506, 507, 512, 516, 517, 518, 523, 10374,10367,390};//ms05有payload 1　bits 临时用此标志 support reverse opening logic
        #endregion
        #region MS04_I_Module_use_Combination_MODE
        /// <summary>
        /// Types that support the mode setting described in the trailing comment.
        /// </summary>
        public static readonly int[] MSO4IModuleWithMode11 = new int[] { 368, 369, 370, 376, 379, 380, 381, 383, 387, 392, 393, 394, 395,645,484, 485, 487, 488, 489, 490, 491, 492, 493,494,496, 506, 507, 512, 516, 517,518, 523, 10370};//ms05临时性采用此标志　Mode, 0 is Cut Off, 1 is Mix mode, 2 is Stair mode
        #endregion
        #region 带温度的输入类发环境温度广播
        /// <summary>
        /// Types that have temperature input.
        /// </summary>
        public static readonly int[] MS04IModuleWithTemperature = new int[] { 365, 371, 374, 378, 381, 382, 385, 387, 388, 392, 393, 394, 395, 10374 };
        #endregion
        /// <summary>
        /// Equal to MS04IModuleWithTemperature with 365 removed.
        /// </summary>
        public static readonly int[] MS04DryContactWithTemperatureBroadcast = new int[] { 371 , 374, 378, 381, 382, 385, 387, 388, 392, 393, 394, 395,10374};
        #region mode singledoubleclick
        /// <summary>
        /// The single type that supports the single/double-click mode.
        /// </summary>
        public static readonly int[] MSO4IModuleWithModeSingleDoubleClick = new int[] { 379 };
        #endregion

        #region MS04_Output_Channel_IDs
        /// <summary>
        /// Types whose relay channel IDs are handled as outputs.
        /// </summary>
        public static readonly int[] WirelessMS04WithRelayChn = new int[] { 5500, 5501, 5502, 5503, 5507, 5508, 5509, 5510, 5511, 5512, 5513, 5514,484,485, 487, 488, 489, 490, 491, 492, 494, 496, 506, 507, 512, 516, 517,518, 523,390 };
        /// <summary>
        /// Types that carry a function ID.
        /// </summary>
        public static readonly int[] MS04DryContactWithFunctionID = new int[] { 378,381, 382, 385, 387,388,392,393,394,395 };
        #endregion
        /// <summary>
        /// The single type with alarm inversion.
        /// </summary>
        public static readonly int[] DryConatactDeviceTypeWithAlarmInversoion = new int[] { 387 };
        /// <summary>
        /// Types in RelayWithDryContactDeviceType.
        /// </summary>
        public static readonly int[] RelayWithDryContactDeviceType = new int[] { 484,485, 487, 488, 489, 490, 491, 492, 494, 496, 506, 507, 512, 516, 517, 518, 523,390 };
        /// <summary>
        /// Every entry here is also in WirelessMS04WithRelayChn.
        /// </summary>
        public static readonly int[] WirelessMS04WithRelayWith2Chn = new int[] { 5501, 5503, 5508, 5510, 5512, 5514 };//011.176 支持双通道的继电器也带与继电器命令相关的标志位
        #region 如果类型sensormaster，old v2, v4,write[25] = 0; oldv3 write[25] = 8; 1 = dana relay; 509=DaliRelay  
        /// <summary>
        /// Types that use the newer relay commands.
        /// </summary>
        public static readonly int[] WirelessMS04WithRelayWithNewCMD = new int[] { 5502, 5503, 5507, 5508, 5509, 5510, 5511, 5512, 5513, 5514,484,485, 487, 488, 489, 490, 491, 492, 494, 496, 506, 507, 512, 516, 517,518, 523 };
        #endregion
        #region  不读取在线设备备注
        /// <summary>
        /// Types whose device remark is not read.
        /// </summary>
        public static readonly int[] RelayNoReadRemark = new int[] { 390 };//已经不读取设备的型号 ,data_buf[35] = 0XFD;
        #endregion
        #region 无线支持调光模块以及调光柜
        /// <summary>
        /// Wireless dimmer types in the 57xx range.
        /// </summary>
        public static readonly int[] WirelessDimmerWithDryContact =  new int[] { 5700, 5701, 5702, 5703, 5704, 5707, 5708 };
        #endregion
        #region MS04_Dimmer_Channel_IDs 008.082 调光柜的通道id和回路编号对应起来
        /// <summary>
        /// Pairs dimmer channel IDs with loop numbers for these types.
        /// </summary>
        public static readonly int[] WirelessMS04WithDimmerChn = new int[] { 5700, 5701, 5702, 5703, 5704, 5707, 5708,645, 493};
        /// <summary>
        /// Dimmer-capable types that also have dry-contact inputs.
        /// </summary>
        public static readonly int[] DimmerWithDryContactDeviceType =  new int[] { 645,493,390 };
        #endregion
        #region 无线调光模块带输出为0~10V
        /// <summary>
        /// All three types also appear in WirelessDimmerWithDryContact.
        /// </summary>
        public static readonly int[] Wireless010VDimmerWithDimmerChn = new int[] { 5701, 5704, 5708 };
        #endregion
        #region 无线支持调光曲线
        /// <summary>
        /// Gates the two-packet, 101-point curve read and write in DryContactD. It is
        /// WirelessDimmerWithDryContact without 5700.
        /// </summary>
        public static readonly int[] WirelessMS04WithDimmerCurve = new int[] { 5701, 5702, 5703, 5704, 5707, 5708 };
       
        #endregion
        #region STAIR LIGHT FOR MS05/MSO4/508/509 etc
        /// <summary>
        /// Types that support stair light.
        /// </summary>
        public static readonly int[] MS04withStairLight = new int[] {5509,5510,5511,5512,5513,5514,484,485, 487, 488, 489, 490,491,492, 493,494,496,506, 507, 512, 516, 517,518, 523 };
        #endregion
        #region wireless curtain relay
        /// <summary>
        /// Wireless types with one curtain.
        /// </summary>
        public static readonly int[] WirelessMS04WithOneCurtain = new int[] { 5302, 5303, 5304, 5306 };
        /// <summary>
        /// WirelessMS04WithOneCurtain without 5302.
        /// </summary>
        public static readonly int[] WirelessMS04WithOneCurtainG2 = new int[] { 5303, 5304, 5306 };
        #endregion
        #region readFadeTime, timeBetween, channelsParameter, dimmerDimmingProfile,     profileByteArrayLength = 50, ledCurveByteLength = 55
        /// <summary>
        /// In DryContactD this list selects the 0x1802 profile read and the 0x1804 profile write in
        /// place of 0x3366 and 0x3364.
        /// </summary>
        public static readonly int[] DimmerLowLimitReadE0A3SaveE0A1 = new int[] { 645,493 };
        #endregion

        #region 不读取上下电 软件上按照上电恢复为打开来处理

        /// <summary>
        /// Same members as DimmerLowLimitReadE0A3SaveE0A1. DryContactD skips both the 0xF057
        /// power-on read and the 0xF053 power-on write for these types.
        /// </summary>
        public static readonly int[] DimmerWithoutPoweron = new int[] { 645,493 };
        #endregion
        /// <summary>
        /// Together with DimmerWith1Ch, this sets channelCount for the 0x1804 profile write: 645
        /// sends two channels and 493 sends one.
        /// </summary>
        public static readonly int[] DimmerWith2Ch = new int[] { 645 };
        public static readonly int[] DimmerWith1Ch = new int[] { 493 };
        /// <summary>
        /// Gates the stair enable and stair run-time read and save steps in DryContactD.
        /// </summary>
        public static readonly int[] DimmerWithStair = new int[] { 645, 493};
        /// <summary>
        /// Types that have an LED.
        /// </summary>
        public static readonly int[] WithLed = new int[] { 645, 493 , 484,490, 491,492,494,496,516,517,518};
        /// <summary>
        /// The one LED type without a sleep group.
        /// </summary>
        public static readonly int[] WithLedWithoutSleepGroup = new int[] { 518 };
        /// <summary>
        /// Includes 493 even though 493 is a dimmer type in the lists above.
        /// </summary>
        public static readonly int[] RelayLowLimitReadE0A3SaveE0A1 =new int[] { 484, 485, 487, 488, 489, 490,491,492, 493,494, 496, 506, 507, 512, 516, 517,518, 523 };
        #region  48路的继电器8路
        /// <summary>
        /// Relay channel counts by type.
        /// </summary>
        public static readonly int[] RelayWith2ch = new int[] { 492 };
        /// <summary>
        /// Also contained in RelayWith4ch.
        /// </summary>
        public static readonly int[] RelayWith4ch487 = new int[] { 487 };
        public static readonly int[] RelayWith4ch = new int[] {484, 487, 494, 496, 517,518 };
        public static readonly int[] RelayWith3ch = new int[] { 490, 516};
        public static readonly int[] RelayWith6ch = new int[] { 507 };
        /// <summary>
        /// 390 also appears in MS04IOModuleDeviceTypeList.
        /// </summary>
        public static readonly int[] RelayWith8ch = new int[] { 506,488, 390};
        public static readonly int[] RelayWith12ch = new int[] { 489,512,485,523};
        #endregion
        #region 不读取上下电 软件上按照上电恢复为打开来处理

        /// <summary>
        /// Relay types whose power-on state is not read.
        /// </summary>
        public static readonly int[] RelayWithoutPoweron = new int[] { 484, 485, 487, 488, 489, 490, 491, 492, 494, 496, 506, 507, 512, 516, 517,518, 523,390};
        /// <summary>
        /// Types whose on-delay is not read.
        /// </summary>
        public static readonly int[] RelayNoReadOnDelay = new int[] { 390 };
        #endregion
        #region 无offDelay
        /// <summary>
        /// Relay types without an off-delay.
        /// </summary>
        public static readonly int[] RelayWioutoffDelay = new int[] { 484, 507, 490, 491, 492, 494, 516, 517, 518,390 };
        #endregion
        #region 有哪些有offProtectDelay
        /// <summary>
        /// Relay types with an off-protect delay.
        /// </summary>
        public static readonly int[] RelayWithoffProtectDealy = new int[] { 485, 487, 488, 489, 506, 512, 523 };
        /// <summary>
        /// Types whose off-protect delay is not read.
        /// </summary>
        public static readonly int[] RelayNoReadProtectDealy = new int[] { 390 };//只有39对应的联动模块492可以读offProtectDelay
        #endregion
        #region 有哪些需电流过载保护
        /// <summary>
        /// Types that have current-overload detection.
        /// </summary>
        public static readonly int[] WithCurrentDetection = new int[] { 485, 512,523 };
        #endregion

        /// <summary>
        /// In DryContactD this list enables the scene steps: total area and scene info on both read
        /// and save.
        /// </summary>
        public static readonly int[] DryContactWithLightSceneDeviceType = new int[] { 484, 485, 487, 488, 489, 490, 491, 492, 494, 496, 506, 507, 512, 516, 517,518, 523,645,493, 390 };
        /// <summary>
        /// Only 645 and 390 of these types appear elsewhere in this file.
        /// </summary>
        public static readonly int[] DimmerHasChannelLink = new int[] { 630, 656, 637, 657, 638, 655 ,645, 390 };
        /// <summary>
        /// 新的类型,面板不需要读取设备备注
        /// </summary>
        public static readonly int[] DryContactWithNewTargetTypeAlteVoScenePanel = new int[] { 392, 395,496,518};
        /// <summary>
        /// Single-type curtain lists.
        /// </summary>
        public static readonly int[] DryContactDeviceTypeWithCurtain = new int[] { 516 };
        public static readonly int[] DryContactDeviceTypeWithCurtain494 = new int[] { 494 };
        #endregion
    }
    #endregion

    /// <summary>
    /// Holds fan-module device-type numbers, with the power-restore list being the main list minus
    /// 738.
    /// </summary>
    [Serializable]
    public static class FanModuleDeviceTypeList
    {
        #region RENVETOFanModuleDeviceTypeLists
        /// <summary>
        /// 新风机设备类型
        /// </summary>
        public static readonly int[] RENVETOFanModuleDeviceTypeLists = new int[] { 738,6500, 16500, };
        public static readonly int[] RENVETOFanModuleWithPowerRestoreDeviceTypeList = new int[] { 6500, 16500, };
        #endregion
    }
}
