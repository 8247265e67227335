/*
 * Holds tables of device-type codes and the gateway model that reads and writes an IP gateway's
 * settings. ReadDeviceConfig and SaveDeviceConfig test DeviceType against the
 * GatewayDeviceTypeList arrays with Linq Contains, and membership decides which steps run; the
 * floor heating lists are only declared here. GatewayStruct builds on PanelBasic. Its steps send
 * commands through HDLUDP.AddBufToSndList, stop with false at the first failed step, and report
 * progress through OnProcess. After a read, the matching isSave flags are cleared. A later save
 * with any page other than AllInfo writes only the flagged sections.
 */
using System;
using System.Linq;

namespace DeviceCommon
{
    /// <summary>
    /// Lookup tables of floor heating device-type codes, tested by membership. A code may sit in
    /// several lists. For example, 3901 is the only entry of the high-precision list and also
    /// appears in the G2, voltage-adjust and 0-10V inversion lists.
    /// </summary>
    [Serializable]
    public static class FloorHeatingDeviceTypeList
    {
        //是HDL地暖模块的设备类型集合
        public static readonly int[] RENVETOFloorHeatingDeviceType = new int[]
                                       { 207, 208, 209, 210, 211, 212, 213, 3900, 3901, 10207 };

        //不包含室外传感器的地暖设备类型
        public static readonly int[] WithOutdoorSensorDeviceType = new int[]
                                        { 207, 208, 209, 211, 212, 213, 3900, 3901 };
        //是HDL地暖模块并且为HDLFHC3A，HDLFHC3B，HDLFHC3A-6，HDLFHC6S-VF的设备类型
        public static readonly int[] RENVETOFloorHeatingDayNightPWMDeviceType = new int[]
                                    { 207, 212, 213, 3900, 3901, 10207 };

        //是HDL地暖模块并且为HDLFHC3A,HDLFHC3A-06,HDLFHC3B,HDLFHC6S,HDLFHC6S-VF的设备类型
        public static readonly int[] RENVETOFloorHeatingDeviceType209 = new int[]
                                    { 207, 208, 209, 212, 213, 3900, 3901, 10207 };

        //是HDL地暖模块并且为HDLFHM4X8-IPG1，HDLFHM4X8-IPG2的设备类型
        public static readonly int[] RENVETOFloorHeatingG1DeviceType = new int[]
                                    { 210 };

        //是HDL地暖模块并且为HDLFHC3A，HDLFHC3A-06，HDLFHC3B，HDLFHC6S ，HDLFHC3A-6，HDLFHC6S-VF的设备类型
        public static readonly int[] RENVETOFloorHeatingG2DeviceType = new int[]
                                    { 211, 212, 208, 209, 207, 213, 3900, 3901, 10207 };

        /// <summary>
        /// The four codes here are all contained in RENVETOFloorHeatingG2DeviceType, so any type in
        /// this list also passes a G2 membership test.
        /// </summary>
        public static readonly int[] RENVETOFloorHeatingWith0to10VOutputInversionDeviceType = new int[]
                                    { 212, 213, 3900, 3901 };

        //是HDL地暖模块并且为HDLFHC3A，HDLFHC3A-06，HDLFHC3B，HDLFHC6S，HDLFHC6S-VF的设备类型
        public static readonly int[] RENVETOFloorHeatingG2HaPumpDeviceType = new int[]
                                    { 207, 208, 212, 213, 3900, 10207, 3901 };

        //是HDL地暖模块并且为HDLFHC3B，HDLFHC6S，HDLFHC6S-VF的设备类型
        public static readonly int[] RENVETOFloorHeatingWithVoltageAdjust = new int[]
                                    { 213, 3900, 3901 };

        //是HDL地暖模块并且为4719的设备类型
        public static readonly int[] RENVETOFloorHeatingwithFHControlHighPrecision = new int[]
                                    { 3901 };
    }

