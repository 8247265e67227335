/*
 * Models a speech control panel whose configuration lives on an attached gateway object. It reads
 * and writes that configuration by sending JSON topic messages over the gateway's TCP connection
 * through KNXUDP.FinalTcpSendArray. ReadDeviceConfig and SaveDeviceConfig are the entry points:
 * each first copies the panel's IP into the gateway and searches for it again, then runs
 * page-dependent steps in a fixed order while reporting progress through OnProcess. Basic panel
 * settings are translated between the inherited integer settings and the strings carried in the
 * basic get and edit messages. Saving sends only flagged changes unless every page is being saved,
 * then sends sync requests so the panel refreshes its functions and scenes.
 */
using CommonUserControl;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Linq;
using static DeviceCommon.GateWayCommon;
using static DeviceCommon.UploadProjectInfoToClound;

namespace DeviceCommon
{
    /// <summary>
    /// 语音控制面板
    /// </summary>
    [Serializable]
    public class SpeechControlPanel : PanelBasic
    {
        /// <summary>
        /// Each request topic is paired with a _reply topic; the request topics are the ones passed
        /// to FinalTcpSendArray below.
        /// </summary>
        public static readonly string getGatewayBasicTopic = "/user/gw_id/custom/gateway/basic/get";
        public static readonly string getGatewayBasicResponseTopic = "/user/gw_id/custom/gateway/basic/get_reply";
        public static readonly string editGatewayBasicTopic = "/user/gw_id/custom/gateway/basic/edit";
        public static readonly string editGatewayBasicResponseTopic = "/user/gw_id/custom/gateway/basic/edit_reply";
        public static readonly string aynFunctionAttributeTopic = "/user/gw_id/custom/function/attribute/ayn";
        public static readonly string aynFunctionAttributeResponseTopic = "/user/gw_id/custom/function/attribute/ayn_reply";
        public static readonly string aynSceneTopic = "/user/gw_id/custom/scene/ayn";
        public static readonly string aynSceneResponseTopic = "/user/gw_id/custom/scene/ayn_reply";

        public static readonly string setSpeakerWifiTopic = "/user/gw_id/custom/wifi/set";


        /// <summary>
        /// The attribute makes Newtonsoft write this private field, so the marker value is stored
        /// with the panel and restored on deserialization; the get-only property below only exposes
        /// it.
        /// </summary>
        [Newtonsoft.Json.JsonProperty]
        string _SpeechControlPanelJsonMark = "SpeechControlPanel";
        public string SpeechControlPanelJsonMark  //必须要有这个属性,用于区分是那种类型的面板
        {
            get
            {
                return _SpeechControlPanelJsonMark;
            }
        }

        /// <summary>
        /// 挂载的网关  ，調用CommonFunction.ObjectDeepCopy 方法複製面板過的時候要注意
        /// </summary>
        public GateWayCommon myGateway = new GateWayCommon();

        /// <summary>
        /// Copies the panel's DeviceType to the gateway and hooks its change event; removing the
        /// handler before adding it keeps at most one subscription from this panel even when this
        /// is called repeatedly, so no gateway change is forwarded twice.
        /// </summary>
        public void SetGatewayPropertyChangedEvent()
        {
            myGateway.DeviceType = DeviceType;
            //增加网关变化时更新需要保存的标记为true
            myGateway.PropertyChanged -= MyGateway_PropertyChanged;
            myGateway.PropertyChanged += MyGateway_PropertyChanged;
        }
        private void MyGateway_PropertyChanged(DeviceBasic objDev, object objFunction, object objProperty, string propertyname      /*被修改的属性*/)
        {
            // Forwards the detailed change first, then raises a second notification with a null
            // value and an empty name.
            NotifyPropertyChanged(objDev, objFunction, objProperty, propertyname); //將網關的修改情況通過SpeechControlPanel通知出去
            NotifyPropertyChanged(null, "");//將網關的修改情況通過SpeechControlPanel通知出去
        }

