/*
 * Holds the state of one gateway: configuration sub-objects, connection handles, scratch buffers
 * and flags for backup, restore and driver setup. The constructor attaches a handler to each
 * sub-object's change event. Each handler re-raises the change through NotifyPropertyChanged under
 * a name prefixed with the sub-object's field name, so anyone observing the gateway receives a
 * single stream of changes and can tell which part changed. Members marked JsonIgnore stay out of
 * the Newtonsoft JSON output. A static counter supplies message IDs shared by every instance.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Net.Sockets;
using System.Net.Security;

namespace DeviceCommon
{
    [Serializable]
    public partial class GateWayCommon : DeviceBasic
    {


		#region Variable
		/// <summary>
		/// JsonProperty makes Newtonsoft serialize this private field, so the JSON of every gateway
		/// carries the same fixed mark string.
		/// </summary>
		[JsonProperty()]
        private readonly string _GateWayCommonJsonMark = "GateWayCommon";

        public string GateWayCommonJsonMark
        {
            get
            {
                return _GateWayCommonJsonMark;
            }
        }

        /// <summary>
        /// These sub-objects are created inline so the constructor can subscribe to them. Assigning
        /// a new instance to one of these public fields later leaves that instance without the
        /// forwarding handler.
        /// </summary>
        public RestartStruct myRestartStruct = new RestartStruct();
        public DoorStationConfig myDoorStationConfig = new DoorStationConfig();
        public DeviceTime myDeviceTime = new DeviceTime();
        public DeviceLocation myDeviceLocation = new DeviceLocation();
        /// <summary>
        /// The ip_address of this object is the fallback address used by IPAddressForConnectTmp.
        /// </summary>
        public gateWayOid objects = new gateWayOid();
        public oidLists OidLists = new oidLists();
        public sidLists SidLists = new sidLists();
        public sceneLists SceneLists = new sceneLists();
        public logicResponse LogicResponse = new logicResponse();
        public securityLists SecurityLists = new securityLists();

        public HomeBindList myHomeBindList = new HomeBindList();

        public AddDeviceDBKNX myAddDeviceDBToGWDriverKnx = new AddDeviceDBKNX();

        public KNXFilterStruct myKNXFilterSetting = new KNXFilterStruct();

        public AlteVoSceneDriverStruct myAlteVoSceneDriver = new AlteVoSceneDriverStruct();

        public SiemensModbusTrancefer mySiemensModbusTrancefer = new SiemensModbusTrancefer();
        public ModbusCommonDriver myModbusCommonDriver = new ModbusCommonDriver();

        public ModbusStandarServer myModbusStandarServer = new ModbusStandarServer();
        /// <summary>
        /// Has the same type as myModbusStandarServer but is a separate instance with its own
        /// handler, so its changes are reported under a different name.
        /// </summary>
        public ModbusStandarServer myModbusServerHikvision = new ModbusStandarServer();

        public ModbusStandarClient myModbusStandarClient = new ModbusStandarClient();
        public SerialPassThroughObj mySerialPassThroughtObj = new SerialPassThroughObj();

        public AddDeviceDBBUS myAddDeviceDBToGWDriverBus = new AddDeviceDBBUS();


        public AddDeviceDBAIPlus myAddDeviceDBToGWDriverAiPlus = new AddDeviceDBAIPlus();


		/// <summary>
		/// This is a plain List with no change events, so edits to it are not forwarded.
		/// </summary>
		public List<LightBasic> myBaseLightList = new List<LightBasic>();

		/// <summary>
		/// Only curtain motors added after construction get a PropertyChanged handler, attached by
		/// MyCommonDriverConfig_CollectionChanged.
		/// </summary>
		public ObservableCollection<GateWayCommon.AKCurtainMotor> myCommonDriverConfig = new ObservableCollection<GateWayCommon.AKCurtainMotor>();

		public ObservableCollection<DeviceCommon.Zigbee.ZigbeeDeviceBasic> myZigbeeDeviceBasic = new ObservableCollection<DeviceCommon.Zigbee.ZigbeeDeviceBasic>();
		/// <summary>
		/// Scratch objects that are not serialized and have no forwarding handlers.
		/// </summary>
		[JsonIgnore()]
		public NetworkDeviceBasic NetworkDeviceBasicTmp = new NetworkDeviceBasic();
        [JsonIgnore()]
        public GatewayStruct BusproNetworkDeviceBasicTmp = new GatewayStruct();

		/// <summary>
		/// Backing field for IPAddressForConnectTmp. Null or empty means no override is set.
		/// </summary>
		private string _IPAddressForConnectTmp = "";
        /// <summary>Found by the gateway group broadcast (239.0.168.188:8585) rather than listed by a gateway.</summary>
        [JsonIgnore()]
        public bool isSearchByGroupBroadcast = false;

		/// <summary>
		/// No collection handler is attached, so changes to this list raise nothing.
		/// </summary>
		public ObservableCollection<GateWayCommon.DriverNameAndCode> myDriversNameAndCode = new ObservableCollection<GateWayCommon.DriverNameAndCode>();
        [JsonIgnore()]
        public List<WaitSession> myWaitParam = new List<WaitSession>();
        [JsonIgnore()]
        public List<GateWayCommon.sceneObj> SpeechPanelSceneListForDelete = new List<GateWayCommon.sceneObj>();
		public MMWSubZoneResponeStruct SubZoneList = new MMWSubZoneResponeStruct();
        public HomekitDriver myHomekitDriver = new HomekitDriver();

        public GroupControlStruct myGroupControl = new GroupControlStruct();
        /// <summary>Driver whose native topic (nativeDriverDownTopic) is being talked to.</summary>
        public static string strCurrentCommunicationDriverName = "";
        /// <summary>Set when the gateway confirms a change of its IP settings.</summary>
        public static bool isModifyGatewayIPInfoSucceed = false;
        /// <summary>Code of the last refused gateway reply.</summary>
        [JsonIgnore()]
        public string strHintCode = "";
        /// <summary>Replies of the driver exchanges (CommunicationWithDriver) that carried a status.</summary>
        [JsonIgnore()]
        public List<CommonicationWithDriver> CommonicationWithDriverResponseList = new List<CommonicationWithDriver>();
        #endregion Variable--(new GroupControlStruct();)
        #region text为JSON所用到的属性或数据暂存
        /// <summary>
        /// Serialized scratch IDs used when building JSON.
        /// </summary>
        public long homeIdTmp { get; set; }
		public long gatewayIdTmp { get; set; }

		#endregion
		#region text为JSON所用到的属性_外部门锁
		public bool isBindDoorStation { get; set; }
		#endregion
		#region text为JSON所用到的属性_voice语音
		/// <summary>
		/// DefaultValue does not initialize the property, so a new instance starts at 0. The
		/// attribute only tells serializers and designers which value counts as the default.
		/// </summary>
		[System.ComponentModel.DefaultValue(-1)]
		public int SourceGatewayVoiceLicenseStatus { get; set; }
		#endregion----text为JSON所用到的属性_voice语音
		#region text为JSON所用到的属性_JNY
		/// <summary>
		/// These secret fields are serialized. The flags marked JsonIgnore below them are
		/// runtime-only.
		/// </summary>
		public bool isDownloadedFormClound { get; set; }
		public string localSecret { get; set; }
        [JsonIgnore()]
        public bool isGetedLocalSecret { get; set; }
        [JsonIgnore()]
        public bool isUnlocalSecret { get; set; }

        [JsonIgnore()]
        public string CheckSecretTopic { get; set; }
        /// <summary>
        /// Unlike CheckSecretTopic, this byte is serialized.
        /// </summary>
        public byte CheckSecretTopicTmp { get; set; }

		public string localSecretTmp { get; set; }
		#endregion text为JSON所用到的属性_JNY

		#region 属性以及方法
		public string IPAddressForConnectTmp
		{
			get
			{
				if (_IPAddressForConnectTmp == "" || _IPAddressForConnectTmp == null)
				{
					return objects.ip_address;
				}
				else
				{
					return _IPAddressForConnectTmp;
				}
			}
			set
			{
				_IPAddressForConnectTmp = value;
			}
		}


        /// <summary>
        /// Computed on each read and never stored. It is 255 by default and 1024 when
        /// CheckGroupControlVersion(3,7,24) returns true.
        /// </summary>
        [JsonIgnore()]
        public int MaxSceneCount
        {
            get
            {
                int retValue = 255;
                if(CheckGroupControlVersion(3,7,24))
                {
                    retValue = 1024;
                }
                return retValue;
            }
        }
        /// <summary>
        /// Live connection handles are excluded from JSON because sockets and streams cannot be
        /// serialized as data.
        /// </summary>
        [JsonIgnore()]
		public Socket tcpClient { get; set; }
        //add for ssl 20190916
        [JsonIgnore()]
        public TcpClient tcpClientSsl { get; set; }
        [JsonIgnore()]
        public SslStream sslStream { get; set; }


		/// <summary>
		/// This property is private and not marked JsonProperty, so Newtonsoft does not serialize
		/// it.
		/// </summary>
		private GatewayTypeEnum GatewayTypeEnumTmp { get; set; }
        /// <summary>
        /// These public timestamps are serialized with the gateway.
        /// </summary>
        public DateTime ReadFunctionTime { get; set; }
        public DateTime ReadDriverTime { get; set; }
        public DateTime ReadBasicSettingTime { get; set; }

       
		/// <summary>
		/// Fixed 2048-byte buffer. Each read into it can fill at most that many bytes.
		/// </summary>
		private byte[] buffer = new byte[2048];
        //add for ssl 2019/09/19
        [JsonIgnore()]
        public BackgroundWorker backgroundworkerForSSLRead;
        private DateTime dt1;
        private DateTime dt2;
        [JsonIgnore()]
        public List<byte> byteList = new List<byte>();
        [JsonIgnore()]
        public List<byte> udpByteList = new List<byte>();
        /// <summary>
        /// FIFO queue of pending command strings. Dequeue returns them in the order they were
        /// enqueued.
        /// </summary>
        [JsonIgnore()]
        public Queue<string> TCPCommandList = new Queue<string>();
        [JsonIgnore()]
        public List<string> ZigbeeDeviceWhenReceive = new List<string>();
        /// <summary>
        /// Runtime collections of Zigbee search replies, not serialized.
        /// </summary>
        [JsonIgnore()]
        public List<ZigbeeSearchDeviceRespone> ZigbeeSearchDeviceResponeList = new List<ZigbeeSearchDeviceRespone>();
 
        [JsonIgnore()]
        public bool isReadSpeechPanelSceneList { get; set; }
        [JsonIgnore()]
        public bool isCheckGateBindToHouse { get; set; }

		#region 读网关场景读卡加载界面
		/// <summary>
		/// Private state that tracks an ongoing scene read.
		/// </summary>
		[JsonIgnore()]
		private bool isReadSceneConfig = false;
		[JsonIgnore()]
		private string CurrentReadSceneSid = "";
		#endregion


		#region Driver Stup使用

		[JsonIgnore()]
		public string BackupFilePath { get; set; }

        /// <summary>
        /// Fixed 204800-byte (200 KiB) buffer allocated with every instance, whether or not a
        /// restore runs.
        /// </summary>
        [JsonIgnore()]
		private byte[] arrayForRestore = new byte[204800];
        /// <summary>
        /// Null until assigned, because it has no initializer.
        /// </summary>
        [JsonIgnore()]
        private byte[] arrayDriverZipFile;
        [JsonIgnore()]
		private int DriverStupPacketSum { get; set; }
        [JsonIgnore()]
        private int DriverMaxSendByteOnce { get; set; }
		/// <summary>
		/// This is a compile-time constant. Being const, it is also static and never part of an
		/// instance's JSON.
		/// </summary>
		[JsonIgnore()]
		private const int BackupMaxSendByteOnce = 10;
		[JsonIgnore()]
		private long BackupMaxLength { get; set; }
		/// <summary>
		/// 备份总包数
		/// </summary>
		[JsonIgnore()]
		private int BackupPacketSum { get; set; }
		/// <summary>
		/// 恢复总包数
		/// </summary>
		[JsonIgnore()]
		private int RestorPacketSum { get; set; }
		/// <summary>
		/// Driver Stup当前包数
		/// </summary>
		[JsonIgnore()]
		private int DriverStupCurrentPackNum { get; set; }
		/// <summary>
		/// 恢复最大发送长度
		/// </summary>
		[JsonIgnore()]
		private int RestorMaxSendByteOnce { get; set; }
		/// <summary>
		/// 恢复当前包数
		/// </summary>
		[JsonIgnore()]
		private int RestorCurrentPackNum { get; set; }
        /// <summary>
        /// Runtime status flags for backup, restore, driver setup and OTA, not serialized.
        /// </summary>
        [JsonIgnore()]
        public bool isBackupStarted { get; set; }
        [JsonIgnore()]
        public bool isBackupGatewaySuccess { get; set; }

		[JsonIgnore()]
		public bool isRestoreGatewaySuccess { get; set; }

		[JsonIgnore()]
		public bool isRestoreStart { get; set; }
		[JsonIgnore()]
		public bool isDriverSetupSuccess { get; set; }
        [JsonIgnore()]
        public bool isDriverRestartOnProcess { get; set; }
        [JsonIgnore()]
        public bool isGetDriverMCUProcess { get; set; }
        [JsonIgnore()]
        public bool isDriverSetupFailed { get; set; }
        [JsonIgnore()]
        public bool isDriverUninstallSuccess { get; set; }
        [JsonIgnore()]
        public bool isDriverSetupSuccessAndRestart { get; set; }
       [JsonIgnore()]
        public bool isDriverSetupStar { get; set; }
        [JsonIgnore()]
        public bool isReadDirverSucceess { get; set; }
        /// <summary>
        /// Unlike the flags around it, this flag and the KNX, AlteVo and update-info flags below
        /// are serialized.
        /// </summary>
        public bool isNeedSearchGatewayAfterChangeIP { get; set; }
        [JsonIgnore()]
        public bool isRefreshDriverListAfterOTA { get; set; }
        public bool isSaveKNXFilterSetting { get; set; }
        public bool isSaveAlteVoSceneDriver { get; set; }
        public bool isNeedSearchUpdateInfo { get; set; }

        #endregion


        #region MessageID;
        /// <summary>
        /// Static, so the counter is shared by all gateways in the process. Newtonsoft does not
        /// serialize static members, so it is never saved.
        /// </summary>
        [JsonIgnore()]
		public static long CurrentMessageID{get;set;}
		/// <summary>
		/// Returns the current value as a string, then advances the counter. For example, with
		/// CurrentMessageID 5 the call returns "5" and leaves 6. When the counter is already
		/// Int64.MaxValue, it returns that value and wraps the counter to 0, so the increment can
		/// never overflow.
		/// </summary>
		public static string getMessageID()
		{
			string strReturn = CurrentMessageID.ToString();
			if(CurrentMessageID < Int64.MaxValue)CurrentMessageID++;
			else CurrentMessageID = 0;
			return strReturn;
		}
        #endregion

        #endregion
        #region 方法


        /// <summary>
        /// Subscribes one forwarding handler per sub-object. For the two observable collections, it
        /// subscribes a CollectionChanged handler that hooks items added later. Each subscription
        /// targets the instance present at construction time.
        /// </summary>
        public GateWayCommon()
		{
			myDeviceTime.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(MyDeviceTime_PropertyChanged);
			myDeviceLocation.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(MyDeviceLocation_PropertyChanged);

			objects.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Objects_PropertyChanged);
			OidLists.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OidLists_PropertyChanged);
			SidLists.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(SidLists_PropertyChanged);
			SceneLists.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(SceneLists_PropertyChanged);
			LogicResponse.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(LogicResponse_PropertyChanged);
			SecurityLists.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(SecurityLists_PropertyChanged);

			myHomeBindList.PropertyChanged += new PropertyChangedEventHandler(MyHomeBindList_PropertyChanged);

            myAddDeviceDBToGWDriverKnx.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(MyAddDeviceDBToGWDriverKnx_PropertyChanged);

            myAddDeviceDBToGWDriverAiPlus.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(MyAddDeviceDBToGWDriverAiPlus_PropertyChanged);

            myAddDeviceDBToGWDriverBus.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(MyAddDeviceDBToGWDriverBus_PropertyChanged);

			myCommonDriverConfig.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MyCommonDriverConfig_CollectionChanged);
			myZigbeeDeviceBasic.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MyZigbeeDeviceBasic_CollectionChanged);

            myRestartStruct.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(MyRestartStruct_PropertyChanged);
            myDoorStationConfig.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(MyDoorStationConfig_PropertyChanged);
            myKNXFilterSetting.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(MyKNXFilterSetting_PropertyChanged);

            myAlteVoSceneDriver.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(AlteVoSceneDriver_PropertyChanged);

            mySiemensModbusTrancefer.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(MySiemensModbusTrancefer_PropertyChanged);
            myModbusCommonDriver.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(MyModbusCommonDriver_PropertyChanged);

            myModbusStandarServer.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(MyModbusStandarServer_PropertyChanged);
            myModbusServerHikvision.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(MyModbusServerHikvision_PropertyChanged);
            myModbusStandarClient.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(MyModbusStandarClient_PropertyChanged);

            mySerialPassThroughtObj.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(MySerialPassThroughtObj_PropertyChanged);

            myGroupControl.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(MyGroupControl_PropertyChanged);
		}

        /// <summary>
        /// Passes the changed object as sender and always uses the name "myGroupControl_Info",
        /// discarding e.PropertyName. Observers learn only that something in the group control
        /// changed.
        /// </summary>
        private void MyGroupControl_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "myGroupControl_Info");
        }

        /// <summary>
        /// Like the Modbus handlers below, this uses the two-argument overload with the field
        /// itself and a fixed "_Info" name. Which property changed is not passed on.
        /// </summary>
        private void MySerialPassThroughtObj_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {

            NotifyPropertyChanged(mySerialPassThroughtObj, "mySerialPassThroughtObj_Info");
        }

        /// <summary>
        /// Forwards any change of the Modbus client under the single name
        /// "myModbusStandarClient_Info".
        /// </summary>
        private void MyModbusStandarClient_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {

            NotifyPropertyChanged(myModbusStandarClient, "myModbusStandarClient_Info");
        }

        /// <summary>
        /// Forwards changes of the standard server under "myModbusStandarServer_Info".
        /// </summary>
        private void MyModbusStandarServer_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {

            NotifyPropertyChanged(myModbusStandarServer, "myModbusStandarServer_Info");
        }

        /// <summary>
        /// Shares its type with the standard server, but reports under
        /// "myModbusServerHikvision_Info" so observers can tell the two instances apart.
        /// </summary>
        private void MyModbusServerHikvision_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {

            NotifyPropertyChanged(myModbusServerHikvision, "myModbusServerHikvision_Info");
        }




        /// <summary>
        /// Forwards changes of the common Modbus driver under a fixed "_Info" name.
        /// </summary>
        private void MyModbusCommonDriver_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {

            NotifyPropertyChanged(myModbusCommonDriver, "myModbusCommonDriver_Info");
        }
        /// <summary>
        /// Forwards changes of the Siemens transfer object under a fixed "_Info" name.
        /// </summary>
        private void MySiemensModbusTrancefer_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {

            NotifyPropertyChanged(mySiemensModbusTrancefer, "mySiemensModbusTrancefer_Info");
        }


        /// <summary>
        /// Forwards AlteVo scene driver changes under a fixed "_Info" name.
        /// </summary>
        private void AlteVoSceneDriver_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(myAlteVoSceneDriver, "myAlteVoSceneDriver_Info");
        }

        /// <summary>
        /// Uses the three-argument overload with the field, the sender and a fixed "_Info" name, so
        /// e.PropertyName is still dropped.
        /// </summary>
        private void MyKNXFilterSetting_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(myKNXFilterSetting, sender, "myKNXFilterSetting_Info");
        }

        /// <summary>
        /// The forwarded name keeps the inner property name. For example, a change of a property X
        /// arrives as "myDoorStationConfig_X".
        /// </summary>
        private void MyDoorStationConfig_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(myDoorStationConfig, sender, "myDoorStationConfig_" + e.PropertyName);
        }
        /// <summary>
        /// Forwards restart settings as "myRestartStruct_" plus the inner property name.
        /// </summary>
        private void MyRestartStruct_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(myRestartStruct, sender, "myRestartStruct_" + e.PropertyName);
        }

		/// <summary>
		/// Attaches the item handler only on Add. Remove, Replace and Reset attach nothing and
		/// detach nothing. Null items and items of other types are skipped. The collection-level
		/// notification with an empty name fires for every action, including Add.
		/// </summary>
		private void MyZigbeeDeviceBasic_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
			{
				foreach (object item in e.NewItems)
				{
					if (item != null)
					{
						if (item is DeviceCommon.Zigbee.ZigbeeDeviceBasic)
						{
							(item as DeviceCommon.Zigbee.ZigbeeDeviceBasic).PropertyChanged += MyZigbeeDeviceBasi_PropertyChanged;
						}
					}
				}
			}

            NotifyPropertyChanged(myZigbeeDeviceBasic, "");
		}

		/// <summary>
		/// Zigbee items raise a three-argument change event (object, value, name). That event is
		/// forwarded with its value, and the name gains the "myZigbeeDeviceBasic_" prefix.
		/// </summary>
		private void MyZigbeeDeviceBasi_PropertyChanged(object obj, object propervalue, string propertyname)
		{
			NotifyPropertyChanged(obj, propervalue, "myZigbeeDeviceBasic_" + propertyname);
		}

		/// <summary>
		/// Attaches the motor handler only on Add and skips nulls and other types. Unlike the
		/// Zigbee collection, the collection change itself raises no notification.
		/// </summary>
		private void MyCommonDriverConfig_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
			{
				foreach (object item in e.NewItems)
				{
					if (item != null)
					{
						if (item is GateWayCommon.AKCurtainMotor)
						{
							(item as GateWayCommon.AKCurtainMotor).PropertyChanged += MyAKCurtainMotor_PropertyChanged;
						}
					}
				}
			}
		}

		/// <summary>
		/// Passes the individual motor as sender rather than the collection, with the inner
		/// property name prefixed.
		/// </summary>
		private void MyAKCurtainMotor_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged(sender, "myCommonDriverConfig_" + e.PropertyName);
		}


		/// <summary>
		/// Forwards with the field, the sender and "myAddDeviceDBToGWDriverAiPlus_" plus the inner
		/// name.
		/// </summary>
		private void MyAddDeviceDBToGWDriverAiPlus_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged(myAddDeviceDBToGWDriverAiPlus, sender, "myAddDeviceDBToGWDriverAiPlus_" + e.PropertyName);
		}

		/// <summary>
		/// Forwards security list changes as "SecurityLists_" plus the inner name.
		/// </summary>
		private void SecurityLists_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged(SecurityLists, sender, "SecurityLists_" + e.PropertyName);
		}

		/// <summary>
		/// This prefix starts with a capital M ("MyAddDeviceDBToGWDriverBus_"), so observers
		/// matching names must use this exact case.
		/// </summary>
		private void MyAddDeviceDBToGWDriverBus_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged(myAddDeviceDBToGWDriverBus, sender, "MyAddDeviceDBToGWDriverBus_" + e.PropertyName);
		}

		/// <summary>
		/// The KNX prefix also starts with a capital M ("MyAddDeviceDBToGWDriverKnx_").
		/// </summary>
		private void MyAddDeviceDBToGWDriverKnx_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged(myAddDeviceDBToGWDriverKnx, sender, "MyAddDeviceDBToGWDriverKnx_" + e.PropertyName);
		}

		/// <summary>
		/// Forwards home binding changes as "myHomeBindList_" plus the inner name.
		/// </summary>
		private void MyHomeBindList_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged(myHomeBindList, sender, "myHomeBindList_" + e.PropertyName);
		}

		/// <summary>
		/// Forwards location changes as "myDeviceLocation_" plus the inner name.
		/// </summary>
		private void MyDeviceLocation_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged(myDeviceLocation, sender, "myDeviceLocation_" + e.PropertyName);
		}

		/// <summary>
		/// Forwards time setting changes as "myDeviceTime_" plus the inner name.
		/// </summary>
		private void MyDeviceTime_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged(myDeviceTime, sender, "myDeviceTime_" + e.PropertyName);
		}

		/// <summary>
		/// Forwards logic response changes as "LogicResponse_" plus the inner name.
		/// </summary>
		private void LogicResponse_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged(LogicResponse, sender, "LogicResponse_" + e.PropertyName);
		}

		/// <summary>
		/// Forwards scene list changes as "SceneLists_" plus the inner name.
		/// </summary>
		private void SceneLists_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged(SceneLists, sender, "SceneLists_" + e.PropertyName);
		}

		/// <summary>
		/// Forwards SID list changes as "SidLists_" plus the inner name.
		/// </summary>
		private void SidLists_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged(SidLists, sender, "SidLists_" + e.PropertyName);
		}

		/// <summary>
		/// Forwards OID list changes as "OidLists_" plus the inner name.
		/// </summary>
		private void OidLists_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged(OidLists, sender, "OidLists_" + e.PropertyName);
		}

		/// <summary>
		/// Forwards changes of the core gateway object, including ip_address, as "objects_" plus
		/// the inner name.
		/// </summary>
		private void Objects_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged(objects, sender, "objects_" + e.PropertyName);
		}

		#endregion
	}
}
