/*
 * Reads device settings into this object and writes them back, for thermostat controllers and
 * third-party docking controllers. Every exchange goes through HDLUDP.AddBufToSndList, and reply
 * fields are then copied from fixed offsets of the returned buffer. ReadDeviceConfig and
 * SaveDeviceConfig branch on which RENVETOThermostatDeviceTypes list contains DeviceType. They
 * drive readTypeMaxChannelCount, ReadChannelFunctionID, ReadInfo, ReadPanelInfo, readButtonTarget
 * and saveChannelValue. The per-family counts must be read before the channel, panel and button
 * loops, because they bound those loops. The isSave flags let a partial save write single values,
 * while a full save (AllInfo) writes most values regardless.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;

/* Protocol Version1.8
 */
namespace DeviceCommon
{
    /// <summary>
    /// 温控器设备属性  Thermostat
    /// </summary>
    [Serializable]
    public class RENVETOThermostat : DeviceBasic
    {
        //温控器回路数
        private int _iThermostatChannelNum = 0;
        //RS232设置
        private RS232PortParam myRS232PortParam = new RS232PortParam();
        /// <summary>
        /// Set from the 0x07/0x05 record returned by readTypeMaxChannelCount when DeviceType is in
        /// ThermostatDeviceTypes. It bounds the per-channel read loop. SaveDeviceConfig sends it
        /// cast to a byte, so a value of 256 would go out as 0.
        /// </summary>
        public int iThermostatChannelNum
        {
            get { return _iThermostatChannelNum; }
            set { _iThermostatChannelNum = value; }
        }
        //温控器检测间隔
        private int _iThermostatCheckInterval = 0;
        /// <summary>
        /// Has two sources. ReadInfo fills it from offset 30 of the basic-info reply when called
        /// with a null channel. ReadKaisasyCheckTime fills it from offset 25 of the 0x35A9 reply
        /// for the Kaisasy and Geelong families. Both save paths send it as a single byte.
        /// </summary>
        public int iThermostatCheckInterval
        {
            get { return _iThermostatCheckInterval; }
            set { _iThermostatCheckInterval = value; }
        }

        private int _iFreshAirChannelNum = 0;
        /// <summary>
        /// Bounds the fresh-air channel loop in ReadDeviceConfig. That loop can also raise this
        /// value while it runs, as the comment there describes. It is taken from the 0x13/0x00
        /// record of the count reply.
        /// </summary>
        public int iFreshAirChannelNum
        {
            get { return _iFreshAirChannelNum; }
            set { _iFreshAirChannelNum = value; }
        }

        private int _iLafiteChannelNum = 0;
        /// <summary>
        /// Taken from the 0x14/0x00 count record, but only when DeviceType is in LafiteDeviceTypes.
        /// It then bounds the loop that requests Lafite channel records 1 to this value.
        /// </summary>
        public int iLafiteChannelNum
        {
            get { return _iLafiteChannelNum; }
            set { _iLafiteChannelNum = value; }
        }
        private int _iSimonChannelNum = 0;
        /// <summary>
        /// Taken from the 0x14/0x01 count record for SimonFhDeviceTypes. The subtype 0x01 keeps
        /// these channels apart from the Lafite ones, which share type 0x14 with subtype 0x00.
        /// </summary>
        public int iSimonChannelNum
        {
            get { return _iSimonChannelNum; }
            set { _iSimonChannelNum = value; }
        }

        /// <summary>
        /// The three Lanrator counts come from the 0x14/0x00, 0x07/0x00 and 0x08/0x00 count
        /// records. The AC and floor-heating counts bound the two channel loops. The panel list is
        /// always built with 15 entries by ReadChannelFunctionID, whatever iLanratorPanelNum holds.
        /// </summary>
        private int _iLanratorPanelNum = 0;
        private int _iLanratorAcNum = 0;
        private int _iLanratorFhNum = 0;

        public int iLanratorPanelNum
        {
            get { return _iLanratorPanelNum; }
            set { _iLanratorPanelNum = value; }
        }
        public int iLanratorAcNum
        {
            get { return _iLanratorAcNum; }
            set { _iLanratorAcNum = value; }
        }
        public int iLanratorFhNum
        {
            get { return _iLanratorFhNum; }
            set { _iLanratorFhNum = value; }
        }


        /// <summary>
        /// Kaisasy counts for dimmer (0x01/0x00), relay (0x01/0x01), curtain (0x02/0x03) and button
        /// (0x14/0x00) records. iKaisasyButtonNum sizes both the button list and the rebuilt
        /// LanratorPanels list in the panel-page read.
        /// </summary>
        private int _iKaisasyRelayNum = 0;
        private int _iKaisasyDimmerNum = 0;
        private int _iKaisasyCurtainNum = 0;
        private int _iKaisasyButtonNum = 0;
        public int iKaisasyRelayNum { get { return _iKaisasyRelayNum; } set { _iKaisasyRelayNum = value; } }
        public int iKaisasyDimmerNum { get { return _iKaisasyDimmerNum; } set { _iKaisasyDimmerNum = value; } }
        public int iKaisasyCurtainNum { get { return _iKaisasyCurtainNum; } set { _iKaisasyCurtainNum = value; } }
        public int iKaisasyButtonNum { get { return _iKaisasyButtonNum; } set { _iKaisasyButtonNum = value; } }

        /// <summary>
        /// Geelong counts for AC channels (0x07/0x03) and buttons (0x14/0x01). The button count
        /// also sets how many LanratorPanels entries the panel-page read creates for this family.
        /// </summary>
        private int _iGeelongAcNum = 0;
        private int _iGeelongButtonNum = 0;
        public int iGeelongAcNum { get { return _iGeelongAcNum; } set { _iGeelongAcNum = value; } }
        public int iGeelongButtonNum { get { return _iGeelongButtonNum; } set { _iGeelongButtonNum = value; } }

        /// <summary>
        /// KNX-family AC count from the 0x07/0x00 record. A reported 0xFF is ignored and the old
        /// value is kept. SaveDeviceConfig writes it back only when it is above zero, and only on a
        /// full save or when the paired flag is set.
        /// </summary>
        private int _iAcKemanliNum = 0;
        public int iAcKemanliNum { get { return _iAcKemanliNum; } set { _iAcKemanliNum = value; } }
        //更改_iAcKemanliNum时将isSaveNum赋值为true
        public bool isSaveAcKemanliNum { get; set; }

        /// <summary>
        /// Like the other isSave…KemanliNum flags, this one triggers a write of its count on a
        /// partial save. SaveDeviceConfig clears it only after SaveInfo succeeds, so a failed write
        /// leaves it set for the next save.
        /// </summary>
        private int _iCurtainKemanliNum = 0;
        public int iCurtainKemanliNum { get { return _iCurtainKemanliNum; } set { _iCurtainKemanliNum = value; } }
        public bool isSaveCurtainKemanliNum { get; set; }

        private int _iFreshAirKemanliNum = 0;
        public int iFreshAirKemanliNum { get { return _iFreshAirKemanliNum; } set { _iFreshAirKemanliNum = value; } }
        public bool isSaveFreshAirKemanliNum { get; set; }

        private int _iFloorHeatingKemanliNum = 0;
        public int iFloorHeatingKemanliNum { get { return _iFloorHeatingKemanliNum; } set { _iFloorHeatingKemanliNum = value; } }
        public bool isSaveFloorHeatingKemanliNum { get; set; }

        private int _iLightKemanliNum = 0;
        public int iLightKemanliNum { get { return _iLightKemanliNum; } set { _iLightKemanliNum = value; } }
        public bool isSaveLightKemanliNum { get; set; }

        /// <summary>
        /// The scene count serves two families. It bounds the KNX scene channel loop, and for
        /// ThirdPartDockingLuogelangDeviceType types it also sets how many scene channels and
        /// buttons the panel-page read creates.
        /// </summary>
        private int _iSceneKemnanliNum = 0;
        public int iSceneKemnanliNum { get { return _iSceneKemnanliNum; } set { _iSceneKemnanliNum = value; } }
        public bool isSaveSceneKemnanliNum { get; set; }

        private int _iEnviro2KemanliNum = 0;
        public int iEnviro2KemanliNum { get { return _iEnviro2KemanliNum; } set { _iEnviro2KemanliNum = value; } }
        public bool isSaveEnviro2KemanliNum { get; set; }

        /// <summary>
        /// Enviro3, 5, 6 and 7 counts are filled from the 0x05/0x03, 0x05/0x05, 0x05/0x06 and
        /// 0x05/0x07 count records for the KNX family. A count of 0xFF leaves the previous value.
        /// ReadInfo maps these pairs to FunctionType 0x35, 0x37, 0x38 and 0x39.
        /// </summary>
        private int _iEnviro3KemanliNum = 0;
        public int iEnviro3KemanliNum { get { return _iEnviro3KemanliNum; } set { _iEnviro3KemanliNum = value; } }

        private int _iEnviro5KemanliNum = 0;
        public int iEnviro5KemanliNum { get { return _iEnviro5KemanliNum; } set { _iEnviro5KemanliNum = value; } }

        private int _iEnviro6KemanliNum = 0;
        public int iEnviro6KemanliNum { get { return _iEnviro6KemanliNum; } set { _iEnviro6KemanliNum = value; } }

        private int _iEnviro7KemanliNum = 0;
        public int iEnviro7KemanliNum { get { return _iEnviro7KemanliNum; } set { _iEnviro7KemanliNum = value; } }

        //保存可变温度温湿度参数时
        public bool isSaveChannelNum { get; set; }

        //卢戈朗 温控器地址
        public byte bytLuogelangAddress { get; set; }
        /// <summary>
        /// ReadDeviceConfig clears this flag after reading the address from the 0x3108 reply.
        /// SaveDeviceConfig sends the address through 0x310A when this flag is set or on a full
        /// save, except for types 1147 and 1159.
        /// </summary>
        public bool isSaveLuogelangAddress { get; set; }

        /// <summary>
        /// 温控器通道实体
        /// </summary>
        [Serializable]
        public class ThermostatChannelInfo
        {
            //是否为将要删除的温控通道
            public bool isWillBeDelete { get; set; }
            /// <summary>
            /// LabelNo is the 1-based channel number used as byte 2 of each record address. It is
            /// read back from reply offset 27. Together with FunctionType it identifies a KNX
            /// channel when ReadInfo decides whether to update an entry or add a new one.
            /// </summary>
            private byte _LabelNo = 0;
            private byte _HostId = 0;
            private byte _ExtensionId = 0;
            private byte _FunctionType = 0;
            /// <summary>
            /// ChannelInfo carries the remark and the target subnet, device and channel.
            /// ExternalSenorInfo holds the external sensor address, which ReadInfo fills for
            /// ThermostatDeviceTypes and for device types 1147 and 1159. Both objects are created
            /// with the channel, so they are never null after construction.
            /// </summary>
            public PanelAC.SensorInfo ChannelInfo = new PanelAC.SensorInfo();
            public PanelAC.SensorInfo ExternalSenorInfo = new PanelAC.SensorInfo();
            public byte LabelNo
            {
                get { return _LabelNo; }
                set { _LabelNo = value; }
            }
            public byte HostId
            {
                get { return _HostId; }
                set { _HostId = value; }
            }
            public byte ExtensionId
            {
                get { return _ExtensionId; }
                set { _ExtensionId = value; }
            }
            public byte FunctionType
            {
                get { return _FunctionType; }
                set { _FunctionType = value; }
            }

            /// <summary>
            /// ReadInfo fills these five values for the KNX family from big-endian byte pairs at
            /// reply offsets 55 to 64. saveChannelValue splits them back into high and low bytes at
            /// record offsets 30 to 39.
            /// </summary>
            public int id1;
            public int id2;
            public int id3;
            public int id4;
            public int id5;
        }

        //克玛尔双线控制器当前对接的设备类型
        private byte _bytCurrentDockingDevice = 0;
        /// <summary>
        /// Read from offset 26 of the 0x19AA reply and written as the second byte of the 0x19AC
        /// request. Both happen only for types in ThirdPartDockingWithAcAndKeyToggle.
        /// </summary>
        public byte bytCurrentDockingDevice
        {
            get
            {
                return _bytCurrentDockingDevice;
            }
            set
            {
                _bytCurrentDockingDevice = value;
            }
        }

        /// <summary>
        /// Lets a partial save write the docking type. SaveDeviceConfig clears it only when the
        /// 0x19AC send returns true.
        /// </summary>
        public bool isSaveCurrentDockingDeviceType { get; set; }

        /// <summary>
        /// Holds channel records in the order ReadInfo accepted them. Most family branches of
        /// ReadDeviceConfig clear it before their loops, and ReadInfo appends one entry per
        /// answered request. SaveDeviceConfig walks it to write each channel through
        /// saveChannelValue.
        /// </summary>
        public ObservableCollection<ThermostatChannelInfo> Channels = new ObservableCollection<ThermostatChannelInfo>();

        /// <summary>
        /// 克莱斯温控面板实体
        /// </summary>
        [Serializable]
        public class LanratorPanelInfo
        {
            /// <summary>
            /// ThirdPartyID2 is a public field rather than a property. ReadPanelInfo fills it, and
            /// the Kaisasy and Geelong saves send it at byte 25, with the Kaisasy save forcing 0x07
            /// from the 33rd entry onward.
            /// </summary>
            private byte _ThirdPartyID1 = 0;
            public byte ThirdPartyID2 = 0;
            private byte _bytEnable = 0;