    /// <summary>
    /// Gateway device-type tables. GatewayStruct checks six of them by Contains on DeviceType:
    /// IPModuleOnlyHadNetworkSetting, IPModuleHasBlockDeviceType, RFIpModuleDeviceType,
    /// WirelessGatewayWithButtonSetting, IPModuleWithNewMqttServerSet and IPModuleWithHotelP2P.
    /// Adding a code to one of these lists turns on the matching read and save steps for that type.
    /// </summary>
    [Serializable]
    public static class GatewayDeviceTypeList
    {
        //是IP模块的设备类型
        public static readonly int[] HDLIPModuleDeviceTypeLists = new int[]
        {
            228, 229, 231, 232, 233, 234, 235, 236, 237, 238,
            740, 741, 742, 743, 744, 745, 746, 750, 752,
            754, 755, 756, 757, 758, 759, 760, 761, 762, 763,
            1120, 1161, 4613,
            4602, 4604, 4605, 4606, 4607, 4609, 4611, 4612,
            4615, 4617, 4619, 4621, 4622,
            36865, 9600, 19600
        };

        // 4602 的 IP 模块：快捷窗口的楼栋树按它的备注(楼栋--楼层--房间)分组(列表只从名字得来，同 HotelMixModuleDeviceType.HDLRCUDeviceTypeSpecial3522)
        public static readonly int[] IPModuleSpecialDevice4602 = new int[] { 4602 };

        //是RF接收模块的设备类型
        public static readonly int[] RFIpModuleDeviceType = new int[]
        {
            740, 741, 742, 743, 744, 745, 746, 750, 752,
            754, 755, 756, 757, 758, 759, 760, 761, 762, 763
        };

        //是IP模块并且有过滤器的设备类型
        public static readonly int[] IPModuleHasBlockDeviceType = new int[]
        {
            228,
            740, 741, 742, 743, 744, 745, 746, 761, 763,
            4602, 4604, 4605, 4611, 4612, 4615, 4617, 4619, 4621,
            9600, 19600
        };

        //无线IP模块和IOT关联按键设置功能的设备类型
        public static readonly int[] WirelessGatewayWithButtonSetting = new int[]
        {
            742, 743, 745, 746, 755, 763
        };

        //IOT新增服务器IP设置功能的设备类型
        public static readonly int[] IPModuleWithNewMqttServerSet = new int[]
        {
            754, 755, 756, 757, 758, 759, 760, 761, 762,
            4611, 4612, 4615, 4617, 4619, 4621,
            3601, 3612, 3616
        };

        //IOT新增Secretkey支持的设备类型
        public static readonly int[] IPModuleWithSecretKey = new int[]
        {
            4615, 757, 758, 759, 760, 761, 762, 4617, 4619, 4621
        };

        //仅支持网络设置的设备
        public static readonly int[] IPModuleOnlyHadNetworkSetting = new int[]
        {
            1120, 1161
        };

        /// <summary>
        /// Types in this list skip the URL-info and gateway-ID writes in SaveDeviceConfig, whatever
        /// their ConnWorkType is.
        /// </summary>
        public static readonly int[] IPModuleWithHotelP2P = new int[]
        {
            4613, 4622
        };

        //支持SSL的设备(支持SSL的中转服务器列表并不是全部！)
        public static readonly int[] IPModuleWithSSL = new int[]
        {
            4622
        };
    }

    /// <summary>
    /// Gateway device model. On top of PanelBasic it adds network filter blocks, the subnet filter,
    /// the remote control mode and four remote target addresses. Each of these has an isSave flag
    /// that SaveDeviceConfig consults.
    /// </summary>
    [Serializable]
    public class GatewayStruct : PanelBasic
    {
        /// <summary>
        /// Backing fields filled from device replies. The public setters raise change
        /// notifications.
        /// </summary>
        private byte _RemoteControlWays;
        private byte _MeshOrBridging;
        private byte _BusPassSubnetID;

        /// <summary>
        /// The JsonProperty attribute makes Newtonsoft.Json include this private field, so every
        /// serialized gateway carries the literal text "GatewayStruct". It is exposed read-only
        /// through GatewayStructJsonMark.
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        private string _GatewayStructJsonMark = "GatewayStruct";

