/*
 * Serializable data records for device channels, grouping by IP, floor and building, dimmer-style
 * channel settings, and third-party air-conditioner settings. CommonChannelParmam copies subnet,
 * device ID and type from the global online list when it is built. Its remark is not stored; each
 * read resolves it from the global device collections using DeviceType to pick the collection and
 * DeviceIndex and ChannelID to pick the entry. The grouping classes nest three levels deep: a
 * building holds floors and a floor holds IP groups. Every Count field is set by callers and is
 * not derived from any list length.
 */
using ZalteRo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZalteRo
{
    //该类用户自动化输出模块数据对象.
    [Serializable]
    public class CommonChannelParmam
    {
        /// <summary>
        /// Subnet, device ID and type are copied from the online list only when it is non-empty. If
        /// no entry has this index, Find returns null and the property read throws, so the index
        /// must already be in the list.
        /// </summary>
        public CommonChannelParmam(int index, int channelid)
        {
            // DeviceIndex is the key for both the online lookup below and every lookup in
            // ChannelRemak.
            DeviceIndex = index;
            ChannelID = channelid;
            // With a null or empty online list, SubnetID, DeviceID and DeviceType keep their
            // default of 0.
            if (CsConst.myOnlines != null && CsConst.myOnlines.Count > 0)
            {
                // Each of these three lines runs its own Find, so the list is scanned three times
                // for the same entry.
                SubnetID = CsConst.myOnlines.Find(P => P.intDIndex == index).bytSub;
                DeviceID = CsConst.myOnlines.Find(P => P.intDIndex == index).bytDev;
                DeviceType = CsConst.myOnlines.Find(P => P.intDIndex == index).DeviceType;
            }
        }

        public int ChannelID { get; set; }

        public byte SubnetID { get; set; }
        public byte DeviceID { get; set; }

        //按键上面的备注
        public string ChannelRemak
        {
            // The remark is looked up again on each read from the global device lists by
            // DeviceIndex and ChannelID; it is "" when the family is not matched, the device is
            // missing or the channel is absent. The first matching family wins.
            get
            {
                // Stays "" when no branch below assigns it.
                var temp = "";
                // The families are tested in this order, so a DeviceType that appears in several
                // lists takes only the first matching branch.
                if (DimmerDeviceType.RENVETODimmerDeviceTypeList.Contains(DeviceType))
                {
                    // The index is copied into a local that the lambda captures; the DMX branch
                    // reads the property directly, which gives the same value.
                    var m_index = DeviceIndex;
                    var start = CsConst.myDimmers.Where(P => P.DIndex == m_index);
                    var dens = start.FirstOrDefault();
                    // The null and empty guards come before the ID filter, so a device without
                    // channels yields "" instead of throwing.
                    if (dens != null && dens.Chans != null && dens.Chans.Count > 0)
                        if (dens.Chans.Where(P => P.ID == ChannelID).Count() > 0)
                            temp = dens.Chans.Where(P => P.ID == ChannelID).FirstOrDefault().Remark;
                }
                else if (RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(DeviceType))
                {
                    var m_index = DeviceIndex;
                    var start = CsConst.myRelays.Where(P => P.DIndex == m_index);
                    var dens = start.FirstOrDefault();
                    if (dens != null && dens.Chans != null && dens.Chans.Count > 0)
                        if (dens.Chans.Where(P => P.ID == ChannelID).Count() > 0)
                            temp = dens.Chans.Where(P => P.ID == ChannelID).FirstOrDefault().Remark;
                }
                else if (DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(DeviceType))
                {
                    var start = CsConst.myDmxs.Where(P => P.DIndex == DeviceIndex);
                    var dens = start.FirstOrDefault();
                    if (dens != null && dens.Chans != null && dens.Chans.Count > 0)
                        if (dens.Chans.Where(P => P.ID == ChannelID).Count() > 0)
                            temp = dens.Chans.Where(P => P.ID == ChannelID).FirstOrDefault().Remark;
                }
                else if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
                {
                    var m_index = DeviceIndex;
                    // Cast<HotelModule> throws InvalidCastException during enumeration if the host
                    // list holds an element of another type.
                    var start = CsConst.myHostLists.Cast<HotelModule>().Where(P => P.DIndex == m_index);
                    var dens = start.FirstOrDefault();
                    if (dens != null && dens.ChnList != null && dens.ChnList.Count > 0)
                        if (dens.ChnList.Where(P => P.ID == ChannelID).Count() > 0)
                            temp = dens.ChnList.Where(P => P.ID == ChannelID).FirstOrDefault().Remark;
                }
                else if (DryContactDeviceType.RENVETODryContactDeviceTypeList.Contains(DeviceType))
                {
                    var m_index = DeviceIndex;
                    var start = CsConst.myDrys.Where(P => P.DIndex == m_index);
                    var dens = start.FirstOrDefault();
                    // Dry-contact remarks come from the MSKeys collection, not from a channel
                    // list.
                    if (dens != null && dens.MSKeys != null && dens.MSKeys.Count > 0)
                        if (dens.MSKeys.Where(P => P.ID == ChannelID).Count() > 0)
                        {
                            temp = dens.MSKeys.Where(P => P.ID == ChannelID).FirstOrDefault().Remark;
                        }
                }
                else if (NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(DeviceType) || DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(DeviceType))
                {
                    var m_index = DeviceIndex;
                    var start = CsConst.myPanels.Where(P => P.DIndex == m_index);
                    var dens = start.FirstOrDefault();
                    // Normal panels and DLP panels share the myPanels collection and the same key
                    // lookup.
                    if (dens != null && dens.PanelKey != null && dens.PanelKey.Count > 0)
                        if (dens.PanelKey.Where(P => P.ID == ChannelID).Count() > 0)
                        {
                            temp = dens.PanelKey.Where(P => P.ID == ChannelID).FirstOrDefault().Remark;
                        }
                }
                else if (FloorHeatingDeviceTypeList.RENVETOFloorHeatingDeviceType.Contains(DeviceType))
                {
                    var m_index = DeviceIndex;
                    // Floor-heating modules come from RENVETOSysPF.GetPublicDevices rather than
                    // from a CsConst list.
                    var start = RENVETOSysPF.GetPublicDevices<FHModule>().Where(P => P.DIndex == m_index);
                    var dens = start.FirstOrDefault();
                    if (dens != null && dens.myFHChannel != null && dens.myFHChannel.Count > 0)
                        if (dens.myFHChannel.Where(P => P.ID == ChannelID).Count() > 0)
                        {
                            temp = dens.myFHChannel.Where(P => P.ID == ChannelID).FirstOrDefault().Remark;
                        }
                }
                else if (CurtainDeviceTypeList.NormalCurtainDeviceType.Contains(DeviceType))
                {
                    var m_index = DeviceIndex;
                    var start = RENVETOSysPF.GetPublicDevices<CurtainModule>().Where(P => P.DIndex == m_index);
                    var dens = start.FirstOrDefault();
                    if (dens != null && dens.myCurtainChannel != null && dens.myCurtainChannel.Count > 0)
                        if (dens.myCurtainChannel.Where(P => P.ID == (ChannelID * 2 - 1)).Count() > 0)
                        {
                            temp = dens.myCurtainChannel.Where(P => P.ID == (ChannelID * 2 - 1)).FirstOrDefault().Remark;
                        }
                }
                else if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
                {
                    var m_index = DeviceIndex;
                    var start = CsConst.myEnviroPanels.Where(P => P.DIndex == m_index);
                    var dens = start.FirstOrDefault();
                    if (dens != null && dens.MyKeys != null && dens.MyKeys.Count > 0)
                    {
                        // Only keys with IconID of 3 or more count as channels; when no such key
                        // matches, the channel is flagged as disabled as a side effect of reading
                        // the remark. The flag is never cleared here.
                        var x = dens.MyKeys.Where(P => P.ID == ChannelID && P.IconID >= 3).FirstOrDefault();
                        if (x != null)
                            temp = x.Remark;
                        else isUnEnableChann = true;
                    }

                }
                else if (AudioDeviceTypeList.AudioBoxDeviceTypeList.Contains(DeviceType))
                {
                }
                else if (CurtainDeviceTypeList.RENVETOCurtainModuleDeviceType.Contains(DeviceType))
                {
                    // This curtain family uses ChannelID unchanged. A type listed in both curtain
                    // lists takes the earlier branch, and audio-box types match the empty branch
                    // before reaching this one, so they return "".
                    var m_index = DeviceIndex;
                    var start = RENVETOSysPF.GetPublicDevices<CurtainModule>().Where(P => P.DIndex == m_index);
                    var dens = start.FirstOrDefault();
                    if (dens != null && dens.myCurtainChannel != null && dens.myCurtainChannel.Count > 0)
                        if (dens.myCurtainChannel.Where(P => P.ID == ChannelID).Count() > 0)
                        {
                            temp = dens.myCurtainChannel.Where(P => P.ID == ChannelID).FirstOrDefault().Remark;
                        }
                }
                return temp;
            }
        }

        /// <summary>
        /// DeviceType selects the branch of ChannelRemak. Changing it after construction changes
        /// which collection the next read searches.
        /// </summary>
        public int DeviceType { get; set; }
        public int DeviceIndex { get; set; }
        /// <summary>
        /// Plain backing field for Type, starting at 0, with no validation on set.
        /// </summary>
        private int _Type = 0;
        public int Type { get { return _Type; } set { _Type = value; } }

        //属性构头引用列
        public string userControlColumn { get; set; }
        /// <summary>
        /// Starts false. Only the Enviro-panel branch of ChannelRemak writes it, so its value
        /// depends on whether the remark has been read.
        /// </summary>
        public bool isUnEnableChann = false;
    }
    //根据GC进行分组
    [Serializable]
    public class InfoByIP
    {
        /// <summary>
        /// All fields are public and uninitialized: each list is null until a caller assigns it,
        /// and Count is kept by hand.
        /// </summary>
        public List<string> strDevName;
        public string strRoom;
        public string strIP;
        public int Count;
        public List<int> DeviceType;
        public List<int> DIndex;
        public List<string> strIPList;
    }

    /// <summary>
    /// Top level of the grouping: a building's FloorList holds InfoByFloor items, and each of those
    /// holds InfoByIP groups.
    /// </summary>
    [Serializable]
    public class InfoByBuilding
    {
        public string strBuilding;
        /// <summary>
        /// Set by callers; the shown code gives it no meaning beyond being stored and serialized.
        /// </summary>
        public bool isUNNameIP;
        public int Count;
        public List<InfoByFloor> FloorList;
    }
    [Serializable]
    public class InfoByFloor
    {
        /// <summary>
        /// The floor's name and its own Count; the IP groups under it are in IPList.
        /// </summary>
        public string strFloor;
        public int Count;
        public List<InfoByIP> IPList;
    }
    #region 通道配置的模式
    /// <summary>
    /// Per-channel settings record. All fields are public values with no range checks, and
    /// serialization stores every field including the remark flag.
    /// </summary>
    [Serializable]
    public class Channel
    {
        public int ID;//序号
        public string Remark;//备注：KName
        public int LoadType;
        public int MinValue;
        public int MaxValue;
        public int MaxLevel;
        public int CurveID;
        public int PowerOnDelay;
        /// <summary>
        /// ProtectDealy is a byte, while the other timing fields are int, so it holds only 0 to
        /// 255.
        /// </summary>
        public byte ProtectDealy;
        /// <summary>
        /// 所属的调光器类型 [0表示主调光器，非0表示从调光器]
        /// </summary>
        public int intBelongs;
        /// <summary>
        /// AutoClose and stairsEnable are stored as given; nothing here ties them to each other or
        /// to the delay fields.
        /// </summary>
        public int AutoClose;
        public bool stairsEnable;
        /// <summary>
        /// False means the remark edit has not yet been saved in the configuration list.
        /// </summary>
        public bool isSaveRemark = false; //修改完备注返回配置列表 设置保存按钮无效  改了UI的备注 要保存按钮有效
    }
    #endregion
    #region 第三方空调参数设置
    /// <summary>
    /// Settings record for one third-party air-conditioner entry; each byte field holds 0 to 255.
    /// </summary>
    [Serializable]
    public class ThirdPartAC
    {
        public byte ID;
        public byte Enable;//是否启用该模块
        public byte ACNO;//CS101编号
        public byte CoolMasterAddress;//CS101 自身ID
        public byte GroupID;//第三方空调组号 对应控制端空调组号 16#
        public string Remark; //备注
        /// <summary>
        /// The byte arrays are null until assigned, and nothing here fixes their length.
        /// </summary>
        public byte[] arayACinfo;
        public byte[] arayIP;
        /// <summary>
        /// ID1 is an int kept separately from the byte ID; the two are not linked in the shown
        /// code.
        /// </summary>
        public int ID1;
    }
    #endregion
}