            /// <summary>
            /// The 1-based panel number. ReadChannelFunctionID assigns 1 to 15, and the Kaisasy and
            /// Geelong panel reads assign 1 to the button count. The Lanrator save adds 100 to it
            /// to form the record number.
            /// </summary>
            public byte ID { get; set; }
            //面板备注
            public string PanelRemark { get; set; }
            /// <summary>
            /// Marks a panel for writing on a partial save. The Kaisasy and Geelong save loops
            /// reset it after SaveInfo succeeds.
            /// </summary>
            public bool isSaveInfo { get; set; }

            //克莱斯回复Y\N代表面板是否使能
            public byte ThirdPartyID1
            {
                get
                {
                    return _ThirdPartyID1;
                }
                set
                {
                    _ThirdPartyID1 = value;
                }
            }
            /// <summary>
            /// Set to 1 or 0 from a bitmask by ReadChannelFunctionID, then overwritten from reply
            /// offset 51 by ReadPanelInfo for families other than Kaisasy and Geelong. The Lanrator
            /// save sends it at record byte 26.
            /// </summary>
            public byte bytEnable
            {
                get
                {
                    return _bytEnable;
                }
                set
                {
                    _bytEnable = value;
                }
            }
        }
        /// <summary>
        /// Shared by several families. For LanratorDeviceTypes it is built by ReadChannelFunctionID
        /// with 15 entries. For the Kaisasy and Geelong lists it is rebuilt in the panel-page read
        /// with one entry per button, so its meaning depends on DeviceType.
        /// </summary>
        public ObservableCollection<LanratorPanelInfo> LanratorPanels = new ObservableCollection<LanratorPanelInfo>();

        /// <summary>
        /// Buttons are matched by LoopID. Lanrator panels use eight consecutive LoopIDs per panel,
        /// and other families number buttons from 1 to their count. Existing entries are reused on
        /// each read, so names and targets carry over. Several loops index this list by position,
        /// so its order matters.
        /// </summary>
        public ObservableCollection<ButtonBasic> PanelButtons = new ObservableCollection<ButtonBasic>();

        //主机设备参数
        public ObservableCollection<byte> aryFunctionID = new ObservableCollection<byte>();