        /// <summary>
        /// 语音控制面板屏幕锁屏状态密码
        /// </summary>
        private string _lock_password = "";
        /// <summary>
        /// Like every setter below, raises a notification that passes the new value with the name
        /// "PanelBrightness" rather than the property's own name.
        /// </summary>
        public string lock_password
        {
            get
            {
                return _lock_password;
            }
            set
            {
                _lock_password = value;
                NotifyPropertyChanged(_lock_password, "PanelBrightness");
            }
        }
        /// <summary>
        /// 起动屏幕锁屏功能时间
        /// </summary>
        private bool _password_enable = false;
        public bool password_enable
        {
            get
            {
                return _password_enable;
            }
            set
            {
                _password_enable = value;
                NotifyPropertyChanged(_password_enable, "PanelBrightness");
            }
        }
        /// <summary>
        /// 是否启动万用密码
        /// </summary>
        private bool _universal_password = false;
        public bool universal_password
        {
            get
            {
                return _universal_password;
            }
            set
            {
                _universal_password = value;
                NotifyPropertyChanged(_universal_password, "PanelBrightness");
            }
        }

        /// <summary>
        /// 二氧化碳浓度时间
        /// </summary>
        string _co2 = "";
        /// <summary>
        /// Kept as text and starts as an empty string, like the other readings below.
        /// </summary>
        public string co2
        {
            get
            {
                return _co2;
            }
            set
            {
                _co2 = value;
                NotifyPropertyChanged(_co2, "PanelBrightness");
            }
        }
        /// <summary>
        /// pm 2.5浓度
        /// </summary>
        string _pm25 = "";
        public string pm25
        {
            get
            {
                return _pm25;
            }
            set
            {
                _pm25 = value;
                NotifyPropertyChanged(_pm25, "PanelBrightness");
            }
        }
        /// <summary>
        /// tvoc浓度
        /// </summary>
        string _tvoc = "";
        public string tvoc
        {
            get
            {
                return _tvoc;
            }
            set
            {
                _tvoc = value;
                NotifyPropertyChanged(_tvoc, "PanelBrightness");
            }
        }
        /// <summary>
        /// 室内温度
        /// </summary>
        string _temp_indoor = "";
        public string temp_indoor
        {
            get
            {
                return _temp_indoor;
            }
            set
            {
                _temp_indoor = value;
                NotifyPropertyChanged(_temp_indoor, "PanelBrightness");
            }
        }
        /// <summary>
        /// 室外温度
        /// </summary>
        string _temp_outdoor = "";
        public string temp_outdoor
        {
            get
            {
                return _temp_outdoor;
            }
            set
            {
                _temp_outdoor = value;
                NotifyPropertyChanged(_temp_outdoor, "PanelBrightness");
            }
        }
        /// <summary>
        /// 湿度
        /// </summary>
        string _humidity = "";
        public string humidity
        {
            get
            {
                return _humidity;
            }
            set
            {
                _humidity = value;
                NotifyPropertyChanged(_humidity, "PanelBrightness");
            }
        }

        /// <summary>
        /// Fields start from their initialisers; the gateway's change event is only hooked once
        /// SetGatewayPropertyChangedEvent is called.
        /// </summary>
        public SpeechControlPanel()  //构造函数
        {

        }
        /// <summary>
        /// 接口说明
        /// /user/gw_id/custom/function/attribute/ayn下发
        /// </summary>
        /// <returns></returns>
        public bool AynFunctionAttributeToSpeechControlPanel()    //下拉当前功能的状态
        {
            // Every request carries a new message id from GateWayCommon.getMessageID and a
            // timestamp string from ConvertDateTimeLong13; the id is also passed separately to
            // FinalTcpSendArray along with the topic.
            TopicObj topicObj = new TopicObj();
            topicObj.id = GateWayCommon.getMessageID();
            topicObj.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            string strResponse = null;
            // A failed send returns false at once with no wait; on success the reply text in
            // strResponse is not read, and the method pauses 50 via TimeBetwnNext before returning
            // true.
            if (!KNXUDP.FinalTcpSendArray(ref strResponse, myGateway.tcpClient, topicObj, topicObj.id, aynFunctionAttributeTopic, myGateway, true))
                return false;
            else
                CommonFunction.TimeBetwnNext(50, this); //等待，等待一下控制器处理
            return true;
        }
        /// <summary>
        /// 接口说明
        /// /user/gw_id/custom/scene/ayn下发
        /// </summary>
        /// <returns></returns>
        public bool AynSceneToSpeechControlPanel()
        {
            // Same flow as AynFunctionAttributeToSpeechControlPanel but on the scene sync topic;
            // SaveDeviceConfig calls it after scenes have been saved.
            TopicObj topicObj = new TopicObj();
            topicObj.id = GateWayCommon.getMessageID();
            topicObj.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            string strResponse = null;
            if (!KNXUDP.FinalTcpSendArray(ref strResponse, myGateway.tcpClient, topicObj, topicObj.id, aynSceneTopic, myGateway, true))
                return false;
            else
                CommonFunction.TimeBetwnNext(50, this); //等待，等待一下控制器处理
            return true;
        }

