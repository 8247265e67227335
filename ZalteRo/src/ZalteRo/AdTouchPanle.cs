/*
 * Holds a touch panel's backup (panel info, grouped target lists, background and logo images) and
 * moves it to and from the panel over HTTP on port 6001 at DevicestrIP. readAdTouchPanleInfo
 * fetches GetConfig, GetImage and, except for Australia-panel types, GetLogo. It rebuilds rcuinfo,
 * objects, background and logo from the JSON, replacing nulls and filling in defaults.
 * saveAdTouchPanleInfo maps the same state to the ForUpload classes, writes each JSON to a file
 * under the startup folder, and posts UploadImage, UploadLogo and UploadConfig in that order. Both
 * report progress on CsConst.calculationWorker while it is busy, and return false on the first
 * missing reply or any exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Web;
using System.Web.Script.Serialization;          //JavaScriptSerializer
using System.Runtime.Serialization.Formatters.Binary;
using Newtonsoft.Json;       // LINQ to JSON

namespace ZalteRo
{
    //AD触摸面板--------------
    [Serializable]
    public class AdTouchPanle : RenvetoDeviceBackupAndRestore
    {
        public int DIndex;                  //面板在网关里的索引，用于定位面板 add 2015-2-14 
        public string strName;              //AD面板名称  2015-4-10

        /// <summary>
        /// MemberwiseClone copies only references for reference fields. The clone therefore shares
        /// rcuinfo, logo, background, objects and MyRead2UpFlags with this panel, and a change made
        /// through either one shows in both.
        /// </summary>
        public AdTouchPanle Clone()  //克隆方法
        {
            AdTouchPanle obj = (AdTouchPanle)this.MemberwiseClone();
            return obj;
        }
        public void ReadDefaultInfo()
        {
        }
        /// <summary>
        /// Number of target lists per scene, used by read, save and the default scenes. SceneParam
        /// creates Targets with 4 slots, and readAdTouchPanleInfo writes par.Targets[c] for every c
        /// below iMaxCycle, so the value must not go above 4.
        /// </summary>
        public int iMaxCycle = 4;

         //单体实例
        public RucInfo rcuinfo = new RucInfo();            //面板信息
        /// <summary>
        /// logo and background share the BackgroundImage shape but are read and uploaded through
        /// separate requests.
        /// </summary>
        public BackgroundImage logo = new BackgroundImage();        //背景图片
        public BackgroundImage background = new BackgroundImage();        //背景图片
        public  List<ParamObject> objects = new List<ParamObject>();//生成的文件数据  //已读
        //操作标识
        public bool[] MyRead2UpFlags = new bool[20];

        /// <summary>
        /// One image as a Base64 string with its width and height. img decodes the string on every
        /// get, giving a new Image each time, and returns null for null or empty text. ID is not
        /// uploaded; readAdTouchPanleInfo sets it to the entry's position in the panel's list.
        /// </summary>
        [Serializable]
        public class ImageInfo
        {

            public ImageInfo clone()  //克隆方法
            {
                ImageInfo obj = (ImageInfo)this.MemberwiseClone();
                return obj;
            }
            private int _width = 0;
            private int _height = 0;

            /// <summary>
            /// Holds the Base64 text exchanged with the panel. Entries whose text is null or empty
            /// are dropped on read.
            /// </summary>
            public string image { get { return _image; } set { _image = value; } }
            public System.Drawing.Image img
            {
                get
                {
                    if (_image == null || _image == "")
                        return null;
                    else
                    {
                        return Base64Helper.Base64StringToImage(_image);
                    }
                }
            }//图片                                                      
            public int width { get { return _width; } set { _width = value; } }       //图片宽
            public int height { get { return _height; } set { _height = value; } }    //图片高
            public int ID = 0; // ad 界面图片ID
            private string _image = "";      //图片
        }
        [Serializable ]
        public class BackgroundImage
        {
           
            public int type { get { if (ADTouchPanleDeviceType.HDLchengduWallappDeviceType.Contains(DeviceType)) { return 1; } else return _type; } set { _type = value; } }                                        //0:使用标准背景 1:自定义
            public int DeviceType { get; set; }
            private int _type = 0;                                        //0:使用标准背景 1:自定义

            public List<ImageInfo> imgaelist = new List<ImageInfo>();    //图片数据
        }
        [Serializable]
        public class RucInfo
        {
          
            public RucInfo clone()  //克隆方法
            {
                RucInfo obj = (RucInfo)this.MemberwiseClone();
                return obj;
            }
            private string _ip = "127.0.0.1";                                     //IP网关地址
            private int _port = 6006;                                             //网关端口
            public string ip { get { return _ip; } set { _ip = value; } }                                     //IP网关地址
            public int port { get { return _port; } set { _port = value; } }                                             //网关端口
            public byte subnetid { get { return _subnetid; } set { _subnetid = value; } }
            public byte deviceid { get { return _deviceid; } set { _deviceid = value; } }
            private string _remark = "";                                          //面板的设备名称
            public string remark { get { return _remark; } set { _remark = value; } }                                          //面板的设备名称
            byte _subnetid ;
            byte _deviceid;
            /// <summary>
            /// The setter stores the given list itself, so after a read services is the same List
            /// object as the deserialized reply's.
            /// </summary>
            private List<byte> _services = new List<byte> { 0x00, 0x00, 0x00, 0x00 };
            public List<Byte> services { get { return _services; } set { _services = value; } }                                //面板的服务(待定义)  //服务： 01：消防
            ///tcp管理员 密码
            private string _lockPassword = "";
            public string lockPassword
            {
                get { return _lockPassword; }
                set { _lockPassword = value; }
            }
            private string _lockScene ="";
            public string lockScene
            {
                get { return _lockScene; }
                set { _lockScene = value; }
            }

            private byte _language = 0;      //语言 0:中文；1:英文
            public byte language { get { return _language; } set { _language = value; } }                       //语言类型
            private string _activeCode = "";
            public string activeCode {
                get { return _activeCode; }
                set { _activeCode = value; }
            }
            private bool _enableFaceDetect = true;
            public bool enableFaceDetect
            {
                get { return _enableFaceDetect; }
                set { _enableFaceDetect = value; }
            }
            private bool _enableDoorBell = true;
            public bool enableDoorBell
            {
                get { return _enableDoorBell; }
                set { _enableDoorBell = value; }
            }
          private  int _timeZone = 0;
            public int timeZone
            {
                get { return _timeZone; }
                set { _timeZone = value; }
            }
            private string _time = "";
            public string time
            {
                get { return _time; }
                set { _time = value; }
            }
            private  bool _isReboot = false;
            public bool isReboot
            {
                get { return _isReboot; }
                set { _isReboot = value; }
            }
        }
        [Serializable]
        public class ParamObject
        {
            public ParamObject Clone()  //克隆方法
            {
                ParamObject obj = (ParamObject)this.MemberwiseClone();
                return obj;
            }
            public List<DeviceParam> light = new List<DeviceParam>();         //灯
            public List<DeviceParam> curtain = new List<DeviceParam>();       //窗帘
            public List<DeviceParam> ac = new List<DeviceParam>();            //空调
            public List<DeviceParam> music = new List<DeviceParam>();         //音乐
            public List<SceneParam> scene = new List<SceneParam>();           //情景
            public LockParam doorlock = new LockParam();//门锁
            public List<DeviceParam> fan = new List<DeviceParam>();//风机
            public List<RoomParam> room = new List<RoomParam>();           //房间
        }

        [Serializable]
        public class DeviceParam
        {
            public DeviceParam()
            {
            }
            /// <summary>
            /// Builds an entry from address, channel and label. englishremark, type, icon index and
            /// IP keep their defaults.
            /// </summary>
            public DeviceParam(byte bytsubnetid, byte bytdeviceid, Int32 intchannel, string strremark)
            {
                this.subnetid = bytsubnetid;
                this.deviceid = bytdeviceid;
                this.channel = intchannel;
                this.remark = strremark;
            }

            public DeviceParam Clone()  //克隆方法
            {
                DeviceParam obj = (DeviceParam)this.MemberwiseClone();
                return obj;
            }
            private byte _subnetid;          //subnet id
            private byte _deviceid;          //device id
            private int _channel;             //channel no.
            public int ADPanelEnum = 255;      //UI界面枚举
            private byte _type;//音乐标志
            private string _remark = "";   //备注
            private string _englishremark = ""; //英文备注
            private byte _imageIndex;//备注给的图标
            private string _ip = "0.0.0.0";//ip
            /// <summary>
            /// roomguid starts as null, unlike the labels. It stays null after a read when the
            /// reply has none.
            /// </summary>
            private string _roomguid = null;

            public byte subnetid
            {
                get { return _subnetid; }
                set
                {
                    try
                    {
                        _subnetid = value;
                    }
                    catch
                    {
                        _subnetid = 255;
                    }
                }
            }                                         //subnet id
            public byte deviceid
            {
                get { return _deviceid; }
                set
                {
                    try
                    {
                        _deviceid = value;
                    }
                    catch
                    {
                        _deviceid = 255;
                    }
                }
            }                                        //device id
            public int channel
            {
                get { return _channel; }
                set
                {
                    try
                    {
                        _channel = value;
                    }
                    catch
                    {
                        _channel = 255;
                    }
                }
            }                                             //channel no.
            public string remark
            {
                get { return _remark; }
                set { _remark = value; }
            }        //备注
            public string englishremark
            {
                get { return _englishremark; }
                set { _englishremark = value; }
            }    //英文备注
            public byte type
            {
                get
                {
                    return _type;
                }
                set
                {
                    _type = value;
                }
            }
            public byte imageIndex
            {
                get { return _imageIndex; }
                set { _imageIndex = value; }
            }
            /// <summary>
            /// The stored IP is returned only when type is 1, and every other type reads "N/A".
            /// JSON written from this object therefore carries "N/A" for those entries even when an
            /// address was set.
            /// </summary>
            public string ip
            {
                get {
                    if (type == 1)
                        return _ip;
                    else return "N/A";
                }
                set { _ip = value; }
            }

            public string roomguid
            {
                get
                {
                    return _roomguid;
                }

                set
                {
                    _roomguid = value;
                }
            }

            /// <summary>
            /// Loads Icon\delete.png from the startup folder on every get, copies it into memory
            /// and then closes the file, so the Image does not hold the file open. The MemoryStream
            /// stays open because an Image built by FromStream reads from its stream for its whole
            /// life. A missing file makes the getter throw.
            /// </summary>
            public System.Drawing.Image DeleteColumn
            {

                get
                {
                    FileStream fs = new FileStream(System.Windows.Forms.Application.StartupPath + "\\Icon\\delete.png", System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    var memStream = new MemoryStream();
                    fs.CopyTo(memStream);
                    memStream.Position = 0;
                    System.Drawing.Image image = System.Drawing.Image.FromStream(memStream);
                    fs.Close();
                    return image;
                }
            }
        }

        [Serializable]
        public class RoomParam
        {
            public RoomParam Clone()  //克隆方法
            {
                RoomParam obj = (RoomParam)this.MemberwiseClone();
                return obj;
            }

            string _remark = "";     //场景备注

            public string remark
            {
                get
                {
                    return _remark;
                }

                set
                {
                    _remark = value;
                }
            }
            public byte roomOrderIndex { get; set; }//节点值
            public string roomguid{ get; set; }//不会被修改值给ac
        }
        [Serializable]
        public class SceneParam           //UI界面保持的数据
        {
            public SceneParam Clone()  //克隆方法
            {
                SceneParam obj = (SceneParam)this.MemberwiseClone();
                return obj;
            }
            string _remark = "";     //场景备注
            string _SceneEnglishremark = "";     //英文场景备注
            public string remark
            {
                get
                {
                    return _remark;
                }

                set
                {
                    _remark = value;
                }
            }
            public string SceneEnglishremark
            {
                get
                {
                    return _SceneEnglishremark;
                }

                set
                {
                    _SceneEnglishremark = value;
                }
            }
            /// <summary>
            /// Four slots, each null until filled. Slot c is the c-th target list, and iMaxCycle of
            /// them are read and sent.
            /// </summary>
            public List<UVCMD.ControlTargets>[] Targets = new List<UVCMD.ControlTargets>[4];    //场景第一动作命令
            private byte _SceneImageIndex ;
            public byte SceneImageIndex
            {
                get
                {
                    return _SceneImageIndex;
                }

                set
                {
                    _SceneImageIndex = value;
                }
            }

        }
        [Serializable]
        public class LockParam
        {
            public LockParam Clone()  //克隆方法
            {
                LockParam obj = (LockParam)this.MemberwiseClone();
                return obj;
            }
            private byte _Locktype = 0;
            private string _LockPwd = "";
            public byte Locktype
            {
                get
                {
                    return _Locktype;
                }
                set
                {
                    _Locktype = value;
                }
            }
            public string LockPwd
            {
                get
                {
                    return _LockPwd;
                }
                set
                {
                    _LockPwd = value;
                }
            }
            public List<UVCMD.ControlTargets> Targets = new List<UVCMD.ControlTargets>();    //场景第一动作命令
        }

        /// <summary>
        /// Reads the panel's backup into this object in three HTTP calls: GetConfig, GetImage and,
        /// unless DeviceType is in the Australia-panel list, GetLogo. rcuinfo and objects are
        /// replaced as soon as the config reply is parsed, so a false result from a later step
        /// leaves the new config next to the old images. An empty reply, a missing rcuinfo, objects
        /// or image set, or any exception returns false; only a run through every step returns
        /// true. The DeviceType argument drives the Australia checks, while the other type checks
        /// use intDeviceType.
        /// </summary>
        public bool readAdTouchPanleInfo(Int32 DeviceType)
        {
            bool result = true ;
          try
            {
                //1.0 读入
                string url = String.Format("http://{0}:6001/?Command=GetConfig", DevicestrIP);
                // A null or empty reply is treated as no backup on the panel and is handled in the
                // else branch below.
                string result1 = HTTPTransfer.PostMoths(url,null);
                // Progress runs 50 after the config request, 60 after panel info, 70 after
                // objects, 80 after each image request, then 90 and 100 at the end. Each report is
                // skipped when the worker is null or not busy.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy )
                    CsConst.calculationWorker.ReportProgress(50);
                if (result1 != null && result1 != "")
                {
                    JavaScriptSerializer json = new JavaScriptSerializer();
                    // JavaScriptSerializer binds the reply to a whole AdTouchPanle. Only its
                    // rcuinfo and objects are read, and either may be null when the JSON lacks it.
                    AdTouchPanle config = json.Deserialize<AdTouchPanle>(result1);
                    /////////////////读取面板信息/////////////////////
                    if (config.rcuinfo != null)
                    {
                        // A fresh RucInfo is filled field by field, so any setting not copied here
                        // is reset to its default rather than kept from before.
                        rcuinfo = new RucInfo();
                        rcuinfo.subnetid = config.rcuinfo.subnetid;
                        rcuinfo.deviceid = config.rcuinfo.deviceid;
                        rcuinfo.remark = config.rcuinfo.remark;
                        // Fields the JSON omits already hold RucInfo defaults on the deserialized
                        // object, so those defaults are what get copied.
                        rcuinfo.ip = config.rcuinfo.ip;
                        rcuinfo.port = config.rcuinfo.port;
                        rcuinfo.services = config.rcuinfo.services;
                        rcuinfo.lockPassword = config.rcuinfo.lockPassword;
                        rcuinfo.lockScene = config.rcuinfo.lockScene;
                        rcuinfo.enableFaceDetect = config.rcuinfo.enableFaceDetect;
                        rcuinfo.enableDoorBell = config.rcuinfo.enableDoorBell;
                        rcuinfo.activeCode = config.rcuinfo.activeCode;
                        rcuinfo.timeZone = config.rcuinfo.timeZone;
                        // time and isReboot are taken only for types in the timer-restart list.
                        // For other types they keep the defaults "" and false.
                        if (ADTouchPanleDeviceType.HDLS57WithTimerReStartFunction.Contains(intDeviceType))
                        {
                            rcuinfo.isReboot = config.rcuinfo.isReboot;
                            rcuinfo.time = config.rcuinfo.time; ;
                        }
                    }
                    else
                        return false;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    {
                        CsConst.calculationWorker.ReportProgress(60);
                    }
                    ////////////////读取对象列表///////////////////////////
                    if (config.objects != null)
                    {
                        // objects is replaced by a new list, so groups from an earlier read are
                        // dropped, not merged.
                        objects = new List<ParamObject>();
                        for (int i = 0; i < config.objects.Count; i++)
                        {
                            ParamObject paramObject = config.objects[i];
                            // paramObject2 starts with empty lists, so a kind missing from the
                            // reply ends up empty rather than null.
                            ParamObject paramObject2 = new ParamObject();
                            ////////灯/////////////////
                            if (paramObject.light != null)
                            {
                                paramObject2.light = new List<DeviceParam>();
                                for (int j = 0; j < paramObject.light.Count; j++)
                                {
                                    // Null labels are replaced on the deserialized entry before it
                                    // is cloned, so the copy always holds "" instead of null.
                                    if (paramObject.light[j].remark == null)
                                        paramObject.light[j].remark = "";
                                    if (paramObject.light[j].englishremark == null)
                                        paramObject.light[j].englishremark = "";

                                    paramObject2.light.Add(paramObject.light[j].Clone());
                                }
                            }

                            ////////风机/////////////////
                            if (paramObject.fan != null)
                            {
                                // Fans, air conditioners and curtains are handled exactly like
                                // lights.
                                paramObject2.fan = new List<DeviceParam>();
                                for (int j = 0; j < paramObject.fan.Count; j++)
                                {
                                    if (paramObject.fan[j].remark == null)
                                        paramObject.fan[j].remark = "";
                                    if (paramObject.fan[j].englishremark == null)
                                        paramObject.fan[j].englishremark = "";

                                    paramObject2.fan.Add(paramObject.fan[j].Clone());
                                }
                            }
                            ////////空调/////////////////
                            if (paramObject.ac != null)
                            {
                                paramObject2.ac = new List<DeviceParam>();
                                for (int j = 0; j < paramObject.ac.Count; j++)
                                {
                                    if (paramObject.ac[j].remark == null)
                                        paramObject.ac[j].remark = "";
                                    if (paramObject.ac[j].englishremark == null)
                                        paramObject.ac[j].englishremark = "";

                                    paramObject2.ac.Add(paramObject.ac[j].Clone());
                                }
                            }
							////////窗帘/////////////////
                            if (paramObject.curtain != null)
                            {
                                paramObject2.curtain = new List<DeviceParam>();
                                for (int j = 0; j < paramObject.curtain.Count; j++)
                                {
                                    if (paramObject.curtain[j].remark == null)
                                        paramObject.curtain[j].remark = "";
                                    if (paramObject.curtain[j].englishremark == null)
                                        paramObject.curtain[j].englishremark = "";

                                    paramObject2.curtain.Add(paramObject.curtain[j].Clone());
                                }
                            }
							////////音乐/////////////////
                            if (paramObject.music != null)
                            {
                                paramObject2.music = new List<DeviceParam>();
                                for (int j = 0; j < paramObject.music.Count; j++)
                                {
                                    if (paramObject.music[j].remark == null)
                                        paramObject.music[j].remark = "";
                                    if (paramObject.music[j].englishremark == null)
                                        paramObject.music[j].englishremark = "";

                                    if ((paramObject.music[j].ip == null || paramObject.music[j].ip == "") || (paramObject.music[j].ip == "N/A"))
                                        paramObject.music[j].ip = "0.0.0.0";
                                    paramObject2.music.Add(paramObject.music[j].Clone());

                                }
                            }

                            ////////情景/////////////////
                            if (paramObject.scene != null)
                            {
                                paramObject2.scene = new List<SceneParam>();
                                for (int j = 0; j < paramObject.scene.Count; j++)
                                {
                                    if (paramObject.scene[j].remark == null)
                                        paramObject.scene[j].remark = "";
                                    if (paramObject.scene[j].SceneEnglishremark == null)
                                        paramObject.scene[j].SceneEnglishremark = "";
                                    // A scene without Targets gets an empty 4-slot array, so the
                                    // loop below can index it.
                                    if (paramObject.scene[j].Targets == null)
                                        paramObject.scene[j].Targets = new List<UVCMD.ControlTargets>[4];

                                    // Scenes are rebuilt instead of cloned, because a
                                    // MemberwiseClone would share the Targets array. A new
                                    // SceneParam is made and each target is copied with its own
                                    // Clone.
                                    SceneParam par = new SceneParam();
                                    par.remark = paramObject.scene[j].remark;
                                    par.SceneEnglishremark = paramObject.scene[j].SceneEnglishremark;
                                    // SceneImageIndex is kept only for the two scene-image type
                                    // lists; other types leave it at 0.
                                    if (ADTouchPanleDeviceType.HDLchengduWallappDeviceType.Contains(intDeviceType) ||
                                        ADTouchPanleDeviceType.RENVETOStanderVersionWithImangeDeviceType.Contains(intDeviceType))
                                    {
                                        par.SceneImageIndex = paramObject.scene[j].SceneImageIndex;
                                    }
                                    // Every slot below iMaxCycle gets a list, and source slots
                                    // that are null or past the end of a shorter array stay empty.
                                    // With a source array of length 2 and iMaxCycle 4, slots 2 and
                                    // 3 become empty lists.
                                    for (int c = 0; c < iMaxCycle; c++)
                                    {
                                        par.Targets[c] = new List<UVCMD.ControlTargets>();
                                        if (c >= paramObject.scene[j].Targets.Length || paramObject.scene[j].Targets[c] == null)
                                            continue;
                                        for (int i1 = 0; i1 < paramObject.scene[j].Targets[c].Count; i1++)
                                            par.Targets[c].Add(paramObject.scene[j].Targets[c][i1].Clone());
                                    }
                                    paramObject2.scene.Add(par);
                                }
                            }
                            else
                            {
                                // When the reply has no scenes, Australia-panel types get the six
                                // default scenes and other types keep the empty list.
                                if (ADTouchPanleDeviceType.RENVETOAustraliaPanelDeviceType.Contains(DeviceType))
                                {
                                    paramObject2.scene = addDefaultScenesListWhenFirstLoadingAustraliaVersion();
                                }
                            }
                            // For room-setting types, a missing or empty room list is filled with
                            // four default rooms, ordered 0 to 3, each with a new GUID. They are
                            // added to the deserialized object and then cloned, so new GUIDs are
                            // made on every read that finds no rooms. For other types
                            // paramObject2.room stays empty.
                            if (ADTouchPanleDeviceType.RENVETOWallappWithRoomSettingDeviceType.Contains(intDeviceType))
                            {
                                if (paramObject.room != null)
                                {
                                    if (paramObject.room.Count <= 0)
                                    {
                                        //2.添加默认值
                                        RoomParam room1 = new RoomParam();
                                        room1.remark = "主卧";
                                        room1.roomguid = Guid.NewGuid().ToString();
                                        room1.roomOrderIndex = 0;
                                        paramObject.room.Add(room1);

                                        RoomParam room2 = new RoomParam();
                                        room2.remark = "次卧";
                                        room2.roomguid = Guid.NewGuid().ToString();
                                        room2.roomOrderIndex = 1;
                                        paramObject.room.Add(room2);

                                        RoomParam room3 = new RoomParam();
                                        room3.remark = "客厅";
                                        room3.roomguid = Guid.NewGuid().ToString();
                                        room3.roomOrderIndex = 2;
                                        paramObject.room.Add(room3);

                                        RoomParam room4 = new RoomParam();
                                        room4.remark = "餐厅";
                                        room4.roomguid = Guid.NewGuid().ToString();
                                        room4.roomOrderIndex = 3;
                                        paramObject.room.Add(room4);

                                    }
                                }
                                else
                                {


                                    //2.添加初始化
                                    paramObject.room = new List<RoomParam>();

                                    RoomParam room1 = new RoomParam();
                                    room1.remark = "主卧";
                                    room1.roomguid = Guid.NewGuid().ToString() ;
                                    room1.roomOrderIndex = 0;
                                    paramObject.room.Add(room1);

                                    RoomParam room2 = new RoomParam();
                                    room2.remark = "次卧";
                                    room2.roomguid = Guid.NewGuid().ToString() ;
                                    room2.roomOrderIndex = 1;
                                    paramObject.room.Add(room2);

                                    RoomParam room3 = new RoomParam();
                                    room3.remark = "客厅";
                                    room3.roomguid = Guid.NewGuid().ToString() ;
                                    room3.roomOrderIndex = 2;
                                    paramObject.room.Add(room3);

                                    RoomParam room4 = new RoomParam();
                                    room4.remark = "餐厅";
                                    room4.roomguid = Guid.NewGuid().ToString() ;
                                    room4.roomOrderIndex = 3;
                                    paramObject.room.Add(room4);
                                }

                                // Room entries hold only strings and a byte, so MemberwiseClone
                                // gives independent copies.
                                paramObject2.room = new List<RoomParam>();
                                for (int j = 0; j < paramObject.room.Count; j++)
                                {
                                    if (paramObject.room[j].remark == null)
                                        paramObject.room[j].remark = "";

                                    paramObject2.room.Add(paramObject.room[j].Clone());
                                }

                            }

                            // Groups are added in reply order, so objects[i] matches
                            // config.objects[i].
                            objects.Add(paramObject2);
                        }
                    }
                    else
                        return false;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                    {
                        CsConst.calculationWorker.ReportProgress(70);
                    }
                }
                else {
                    //没备份情况下也要实现默认设备为0初始化
                    if (ADTouchPanleDeviceType.RENVETOAustraliaPanelDeviceType.Contains(DeviceType))
                    {
                        objects = new List<ParamObject>();
                        ParamObject paramObject2 = new ParamObject();
                        paramObject2.scene = addDefaultScenesListWhenFirstLoadingAustraliaVersion();
                        objects.Add(paramObject2);
                    }
                    return false;
                }
                ///////////////读取背景图片/////////////////////
                url = String.Format("http://{0}:6001/?Command=GetImage", DevicestrIP);
                result1 = HTTPTransfer.PostMoths(url, null);
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                {
                    CsConst.calculationWorker.ReportProgress(80);
                }
                if (result1 != null && result1 != "")
                {
                    JavaScriptSerializer json = new JavaScriptSerializer();
                    // A reply that parses to null ends the read with false, the same as an empty
                    // reply.
                    BackgroundImage config = json.Deserialize<BackgroundImage>(result1);
                    /////////////////读取面板信息/////////////////////
                    if (config != null)
                    {
                        // background is replaced by a new object, so images from an earlier read
                        // are not kept.
                        background = new BackgroundImage();
                        background.imgaelist = new List<ImageInfo>();
                        background.type = config.type;
                        background.DeviceType = DeviceType;
                        if (config.imgaelist != null)
                        {
                            for (int i = 0; i < config.imgaelist.Count; i++)
                            {
                                ImageInfo obj = config.imgaelist[i];
                                // ID is the position in the reply and is set before empty entries
                                // are dropped, so gaps remain. A reply of [a, empty, c] keeps a
                                // with ID 0 and c with ID 2.
                                obj.ID = i;//0830
                                if (obj.image != null && obj.image != "")
                                {
                                    background.imgaelist.Add(obj.clone() );
                                }
                            }
                        }
                    }
                    else
                        return false;
                }
                else
                    return false;
               
                // Australia-panel types have no logo step, so logo keeps whatever it held before
                // the read.
                if (!ADTouchPanleDeviceType.RENVETOAustraliaPanelDeviceType.Contains(DeviceType))
                { 
                ///////////////读取Logo图片/////////////////////
                url = String.Format("http://{0}:6001/?Command=GetLogo", DevicestrIP);
                result1 = HTTPTransfer.PostMoths(url,null);
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                {
                    CsConst.calculationWorker.ReportProgress(80);
                }
                if (result1 != null && result1 != "")
                {
                    JavaScriptSerializer json = new JavaScriptSerializer();
                    BackgroundImage config = json.Deserialize<BackgroundImage>(result1);
                    /////////////////读取面板信息/////////////////////
                    if (config != null)
                    {
                        // logo is replaced the same way as background, but its DeviceType is not
                        // set, so its type getter sees 0.
                        logo = new BackgroundImage();
                        logo.imgaelist = new List<ImageInfo>();
                        logo.type = config.type;
                        if (config.imgaelist != null)
                        {
                            for (int i = 0; i < config.imgaelist.Count; i++)
                            {
                                ImageInfo obj = config.imgaelist[i];
                                // IDs follow the same numbering as the background: reply
                                // positions, with gaps left by dropped entries.
                                obj.ID = i;
                                if (obj.image != null && obj.image != "")
                                {
                                    logo.imgaelist.Add(obj.clone());
                                }
                            }
                        }
                    }
                    else
                        return false;
                }
                else
                    return false;
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                {
                    CsConst.calculationWorker.ReportProgress(90);
                }
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                {
                    CsConst.calculationWorker.ReportProgress(100);
                }
            }
            catch
            {
                // Any exception, for example malformed JSON in a reply, ends the read with false.
                // Fields already replaced stay replaced.
                result = false;
            }


            return result;
        }
        /// <summary>
        /// 因为情景命令存储相对固定，当施工新导入时添加默认情景列表
        /// </summary>
        public List<SceneParam> addDefaultScenesListWhenFirstLoadingAustraliaVersion()
        {
            try
            {
                //没有备份情况下，就添加情景初始化数量
                string[] strobjname = { "MASTER", "NIGHT", "BATHROOM", "SCENES", "READING", "DOORBELL" };
                List<SceneParam> scene = new List<SceneParam>();
                for (int i = 0; i < strobjname.Length; i++)
                {
                    SceneParam scene1 = new SceneParam();
                    scene1.remark = strobjname[i];
                    scene1.Targets = new List<UVCMD.ControlTargets>[iMaxCycle];
                    scene.Add(scene1);
                }
                return scene;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 更新配置文件
        /// </summary>
        public bool saveAdTouchPanleInfo()
        {
            bool result = true;
            try
            {
                ////1.0背景图片单独上传，避免图片太大导致配置文件无法上传
                BackgroundImageForUpload obj1 = new BackgroundImageForUpload();
                if (background != null)
                {
                    //"type": 1, {"type":0,"image":null}
                    obj1.type = background.type;
                    obj1.imagelist = new List<ImageInfoForUpload>();
                    if (background.imgaelist != null)
                    {
                        for (int i = 0; i < background.imgaelist.Count; i++)
                        {
                            // Only the image text and size are uploaded; the ID set during reading
                            // is not sent.
                            ImageInfoForUpload obj = new ImageInfoForUpload();
                            obj.image = background.imgaelist[i].image;
                            obj.width = background.imgaelist[i].width;
                            obj.height = background.imgaelist[i].height;
                            obj1.imagelist.Add(obj);
                        }
                    }
                    string url = String.Format("http://{0}:6001/?Command=UploadImage", DevicestrIP);
                    // Newtonsoft.Json runs with default settings here, so null properties are
                    // written out as null.
                    string data = JsonConvert.SerializeObject(obj1);
                    string path = System.Windows.Forms.Application.StartupPath + "\\AdtouchPanelJason\\image.json";
                    // The old file is deleted and recreated before writing, so the copy on disk
                    // matches exactly what is posted next.
                    if (File.Exists(path)) File.Delete(path);
                        FileStream fs = new FileStream(path, FileMode.Create);
                        fs.Close();
                        StreamWriter sr = new StreamWriter(path);
                        sr.Write(data);
                        sr.Close();
                        // If this post fails, false is returned before the logo or config is sent.
                        if (!HTTPTransfer.PostMothsApp(url, data)) return false;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(50);
                }
                ////1.0：澳洲际面板时Logo字段不需要。
                if (!ADTouchPanleDeviceType.RENVETOAustraliaPanelDeviceType.Contains(intDeviceType))
                {
                    obj1 = new BackgroundImageForUpload();
                    if (logo != null)
                    {
                        //"type": 1, {"type":0,"image":null}
                        obj1.type = logo.type;
                        obj1.imagelist = new List<ImageInfoForUpload>();
                        if (logo.imgaelist != null)
                        {
                            for (int i = 0; i < logo.imgaelist.Count; i++)
                            {
                                ImageInfoForUpload obj = new ImageInfoForUpload();
                                obj.image = logo.imgaelist[i].image;
                                obj.width = logo.imgaelist[i].width;
                                obj.height = logo.imgaelist[i].height;
                                obj1.imagelist.Add(obj);
                            }
                        }
                        string url = String.Format("http://{0}:6001/?Command=UploadLogo", DevicestrIP);
                        string data = JsonConvert.SerializeObject(obj1);
                        // The logo copy is stored as ImageAustralia.json, replacing the previous
                        // file.
                        string path = System.Windows.Forms.Application.StartupPath + "\\AdtouchPanelJason\\ImageAustralia.json";
                        if (File.Exists(path)) File.Delete(path);
                        FileStream fs = new FileStream(path, FileMode.Create);
                        fs.Close();
                        StreamWriter sr = new StreamWriter(path);
                        sr.Write(data);
                        sr.Close();
                        // If the logo post fails, the config is not sent.
                        if (!HTTPTransfer.PostMothsApp(url, data)) return false;
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(50);
                    }
                }
                // The upload config is built from scratch. If rcuinfo is null, the panel info goes
                // out as a new RucInfoForUpload with that class's own defaults.
                AdTouchPanleForUpload config = new AdTouchPanleForUpload();

                config.rcuinfo = new AdTouchPanleForUpload.RucInfoForUpload();
                config.objects = new List<AdTouchPanleForUpload.ParamObjectForUpload>();

                /////////////////写入面板信息/////////////////////
                if (rcuinfo != null)
                {
                    // language is sent as well, and time and isReboot only for timer-restart
                    // types.
                    config.rcuinfo.subnetid = rcuinfo.subnetid;
                    config.rcuinfo.deviceid = rcuinfo.deviceid;
                    config.rcuinfo.ip = rcuinfo.ip;
                    config.rcuinfo.port = rcuinfo.port;
                    config.rcuinfo.remark = rcuinfo.remark;
                    config.rcuinfo.services = rcuinfo.services;
                    config.rcuinfo.lockPassword = rcuinfo.lockPassword;
                    config.rcuinfo.lockScene = rcuinfo.lockScene;
                    config.rcuinfo.language = rcuinfo.language;
                    config.rcuinfo.enableFaceDetect = rcuinfo.enableFaceDetect;
                    config.rcuinfo.enableDoorBell = rcuinfo.enableDoorBell;
                    config.rcuinfo.activeCode = rcuinfo.activeCode;
                    config.rcuinfo.timeZone = rcuinfo.timeZone;
                    if (ADTouchPanleDeviceType.HDLS57WithTimerReStartFunction.Contains(intDeviceType))
                    {
                        config.rcuinfo.time = rcuinfo.time;
                        config.rcuinfo.isReboot = rcuinfo.isReboot;
                    }
                }
                ////////////////写入对象列表///////////////////////////
                if (objects != null)
                {

                    for (int i = 0; i < objects.Count; i++)
                    {
                        ParamObject paramObject = objects[i];
                        AdTouchPanleForUpload.ParamObjectForUpload paramObject2 = new AdTouchPanleForUpload.ParamObjectForUpload();
                        // Every kind starts as an empty list, so a null source list is sent as an
                        // empty array rather than null.
                        paramObject2.light = new List<AdTouchPanleForUpload.DeviceParamForUpload>();
                        paramObject2.fan = new List<AdTouchPanleForUpload.DeviceParamForUpload>();
                        paramObject2.ac = new List<AdTouchPanleForUpload.DeviceParamForUpload>();
                        paramObject2.curtain = new List<AdTouchPanleForUpload.DeviceParamForUpload>();
                        paramObject2.music = new List<AdTouchPanleForUpload.MusicParamForUpload>();
                        paramObject2.scene = new List<AdTouchPanleForUpload.SceneParamForUpload>();
                        ////////灯/////////////////
                        if (paramObject.light != null)
                        {
                            // The list is recreated here even though it was set above, so the
                            // earlier empty list matters only when the source is null.
                            paramObject2.light = new List<AdTouchPanleForUpload.DeviceParamForUpload>();
                            for (int j = 0; j < paramObject.light.Count; j++)
                            {
                                // Null labels are fixed on the live DeviceParam itself, not just
                                // on the upload copy.
                                if (paramObject.light[j].remark == null)
                                    paramObject.light[j].remark = "";
                                if (paramObject.light[j].englishremark == null)
                                    paramObject.light[j].englishremark = "";
                                AdTouchPanleForUpload.DeviceParamForUpload obj = new AdTouchPanleForUpload.DeviceParamForUpload();
                                obj.subnetid = paramObject.light[j].subnetid;
                                obj.deviceid = paramObject.light[j].deviceid;
                                obj.channel = paramObject.light[j].channel;
                                obj.remark = paramObject.light[j].remark;
                                obj.englishremark = paramObject.light[j].englishremark;
                                obj.type = paramObject.light[j].type;
                                // imageIndex is sent for lights and fans only. ac and curtain
                                // entries leave it at the upload class's default.
                                obj.imageIndex =paramObject.light[j].imageIndex;
                                // roomguid is copied only for room-setting types, and the same
                                // rule applies to fan, ac, curtain and music below.
                                if (ADTouchPanleDeviceType.RENVETOWallappWithRoomSettingDeviceType.Contains(intDeviceType))
                                {
                                    obj.roomguid = paramObject.light[j].roomguid;
                                }
                                paramObject2.light.Add(obj);
                            }
                        }
                        ////////风机/////////////////
                        if (paramObject.fan != null)
                        {
                            paramObject2.fan = new List<AdTouchPanleForUpload.DeviceParamForUpload>();
                            for (int j = 0; j < paramObject.fan.Count; j++)
                            {
                                if (paramObject.fan[j].remark == null)
                                    paramObject.fan[j].remark = "";
                                if (paramObject.fan[j].englishremark == null)
                                    paramObject.fan[j].englishremark = "";

                                AdTouchPanleForUpload.DeviceParamForUpload obj = new AdTouchPanleForUpload.DeviceParamForUpload();
                                obj.subnetid = paramObject.fan[j].subnetid;
                                obj.deviceid = paramObject.fan[j].deviceid;
                                obj.channel = paramObject.fan[j].channel;
                                obj.remark = paramObject.fan[j].remark;
                                obj.englishremark = paramObject.fan[j].englishremark;
                                obj.type = paramObject.fan[j].type;
                                obj.imageIndex = paramObject.fan[j].imageIndex;
                                //脏读ac修改为对应的位置
                                if (ADTouchPanleDeviceType.RENVETOWallappWithRoomSettingDeviceType.Contains(intDeviceType))
                                    obj.roomguid = paramObject.fan[j].roomguid;
                                paramObject2.fan.Add(obj);
                            }
                        }
                        ////////空调/////////////////
                        if (paramObject.ac != null)
                        {
                            paramObject2.ac = new List<AdTouchPanleForUpload.DeviceParamForUpload>();
                            for (int j = 0; j < paramObject.ac.Count; j++)
                            {
                                if (paramObject.ac[j].remark == null)
                                    paramObject.ac[j].remark = "";
                                if (paramObject.ac[j].englishremark == null)
                                    paramObject.ac[j].englishremark = "";

                                AdTouchPanleForUpload.DeviceParamForUpload obj = new AdTouchPanleForUpload.DeviceParamForUpload();
                                obj.subnetid = paramObject.ac[j].subnetid;
                                obj.deviceid = paramObject.ac[j].deviceid;
                                obj.channel = paramObject.ac[j].channel;
                                obj.remark = paramObject.ac[j].remark;
                                obj.englishremark = paramObject.ac[j].englishremark;
                                obj.type = paramObject.ac[j].type;
                                //脏读ac修改为对应的位置
                                if (ADTouchPanleDeviceType.RENVETOWallappWithRoomSettingDeviceType.Contains(intDeviceType))
                                    obj.roomguid = paramObject.ac[j].roomguid;
                                paramObject2.ac.Add(obj);
                            }
                        }
                        ////////窗帘/////////////////
                        if (paramObject.curtain != null)
                        {
                            paramObject2.curtain = new List<AdTouchPanleForUpload.DeviceParamForUpload>();
                            for (int j = 0; j < paramObject.curtain.Count; j++)
                            {
                                if (paramObject.curtain[j].remark == null)
                                    paramObject.curtain[j].remark = "";
                                if (paramObject.curtain[j].englishremark == null)
                                    paramObject.curtain[j].englishremark = "";

                                AdTouchPanleForUpload.DeviceParamForUpload obj = new AdTouchPanleForUpload.DeviceParamForUpload();
                                obj.subnetid = paramObject.curtain[j].subnetid;
                                obj.deviceid = paramObject.curtain[j].deviceid;
                                obj.channel = paramObject.curtain[j].channel;
                                obj.remark = paramObject.curtain[j].remark;
                                obj.englishremark = paramObject.curtain[j].englishremark;
                                obj.type = paramObject.curtain[j].type;
                                //脏读ac修改为对应的位置
                                if (ADTouchPanleDeviceType.RENVETOWallappWithRoomSettingDeviceType.Contains(intDeviceType))
                                    obj.roomguid = paramObject.curtain[j].roomguid;
                                paramObject2.curtain.Add(obj);
                            }
                        }
                        ////////音乐/////////////////
                        if (paramObject.music != null)
                        {
                            paramObject2.music = new List<AdTouchPanleForUpload.MusicParamForUpload>();
                            for (int j = 0; j < paramObject.music.Count; j++)
                            {
                                if (paramObject.music[j].remark == null)
                                    paramObject.music[j].remark = "";
                                if (paramObject.music[j].englishremark == null)
                                    paramObject.music[j].englishremark = "";
                                if (paramObject.music[j].ip == null || paramObject.music[j].ip == "")
                                    paramObject.music[j].ip = "0.0.0.0";

                                AdTouchPanleForUpload.MusicParamForUpload obj = new AdTouchPanleForUpload.MusicParamForUpload();
                                obj.subnetid = paramObject.music[j].subnetid;
                                obj.deviceid = paramObject.music[j].deviceid;
                                obj.channel = paramObject.music[j].channel;
                                obj.remark = paramObject.music[j].remark;
                                obj.englishremark = paramObject.music[j].englishremark;
                                obj.type = paramObject.music[j].type;
                                obj.ip = paramObject.music[j].ip;
                                //脏读ac修改为对应的位置
                                if (ADTouchPanleDeviceType.RENVETOWallappWithRoomSettingDeviceType.Contains(intDeviceType))
                                {
                                    obj.roomguid = paramObject.music[j].roomguid;
                                }
                                paramObject2.music.Add(obj);

                            }
                        }
                        ////////情景/////////////////
                        if (paramObject.scene != null)
                        {
                            paramObject2.scene = new List<AdTouchPanleForUpload.SceneParamForUpload>();
                            for (int j = 0; j < paramObject.scene.Count; j++)
                            {
                                if (paramObject.scene[j].remark == null)
                                    paramObject.scene[j].remark = "";
                                if (paramObject.scene[j].SceneEnglishremark == null)
                                    paramObject.scene[j].SceneEnglishremark = "";

                                AdTouchPanleForUpload.SceneParamForUpload obj = new AdTouchPanleForUpload.SceneParamForUpload();
                                // targets always has iMaxCycle lists, and the loop reads
                                // Targets[c] for each one. Every scene here must therefore have a
                                // Targets array of at least iMaxCycle slots, which read and the
                                // default scenes both provide. Null slots are replaced in place
                                // with empty lists.
                                obj.targets = new List<AdTouchPanleForUpload.SceneTargetParamForUpload>[iMaxCycle];
                                obj.remark = paramObject.scene[j].remark;
                                obj.SceneEnglishremark = paramObject.scene[j].SceneEnglishremark;

                                // SceneImageIndex is sent only for the two scene-image type lists,
                                // matching what read keeps.
                                if (ADTouchPanleDeviceType.HDLchengduWallappDeviceType.Contains(intDeviceType) ||
                                    ADTouchPanleDeviceType.RENVETOStanderVersionWithImangeDeviceType.Contains(intDeviceType))
                                {
                                    obj.SceneImageIndex = paramObject.scene[j].SceneImageIndex;
                                }

                                for (int c = 0; c < iMaxCycle; c++)
                                {
                                    obj.targets[c] = new List<AdTouchPanleForUpload.SceneTargetParamForUpload>();
                                    if (paramObject.scene[j].Targets[c] == null)
                                        paramObject.scene[j].Targets[c] = new List<UVCMD.ControlTargets>();
                                    for (int j1 = 0; j1 < paramObject.scene[j].Targets[c].Count; j1++)
                                    {
                                        AdTouchPanleForUpload.SceneTargetParamForUpload objTarget = new AdTouchPanleForUpload.SceneTargetParamForUpload();
                                        // Each target is copied field by field: subnet, device,
                                        // type and Param1 to Param4.
                                        objTarget.SubnetID = paramObject.scene[j].Targets[c][j1].SubnetID;
                                        objTarget.DeviceID = paramObject.scene[j].Targets[c][j1].DeviceID;
                                        objTarget.Type = paramObject.scene[j].Targets[c][j1].Type;
                                        objTarget.Param1 = paramObject.scene[j].Targets[c][j1].Param1;
                                        objTarget.Param2 = paramObject.scene[j].Targets[c][j1].Param2;
                                        objTarget.Param3 = paramObject.scene[j].Targets[c][j1].Param3;
                                        objTarget.Param4 = paramObject.scene[j].Targets[c][j1].Param4;
                                        obj.targets[c].Add(objTarget);
                                    }
                                }
                                paramObject2.scene.Add(obj);
                            }
                        }

                      
                        if (ADTouchPanleDeviceType.RENVETOWallappWithRoomSettingDeviceType.Contains(intDeviceType))
                        {
                            // Rooms are sent only for room-setting types and only when the list is
                            // not null; an empty list goes out as an empty array.
                            if (paramObject.room != null)
                            {
                                paramObject2.room = new List<AdTouchPanleForUpload.RoomParamForUpload>();
                                for (int j = 0; j < paramObject.room.Count; j++)
                                {

                                    if (paramObject.room[j].remark == null)
                                        paramObject.room[j].remark = "";


                                    AdTouchPanleForUpload.RoomParamForUpload obj = new AdTouchPanleForUpload.RoomParamForUpload();
                                    obj.remark = paramObject.room[j].remark;
                                    obj.roomguid = paramObject.room[j].roomguid;
                                    obj.roomOrderIndex = paramObject.room[j].roomOrderIndex;
                                    paramObject2.room.Add(obj);
                                }
                            }
                        }
                        // Groups are uploaded in the same order as objects.
                        config.objects.Add(paramObject2);
                    }
                }
                    // The config goes last, after both image uploads have succeeded.
                    string url2 = String.Format("http://{0}:6001/?Command=UploadConfig", DevicestrIP);
                    string data2 = JsonConvert.SerializeObject(config);
                    // The config copy is written as device.json next to the image files.
                    string path2 = System.Windows.Forms.Application.StartupPath + "\\AdtouchPanelJason\\device.json";
                   if (File.Exists(path2)) File.Delete(path2);

                    FileStream fs2 = new FileStream(path2, FileMode.Create);
                    fs2.Close();
                    StreamWriter sr2 = new StreamWriter(path2);
                    sr2.Write(data2);
                    sr2.Close();
                    // Only when this final post succeeds does progress reach 100 and the method
                    // return true.
                    if (!HTTPTransfer.PostMothsApp(url2, data2)) return false;
                    if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(100);
                }
                catch (Exception exp)
            {
                // Any exception ends the save with false, and posts already made are not undone.
                result = false;
            }


            return result;
        }
    }
}
