/*
 * Adds one control target to a button's KeyTargets list for a panel or dry-contact device. It
 * either reuses the lowest-numbered invalid entry in an ID range or claims the lowest free ID
 * there, and skips any target whose address and parameters already exist. The rest of
 * CommonFunction fills a link-function combo box from the language list, copies gateway network
 * and identity data between two gateway objects, tests a byte array for all-0xFF, and pauses
 * between bus frames unless the device works without the bus. CommonHelper holds process-wide
 * shared state: multicast and broadcast addresses, ports, startup-relative paths, login results,
 * and string arrays naming the input and output semantics of each sensor kind.
 */
using CommonUserControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DeviceCommon
{
    public partial class CommonFunction
    {
        /// <summary>
        /// Empty public constructor; every other member shown in this part of the class is static,
        /// so no instance state is set up here.
        /// </summary>
        public CommonFunction()
        {
        }
        private static long LastTime = 0;
        /// <summary>
        /// Returns false only when the ID range bytStar..bytEnd already holds as many targets as
        /// GetMaxCount allows, and then it changes nothing. Otherwise it returns true, even when a
        /// duplicate check means nothing was added. A reused invalid entry is filled in place
        /// inside the list, because cmd then refers to that element. Only a newly built cmd is
        /// appended at the end.
        /// </summary>
        private static bool SetKeyTargetIDAndParam(DeviceBasic PanelBasicTmp, ControlTargets.TargetValueEnum TargetValueEnumTmp, ButtonBasic temp, byte bytStar, byte bytEnd, DeviceBasic DeviceTmp, FunctionBasic FunctionItem, CommonEnum.InvalidFunctionAndTargetAddDefine PanelControEnumTmp, bool isSetParam, int bytParam, int bytParam2, int TargetModeType, CommonEnum.TargetControlType TargetControlTypeTmp, ControlTargets PasteTmp = null, bool isPasteTarget = false)
        {
            // isSuccess is cleared when an invalid entry is reused; that entry is already in
            // KeyTargets, so the append block at the end must skip it.
            bool isSuccess = true;
            //寻找可用控制对象编号
            ControlTargets cmd = new ControlTargets(PanelBasicTmp.ProjectGuid, FunctionItem == null ? Guid.Empty : FunctionItem.FunctionGuid);
            // Device kinds other than DryContact and PanelBasic skip slot selection and the append
            // block, so for them the call returns true without touching KeyTargets.
            if (PanelBasicTmp is DryContact)
            {
                // Dry contacts on the E000 public command share one ID range across all function
                // modes. Other dry contacts count and reuse slots only among targets whose
                // FunctionID equals TargetModeType.
                if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(PanelBasicTmp.DeviceType) || IOUDeviceTypeList.IOUDeviceTypeUseE000CMD.Contains(PanelBasicTmp.DeviceType))
                {
                    // Reuse wins over adding: the invalid entry with the lowest ID in range is
                    // picked and overwritten, so the range never grows while stale slots exist.
                    if (temp.KeyTargets.Where(p => p.isValidTarget == false && p.ID >= bytStar && p.ID <= bytEnd).Count() > 0)//若存在失效的，直接覆盖并跳出
                    {
                        isSuccess = false;
                        cmd = temp.KeyTargets.OrderBy(p => p.ID).Where(p => p.isValidTarget == false && p.ID >= bytStar && p.ID <= bytEnd).FirstOrDefault();
                    }
                    else
                    {
                        // 若以上都没有，则新增控制对象
                        //  寻找对应功能偏移量的起始值
                        int NumberTmp = temp.KeyTargets.Where(p => p.ID >= bytStar && p.ID <= bytEnd).Count();
                        // Capacity check before a new slot is claimed. Example: range 1..10 with a
                        // maximum of 10 and ten targets already in range gives 10 >= 10, so the
                        // call returns false.
                        if (NumberTmp >= temp.GetMaxCount(PanelBasicTmp.DeviceType, 0))
                        {
                            return false;
                        }
                        // Lowest free ID in range. Example: IDs {1,2,4} in range 1..10 gives
                        // cmd.ID = 3. If every ID is taken, cmd.ID stays as the constructor left
                        // it.
                        List<int> AllIDArray = temp.KeyTargets.Where(p =>p.ID >= bytStar && p.ID <= bytEnd ).ToList().Select(p => p.ID).ToList();//当前所有的ID结合
                        for (byte x = bytStar; x <= bytEnd; x++)
                        {
                            if (!AllIDArray.Contains(x))
                            {
                                cmd.ID = x;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Same reuse rule as above, but limited to the current function mode, so a
                    // stale slot of another mode is never taken over.
                    if (temp.KeyTargets.Where(p => p.isValidTarget == false && p.ID >= bytStar && p.ID <= bytEnd && p.FunctionID == TargetModeType).Count() > 0)//若存在失效的，直接覆盖并跳出
                    {
                        isSuccess = false;
                        cmd = temp.KeyTargets.OrderBy(p => p.ID).Where(p => p.isValidTarget == false && p.ID >= bytStar && p.ID <= bytEnd && p.FunctionID == TargetModeType).FirstOrDefault();
                    }
                    else
                    {
                        // 若以上都没有，则新增控制对象
                        //  寻找对应功能偏移量的起始值
                        int NumberTmp = temp.KeyTargets.Where(p => p.ID >= bytStar && p.ID <= bytEnd && p.FunctionID == TargetModeType).Count();
                        // The count is per mode, while the cap is still requested with mode 0, so
                        // each mode may fill up to the same maximum.
                        if (NumberTmp >= temp.GetMaxCount(PanelBasicTmp.DeviceType, 0))
                        {
                            return false;
                        }
                        // Free-ID search among this mode's targets only; another mode may already
                        // use the same ID.
                        List<int> AllIDArray = temp.KeyTargets.Where(p => p.ID >= bytStar && p.ID <= bytEnd && p.FunctionID == TargetModeType).ToList().Select(p => p.ID).ToList();//当前所有的ID结合
                        for (byte x = bytStar; x <= bytEnd; x++)
                        {
                            if (!AllIDArray.Contains(x))
                            {
                                cmd.ID = x;
                                break;
                            }
                        }
                    }
                }
            }
            else if (PanelBasicTmp is PanelBasic)
            {
                // Panels reuse invalid slots the same way, but they get a new ID only later, in
                // SetCMDID, just before the append.
                if (temp.KeyTargets.Where(p => p.isValidTarget == false && p.ID >= bytStar && p.ID <= bytEnd).Count() > 0)//若存在失效的，直接覆盖并跳出
                {
                    isSuccess = false;
                    cmd = temp.KeyTargets.OrderBy(p => p.ID).Where(p => p.isValidTarget == false &&  p.ID >= bytStar && p.ID <= bytEnd).FirstOrDefault();
                }
                else
                {
                    // 若以上都没有，则新增控制对象
                    //  寻找对应功能偏移量的起始值
                    int NumberTmp = temp.KeyTargets.Where(p => p.ID >= bytStar && p.ID <= bytEnd).Count();
                    // For panels the cap depends on TargetModeType, unlike the dry-contact
                    // branches, which pass 0.
                    if (NumberTmp >= temp.GetMaxCount(PanelBasicTmp.DeviceType, TargetModeType))
                    {
                        return false;
                    }
                }
            }
            
            // Pasting bypasses the duplicate check. When no slot object exists, the pasted target
            // itself is used; otherwise its settings are copied onto the chosen slot.
            if (isPasteTarget && PasteTmp != null)
            {
                if(cmd == null)
                    cmd = PasteTmp;
                else
                    ControlTargets.SetPasteTargetToDevice(cmd, PasteTmp);
            }
            else
            {
                //  判断是否存在相同的控制对象，存在则不添加
                bool isNeedAdd = true;
                // A throwaway target filled with the same settings, so they can be compared with
                // existing entries without changing cmd.
                ControlTargets cmdTmp = new ControlTargets();
                cmdTmp.SetTargetInfo(DeviceTmp, PanelBasicTmp, FunctionItem, PanelControEnumTmp, TargetValueEnumTmp, isSetParam, bytParam, bytParam2, TargetControlTypeTmp, false);

                // The duplicate rules match the slot rules above: E000 dry contacts and panels
                // compare within the ID range, and other dry contacts compare within the same
                // FunctionID.
                if (PanelBasicTmp is DryContact)
                {
                    if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(PanelBasicTmp.DeviceType) || IOUDeviceTypeList.IOUDeviceTypeUseE000CMD.Contains(PanelBasicTmp.DeviceType))
                    {
                        // A duplicate has the same SubnetID, DeviceID, Type and Param1 to Param4;
                        // the ID is ignored.
                        if (temp.KeyTargets.Where(p => p.ID >= bytStar && p.ID <= bytEnd && p.SubnetID == cmdTmp.SubnetID && p.DeviceID == cmdTmp.DeviceID
                        && p.Type == cmdTmp.Type && p.Param1 == cmdTmp.Param1 && p.Param2 == cmdTmp.Param2 && p.Param3 == cmdTmp.Param3 && p.Param4 == cmdTmp.Param4).Count() > 0)
                        {
                            isNeedAdd = false;
                        }
                    }
                    else
                    {
                        // This check has no ID-range limit; any target of the same mode with
                        // identical address and parameters counts as a duplicate.
                        if (temp.KeyTargets.Where(p => p.FunctionID == TargetModeType && p.SubnetID == cmdTmp.SubnetID && p.DeviceID == cmdTmp.DeviceID
                        && p.Type == cmdTmp.Type && p.Param1 == cmdTmp.Param1 && p.Param2 == cmdTmp.Param2 && p.Param3 == cmdTmp.Param3 && p.Param4 == cmdTmp.Param4).Count() > 0)
                        {
                            isNeedAdd = false;
                        }
                    }
                }
                else if (PanelBasicTmp is PanelBasic)
                {
                    if (temp.KeyTargets.Where(p => p.ID >= bytStar && p.ID <= bytEnd && p.SubnetID == cmdTmp.SubnetID && p.DeviceID == cmdTmp.DeviceID
                            && p.Type == cmdTmp.Type && p.Param1 == cmdTmp.Param1 && p.Param2 == cmdTmp.Param2 && p.Param3 == cmdTmp.Param3 && p.Param4 == cmdTmp.Param4).Count() > 0)
                    {
                        isNeedAdd = false;
                    }
                }
                // For a duplicate, cmd is not filled in and keeps the fields it already had; a
                // reused invalid entry therefore stays as it was.
                if (isNeedAdd)
                {
                    cmd.SetTargetInfo(DeviceTmp, PanelBasicTmp, FunctionItem, PanelControEnumTmp, TargetValueEnumTmp, isSetParam, bytParam, bytParam2, TargetControlTypeTmp, false);
                }
            }
            //将控制对象添加到控制对象列表中
            if (isSuccess)
            {
                // Reached only when a new slot was prepared; a reused entry is already in the
                // list.
                if (PanelBasicTmp is DryContact)
                {
                    // The listed device types get isNeedChangeType set. Among IOU types, those
                    // that use the E000 command are excluded.
                    if (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(PanelBasicTmp.DeviceType) || DryContactDeviceType.MS04NormalDeviceTypeList.Contains(PanelBasicTmp.DeviceType) || HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(PanelBasicTmp.DeviceType) || (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(PanelBasicTmp.DeviceType) && !IOUDeviceTypeList.IOUDeviceTypeUseE000CMD.Contains(PanelBasicTmp.DeviceType)))
                    {
                        cmd.isNeedChangeType = true;
                    }
                    // The mode is stored in FunctionID, truncated to a byte; a TargetModeType of
                    // 256 would be stored as 0.
                    cmd.FunctionID = (byte)TargetModeType;
                    // Final guard before appending. It now also requires the same FunctionID and
                    // an in-range ID, so two identical targets never land in one mode and range.
                    if (temp.KeyTargets.Where(p => p.ID >= bytStar && p.ID <= bytEnd && p.FunctionID == TargetModeType && p.SubnetID == cmd.SubnetID && p.DeviceID == cmd.DeviceID
                        && p.Type == cmd.Type && p.Param1 == cmd.Param1 && p.Param2 == cmd.Param2 && p.Param3 == cmd.Param3 && p.Param4 == cmd.Param4).Count() <= 0)
                        temp.KeyTargets.Add(cmd);
                }
                else if (PanelBasicTmp is PanelBasic)
                {
                    // Panels get the lowest free ID in range here, after their settings were
                    // filled.
                    SetCMDID(temp, bytStar, bytEnd, cmd);
                    // An ID of 0 is treated as "no slot", and an ID already present anywhere in
                    // KeyTargets blocks the append, so IDs stay unique across the whole list.
                    if (cmd.ID != 0 &&
                    temp.KeyTargets.Where(p => p.ID == cmd.ID).Count() <= 0)
                    {
                        // For these remote control panels only the range check applies; identical
                        // targets with different IDs are allowed.
                        if (RemoteControlPanelDeviceTypeList.RENVETORemoteControlPanelDeviceTypeList.Contains(PanelBasicTmp.DeviceType))
                        {
                            // Guards against an ID that SetCMDID left outside the range because
                            // the range was full.
                            if (cmd.ID >= bytStar && cmd.ID <= bytEnd)
                                temp.KeyTargets.Add(cmd);
                        }
                        else
                        {
                            // Other panels also reject a target whose address and parameters
                            // already exist in range.
                            if (temp.KeyTargets.Where(p => p.ID >= bytStar && p.ID <= bytEnd && p.SubnetID == cmd.SubnetID && p.DeviceID == cmd.DeviceID
                            && p.Type == cmd.Type && p.Param1 == cmd.Param1 && p.Param2 == cmd.Param2 && p.Param3 == cmd.Param3 && p.Param4 == cmd.Param4).Count() <= 0)
                                temp.KeyTargets.Add(cmd);
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Scans bytStar..bytEnd upward and sets the first ID not in use. Example: range 5..8 with
        /// IDs {5,6} gives cmd.ID = 7. When all IDs are used, cmd.ID is left unchanged.
        /// </summary>
        private static void SetCMDID(ButtonBasic temp, byte bytStar, byte bytEnd, ControlTargets cmd)
        {
            List<int> AllIDArray = temp.KeyTargets.Where(p => p.ID >= bytStar && p.ID <= bytEnd).ToList().Select(p => p.ID).ToList();//当前所有的ID结合
            for (byte x = bytStar; x <= bytEnd; x++)
            {
                if (!AllIDArray.Contains(x))
                {
                    cmd.ID = x;
                    return;
                }
            }
        }
        /// <summary>
        /// Replaces the combo box contents with 17 localized entries: target-device choice, invert,
        /// two-way binding, relay and linked-device on/off, curtain actions, affected device, scene
        /// save, panel state, web video player, copy and paste. Each entry's index is fixed by the
        /// order it is added in, and the first entry is selected.
        /// </summary>
        public static void AddLinkFunctionToComBoBox(ComboBox cbFunction1)
        {
            cbFunction1.Items.Clear();
            // Text comes from fixed indexes in ControlCommonCscont.myLanguageList, so the list
            // must contain every index used here.
            cbFunction1.Items.Add(ControlCommonCscont.myLanguageList[343].CurrentDisplay);//选择目标设备
            cbFunction1.Items.Add(ControlCommonCscont.myLanguageList[1037].CurrentDisplay);//取反
            cbFunction1.Items.Add(ControlCommonCscont.myLanguageList[1553].CurrentDisplay);//双向绑定
            cbFunction1.Items.Add(ControlCommonCscont.myLanguageList[1040].CurrentDisplay);//继电器闭合
            cbFunction1.Items.Add(ControlCommonCscont.myLanguageList[1038].CurrentDisplay);//继电器断开
            cbFunction1.Items.Add(ControlCommonCscont.myLanguageList[1043].CurrentDisplay);//关联设备关
            cbFunction1.Items.Add(ControlCommonCscont.myLanguageList[1042].CurrentDisplay);//关联设备开
            cbFunction1.Items.Add(ControlCommonCscont.myLanguageList[1047].CurrentDisplay);//窗帘停
            cbFunction1.Items.Add(ControlCommonCscont.myLanguageList[1041].CurrentDisplay);//窗帘关
            cbFunction1.Items.Add(ControlCommonCscont.myLanguageList[1045].CurrentDisplay);//窗帘开
            cbFunction1.Items.Add(ControlCommonCscont.myLanguageList[2113].CurrentDisplay);//窗帘top rail取消心跳
            cbFunction1.Items.Add(ControlCommonCscont.myLanguageList[1046].CurrentDisplay);//设置为受影响设备
            cbFunction1.Items.Add(ControlCommonCscont.myLanguageList[839].CurrentDisplay);//保存情景到按键
            cbFunction1.Items.Add(ControlCommonCscont.myLanguageList[334].CurrentDisplay);//情景面板状态选择
            cbFunction1.Items.Add(ControlCommonCscont.myLanguageList[2320].CurrentDisplay);//插入网页视频播放器
            cbFunction1.Items.Add(ControlCommonCscont.myLanguageList[1759].CurrentDisplay);//拷贝
            cbFunction1.Items.Add(ControlCommonCscont.myLanguageList[64].CurrentDisplay);//粘贴
            cbFunction1.SelectedIndex = 0;
        }
        /// <summary>
        /// Both arguments must be GateWayCommon instances. With any other type, the as-casts yield
        /// null and the first member access throws NullReferenceException. Copying runs from device
        /// into temp, and temp's Remark is set to the source's device name.
        /// </summary>
        public static void SetLinkGatewayObjectInfoFormOther(DeviceBasic temp, DeviceBasic device)
        {
            (temp as GateWayCommon).DeviceIP = (device as GateWayCommon).DeviceIP;
            (temp as GateWayCommon).isSearchByGroupBroadcast = true;
            (temp as GateWayCommon).objects.device_mac = (device as GateWayCommon).objects.device_mac;
            (temp as GateWayCommon).objects.device_model = (device as GateWayCommon).objects.device_model;
            (temp as GateWayCommon).objects.device_name = (device as GateWayCommon).objects.device_name;
            (temp as GateWayCommon).Remark = (device as GateWayCommon).objects.device_name;
            (temp as GateWayCommon).objects.gatewayId = (device as GateWayCommon).objects.gatewayId;
            (temp as GateWayCommon).objects.dhcp = (device as GateWayCommon).objects.dhcp;
            (temp as GateWayCommon).objects.ip_mac = (device as GateWayCommon).objects.ip_mac;
            (temp as GateWayCommon).objects.ip_address = (device as GateWayCommon).objects.ip_address;
            //这个问题一定要记得初始化一开始DeviceIP为空值的情况
            if ((temp as GateWayCommon).DeviceIP == null || (temp as GateWayCommon).DeviceIP == "")
                (temp as GateWayCommon).DeviceIP = (temp as GateWayCommon).objects.ip_address;
            (temp as GateWayCommon).IPAddressForConnectTmp = (device as GateWayCommon).objects.ip_address;
            (temp as GateWayCommon).objects.ip_gateway = (device as GateWayCommon).objects.ip_gateway;
            (temp as GateWayCommon).objects.netmask = (device as GateWayCommon).objects.netmask;
            (temp as GateWayCommon).objects.dns1 = (device as GateWayCommon).objects.dns1;
            (temp as GateWayCommon).objects.dns2 = (device as GateWayCommon).objects.dns2;
            (temp as GateWayCommon).objects.oid = (device as GateWayCommon).objects.oid;
            (temp as GateWayCommon).objects.homeId = (device as GateWayCommon).objects.homeId;
            (temp as GateWayCommon).objects.gatewayType = (device as GateWayCommon).objects.gatewayType;

            (temp as GateWayCommon).objects.isLocalEncrypt = (device as GateWayCommon).objects.isLocalEncrypt;
            (temp as GateWayCommon).objects.spkType = (device as GateWayCommon).objects.spkType;
            (temp as GateWayCommon).objects.master = (device as GateWayCommon).objects.master;
            (temp as GateWayCommon).objects.supplier = (device as GateWayCommon).objects.supplier;
            (temp as GateWayCommon).objects.tls_enable = (device as GateWayCommon).objects.tls_enable;
            // The slave list is replaced only when the source has entries; a null or empty source
            // leaves temp's existing list as it is. The same item objects are added, not copies.
            if ((device as GateWayCommon).objects.slaver_list != null && (device as GateWayCommon).objects.slaver_list.Count > 0)
            {
                if ((temp as GateWayCommon).objects.slaver_list == null)
                    (temp as GateWayCommon).objects.slaver_list = new List<GateWayCommon.SlaveGatewayAcessResponeObject>();
                (temp as GateWayCommon).objects.slaver_list.Clear();
                foreach (GateWayCommon.SlaveGatewayAcessResponeObject item in (device as GateWayCommon).objects.slaver_list)
                {
                    (temp as GateWayCommon).objects.slaver_list.Add(item);
                }
            }
            // A null master_info on the source keeps temp's value. Otherwise temp gets an instance
            // if it lacks one, and each field is copied one by one.
            if ((device as GateWayCommon).objects.master_info != null)
            {
                if ((temp as GateWayCommon).objects.master_info == null)
                    (temp as GateWayCommon).objects.master_info = new GateWayCommon.MasterInfo();
                (temp as GateWayCommon).objects.master_info.connected = (device as GateWayCommon).objects.master_info.connected;
                (temp as GateWayCommon).objects.master_info.gwId = (device as GateWayCommon).objects.master_info.gwId;
                (temp as GateWayCommon).objects.master_info.ip = (device as GateWayCommon).objects.master_info.ip;
                (temp as GateWayCommon).objects.master_info.mac = (device as GateWayCommon).objects.master_info.mac;
                (temp as GateWayCommon).objects.master_info.oid = (device as GateWayCommon).objects.master_info.oid;
            }
        }
        /// <summary>
        /// Returns true when every byte is 0xFF, so an empty array also gives true. The loop does
        /// not stop at the first mismatch, and a null array throws.
        /// </summary>
        public static bool isArrayAll255(byte[] tmp)
        {
            bool isValid = true;
            for (int i = 0; i < tmp.Length; i++)
            {
                if (tmp[i] != 0xFF)
                    isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// 两帧之间的等待(毫秒，调用处也有传 50f 的)；设备读默认配置或离线添加时不走总线(见 HDLUDP.AddBufToSndList)，不等待
        /// </summary>
        public static void TimeBetwnNext(double intTime, DeviceBasic device = null)
        {
            // Devices reading their default configuration, or added offline, send nothing on the
            // bus, so no pause is needed between their frames.
            if (device != null && (device.isReadDefaultConfig || device.DeviceAddType == CommonEnum.DeviceAddType.OffLineAdd))
                return;
            // Blocks the calling thread. The time is truncated to whole milliseconds: 50.7 waits
            // 50 ms, and zero or a negative value returns at once.
            if (intTime > 0)
                System.Threading.Thread.Sleep((int)intTime);
        }
    }
    [Serializable]
    public static class CommonHelper
    {
        public const string strGatewayGroupBroadCast = "239.0.168.188";//Gateway Group Broadcast IP,现在版本7.0.2中路由器都能支持
        public const string strGroupBroadCastAddress = "224.0.168.188";//IP Group Broadcast Address
        public const string strWholeBroadcast = "255.255.255.255"; //Whole Broadcast 
        /// <summary>
        /// Gateway multicast uses port 8585, while TCP connections to a gateway use 8586.
        /// </summary>
        public const int GateWayGroupBroadcastPort = 8585;//Gateway Group Broadcast port
        public const int GateWayTCPPort = 8586;//Gateway tcp  port
        /// <summary>
        /// Display text for a value that is not available.
        /// </summary>
        public const string strInValid = "N/A";
        private static bool _isSearchBusproDevice = true;
        /// <summary>
        /// These paths are built once, at type initialization, from the executable's folder using
        /// Windows separators, so they do not follow later changes of the working directory.
        /// </summary>
        public static readonly string mstrCurPathIR = Application.StartupPath + "\\BusproStudio_Database\\IR.mdb";

        public static readonly string strDefaultPath = System.Windows.Forms.Application.StartupPath + "\\DefualtPath";
        public static readonly string strDefaultHomeSavePath = System.Windows.Forms.Application.StartupPath + "\\HomePath";

        /// <summary>
        /// Mutable static state shared by every caller in the process; nothing here synchronizes
        /// access to these fields or lists.
        /// </summary>
        public static int CurrentChooseFloorLayout = 0;

        public static List<string> mstrActiveIPs = new List<string>();
        /// <summary>
        /// Starts as the loopback address until other code stores the real local address.
        /// </summary>
        public static string myLocalIP = "127.0.0.1";
        /// <summary>
        /// Backed by a field that starts true, whereas isSearchHotelDevice starts false, the
        /// default for bool.
        /// </summary>
        public static bool isSearchBusproDevice { get => _isSearchBusproDevice; set => _isSearchBusproDevice = value; }
        public static bool isSearchHotelDevice { get; set; }
        #region tcp
        /// <summary>
        /// Receive buffer size: 11 × 1024 = 11264 bytes.
        /// </summary>
        public static readonly int Len_Receive_Buf = 11 * 1024;

        public static List<AccountInfo> myAccountInfo = new List<AccountInfo>();
        #endregion

        #region 账号注册和登陆信息
        /// <summary>
        /// The latest sign-in and account responses are kept globally, starting as empty objects,
        /// so readers never see null before a login.
        /// </summary>
        public static string SignInFailHint = "";
        public static CloundStruct.AccountInfoRespon AccountInfoResponTmp = new CloundStruct.AccountInfoRespon();
        public static CloundStruct.LoginParamRespone SignResponeDataTm = new CloundStruct.LoginParamRespone();

        //返回区域信息
        public static CloundStruct.GetAccountRegionRespon GetAccountRegionResponTmp = new CloundStruct.GetAccountRegionRespon();
        #endregion
        #region 传感器数据语意
        //断路器传感器输入语意
        public static readonly string[] BreakerInput = new string[] { "on_off", "run_status", "err_code", "power", "voltage", "current", "temp", "total_electricity" };
        /// <summary>
        /// The three-phase breaker extends the single-phase set with per-phase a, b and c run
        /// status and readings, plus an overall total.
        /// </summary>
        public static readonly string[] ThreePhaseBreakerInput = new string[] { "on_off", "run_status", "run_status_a", "run_status_b"
            , "run_status_c", "err_code", "power_a", "voltage_a", "current_a", "temp_a", "electricity_a", "power_b", "voltage_b",
            "current_b", "temp_b", "electricity_b", "power_c", "voltage_c", "current_c", "temp_c", "electricity_c", "total_electricity" };
        //断路器传感器输出语意
        public static readonly string[] BreakerOutput = new string[] { "on_off" };
        /// <summary>
        /// Like the single-phase output, only on_off is written.
        /// </summary>
        public static readonly string[] ThreePaaseBreakerOutput = new string[] { "on_off" };
        //插座传感器输入语意
        public static readonly string[] SocketInput = new string[] { "on_off" };

        /// <summary>
        /// Electric-meter inputs add active_power to the breaker's readings; on_off and status
        /// fields are left out.
        /// </summary>
        public static readonly string[] ElectricInput = new string[] { "power", "active_power", "voltage", "current", "temp", "total_electricity" };
        //屏按键传感器输入语意
        public static readonly string[] ScreenKeyInput = new string[] { "on_off", "key_event" };
        //插座传感器输出语意
        public static readonly string[] SocketOutput = new string[] { "on_off" };
        //灯光传感器输入语意
        public static readonly string[] LightInput = new string[] {"on_off", "brightness", "cct", "rgb", "rgbw", "current" };
        //灯光传感器输出语意
        public static readonly string[] LightOutput = new string[] { "on_off", "brightness", "cct","rgb","rgbw", "fade_time","R", "G","B","W","A","F","xy","rgbcw" };
        //窗帘传感器输入语意
        public static readonly string[] CurtainInput = new string[] { "on_off", "percent", "angle" };
        //窗帘传感器输出语意
        public static readonly string[] CurtainOutput = new string[] { "on_off", "percent","angle","angle_direction" };
        //传感器传感器输入语意
        //增加了计数器输入，仅用于开关模块SMxx
        public static readonly string[] SensorInput = new string[] { "enable", "action_state", "count", "roll", "co2", "pm25","pm10","humidity","temperature","tvoc", "status", "value", "type", "contact_status", "megahealth_state", "people_status", "alarm_status", "temperature_type","illuminance", 
                                                                    "people_num", "target_status", "people_id", "x_coordinate", "y_coordinate", "z_coordinate" };
        //传感器传感器输出语意
        public static readonly string[] SensorOutput = new string[] { "enable" };
        //中央空调传感器输入语意
        public static readonly string[] ACInput = new string[] { "on_off", "mode", "fan", "room_temp", "swing", "dew_point_temp", "surface_temp", "alarm", "room_humidity",
            "energy_saving", "cac_valve", "fh_valve", "scene","day_electricity","month_electricity","total_electricity","active_power","co2","tvoc","pm25","pm10"};
        //中央空调传感器输出语意
        public static readonly string[] ACOutput = new string[] { "on_off", "mode", "fan", "set_temp", "swing", "energy_saving", "scene" };
        //地热传感器输入语意
        public static readonly string[] FHInput = new string[] { "on_off", "mode", "mode_work", "room_temp" };
        //地热传感器输出语意
        public static readonly string[] FHOutput = new string[] { "on_off", "mode", "mode_work", "set_temp" };
        //背景音乐传感器输入语意
        public static readonly string[] MusicInput = new string[] { "on_off", "volume", "mode" };
        //背景音乐传感器输出语意
        public static readonly string[] MusicOutput = new string[] { "on_off", "volume", "mode", "source", "volume_step" , "volume_level_step","song_step","song_name","playlist_name","url"};

        //新风传感器输入语意
        public static readonly string[] FreshAirInput = new string[] { "on_off", "mode", "fan", "humidity", "indoor_temp","pm25", "pm10", "co2","tvoc","outdoor_temp", "energy", "indoor_humidity","filter_remain","filter_timeout"};
        //新风传感器输出语意
        public static readonly string[] FreshAirOutput = new string[] { "on_off", "mode","fan","energy", "humidity" };
        //风机盘管传感器输入语意
        public static readonly string[] FanInput = new string[] { "on_off", "fan_speed_percent" };
        //风机盘管传感器输出语意
        public static readonly string[] FanOutput = new string[] { "on_off","fan_speed_percent" };

        //光伏逆变系统（暂定）
        public static readonly string[] EnergyInverterInput = new string[] { "on_off", "work_mode", "system_status","total_electricity", "power_load", "total_electricity_buy",
                                                                              "total_electricity_sale", "voltage_r","current_r","power_r","inv" ,"voltage_pv1","current_pv1","power_pv1",
                                                                              "voltage_pv2", "current_pv2" ,"power_pv2" ,"total_electricity_pv","battery_charge_discharge_power","battery_charge_total_electricity",
                                                                              "battery_discharge_total_electricity" ,"battery_soc" ,"battery_rated_capacity"};
        //光伏逆变系统输出语意
        public static readonly string[] EnergyInverterOutput = new string[] { "on_off", "work_mode" };

        //红外TV传感器输入语意,其红外学习需要在界面上进行
        public static readonly string[] IrTvInput = new string[] { "on_off" };
        //红外TV传感器输出语意
        public static readonly string[] IrTvOutput = new string[] { "on_off" };

        //海信Tv输出语义
        public static readonly string[] HisenseTvOutput = new string[] {"on_off", "wol" , "set_volume", "signal" };

        //安防门禁传感器输入
        public static readonly string[] SecurityDoorInput = new string[] { "door_status" };

        //毫米波传感器输入语意
        public static readonly string[] MMW_Sensor_Input = new string[] { "people_status","people_duration", "lux_level" };

        //毫米波传感器输出语意
        public static readonly string[] MMW_Sensor_Output = new string[] { "enable" };

        //光伏逆变器输入语义
        public static readonly string[] Inverter_Altevo_Input = new string[] { "pv_power", "pv_electricity_today", "pv_electricity_month",
            "pv_electricity","system_status","ess_status","ess_charge_power","ess_discharg_power","battery_soc","load_active_power",
             "load_electricity_today", "load_electricity_month", "load_electricity", "coal", "co2", "trees"};

        //热水器输入语义
        public static readonly string[] WaterHeater_Altevo_Input = new string[] { "on_off", "temp","set_temp",
            "mode","mode_free","flow","recycl_volume","volume",
            "energy_electricity","co2", "trees"};

        //热水器输出语义
        public static readonly string[] WaterHeater_Altevo_Output = new string[] { "on_off", "set_temp", "mode" };
        #endregion
    }
}