        /// <summary>
        /// 设置语音控制面板wifi。接口不一样
        /// </summary>
        /// <returns></returns>
        [Serializable]
        class SetSpeakerWifiInfo   : TopicObj
        {
            /// <summary>
            /// Serialized next to the inherited id and time_stamp, so the payload carries ssid and
            /// password as top-level keys.
            /// </summary>
            public string ssid { set; get; }
            public string password { set; get; }

            public bool isNeedSaveWifiInfo = false;//问题1634，router改动后是否需要保存到文件里去

            public SetSpeakerWifiInfo()
            {
            }
        }
        public bool SetSpeakerWifi(string ssid, string strpassword)
        {
            // Uses the Wi-Fi subclass so the ssid and password go out with the id and timestamp;
            // failure returns false, and success waits 50 like the other senders.
            SetSpeakerWifiInfo datainfo = new SetSpeakerWifiInfo();
            datainfo.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            datainfo.id = GateWayCommon.getMessageID();
            datainfo.ssid = ssid;
            datainfo.password = strpassword;
            string strResponse = null;
            if (!KNXUDP.FinalTcpSendArray(ref strResponse, myGateway.tcpClient, datainfo, datainfo.id, setSpeakerWifiTopic, myGateway, true))
                return false;
            else
                CommonFunction.TimeBetwnNext(50, this); //等待，等待一下控制器处理
            return true;
        }


        /// <summary>
        /// 语音控制面板基础参数
        /// </summary>
        /// <returns></returns>
        [Serializable]
        class speechControlPanelBasicObj
        {
            /// <summary>
            /// Property names match the keys of the basic get and edit payloads, since Newtonsoft
            /// maps them by name; formats and language travel as strings, while back_light is an
            /// int.
            /// </summary>
            public string date_format { get; set; }
            public string time_format { get; set; }
            public string lock_password { get; set; }
            public int back_light { get; set; }
            public string language { get; set; }
            public string co2 { get; set; }
            public string pm25 { get; set; }
            public string tvoc { get; set; }
            public string temp_indoor { get; set; }
            public string temp_outdoor { get; set; }
            public string humidity { get; set; }
            public bool password_enable { get; set; }
            public bool universal_password{ get; set; }