        #region Base
        /// <summary>
        /// 从温控器读取设备信息
        /// </summary>
        /// <param name="PageIndex">读取的信息类型，值为0时读取全部设备信息</param>
        /// <returns>如果读取失败返回 False，否则返回 True</returns>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            // AddBufToSndList takes this buffer by ref, and the code reads reply bytes from it
            // afterwards. Each value is therefore copied out before the next request reuses the
            // variable.
            Byte[] ReadBuf = null;
            // The three page blocks run in order: basic info, function info, then panel info.
            // AllInfo runs all three, while any other matching page value runs just one. A false
            // return from any step stops the remaining blocks.
            if (PageIndex == DeviceReadPageDefine.AllInfo ||
            PageIndex == DeviceReadPageDefine.RS232ThermostatBasicInfo)
            {
                // For the docking types, the current device type is read first from offset 26 of
                // the reply. A missing reply leaves the previous value and does not abort the
                // read.
                if (RENVETOThermostatDeviceTypes.ThirdPartDockingWithAcAndKeyToggle.Contains(DeviceType))
                {
                    // A one-byte request holding 1. The same value 1 is the first byte of the
                    // 0x19AC write in SaveDeviceConfig.
                    ReadBuf = new byte[] { 1 };
                    //读取克玛尔双线控制器当前对接的设备类型
                    if (HDLUDP.AddBufToSndList(ref ReadBuf, 0x19aa, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        bytCurrentDockingDevice = ReadBuf[26];
                    }
                }
                //读取回路数
                if (!readTypeMaxChannelCount())
                    return false;
                // Progress marker. Later stages report 10 and then values that grow with the loop
                // index, depending on the family.
                OnProcess(1);
                // Each family asks 0x2F06 with its own type/subtype pair. For these families
                // ReadChannelFunctionID fills aryFunctionID. Families not listed in this chain
                // skip the function-id request.
                if (RENVETOThermostatDeviceTypes.ThermostatDeviceTypes.Contains(DeviceType))
                {
                    if (!(ReadChannelFunctionID(0x07, 0x05))) return false;
                }
                else if (RENVETOThermostatDeviceTypes.FreshAirDeviceTypes.Contains(DeviceType))
                {
                    if (!(ReadChannelFunctionID(0x13, 0x00))) return false;
                }
                else if (RENVETOThermostatDeviceTypes.LafiteDeviceTypes.Contains(DeviceType))
                {
                    if (!(ReadChannelFunctionID(0x14, 0x00))) return false;
                }
                else if (RENVETOThermostatDeviceTypes.SimonFhDeviceTypes.Contains(DeviceType))
                {
                    if (!(ReadChannelFunctionID(0x14, 0x01))) return false;
                }
                OnProcess(10);
                //温控器
                if (RENVETOThermostatDeviceTypes.ThermostatDeviceTypes.Contains(DeviceType))
                {
                    // Byte 3 is 0x0D, the mode address 13 that ReadInfo expects back for
                    // ThermostatDeviceTypes. A reply with any other value there leaves the
                    // interval unchanged.
                    ReadBuf = new Byte[] { 0x00, 0x00, 0xFF, 0x0D };
                    // A null channel reads only the polling interval. Channels is cleared after
                    // this call, so the interval read cannot leave an entry behind.
                    ReadInfo(null, ReadBuf);
                    Channels.Clear();
                    // ReadInfo's result is not checked here. A channel that does not reply is left
                    // out of Channels and the loop continues with the next one.
                    for (int i = 0; i < iThermostatChannelNum; i++)
                    {
                        ThermostatChannelInfo ThermostatChannel = new ThermostatChannelInfo();
                        // Channel numbers on the wire are 1-based. Loop index 0 is requested as
                        // channel 1.
                        ReadBuf = new Byte[] { 0x07, 0x05, (Byte)(i + 0x01), 0x0D };
                        ReadInfo(ThermostatChannel, ReadBuf);
                        // For example, with 8 channels the last progress value is 10 + 7 × 2 = 24.
                        OnProcess(10 + i * 2);
                    }
                }
                //璀康克安，新风机
                else if (RENVETOThermostatDeviceTypes.FreshAirDeviceTypes.Contains(DeviceType))
                {
                    Channels.Clear();
                    // Records are requested as 0x13/0x00 with mode address 6, which ReadInfo
                    // accepts for FreshAirDeviceTypes. Channel numbers on the wire start at 1.
                    for (int i = 0; i < iFreshAirChannelNum; i++)
                    {
                        ThermostatChannelInfo ThermostatChannel = new ThermostatChannelInfo();
                        ReadBuf = new Byte[] { 0x13, 0x00, (Byte)(i + 0x01), 0x06 };
                        ReadInfo(ThermostatChannel, ReadBuf);
                        // A channel with FunctionType 0 raises iFreshAirChannelNum inside its own
                        // loop bound. The check below caps the loop once the count passes 10.
                        if (ThermostatChannel.FunctionType == 0)
                            iFreshAirChannelNum++;
                        if (iFreshAirChannelNum > 10)
                        {
                            break;
                        }
                    }
                }
                //Lafite 地暖面板
                else if (RENVETOThermostatDeviceTypes.LafiteDeviceTypes.Contains(DeviceType))
                {
                    Channels.Clear();
                    // Uses the same request form with the pair 0x14/0x00. This loop reports no
                    // progress, so the last value stays at 10.
                    for (int i = 0; i < iLafiteChannelNum; i++)
                    {
                        ThermostatChannelInfo ThermostatChannel = new ThermostatChannelInfo();
                        ReadBuf = new Byte[] { 0x14, 0x00, (Byte)(i + 0x01), 0x06 };
                        ReadInfo(ThermostatChannel, ReadBuf);
                    }
                }
                //苏恩风机盘管
                else if (RENVETOThermostatDeviceTypes.SimonFhDeviceTypes.Contains(DeviceType))
                {
                    Channels.Clear();
                    // Requests 0x14/0x01 records, the same address saveChannelValue writes back
                    // for SimonFhDeviceTypes.
                    for (int i = 0; i < iSimonChannelNum; i++)
                    {
                        ThermostatChannelInfo ThermostatChannel = new ThermostatChannelInfo();
                        ReadBuf = new Byte[] { 0x14, 0x01, (Byte)(i + 0x01), 0x06 };
                        ReadInfo(ThermostatChannel, ReadBuf);
                    }
                }
                //克莱斯
                else if (RENVETOThermostatDeviceTypes.LanratorDeviceTypes.Contains(DeviceType))
                {
                    Channels.Clear();
                    // AC channels (0x07/0x00) are requested first and floor-heating channels
                    // (0x08/0x00) second, and both go into the same Channels list.
                    // saveChannelValue later sends FunctionType as the record's type byte, so for
                    // a channel to return to its own address FunctionType must hold 0x07 or 0x08.
                    for (int i = 0; i < iLanratorAcNum; i++)
                    {
                        ThermostatChannelInfo ThermostatChannel = new ThermostatChannelInfo();
                        ReadBuf = new Byte[] { 0x07, 0x00, (Byte)(i + 1), 0x06 };
                        ReadInfo(ThermostatChannel, ReadBuf);
                    }
                    // Floor-heating records, appended after the AC records in Channels. Record
                    // numbers start again at 1 for this kind.
                    for (int i = 0; i < iLanratorFhNum; i++)
                    {
                        ThermostatChannelInfo ThermostatChannel = new ThermostatChannelInfo();
                        ReadBuf = new Byte[] { 0x08, 0x00, (Byte)(i + 1), 0x06 };
                        ReadInfo(ThermostatChannel, ReadBuf);
                    }
                }
                //凯莱斯
                //读取设备信息
                else if (RENVETOThermostatDeviceTypes.KaisasyDeviceTypes.Contains(DeviceType))
                {
                    Channels.Clear();
                    // Dimmer, relay and curtain channels are read in that order. ReadInfo turns
                    // their pairs into FunctionType 1, 2 and 3, which saveChannelValue maps back.
                    // Progress for the three kinds starts at 10, 43 and 66.
                    for (int i = 0; i < iKaisasyDimmerNum; i++)
                    {
                        ThermostatChannelInfo ThermostatChannel = new ThermostatChannelInfo();
                        ReadBuf = new Byte[] { 0x01, 0x00, (Byte)(i + 1), 0x06 };
                        ReadInfo(ThermostatChannel, ReadBuf);
                        OnProcess(10 + i);
                    }
                    for (int i = 0; i < iKaisasyRelayNum; i++)
                    {
                        ThermostatChannelInfo ThermostatChannel = new ThermostatChannelInfo();
                        ReadBuf = new Byte[] { 0x01, 0x01, (Byte)(i + 1), 0x06 };
                        ReadInfo(ThermostatChannel, ReadBuf);
                        OnProcess(43 + i);
                    }
                    for (int i = 0; i < iKaisasyCurtainNum; i++)
                    {
                        ThermostatChannelInfo ThermostatChannel = new ThermostatChannelInfo();
                        ReadBuf = new Byte[] { 0x02, 0x03, (Byte)(i + 1), 0x06 };
                        ReadInfo(ThermostatChannel, ReadBuf);
                        OnProcess(66 + i);
                    }
                }
                //葛朗
                else if (RENVETOThermostatDeviceTypes.GeelongDeviceTypes.Contains(DeviceType))
                {
                    Channels.Clear();
                    // AC channels use 0x07/0x03, which is the pair saveChannelValue writes for
                    // GeelongDeviceTypes.
                    for (int i = 0; i < iGeelongAcNum; i++)
                    {
                        ThermostatChannelInfo ThermostatChannel = new ThermostatChannelInfo();
                        ReadBuf = new Byte[] { 0x07, 0x03, (Byte)(i + 1), 0x06 };
                        ReadInfo(ThermostatChannel, ReadBuf);
                        OnProcess(10 + i);
                    }
                }
                //克曼莉KNX
                else if (RENVETOThermostatDeviceTypes.ThirdPartDockingKemanliKnxDeviceType.Contains(DeviceType))
                {
                    // A null payload requests 0xE41C. Unlike the channel reads, a missing reply
                    // here makes the whole read return false before Channels is cleared.
                    ReadBuf = null;
                    if (HDLUDP.AddBufToSndList(ref ReadBuf, 0xe41c, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        // These two parameters are kept so that a full save can send them back
                        // unchanged through command 0xE41E.
                        myRS232PortParam.Param1 = ReadBuf[26];
                        myRS232PortParam.Param2 = ReadBuf[27];
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                        return false;
                    // Channels is cleared here, yet ReadInfo still looks for an entry with the
                    // same LabelNo and FunctionType. After the clear, that lookup can only find
                    // entries added earlier in this same read.
                    Channels.Clear();
                    // There are seven loops, one per peripheral kind, each requesting its own
                    // type/subtype pair with mode address 6. Every loop reports progress starting
                    // at 10 again, so the value restarts for each kind.
                    for (int i = 0; i < iAcKemanliNum; i++)
                    {
                        ThermostatChannelInfo ThermostatChannel = new ThermostatChannelInfo();
                        ReadBuf = new Byte[] { 0x07, 0x00, (Byte)(i + 1), 0x06 };
                        ReadInfo(ThermostatChannel, ReadBuf);
                        OnProcess(10 + i);
                    }
                    for (int i = 0; i < iCurtainKemanliNum; i++)
                    {
                        ThermostatChannelInfo ThermostatChannel = new ThermostatChannelInfo();
                        // Curtains here are requested as 0x02/0x01, which ReadInfo maps to
                        // FunctionType 0x15. The Kaisasy family uses 0x02/0x03 instead.
                        ReadBuf = new Byte[] { 0x02, 0x01, (Byte)(i + 1), 0x06 };
                        ReadInfo(ThermostatChannel, ReadBuf);
                        OnProcess(10 + i);
                    }

                    for (int i = 0; i < iFreshAirKemanliNum; i++)
                    {
                        ThermostatChannelInfo ThermostatChannel = new ThermostatChannelInfo();
                        ReadBuf = new Byte[] { 0x13, 0x00, (Byte)(i + 1), 0x06 };
                        ReadInfo(ThermostatChannel, ReadBuf);
                        OnProcess(10 + i);
                    }

                    for (int i = 0; i < iFloorHeatingKemanliNum; i++)
                    {
                        ThermostatChannelInfo ThermostatChannel = new ThermostatChannelInfo();
                        ReadBuf = new Byte[] { 0x08, 0x00, (Byte)(i + 1), 0x06 };
                        ReadInfo(ThermostatChannel, ReadBuf);
                        OnProcess(10 + i);
                    }

                    for (int i = 0; i < iLightKemanliNum; i++)
                    {
                        ThermostatChannelInfo ThermostatChannel = new ThermostatChannelInfo();
                        // Lights are requested as 0x01/0x01, which ReadInfo turns into
                        // FunctionType 0x0b.
                        ReadBuf = new Byte[] { 0x01, 0x01, (Byte)(i + 1), 0x06 };
                        ReadInfo(ThermostatChannel, ReadBuf);
                        OnProcess(10 + i);
                    }

                    for (int i = 0; i < iSceneKemnanliNum; i++)
                    {
                        ThermostatChannelInfo ThermostatChannel = new ThermostatChannelInfo();
                        // Scenes are requested as 0x11/0x00, which ReadInfo turns into
                        // FunctionType 0xaa. The ThirdPartDockingLuogelangDeviceType save later
                        // filters channels on that code.
                        ReadBuf = new Byte[] { 0x11, 0x00, (Byte)(i + 1), 0x06 };
                        ReadInfo(ThermostatChannel, ReadBuf);
                        OnProcess(10 + i);
                    }

                    for (int i = 0; i < iEnviro2KemanliNum; i++)
                    {
                        ThermostatChannelInfo ThermostatChannel = new ThermostatChannelInfo();
                        // Enviro2 channels are requested as 0x05/0x02, which ReadInfo turns into
                        // FunctionType 0x34. The other Enviro kinds have no read loop in this
                        // branch.
                        ReadBuf = new Byte[] { 0x05, 0x02, (Byte)(i + 1), 0x06 };
                        ReadInfo(ThermostatChannel, ReadBuf);
                        OnProcess(10 + i);
                    }
                }

                //卢戈朗
                if (RENVETOThermostatDeviceTypes.ThirdPartDockingLuogelangDeviceType.Contains(DeviceType))
                {
                    ReadBuf = null;
                    // A missing 0x3108 reply aborts the read. The remaining pages are then not
                    // read.
                    if (HDLUDP.AddBufToSndList(ref ReadBuf, 0x3108, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                    {
                        // The address is taken from offset 25. The pending-save flag is cleared
                        // because the value now matches the device.
                        bytLuogelangAddress = ReadBuf[25];
                        isSaveLuogelangAddress = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                        return false;
                }
            }

            //高级功能
            if (PageIndex == DeviceReadPageDefine.AllInfo ||
                PageIndex == DeviceReadPageDefine.RS232ThermostatFunctionInfo)
            {
                //克莱斯独有的
                if (RENVETOThermostatDeviceTypes.LanratorDeviceTypes.Contains(DeviceType) && !RENVETOThermostatDeviceTypes.ThirdPartDockingWithoutPanel.Contains(DeviceType))
                {
                    //读取控制器回路使能
                    if (!readTypeMaxChannelCount())
                        return false;
                    // ReadChannelFunctionID rebuilds LanratorPanels with 15 entries, which the
                    // loop below walks. The count read just before it refreshes the per-family
                    // counts, so this page can also run on its own.
                    if (!(ReadChannelFunctionID(0x14, 0x00))) return false;
                    OnProcess(15);
                    for (int i = 0; i < LanratorPanels.Count; i++)
                    {
                        // Panel records are addressed as panel number + 100. For example, the
                        // first panel is requested as record 101. The save at 857 uses the same
                        // offset.
                        ReadBuf = new Byte[] { 0x14, 0x00, (Byte)(i + 0x01 + 100), 0x06 };
                        ReadPanelInfo(LanratorPanels[i], ReadBuf);

                        // Progress rises by 6 per panel. With 15 panels the last value is 15 + 14
                        // × 6 = 99.
                        OnProcess(15 + i * 6);
                    }
                }
            }
            //主界面
            if (PageIndex == DeviceReadPageDefine.AllInfo ||
                PageIndex == DeviceReadPageDefine.RS232ThermostatPanelInfo)
            {
                // Types in ThirdPartDcokingWithoutKey skip this Lanrator button block and fall
                // through to the other family checks.
                if (RENVETOThermostatDeviceTypes.LanratorDeviceTypes.Contains(DeviceType) && !RENVETOThermostatDeviceTypes.ThirdPartDcokingWithoutKey.Contains(DeviceType))
                {
                    // When page 0x0815 has already been read, the counts, enables and panel
                    // remarks are not fetched again. Only button modes, names and targets are
                    // refreshed.
                    if (!ReadedPages.Contains(0x0815))
                    {
                        if (!readTypeMaxChannelCount())
                            return false;
                        
                        if (!(ReadChannelFunctionID(0x14, 0x00))) return false;
                    }
                    OnProcess(15);
                    //获取克莱斯面板
                    for (int i = 0; i < LanratorPanels.Count; i++)
                    {
                        if (!ReadedPages.Contains(0x0815))
                        { 
                            ReadBuf = new Byte[] { 0x14, 0x00, (Byte)(i + 0x01 + 100), 0x06 };
                            ReadPanelInfo(LanratorPanels[i], ReadBuf);
                        }
                        //读取面板按钮的模式
                        if (!readLanratorPanelButtonMode(i + 1)) return false;

                        // Each panel has eight keys. One 0xE004 request per key fetches a 20-byte
                        // name from reply offset 26.
                        for (int j = 0; j < 8; j++)
                        {
                            ReadBuf = new Byte[1];
                            // The global button number is panel index × 8 + key + 1. For example,
                            // panel index 1 and key 0 give button 9. The extra "+ 1 - 1" cancels
                            // out.
                            ReadBuf[0] = (Byte)((i + 1 - 1) * 8 + j + 1);
                            // A key whose name request fails keeps its previous name. The loop
                            // continues with the next key instead of aborting.
                            if (HDLUDP.AddBufToSndList(ref ReadBuf, 0xE004, SubnetID,
                                DeviceID, false, true, false, DeviceIP, this, true, ReadBuf[0]))
                            {
                                Byte[] ByName = new Byte[20];
                                Array.Copy(ReadBuf, 26, ByName, 0, 20);
                                // This relies on PanelButtons holding 8 entries per panel in panel
                                // order, as built by readLanratorPanelButtonMode just above. The
                                // index is i * 8 + j, not the LoopID.
                                PanelButtons[i * 8 + j].Name = CommonFunction.Byte2String(ByName);
                                CommonFunction.TimeBetwnNext(20, this);
                            }
                        }
                        // Uses the same 15 + 6 × panel index scale as the function page.
                        OnProcess(15 + i * 6);
                    }
                }
                //凯莱斯
                else if (RENVETOThermostatDeviceTypes.KaisasyDeviceTypes.Contains(DeviceType))
                {
                    // The polling interval is read first through 0x35A9, then the counts. Either
                    // request failing aborts the read.
                    if (!ReadKaisasyCheckTime())
                        return false;
                    if (!readTypeMaxChannelCount())
                        return false;
                    //获取按键数 按键控制器使能                    
                    LanratorPanels.Clear();
                    // Only LoopIDs 1 to the current button count are touched. Buttons with higher
                    // LoopIDs that already exist in PanelButtons are left in place.
                    for (int iButton = 0; iButton < iKaisasyButtonNum; iButton++)
                    {
                        ButtonBasic btnBasic = new ButtonBasic(DeviceGuid, ProjectGuid);
                        // An existing button with this LoopID is reused. Its targets and name
                        // survive the read and no duplicate is added.
                        if (PanelButtons.Where(p => p.LoopID == iButton + 1).Count() > 0)
                        {
                            btnBasic = PanelButtons.Where(p => p.LoopID == iButton + 1).FirstOrDefault<ButtonBasic>();
                        }
                        else
                        {
                            btnBasic.LoopID = (Byte)(iButton + 1);
                            PanelButtons.Add(btnBasic);
                        }
                        // Every button of this family is given mode 0x15. This is nonzero and not
                        // 255, so the target read below always includes it.
                        btnBasic.Mode = 0x15;
                        // The panel list for this family is rebuilt with one entry per button, IDs
                        // 1 to the button count.
                        LanratorPanelInfo TmpInfo = new LanratorPanelInfo();
                        TmpInfo.ID = (Byte)(iButton + 1);
                        LanratorPanels.Add(TmpInfo);
                    }

                    OnProcess(15);
                    // Panel records for this family are addressed 0x14/0x00 with the plain
                    // position + 1, not + 100. Unlike the Lanrator loop, a panel that does not
                    // answer aborts the whole read.
                    for (int i = 0; i < LanratorPanels.Count; i++)
                    {
                        ReadBuf = new Byte[] { 0x14, 0x00, (Byte)(i + 0x01), 0x06 };    //14 00 03 06
                        if (!ReadPanelInfo(LanratorPanels[i], ReadBuf)) return false;

                        // Progress rises by 2 per panel from 15.
                        OnProcess(15 + i * 2);
                    }
                }
                //获取葛朗
                else if (RENVETOThermostatDeviceTypes.GeelongDeviceTypes.Contains(DeviceType))
                {
                    // Follows the same sequence as the Kaisasy branch. The differences are that
                    // iGeelongButtonNum sets the button and panel counts and that panel records
                    // use 0x14/0x01.
                    if (!ReadKaisasyCheckTime())
                        return false;
                    if (!readTypeMaxChannelCount())
                        return false;
                    //获取按键数 按键控制器使能                    
                    LanratorPanels.Clear();
                    for (int iButton = 0; iButton < iGeelongButtonNum; iButton++)
                    {
                        ButtonBasic btnBasic = new ButtonBasic(DeviceGuid, ProjectGuid);
                        if (PanelButtons.Where(p => p.LoopID == iButton + 1).Count() > 0)
                        {
                            btnBasic = PanelButtons.Where(p => p.LoopID == iButton + 1).FirstOrDefault<ButtonBasic>();
                        }
                        else
                        {
                            btnBasic.LoopID = (Byte)(iButton + 1);
                            PanelButtons.Add(btnBasic);
                        }
                        btnBasic.Mode = 0x15;
                        LanratorPanelInfo TmpInfo = new LanratorPanelInfo();
                        TmpInfo.ID = (Byte)(iButton + 1);
                        LanratorPanels.Add(TmpInfo);
                    }

                    OnProcess(15);
                    for (int i = 0; i < LanratorPanels.Count; i++)
                    {
                        ReadBuf = new Byte[] { 0x14, 0x01, (Byte)(i + 0x01), 0x06 };    //14 01 03 06
                        if (!ReadPanelInfo(LanratorPanels[i], ReadBuf)) return false;

                        // Progress rises by 1 per panel from 15.
                        OnProcess(15 + i);
                    }
                }
                //卢戈朗
                else if(RENVETOThermostatDeviceTypes.ThirdPartDockingLuogelangDeviceType.Contains(DeviceType))
                {       
                    //获取通道数
                    for (int i = 0; i < iSceneKemnanliNum; i++)
                    {
                        ThermostatChannelInfo ThermostatChannel = new ThermostatChannelInfo();
                        ReadBuf = new Byte[] { 0x11, 0x00, (Byte)(i + 0x01), 0x06 };
                        ReadInfo(ThermostatChannel, ReadBuf);
                        OnProcess(10 + i);
                    }
                    //将场景通道转化为按钮
                    {
                        // Creates or reuses one button per scene channel, numbered by LoopID from
                        // 1 to the scene count.
                        for (int iButton = 0; iButton < iSceneKemnanliNum; iButton++)
                        {
                            ButtonBasic btnBasic = new ButtonBasic(DeviceGuid, ProjectGuid);
                            if (PanelButtons.Where(p => p.LoopID == iButton + 1).Count() > 0)
                            {
                                btnBasic = PanelButtons.Where(p => p.LoopID == iButton + 1).FirstOrDefault<ButtonBasic>();
                            }
                            else
                            {
                                btnBasic.LoopID = (Byte)(iButton + 1);
                                PanelButtons.Add(btnBasic);
                            }
                            // Scene channels become buttons with mode 0x04. This is nonzero and
                            // not 255, so their targets are read below.
                            btnBasic.Mode = 0x04;
                        }
                    }
                }

                //获取面板按键目标
                if (PanelButtons != null)
                {
                    for (int i = 0; i < PanelButtons.Count; i++)
                    {
                        // Buttons in mode 0 or 255 are skipped. Their previous KeyTargets are kept
                        // untouched.
                        if (PanelButtons[i].Mode != 0 && PanelButtons[i].Mode != 255)
                        {
                            PanelButtons[i].KeyTargets.Clear();
                            // Up to 20 targets are read per button. Reading stops after three
                            // invalid targets in a row. For example, if targets 1, 2, 4, 5 and 6
                            // are read and 4 to 6 are invalid, it stops after 6. All read targets
                            // are kept, including the invalid ones.
                            for (byte j = 0, k = 1; k <= 20; k++)
                            {
                                // The request pairs the button's LoopID with the 1-based target
                                // number k. readButtonTarget as written returns true in every
                                // case, so the loop always ends at 20 targets or at three invalid
                                // ones in a row.
                                Byte[] TargetBuf = new Byte[2] { (Byte)PanelButtons[i].LoopID, k };
                                // Each target is created with the button's FunctionGuid, which
                                // ties the target to that button.
                                ControlTargets ctTmp = new ControlTargets(DeviceGuid, PanelButtons[i].FunctionGuid);
                                if (!readButtonTarget(ctTmp, TargetBuf))
                                    return false;
                                PanelButtons[i].KeyTargets.Add(ctTmp);
                                if (!ctTmp.isValidTarget)
                                    j++;
                                else
                                    j = 0;

                                if (j >= 3)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // The method reports success even if some channels, names or targets did not answer,
            // because those reads do not abort on a missing reply.
            ReadBuf = null;
            return true;
        }
        /// <summary>
        /// 保存设备配置信息到温控器
        /// </summary>
        /// <param name="PageIndex">要保存的信息类型，值为0时保存全部设备信息</param>
        /// <returns>如果保存失败返回 False，否则返回 True</returns>
        public override Boolean SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            // The steps run in a fixed order: docking type, channel count and interval, RS232
            // parameters, KNX counts, channel records, address, panels, button modes and names,
            // Kaisasy and Geelong panels, scene channels, then key targets on a full save. A
            // failing step that returns false skips all later ones.
            Byte[] SendBuf = null;

            //克玛尔双线控制器当前对接的设备类型
            if (RENVETOThermostatDeviceTypes.ThirdPartDockingWithAcAndKeyToggle.Contains(DeviceType))
            {
                // The docking type is written on a full save or when flagged. The flag is cleared
                // only if the device acknowledges.
                if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveCurrentDockingDeviceType)
                {
                    // Byte 0 is the fixed 1 also used by the read request, and byte 1 is the
                    // docking type. A failed send does not abort the save, but it leaves the flag
                    // set.
                    SendBuf = new byte[2] { 0x01, bytCurrentDockingDevice };
                    if (HDLUDP.AddBufToSndList(ref SendBuf, 0x19ac, SubnetID,
                 DeviceID, false, true, false, DeviceIP, this))
                    {
                        isSaveCurrentDockingDeviceType = false;
                    }
                }
            }

            //当isSaveChannelNum为真时写一次通道数和轮询时间 否则在可变通道数时无法下发
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveChannelNum)
            {
                //不允许修改回路数的不需要下发回路数，温度湿度传感器不允许修改回路数
                if (RENVETOThermostatDeviceTypes.isHadChannelCountSetting.Contains(DeviceType)
                && ! (DeviceType == 4527))
                {
                    // Type 4527 is excluded even when it appears in isHadChannelCountSetting. The
                    // address 0x00/0x00/0xFF/0x0D matches the basic-info read, with the channel
                    // count in byte 4 and the interval in byte 5.
                    SendBuf = new byte[6];
                    SendBuf[0] = 0x00;
                    SendBuf[1] = 0x00;
                    SendBuf[2] = 0xff;
                    SendBuf[3] = 0x0D;
                    // Both values are truncated to a byte. For example, an interval of 300 is sent
                    // as 44.
                    SendBuf[4] = (byte)iThermostatChannelNum;
                    SendBuf[5] = (byte)iThermostatCheckInterval;
                    if (!SaveInfo(SendBuf)) return false;
                    // The flag is reset only after SaveInfo succeeds, because a failure returns
                    // before this line. The Kaisasy and Geelong blocks below test this same flag
                    // afterwards, so a successful write here prevents their interval writes.
                    isSaveChannelNum = false;
                }
            }


            //保存RS232
            if (PageIndex == DeviceReadPageDefine.AllInfo && DeviceType != 1147 &&
                DeviceType != 1159)
            {
                // On a full save every type except 1147 and 1159 sends these two bytes through
                // 0xE41E. For families whose read does not fill myRS232PortParam, the bytes sent
                // are whatever it already held.
                SendBuf = new byte[] { 
                    myRS232PortParam.Param1,myRS232PortParam.Param2};
                if (HDLUDP.AddBufToSndList(ref SendBuf, 0xE41E, SubnetID,
                DeviceID, false, true, true, false, DeviceIP, this))
                {
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }

            //外围模组
            {
                //克曼莉KNX 需要先下发回路数 再下发回路数的值
                if (RENVETOThermostatDeviceTypes.ThirdPartDockingKemanliKnxDeviceType.Contains(DeviceType))
                {
                    // Each kind is written only when its count is above zero, so a zero count is
                    // never sent, even on a full save. The record uses the address 0xFF/0xFF with
                    // the count in byte 4. The kinds are sent in this fixed order.
                    if ((PageIndex == DeviceReadPageDefine.AllInfo || isSaveAcKemanliNum) && iAcKemanliNum > 0)
                    {
                        // Byte 0 and byte 1 are the same type/subtype pair the read loop used for
                        // AC channels.
                        SendBuf = new byte[5];
                        SendBuf[0] = 0x07;              //Ac
                        SendBuf[1] = 0x00;           //下发通道数
                        SendBuf[2] = 0xFF;           //通道数的最大值
                        SendBuf[3] = 0xFF;           //通道数的最大值
                        SendBuf[4] = (byte)iAcKemanliNum;
                        if (!SaveInfo(SendBuf)) return false;
                        isSaveAcKemanliNum = false;
                    }
                    if ((PageIndex == DeviceReadPageDefine.AllInfo || isSaveCurtainKemanliNum) && iCurtainKemanliNum > 0)
                    {
                        SendBuf = new byte[5];
                        SendBuf[0] = 0x02;              //Curtain
                        SendBuf[1] = 0x01;           //下发通道数
                        SendBuf[2] = 0xFF;           //通道数的最大值
                        SendBuf[3] = 0xFF;           //通道数的最大值
                        SendBuf[4] = (byte)iCurtainKemanliNum;
                        if (!SaveInfo(SendBuf)) return false;
                        isSaveCurtainKemanliNum = false;
                    }

                    if ((PageIndex == DeviceReadPageDefine.AllInfo || isSaveLightKemanliNum) && iLightKemanliNum > 0)
                    {
                        SendBuf = new byte[5];
                        SendBuf[0] = 0x01;              //Light
                        SendBuf[1] = 0x01;           //下发通道数
                        SendBuf[2] = 0xFF;           //通道数的最大值
                        SendBuf[3] = 0xFF;           //通道数的最大值
                        SendBuf[4] = (byte)iLightKemanliNum;
                        if (!SaveInfo(SendBuf)) return false;
                        isSaveLightKemanliNum = false;
                    }
                    if ((PageIndex == DeviceReadPageDefine.AllInfo || isSaveSceneKemnanliNum) && iSceneKemnanliNum > 0)
                    {
                        SendBuf = new byte[5];
                        SendBuf[0] = 0x11;              //Scene
                        SendBuf[1] = 0x00;           //下发通道数
                        SendBuf[2] = 0xFF;           //通道数的最大值
                        SendBuf[3] = 0xFF;           //通道数的最大值
                        SendBuf[4] = (byte)iSceneKemnanliNum;
                        if (!SaveInfo(SendBuf)) return false;
                        isSaveSceneKemnanliNum = false;
                    }

                    if ((PageIndex == DeviceReadPageDefine.AllInfo || isSaveFreshAirKemanliNum) && iFreshAirKemanliNum > 0)
                    {
                        SendBuf = new byte[5];
                        SendBuf[0] = 0x13;              //FreshAir
                        SendBuf[1] = 0x00;           //下发通道数
                        SendBuf[2] = 0xFF;           //通道数的最大值
                        SendBuf[3] = 0xFF;           //通道数的最大值
                        SendBuf[4] = (byte)iFreshAirKemanliNum;
                        if (!SaveInfo(SendBuf)) return false;
                        isSaveFreshAirKemanliNum = false;
                    }

                    if ((PageIndex == DeviceReadPageDefine.AllInfo || isSaveFloorHeatingKemanliNum) && iFloorHeatingKemanliNum > 0)
                    {
                        SendBuf = new byte[5];
                        SendBuf[0] = 0x08;              //FloorHeating
                        SendBuf[1] = 0x00;           //下发通道数
                        SendBuf[2] = 0xFF;           //通道数的最大值
                        SendBuf[3] = 0xFF;           //通道数的最大值
                        SendBuf[4] = (byte)iFloorHeatingKemanliNum;
                        if (!SaveInfo(SendBuf)) return false;
                        isSaveFloorHeatingKemanliNum = false;
                    }
                    if ((PageIndex == DeviceReadPageDefine.AllInfo || isSaveEnviro2KemanliNum) && iEnviro2KemanliNum > 0)
                    {
                        SendBuf = new byte[5];
                        SendBuf[0] = 0x05;              //Enviro
                        SendBuf[1] = 0x02;           //下发通道数
                        SendBuf[2] = 0xFF;           //通道数的最大值
                        SendBuf[3] = 0xFF;           //通道数的最大值
                        SendBuf[4] = (byte)iEnviro2KemanliNum;
                        if (!SaveInfo(SendBuf)) return false;
                        isSaveEnviro2KemanliNum = false;
                    }


                }

                // This runs for every family. Whether a channel is actually written depends on
                // PageIndex and its isSaveSensorInfo flag inside saveChannelValue.
                foreach (ThermostatChannelInfo tmp in Channels)
                {
                    // A channel write that fails stops the save before the address, panels and
                    // targets are written.
                    if (!saveChannelValue(PageIndex, tmp))
                        return false;
                    // Progress uses LabelNo * 3. A LabelNo above 33 reports more than 100.
                    OnProcess(tmp.LabelNo * 3);
                }
            }

            //保存卢戈朗地址
            if ((isSaveLuogelangAddress || PageIndex == DeviceReadPageDefine.AllInfo) && 
                DeviceType != 1147 &&
                DeviceType != 1159)
            {
                // On a full save this is sent for every type except 1147 and 1159, not only the
                // ThirdPartDockingLuogelangDeviceType types. A failed send aborts the save.
                SendBuf = new byte[] { bytLuogelangAddress };
                if (HDLUDP.AddBufToSndList(ref SendBuf, 0x310A, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }

            //写克莱斯
            if (RENVETOThermostatDeviceTypes.LanratorDeviceTypes.Contains(DeviceType) && !RENVETOThermostatDeviceTypes.ThirdPartDockingWithoutPanel.Contains(DeviceType))
            {
                // For this family the panel list normally holds the 15 entries from
                // ReadChannelFunctionID, so a full save sends 15 panel records. The remark is
                // copied from byte 4 onward.
                for (int i = 0; i < LanratorPanels.Count; i++)
                {
                    if (LanratorPanels[i].isSaveInfo || PageIndex == DeviceReadPageDefine.AllInfo)
                    {
                        SendBuf = new byte[30];
                        SendBuf[0] = 0x14;
                        SendBuf[1] = 0x00;
                        // ID + 100 here matches the read address. For this family ID is i + 1, as
                        // set in ReadChannelFunctionID.
                        SendBuf[2] = (Byte)(LanratorPanels[i].ID + 100);
                        SendBuf[3] = 0x06;
                        Byte[] ByName = CommonFunction.StringToByte(LanratorPanels[i].PanelRemark);
                        Array.Copy(ByName, 0, SendBuf, 4, ByName.Length);
                        // The layout differs from the read, where ThirdPartyID1 came from offset
                        // 50 and bytEnable from offset 51.
                        SendBuf[25] = LanratorPanels[i].ThirdPartyID1;

                        SendBuf[26] = LanratorPanels[i].bytEnable; 
                        if (!SaveInfo(SendBuf)) return false;
                    }
                }
            }

            //克莱斯独有的
            if (RENVETOThermostatDeviceTypes.LanratorDeviceTypes.Contains(DeviceType) && !RENVETOThermostatDeviceTypes.ThirdPartDcokingWithoutKey.Contains(DeviceType))
            {
                // Modes are written once per panel in the list. writeLanratorPanelButtonMode
                // indexes PanelButtons by position, so PanelButtons must hold at least 8 entries
                // per panel, ordered by panel.
                for (int i = 0; i < LanratorPanels.Count; i++)
                {
                    if (!writeLanratorPanelButtonMode(i + 1))
                        return false;
                }

                //保存克莱斯面板按键的备注
                for (int j = 0; j < PanelButtons.Count; j++)
                {
                    // Names are written on a full save or when isSaveName is set. The button
                    // number sent is LoopID, and the flag is reset only when the device
                    // acknowledges. A failed name write does not abort the save.
                    if (PanelButtons[j].isSaveName || PageIndex == DeviceReadPageDefine.AllInfo)
                    {
                        SendBuf = new Byte[21];
                        SendBuf[0] = (Byte)PanelButtons[j].LoopID;
                        Byte[] ByName = CommonFunction.StringToByte(PanelButtons[j].Name);
                        Array.Copy(ByName, 0, SendBuf, 1, ByName.Length);
                        if (HDLUDP.AddBufToSndList(ref SendBuf, 0xE006, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, SendBuf[0]))
                        {
                            PanelButtons[j].isSaveName = false;
                        }
                    }
                }
            }

            //凯莱斯独有的
            if (RENVETOThermostatDeviceTypes.KaisasyDeviceTypes.Contains(DeviceType))
            {
                // For this family the polling interval is written only when isSaveChannelNum is
                // set, even on a full save.
                if (isSaveChannelNum)
                {
                    SendBuf = new byte[1];
                    SendBuf[0] = (byte)iThermostatCheckInterval;
                    if (!SaveKaisasyCheckTime(SendBuf))
                        return false;
                }
                // Panel records are written on a full save or when isSaveInfo is set, and a failed
                // write aborts the save.
                for (int i = 0; i < LanratorPanels.Count; i++)
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || LanratorPanels[i].isSaveInfo)
                    {
                        // Each panel record is 30 bytes: a 4-byte address, the remark from byte 4,
                        // the two third-party ids at 24 and 25, and 0xFF in bytes 26 to 29.
                        SendBuf = new byte[30];
                        SendBuf[0] = 0x14;
                        SendBuf[1] = 0x00;
                        // The record number here is the list position + 1. It is not the ID + 100
                        // form used for the Lanrator panels.
                        SendBuf[2] = (Byte)(i + 1);
                        SendBuf[3] = 0x06;
                        Byte[] ByName = CommonFunction.StringToByte(LanratorPanels[i].PanelRemark);
                        Array.Copy(ByName, 0, SendBuf, 4, ByName.Length);
                        SendBuf[24] = LanratorPanels[i].ThirdPartyID1;
                        SendBuf[25] = LanratorPanels[i].ThirdPartyID2;
                        // From the 33rd entry (index 32) onward, byte 25 is forced to 0x07 in
                        // place of ThirdPartyID2.
                        if (i >= 32)
                            SendBuf[25] = 0x07;
                        SendBuf[26] = 0xFF;
                        SendBuf[27] = 0xFF;
                        SendBuf[28] = 0xFF;
                        SendBuf[29] = 0xFF;
                        if (!SaveInfo(SendBuf))
                            return false;
                        LanratorPanels[i].isSaveInfo = false;
                    }
                }
            }

            //葛朗独有的
            if (RENVETOThermostatDeviceTypes.GeelongDeviceTypes.Contains(DeviceType))
            {
                // Same as the Kaisasy block, except that the subtype byte is 0x01 and byte 25 is
                // never overridden.
                if (isSaveChannelNum)
                {
                    SendBuf = new byte[1];
                    SendBuf[0] = (byte)iThermostatCheckInterval;
                    if (!SaveKaisasyCheckTime(SendBuf))
                        return false;
                }
                for (int i = 0; i < LanratorPanels.Count; i++)
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || LanratorPanels[i].isSaveInfo)
                    {
                        SendBuf = new byte[30];
                        SendBuf[0] = 0x14;
                        SendBuf[1] = 0x01;
                        SendBuf[2] = (Byte)(i + 1);
                        SendBuf[3] = 0x06;
                        Byte[] ByName = CommonFunction.StringToByte(LanratorPanels[i].PanelRemark);
                        Array.Copy(ByName, 0, SendBuf, 4, ByName.Length);
                        SendBuf[24] = LanratorPanels[i].ThirdPartyID1;
                        SendBuf[25] = LanratorPanels[i].ThirdPartyID2;
                        SendBuf[26] = 0xFF;
                        SendBuf[27] = 0xFF;
                        SendBuf[28] = 0xFF;
                        SendBuf[29] = 0xFF;
                        if (!SaveInfo(SendBuf))
                            return false;
                        LanratorPanels[i].isSaveInfo = false;
                    }
                }
            }

            //卢戈朗
            if (RENVETOThermostatDeviceTypes.ThirdPartDockingLuogelangDeviceType.Contains(DeviceType))
            {
                //只保存场景通道
                foreach (ThermostatChannelInfo tmp in Channels)
                {
                    // Only channels with FunctionType 170 (0xaa, the scene code assigned on read)
                    // are sent for this family.
                    if (tmp.FunctionType != 170)
                        continue;
                    // Only channels with FunctionType 170 reach this call. A failure aborts the
                    // save before the key targets are written.
                    if (!saveChannelValue(PageIndex, tmp))
                        return false;
                    OnProcess(tmp.LabelNo * 3);
                }
            }

            //写面板按键目标
            if (PageIndex == DeviceReadPageDefine.AllInfo)
            {
                if (PanelButtons != null)
                {
                    // Key targets are written only on a full save. A partial save never sends
                    // them, even if a button's targets changed.
                    for (int i = 0; i < PanelButtons.Count; i++)
                    {
                        // For buttons in modes 1, 2, 3 and 8, the check at the end of the body
                        // breaks after the first target, so only target 1 is sent for them.
                        for (int j = 0; j < PanelButtons[i].KeyTargets.Count; j++)
                        {
                            Byte[] WriteBuf = new Byte[9];
                            // The button number sent is the list index + 1, not LoopID. This
                            // matches only when PanelButtons is ordered by LoopID starting at 1.
                            WriteBuf[0] = (byte)(i + 0x01);
                            // Target numbers are sent 1-based in list order, matching the k
                            // numbering of the read loop.
                            WriteBuf[1] = (byte)(j + 1);
                            WriteBuf[2] = PanelButtons[i].KeyTargets[j].Type;
                            WriteBuf[3] = PanelButtons[i].KeyTargets[j].SubnetID;
                            WriteBuf[4] = PanelButtons[i].KeyTargets[j].DeviceID;
                            WriteBuf[5] = PanelButtons[i].KeyTargets[j].Param1;
                            WriteBuf[6] = PanelButtons[i].KeyTargets[j].Param2;
                            WriteBuf[7] = PanelButtons[i].KeyTargets[j].Param3;
                            WriteBuf[8] = PanelButtons[i].KeyTargets[j].Param4;
                            if (HDLUDP.AddBufToSndList(ref WriteBuf, 0xE002, SubnetID, DeviceID,
                                false, true, false, DeviceIP, this, true, WriteBuf[0], WriteBuf[1]))
                            {
                                // Target writes wait 50 between sends, longer than the 20 used
                                // elsewhere in this class.
                                CommonFunction.TimeBetwnNext(50, this);
                            }
                            else
                                return false;

                            //如果该按钮是列表式第一个，不再向后偏移
                            if (new Byte[] { 0x01, 0x02, 0x03, 0x08 }.Contains(PanelButtons[i].Mode))
                                break;
                        }
                    }
                }
            }
            //isDeviceInfoChanged设为false的条件是,用户修改了按钮或者RS232设置就为true,无论出现保存成功还是失败都将其置成00
            isDeviceInfoChanged = false;
            // Progress 100 is reported only on this successful path. Early returns leave the last
            // reported value.
            OnProcess(100);
            return true;
        }
        #endregion

        #region 读取面板按键目标

        /// <summary>
        /// 读取面板按键目标
        /// 12 0E 0A 64 00 46 05 00 38 03 07 00 4B FF 00 00 00 46 05 00 38 03 07 00 4B FF 00 00 00 46 05 00 38 03 07 00 4B FF 00 00 00
        /// 12 0E 0A 64 00 46 04 00 38 02 07 00 4B 00 00 00 00 00 00 00 00 04 00 00 00 00 05 00 00 FE 04 00 07 00 4B 27 00 00 00 00 46 04 00 38 02 07 00 4B 00 00 00 00 00 00 00 00 04 00 00 00 00 05 00 00 FE
        /// 12 0E 09 64 00 46 05 00 30 00 07 00 4B FF 00 00 00 46 05 00 30 00 07 00 4B FF 00 00 00 46 05 00 30 00 07 00 4B FF 00 00 00
        /// 12 0E 09 65 00 46 05 00 38 03 07 00 4B FF 00 00 00 46 05 00 38 03 07 00 4B FF 00 00 00 46 05 00 38 03 07 00 4B FF 00 00 00
        /// 12 0E 09 65 00 46 04 00 38 02 07 00 4B 00 00 00 00 00 00 00 00 04 00 00 00 00 05 00 00 FE 04 00 07 00 4B 27 00 00 00 00 46 04 00 38 02 07 00 4B 00 00 00 00 00 00 00 00 04 00 00 00 00 05 00 00 FE
        /// 12 0E 09 65 00 46 05 00 31 25 09 D6 36 FF 00 00 00 EC 05 00 31 26 09 D5 36 FF 00 00 00 ED 05 00 31 27 09 D4 36 FF 00 00 00 EE
        /// </summary>
        /// <param name="tmpTarget"></param>
        /// <param name="arayTmp"></param>
        /// <returns></returns>
        public bool readButtonTarget(ControlTargets tmpTarget, Byte[] arayTmp)
        {

            // Reply offsets 26 to 33 hold the target id, type, subnet, device and four parameters.
            // The method returns true even without a reply, leaving the target at its constructed
            // values.
            if (HDLUDP.AddBufToSndList(ref arayTmp, 0xE000, SubnetID,
                        DeviceID, false, true, false, DeviceIP, this, true, arayTmp[0], arayTmp[1]))
            {
                tmpTarget.ID = arayTmp[26];
                tmpTarget.Type = arayTmp[27];
                tmpTarget.SubnetID = arayTmp[28];
                tmpTarget.DeviceID = arayTmp[29];
                tmpTarget.Param1 = arayTmp[30];
                tmpTarget.Param2 = arayTmp[31];
                tmpTarget.Param3 = arayTmp[32];
                tmpTarget.Param4 = arayTmp[33];
                CommonFunction.TimeBetwnNext(20, this);
            }
            return true;
        }
        #endregion

        #region 克莱斯面板按钮模式
        /// <summary>
        /// 读取克莱斯面板按钮的模式
        /// </summary>
        /// <param name="PanelID">面板ID</param>
        /// <returns></returns>
        public bool readLanratorPanelButtonMode(int PanelID)
        {
            // The payload is just the panel number. A request without a reply leaves PanelButtons
            // unchanged and the method still returns true.
            Byte[] ReadBuf = new Byte[] { (Byte)PanelID };
            //面板模式查询通过外围模组查询
            if (HDLUDP.AddBufToSndList(ref ReadBuf, 0xE008,
                SubnetID, DeviceID, false, true, true, false, DeviceIP, this))
            {
                for (int i = 0; i < 8; i++)
                {
                    ButtonBasic btnBasic = new ButtonBasic(DeviceGuid, ProjectGuid);
                    // Buttons are matched by LoopID. The panel's eight keys are updated in place
                    // when present and appended otherwise. Appended buttons go at the end of
                    // PanelButtons, so list order follows LoopID only if panels are read in
                    // ascending order starting from an empty list.
                    if (PanelButtons.Where(p => p.LoopID == (PanelID - 1) * 8 + i + 1).Count() > 0)
                    {
                        btnBasic = PanelButtons.Where(p => p.LoopID == (PanelID - 1) * 8 + i + 1).FirstOrDefault<ButtonBasic>();
                    }
                    else
                    {
                        // The LoopID is 1-based across panels. For example, panel 2 and key 0 give
                        // LoopID 9.
                        btnBasic.LoopID = (PanelID - 1) * 8 + i + 1;                        
                        PanelButtons.Add(btnBasic);
                    }
                    // The mode of key i is at reply offset 25 + i. Key 0 is at offset 25 and key 7
                    // at offset 32.
                    btnBasic.Mode = ReadBuf[25 + i];
                }
            }
            return true;
        }
        /// <summary>
        /// 写克莱斯面板按钮的模式
        /// </summary>
        /// <param name="PanelID">面板ID</param>
        /// <returns></returns>
        public bool writeLanratorPanelButtonMode(int PanelID)
        {
            // The payload is 9 bytes: eight modes in key order, then the panel number.
            Byte[] WriteBuf = new Byte[9];

            for (int i = (PanelID - 1) * 8; i < PanelID * 8; i++)
            {
                // Panel N takes buttons at indices (N-1)*8 to N*8-1. For example, panel 2 uses
                // indices 8 to 15. PanelButtons must already hold at least N * 8 entries or this
                // indexer throws.
                WriteBuf[i % 8] = PanelButtons[i].Mode;
            }
            // The panel number goes after the eight mode bytes, at offset 8.
            WriteBuf[8] = (Byte)PanelID;
            // The send result is not passed on, so the method returns true either way and a failed
            // write does not stop SaveDeviceConfig.
            if (HDLUDP.AddBufToSndList(ref WriteBuf, 0xE00A, SubnetID, DeviceID,
                false, true, false, DeviceIP, this))
            {
                CommonFunction.TimeBetwnNext(20, this);
            }
            return true;
        }
        #endregion
        //读取最大回路数
        public bool readTypeMaxChannelCount()
        {

            // These initial values are overwritten just below. Only the random values are ever
            // sent.
            int iHead = 0x0BB;
            int iEnd = 0xBB;
            Random times = new Random();
            // Random.Next(1, 255) returns 1 to 254, so neither request byte is ever 0 or 255.
            iHead = times.Next(1, 255);
            iEnd = times.Next(1, 255);

            // The two random bytes form the request payload. The parse below does not compare the
            // reply with them.
            Byte[] ReadBuf = new Byte[] { (Byte)iHead, (Byte)iEnd };
            //上读类型 最大通道数
            //02 15 23 21 B5 A2 86 
            //01 02 16 07 E6 BA 85 00 05 03 06 00 FF FF FE 02 06 00 FF FF FE 03 06 00 FF FF FE
            if (HDLUDP.AddBufToSndList(ref ReadBuf, 0xE548, SubnetID, DeviceID, false,
                true, false, DeviceIP, this))
            {

                // The reply's payload length is taken as byte 16 minus 33, then clamped so the
                // copy never reads past the end of the buffer. For example, if byte 16 is 42 and
                // the buffer is long enough, 9 payload bytes are copied from offset 47, which
                // gives three records. A short reply gives zero bytes rather than an exception.
                int iDataLen = ReadBuf.Length > 16 ? ReadBuf[16] - 33 : 0;
                if (iDataLen > ReadBuf.Length - 47)
                    iDataLen = ReadBuf.Length - 47;
                if (iDataLen < 0)
                    iDataLen = 0;
                // The copy below starts at reply offset 47. The clamps above keep its length
                // between 0 and the bytes available after that offset.
                Byte[] dData = new Byte[iDataLen];
                Array.Copy(ReadBuf, 47, dData, 0, dData.Length);

                // The payload is a list of 3-byte records: type, subtype, count. Integer division
                // drops a trailing partial record, so 10 bytes are read as 3 records and the last
                // byte is ignored.
                for (int loop = 0; loop < dData.Length / 3; loop++)
                {
                    // For each record only the branch for the family of DeviceType runs, and
                    // records with other pairs are skipped. Counts come from one byte, so they
                    // range from 0 to 255. Outside the KNX and ThirdPartDockingLuogelangDeviceType
                    // branches, a 0xFF count is stored as 255.
                    if (RENVETOThermostatDeviceTypes.ThermostatDeviceTypes.Contains(DeviceType))
                    {
                        if (dData[loop * 3] == 0x07 && dData[loop * 3 + 1] == 0x05)
                            iThermostatChannelNum = dData[loop * 3 + 2];
                    }
                    else if (RENVETOThermostatDeviceTypes.FreshAirDeviceTypes.Contains(DeviceType))
                    {
                        if (dData[loop * 3] == 0x13 && dData[loop * 3 + 1] == 0x00)
                            iFreshAirChannelNum = dData[loop * 3 + 2];

                    }
                    else if (RENVETOThermostatDeviceTypes.LafiteDeviceTypes.Contains(DeviceType))
                    {
                        if (dData[loop * 3] == 0x14 && dData[loop * 3 + 1] == 0x00)
                            iLafiteChannelNum = dData[loop * 3 + 2];

                    }
                    else if (RENVETOThermostatDeviceTypes.SimonFhDeviceTypes.Contains(DeviceType))
                    {
                        if (dData[loop * 3] == 0x14 && dData[loop * 3 + 1] == 0x01)
                            iSimonChannelNum = dData[loop * 3 + 2];
                    }
                    else if (RENVETOThermostatDeviceTypes.LanratorDeviceTypes.Contains(DeviceType))
                    {
                        // All three tests run for each record, but since a record holds one pair,
                        // at most one of them matches.
                        if (dData[loop * 3] == 0x14 && dData[loop * 3 + 1] == 0x00)
                            iLanratorPanelNum = dData[loop * 3 + 2];
                        if (dData[loop * 3] == 0x07 && dData[loop * 3 + 1] == 0x00)
                            iLanratorAcNum = dData[loop * 3 + 2];
                        if (dData[loop * 3] == 0x08 && dData[loop * 3 + 1] == 0x00)
                            iLanratorFhNum = dData[loop * 3 + 2];
                    }
                    else if (RENVETOThermostatDeviceTypes.KaisasyDeviceTypes.Contains(DeviceType))
                    {
                        // Four independent tests per record. A repeated pair later in the payload
                        // overwrites the earlier count.
                        if (dData[loop * 3] == 0x01 && dData[loop * 3 + 1] == 0x00)
                            iKaisasyDimmerNum = dData[loop * 3 + 2];
                        if (dData[loop * 3] == 0x01 && dData[loop * 3 + 1] == 0x01)
                            iKaisasyRelayNum = dData[loop * 3 + 2];
                        if (dData[loop * 3] == 0x02 && dData[loop * 3 + 1] == 0x03)
                            iKaisasyCurtainNum = dData[loop * 3 + 2];
                        if (dData[loop * 3] == 0x14 && dData[loop * 3 + 1] == 0x00)
                            iKaisasyButtonNum = dData[loop * 3 + 2];
                    }
                    else if (RENVETOThermostatDeviceTypes.GeelongDeviceTypes.Contains(DeviceType))
                    {
                        // The button count is taken from 0x14/0x01 here, whereas the Kaisasy
                        // family takes it from 0x14/0x00.
                        if (dData[loop * 3] == 0x07 && dData[loop * 3 + 1] == 0x03)
                            iGeelongAcNum = dData[loop * 3 + 2];
                        if (dData[loop * 3] == 0x14 && dData[loop * 3 + 1] == 0x01)
                            iGeelongButtonNum = dData[loop * 3 + 2];
                    }
                    //克曼莉KNX
                    else if (RENVETOThermostatDeviceTypes.ThirdPartDockingKemanliKnxDeviceType.Contains(DeviceType))
                    {
                        // For this family a count of 0xFF is ignored and the previous count is
                        // kept. An unset entry therefore never becomes a loop count of 255.
                        if (dData[loop * 3] == 0x07 && dData[loop * 3 + 1] == 0x00)
                        {
                            if (dData[loop * 3 + 2] != 0xff)
                                iAcKemanliNum = dData[loop * 3 + 2];
                        }
                        else if (dData[loop * 3] == 0x02 && dData[loop * 3 + 1] == 0x01)
                        {
                            if (dData[loop * 3 + 2] != 0xff)
                                iCurtainKemanliNum = dData[loop * 3 + 2];
                        }
                        else if (dData[loop * 3] == 0x13 && dData[loop * 3 + 1] == 0x00)
                        {
                            if (dData[loop * 3 + 2] != 0xff)
                                iFreshAirKemanliNum = dData[loop * 3 + 2];
                        }
                        else if (dData[loop * 3] == 0x08 && dData[loop * 3 + 1] == 0x00)
                        {
                            if (dData[loop * 3 + 2] != 0xff)
                                iFloorHeatingKemanliNum = dData[loop * 3 + 2];
                        }
                        else if (dData[loop * 3] == 0x01 && dData[loop * 3 + 1] == 0x01)
                        {
                            if (dData[loop * 3 + 2] != 0xff)
                                iLightKemanliNum = dData[loop * 3 + 2];
                        }
                        else if (dData[loop * 3] == 0x11 && dData[loop * 3 + 1] == 0x00)
                        {
                            if (dData[loop * 3 + 2] != 0xff)
                                iSceneKemnanliNum = dData[loop * 3 + 2];
                        }
                        else if (dData[loop * 3] == 0x05 && dData[loop * 3 + 1] == 0x02)
                        {
                            if (dData[loop * 3 + 2] != 0xff)
                                iEnviro2KemanliNum = dData[loop * 3 + 2];
                        }
                        else if (dData[loop * 3] == 0x05 && dData[loop * 3 + 1] == 0x03)
                        {
                            if (dData[loop * 3 + 2] != 0xff)
                                iEnviro3KemanliNum = dData[loop * 3 + 2];
                        }
                        else if (dData[loop * 3] == 0x05 && dData[loop * 3 + 1] == 0x05)
                        {
                            if (dData[loop * 3 + 2] != 0xff)
                                iEnviro5KemanliNum = dData[loop * 3 + 2];
                        }
                        else if (dData[loop * 3] == 0x05 && dData[loop * 3 + 1] == 0x06)
                        {
                            if (dData[loop * 3 + 2] != 0xff)
                                iEnviro6KemanliNum = dData[loop * 3 + 2];
                        }
                        else if (dData[loop * 3] == 0x05 && dData[loop * 3 + 1] == 0x07)
                        {
                            if (dData[loop * 3 + 2] != 0xff)
                                iEnviro7KemanliNum = dData[loop * 3 + 2];
                        }
                    }
                    //卢戈朗
                    else if (RENVETOThermostatDeviceTypes.ThirdPartDockingLuogelangDeviceType.Contains(DeviceType))
                    {
                        // The count fields for light, curtain and scene are shared with the KNX
                        // family. The panel read for this family later depends on
                        // iSceneKemnanliNum, which is set here.
                        if (dData[loop * 3] == 0x01 && dData[loop * 3 + 1] == 0x01)
                        {
                            if (dData[loop * 3 + 2] != 0xff)
                                iLightKemanliNum = dData[loop * 3 + 2];
                        }
                        else if (dData[loop * 3] == 0x02 && dData[loop * 3 + 1] == 0x01)
                        {
                            if (dData[loop * 3 + 2] != 0xff)
                                iCurtainKemanliNum = dData[loop * 3 + 2];
                        }
                        else if (dData[loop * 3] == 0x11 && dData[loop * 3 + 1] == 0x00)
                        {
                            if (dData[loop * 3 + 2] != 0xff)
                            {
                                iSceneKemnanliNum = dData[loop * 3 + 2];
                            }
                        }
                    }
                }
                // A reply that yields no records still counts as success, and every count keeps
                // its previous value.
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }

        //09 0E 0A 64 00 01 01 0B 00 3A 0A 00 00 00 3B
        /// <summary>
        /// 读取信号
        /// 温控器通道读取回路部分 
        /// </summary>
        /// <param name="temp"></param>
        /// <param name="arayTmp"></param>
        /// <returns></returns>
        public bool ReadInfo(ThermostatChannelInfo temp, Byte[] arayTmp)
        {
            // The four request bytes (type, subtype, record, mode address) are also passed as
            // trailing arguments. The mode-address byte of the returned buffer is checked below.
            if (HDLUDP.AddBufToSndList(ref arayTmp, 0x2F02, SubnetID, DeviceID,
                false, true, false, DeviceIP, this, true, arayTmp[0], arayTmp[1], arayTmp[2], arayTmp[3]))
            {
                // The mode address defaults to 0. It only matches if one of the branches below
                // sets it.
                Byte bytModeAddr = 0;    //模式地址
                // The KNX family is tested alongside the group, so it also gets 6. Families that
                // fail both tests keep 0.
                if ((RENVETOThermostatDeviceTypes.FreshAirDeviceTypes.Contains(DeviceType) ||
                    RENVETOThermostatDeviceTypes.LafiteDeviceTypes.Contains(DeviceType) ||
                    RENVETOThermostatDeviceTypes.SimonFhDeviceTypes.Contains(DeviceType) ||
                    RENVETOThermostatDeviceTypes.LanratorDeviceTypes.Contains(DeviceType) ||
                    RENVETOThermostatDeviceTypes.KaisasyDeviceTypes.Contains(DeviceType) || 
                    RENVETOThermostatDeviceTypes.GeelongDeviceTypes.Contains(DeviceType)) ||
                    RENVETOThermostatDeviceTypes.ThirdPartDockingKemanliKnxDeviceType.Contains(DeviceType))
                {
                    // Covers the families whose channel requests use mode address 6.
                    bytModeAddr = 6;
                }
                else if (RENVETOThermostatDeviceTypes.ThermostatDeviceTypes.Contains(DeviceType))
                {
                    bytModeAddr = 13;
                }
                // Byte 3 of the echoed request must equal the mode address chosen for the family,
                // which is 6 or 13. Any other reply makes the method return false without touching
                // the channel.
                if (arayTmp[3] == bytModeAddr)
                {
                    if (temp == null)
                    {
                        // A null channel means the basic-info request (0x00 0x00 0xFF 0x0D). Only
                        // the polling interval is taken from it, at offset 30.
                        iThermostatCheckInterval = arayTmp[30];
                    }
                    else
                    {
                        //温控器
                        if (RENVETOThermostatDeviceTypes.ThermostatDeviceTypes.Contains(DeviceType))
                        {
                            // The thermostat layout puts the remark at offset 31 and the host and
                            // extension ids at 51 and 52, two bytes later than the other layout.
                            // There is no FunctionType byte before the target address at 53.
                            temp.LabelNo = arayTmp[27];
                            Byte[] tmp = new Byte[20];
                            Array.Copy(arayTmp, 31, tmp, 0, 20);
                            temp.ChannelInfo.Remark = CommonFunction.Byte2String(tmp);
                            temp.HostId = arayTmp[51];
                            temp.ExtensionId = arayTmp[52];
                            temp.ChannelInfo.SubnetID = arayTmp[53];
                            temp.ChannelInfo.DeviceID = arayTmp[54];
                            temp.ChannelInfo.ChannelID = arayTmp[55];
                            temp.ExternalSenorInfo.SubnetID = arayTmp[56];
                            temp.ExternalSenorInfo.DeviceID = arayTmp[57];
                            temp.ExternalSenorInfo.ChannelID = arayTmp[58];
                            // Each accepted thermostat channel is appended without a duplicate
                            // check. ReadDeviceConfig clears Channels before the loop.
                            Channels.Add(temp);
                        }
                        //璀康克安，新风机，凯莱斯，克莱斯，Lafite
                        else if (RENVETOThermostatDeviceTypes.FreshAirDeviceTypes.Contains(DeviceType) ||
                            RENVETOThermostatDeviceTypes.LafiteDeviceTypes.Contains(DeviceType) ||
                            RENVETOThermostatDeviceTypes.SimonFhDeviceTypes.Contains(DeviceType) ||
                            RENVETOThermostatDeviceTypes.LanratorDeviceTypes.Contains(DeviceType) ||
                            RENVETOThermostatDeviceTypes.KaisasyDeviceTypes.Contains(DeviceType) ||
                            RENVETOThermostatDeviceTypes.GeelongDeviceTypes.Contains(DeviceType))
                        {
                            // The shared layout: LabelNo at 27, remark at 29, host at 49,
                            // extension at 50, function type at 51, and target address at 52 to
                            // 54.
                            temp.LabelNo = arayTmp[27];
                            Byte[] tmp = new Byte[20];
                            Array.Copy(arayTmp, 29, tmp, 0, 20);
                            temp.ChannelInfo.Remark = CommonFunction.Byte2String(tmp);
                            temp.HostId = arayTmp[49];
                            temp.ExtensionId = arayTmp[50];
                            // This value is replaced below for LanratorDeviceTypes (offset 25) and
                            // for the Kaisasy family (derived from the request pair).
                            temp.FunctionType = arayTmp[51];
                            //克莱斯特例 普通灯光通道类型TBS上不为1
                            if (RENVETOThermostatDeviceTypes.LanratorDeviceTypes.Contains(DeviceType))
                                temp.FunctionType = arayTmp[25];
                            if (RENVETOThermostatDeviceTypes.KaisasyDeviceTypes.Contains(DeviceType))
                            {
                                // For this family FunctionType is derived from the request
                                // type/subtype pair as 1, 2 or 3. saveChannelValue turns these
                                // back into the same pairs.
                                if (arayTmp[0] == 0x01 && arayTmp[1] == 0x00)
                                    temp.FunctionType = 0x01;
                                else if (arayTmp[0] == 0x01 && arayTmp[1] == 0x01)
                                    temp.FunctionType = 0x02;
                                else if (arayTmp[0] == 0x02 && arayTmp[1] == 0x03)
                                    temp.FunctionType = 0x03;
                            }
                            temp.ChannelInfo.SubnetID = arayTmp[52];
                            temp.ChannelInfo.DeviceID = arayTmp[53];
                            temp.ChannelInfo.ChannelID = arayTmp[54];
                            // For device types 1147 and 1159 the bytes from offset 49 are
                            // reinterpreted. ExtensionId and the external sensor address overwrite
                            // the values parsed just above.
                            if (DeviceType == 1147 ||
                                DeviceType == 1159)
                            {
                                //猪头狼和推车狼使用的是扩展板ID
                                temp.ExtensionId = arayTmp[49];
                                //猪头狼和推车狼是环境监测传感器
                                temp.ExternalSenorInfo.SubnetID = arayTmp[50];
                                temp.ExternalSenorInfo.DeviceID = arayTmp[51];
                                temp.ExternalSenorInfo.ChannelID = arayTmp[52];
                            }
                            // Appended without a duplicate check. The calling branches clear
                            // Channels first.
                            Channels.Add(temp);                            
                        }
                        //克曼莉KNX
                        else if (RENVETOThermostatDeviceTypes.ThirdPartDockingKemanliKnxDeviceType.Contains(DeviceType))
                        {
                            // Uses the same offsets as the shared layout, plus five id pairs after
                            // the target address.
                            temp.LabelNo = arayTmp[27];
                            Byte[] tmp = new Byte[20];
                            Array.Copy(arayTmp, 29, tmp, 0, 20);
                            temp.ChannelInfo.Remark = CommonFunction.Byte2String(tmp);
                            temp.HostId = arayTmp[49];
                            temp.ExtensionId = arayTmp[50];
                            temp.FunctionType = arayTmp[51];
                            // The type/subtype pair maps to a fixed FunctionType code.
                            // saveChannelValue maps the codes back, but only for 0x0b, 0x15, 0x34,
                            // 0x46, 0x50, 0xaa and 0xbe.
                            if (arayTmp[0] == 0x01 && arayTmp[1] == 0x01)
                                temp.FunctionType = 0x0b;
                            else if (arayTmp[0] == 0x02 && arayTmp[1] == 0x01)
                                temp.FunctionType = 0x15;
                            else if (arayTmp[0] == 0x05 && arayTmp[1] == 0x02)
                                temp.FunctionType = 0x34;
                            else if (arayTmp[0] == 0x05 && arayTmp[1] == 0x03)
                                temp.FunctionType = 0x35;
                            else if (arayTmp[0] == 0x05 && arayTmp[1] == 0x05)
                                temp.FunctionType = 0x37;
                            else if (arayTmp[0] == 0x05 && arayTmp[1] == 0x06)
                                temp.FunctionType = 0x38;
                            else if (arayTmp[0] == 0x05 && arayTmp[1] == 0x07)
                                temp.FunctionType = 0x39;
                            else if (arayTmp[0] == 0x07 && arayTmp[1] == 0x00)
                                temp.FunctionType = 0x46;
                            else if (arayTmp[0] == 0x08 && arayTmp[1] == 0x00)
                                temp.FunctionType = 0x50;
                            else if (arayTmp[0] == 0x11 && arayTmp[1] == 0x00)
                                temp.FunctionType = 0xaa;
                            else if (arayTmp[0] == 0x13 && arayTmp[1] == 0x00)
                                temp.FunctionType = 0xbe;
                            // The target address sits at the same offsets as in the shared layout.
                            temp.ChannelInfo.SubnetID = arayTmp[52];
                            temp.ChannelInfo.DeviceID = arayTmp[53];
                            temp.ChannelInfo.ChannelID = arayTmp[54];

                            //每一个ID是由MSB和LSB组合而成
                            temp.id1 = arayTmp[55] * 256 + arayTmp[56];
                            temp.id2 = arayTmp[57] * 256 + arayTmp[58];
                            temp.id3 = arayTmp[59] * 256 + arayTmp[60];
                            temp.id4 = arayTmp[61] * 256 + arayTmp[62];
                            temp.id5 = arayTmp[63] * 256 + arayTmp[64];

                            // A channel with the same LabelNo and FunctionType is updated in place
                            // instead of being added again. Repeated reads of this family
                            // therefore do not duplicate entries in Channels.
                            if (Channels.Where(p => p.LabelNo == temp.LabelNo && p.FunctionType == temp.FunctionType).Count() > 0)
                            {
                                ThermostatChannelInfo tmpChannel = Channels.Where(p => p.LabelNo == temp.LabelNo && p.FunctionType == temp.FunctionType).FirstOrDefault<ThermostatChannelInfo>();
                                tmpChannel.ChannelInfo.Remark = CommonFunction.Byte2String(tmp);
                                tmpChannel.HostId = arayTmp[49];
                                tmpChannel.ExtensionId = arayTmp[50];
                                tmpChannel.ChannelInfo.SubnetID = arayTmp[52];
                                tmpChannel.ChannelInfo.DeviceID = arayTmp[53];
                                tmpChannel.ChannelInfo.ChannelID = arayTmp[54];
                                tmpChannel.id1 = arayTmp[55] * 256 + arayTmp[56];
                                tmpChannel.id2 = arayTmp[57] * 256 + arayTmp[58];
                                tmpChannel.id3 = arayTmp[59] * 256 + arayTmp[60];
                                tmpChannel.id4 = arayTmp[61] * 256 + arayTmp[62];
                                tmpChannel.id5 = arayTmp[63] * 256 + arayTmp[64];
                            }
                            else
                            {
                                // A new LabelNo/FunctionType combination is added as a fresh
                                // entry.
                                Channels.Add(temp);
                            }
                        }
                    }
                }
                else
                    return false;
                // A reply whose mode-address byte does not match never reaches this wait, because
                // it returned false above.
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }
        /// <summary>
        /// 温控器通道读取面板部分
        /// </summary>
        /// <param name="temp"></param>
        /// <param name="arayTmp"></param>
        /// <returns></returns>
        public bool ReadPanelInfo(LanratorPanelInfo temp, Byte[] arayTmp)
        {
            // Remarks are 20 bytes at offset 29 of the reply.
            if (HDLUDP.AddBufToSndList(ref arayTmp, 0x2F02, SubnetID, DeviceID,
                false, true, false, DeviceIP, this, true, arayTmp[0], arayTmp[1], arayTmp[2], arayTmp[3]))
            {
                // The remark occupies 20 bytes from reply offset 29 in both panel layouts.
                Byte[] tmp = new Byte[20];
                Array.Copy(arayTmp, 29, tmp, 0, 20);
                temp.PanelRemark = CommonFunction.Byte2String(tmp);
                if (RENVETOThermostatDeviceTypes.KaisasyDeviceTypes.Contains(DeviceType) || RENVETOThermostatDeviceTypes.GeelongDeviceTypes.Contains(DeviceType))
                {
                    // The two panel-reading layouts differ. The Kaisasy and Geelong families
                    // return two third-party ids at offsets 49 and 50. The others return an id at
                    // 50 and the enable flag at 51.
                    temp.ThirdPartyID1 = arayTmp[49];
                    temp.ThirdPartyID2 = arayTmp[50];
                }
                else
                {
                    temp.ThirdPartyID1 = arayTmp[50];
                    temp.bytEnable = arayTmp[51];
                }
                // A panel without a reply keeps its previous fields and the method returns false.
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }
        //温控器和克莱斯主机回复的指令格式不同
        /// <summary>
        /// 读取回路使能
        /// </summary>
        /// <param name="bytLarge"></param>
        /// <param name="bytSamll"></param>
        /// <returns></returns>
        public bool ReadChannelFunctionID(Byte bytLarge, Byte bytSamll)
        {
            // bytLarge and bytSamll are the type/subtype pair of the 0x2F06 request.
            Byte[] ReadBuf = new Byte[] { bytLarge, bytSamll };
            if (HDLUDP.AddBufToSndList(ref ReadBuf, 0x2F06, SubnetID, DeviceID,
                false, true, false, DeviceIP, this))
            {
                if (RENVETOThermostatDeviceTypes.LanratorDeviceTypes.Contains(DeviceType))
                {
                    // The list is cleared and rebuilt only when a reply arrives. Panel fields read
                    // earlier, such as remarks, are lost and must be read again.
                    LanratorPanels.Clear();
                    // Fifteen panel entries are always created, whatever count the device reports.
                    // Enable bits are then spread across them.
                    for (int i = 0; i < 15; i++)  //解决8个以上无法勾选
                    {
                        LanratorPanelInfo TmpInfo = new LanratorPanelInfo();
                        TmpInfo.ID = (byte)(i + 1);
                        LanratorPanels.Add(TmpInfo);
                    }
                    for (int i = 1; i <= 8; i++)
                    {
                        // Bits 0 to 7 of byte 28 enable panels 1 to 8. Bits 0 to 6 of byte 29
                        // enable panels 9 to 15.
                        if (CommonFunction.GetBit(ReadBuf[28], ((i - 1) % 8)) == 1)
                        {
                            LanratorPanels[i - 1].bytEnable = 1;
                        }
                        else
                        {
                            LanratorPanels[i - 1].bytEnable = 0;
                        }
                        // The loop breaks at i == 8 so that byte 29 is not read for a sixteenth
                        // panel, which would be out of range of the 15 entries.
                        if (i == 8)
                            break;
                        if (CommonFunction.GetBit(ReadBuf[29], ((i - 1) % 8)) == 1)
                        {
                            LanratorPanels[i + 8 - 1].bytEnable = 1;
                        }
                        else
                        {
                            LanratorPanels[i + 8 - 1].bytEnable = 0;
                        }
                    }
                }
                else
                {
                    //aryFunctionID
                    Byte bytCount = ReadBuf[27];
                    aryFunctionID.Clear();
                    // The loop stops at the declared count or at the end of the buffer, whichever
                    // comes first. A count larger than the reply therefore cannot index past it.
                    for (Byte bytIndex = 0; bytIndex < bytCount && 28 + bytIndex < ReadBuf.Length; bytIndex++)
                    {
                        aryFunctionID.Add(ReadBuf[28 + bytIndex]);
                    }
                }
            }
            // This returns true even when no reply arrived. In that case the panel list and
            // aryFunctionID keep their previous contents.
            return true;

        }
        /// <summary>
        /// 写回路参数
        /// </summary>
        /// <param name="arayTmp"></param>
        /// <returns></returns>
        public bool SaveInfo(Byte[] arayTmp)
        {
            // Bytes 0 to 3 of every record are also passed as trailing arguments, so the buffer
            // must hold at least four bytes. A failed send returns false, which most callers turn
            // into an aborted save.
            if (HDLUDP.AddBufToSndList(ref arayTmp, 0x2F04, SubnetID, DeviceID,
                false, true, false, DeviceIP, this, true, arayTmp[0], arayTmp[1], arayTmp[2], arayTmp[3]))
            {
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;
            return true;
        }
        /// <summary>
        /// 写回路及面板参数
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <param name="temp"></param>
        /// <returns></returns>
        public bool saveChannelValue(DeviceReadPageDefine PageIndex, ThermostatChannelInfo temp)
        {
            // Any exception raised while building or sending a record makes the method return
            // false instead of propagating. An example is Array.Copy when the encoded remark is
            // longer than the space left in the record.
            try
            {
                Byte[] SendBuf = null;
                // Channel records are written on a full save or when the channel's sensor info is
                // flagged as changed.
                if (PageIndex == DeviceReadPageDefine.AllInfo || temp.ChannelInfo.isSaveSensorInfo)
                {
                    //温控器
                    {
                        if (RENVETOThermostatDeviceTypes.ThermostatDeviceTypes.Contains(DeviceType))
                        {
                            // The record is 34 bytes. After the 4-byte address, byte 4 is 0x07 and
                            // byte 5 repeats LabelNo, the remark takes 20 bytes from offset 6, and
                            // then come the host and extension ids, the target address and the
                            // sensor address.
                            SendBuf = new Byte[34];
                            SendBuf[0] = 0x07;
                            SendBuf[1] = 0x05;
                            SendBuf[2] = temp.LabelNo;
                            SendBuf[3] = 0x0D;
                            SendBuf[4] = 0x07;
                            SendBuf[5] = temp.LabelNo;
                            Byte[] ByName = CommonFunction.StringToByte(temp.ChannelInfo.Remark);
                            Array.Copy(ByName, 0, SendBuf, 6, ByName.Length);
                            SendBuf[26] = temp.HostId;
                            SendBuf[27] = temp.ExtensionId;
                            SendBuf[28] = temp.ChannelInfo.SubnetID;
                            SendBuf[29] = temp.ChannelInfo.DeviceID;
                            SendBuf[30] = temp.ChannelInfo.ChannelID;
                            SendBuf[31] = temp.ExternalSenorInfo.SubnetID;
                            SendBuf[32] = temp.ExternalSenorInfo.DeviceID;
                            SendBuf[33] = temp.ExternalSenorInfo.ChannelID;
                            if (!SaveInfo(SendBuf)) return false;
                        }
                        //璀康克安
                        else if (RENVETOThermostatDeviceTypes.FreshAirDeviceTypes.Contains(DeviceType))
                        {
                            // A 30-byte record: address, 20-byte remark from offset 4, then host,
                            // extension, FunctionType and target address at 24 to 29. The Lafite,
                            // Simon, Kaisasy and Geelong branches use the same layout.
                            SendBuf = new Byte[30];
                            SendBuf[0] = 0x13;
                            SendBuf[1] = 0x00;
                            SendBuf[2] = temp.LabelNo;
                            SendBuf[3] = 0x06;
                            Byte[] ByName = CommonFunction.StringToByte(temp.ChannelInfo.Remark);
                            Array.Copy(ByName, 0, SendBuf, 4, ByName.Length);
                            SendBuf[24] = temp.HostId;
                            SendBuf[25] = temp.ExtensionId;
                            SendBuf[26] = temp.FunctionType;
                            SendBuf[27] = temp.ChannelInfo.SubnetID;
                            SendBuf[28] = temp.ChannelInfo.DeviceID;
                            SendBuf[29] = temp.ChannelInfo.ChannelID;
                            if (!SaveInfo(SendBuf)) return false;
                        }
                        //Lafite
                        else if (RENVETOThermostatDeviceTypes.LafiteDeviceTypes.Contains(DeviceType))
                        {
                            // The pair 0x14/0x00 matches the Lafite read address.
                            SendBuf = new Byte[30];
                            SendBuf[0] = 0x14;
                            SendBuf[1] = 0x00;
                            SendBuf[2] = temp.LabelNo;
                            SendBuf[3] = 0x06;
                            Byte[] ByName = CommonFunction.StringToByte(temp.ChannelInfo.Remark);
                            Array.Copy(ByName, 0, SendBuf, 4, ByName.Length);
                            SendBuf[24] = temp.HostId;
                            SendBuf[25] = temp.ExtensionId;
                            SendBuf[26] = temp.FunctionType;
                            SendBuf[27] = temp.ChannelInfo.SubnetID;
                            SendBuf[28] = temp.ChannelInfo.DeviceID;
                            SendBuf[29] = temp.ChannelInfo.ChannelID;
                            if (!SaveInfo(SendBuf)) return false;
                        }
                        //苏恩风机盘管
                        else if (RENVETOThermostatDeviceTypes.SimonFhDeviceTypes.Contains(DeviceType))
                        {
                            // The pair 0x14/0x01 matches the read address of SimonFhDeviceTypes.
                            SendBuf = new Byte[30];
                            SendBuf[0] = 0x14;
                            SendBuf[1] = 0x01;
                            SendBuf[2] = temp.LabelNo;
                            SendBuf[3] = 0x06;
                            Byte[] ByName = CommonFunction.StringToByte(temp.ChannelInfo.Remark);
                            Array.Copy(ByName, 0, SendBuf, 4, ByName.Length);
                            SendBuf[24] = temp.HostId;
                            SendBuf[25] = temp.ExtensionId;
                            SendBuf[26] = temp.FunctionType;
                            SendBuf[27] = temp.ChannelInfo.SubnetID;
                            SendBuf[28] = temp.ChannelInfo.DeviceID;
                            SendBuf[29] = temp.ChannelInfo.ChannelID;
                            if (!SaveInfo(SendBuf)) return false;
                        }
                        //克莱斯
                        else if (RENVETOThermostatDeviceTypes.LanratorDeviceTypes.Contains(DeviceType))
                        {
                            //克莱斯通道类型没有通过通道类型下发
                            SendBuf = new Byte[30];
                            // Types 1147 and 1159 use a 29-byte record. Only the extension id and
                            // the sensor address follow the remark.
                            if (DeviceType == 1147 ||
                                DeviceType == 1159)
                                SendBuf = new Byte[29];
                            // The type byte is taken from FunctionType. This family does not send
                            // a fixed type/subtype pair.
                            SendBuf[0] = temp.FunctionType;
                            // The subtype byte is always 0. The record number is LabelNo, as in
                            // the read loops.
                            SendBuf[1] = 0x00;
                            SendBuf[2] = temp.LabelNo;
                            SendBuf[3] = 0x06;
                            Byte[] ByName = CommonFunction.StringToByte(temp.ChannelInfo.Remark);
                            Array.Copy(ByName, 0, SendBuf, 4, ByName.Length);
                            //猪头狼和推车狼的扩展板ID是通道参数中的一个
                            if (DeviceType == 1147 ||
                                DeviceType == 1159)
                            {
                                SendBuf[24] = temp.ExtensionId;
                                SendBuf[25] = temp.ChannelInfo.SubnetID;
                                SendBuf[26] = temp.ChannelInfo.DeviceID;
                                SendBuf[27] = temp.ChannelInfo.ChannelID;
                            }
                            else
                            {
                                // This standard 30-byte tail repeats FunctionType at byte 26.
                                SendBuf[24] = temp.HostId;
                                SendBuf[25] = temp.ExtensionId;
                                SendBuf[26] = temp.FunctionType;
                                SendBuf[27] = temp.ChannelInfo.SubnetID;
                                SendBuf[28] = temp.ChannelInfo.DeviceID;
                                SendBuf[29] = temp.ChannelInfo.ChannelID;

                            }
                            if (!SaveInfo(SendBuf)) return false;
                        }
                        //凯莱斯
                        else if (RENVETOThermostatDeviceTypes.KaisasyDeviceTypes.Contains(DeviceType))
                        {
                            SendBuf = new Byte[30];
                            // FunctionType 1, 2 and 3 map back to the pairs used when reading. Any
                            // other value leaves bytes 0 and 1 at 0.
                            if (temp.FunctionType == 0x01)
                            {
                                SendBuf[0] = 0x01;
                                SendBuf[1] = 0x00;
                            }
                            else if (temp.FunctionType == 0x02)
                            {
                                SendBuf[0] = 0x01;
                                SendBuf[1] = 0x01;
                            }
                            else if (temp.FunctionType == 0x03)
                            {
                                SendBuf[0] = 0x02;
                                SendBuf[1] = 0x03;
                            }
                            // The record number and the rest of the layout match the other 30-byte
                            // families.
                            SendBuf[2] = temp.LabelNo;
                            SendBuf[3] = 0x06;
                            Byte[] ByName = CommonFunction.StringToByte(temp.ChannelInfo.Remark);
                            Array.Copy(ByName, 0, SendBuf, 4, ByName.Length);
                            SendBuf[24] = temp.HostId;
                            SendBuf[25] = temp.ExtensionId;
                            SendBuf[26] = temp.FunctionType;
                            SendBuf[27] = temp.ChannelInfo.SubnetID;
                            SendBuf[28] = temp.ChannelInfo.DeviceID;
                            SendBuf[29] = temp.ChannelInfo.ChannelID;
                            if (!SaveInfo(SendBuf)) return false;

                        }
                        //葛朗
                        else if (RENVETOThermostatDeviceTypes.GeelongDeviceTypes.Contains(DeviceType))
                        {
                            SendBuf = new Byte[30];
                            // The fixed pair 0x07/0x03 matches the Geelong AC read.
                            SendBuf[0] = 0x07;
                            SendBuf[1] = 0x03;
                            SendBuf[2] = temp.LabelNo;
                            SendBuf[3] = 0x06;
                            Byte[] ByName = CommonFunction.StringToByte(temp.ChannelInfo.Remark);
                            Array.Copy(ByName, 0, SendBuf, 4, ByName.Length);
                            SendBuf[24] = temp.HostId;
                            SendBuf[25] = temp.ExtensionId;
                            SendBuf[26] = temp.FunctionType;
                            SendBuf[27] = temp.ChannelInfo.SubnetID;
                            SendBuf[28] = temp.ChannelInfo.DeviceID;
                            SendBuf[29] = temp.ChannelInfo.ChannelID;
                            if (!SaveInfo(SendBuf)) return false;
                        }
                    }
                    if (RENVETOThermostatDeviceTypes.ThirdPartDockingKemanliKnxDeviceType.Contains(DeviceType))
                    {
                        SendBuf = new Byte[40];
                        // Codes 0x35 to 0x39 have no case here. Such channels are sent with bytes
                        // 0 and 1 left at 0.
                        if (temp.FunctionType == 0x0b)
                        {
                            SendBuf[0] = 0x01;
                            SendBuf[1] = 0x01;
                        }
                        else if (temp.FunctionType == 0x15)
                        {
                            SendBuf[0] = 0x02;
                            SendBuf[1] = 0x01;
                        }
                        else if (temp.FunctionType == 0x34)
                        {
                            SendBuf[0] = 0x05;
                            SendBuf[1] = 0x02;
                        }
                        else if (temp.FunctionType == 0x46)
                        {
                            SendBuf[0] = 0x07;
                            SendBuf[1] = 0x00;
                        }
                        else if (temp.FunctionType == 0x50)
                        {
                            SendBuf[0] = 0x08;
                            SendBuf[1] = 0x00;
                        }
                        else if (temp.FunctionType == 0xaa)
                        {
                            SendBuf[0] = 0x11;
                            SendBuf[1] = 0x00;
                        }
                        else if (temp.FunctionType == 0xbe)
                        {
                            SendBuf[0] = 0x13;
                            SendBuf[1] = 0x00;
                        }
                        // This 40-byte record is the 30-byte layout followed by the five split
                        // ids.
                        SendBuf[2] = temp.LabelNo;
                        SendBuf[3] = 0x06;
                        Byte[] ByName = CommonFunction.StringToByte(temp.ChannelInfo.Remark);
                        Array.Copy(ByName, 0, SendBuf, 4, ByName.Length);
                        SendBuf[24] = temp.HostId;
                        SendBuf[25] = temp.ExtensionId;
                        SendBuf[26] = temp.FunctionType;
                        SendBuf[27] = temp.ChannelInfo.SubnetID;
                        SendBuf[28] = temp.ChannelInfo.DeviceID;
                        SendBuf[29] = temp.ChannelInfo.ChannelID;
                        // This is the inverse of the split done on read: 300 becomes 0x01 and
                        // 0x2C. The byte cast keeps only the low 8 bits of id / 256, so values
                        // above 65535 do not survive the write.
                        SendBuf[30] = (byte)(temp.id1 / 256);
                        SendBuf[31] = (byte)(temp.id1 % 256);
                        SendBuf[32] = (byte)(temp.id2 / 256);
                        SendBuf[33] = (byte)(temp.id2 % 256);
                        SendBuf[34] = (byte)(temp.id3 / 256);
                        SendBuf[35] = (byte)(temp.id3 % 256);
                        SendBuf[36] = (byte)(temp.id4 / 256);
                        SendBuf[37] = (byte)(temp.id4 % 256);
                        SendBuf[38] = (byte)(temp.id5 / 256);
                        SendBuf[39] = (byte)(temp.id5 % 256);
                        // The KNX record is sent in addition to any family record above, in case
                        // DeviceType is also in one of those lists.
                        if (!SaveInfo(SendBuf)) return false;
                    }
                }
                //不论是否读取全部，新风机回路都要保存
                if (RENVETOThermostatDeviceTypes.FreshAirDeviceTypes.Contains(DeviceType))
                {
                    // When a full save or the channel flag also ran the fresh-air branch above,
                    // the same 30-byte record is sent a second time here.
                    SendBuf = new Byte[30];
                    SendBuf[0] = 0x13;
                    SendBuf[1] = 0x00;
                    SendBuf[2] = temp.LabelNo;
                    SendBuf[3] = 0x06;
                    Byte[] ByName = CommonFunction.StringToByte(temp.ChannelInfo.Remark);
                    Array.Copy(ByName, 0, SendBuf, 4, ByName.Length);
                    SendBuf[24] = temp.HostId;
                    SendBuf[25] = temp.ExtensionId;
                    SendBuf[26] = temp.FunctionType;
                    SendBuf[27] = temp.ChannelInfo.SubnetID;
                    SendBuf[28] = temp.ChannelInfo.DeviceID;
                    SendBuf[29] = temp.ChannelInfo.ChannelID;
                    if (!SaveInfo(SendBuf)) return false;
                }
            }
            catch
            {
                // The exception is not rethrown or logged here. The caller only sees false.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存轮询时间到设备
        /// </summary>
        /// <returns></returns>
        public bool SaveKaisasyCheckTime(Byte[] arayTmp)
        {
            // This returns true whether or not the device replied.
            if (HDLUDP.AddBufToSndList(ref arayTmp, 0x35AB, SubnetID, DeviceID,
                false, true, false, DeviceIP, this))
            {
                // A failed send is not reported, so a flagged interval save never aborts
                // SaveDeviceConfig.
                CommonFunction.TimeBetwnNext(20, this);
            }
            return true;
        }
        /// <summary>
        /// 从设备读取轮询时间
        /// </summary>
        /// <returns></returns>
        public bool ReadKaisasyCheckTime()
        {
            Byte[] temp = null;
            // A null payload requests 0x35A9. A missing reply makes the method return false, which
            // aborts the Kaisasy and Geelong panel reads.
            if (HDLUDP.AddBufToSndList(ref temp, 0x35A9, SubnetID, DeviceID,
                false, true, true, false, DeviceIP, this))
            {
                // The polling interval is taken from offset 25 of the reply.
                iThermostatCheckInterval = temp[25];
            }
            else
                return false;
            // Success means the interval was replaced with the device's value.
            return true;
        }
    }
}