        /// <summary>
        /// MyBlocks and myRemoteAddressList are created by their field initializers before this
        /// body runs, so the handlers can be attached here.
        /// </summary>
        public GatewayStruct()
            : base()
        {
            MyBlocks.CollectionChanged += MyBlocks_CollectionChanged;
            myRemoteAddressList.CollectionChanged += MyRemoteAddressList_CollectionChanged;
        }

        /// <summary>
        /// Any add, remove or clear on the remote address list is reported as a change of
        /// "myRemoteAddressList".
        /// </summary>
        private void MyRemoteAddressList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(myRemoteAddressList, "myRemoteAddressList");
        }

        /// <summary>
        /// For Add actions, each non-null NetworkBlock gets an item handler, so later edits inside
        /// a block surface as MyBlocks changes. Every action then raises one change with an empty
        /// property name.
        /// </summary>
        private void MyBlocks_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var NewItem in e.NewItems)
                {
                    if (NewItem != null)
                    {
                        if (NewItem is NetworkBlock)
                        {
                            (NewItem as NetworkBlock).PropertyChanged += MyBlocksItem_PropertyChanged;
                        }
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Forwards a change inside a single NetworkBlock as "MyBlocks", passing the block itself
        /// as the value.
        /// </summary>
        private void MyBlocksItem_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "MyBlocks");
        }

        public string GatewayStructJsonMark
        {
            get
            {
                return _GatewayStructJsonMark;
            }
        }

        /// <summary>
        /// After a filter read, MyBlocks holds one NetworkBlock per block ID 0 to 15.
        /// myRemoteAddressList holds the four 16-bit remote target values, which a save writes only
        /// when the list has exactly four entries.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<NetworkBlock> MyBlocks = new System.Collections.ObjectModel.ObservableCollection<NetworkBlock>();         
        public System.Collections.ObjectModel.ObservableCollection<int> myRemoteAddressList = new System.Collections.ObjectModel.ObservableCollection<int>();

        /// <summary>
        /// The setter stores the byte and notifies with the new value. It does not set
        /// isSaveRemoteControlWays.
        /// </summary>
        public byte RemoteControlWays
        {
            get
            {
                return _RemoteControlWays;
            }
            set
            {
                _RemoteControlWays = value;
                NotifyPropertyChanged(_RemoteControlWays, "RemoteControlWays");
            }
        }

        /// <summary>
        /// MeshOrBridging and BusPassSubnetID both notify under "SubnetIDFilter", because the one
        /// Cmd_SubnetIDFilterSet command writes both bytes together.
        /// </summary>
        public byte MeshOrBridging
        {
            get
            {
                return _MeshOrBridging;
            }
            set
            {
                _MeshOrBridging = value;
                NotifyPropertyChanged(_RemoteControlWays, "SubnetIDFilter");
            }
        }

        public byte BusPassSubnetID
        {
            get
            {
                return _BusPassSubnetID;
            }
            set
            {
                _BusPassSubnetID = value;
                NotifyPropertyChanged(_RemoteControlWays, "SubnetIDFilter");
            }
        }

        /// <summary>
        /// 是否保存了SubnetIDFilter的相关配置
        /// </summary>
        public bool isSaveSubnetIDFilter { get; set; }

        /// <summary>
        /// 是否保存了RemoteControlWays的相关配置
        /// </summary>
        public bool isSaveRemoteControlWays { get; set; }
        /// <summary>
        /// 是否保存了RemoteAddress的相关配置
        /// </summary>
        public bool isSaveRemoteAddressList { get; set; }

        /// <summary>
        /// Reads the gateway from the device in a fixed order: common info, network and remote
        /// servers, filter blocks, subnet filter, then button settings and remarks. PageIndex
        /// limits which groups run, and device type limits them further. Any failed request returns
        /// false at once, leaving later groups unread and earlier values already applied.
        /// </summary>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            //读取设备模块的基础通用信息，如果失败返回false
            if (!ReadDeviceBasciCommonConfig(PageIndex))
                return false;

            // OnProcess values rise from 1 to 100 across the read. Each section owns a fixed band:
            // filters 20 to 35, buttons 41 to 60.
            OnProcess(1);
            var ackBuf = new byte[] { };
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.GatewayBasic)
            {
                //读取网络参数，如果失败返回false
                if (!ReadNetworkInfo())
                    return false;

                // Network-only types stop after ReadNetworkInfo. No server, MQTT or wireless reads
                // are made for them.
                if (!GatewayDeviceTypeList.IPModuleOnlyHadNetworkSetting.Contains(DeviceType))  //不是HDLW1600A1-G1或G2时
                {
                    OnProcess(5);
                    //读取远程工程服务器，如果失败返回false
                    if (!ReadRemoteProjectInfo())
                        return false;

                    OnProcess(10);
                    //读取远程服务器，如果失败返回false
                    if (!ReadRemoteServerInfo())
                        return false;

                    // A failed MQTT address read aborts the whole read. The outcome of
                    // ReadMQTTStatus does not affect the result.
                    if (GatewayDeviceTypeList.IPModuleWithNewMqttServerSet.Contains(DeviceType))
                    {
                        //读取远程MQTT服务器
                        if (!ReadMqttServerAdr())
                            return false;
                        ReadMQTTStatus();
                    }

                    if (GatewayDeviceTypeList.RFIpModuleDeviceType.Contains(DeviceType))
                    {
                        // A null buffer sends the request with no payload. On success, the reply
                        // is read from ackBuf.
                        ackBuf = null;
                        if (HDLUDP.AddBufToSndList(ref ackBuf, RENVETOPortLib.Enum_CommandType.Cmd_WirelessIpModuleStatusRead,
                            SubnetID, DeviceID, false, true, false, DeviceIP, this))
                        {
                            //无线模块状态
                            WirelessStatus = ackBuf[0x19];

                            // The SSID is stored low byte first. Example: ackBuf[0x1B]=0x34 and
                            // ackBuf[0x1C]=0x12 give 0x12*256+0x34 = 4660. SaveDeviceConfig writes
                            // it back in the same order.
                            WirelessSSID = ackBuf[0x1C] * 256 + ackBuf[0x1B];      //无线SSID
                            WirelessGateWaySubnetID = ackBuf[0x1D];     //通讯网关SubnetID
                            WirelessGateWayDeviceID = ackBuf[0x1E];      //通讯网关DeviceID

                            WirelessBand = ackBuf[0x1F];  //无线带宽
                            WirelessFrequency = ackBuf[0x20];  //无线频道

                            WirelessPassword.Clear();
                            // Sixteen password bytes are copied from reply offsets 0x21 to 0x30.
                            // The list is cleared first, so repeated reads do not append.
                            for (int i = 0; i < 16; i++)    //单灯控制器/中继器密码
                                WirelessPassword.Add(ackBuf[0x21 + i]);

                            CommonFunction.TimeBetwnNext(10, this);   //读取延时等待

                            // The frequency settings now match the device, so no save is pending
                            // for them.
                            isSaveWirelessFrequencyConfig = false;
                        }
                        else
                            return false;
                    }
                }
            }

            OnProcess(15);
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.GatewayFilter)
            {
                if (GatewayDeviceTypeList.IPModuleHasBlockDeviceType.Contains(DeviceType))  //是有过滤器的IP模块
                {
                    // Blocks 0 to 15 are read one request each, with progress running from 20 to
                    // 35.
                    for (byte i = 0; i < 0x10; i++)
                    {
                        bool isNewBlock = true;

                        NetworkBlock gl = null;
                        // An existing block with the same ID is reused, which keeps references
                        // held elsewhere and avoids duplicates. A new block is added only after
                        // its read succeeds, so a failed read leaves no half-filled block in
                        // MyBlocks.
                        if (MyBlocks.Count > 0 && MyBlocks.Where(p => p.BlockID == i).Count() > 0)
                        {
                            gl = MyBlocks.Where(p => p.BlockID == i).FirstOrDefault();
                            isNewBlock = false;
                        }
                        else
                        {
                            gl = new NetworkBlock();
                            gl.BlockID = i;
                        }
                        if (gl.ReadRfBlockSetupInformation(this))
                        {
                            if (isNewBlock)
                                MyBlocks.Add(gl);
                        }
                        else
                            return false;
                        OnProcess(20 + i);
                    }
                }

                if (GatewayDeviceTypeList.RFIpModuleDeviceType.Contains(DeviceType))
                {
                    ackBuf = null;
                    if (HDLUDP.AddBufToSndList(ref ackBuf, RENVETOPortLib.Enum_CommandType.Cmd_SubnetIDFilterRead,
                        SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        // Assigning through the properties raises the "SubnetIDFilter"
                        // notification for each value.
                        MeshOrBridging = ackBuf[0x19];     //MESH: 0x00; BRIDGING: 0x01
                        BusPassSubnetID = ackBuf[0x1A];      //总线网段

                        //提醒：防止通过串口无线设置通讯网关的MeshOrBridging和Bus Pass SubnetID参数后，导致协议栈出错
                        if (MeshOrBridging > 0x01 || BusPassSubnetID == 0x00)
                        {
                            if (MeshOrBridging > 0x01)
                                MeshOrBridging = 0x00;
                            if (BusPassSubnetID == 0x00)
                                BusPassSubnetID = 0x01;
                            isSaveSubnetIDFilter = true;      //需要立即保存SubnetIDFilter指令的相关配置
                        }
                        else
                            isSaveSubnetIDFilter = false;

                        CommonFunction.TimeBetwnNext(10, this);   //读取延时等待
                    }
                    else
                        return false;

                }
            }

            OnProcess(40);
            // The type check comes first, so other types skip every button request whatever the
            // page.
            if (GatewayDeviceTypeList.WirelessGatewayWithButtonSetting.Contains(DeviceType))  //无线IP模块，包含相关联按键功能
            {
                if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.GatewayRemoteControl)
                {
                    ackBuf = null;
                    if (HDLUDP.AddBufToSndList(ref ackBuf, RENVETOPortLib.Enum_CommandType.Cmd_RenvetoRemoteDeviceSetupInfo,
                        SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        RemoteControlWays = ackBuf[0x1A];
                        isSaveRemoteControlWays = false;

                        CommonFunction.TimeBetwnNext(10, this);   //读取延时等待
                    }
                    else
                        return false;

                    OnProcess(41);
                    ackBuf = null;
                    if (HDLUDP.AddBufToSndList(ref ackBuf, RENVETOPortLib.Enum_CommandType.Cmd_ReadRemoteControlTargetSetup,
                        SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        // Each target is a 16-bit value read high byte first from offset 28
                        // onward. Example: ackBuf[28]=0x01 and ackBuf[29]=0x2C give 300.
                        myRemoteAddressList.Clear();
                        for (int i = 0; i < 4; i++)
                        {
                            int var = ackBuf[28 + i * 2] * 256 + ackBuf[28 + i * 2 + 1];
                            myRemoteAddressList.Add(var);
                        }

                        isSaveRemoteAddressList = false;

                        CommonFunction.TimeBetwnNext(10, this);   //读取延时等待
                    }
                    else
                    {
                        return false;
                    }

                    OnProcess(42);
                    // Buttons 0 to 3 are read one at a time. Mode progress runs 43 to 46, and
                    // dimming progress 47 to 50.
                    for (byte i = 0; i < 4; i++)
                    {
                        if (!ReadButtonMode(i))
                            return false;
                        OnProcess(43 + i);
                    }

                    for (byte i = 0; i < 4; i++)
                    {
                        if (!ReadButtonDimmingEnableAndDimmingMemoryEnable(i))
                            return false;
                        OnProcess(47 + i);
                    }

                    if (!ReadButtonRemark(50))
                        return false;

                    for (byte i = 0; i < myButtonList.Count; i++)
                    {
                        var myGroup = myButtonList[i];
                        // With AllInfo, every button is considered. On other pages only buttons
                        // whose Mode is in WirelessRemoteValidMode are. Targets are fetched only
                        // for devices added by OnlineSearch when not reading defaults; the other
                        // buttons just advance progress.
                        if (PageIndex == DeviceReadPageDefine.AllInfo || PanelBasic.WirelessRemoteValidMode.Contains(myGroup.Mode))  //是有效的从机模式时
                        {
                            if (DeviceAddType == CommonEnum.DeviceAddType.OnlineSearch && !isReadDefaultConfig)
                            {
                                if (!myGroup.ReadTargets(this, 0, false, 0, 0, 0))
                                    return false;
                            }
                            // Integer division spreads progress over 50 to 59. With four buttons,
                            // i = 0 to 3 gives 50, 52, 55 and 57.
                            OnProcess(i * 10 / myButtonList.Count + 50);
                        }
                    }
                }
            }

            //读取备注名称等，如果失败返回false
            if (!ReadDeviceRemarkAddSetReadPages(PageIndex, false))
                return false;

            OnProcess(100);
            return true;
        }

        /// <summary>
        /// 读取网关默认参数  仅供网关使用
        /// </summary>
        public void ReadGatewayDefaulConfig()
        {
            // Runs the full read with AllInfo. The boolean result is not returned to the caller.
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo);
        }

        /// <summary>
        /// Writes the gateway back in a fixed order mirroring the read. With AllInfo every section
        /// is written; otherwise only sections whose isSave flags are set. A flag is cleared only
        /// after its write succeeds, so a failure returns false and leaves the unsent flags set for
        /// another attempt.
        /// </summary>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            if (!SaveDeviceBasciCommonConfig(PageIndex))
                return false;

            byte[] ackBuf = null;

            OnProcess(1);
            // Network-only types skip every section below and go straight to SaveNetworkInfo.
            if (!GatewayDeviceTypeList.IPModuleOnlyHadNetworkSetting.Contains(DeviceType))  //不是HDLW1600A1-G1或G2时
            {
                if (GatewayDeviceTypeList.IPModuleHasBlockDeviceType.Contains(DeviceType))  //是有过滤器的IP模块
                {
                    // Blocks are written in list order, not by BlockID. Progress is 1+i for each
                    // block written.
                    for (int i = 0; i < MyBlocks.Count; i++)
                    {
                        if (PageIndex == DeviceReadPageDefine.AllInfo || MyBlocks[i].isNeedSaveNetworkBlock)
                        {
                            if (!MyBlocks[i].ModifyfBlockSetupInformation(this))
                                return false;
                            OnProcess(1 + i);
                        }
                    }
                }

                if (GatewayDeviceTypeList.RFIpModuleDeviceType.Contains(DeviceType))
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveSubnetIDFilter)
                    {
                        // The payload is two bytes: MeshOrBridging, then BusPassSubnetID.
                        ackBuf = new byte[] { MeshOrBridging, BusPassSubnetID };
                        if (HDLUDP.AddBufToSndList(ref ackBuf, RENVETOPortLib.Enum_CommandType.Cmd_SubnetIDFilterSet,
                            SubnetID, DeviceID, false, true, false, DeviceIP, this))
                        {
                            isSaveSubnetIDFilter = false;
                            CommonFunction.TimeBetwnNext(20, this);   //读取延时等待
                        }
                        else
                            return false;
                    }
                }

                OnProcess(30);
                if (GatewayDeviceTypeList.WirelessGatewayWithButtonSetting.Contains(DeviceType))  //是无线IP模块
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveRemoteControlWays)
                    {
                        ackBuf = new byte[] { RemoteControlWays };
                        if (HDLUDP.AddBufToSndList(ref ackBuf, RENVETOPortLib.Enum_CommandType.Cmd_SetRenvetoRemoteDevice,
                            SubnetID, DeviceID, false, true, false, DeviceIP, this))
                        {
                            isSaveRemoteControlWays = false;
                            CommonFunction.TimeBetwnNext(20, this);   //读取延时等待
                        }
                        else
                            return false;
                    }

                    OnProcess(31);
                    if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveRemoteAddressList)
                    {
                        // The eleven-byte payload carries the four targets high byte first in
                        // bytes 3 to 10. Example: 300 becomes 0x01 and 0x2C. Bytes 0 to 2 stay
                        // zero, and so do all the target bytes if the list does not hold exactly
                        // four entries. A value above 65535 or below zero makes Convert.ToByte
                        // throw.
                        ackBuf = new byte[11];
                        if (myRemoteAddressList.Count == 4)
                        {
                            ackBuf[3] = Convert.ToByte(myRemoteAddressList[0] / 256);
                            ackBuf[4] = Convert.ToByte(myRemoteAddressList[0] % 256);
                            ackBuf[5] = Convert.ToByte(myRemoteAddressList[1] / 256);
                            ackBuf[6] = Convert.ToByte(myRemoteAddressList[1] % 256);
                            ackBuf[7] = Convert.ToByte(myRemoteAddressList[2] / 256);
                            ackBuf[8] = Convert.ToByte(myRemoteAddressList[2] % 256);
                            ackBuf[9] = Convert.ToByte(myRemoteAddressList[3] / 256);
                            ackBuf[10] = Convert.ToByte(myRemoteAddressList[3] % 256);
                        }
                        if (HDLUDP.AddBufToSndList(ref ackBuf, RENVETOPortLib.Enum_CommandType.Cmd_WriteRemoteControlTargetSetup,
                            SubnetID, DeviceID, false, true, false, DeviceIP, this))
                        {
                            isSaveRemoteAddressList = false;
                            CommonFunction.TimeBetwnNext(10, this);   //读取延时等待
                        }
                        else
                        {
                            return false;
                        }
                    }
                    OnProcess(32);

                    // Button i uses flag isSaveButtonMode(i+1), so button 0 maps to
                    // isSaveButtonMode1. Progress runs 33 to 36.
                    for (byte i = 0; i < 4; i++)
                    {
                        if (PageIndex == DeviceReadPageDefine.AllInfo || (i == 0 && isSaveButtonMode1)
                            || (i == 1 && isSaveButtonMode2) || (i == 2 && isSaveButtonMode3) || (i == 3 && isSaveButtonMode4))
                            if (!SaveButtonMode(i))
                                return false;
                        OnProcess(33 + i);
                    }

                    // The same per-button flag mapping applies to dimming, with progress 37 to 40.
                    for (byte i = 0; i < 4; i++)
                    {
                        if (PageIndex == DeviceReadPageDefine.AllInfo || (i == 0 && isSaveButtonDimmingEnableAndMemory1)
                            || (i == 1 && isSaveButtonDimmingEnableAndMemory2) || (i == 2 && isSaveButtonDimmingEnableAndMemory3) || (i == 3 && isSaveButtonDimmingEnableAndMemory4))
                            if (!SaveButtonDimmingEnableAndDimmingMemoryEnable(i))
                                return false;
                        OnProcess(37 + i);
                    }

                    OnProcess(40);
                    for (byte i = 0; i < myButtonList.Count; i++)
                    {
                        var myGroup = myButtonList[i];
                        // Remarks are written only with AllInfo or isSaveName. SaveTargets runs
                        // for every button and receives PageIndex, so it decides for itself what
                        // to send.
                        if (PageIndex == DeviceReadPageDefine.AllInfo || myButtonList[i].isSaveName)
                        {
                            if (!myGroup.SaveRemark(this))
                            {
                                return false;
                            }
                        }

                        if (!myGroup.SaveTargets(this, PageIndex))
                        {
                            return false;
                        }
                        // With four buttons, progress goes 40, 42, 45, 47. The next call then sets
                        // it back to 40.
                        OnProcess(i * 10 / myButtonList.Count + 40);
                    }
                }
                OnProcess(40);
                // Both server saves receive PageIndex and decide internally whether anything needs
                // writing.
                if (!SaveRemoteProjectInfo(PageIndex))
                    return false;
                OnProcess(42);
                if (!SaveRemoteServerInfo(PageIndex))
                    return false;
                OnProcess(43);

                // The URL info is written only when ConnWorkType is 3 and the page or
                // isSaveURLInfo asks for it.
                if (!GatewayDeviceTypeList.IPModuleWithHotelP2P.Contains(DeviceType))
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveURLInfo)
                    {
                        if (ConnWorkType == 3)
                            if (!SaveURLInfo())
                                return false;
                    }
                }
                OnProcess(44);

                if (!GatewayDeviceTypeList.IPModuleWithHotelP2P.Contains(DeviceType))
                {
                    // The gateway ID is written whenever ConnWorkType is 4, without checking the
                    // page or any save flag.
                    if (ConnWorkType == 4)
                        if (!SaveGateWayIdInfo())
                            return false;
                }

                OnProcess(45);
                if (GatewayDeviceTypeList.IPModuleWithNewMqttServerSet.Contains(DeviceType))
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveMqttServerAdr)
                        if (!SaveMqttServerAdr())
                            return false;
                }

                OnProcess(46);
                if (GatewayDeviceTypeList.RFIpModuleDeviceType.Contains(DeviceType))//是有线转无线的IP模块
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveWirelessFrequencyConfig)
                    {
                        // A Cmd_IpModuleStatusRead request goes out first, carrying whatever
                        // ackBuf holds at this point. Only if it succeeds is a new 23-byte payload
                        // built and sent with Cmd_SaveAcRouteConf.
                        if (HDLUDP.AddBufToSndList(ref ackBuf, RENVETOPortLib.Enum_CommandType.Cmd_IpModuleStatusRead,
                            SubnetID, DeviceID, false, true, false, DeviceIP, this))
                        {
                            // The layout is: byte 0 the type, bytes 1-2 the SSID low byte first,
                            // bytes 3-4 this device's own SubnetID and DeviceID, then band,
                            // frequency, and the password from byte 7. Sixteen password bytes fill
                            // bytes 7 to 22 exactly; more than sixteen make Array.Copy throw.
                            ackBuf = new byte[23];

                            ackBuf[0] = 0x01;   //Wireless type, 1byte, 0x01

                            ackBuf[1] = (byte)(WirelessSSID % 256);

                            ackBuf[2] = (byte)(WirelessSSID / 256);
                            ackBuf[3] = SubnetID;
                            ackBuf[4] = DeviceID;
                            ackBuf[5] = WirelessBand;
                            ackBuf[6] = WirelessFrequency;

                            if (WirelessPassword.Count > 0)
                                Array.Copy(WirelessPassword.ToArray(), 0, ackBuf, 7, WirelessPassword.Count);     //Password

                            if (HDLUDP.AddBufToSndList(ref ackBuf, RENVETOPortLib.Enum_CommandType.Cmd_SaveAcRouteConf,
                            SubnetID, DeviceID, false, true, false, DeviceIP, this))
                            {
                                isSaveWirelessFrequencyConfig = false;
                                CommonFunction.TimeBetwnNext(20, this);   //读取延时等待
                            }
                            else
                                return false;
                        }
                        else
                            return false;
                    }

                    if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveWirelessStatus)  //无线模块状态
                    {
                        // The command is picked from WirelessStatus: 1 and 2 select the other two
                        // commands, and any other value keeps the default. The request carries no
                        // payload.
                        int commandLabel = RENVETOPortLib.Enum_CommandType.Cmd_WirelessIpModuleStatusSet_AC14;  //Client start sending, 0xAC14
                        ackBuf = null;   
                        if (WirelessStatus == 0x01) //Stop sending, 0xAC16
                            commandLabel = RENVETOPortLib.Enum_CommandType.Cmd_WirelessIpModuleStatusSet;
                        else if (WirelessStatus == 0x02) //Resume, 0xAC3A
                            commandLabel = RENVETOPortLib.Enum_CommandType.Cmd_WirelessIpModuleStatusSet_StopOrResumeIpModule;

                        if (HDLUDP.AddBufToSndList(ref ackBuf, commandLabel,
                            SubnetID, DeviceID, false, true, false, DeviceIP, this))
                        {
                            isSaveWirelessStatus = false;
                            CommonFunction.TimeBetwnNext(20, this);   //读取延时等待
                        }
                        else
                            return false;
                    }
                }

                OnProcess(47);

                OnProcess(50);
            }

            // Network info is written last and for every device type, including network-only ones.
            // After that, isDeviceInfoChanged is cleared.
            SaveNetworkInfo(PageIndex);
            isDeviceInfoChanged = false;    //保存完毕后需要还原标记
            OnProcess(100);
            return true;
        }
    }
}