            public bool isNeedSaveBasicObj = false;
        }
        [Serializable]
        class SpeechControlPanelBasicInfo : TopicObj
        {
            /// <summary>
            /// Created up front so the save path can fill fields directly; the reader still checks
            /// it for null, which an explicit null in a reply would produce.
            /// </summary>
            public speechControlPanelBasicObj objects = new speechControlPanelBasicObj();
        }
        /// <summary>
        /// 读取语音控制面板基础设置,这个功能面板要做的事是和网关绑定在一起
        /// </summary>
        public bool ReadSpeechControlPanelBasicInfo()
        {
            // Sends an empty request on the basic get topic; the reply JSON left in strResponse is
            // then parsed into SpeechControlPanelBasicInfo.
            TopicObj topicObj = new TopicObj();
            topicObj.id = GateWayCommon.getMessageID();
            topicObj.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
            string strResponse = null;
            if (!KNXUDP.FinalTcpSendArray(ref strResponse, myGateway.tcpClient, topicObj, topicObj.id, getGatewayBasicTopic, myGateway, true))
                return false;

            SpeechControlPanelBasicInfo deviceinfo = Newtonsoft.Json.JsonConvert.DeserializeObject<SpeechControlPanelBasicInfo>(strResponse);
            // A null result or null objects skips every assignment but still waits and returns
            // true, so the panel keeps its previous values.
            if (deviceinfo != null && deviceinfo.objects != null)
            {
                // Language "ch" maps to cn and "tw" maps to tw; any other string leaves
                // FZLanguageChoose unchanged. The time and date formats below follow the same
                // rule: an unknown string keeps the current setting.
                if (deviceinfo.objects.language == "ch")
                    FZLanguageChoose = (int)GateWayCommon.ChSettings.cn;
                else if (deviceinfo.objects.language == "tw")
                    FZLanguageChoose = (int)GateWayCommon.ChSettings.tw;
                lock_password = deviceinfo.objects.lock_password;
                password_enable = deviceinfo.objects.password_enable;
                universal_password = deviceinfo.objects.universal_password;

                if (deviceinfo.objects.time_format == "24H")
                    TimeFormat = (int)GateWayCommon.HourSystems.Type24H;
                else if (deviceinfo.objects.time_format == "12H")
                    TimeFormat = (int)GateWayCommon.HourSystems.Type12H;


                if (deviceinfo.objects.date_format == "yyyy/mm/dd")
                    DateFormat = (int)GateWayCommon.DateFormatSetting.yyyy_mm_dd;
                else if (deviceinfo.objects.date_format == "dd/mm/yyyy")
                    DateFormat = (int)GateWayCommon.DateFormatSetting.dd_mm_yyyy;
                else if (deviceinfo.objects.date_format == "mm/dd/yyyy")
                    DateFormat = (int)GateWayCommon.DateFormatSetting.mm_dd_yyyy;

                // Convert.ToByte throws OverflowException for a back_light outside 0 to 255; for
                // example, 300 throws, while 80 becomes 80.
                BackBrightness = Convert.ToByte(deviceinfo.objects.back_light);
                // Cleared after all the assignments above, so the values just loaded are not
                // treated as a pending change by SaveSpeechControlPanelBasicInfo.
                isSavePanelBrightness = false;
            }
            // Reads wait 10, shorter than the 50 used after writes.
            CommonFunction.TimeBetwnNext(10, this); //等待，等待一下控制器处理
            return true;
        }

        /// <summary>
        /// 保存语音控制面板基础参数
        /// </summary>
        /// <returns></returns>
        public bool SaveSpeechControlPanelBasicInfo(DeviceReadPageDefine PageIndex)
        {
            // Sends when all pages are being saved or when any of the three dirty flags is set;
            // otherwise nothing is sent and the method returns true.
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSavePanelBrightness || isSaveTimeAndDate || isSaveFZLanguageChoose)
            {
                SpeechControlPanelBasicInfo topicObj = new SpeechControlPanelBasicInfo();
                // Only tw is sent as "tw"; any other value, including cn, goes out as "cn". The
                // time format likewise sends "12H" only for Type12H and "24H" otherwise.
                if (FZLanguageChoose == (int)GateWayCommon.ChSettings.tw)
                    topicObj.objects.language = "tw";
                else
                    topicObj.objects.language = "cn";

                topicObj.objects.lock_password = lock_password;
                topicObj.objects.password_enable = password_enable;
                topicObj.objects.universal_password = universal_password;


                if (TimeFormat == (int)GateWayCommon.HourSystems.Type12H)
                    topicObj.objects.time_format = "12H";
                else
                    topicObj.objects.time_format = "24H";

                // If DateFormat matches none of the three settings, date_format stays null and is
                // sent that way.
                if (DateFormat == (int)GateWayCommon.DateFormatSetting.yyyy_mm_dd)
                    topicObj.objects.date_format = "yyyy/mm/dd";
                else if (DateFormat == (int)GateWayCommon.DateFormatSetting.dd_mm_yyyy)
                    topicObj.objects.date_format = "dd/mm/yyyy";
                else if (DateFormat == (int)GateWayCommon.DateFormatSetting.mm_dd_yyyy)
                    topicObj.objects.date_format = "mm/dd/yyyy";


                topicObj.objects.back_light = BackBrightness;

                topicObj.id = GateWayCommon.getMessageID();
                topicObj.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
                string strResponse = null;
                // The dirty flags are cleared only after a successful send, so a failed save
                // leaves them set and the next call sends again.
                if (!KNXUDP.FinalTcpSendArray(ref strResponse, myGateway.tcpClient, topicObj, topicObj.id, editGatewayBasicTopic, myGateway, true))
                    return false;
                else
                {
                    isSavePanelBrightness = false;
                    isSaveTimeAndDate = false;
                    isSaveFZLanguageChoose = false;
                    CommonFunction.TimeBetwnNext(50, this); //等待，等待一下控制器处理
                }
            }
            return true;
        }


