/*
 * Models one networked bus device's settings: its IP network, remote project and server, URL and
 * gateway ids, custom MQTT connection, and wireless settings. Each Read method sends a command
 * through HDLUDP.AddBufToSndList; on success the reply comes back in the same ref buffer, and
 * fields are read from fixed byte offsets into the properties. Each Save method packs the
 * properties into a fixed-length buffer, truncating strings to their slots, and sends it the same
 * way. Property setters raise NotifyPropertyChanged with a group name, and the isSave flags record
 * which groups need writing back. After each success a read clears its flag and pauses through
 * CommonFunction.TimeBetwnNext(10); most saves do the same with 20.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;
using CommonUserControl;
using Newtonsoft.Json;

#endregion

namespace DeviceCommon
{
    /// <summary>
    /// Device settings object built on DeviceBasic. Each group of settings has its own
    /// property-change group and isSave flag.
    /// </summary>
    [Serializable]
    public class NetworkDeviceBasic : DeviceBasic
    {
        private string _IP = "0.0.0.0";
        private string _RouterIP = "0.0.0.0";
        /// <summary>
        /// Six dot-separated hex pairs. This is the form ReadNetworkInfo writes with "X2" and
        /// SaveNetworkInfo parses back with Convert.ToByte(part, 16).
        /// </summary>
        private string _IPMac = "48.44.4C.FF.FF.FF";
        private string _SubnetMaskIP = "0.0.0.0";
        /// <summary>
        /// Sent and received as two bytes, high byte then low byte. The default 6000 goes out as 23
        /// and 112, since 23*256 + 112 = 6000.
        /// </summary>
        private int _Port = 6000;
        private byte _DMXChannel;
        private int _DMXPort = 4000;
        private bool _DHCP;
        /// <summary>
        /// Raw status byte copied from the network reply. Only ReadNetworkInfo sets it, through the
        /// private setter.
        /// </summary>
        private byte _CurrentStatus;
        private bool _AutoDNS;
        private string _DNS1 = "0.0.0.0";
        private string _DNS2 = "0.0.0.0";
        /// <summary>
        /// Backing flag for isSaveNetworkInfo. SaveNetworkInfo checks only this flag and ignores
        /// its page argument.
        /// </summary>
        private bool _isSaveNetworkInfo;
        private byte _ConnWorkType;
        private string _GroupName = "";
        private string _ProjectName = "";
        private string _UserName = "";
        private string _Password = "";
        private string _ServerIP1 = "0.0.0.0";
        private int _ServerPort1;
        private string _ServerIP2 = "0.0.0.0";
        private int _ServerPort2;
        private byte _ZoneValue;
        private byte _ZoneTime;
        private string _URLInfo = "";
        private string _MqttServerAdr = "";
        /// <summary>
        /// The custom MQTT strings start out null, not empty. They get text only when a read
        /// converts reply bytes or the UI assigns them.
        /// </summary>
        private string _CustomMQTTServerAddress;
        private int _CustomMQTTPort;
        private string _CustomMQTTServerClientID;
        private string _CustomMQTTServerUserName;
        private string _CustomMQTTServerPassword;
        private byte _CustomMQTTSecretKeyEnable;
        private string _CustomMQTTSecretKey;
        private byte _CustomMQTTSubscribeType;
        private string _CustomMQTTSubscribe;
        private byte _CustomMQTTPublishType;
        private string _CustomMQTTPublish;
        private byte _WirelessStatus;
        private byte _WirelessBand;
        private byte _WirelessFrequency;
        /// <summary>
        /// Wireless password bytes, kept as a public collection rather than a property. The
        /// constructor hooks its CollectionChanged so that edits raise the
        /// "WirelessFrequencyConfig" group.
        /// </summary>
        public ObservableCollection<byte> WirelessPassword = new ObservableCollection<byte>();

        /// <summary>
        /// Subscribes to the password collection at construction, so adding or removing bytes is
        /// reported like a setter change.
        /// </summary>
        public NetworkDeviceBasic()
        {
            WirelessPassword.CollectionChanged += this.WirelessPassword_CollectionChanged;
        }

        /// <summary>
        /// Any change to the password collection reports the "WirelessFrequencyConfig" group, which
        /// is the group WirelessBand and WirelessFrequency also raise.
        /// </summary>
        void WirelessPassword_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            this.NotifyPropertyChanged(this.WirelessPassword, "WirelessFrequencyConfig");
        }

        /// <summary>
        /// The IP, router, MAC, mask, port, DMX, DHCP and DNS setters all raise the "NetworkInfo"
        /// group. A listener handles the whole network block as one unit.
        /// </summary>
        public string IP
        {
            get { return _IP; }
            set
            {
                _IP = value;
                NotifyPropertyChanged(_IP, "NetworkInfo");
            }
        }

        public string RouterIP
        {
            get { return _RouterIP; }
            set
            {
                _RouterIP = value;
                NotifyPropertyChanged(_RouterIP, "NetworkInfo");
            }
        }

        public string IPMac
        {
            get { return _IPMac; }
            set
            {
                _IPMac = value;
                NotifyPropertyChanged(_IPMac, "NetworkInfo");
            }
        }

        /// <summary>
        /// Set by ReadNetworkInfo when the reply's byte 16 is at least 31, or forced true for
        /// offline defaults. SaveNetworkInfo uses it to choose between the 16-byte and longer
        /// layouts.
        /// </summary>
        public bool isHasSubntMskIP { get; set; }

        public string SubnetMaskIP
        {
            get { return _SubnetMaskIP; }
            set
            {
                _SubnetMaskIP = value;
                NotifyPropertyChanged(_SubnetMaskIP, "NetworkInfo");
            }
        }

        public int Port
        {
            get { return _Port; }
            set
            {
                _Port = value;
                NotifyPropertyChanged(_Port, "NetworkInfo");
            }
        }

        public byte DMXChannel
        {
            get { return _DMXChannel; }
            set
            {
                _DMXChannel = value;
                NotifyPropertyChanged(_DMXChannel, "NetworkInfo");
            }
        }

        public int DMXPort
        {
            get { return _DMXPort; }
            set
            {
                _DMXPort = value;
                NotifyPropertyChanged(_DMXPort, "NetworkInfo");
            }
        }

        /// <summary>
        /// True when byte 16 of the network reply is at least 33. This controls whether the DHCP
        /// byte is parsed on read and written on save.
        /// </summary>
        public bool isShowDHCP { get; set; }

        public bool DHCP
        {
            get { return _DHCP; }
            set
            {
                _DHCP = value;
                NotifyPropertyChanged(_DHCP, "NetworkInfo");
            }
        }

        /// <summary>
        /// The setter is private, so outside code can read the status but only this class updates
        /// it.
        /// </summary>
        public byte CurrentStatus
        {
            get { return _CurrentStatus; }
            private set { _CurrentStatus = value; }
        }

        /// <summary>
        /// True when byte 16 of the network reply is at least 42. It enables the AutoDNS, DNS1 and
        /// DNS2 fields and the 31-byte save layout.
        /// </summary>
        public bool isShowDNS { get; set; }

        public bool AutoDNS
        {
            get { return _AutoDNS; }
            set
            {
                _AutoDNS = value;
                NotifyPropertyChanged(_AutoDNS, "NetworkInfo");
            }
        }

        public string DNS1
        {
            get { return _DNS1; }
            set
            {
                _DNS1 = value;
                NotifyPropertyChanged(_DNS1, "NetworkInfo");
            }
        }

        public string DNS2
        {
            get { return _DNS2; }
            set
            {
                _DNS2 = value;
                NotifyPropertyChanged(_DNS2, "NetworkInfo");
            }
        }

        /// <summary>
        /// This flag raises a notification with an empty group name, unlike the other isSave flags,
        /// which are plain fields or auto-properties.
        /// </summary>
        public bool isSaveNetworkInfo
        {
            get { return _isSaveNetworkInfo; }
            set
            {
                _isSaveNetworkInfo = value;
                NotifyPropertyChanged(_isSaveNetworkInfo, "");
            }
        }

        /// <summary>
        /// Connection mode byte from the remote project reply. ReadRemoteProjectInfo follows 3 with
        /// a URL read and 4 with a gateway id read, unless the device type is excluded.
        /// </summary>
        public byte ConnWorkType
        {
            get { return _ConnWorkType; }
            set
            {
                _ConnWorkType = value;
                NotifyPropertyChanged(_ConnWorkType, "RemoteProjectInfo");
            }
        }

        public string GroupName
        {
            get { return _GroupName; }
            set
            {
                _GroupName = value;
                NotifyPropertyChanged(_GroupName, "RemoteProjectInfo");
            }
        }

        public string ProjectName
        {
            get { return _ProjectName; }
            set
            {
                _ProjectName = value;
                NotifyPropertyChanged(_ProjectName, "RemoteProjectInfo");
            }
        }

        public string UserName
        {
            get { return _UserName; }
            set
            {
                _UserName = value;
                NotifyPropertyChanged(_UserName, "RemoteProjectInfo");
            }
        }

        public string Password
        {
            get { return _Password; }
            set
            {
                _Password = value;
                NotifyPropertyChanged(_Password, "RemoteProjectInfo");
            }
        }

        public string ServerIP1
        {
            get { return _ServerIP1; }
            set
            {
                _ServerIP1 = value;
                NotifyPropertyChanged(_ServerIP1, "RemoteServerInfo");
            }
        }

        public int ServerPort1
        {
            get { return _ServerPort1; }
            set
            {
                _ServerPort1 = value;
                NotifyPropertyChanged(_ServerPort1, "RemoteServerInfo");
            }
        }

        public string ServerIP2
        {
            get { return _ServerIP2; }
            set
            {
                _ServerIP2 = value;
                NotifyPropertyChanged(_ServerIP2, "RemoteServerInfo");
            }
        }

        public int ServerPort2
        {
            get { return _ServerPort2; }
            set
            {
                _ServerPort2 = value;
                NotifyPropertyChanged(_ServerPort2, "RemoteServerInfo");
            }
        }

        /// <summary>
        /// Plain auto-property with no notification. It is copied in and out as byte 37 of the read
        /// reply and byte 12 of the save buffer.
        /// </summary>
        public byte ConnectionDHCP { get; set; }

        public byte ZoneValue
        {
            get { return _ZoneValue; }
            set
            {
                _ZoneValue = value;
                NotifyPropertyChanged(_ZoneValue, "RemoteServerInfo");
            }
        }

        /// <summary>
        /// True only when the remote server reply is at least 42 bytes long. Shorter replies leave
        /// ZoneTime at its previous value.
        /// </summary>
        public bool isShowZoneAndTime { get; set; }

        public byte ZoneTime
        {
            get { return _ZoneTime; }
            set
            {
                _ZoneTime = value;
                NotifyPropertyChanged(_ZoneTime, "RemoteServerInfo");
            }
        }

        /// <summary>
        /// Up to 64 bytes of text. It is read with command 0x3020 and written with 0x3022.
        /// </summary>
        public string URLInfo
        {
            get { return _URLInfo; }
            set
            {
                _URLInfo = value;
                NotifyPropertyChanged(_ZoneTime, "URLInfo");
            }
        }

        public string MqttServerAdr
        {
            get { return _MqttServerAdr; }
            set
            {
                _MqttServerAdr = value;
                NotifyPropertyChanged(_MqttServerAdr, "MqttServerAdr");
            }
        }

        public string CustomMQTTServerAddress
        {
            get { return _CustomMQTTServerAddress; }
            set
            {
                _CustomMQTTServerAddress = value;
                NotifyPropertyChanged(_CustomMQTTServerAddress, "CustomMQTTServerAddress");
            }
        }

        /// <summary>
        /// Notifies under "CustomMQTTServerAddress" because the port travels in the same command as
        /// the address.
        /// </summary>
        public int CustomMQTTPort
        {
            get { return _CustomMQTTPort; }
            set
            {
                _CustomMQTTPort = value;
                NotifyPropertyChanged(_CustomMQTTPort, "CustomMQTTServerAddress");
            }
        }

        public string CustomMQTTServerClientID
        {
            get { return _CustomMQTTServerClientID; }
            set
            {
                _CustomMQTTServerClientID = value;
                NotifyPropertyChanged(_CustomMQTTServerClientID, "CustomMQTTServerClientID");
            }
        }

        public string CustomMQTTServerUserName
        {
            get { return _CustomMQTTServerUserName; }
            set
            {
                _CustomMQTTServerUserName = value;
                NotifyPropertyChanged(_CustomMQTTServerUserName, "CustomMQTTServerUserName");
            }
        }

        public string CustomMQTTServerPassword
        {
            get { return _CustomMQTTServerPassword; }
            set
            {
                _CustomMQTTServerPassword = value;
                NotifyPropertyChanged(_CustomMQTTServerPassword, "CustomMQTTServerPassword");
            }
        }

        /// <summary>
        /// Sent as the first byte of the 0x3034 save buffer, ahead of the 16-byte key. Its setter
        /// notifies under the key's group.
        /// </summary>
        public byte CustomMQTTSecretKeyEnable
        {
            get { return _CustomMQTTSecretKeyEnable; }
            set
            {
                _CustomMQTTSecretKeyEnable = value;
                NotifyPropertyChanged(_CustomMQTTSecretKeyEnable, "CustomMQTTSecretKey");
            }
        }

        public string CustomMQTTSecretKey
        {
            get { return _CustomMQTTSecretKey; }
            set
            {
                _CustomMQTTSecretKey = value;
                NotifyPropertyChanged(_CustomMQTTSecretKey, "CustomMQTTSecretKey");
            }
        }

        /// <summary>
        /// Type byte sent and received next to the subscribe topic, in the combined
        /// subscribe/publish commands.
        /// </summary>
        public byte CustomMQTTSubscribeType
        {
            get { return _CustomMQTTSubscribeType; }
            set
            {
                _CustomMQTTSubscribeType = value;
                NotifyPropertyChanged(_CustomMQTTSubscribeType, "MQTTSubscribeInfo");
            }
        }

        public string CustomMQTTSubscribe
        {
            get { return _CustomMQTTSubscribe; }
            set
            {
                _CustomMQTTSubscribe = value;
                NotifyPropertyChanged(_CustomMQTTSubscribe, "MQTTSubscribeInfo");
            }
        }

        public byte CustomMQTTPublishType
        {
            get { return _CustomMQTTPublishType; }
            set
            {
                _CustomMQTTPublishType = value;
                NotifyPropertyChanged(_CustomMQTTPublishType, "CustomMQTTPublishInfo");
            }
        }

        public string CustomMQTTPublish
        {
            get { return _CustomMQTTPublish; }
            set
            {
                _CustomMQTTPublish = value;
                NotifyPropertyChanged(_CustomMQTTPublish, "CustomMQTTPublishInfo");
            }
        }

        public byte WirelessStatus
        {
            get { return _WirelessStatus; }
            set
            {
                _WirelessStatus = value;
                NotifyPropertyChanged(_WirelessStatus, "WirelessStatus");
            }
        }

        /// <summary>
        /// Gateway and home ids. ReadGateWayIdInfo parses them from the device reply and may
        /// overwrite them from the cloud gateway list; SaveGateWayIdInfo writes them back as
        /// decimal text.
        /// </summary>
        public long gatewayIdTmp { get; set; }
        public long homeIdTmp { get; set; }
        public int WirelessSSID { get; set; }
        public byte WirelessGateWaySubnetID { get; set; }
        public byte WirelessGateWayDeviceID { get; set; }

        /// <summary>
        /// The band, frequency and password collection all notify under "WirelessFrequencyConfig".
        /// </summary>
        public byte WirelessBand
        {
            get { return _WirelessBand; }
            set
            {
                _WirelessBand = value;
                NotifyPropertyChanged(_WirelessBand, "WirelessFrequencyConfig");
            }
        }

        public byte WirelessFrequency
        {
            get { return _WirelessFrequency; }
            set
            {
                _WirelessFrequency = value;
                NotifyPropertyChanged(_WirelessFrequency, "WirelessFrequencyConfig");
            }
        }

        public byte BigClass { get; set; }
        public byte MinClass { get; set; }
        public bool MQTTConnStatus { get; set; }
        /// <summary>
        /// Dirty flags without notification. Each is cleared by its matching read or save and
        /// checked by the matching Save method when the page is not AllInfo.
        /// </summary>
        public bool isSaveWirelessFrequencyConfig { get; set; }
        public bool isSaveWirelessStatus { get; set; }
        public bool isSaveCustomMQTTServerAddress { get; set; }
        public bool isSaveCustomMQTTServerClientID { get; set; }
        public bool isSaveCustomMQTTServerUserName { get; set; }
        public bool isSaveCustomMQTTServerPassword { get; set; }
        public bool isSaveAESInfo { get; set; }
        public bool isSaveSubscribeInfo { get; set; }
        public bool isSavePublishInfo { get; set; }

        private bool _isSaveRemoteProjectInfo;

        /// <summary>
        /// SaveRemoteProjectInfo checks only this flag; its page argument does not bypass it.
        /// </summary>
        public bool isSaveRemoteProjectInfo
        {
            get { return _isSaveRemoteProjectInfo; }
            set { _isSaveRemoteProjectInfo = value; }
        }

        public bool isSaveMqttServerAdr { get; set; }

        private bool _isSaveURLInfo;

        public bool isSaveURLInfo
        {
            get { return _isSaveURLInfo; }
            set { _isSaveURLInfo = value; }
        }

        private bool _isSaveRemoteServerInfo;

        public bool isSaveRemoteServerInfo
        {
            get { return _isSaveRemoteServerInfo; }
            set { _isSaveRemoteServerInfo = value; }
        }

        #region 读取设置MQTT服务器内容

        /// <summary>
        ///     读取自定义MQTT服务器地址
        /// </summary>
        public bool ReadCustomMqttServerAddress()
        {
            // Passing a null buffer sends the 0x302A query with no payload. On success the buffer
            // holds the reply.
            byte[] senddata = null;
            if (HDLUDP.AddBufToSndList(ref senddata, 0x302A, SubnetID, DeviceID, false, true, false, DeviceIP,
                this))
            {
                // The address occupies 60 bytes starting at reply offset 26, and the port follows
                // at 86 and 87.
                var tmp = new byte[60];
                Array.Copy(senddata, 26, tmp, 0, tmp.Length);
                CustomMQTTServerAddress = CommonFunction.Byte2String(tmp);
                // Big-endian port. For example, bytes 0x07 and 0x5B give 7*256 + 91 = 1883.
                CustomMQTTPort = senddata[86] * 256 + senddata[87];
                senddata = null;
                isSaveCustomMQTTServerAddress = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        ///     保存自定义MQTT服务器地址
        /// </summary>
        public bool SaveCustomMqttServerAddress(DeviceReadPageDefine PageIndex)
        {
            // Writes when the whole page is being saved or when this group was marked dirty.
            // Otherwise it returns true without sending.
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveCustomMQTTServerAddress)
            {
                // 63-byte payload: byte 0 is fixed at 0x05, bytes 1–60 hold the address, and bytes
                // 61–62 hold the port.
                var tmp = new byte[63];
                tmp[0] = 0x05;
                var tmpByte = CommonFunction.StringToByte(CustomMQTTServerAddress);
                // Longer addresses are cut to 60 bytes. Shorter ones leave the rest of the slot
                // zero.
                if (tmpByte.Length <= 60)
                    Array.Copy(tmpByte, 0, tmp, 1, tmpByte.Length);
                else
                    Array.Copy(tmpByte, 0, tmp, 1, 60);
                // Convert.ToByte throws OverflowException if the port divided by 256 exceeds 255,
                // so ports above 65535 fail here rather than wrapping.
                tmp[61] = Convert.ToByte(CustomMQTTPort/256);
                tmp[62] = Convert.ToByte(CustomMQTTPort%256);
                // The dirty flag is cleared only after the send succeeds. A failed send leaves it
                // set and returns false.
                if (
                    HDLUDP.AddBufToSndList(ref tmp, 0x302C, SubnetID, DeviceID, false, true, false,
                        DeviceIP, this))
                {
                    tmp = null;
                    isSaveCustomMQTTServerAddress = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        ///     读取自定义服务器ClientID
        /// </summary>
        public bool ReadCustomMqttServerClientID()
        {
            byte[] senddata = null;
            // Client id query 0x304d. Its text is read from a 64-byte slot starting at reply
            // offset 25, one byte earlier than the address read.
            if (HDLUDP.AddBufToSndList(ref senddata, 0x304d, SubnetID, DeviceID, false, true, false, DeviceIP,
                this))
            {
                var tmp = new byte[64];
                Array.Copy(senddata, 25, tmp, 0, tmp.Length);
                CustomMQTTServerClientID = CommonFunction.Byte2String(tmp);
                senddata = null;
                isSaveCustomMQTTServerClientID = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        ///     保存自定义服务器ClientID
        /// </summary>
        public bool SaveCustomMqttServerClientID(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveCustomMQTTServerClientID)
            {
                // Client id save 0x3047: a bare 64-byte slot with no leading marker byte,
                // truncated at 64.
                var tmp = new byte[64];
                var tmpByte = CommonFunction.StringToByte(CustomMQTTServerClientID);
                if (tmpByte.Length <= 64)
                    Array.Copy(tmpByte, 0, tmp, 0, tmpByte.Length);
                else
                    Array.Copy(tmpByte, 0, tmp, 0, 64);
                if (
                    HDLUDP.AddBufToSndList(ref tmp, 0x3047, SubnetID, DeviceID, false, true, false,
                        DeviceIP, this))
                {
                    tmp = null;
                    isSaveCustomMQTTServerClientID = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        ///     读取自定义服务器用户名
        /// </summary>
        public bool ReadCustomMQTTServerUserName()
        {
            byte[] senddata = null;
            // Same pattern as the client id, using query 0x304f and save 0x3049.
            if (HDLUDP.AddBufToSndList(ref senddata, 0x304f, SubnetID, DeviceID, false, true, false, DeviceIP,
                this))
            {
                var tmp = new byte[64];
                Array.Copy(senddata, 25, tmp, 0, tmp.Length);
                CustomMQTTServerUserName = CommonFunction.Byte2String(tmp);
                senddata = null;
                isSaveCustomMQTTServerUserName = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        ///     保存自定义服务器用户名
        /// </summary>
        public bool SaveCustomMQTTServerUserName(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveCustomMQTTServerUserName)
            {
                var tmp = new byte[64];
                var tmpByte = CommonFunction.StringToByte(CustomMQTTServerUserName);
                if (tmpByte.Length <= 64)
                    Array.Copy(tmpByte, 0, tmp, 0, tmpByte.Length);
                else
                    Array.Copy(tmpByte, 0, tmp, 0, 64);
                if (
                    HDLUDP.AddBufToSndList(ref tmp, 0x3049, SubnetID, DeviceID, false, true, false,
                        DeviceIP, this))
                {
                    tmp = null;
                    isSaveCustomMQTTServerUserName = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        ///     读取自定义服务器密码
        /// </summary>
        public bool ReadCustomMQTTServerPassword()
        {
            byte[] senddata = null;
            // Same pattern again, using query 0x3051 and save 0x304b.
            if (HDLUDP.AddBufToSndList(ref senddata, 0x3051, SubnetID, DeviceID, false, true, false, DeviceIP,
                this))
            {
                var tmp = new byte[64];
                Array.Copy(senddata, 25, tmp, 0, tmp.Length);
                CustomMQTTServerPassword = CommonFunction.Byte2String(tmp);
                senddata = null;
                isSaveCustomMQTTServerPassword = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        ///     保存自定义服务器密码
        /// </summary>
        public bool SaveCustomMQTTServerPassword(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveCustomMQTTServerPassword)
            {
                var tmp = new byte[64];
                var tmpByte = CommonFunction.StringToByte(CustomMQTTServerPassword);
                if (tmpByte.Length <= 64) Array.Copy(tmpByte, 0, tmp, 0, tmpByte.Length); else Array.Copy(tmpByte, 0, tmp, 0, 64);
                if (HDLUDP.AddBufToSndList(ref tmp, 0x304b, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {
                    tmp = null;
                    isSaveCustomMQTTServerPassword = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        ///     读取自定义MQTT服务器加密内容
        /// </summary>
        public bool ReadCustomMQTTSecretKey()
        {
            byte[] senddata = null;
            // Reply byte 25 is the enable flag, and bytes 26–41 are the 16-byte key text.
            if (HDLUDP.AddBufToSndList(ref senddata, 0x3032, SubnetID, DeviceID, false, true, false, DeviceIP,
                this))
            {
                CustomMQTTSecretKeyEnable = senddata[25];
                var tmp = new byte[16];
                Array.Copy(senddata, 26, tmp, 0, tmp.Length);
                CustomMQTTSecretKey = CommonFunction.Byte2String(tmp);
                senddata = null;
                isSaveAESInfo = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        ///     保存自定义MQTT服务器加密内容
        /// </summary>
        public bool SaveCustomMQTTSecretKey(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveAESInfo)
            {
                // 17-byte payload: the enable byte, then the key truncated to 16 bytes.
                var tmp = new byte[17];
                tmp[0] = CustomMQTTSecretKeyEnable;
                var tmpByte = CommonFunction.StringToByte(CustomMQTTSecretKey);
                if (tmpByte.Length <= 16)
                    Array.Copy(tmpByte, 0, tmp, 1, tmpByte.Length);
                else
                    Array.Copy(tmpByte, 0, tmp, 1, 16);
                if (
                    HDLUDP.AddBufToSndList(ref tmp, 0x3034, SubnetID, DeviceID, false, true, false,
                        DeviceIP, this))
                {
                    tmp = null;
                    isSaveAESInfo = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        ///     读取自定义服务器订阅内容
        /// </summary>
        public bool ReadCustomMQTTSubscribeInfo(bool isShortVersion = false)
        {
            // The one-byte payload 0x01 selects the subscribe entry. ReadCustomMQTTPublishInfo
            // sends 0x02 through the same commands.
            var senddata = new byte[] { 0x01 };
            var length = 64;
            var CommandType = 0x3055;
            // The short form uses command 0x3036 with a 48-byte topic slot. The default form uses
            // 0x3055 with 64 bytes.
            if (isShortVersion) CommandType = 0x3036;
            if (isShortVersion) length = 48;
            // The selector byte is also passed as the last argument to AddBufToSndList, together
            // with the true before it.
            if (
                HDLUDP.AddBufToSndList(ref senddata, CommandType, SubnetID, DeviceID, false, true, false,
                    DeviceIP, this, true, senddata[0]))
            {
                // Reply byte 26 is the type, and the topic text starts at 27 with the length
                // chosen above.
                CustomMQTTSubscribeType = senddata[26];
                var tmp = new byte[length];
                Array.Copy(senddata, 27, tmp, 0, tmp.Length);
                CustomMQTTSubscribe = CommonFunction.Byte2String(tmp);
                senddata = null;
                isSaveSubscribeInfo = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        ///     保存自定义服务器订阅内容
        /// </summary>
        public bool SaveCustomMQTTSubscribeInfo(DeviceReadPageDefine PageIndex, bool isShortVersion = false)
        {
            // Saves use 0x3053, or 0x3038 in the short form, with a buffer two bytes longer than
            // the topic slot.
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveSubscribeInfo)
            {
                var length = 64;
                var CommandType = 0x3053;
                if (isShortVersion) CommandType = 0x3038;
                if (isShortVersion) length = 48;
                // Layout: selector 0x01, type byte, then the topic truncated to 64 or 48 bytes.
                // For example, the short form gives a 50-byte buffer.
                var tmp = new byte[length + 2];
                tmp[0] = 0x01;
                tmp[1] = CustomMQTTSubscribeType;
                var tmpByte = CommonFunction.StringToByte(CustomMQTTSubscribe);
                if (tmpByte.Length <= length)
                    Array.Copy(tmpByte, 0, tmp, 2, tmpByte.Length);
                else
                    Array.Copy(tmpByte, 0, tmp, 2, length);
                if (
                    HDLUDP.AddBufToSndList(ref tmp, CommandType, SubnetID, DeviceID, false, true, false,
                        DeviceIP, this))
                {
                    tmp = null;
                    isSaveSubscribeInfo = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        ///     读取自定义服务器发布内容
        /// </summary>
        public bool ReadCustomMQTTPublishInfo(bool isShortVersion = false)
        {
            // Publish counterpart of the subscribe read. Only the selector byte 0x02 differs.
            var senddata = new byte[] { 0x02 };
            var length = 64;
            var CommandType = 0x3055;
            if (isShortVersion) CommandType = 0x3036;
            if (isShortVersion) length = 48;
            if (
                HDLUDP.AddBufToSndList(ref senddata, CommandType, SubnetID, DeviceID, false, true, false,
                    DeviceIP, this, true, senddata[0]))
            {
                CustomMQTTPublishType = senddata[26];
                var tmp = new byte[length];
                Array.Copy(senddata, 27, tmp, 0, tmp.Length);
                CustomMQTTPublish = CommonFunction.Byte2String(tmp);
                senddata = null;
                isSavePublishInfo = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        ///     保存自定义服务器发布内容
        /// </summary>
        public bool SaveCustomMQTTPublishInfo(DeviceReadPageDefine PageIndex, bool isShortVersion = false)
        {
            // Publish counterpart of the subscribe save. Byte 0 is 0x02 so the device stores the
            // publish entry.
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSavePublishInfo)
            {
                var length = 64;
                var CommandType = 0x3053;
                if (isShortVersion) CommandType = 0x3038;
                if (isShortVersion) length = 48;
                var tmp = new byte[length + 2];
                tmp[0] = 0x02;
                tmp[1] = CustomMQTTPublishType;
                var tmpByte = CommonFunction.StringToByte(CustomMQTTPublish);
                if (tmpByte.Length <= length)
                    Array.Copy(tmpByte, 0, tmp, 2, tmpByte.Length);
                else
                    Array.Copy(tmpByte, 0, tmp, 2, length);
                if (
                    HDLUDP.AddBufToSndList(ref tmp, CommandType, SubnetID, DeviceID, false, true, false,
                        DeviceIP, this))
                {
                    tmp = null;
                    isSavePublishInfo = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        ///     读取自定义服务器ClientID、UserName、PassWord
        /// </summary>
        public bool ReadCustomMQTTClientIdUserNamePasswordInfo()
        {
            // One 0x302E query returns all three credentials in one reply: client id in 32 bytes
            // from offset 25, user name in 16 from 57, password in 16 from 73.
            byte[] senddata = new byte[] { };
            if (
                HDLUDP.AddBufToSndList(ref senddata, 0x302E, SubnetID, DeviceID, false, true, false, DeviceIP,
                    this))
            {
                var tmp = new byte[32];
                Array.Copy(senddata, 25, tmp, 0, tmp.Length);
                CustomMQTTServerClientID = CommonFunction.Byte2String(tmp);
                tmp = new byte[16];
                Array.Copy(senddata, 57, tmp, 0, tmp.Length);
                CustomMQTTServerUserName = CommonFunction.Byte2String(tmp);
                tmp = new byte[16];
                Array.Copy(senddata, 73, tmp, 0, tmp.Length);
                CustomMQTTServerPassword = CommonFunction.Byte2String(tmp);
                senddata = null;
                // All three dirty flags are cleared, because this reply covers all three fields at
                // once.
                isSaveCustomMQTTServerClientID = false;
                isSaveCustomMQTTServerUserName = false;
                isSaveCustomMQTTServerPassword = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        ///     保存自定义服务器ClientID、UserName、PassWord
        /// </summary>
        public bool SaveCustomMQTTClientIdUserNamePasswordInfo(DeviceReadPageDefine PageIndex)
        {
            // Saves when the page is AllInfo or when any one of the three credential flags is set.
            // All three slots are then sent together.
            if (PageIndex == DeviceReadPageDefine.AllInfo ||
                (isSaveCustomMQTTServerClientID || isSaveCustomMQTTServerUserName || isSaveCustomMQTTServerPassword))
            {
                // 64-byte payload: client id at 0, user name at 32, password at 48. Unlike the
                // single-field saves, these strings are copied without truncation.
                var tmp = new byte[64];
                // Null or empty strings are skipped, so their slots stay zero-filled.
                if (CustomMQTTServerClientID != null &&
                    CustomMQTTServerClientID != "")
                {
                    var tmpByte = CommonFunction.StringToByte(CustomMQTTServerClientID);
                    tmpByte.CopyTo(tmp, 0);
                }
                if (CustomMQTTServerUserName != null &&
                    CustomMQTTServerUserName != "")
                {
                    var tmpByte = CommonFunction.StringToByte(CustomMQTTServerUserName);
                    tmpByte.CopyTo(tmp, 32);
                }
                if (CustomMQTTServerPassword != null &&
                    CustomMQTTServerPassword != "")
                {
                    var tmpByte = CommonFunction.StringToByte(CustomMQTTServerPassword);
                    tmpByte.CopyTo(tmp, 48);
                }
                // Command 0x3030. On success all three flags are cleared together.
                if (
                    HDLUDP.AddBufToSndList(ref tmp, 0x3030, SubnetID, DeviceID, false, true, false, DeviceIP,
                        this))
                {
                    tmp = null;
                    isSaveCustomMQTTServerClientID = false;
                    isSaveCustomMQTTServerUserName = false;
                    isSaveCustomMQTTServerPassword = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }
            return true;
        }

        #endregion

        #region 网络参数相关

        /// <summary>
        ///     读取网络信息
        /// </summary>
        public bool ReadNetworkInfo()
        {
            // Asks the device only when no default configuration is being read. Otherwise it fills
            // offline defaults or leaves the fields alone, and returns true either way.
            if (!isReadDefaultConfig)
            {
                byte[] sendData = null;
                int commandType = 0xF037;
                // Device types in the hotel host module list but not in the second-generation list
                // use command 0x2040 and their own reply layout. All other devices use 0xF037 with
                // an empty payload.
                if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType) &&
                    !HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    commandType = 0x2040;
                    sendData = new byte[8];
                    // The device MAC string may use commas or dots. Only a value that splits into
                    // exactly 8 hex parts is copied into the 8-byte request; otherwise the request
                    // stays all zeros.
                    var strByteMac = MAC.Replace(",", ".").Split('.');
                    if (strByteMac != null && strByteMac.Length == 8)
                        for (var i = 0; i < sendData.Length; i++) sendData[i] = Convert.ToByte(strByteMac[i], 16);
                }
                // The same device-type test is repeated after the reply, so the parse below
                // matches the request that was sent.
                if (
                    HDLUDP.AddBufToSndList(ref sendData, commandType, SubnetID, DeviceID, false, true, false,
                        DeviceIP, this))
                {
                    if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType) &&
                        !HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                    {
                        // Hotel host layout: IP at 35–38, gateway at 39–42, MAC at 43–48, a
                        // 20-byte remark at 49–68 stored into Remark, and subnet mask at 69–72. No
                        // port, DHCP or DNS is read.
                        IP = sendData[35] + "." + sendData[36] + "." + sendData[37] + "." +
                             sendData[38];
                        RouterIP = sendData[39] + "." + sendData[40] + "." + sendData[41] + "." +
                                   sendData[42];
                        IPMac = sendData[43].ToString("X2") + "." + sendData[44].ToString("X2") + "." +
                                sendData[45].ToString("X2") + "." + sendData[46].ToString("X2") + "." +
                                sendData[47].ToString("X2") + "." + sendData[48].ToString("X2");
                        var tmp = new byte[20];
                        Array.Copy(sendData, 49, tmp, 0, tmp.Length);
                        Remark = CommonFunction.Byte2String(tmp);
                        SubnetMaskIP = sendData[69] + "." + sendData[70] + "." + sendData[71] + "." +
                                       sendData[72];
                    }
                    else
                    {
                        // Standard layout: IP at 25–28, gateway at 29–32, six MAC bytes at 33–38
                        // in two-digit uppercase hex, and port at 39–40.
                        IP = sendData[25] + "." + sendData[26] + "." + sendData[27] + "." +
                             sendData[28];
                        RouterIP = sendData[29] + "." + sendData[30] + "." + sendData[31] + "." +
                                   sendData[32];
                        IPMac = sendData[33].ToString("X2") + "." + sendData[34].ToString("X2") + "." +
                                sendData[35].ToString("X2") + "." + sendData[36].ToString("X2") + "." +
                                sendData[37].ToString("X2") + "." + sendData[38].ToString("X2");
                        Port = sendData[39]*256 + sendData[40];
                        // Reply byte 16 is compared with rising thresholds 31, 33 and 42. Each
                        // threshold reached adds an optional block: subnet mask at 41–44, DHCP at
                        // 45–46, DNS at 47–55.
                        isHasSubntMskIP = sendData[16] >= 31;
                        if (isReadDefaultConfig) isHasSubntMskIP = true;
                        if (isHasSubntMskIP)
                            SubnetMaskIP = sendData[41] + "." + sendData[42] + "." + sendData[43] + "." +
                                           sendData[44];
                        isShowDHCP = sendData[16] >= 33;
                        if (isReadDefaultConfig) isShowDHCP = true;
                        if (isShowDHCP)
                        {
                            // DHCP is on only when byte 45 is exactly 1. Byte 46 goes unchanged
                            // into CurrentStatus.
                            DHCP = sendData[45] == 1;
                            CurrentStatus = sendData[46];
                        }
                        isShowDNS = sendData[16] >= 42;
                        if (isReadDefaultConfig) isShowDNS = true;
                        if (isShowDNS)
                        {
                            // AutoDNS is on only when byte 47 is exactly 1. The two DNS servers
                            // follow as four octets each.
                            AutoDNS = sendData[47] == 1;
                            DNS1 = sendData[48] + "." + sendData[49] + "." + sendData[50] + "." +
                                   sendData[51];
                            DNS2 = sendData[52] + "." + sendData[53] + "." + sendData[54] + "." +
                                   sendData[55];
                        }
                    }
                    isSaveNetworkInfo = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
            }
            else
            {
                // Offline-added devices get fixed defaults so the page shows usable values without
                // a reply. With isShowDNS left unchanged, only the DHCP and mask blocks are
                // enabled.
                if (DeviceAddType == CommonEnum.DeviceAddType.OffLineAdd)
                {
                    IP = "192.168.10.250";
                    RouterIP = "192.168.10.1";
                    IPMac = "48.44.4C.55.55.55";
                    Port = 6000;
                    isHasSubntMskIP = true;
                    SubnetMaskIP = "255.255.255.0";
                    isShowDHCP = true;
                    AutoDNS = false;
                }
            }

            return true;
        }

        /// <summary>
        ///     保存网络信息
        /// </summary>
        public bool SaveNetworkInfo(DeviceReadPageDefine PageIndex)
        {
            // The page argument is ignored. Nothing is sent unless isSaveNetworkInfo is set, and
            // the method then returns true.
            if (isSaveNetworkInfo)
            {
                byte[] senddata = null;
                if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType) &&
                    !HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    // 48-byte hotel host payload: MAC 0–7, subnet id 8, device id 9, IP 10–13,
                    // gateway 14–17, IP MAC 18–23, remark 24–43 truncated to 20 bytes, mask 44–47.
                    senddata = new byte[48];
                    // The MAC is split again for each of the 8 bytes. Unlike ReadNetworkInfo,
                    // there is no length check, so fewer than 8 parts throws
                    // IndexOutOfRangeException.
                    for (var i = 0; i < 8; i++)
                        senddata[i] = Convert.ToByte(MAC.Replace(",", ".").Split('.')[i], 16);
                    senddata[8] = SubnetID;
                    senddata[9] = DeviceID;
                    for (var i = 0; i < 4; i++)
                        senddata[10 + i] = byte.Parse(IP.Split('.')[i]);
                    for (var i = 0; i < 4; i++)
                        senddata[i + 14] = byte.Parse(RouterIP.Split('.')[i]);
                    for (var i = 18; i < 24; i++)
                        senddata[i] = Convert.ToByte(IPMac.Split('.')[i - 18], 16);
                    var tmp = CommonFunction.StringToByte(Remark);
                    if (tmp.Length <= 20)
                        tmp.CopyTo(senddata, 24);
                    else
                        Array.Copy(tmp, 0, senddata, 24, 20);
                    for (var i = 0; i < 4; i++)
                        senddata[i + 44] = byte.Parse(SubnetMaskIP.Split('.')[i]);
                }
                else
                {
                    // Standard payload: IP 0–3, gateway 4–7, MAC 8–13, port 14–15, then the
                    // optional mask, DHCP and DNS blocks that the last read reported.
                    if (isHasSubntMskIP)
                    {
                        senddata = new byte[20];
                        if (isShowDHCP) senddata = new byte[21];
                        // The length grows to match the enabled blocks: 20 with the mask, 21 with
                        // DHCP, 31 with DNS. The DNS test runs last, so it wins whenever DNS is
                        // shown.
                        if (isShowDNS) senddata = new byte[31];
                        for (var i = 0; i < 4; i++)
                            senddata[i] = byte.Parse(IP.Split('.')[i]);
                        for (var i = 0; i < 4; i++)
                            senddata[i + 4] = byte.Parse(RouterIP.Split('.')[i]);
                        for (var i = 8; i < 14; i++)
                            senddata[i] = Convert.ToByte(IPMac.Split('.')[i - 8], 16);
                        senddata[14] = Convert.ToByte(Port/256);
                        senddata[15] = Convert.ToByte(Port%256);
                        for (var i = 0; i < 4; i++)
                            senddata[i + 16] = byte.Parse(SubnetMaskIP.Split('.')[i]);
                        // The length check guards index 20, because the buffer is only 20 bytes
                        // when the mask is shown but DHCP is not.
                        if (isShowDHCP && senddata.Length >= 21)
                        {
                            if (DHCP) senddata[20] = 1;
                            else senddata[20] = 0;
                        }
                        if (isShowDNS)
                        {
                            // AutoDNS goes to byte 22, and the DNS servers to 23–26 and 27–30,
                            // filling the 31-byte buffer exactly.
                            if (AutoDNS) senddata[22] = 1; else senddata[22] = 0;
                            for (var i = 0; i < 4; i++) senddata[i + 23] = byte.Parse(DNS1.Split('.')[i]);
                            for (var i = 0; i < 4; i++) senddata[i + 27] = byte.Parse(DNS2.Split('.')[i]);
                        }
                    }
                    else
                    {
                        // Oldest layout: 16 bytes with no mask, DHCP or DNS, for devices whose
                        // reply byte 16 was below 31.
                        senddata = new byte[16];
                        for (var i = 0; i < 4; i++)
                            senddata[i] = byte.Parse(IP.Split('.')[i]);
                        for (var i = 0; i < 4; i++)
                            senddata[i + 4] = byte.Parse(RouterIP.Split('.')[i]);
                        for (var i = 8; i < 14; i++)
                            senddata[i] = Convert.ToByte(IPMac.Split('.')[i - 8], 16);
                        senddata[14] = Convert.ToByte(Port/256);
                        senddata[15] = Convert.ToByte(Port%256);
                    }
                }
                // Hotel host types write with 0x2042, paired with their 0x2040 read. Everyone else
                // uses 0xF039.
                var commandType = 0xF039;
                if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType) &&
                    !HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                    commandType = 0x2042;
                if (
                    HDLUDP.AddBufToSndList(ref senddata, commandType, SubnetID, DeviceID, false, true, false,
                        DeviceIP, this))
                {
                    if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType) &&
                        !HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                    {
                        // For hotel host types the stored DeviceIP follows the newly written IP,
                        // so later commands from this object go to the new address.
                        DeviceIP = IP;
                    }
                    senddata = null;
                    isSaveNetworkInfo = false;
                }
                else
                    return false;
            }
            return true;
        }

        #endregion

        #region 远程服务器与远程项目

        /// <summary>
        ///     读取项目信息
        /// </summary>
        public bool ReadRemoteProjectInfo()
        {
            // Command 0x3007 reply: work type at 25, group name 26–45, project name 46–65, user
            // name 66–73, password 74–81.
            byte[] senddata = null;
            if (
                HDLUDP.AddBufToSndList(ref senddata, 0x3007, SubnetID, DeviceID, false, true, false, DeviceIP,
                    this))
            {
                ConnWorkType = senddata[25];
                var tmp = new byte[20];
                for (var i = 0; i < 20; i++)
                    tmp[i] = senddata[26 + i];
                GroupName = CommonFunction.Byte2String(tmp);

                tmp = new byte[20];
                for (var i = 0; i < 20; i++)
                    tmp[i] = senddata[46 + i];
                ProjectName = CommonFunction.Byte2String(tmp);

                tmp = new byte[8];
                for (var i = 0; i < 8; i++)
                    tmp[i] = senddata[66 + i];
                UserName = CommonFunction.Byte2String(tmp);
                tmp = new byte[8];
                for (var i = 0; i < 8; i++)
                    tmp[i] = senddata[74 + i];
                Password = CommonFunction.Byte2String(tmp);
                senddata = null;
                tmp = null;
                isSaveRemoteProjectInfo = false;
                CommonFunction.TimeBetwnNext(10, this);
                // Work type 3 also loads the URL, except for device types in the hotel P2P gateway
                // list. A failed URL read makes this method return false even though the project
                // fields are already updated.
                if (ConnWorkType == 3) // P2P如果工作方式为URL
                {
                    if (!GatewayDeviceTypeList.IPModuleWithHotelP2P.Contains(DeviceType))
                    {
                        if (!ReadURLInfo()) //获得URL信息
                            return false;
                    }
                }
                else if (ConnWorkType == 4)
                {
                    // Work type 4 loads gateway and home ids, except for RCU types with special
                    // search support and hotel P2P gateways. A failed load returns false here as
                    // well.
                    if (!BusRCUDeviceTypeList.HDLRCUDeviceTypeSpecialSupportNormalSearching.Contains(DeviceType) && !GatewayDeviceTypeList.IPModuleWithHotelP2P.Contains(DeviceType))
                    {
                        if (!ReadGateWayIdInfo()) //获得GateWayId信息
                            return false;
                    }
                }
            }
            else
                return false;
            return true;
        }

        /// <summary>
        ///     保存项目信息
        /// </summary>
        public bool SaveRemoteProjectInfo(DeviceReadPageDefine PageIndex)
        {
            // Only the dirty flag decides. The page argument is not consulted.
            if (isSaveRemoteProjectInfo)
            {
                // 57-byte payload: work type at 0, group name 1–20, project name 21–40, user name
                // 41–48, password 49–56. Each string is truncated to its slot.
                var tmp = new byte[57];
                tmp[0] = ConnWorkType;
                var tmpByte = CommonFunction.StringToByte(GroupName);
                if (tmpByte.Length <= 20)
                    Array.Copy(tmpByte, 0, tmp, 1, tmpByte.Length);
                else
                    Array.Copy(tmpByte, 0, tmp, 1, 20);
                tmpByte = CommonFunction.StringToByte(ProjectName);
                if (tmpByte.Length <= 20)
                    Array.Copy(tmpByte, 0, tmp, 21, tmpByte.Length);
                else
                    Array.Copy(tmpByte, 0, tmp, 21, 20);
                tmpByte = CommonFunction.StringToByte(UserName);
                if (tmpByte.Length <= 8)
                    Array.Copy(tmpByte, 0, tmp, 41, tmpByte.Length);
                else
                    Array.Copy(tmpByte, 0, tmp, 41, 8);
                tmpByte = CommonFunction.StringToByte(Password);
                if (tmpByte.Length <= 8)
                    Array.Copy(tmpByte, 0, tmp, 49, tmpByte.Length); else Array.Copy(tmpByte, 0, tmp, 49, 8);

                if (
                    HDLUDP.AddBufToSndList(ref tmp, 0x3003, SubnetID, DeviceID, false, true, false, DeviceIP,
                        this))
                {
                    tmp = null;
                    isSaveRemoteProjectInfo = false;
                    CommonFunction.TimeBetwnNext(20, this);
                    // A successful project save always forces a remote server save afterwards. Its
                    // result is not checked, so this method still returns true if that second send
                    // fails.
                    isSaveRemoteServerInfo = true;
                    SaveRemoteServerInfo(DeviceReadPageDefine.AllInfo);
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        ///     读取远程服务器信息
        /// </summary>
        public bool ReadRemoteServerInfo()
        {
            // Command 0x3009 reply: server 1 IP and port at 25–30, server 2 IP and port at 31–36,
            // connection DHCP at 37, zone value at 38, zone time at 39.
            byte[] senddata = null;
            if (
                HDLUDP.AddBufToSndList(ref senddata, 0x3009, SubnetID, DeviceID, false, true, false, DeviceIP,
                    this))
            {
                ServerIP1 = senddata[25].ToString("d3") + "." + senddata[26].ToString("d3") + "." +
                            senddata[27].ToString("d3") + "." + senddata[28].ToString("d3");
                ServerPort1 = senddata[29]*256 + senddata[30];
                ServerIP2 = senddata[31].ToString("d3") + "." + senddata[32].ToString("d3") + "." +
                            senddata[33].ToString("d3") + "." + senddata[34].ToString("d3");
                ServerPort2 = senddata[35]*256 + senddata[36];
                ConnectionDHCP = senddata[37];
                ZoneValue = senddata[38];
                // The zone time byte is trusted only when the reply reaches 42 bytes. Otherwise
                // the flag hides it and ZoneTime keeps its old value.
                isShowZoneAndTime = senddata.Length >= 42;
                if (isShowZoneAndTime) ZoneTime = senddata[39];
                isSaveRemoteServerInfo = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        ///     保存远程服务器信息
        /// </summary>
        public bool SaveRemoteServerInfo(DeviceReadPageDefine PageIndex)
        {
            // 15-byte payload mirroring the read: IP1 0–3, port1 4–5, IP2 6–9, port2 10–11, then
            // connection DHCP, zone value and zone time.
            if (isSaveRemoteServerInfo)
            {
                var tmp = new byte[15];
                for (var i = 0; i < 4; i++)
                    tmp[i] = byte.Parse(ServerIP1.Split('.')[i]);
                // The plain byte cast keeps only the low 8 bits, so a port above 65535 wraps
                // silently here instead of throwing like Convert.ToByte elsewhere.
                tmp[4] = (byte)(ServerPort1/256);
                tmp[5] = (byte)(ServerPort1%256);
                for (var i = 0; i < 4; i++)
                    tmp[i + 6] = byte.Parse(ServerIP2.Split('.')[i]);
                tmp[10] = (byte)(ServerPort2/256);
                tmp[11] = (byte)(ServerPort2%256);
                tmp[12] = ConnectionDHCP;
                tmp[13] = ZoneValue;
                tmp[14] = ZoneTime;
                if (
                    HDLUDP.AddBufToSndList(ref tmp, 0x3005, SubnetID, DeviceID, false, true, false, DeviceIP,
                        this))
                {
                    isSaveRemoteServerInfo = false;
                    tmp = null;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        ///     读取URL信息
        /// </summary>
        public bool ReadURLInfo()
        {
            // Command 0x3020 with no payload. The URL is a 64-byte slot starting at reply offset
            // 25.
            byte[] senddata = null;
            if (
                HDLUDP.AddBufToSndList(ref senddata, 0x3020, SubnetID, DeviceID, false, true, false, DeviceIP,
                    this))
            {
                var tmp = new byte[64];
                Array.Copy(senddata, 25, tmp, 0, tmp.Length);
                URLInfo = CommonFunction.Byte2String(tmp);
                isSaveURLInfo = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        ///     读取MQTT连接状态
        /// </summary>
        public bool ReadMQTTStatus()
        {
            // Returns true even when the send fails. In that case MQTTConnStatus keeps its
            // previous value, so callers cannot tell a failed read from success.
            byte[] senddata = null;
            if (
                HDLUDP.AddBufToSndList(ref senddata, 0x303A, SubnetID, DeviceID, false, true, false, DeviceIP,
                    this))
            {
                // Connected only when reply byte 62 equals 3. Any other value reads as not
                // connected.
                MQTTConnStatus = senddata[62] == 3;
                CommonFunction.TimeBetwnNext(10, this);
            }
            return true;
        }

        /// <summary>
        ///     保存URL信息
        /// </summary>
        public bool SaveURLInfo()
        {
            // Sends the URL as a 64-byte zero-padded slot with command 0x3022. Longer text is cut
            // at 64 bytes.
            var tmp = CommonFunction.StringToByte(URLInfo);
            var tmp2 = new byte[64];
            if (tmp.Length <= 64) tmp.CopyTo(tmp2, 0); else Array.Copy(tmp, 0, tmp2, 0, 64);
            if (HDLUDP.AddBufToSndList(ref tmp2, 0x3022, SubnetID, DeviceID, false, true, false, DeviceIP, this))
            {
                isSaveURLInfo = false;
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        ///     读取MQTT服务器信息
        /// </summary>
        public bool ReadMqttServerAdr()
        {
            // Command 0x3044. The server address is a 64-byte slot at reply offset 25.
            byte[] senddata = null;
            if (
                HDLUDP.AddBufToSndList(ref senddata, 0x3044, SubnetID, DeviceID, false, true, false, DeviceIP,
                    this))
            {
                var tmp = new byte[64];
                Array.Copy(senddata, 25, tmp, 0, tmp.Length);
                MqttServerAdr = CommonFunction.Byte2String(tmp);
                isSaveMqttServerAdr = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        ///     保存MQTT服务器信息
        /// </summary>
        public bool SaveMqttServerAdr()
        {
            // 65-byte payload: up to 64 bytes of address, then one checksum byte at index 64.
            var tmp = CommonFunction.StringToByte(MqttServerAdr);
            var tmp2 = new byte[65];
            if (tmp.Length <= 64) tmp.CopyTo(tmp2, 0);
            else
                Array.Copy(tmp, 0, tmp2, 0, 64);
            // All 65 bytes are summed, including index 64, which is still zero at this point.
            var calWorkType = 0;
            for (var i = 0; i < tmp2.Length; i++)
            {
                calWorkType += tmp2[i];
            }
            // The two's-complement checksum makes the whole 65 bytes sum to 0 modulo 256. For
            // example, a sum of 0x1A3 gives 0xFF & (0x100 - 0x1A3) = 0x5D, and 0x1A3 + 0x5D =
            // 0x200.
            calWorkType = 0xFF & (0x100 - calWorkType);
            tmp2[64] = (byte) calWorkType;
            if (HDLUDP.AddBufToSndList(ref tmp2, 0x3046, SubnetID, DeviceID, false, true, false, DeviceIP, this))
            {
                // On success this clears isSaveURLInfo; isSaveMqttServerAdr is left as it was.
                isSaveURLInfo = false;
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        ///     读取GateWayId信息
        /// </summary>
        public bool ReadGateWayIdInfo()
        {
            // Uses the same 0x3020 command as ReadURLInfo, but with the fifth argument set to
            // true. The reply is read with a different layout.
            byte[] senddata = null;
            if (
                HDLUDP.AddBufToSndList(ref senddata, 0x3020, SubnetID, DeviceID, true, true, false, DeviceIP,
                    this))
            {
                // Gateway id text is 36 bytes from offset 27, and home id text is 36 bytes from
                // offset 64.
                var tmp = new byte[36];
                Array.Copy(senddata, 27, tmp, 0, 36);
                var tmpString = CommonFunction.Byte2String(tmp);
                // Each id is converted only if ControlCommonFunction.IsNumeric accepts the text.
                // Otherwise the earlier value of gatewayIdTmp or homeIdTmp is kept.
                if (ControlCommonFunction.IsNumeric(tmpString))
                {
                    gatewayIdTmp = Convert.ToInt64(tmpString);
                }
                tmp = new byte[36];
                Array.Copy(senddata, 64, tmp, 0, 36);
                var homeIdString = CommonFunction.Byte2String(tmp);
                if (ControlCommonFunction.IsNumeric(homeIdString))
                {
                    homeIdTmp = Convert.ToInt64(homeIdString);
                }
                CommonFunction.TimeBetwnNext(10, this);
                isSaveURLInfo = false;
            }
            else
                return false;
            // After the device read, the cloud is consulted only if this device's ProjectGuid
            // matches a loaded project.
            if (CsConst.myProjectList.Where(p=>p.ProjectGuid == this.ProjectGuid).Count() >0)
            {
                var pNode = CsConst.myProjectList.Where(p => p.ProjectGuid == this.ProjectGuid).FirstOrDefault();
                // The cloud query needs the project's homeId to be nonzero and at least one
                // signed-in account. The first signed-in account is used.
                if (pNode.homeId != 0 && CommonHelper.myAccountInfo.Where(p => p.isSignIned).Count() > 0) //homeId不为零且已签入
                {
                    var accountInfo = CommonHelper.myAccountInfo.Where(p => p.isSignIned).FirstOrDefault();
                    // A null result leaves the project's binding state and MAC list unchanged.
                    var ret = UploadProjectInfoToClound.GetGateWayListObjectReture(pNode.homeId, accountInfo, this.DeviceType);
                    if (ret != null)
                    {
                        if (pNode.BindGatewayMac == null)
                        {
                            pNode.BindGatewayMac = new ObservableCollection<string>();
                        }
                        // The bound MAC list is rebuilt from scratch on every non-null response,
                        // creating it first if the project has none.
                        pNode.BindGatewayMac.Clear();
                        // An empty JSON object "{}" means no gateways are bound, so isBindGateway
                        // becomes false with an empty MAC list.
                        if (ret.ToString() != "{}")
                        {
                            // The result is serialized and then deserialized into the typed
                            // response list, converting whatever object form the cloud call
                            // returned.
                            var gRetList = JsonConvert.DeserializeObject<List<UploadProjectInfoToClound.GetGatewayListRespone>>(JsonConvert.SerializeObject(ret));
                            if (gRetList != null)
                            {
                                // An empty list leaves isBindGateway at its previous value; only a
                                // non-empty list sets it true.
                                if (gRetList.Count > 0)
                                {
                                    pNode.isBindGateway = true;
                                    // The device MAC is normalized by removing commas and dots and
                                    // uppercasing, so "ab,cd.ef" compares as "ABCDEF" against the
                                    // uppercased cloud MAC.
                                    var bindMac = this.MAC.Replace(",", "").Replace(".", "").ToUpper();
                                    for (int i = 0; i < gRetList.Count; i++)
                                    {
                                        pNode.BindGatewayMac.Add(gRetList[i].mac.ToUpper());
                                        // An entry matching both the project homeId and this MAC
                                        // overrides the ids read from the device. If several
                                        // entries match, the last one wins.
                                        if (gRetList[i].homeId == pNode.homeId && gRetList[i].mac.ToUpper() == bindMac)
                                        {
                                            gatewayIdTmp = gRetList[i].gatewayId;
                                            homeIdTmp = gRetList[i].homeId;
                                            // The loop carries on past that entry so every MAC is
                                            // added to BindGatewayMac.
                                            continue;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            pNode.isBindGateway = false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        ///     保存GateWayId信息
        /// </summary>
        public bool SaveGateWayIdInfo()
        {
            // 73-byte payload: gateway id as decimal text in bytes 0–35, byte 36 left zero, home
            // id text in 37–72.
            var tmp = CommonFunction.StringToByte(gatewayIdTmp.ToString());
            var tmp2 = new byte[36 + 36 + 1];
            if (tmp.Length <= 36) tmp.CopyTo(tmp2, 0); else Array.Copy(tmp, 0, tmp2, 0, 36);
            tmp = CommonFunction.StringToByte(homeIdTmp.ToString());
            if (tmp.Length <= 36) tmp.CopyTo(tmp2, 37); else Array.Copy(tmp, 0, tmp2, 37, 36);
            // Written with the same 0x3022 command as SaveURLInfo, with the fifth argument true to
            // match ReadGateWayIdInfo. On success it clears isSaveURLInfo.
            if (HDLUDP.AddBufToSndList(ref tmp2, 0x3022, SubnetID, DeviceID, true, true, false, DeviceIP, this))
            {
                isSaveURLInfo = false;
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;
            return true;
        }

        #endregion
    }
}