        /// <summary>
        /// 复制网关IP给自己的IP
        /// </summary>
        void SetGatewayIP()
        {
            // Copies only when DeviceIP is non-empty and differs from the gateway's connect
            // address; the address goes into DeviceIP, IPAddressForConnectTmp and
            // objects.ip_address, so all three agree before SearchGatewayAfterChangeIP runs.
            if (DeviceIP != null && DeviceIP != "" && myGateway.IPAddressForConnectTmp != DeviceIP)//保证已经连接到设备
            {
                myGateway.DeviceIP = DeviceIP;
                myGateway.IPAddressForConnectTmp = DeviceIP;
                myGateway.objects.ip_address = DeviceIP;
            }
        }

        public void SysGatewayMac()
        {
            // Fills the gateway MAC only while it is still empty, so an existing gateway MAC is
            // never overwritten. objects.device_mac gets the value with commas and periods
            // removed, so "AA.BB,CC" becomes "AABBCC", while myGateway.MAC keeps the original
            // text.
            if (MAC != null && MAC != "" && (myGateway.MAC == null || myGateway.MAC == ""))
            {
                myGateway.objects.device_mac = MAC.Replace(",", "").Replace(".", "");
                myGateway.MAC = MAC;
            }
        }


        /// <summary>
        /// 设置语音控制面板的默认设置
        /// </summary>
        public void ReadSpeechControlPanelDefaulConfig()
        {
            // Fills the gateway's network defaults locally; nothing is sent to the device here,
            // and the flags are set as the string "false", not as booleans.
            myGateway.objects.ip_address = "192.168.10.250";
            myGateway.objects.ip_gateway = "192.168.10.1";
            myGateway.objects.ip_mac = "48.44.4C.55.55.55";
            myGateway.objects.netmask = "255.255.255.0";
            myGateway.objects.dns1 = "114.114.114.114";
            myGateway.objects.dns2 = "114.114.114.114";
            myGateway.objects.remote = "false";
            myGateway.objects.master = "false";
            myGateway.objects.isLocalEncrypt = "false";
            myGateway.objects.spkType = "new";


            // Panel defaults are brightness 100, cn language and dd/mm/yyyy dates; TimeFormat is
            // left as it is.
            BackBrightness = 100;
            FZLanguageChoose = (int)GateWayCommon.ChSettings.cn;
            DateFormat = (int)GateWayCommon.DateFormatSetting.dd_mm_yyyy;
        }


        /// <summary>
        /// 读取语音控制面板硬件配置
        /// </summary>
        /// <param name="PageIndex">控制读取哪一页的参数，默认是读取全部参数</param>
        /// <returns></returns>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            // The IP copy and gateway search run for every page, before any read.
            SetGatewayIP();  //在搜索前，先把设备的IP赋予网关，保证能够搜索到
            myGateway.SearchGatewayAfterChangeIP();
            // Gateway info is read first, then the panel's own basic settings; a failure in either
            // aborts the whole read with false.
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.PanelBasic)
            {
                if (!myGateway.GetGateWayInfoP2P())                           //获取网关基本信息
                    return false;
                OnProcess(1);
                if (!ReadSpeechControlPanelBasicInfo())                      //获取网关基本信息
                    return false;
                OnProcess(2);
            }
            OnProcess(10);
            // The oid list is read for the function and scene pages but not for the basic page,
            // while the sid list below is read for all four page choices.
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.LinkGatewayFunction || PageIndex == DeviceReadPageDefine.LinkGatewaySecen)
            {
                if (!myGateway.ReadOidDeviceList())                          //获取所有已经配置的设备
                    return false;
            }

            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.LinkGatewayFunction || PageIndex == DeviceReadPageDefine.PanelBasic || PageIndex == DeviceReadPageDefine.LinkGatewaySecen)
            {
                OnProcess(11);
                if (!myGateway.ReadSidDeviceList())                          //获取所有已经配置的设备
                    return false;
                OnProcess(12);
            }


            OnProcess(20);
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.LinkGatewayFunction || PageIndex == DeviceReadPageDefine.LinkGatewaySecen)//读取单个功能设的属性和
            {
                // One attribute request is sent per sid. Progress is 20 + i*10/count with integer
                // division, so with 4 sids, i = 2 reports 25. An empty list skips the loop, so
                // there is no division by zero.
                for (int i = 0; i < myGateway.SidLists.objects.Count; i++)
                {
                    if (!myGateway.getFunctionAttributeWithSid(new List<string> { myGateway.SidLists.objects[i].sid }))
                        return false;
                    OnProcess(20 + i * 10 / myGateway.SidLists.objects.Count);
                }
            }

            OnProcess(30);
            if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.LinkGatewaySecen)
            {
                // Scene targets are read one scene at a time after the list; with 3 scenes, i = 2
                // reports 31 + 2*9/3 = 37.
                if (!myGateway.ReadSceneListWithTopic()) //读取场景
                    return false;
                OnProcess(31);
                for (int i = 0; i < myGateway.SceneLists.objects.Count; i++)
                {
                    if (!myGateway.readOneSceneTargetWithSid(myGateway.SceneLists.objects[i].sid))///读取场景的Target
                        return false;
                    OnProcess(31 + i * 9 / myGateway.SceneLists.objects.Count);
                }
            }
            OnProcess(40);
            OnProcess(100);
            // Records the page as read only once; AllInfo is never added, and duplicates are
            // skipped.
            if (PageIndex!= DeviceReadPageDefine.AllInfo && !ReadedPages.Contains((int)PageIndex)) ReadedPages.Add((int)PageIndex);
            return true;
        }

        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)   //保存硬件配置
        {
            // As in ReadDeviceConfig, the gateway address is aligned and searched before anything
            // is sent.
            SetGatewayIP();  //在搜索前，先把设备的IP赋予网关，保证能够搜索到
            myGateway.SearchGatewayAfterChangeIP();


            // Basic settings go first; a failure stops the save before any list is touched.
            if (!SaveSpeechControlPanelBasicInfo(PageIndex))
                return false;
            OnProcess(1);

            OnProcess(10);
            //1、下发新的oid列表
            //2、下发新功能列表    如果新设了，那一定要先下发oid列表
            if (PageIndex == DeviceReadPageDefine.AllInfo || myGateway.SidLists.objects.Where(p => p.isDeleteSidInfo || p.isSaveInfo || p.isNewAddSid).Count() > 0)
            {
                //因为处理增加sid比较复杂，所以暂时将oid列表单独处理
                if (myGateway.OidLists.objects.Count > 0)
                {
                    // Scans oids from last to first and keeps each oid that some non-deleted sid
                    // contains as a substring, so the list sent by AddOidList comes out in reverse
                    // order and leaves out oids with no live sid. This runs before the sid step,
                    // as the note above requires.
                    List<oidObject> oidListtmp = new List<oidObject>();
                    for (int i = myGateway.OidLists.objects.Count - 1; i >= 0; i--)
                    {
                        oidObject newDelObj = myGateway.OidLists.objects[i];
                        if (myGateway.SidLists.objects.Where(p => !p.isDeleteSidInfo && p.sid.Contains(newDelObj.oid)).Count() > 0)   //该oid对应sid还存在，则发送该oid
                        {
                            oidListtmp.Add(newDelObj);
                        }
                    }
                    // An empty filtered list sends nothing; a failed AddOidList aborts the save.
                    if (oidListtmp.Count > 0 && !myGateway.AddOidList(oidListtmp.ToList()))
                        return false;
                }

            }
            OnProcess(11);

            // Same condition as the oid step: runs on a full save or when any sid is flagged
            // deleted, changed or new.
            if (PageIndex == DeviceReadPageDefine.AllInfo || myGateway.SidLists.objects.Where(p => p.isDeleteSidInfo || p.isSaveInfo || p.isNewAddSid).Count() > 0)
            {
                //发送增加或删除的功能
                List<sidObject> newDelObj = new List<sidObject>();
                // Sids flagged for deletion are collected and sent in one DeleteSid call; they
                // leave the local list here only if that call succeeds.
                for (int i = 0; i < myGateway.SidLists.objects.Count; i++)
                {
                    sidObject obj = myGateway.SidLists.objects[i];
                    if (obj.isDeleteSidInfo)
                    {
                        newDelObj.Add(obj);
                    }
                }
                if (newDelObj.Count > 0)
                {
                    if (myGateway.DeleteSid(newDelObj))
                    {
                        //把发送成功的删除
                        newDelObj.ForEach(p => myGateway.SidLists.objects.Remove(p));
                    }
                }
                //下面的循环主要防止处理失败时，（一些功能发送成功，一些失败）,导致功能设备无法全部发送成功
                for (int i = myGateway.SidLists.objects.Count - 1; i >= 0; i--)
                {
                    // Walking backward lets Remove run without skipping entries; any deleted sid
                    // still present, for example after a failed DeleteSid, is dropped here so the
                    // add below does not send it again.
                    sidObject obj = myGateway.SidLists.objects[i];
                    if (obj.isDeleteSidInfo)
                        myGateway.SidLists.objects.Remove(obj);
                }


                if (myGateway.SidLists.objects.Count > 0)
                {
                    // Sends a copy of the whole remaining sid list, not just new or changed
                    // entries; a failure returns false and leaves the new and save flags set.
                    if (!myGateway.AddSidFunctionList(myGateway.SidLists.objects.ToList()))
                        return false;
                    //这个处理很重要，如果不处理在不刷新读取的情况下，保存后数据会乱！！！
                    for (int i = myGateway.SidLists.objects.Count - 1; i >= 0; i--)
                    {
                        // Clearing these flags after a successful send keeps the next save from
                        // treating the same sids as pending.
                        sidObject obj = myGateway.SidLists.objects[i];
                        obj.isNewAddSid = false;
                        obj.isSaveInfo = false;
                    }
                }
                OnProcess(12);

                // After the function list is sent, this sync request asks the panel to report the
                // current function states.
                if (!AynFunctionAttributeToSpeechControlPanel())  //下发完新的功能后，要上传当前功能的状态
                    return false;
            }
            OnProcess(13);

            OnProcess(20);
            // The scene step runs on a full save or when any scene is flagged saved, new or
            // deleted.
            if (PageIndex == DeviceReadPageDefine.AllInfo || myGateway.SceneLists.objects.Where(p => p.isSaveInfo || p.isAndNewScene || p.isDelete).Count() > 0)
            {
                //如果保存所有数据，则重新读取一下找到以前没有
                if (PageIndex == DeviceReadPageDefine.AllInfo)
                {
                    // The flag is raised only for the duration of this re-read; afterwards any
                    // scenes gathered in SpeechPanelSceneListForDelete are deleted on the device,
                    // and the list is cleared so they are not deleted twice.
                    myGateway.isReadSpeechPanelSceneList = true;
                    myGateway.ReadSceneListWithTopic();//找到以前有，现在没有的场景，将其删除
                    //2.2. 	设备返回到读取场景列表完成后，与需要操作的场景列表进行比较，需要和已经不存在的场景删除
                    myGateway.isReadSpeechPanelSceneList = false;
                    if (myGateway.SpeechPanelSceneListForDelete != null && myGateway.SpeechPanelSceneListForDelete.Count > 0)
                    {
                        myGateway.DeleteScne(myGateway.SpeechPanelSceneListForDelete);
                        myGateway.SpeechPanelSceneListForDelete.Clear();
                    }
                }
                // The scene list is saved next; a failure aborts before the scene sync request is
                // sent.
                if (!myGateway.SaveGateWaySceneInfoForSpeechPanel(PageIndex))
                    return false;
                OnProcess(21);

                //发送场景成功后，网关处理完毕后，要告诉前面有了变化
                if (!AynSceneToSpeechControlPanel())
                    return false;
                OnProcess(31);
            }

            OnProcess(35);
            OnProcess(100);

            // Reached only when every step above passed; any early false return leaves
            // isDeviceInfoChanged set.
            isDeviceInfoChanged = false;
            return true;
        }
    }
    /// <summary>
    /// 关联了HDL语音控制面板的设备种类
    /// </summary>
    [Serializable]
    public class SpeechControlPanelDeviceTypeList
    {
        /// <summary>
        /// static readonly fixes the array reference, but code holding the array can still change
        /// its elements.
        /// </summary>
        public static readonly int[] RENVETOSpeechControlPanelDeviceTypeList = new int[]
       {
            2212,//RENVETO-HP002-GW四键语音控制面板
            58042,//SPK8002A-GW语音网关
       };

        /// <summary>
        /// Empty constructor; the only member is static.
        /// </summary>
        public SpeechControlPanelDeviceTypeList()
        {
        }
    }
}
