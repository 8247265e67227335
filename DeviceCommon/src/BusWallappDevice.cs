/*
 * Holds a wall app's rooms, loads, room scenes and global scenes in four observable collections,
 * and copies them between the editor and the device through HTTP command URLs built from DeviceIP.
 * ReadDeviceConfig clears and rebuilds the collections: one floor entry named after the project's
 * community, a room entry for each name in the device's room list, each room's loads and scenes,
 * and, for device types outside WallappDeviceTypeList, the global scenes. SaveDeviceConfig wraps
 * its uploads in StartUpload and FinishUpload. It sends each room's loads and room scenes, then
 * the room list, each room file naming those uploads, the global scenes, and for non-wall-app
 * types the gateway's remote settings. The collection handlers subscribe to the change events of
 * added items and pass all changes on through NotifyPropertyChanged, and RoomScene raises its own
 * change events when a scene is edited.
 */
using Newtonsoft.Json;
using Shared;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Web.Script.Serialization;
using ZalteRo;

namespace DeviceCommon
{
    [Serializable]
    public partial class BusWallapp : DeviceBasic
    {
        /// <summary>
        /// Private, yet written to JSON because of [JsonProperty]. It has no setter, so it keeps
        /// the literal unless deserialization writes the field; BusWallappJsonMark exposes it
        /// read-only.
        /// </summary>
        [JsonProperty]
        private string _BusWallappJsonMark = "BusWallapp";

        /// <summary>
        /// Holds FLOOR and ROOM entries; after a read every ROOM points to the single FLOOR through
        /// ParentGuid. The upload methods look only at ROOM entries, and loads and scenes find
        /// their room by BuildingGuid.
        /// </summary>
        public ObservableCollection<BuildingStruct> myBuildingList = new ObservableCollection<BuildingStruct>();
        /// <summary>
        /// Loads of all rooms in one list, each bound to its room by RoomGuid equal to that room's
        /// BuildingGuid.
        /// </summary>
        public ObservableCollection<FunctionBasic> myFunctionList = new ObservableCollection<FunctionBasic>();
        /// <summary>
        /// Global scenes, not bound to a room; the read leaves their BuildingGuid unset.
        /// </summary>
        public ObservableCollection<RoomScene> myGloadbleScene = new ObservableCollection<RoomScene>();
        /// <summary>
        /// Scenes of every room, each bound to its room by BuildingGuid;
        /// UploadSimpleListConvertToJsonString picks them per room with that key.
        /// </summary>
        public ObservableCollection<RoomScene> myRoomScene = new ObservableCollection<RoomScene>();

        public BusWallapp()
        {
            // The field initializers create the collections empty, so any item that enters them
            // later passes through these handlers, which attach per-item listeners.
            myBuildingList.CollectionChanged += MyBuildingList_CollectionChanged;
            myFunctionList.CollectionChanged += MyFunctionList_CollectionChanged;
            myGloadbleScene.CollectionChanged += MyGloadbleScene_CollectionChanged;
            myRoomScene.CollectionChanged += MyRoomScene_CollectionChanged;
        }

        private void MyRoomScene_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add attaches item listeners. The guard also matters for Clear, which raises
            // Reset with NewItems null, so the loop would throw without it.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var itemTmp in e.NewItems)
                {
                    if (itemTmp != null && itemTmp is RoomScene)
                    {
                        (itemTmp as RoomScene).PropertyChanged += myRoomScene_PropertyChanged;
                    }
                }
            }
            // Raised for every action, including the Clear at the start of a read, with the
            // collection itself as sender and an empty property name.
            NotifyPropertyChanged(myRoomScene, "");
        }

        private void myRoomScene_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any scene property change, including target edits that RoomScene reports as
            // "myControlTargets", is passed on under this one name with the scene as sender.
            NotifyPropertyChanged(sender, "myRoomScene_Info");
        }

        private void MyGloadbleScene_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var itemTmp in e.NewItems)
                {
                    if (itemTmp != null && itemTmp is RoomScene)
                    {
                        (itemTmp as RoomScene).PropertyChanged += MyGloadbleScene_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(myGloadbleScene, "");
        }

        private void MyGloadbleScene_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Same forwarding as for room scenes, under the global-scene name, so a listener can
            // tell which list the edited scene belongs to.
            NotifyPropertyChanged(sender, "myGloadbleScene_Info");
        }

        private void MyFunctionList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var itemTmp in e.NewItems)
                {
                    // FunctionBasic's event has a three-argument signature (sender, value, name),
                    // so its handler below does not use PropertyChangedEventArgs.
                    if (itemTmp != null && itemTmp is FunctionBasic)
                    {
                        (itemTmp as FunctionBasic).PropertyChanged += MyFunctionList_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(myFunctionList, "");
        }

        private void MyFunctionList_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            // Keeps the sender and new value and replaces the property name with the list-level
            // one.
            NotifyPropertyChanged(obj, propervalue, "myFunctionList_Info");
        }

        private void MyBuildingList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var itemTmp in e.NewItems)
                {
                    if (itemTmp != null && itemTmp is BuildingStruct)
                    {
                        (itemTmp as BuildingStruct).PropertyChanged += MyBuildingList_PropertyChanged;
                    }
                }
            }
            // Unlike the other three lists, this one reports a null sender and a fixed name rather
            // than passing the collection.
            NotifyPropertyChanged(null, "myBuildingList_CollectionChanged");
        }

        private void MyBuildingList_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            // Passes the room's sender and value on under one list-level name.
            NotifyPropertyChanged(obj, propervalue, "myBuildingList_Info");
        }

        /// <summary>
        /// Read-only view of the serialized marker field.
        /// </summary>
        public string BusWallappJsonMark
        {
            get
            {
                return _BusWallappJsonMark;
            }
        }

        public void ReadBusWallappDefaulConfig()
        {
            // Every command URL in this class is built from DeviceIP, so calling this points all
            // later reads and saves at this fixed default address.
            DeviceIP = "192.168.10.250";
        }

        public override Boolean ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            // Progress runs 1, then 2 to 50 while rooms load, 50 to 100 while global scenes load,
            // then a final 100.
            OnProcess(1);
            // With PageIndex Null no request is made and the method still reports 100 and returns
            // true. Otherwise any failing step returns false at once without reaching 100.
            if (PageIndex != DeviceReadPageDefine.Null)
            {
                // Runs first because it clears the loads, room scenes and rooms that the later
                // steps and saves rely on.
                if (!DownloadRoomSettingFromApp())
                {
                    return false;
                }
                // For wall-app types the global scenes are not read, and myGloadbleScene keeps
                // whatever it held.
                if (!BusWallappDeviceTypeList.WallappDeviceTypeList.Contains(DeviceType))
                {
                    if (!DownloadScenesSettingFromApp())
                    {
                        return false;
                    }
                }
                // Called with true after the app data; its work is defined outside this class.
                if (!ReadDeviceRemarkAddSetReadPages(PageIndex, true))
                {
                    return false;
                }
            }
            OnProcess(100);
            return true;
        }

        public override Boolean SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            // Progress goes 0, 2, 3, 10, 20, 30, 40, 100. The StartUpload result is not checked.
            OnProcess(0);
            StartUploadProjectInformation();

            OnProcess(2);
            // Loads and room scenes go first, so the room files sent later name uploads that
            // already exist on the device.
            if (!UploadSimpleListConvertToJsonString())
            {
                // Each early return skips FinishUpload and leaves isDeviceInfoChanged set, so the
                // device stays marked as changed.
                return false;
            }

            OnProcess(3);
            if (!UpLoadRoomList())
            {
                return false;
            }

            OnProcess(10);
            if (!UpLoadRoomDeviceList())
            {
                return false;
            }

            OnProcess(20);
            if (!UpLoadGlobalScene())
            {
                return false;
            }
            OnProcess(30);
            // The gateway settings go only to device types outside WallappDeviceTypeList.
            if (!BusWallappDeviceTypeList.WallappDeviceTypeList.Contains(DeviceType))
            {
                // Finds the project by reference: the first project whose device list contains
                // this object.
                var currProject = CsConst.myProjectList.Where(p => p.myDeviceList.Contains(this)).FirstOrDefault();
                // Needs at least one online-searched GatewayStruct whose ConnWorkType equals 2.
                // Without one, nothing is sent and the save still succeeds.
                if (currProject != null && currProject.myDeviceList.Where(p => p.DeviceAddType == CommonEnum.DeviceAddType.OnlineSearch && p is GatewayStruct && (p as GatewayStruct).ConnWorkType == 2).Count() > 0)
                {
                    // The same query as the check above. Count > 0 guarantees FirstOrDefault is
                    // not null, and the first matching gateway is the one used.
                    GatewayStruct mGatewayDevice = (GatewayStruct)currProject.myDeviceList.Where(p => p.DeviceAddType == CommonEnum.DeviceAddType.OnlineSearch && p is GatewayStruct && (p as GatewayStruct).ConnWorkType == 2).FirstOrDefault();
                    // Gateways whose type is in RFIpModuleDeviceType get OnePortWirelessFR and all
                    // others get OnePortBus. Both carry the same fields, loop 1, and the ports as
                    // strings.
                    if (GatewayDeviceTypeList.RFIpModuleDeviceType.Contains(mGatewayDevice.DeviceType))
                    {
                        OnePortWirelessFR newItem = new OnePortWirelessFR();
                        newItem.SubnetID = mGatewayDevice.SubnetID;
                        newItem.DeviceID = mGatewayDevice.DeviceID;
                        newItem.Name = mGatewayDevice.Remark;
                        newItem.LoopID = 1;
                        newItem.MAC = mGatewayDevice.MAC;
                        newItem.Remote_GroupName = mGatewayDevice.GroupName;
                        newItem.Remote_ProjectName = mGatewayDevice.ProjectName;
                        newItem.Remote_UserName = mGatewayDevice.UserName;
                        newItem.Remote_Password = mGatewayDevice.Password;
                        newItem.Remote_IP1 = mGatewayDevice.ServerIP1;
                        newItem.Remote_IP1_Prot = mGatewayDevice.ServerPort1.ToString();
                        newItem.Remote_IP2 = mGatewayDevice.ServerIP2;
                        newItem.Remote_IP2_Prot = mGatewayDevice.ServerPort2.ToString();
                        // A failed send stops the save before FinishUpload.
                        if (!FileUtils.SendJsonString(newItem, DeviceIP))
                            return false;
                    }
                    else
                    {
                        OnePortBus newItem = new OnePortBus();
                        newItem.SubnetID = mGatewayDevice.SubnetID;
                        newItem.DeviceID = mGatewayDevice.DeviceID;
                        newItem.Name = mGatewayDevice.Remark;
                        newItem.LoopID = 1;
                        newItem.MAC = mGatewayDevice.MAC;
                        newItem.Remote_GroupName = mGatewayDevice.GroupName;
                        newItem.Remote_ProjectName = mGatewayDevice.ProjectName;
                        newItem.Remote_UserName = mGatewayDevice.UserName;
                        newItem.Remote_Password = mGatewayDevice.Password;
                        newItem.Remote_IP1 = mGatewayDevice.ServerIP1;
                        newItem.Remote_IP1_Prot = mGatewayDevice.ServerPort1.ToString();
                        newItem.Remote_IP2 = mGatewayDevice.ServerIP2;
                        newItem.Remote_IP2_Prot = mGatewayDevice.ServerPort2.ToString();
                        if (!FileUtils.SendJsonString(newItem, DeviceIP))
                            return false;
                    }
                    string jsonValue = "";
                    HomeInfo cHomeInfo = new HomeInfo();
                    // Removes dots and commas and upper-cases the rest; for example "0a.1b.2c"
                    // becomes "0A1B2C".
                    cHomeInfo.MAC = mGatewayDevice.MAC.Replace(".", "").Replace(",", "").ToUpper();
                    jsonValue = JsonConvert.SerializeObject(cHomeInfo);
                    string _queryUrl = string.Format("http://{0}:6001/?Command=NewUploadHomeInfo", DeviceIP);
                    // The result of this post is ignored, so a failed home-info upload does not
                    // fail the save.
                    HTTPTransfer.PostMothsApp(_queryUrl, jsonValue, false);
                }
            }
            OnProcess(40);
            EndUploadProjectInformation();
            // Cleared only after every step above has succeeded.
            isDeviceInfoChanged = false;
            OnProcess(100);
            return true;
        }

        /// <summary>
        /// Fetches the list of global scene names, then one request per name. A scene that fails to
        /// parse is skipped rather than aborting the read. Once the list arrives, myGloadbleScene is
        /// emptied and refilled with the scenes read.
        /// </summary>
        private Boolean DownloadScenesSettingFromApp()
        {
            try
            {
                string _queryUrl = string.Format("http://{0}:6001/?Command=GetGlobalScene", DeviceIP);
                string _him = HTTPTransfer.PostMoths(_queryUrl, null);
                // A null or empty reply leaves myGloadbleScene untouched and still returns true.
                if (_him != null && _him != "")
                {
                    // Each entry is still JSON-quoted, for example "\"GlobalScene_Party\"".
                    // ConvertJsonString removes the quotes, and the prefix is then stripped and
                    // added back inside the command, giving GetGlobalScene_Party.
                    string[] _readstr = RemoveCharaterAndGetStringList(_him);
                    myGloadbleScene.Clear();
                    int iCurrFrm = 0;
                    foreach (var oReadstr in _readstr.ToList())
                    {
                        // Blank entries, such as the single one left by an empty array "[]", are
                        // skipped without a request or a progress step.
                        if (oReadstr == null || oReadstr == "")
                        {
                            continue;
                        }
                        RoomScene _tmpScene = new RoomScene();
                        string strTst = ConvertJsonString(oReadstr);
                        strTst = strTst.Replace("GlobalScene_", "");
                        _queryUrl = string.Format("http://{0}:6001/?Command=GetGlobalScene_{1}", DeviceIP, strTst);
                        _him = HTTPTransfer.PostMoths(_queryUrl, null);
                        if (_him != null && _him != "")
                        {
                            JavaScriptSerializer jsSerializer = new JavaScriptSerializer();
                            // This inner catch confines a failure to one scene: a scene that fails
                            // to parse or overflows a byte is logged and left out, and the loop
                            // goes on.
                            try
                            {
                                Scene sceneTmp = jsSerializer.Deserialize<Scene>(_him);
                                _tmpScene.Name = sceneTmp.Name;
                                _tmpScene.sBackgroupName = sceneTmp.BackgroundImagePath;
                                _tmpScene.SceneImageIndex = sceneTmp.SceneImageIndex;
                                _tmpScene.myControlTargets.Clear();
                                for (int i = 0; i < sceneTmp.GlobalSceneDeviceList.Count; i++)
                                {
                                    ControlTargets oControlTargets = new ControlTargets();
                                    // Targets are numbered from 1 in list order; room scenes are
                                    // later uploaded sorted by this ID. A 256th target makes
                                    // Convert.ToByte throw, which drops the whole scene.
                                    oControlTargets.ID = Convert.ToByte(i + 1);
                                    oControlTargets.SubnetID = sceneTmp.GlobalSceneDeviceList[i].SubnetID;
                                    oControlTargets.DeviceID = sceneTmp.GlobalSceneDeviceList[i].DeviceID;
                                    // obj1 to obj5 become Type and Param1 to Param4; both upload
                                    // paths map them back the same way.
                                    oControlTargets.Type = sceneTmp.GlobalSceneDeviceList[i].obj1;
                                    oControlTargets.Param1 = sceneTmp.GlobalSceneDeviceList[i].obj2;
                                    oControlTargets.Param2 = sceneTmp.GlobalSceneDeviceList[i].obj3;
                                    oControlTargets.Param3 = sceneTmp.GlobalSceneDeviceList[i].obj4;
                                    oControlTargets.Param4 = sceneTmp.GlobalSceneDeviceList[i].obj5;
                                    // This adjustment is applied only to global scenes, only when
                                    // Type is 92 and Param1 is 17; the global scene upload takes the
                                    // 3 off again. Room scenes copy Param2 unchanged. If Param2 + 3
                                    // exceeds 255, Convert.ToByte throws and the scene is skipped.
                                    if (oControlTargets.Type == 92)
                                    {
                                        if (oControlTargets.Param1 == 17)
                                            oControlTargets.Param2 = Convert.ToByte(oControlTargets.Param2 + 3);
                                    }
                                    _tmpScene.myControlTargets.Add(oControlTargets);
                                }
                                myGloadbleScene.Add(_tmpScene);
                            }
                            catch (Exception ex)
                            {
                                Debug.WriteLine(ex.ToString());
                            }
                            // Multiplies before dividing in int arithmetic. With 4 entries the
                            // steps are 50, 62, 75 and 87. The divisor counts every entry, blank
                            // ones included, while the step counter advances only for entries
                            // whose reply was non-empty.
                            this.OnProcess(50 + iCurrFrm * 50 / _readstr.ToList().Count);
                            iCurrFrm = iCurrFrm + 1;
                        }
                    }
                    OnProcess(100);
                }
            }
            catch (Exception ex)
            {
                // Failures of the list request or its parsing land here. They abort
                // ReadDeviceConfig, and myGloadbleScene may already be cleared or partly refilled.
                Debug.WriteLine(ex.ToString());
                return false;
            }
            return true;
        }

        private Boolean DownloadRoomSettingFromApp()
        {
            try
            {
                // Clearing all three lists first means rooms, loads and room scenes from any
                // earlier read or edit are discarded, even if the request below fails.
                myFunctionList.Clear();
                myRoomScene.Clear();
                myBuildingList.Clear();
                // The single FLOOR root that every room read below hangs from through ParentGuid.
                BuildingStruct oTmpRoom = new BuildingStruct();
                oTmpRoom.BuildingGuid = Guid.NewGuid();
                oTmpRoom.roomType = RoomType.FLOOR;
                var currProjectStruct = CsConst.myProjectList.Where(p => p.myDeviceList.Contains(this)).FirstOrDefault();
                if (currProjectStruct != null)
                {
                    // Names the root after the first company project whose list contains this
                    // device's project. If none matches, or this device is in no project, the root
                    // keeps its default name.
                    foreach (var itemTmp in CsConst.myCompanyProject)
                    {
                        if (itemTmp.ProjectStructList.Contains(currProjectStruct))
                        {
                            oTmpRoom.Room = itemTmp.communityName;
                            break;
                        }
                    }
                }
                myBuildingList.Add(oTmpRoom);
                string _queryUrl = string.Format("http://{0}:6001/?Command=GetRoomList", DeviceIP);
                // A null or empty reply leaves only the root, skips the progress step to 50, and
                // still returns true.
                string _him = HTTPTransfer.PostMoths(_queryUrl, null);
                if (_him != null && _him != "")
                {
                    string[] _readstr = RemoveCharaterAndGetStringList(_him);
                    int iCurrFrm = 0;
                    foreach (var oReadstr in _readstr.ToList())
                    {
                        // The child is built before the blank check, so a blank entry just
                        // discards it.
                        BuildingStruct oTmpRoomChild = new BuildingStruct();
                        oTmpRoomChild.BuildingGuid = Guid.NewGuid();
                        oTmpRoomChild.ParentGuid = oTmpRoom.BuildingGuid;
                        oTmpRoomChild.roomType = RoomType.ROOM;
                        if (oReadstr == null || oReadstr == "")
                        {
                            continue;
                        }
                        string strTst = ConvertJsonString(oReadstr);
                        // Every "Room_" is removed for the display name, while strTst keeps the
                        // prefix for the detail request. For example, "Room_Kitchen" gives room
                        // "Kitchen" and command GetRoom_Kitchen.
                        oTmpRoomChild.Room = strTst.Replace("Room_", "");
                        myBuildingList.Add(oTmpRoomChild);
                        // Failures inside are only logged, so one bad room leaves that room partly
                        // filled and the loop moves on.
                        DownloadRoomDetailInformationAccordinglyItsName(strTst, oTmpRoomChild);
                        // Divides before multiplying. With 5 rooms 48/5 is 9, giving 2, 11, 20,
                        // 29, 38. With more than 48 rooms the step is 0, and progress stays at 2
                        // until the 50 below.
                        OnProcess(2 + iCurrFrm * (48 / _readstr.ToList().Count));
                        iCurrFrm = iCurrFrm + 1;
                    }
                    OnProcess(50);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                return false;
            }
            return true;
        }

        private void DownloadRoomDetailInformationAccordinglyItsName(string sRoomName, BuildingStruct room)
        {
            try
            {
                // The room name already carries its "Room_" prefix, so the command reads Get plus
                // the full name.
                string _queryUrl = string.Format("http://{0}:6001/?Command=Get{1}", DeviceIP, sRoomName.ToString());
                string _him = HTTPTransfer.PostMoths(_queryUrl, null);
                JavaScriptSerializer jsSerializer = new JavaScriptSerializer();
                Room oRoom = jsSerializer.Deserialize<Room>(_him);
                // A missing room object or device path list ends the method before the scenes, so
                // that room gets neither loads nor scenes.
                if (oRoom == null || oRoom.DeviceFilePathList == null)
                {
                    return;
                }
                for (int i = 0; i < oRoom.DeviceFilePathList.Count; i++)
                {
                    // Each device path is handed to the Room object together with DeviceIP; its
                    // DeviceList is then converted below.
                    oRoom.addDevice(oRoom.DeviceFilePathList[i], DeviceIP);
                }
                // The returned list is not used; the conversion adds its loads to myFunctionList
                // directly.
                ReadLoadListssJson(room, oRoom.DeviceList);
                for (int i = 0; i < oRoom.SceneFilePathList.Count; i++)
                {
                    _queryUrl = string.Format("http://{0}:6001/?Command=Get{1}", DeviceIP, oRoom.SceneFilePathList[i]);
                    _him = HTTPTransfer.PostMoths(_queryUrl, null);
                    jsSerializer = new JavaScriptSerializer();
                    // Parsed twice: first as Common, to stop on a null result, then as Scene. A
                    // null stops the method, so scenes later in this room's list are not read.
                    if (jsSerializer.Deserialize<Common>(_him) == null)
                    {
                        return;
                    }
                    Scene oScene = jsSerializer.Deserialize<Scene>(_him);
                    RoomScene oTmpScene = new RoomScene();
                    // Binds the scene to its room; both the room scene upload and the room file
                    // select scenes by this GUID.
                    oTmpScene.BuildingGuid = room.BuildingGuid;
                    oTmpScene.Name = oScene.Name;
                    oTmpScene.myControlTargets.Clear();
                    oTmpScene.sBackgroupName = oScene.BackgroundImagePath;
                    oTmpScene.SceneImageIndex = oScene.SceneImageIndex;
                    for (int j = 0; j < oScene.GlobalSceneDeviceList.Count; j++)
                    {
                        ControlTargets oControlTargets = new ControlTargets();
                        // Numbered from 1 in file order, like global scene targets, and
                        // Convert.ToByte throws past 255. The exception lands in the catch below
                        // and ends this room's scene read.
                        oControlTargets.ID = Convert.ToByte(j + 1);
                        oControlTargets.SubnetID = oScene.GlobalSceneDeviceList[j].SubnetID;
                        oControlTargets.DeviceID = oScene.GlobalSceneDeviceList[j].DeviceID;
                        oControlTargets.Type = oScene.GlobalSceneDeviceList[j].obj1;
                        oControlTargets.Param1 = oScene.GlobalSceneDeviceList[j].obj2;
                        oControlTargets.Param2 = oScene.GlobalSceneDeviceList[j].obj3;
                        oControlTargets.Param3 = oScene.GlobalSceneDeviceList[j].obj4;
                        oControlTargets.Param4 = oScene.GlobalSceneDeviceList[j].obj5;
                        oTmpScene.myControlTargets.Add(oControlTargets);
                    }
                    myRoomScene.Add(oTmpScene);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        public List<FunctionBasic> ReadLoadListssJson(BuildingStruct room, List<Common> myRoom)
        {
            // Results go into myFunctionList; the returned list is never added to, so every path
            // returns it empty.
            List<FunctionBasic> skLiveTmp = new List<FunctionBasic>();
            if (myRoom == null || myRoom.Count == 0)
            {
                return skLiveTmp;
            }
            try
            {
                foreach (var _TmpTest in myRoom)
                {
                    // Null entries are skipped; each other entry becomes a load bound to the room
                    // and to this device and project.
                    if (_TmpTest == null)
                    {
                        continue;
                    }
                    FunctionBasic joEditTime = new FunctionBasic(DeviceGuid, ProjectGuid);
                    joEditTime.RoomGuid = room.BuildingGuid;
                    joEditTime.Name = _TmpTest.Name;
                    joEditTime.BindFunctionSubnetID = _TmpTest.SubnetID;
                    joEditTime.BindFunctionDeviceID = _TmpTest.DeviceID;
                    joEditTime.BindFunctionChannelID = _TmpTest.LoopID;
                    joEditTime.IconType = (byte)_TmpTest.ImageIndex;
                    // The load is added before its Type is set, so listeners on the Add see the
                    // Type left by the FunctionBasic constructor.
                    this.myFunctionList.Add(joEditTime);
                    // Maps wall-app device types to function types. The mapping is not always one
                    // to one: BasicSocket and BasicSwitchingLight both become LightSwitch, and
                    // bytChannelType 1 keeps the socket case apart for the upload. InThatWayLogic
                    // and SingleLightLogic both become LightRGB and are sent back as
                    // SingleLightLogic.
                    if (_TmpTest.Type == Shared.DeviceType.BasicDimmingLight)
                    {
                        joEditTime.Type = CommonEnum.FunctionList.LightDimming;
                    }
                    else if (_TmpTest.Type == Shared.DeviceType.InThatWayLogic || _TmpTest.Type == Shared.DeviceType.SingleLightLogic)
                    {
                        joEditTime.Type = CommonEnum.FunctionList.LightRGB;
                    }
                    else if (_TmpTest.Type == Shared.DeviceType.BasicCCTLigh)
                    {
                        joEditTime.Type = CommonEnum.FunctionList.LightDALI;
                    }
                    else if (_TmpTest.Type == Shared.DeviceType.BasicSwitchingLight || _TmpTest.Type == Shared.DeviceType.BasicSocket)
                    {
                        joEditTime.Type = CommonEnum.FunctionList.LightSwitch;
                        if (_TmpTest.Type == Shared.DeviceType.BasicSocket)
                        {
                            joEditTime.bytChannelType = 1;
                        }
                    }
                    else if (_TmpTest.Type == Shared.DeviceType.SingleCurtain)
                    {
                        joEditTime.Type = CommonEnum.FunctionList.CurtainModule;
                    }
                    else if (_TmpTest.Type == Shared.DeviceType.CurtainRoller)
                    {
                        joEditTime.Type = CommonEnum.FunctionList.CurtainRoller;
                    }
                    else if (_TmpTest.Type == Shared.DeviceType.CurtainTrietex)
                    {
                        joEditTime.Type = CommonEnum.FunctionList.CurtainTrietex;
                    }
                    else if (_TmpTest.Type == Shared.DeviceType.CooperationHVCA)
                    {
                        joEditTime.Type = CommonEnum.FunctionList.HVAC;
                    }
                    else if (_TmpTest.Type == Shared.DeviceType.UblightACPannel)
                    {
                        joEditTime.Type = CommonEnum.FunctionList.ACPanel;
                    }
                    else if (_TmpTest.Type == Shared.DeviceType.Louverless)
                    {
                        joEditTime.Type = CommonEnum.FunctionList.IRAC;
                    }
                    else if (_TmpTest.Type == Shared.DeviceType.BasicFanCoil)
                    {
                        joEditTime.Type = CommonEnum.FunctionList.FoolHeat;
                    }
                    else if (_TmpTest.Type == Shared.DeviceType.UblightACPannel_FanCoil)
                    {
                        joEditTime.Type = CommonEnum.FunctionList.FoolHeatPanel;
                    }
                    else if (_TmpTest.Type == Shared.DeviceType.MusicModel || _TmpTest.Type == Shared.DeviceType.MusicModule)
                    {
                        joEditTime.Type = CommonEnum.FunctionList.MusicModel;
                    }
                    else if (_TmpTest.Type == Shared.DeviceType.MusicPanel)
                    {
                        joEditTime.Type = CommonEnum.FunctionList.MusicPanel;
                    }
                    else if (_TmpTest.Type == Shared.DeviceType.UV)
                    {
                        joEditTime.Type = CommonEnum.FunctionList.UV;
                    }
                    else if (_TmpTest.Type == Shared.DeviceType.FanControl)
                    {
                        joEditTime.Type = CommonEnum.FunctionList.FanControl;
                    }
                    else if (_TmpTest.Type == Shared.DeviceType.FreshAir)
                    {
                        joEditTime.Type = CommonEnum.FunctionList.FreshAir;
                    }
                    else
                    {
                        // Any other type is cast by its numeric value. The upload sends only the
                        // function types it lists, so such a load stays in the editor but is not
                        // sent back.
                        joEditTime.Type = (CommonEnum.FunctionList)_TmpTest.Type;
                    }
                }
                return skLiveTmp;
            }
            catch
            {
                // An exception ends the conversion; loads already added to myFunctionList stay
                // there.
                return skLiveTmp;
            }
        }

        [Serializable]
        public class HomeInfo
        {
            /// <summary>
            /// The one field sent with the NewUploadHomeInfo command.
            /// </summary>
            public string MAC { get; set; }
        }

        /// <summary>
        /// Parses str as one JSON value. For a JSON string token the result is the bare string, so
        /// "\"Room_A\"" becomes Room_A; other tokens return their JSON text. Input that is not JSON
        /// throws, and callers catch it. The indented writer output is never returned, only
        /// obj.ToString().
        /// </summary>
        private string ConvertJsonString(string str)
        {
            JsonSerializer serializer = new JsonSerializer();
            TextReader tr = new StringReader(str);
            JsonTextReader jtr = new JsonTextReader(tr);
            object obj = serializer.Deserialize(jtr);
            if (obj != null)
            {
                StringWriter textWriter = new StringWriter();
                JsonTextWriter jsonWriter = new JsonTextWriter(textWriter)
                {
                    Formatting = Newtonsoft.Json.Formatting.Indented,
                    Indentation = 4,
                    IndentChar = ' '
                };
                serializer.Serialize(jsonWriter, obj);
                return obj.ToString();
            }
            else
            {
                // Reached when the parse yields null, for example for empty input, and hands the
                // input back unchanged.
                return str;
            }
        }

        /// <summary>
        /// Removes every bracket and splits on every comma. For example, ["Room_A","Room_B"] yields
        /// "Room_A" and "Room_B" with their quotes still on. A name containing a comma or bracket
        /// therefore arrives altered or split. A null or empty input returns null, so callers test
        /// for emptiness first.
        /// </summary>
        private string[] RemoveCharaterAndGetStringList(string sParam)
        {
            string[] _readstr = null;
            try
            {
                if (sParam == null || sParam == "")
                    return _readstr;
                sParam = sParam.Replace("[", "");
                sParam = sParam.Replace("]", "");
                _readstr = sParam.Split(',');
            }
            catch
            {
                return _readstr;
            }
            return _readstr;
        }

        public Boolean EndUploadProjectInformation()
        {
            Boolean bSuccess = false;
            // Only for wall-app types is the post's result requested and returned. For other types
            // it is discarded and the method returns false; SaveDeviceConfig ignores the value
            // either way.
            if (BusWallappDeviceTypeList.WallappDeviceTypeList.Contains(DeviceType))
            {
                string _queryUrl = string.Format("http://{0}:6001/?Command=FinishUpload", DeviceIP);
                bSuccess = HTTPTransfer.PostMothsApp(_queryUrl, "test", true);
            }
            else
            {
                string _queryUrl = string.Format("http://{0}:6001/?Command=FinishUpload", DeviceIP);
                HTTPTransfer.PostMothsApp(_queryUrl, "test", false);
            }
            return bSuccess;
        }

        public Boolean StartUploadProjectInformation()
        {
            // Sent first in every save; SaveDeviceConfig does not check the result.
            string _queryUrl = string.Format("http://{0}:6001/?Command=StartUpload", DeviceIP);
            Boolean bSuccess = HTTPTransfer.PostMothsApp(_queryUrl, "test", false);
            return bSuccess;
        }

        public Boolean UploadSimpleListConvertToJsonString()
        {
            // Loads and scenes go out room by room. Loads whose RoomGuid matches no ROOM entry,
            // and loads of types not listed below, are never sent. The first failed send returns
            // false and leaves later rooms unsent.
            foreach (var room in myBuildingList)
            {
                if (room.roomType == RoomType.ROOM)
                {
                    foreach (var item in myFunctionList)
                    {
                        if (item.RoomGuid == room.BuildingGuid)
                        {
                            byte subnetid = item.BindFunctionSubnetID;
                            byte devid = item.BindFunctionDeviceID;
                            // The channel is later cast to byte, so channel 300 is sent as loop 44
                            // (300 - 256). IlifeRoomDeviceListConvertToJsonString uses the same
                            // cast, so the file name listed for the load and the one sent still
                            // agree.
                            int chlid = item.BindFunctionChannelID;
                            // This chain and NewIlifeDevice must cover the same function types. A
                            // type added here alone is sent, but the room file does not list it.
                            if (item.Type == CommonEnum.FunctionList.LightDimming)
                            {
                                LightDimming newLightDimming = new LightDimming();
                                newLightDimming.SubnetID = subnetid;
                                newLightDimming.DeviceID = devid;
                                newLightDimming.Name = item.Name;
                                newLightDimming.LoopID = (byte)chlid;
                                newLightDimming.ImageIndex = item.IconType;
                                if (!FileUtils.SendJsonString(newLightDimming, DeviceIP))
                                    return false;
                            }
                            else if (item.Type == CommonEnum.FunctionList.LightSwitch)
                            {
                                LightSwitch newLightSwitch = new LightSwitch();
                                newLightSwitch.SubnetID = subnetid;
                                newLightSwitch.DeviceID = devid;
                                newLightSwitch.Name = item.Name;
                                newLightSwitch.LoopID = (byte)chlid;
                                newLightSwitch.ImageIndex = item.IconType;
                                // bytChannelType 1 is what the read sets for BasicSocket, so
                                // sockets go back as switches with IsSocket set.
                                if (item.bytChannelType == 1)
                                    newLightSwitch.IsSocket = true;
                                if (!FileUtils.SendJsonString(newLightSwitch, DeviceIP))
                                    return false;
                            }
                            else if (item.Type == CommonEnum.FunctionList.LightCCT || item.Type == CommonEnum.FunctionList.LightDALI)
                            {
                                Shared.LightDALI newLightDALI = new Shared.LightDALI();
                                newLightDALI.Type = Shared.DeviceType.BasicCCTLigh;
                                newLightDALI.SubnetID = subnetid;
                                newLightDALI.DeviceID = devid;
                                newLightDALI.Name = item.Name;
                                newLightDALI.LoopID = (byte)chlid;
                                newLightDALI.ImageIndex = item.IconType;
                                if (!FileUtils.SendJsonString(newLightDALI, DeviceIP))
                                    return false;
                            }
                            else if (item.Type == CommonEnum.FunctionList.LightRGB)
                            {
                                LightLogic newLightLogic = new LightLogic();
                                newLightLogic.Type = Shared.DeviceType.SingleLightLogic;
                                newLightLogic.SubnetID = subnetid;
                                newLightLogic.DeviceID = devid;
                                newLightLogic.Name = item.Name;
                                newLightLogic.LoopID = (byte)chlid;
                                newLightLogic.ImageIndex = item.IconType;
                                if (!FileUtils.SendJsonString(newLightLogic, DeviceIP))
                                    return false;
                            }
                            else if (item.Type == CommonEnum.FunctionList.CurtainTrietex)
                            {
                                CurtainTrietex newCurtainTrietex = new CurtainTrietex();
                                newCurtainTrietex.SubnetID = subnetid;
                                newCurtainTrietex.DeviceID = devid;
                                newCurtainTrietex.Name = item.Name;
                                newCurtainTrietex.LoopID = (byte)chlid;
                                newCurtainTrietex.CurtainIcon = item.IconType;
                                if (!FileUtils.SendJsonString(newCurtainTrietex, DeviceIP))
                                    return false;
                            }
                            else if (item.Type == CommonEnum.FunctionList.CurtainRoller)
                            {
                                CurtainRoller newCurtainRoller = new CurtainRoller();
                                newCurtainRoller.SubnetID = subnetid;
                                newCurtainRoller.DeviceID = devid;
                                newCurtainRoller.Name = item.Name;
                                newCurtainRoller.LoopID = (byte)chlid;
                                newCurtainRoller.CurtainIcon = item.IconType;
                                if (!FileUtils.SendJsonString(newCurtainRoller, DeviceIP))
                                    return false;
                            }
                            else if (item.Type == CommonEnum.FunctionList.CurtainModule)
                            {
                                CurtainModel newCurtainModel = new CurtainModel();
                                newCurtainModel.SubnetID = subnetid;
                                newCurtainModel.DeviceID = devid;
                                newCurtainModel.Name = item.Name;
                                newCurtainModel.LoopID = (byte)chlid;
                                newCurtainModel.CurtainIcon = item.IconType;
                                if (!FileUtils.SendJsonString(newCurtainModel, DeviceIP))
                                    return false;
                            }
                            else if (item.Type == CommonEnum.FunctionList.HVAC)
                            {
                                Shared.HVAC newHVAC = new Shared.HVAC();
                                newHVAC.SubnetID = subnetid;
                                newHVAC.DeviceID = devid;
                                newHVAC.Name = item.Name;
                                newHVAC.LoopID = (byte)chlid;
                                if (!FileUtils.SendJsonString(newHVAC, DeviceIP))
                                    return false;
                            }
                            else if (item.Type == CommonEnum.FunctionList.IRAC)
                            {
                                ACInfrared newACInfrared = new ACInfrared();
                                newACInfrared.SubnetID = subnetid;
                                newACInfrared.DeviceID = devid;
                                newACInfrared.Name = item.Name;
                                newACInfrared.LoopID = (byte)chlid;
                                if (!FileUtils.SendJsonString(newACInfrared, DeviceIP))
                                    return false;
                            }
                            else if (item.Type == CommonEnum.FunctionList.ACPanel)
                            {
                                ACPanel newACPanel = new ACPanel();
                                newACPanel.SubnetID = subnetid;
                                newACPanel.DeviceID = devid;
                                newACPanel.Name = item.Name;
                                newACPanel.LoopID = (byte)chlid;
                                if (!FileUtils.SendJsonString(newACPanel, DeviceIP))
                                    return false;
                            }
                            else if (item.Type == CommonEnum.FunctionList.FoolHeat)
                            {
                                FoolHeat newFoolHeat = new FoolHeat();
                                newFoolHeat.SubnetID = subnetid;
                                newFoolHeat.DeviceID = devid;
                                newFoolHeat.Name = item.Name;
                                newFoolHeat.LoopID = (byte)chlid;
                                if (!FileUtils.SendJsonString(newFoolHeat, DeviceIP))
                                    return false;
                            }
                            else if (item.Type == CommonEnum.FunctionList.FoolHeatPanel)
                            {
                                FoolHeatPanel newFoolHeatPanel = new FoolHeatPanel();
                                newFoolHeatPanel.SubnetID = subnetid;
                                newFoolHeatPanel.DeviceID = devid;
                                newFoolHeatPanel.Name = item.Name;
                                newFoolHeatPanel.LoopID = (byte)chlid;
                                if (!FileUtils.SendJsonString(newFoolHeatPanel, DeviceIP))
                                    return false;
                            }
                            else if (item.Type == CommonEnum.FunctionList.MusicPanel)
                            {
                                Shared.MusicPanel newMusicPanel = new Shared.MusicPanel();
                                newMusicPanel.SubnetID = subnetid;
                                newMusicPanel.DeviceID = devid;
                                newMusicPanel.Name = item.Name;
                                newMusicPanel.LoopID = (byte)chlid;
                                if (!FileUtils.SendJsonString(newMusicPanel, DeviceIP))
                                    return false;
                            }
                            else if (item.Type == CommonEnum.FunctionList.MusicModel || item.Type == CommonEnum.FunctionList.ThirdPartMusic)
                            {
                                MusicModel newMusicModel = new MusicModel();
                                newMusicModel.SubnetID = subnetid;
                                newMusicModel.DeviceID = devid;
                                newMusicModel.Name = item.Name;
                                newMusicModel.LoopID = (byte)chlid;
                                // MusicModel and ThirdPartMusic are both sent with MusicType 1; a
                                // later read turns MusicModel and MusicModule back into
                                // MusicModel.
                                newMusicModel.MusicType = 1;
                                if (!FileUtils.SendJsonString(newMusicModel, DeviceIP))
                                    return false;
                            }
                            else if (item.Type == CommonEnum.FunctionList.FreshAir)
                            {
                                FreshAir newFreshAir = new FreshAir();
                                newFreshAir.SubnetID = subnetid;
                                newFreshAir.DeviceID = devid;
                                newFreshAir.Name = item.Name;
                                newFreshAir.LoopID = (byte)chlid;
                                if (!FileUtils.SendJsonString(newFreshAir, DeviceIP))
                                    return false;
                            }
                            else if (item.Type == CommonEnum.FunctionList.UV)
                            {
                                UniversalDevice newUniversalDevice = new UniversalDevice();
                                newUniversalDevice.SubnetID = subnetid;
                                newUniversalDevice.DeviceID = devid;
                                newUniversalDevice.Name = item.Name;
                                newUniversalDevice.LoopID = (byte)chlid;
                                if (!FileUtils.SendJsonString(newUniversalDevice, DeviceIP))
                                    return false;
                            }
                            else if (item.Type == CommonEnum.FunctionList.FanControl)
                            {
                                FanModule newFanModule = new FanModule();
                                newFanModule.SubnetID = subnetid;
                                newFanModule.DeviceID = devid;
                                newFanModule.Name = item.Name;
                                newFanModule.LoopID = (byte)chlid;
                                if (!FileUtils.SendJsonString(newFanModule, DeviceIP))
                                    return false;
                            }
                        }
                    }
                    // Room scenes go after the room's loads. Only name, picture index and targets
                    // are sent; sBackgroupName is not copied.
                    foreach (var scene in myRoomScene)
                    {
                        if (scene.BuildingGuid == room.BuildingGuid)
                        {
                            Scene iLifeGlobalSceneInfo = new Scene();
                            iLifeGlobalSceneInfo.busScene = true;
                            iLifeGlobalSceneInfo.Name = scene.Name;
                            iLifeGlobalSceneInfo.GlobalSceneDeviceList = new List<Common>();
                            iLifeGlobalSceneInfo.SceneImageIndex = scene.SceneImageIndex;
                            if (scene.myControlTargets != null && scene.myControlTargets.Count > 0)
                            {
                                // Sorted by ID so targets go out in the numbered order the read
                                // assigned, whatever order later edits left in the collection.
                                List<ControlTargets> _sceneTmp = scene.myControlTargets.OrderBy(p => p.ID).ToList();
                                foreach (ControlTargets item in _sceneTmp)
                                {
                                    Common newDeviceTargetInfoItem = new Common();
                                    newDeviceTargetInfoItem.obj1 = item.Type;
                                    newDeviceTargetInfoItem.SubnetID = item.SubnetID;
                                    newDeviceTargetInfoItem.DeviceID = item.DeviceID;
                                    newDeviceTargetInfoItem.obj2 = item.Param1;
                                    newDeviceTargetInfoItem.obj3 = item.Param2;
                                    newDeviceTargetInfoItem.obj4 = item.Param3;
                                    newDeviceTargetInfoItem.obj5 = item.Param4;
                                    iLifeGlobalSceneInfo.GlobalSceneDeviceList.Add(newDeviceTargetInfoItem);
                                }
                            }
                            // For room "Kitchen" and scene "Night" the command is
                            // UploadRoomScene_Kitchen_Night; this matches the scene name the room
                            // file lists.
                            string _queryUrl = string.Format("http://{0}:6001/?Command=UploadRoomScene_{1}", DeviceIP, room.Room + "_" + iLifeGlobalSceneInfo.Name);
                            string jsonValue = JsonConvert.SerializeObject(iLifeGlobalSceneInfo);
                            if (jsonValue != null && jsonValue != "")
                            {
                                if (!HTTPTransfer.PostMothsApp(_queryUrl, jsonValue, false))
                                    return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        public Boolean UpLoadRoomList()
        {
            // The list text is the same on every pass, so it is posted once for each ROOM entry
            // and not at all when there are no rooms.
            foreach (var room in myBuildingList)
            {
                if (room.roomType == RoomType.ROOM)
                {
                    string _queryUrl = string.Format("http://{0}:6001/?Command=UploadRoomList", DeviceIP);
                    string jsonValue = IlifeRoomListConvertToJsonString();
                    // An empty string, returned when every room is FavoriteRoom, skips the post
                    // without failing.
                    if (jsonValue != null && jsonValue != "")
                    {
                        if (!HTTPTransfer.PostMothsApp(_queryUrl, jsonValue, false))
                            return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The room file of the wall app (posted as Room_&lt;name&gt;): the room name with the names
        /// its devices and scenes are uploaded under by UploadSimpleListConvertToJsonString
        /// (Equipment_&lt;type&gt;_&lt;subnet&gt;_&lt;device&gt;_&lt;loop&gt; as FileUtils names them, and
        /// RoomScene_&lt;room&gt;_&lt;scene&gt;, the name its UploadRoomScene_ command carries).
        /// </summary>
        private string IlifeRoomDeviceListConvertToJsonString(BuildingStruct room)
        {
            Room oRoom = new Room();
            oRoom.Name = room.Room;
            foreach (var item in myFunctionList)
            {
                if (item.RoomGuid != room.BuildingGuid) continue;
                Common device = NewIlifeDevice(item.Type);
                if (device == null) continue;
                // LightSwitchSocket is named as LightSwitch. The loop ID is padded to two digits,
                // so loop 3 gives "_03", for example Equipment_LightSwitch_1_20_03.
                string typeString = device.Type == Shared.DeviceType.LightSwitchSocket ? Shared.DeviceType.LightSwitch.ToString() : device.Type.ToString();
                string loopID = ((byte)item.BindFunctionChannelID).ToString();
                oRoom.DeviceFilePathList.Add("Equipment_" + typeString + "_" + item.BindFunctionSubnetID.ToString() + "_" + item.BindFunctionDeviceID.ToString()
                    + "_" + (loopID.Length < 2 ? ("0" + loopID) : loopID));
            }
            foreach (var scene in myRoomScene)
            {
                if (scene.BuildingGuid == room.BuildingGuid)
                    oRoom.SceneFilePathList.Add("RoomScene_" + room.Room + "_" + scene.Name);
            }
            return JsonConvert.SerializeObject(oRoom);
        }

        /// <summary>
        /// The wall-app object UploadSimpleListConvertToJsonString sends for a function type
        /// (null for types it does not send).
        /// </summary>
        private static Common NewIlifeDevice(CommonEnum.FunctionList type)
        {
            if (type == CommonEnum.FunctionList.LightDimming) return new LightDimming();
            if (type == CommonEnum.FunctionList.LightSwitch) return new LightSwitch();
            if (type == CommonEnum.FunctionList.LightCCT || type == CommonEnum.FunctionList.LightDALI) return new Shared.LightDALI() { Type = Shared.DeviceType.BasicCCTLigh };
            if (type == CommonEnum.FunctionList.LightRGB) return new LightLogic() { Type = Shared.DeviceType.SingleLightLogic };
            if (type == CommonEnum.FunctionList.CurtainTrietex) return new CurtainTrietex();
            if (type == CommonEnum.FunctionList.CurtainRoller) return new CurtainRoller();
            if (type == CommonEnum.FunctionList.CurtainModule) return new CurtainModel();
            if (type == CommonEnum.FunctionList.HVAC) return new Shared.HVAC();
            if (type == CommonEnum.FunctionList.IRAC) return new ACInfrared();
            if (type == CommonEnum.FunctionList.ACPanel) return new ACPanel();
            if (type == CommonEnum.FunctionList.FoolHeat) return new FoolHeat();
            if (type == CommonEnum.FunctionList.FoolHeatPanel) return new FoolHeatPanel();
            if (type == CommonEnum.FunctionList.MusicPanel) return new Shared.MusicPanel();
            if (type == CommonEnum.FunctionList.MusicModel || type == CommonEnum.FunctionList.ThirdPartMusic) return new MusicModel();
            if (type == CommonEnum.FunctionList.FreshAir) return new FreshAir();
            if (type == CommonEnum.FunctionList.UV) return new UniversalDevice();
            if (type == CommonEnum.FunctionList.FanControl) return new FanModule();
            return null;
        }

        private string IlifeRoomListConvertToJsonString()
        {
            // For rooms " Kitchen" and "Bed" this yields ["Room_Kitchen","Room_Bed"]. Names are
            // trimmed and written without escaping.
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.Append("[");
                foreach (var room in myBuildingList)
                {
                    if (room.roomType == RoomType.ROOM)
                    {
                        // FavoriteRoom is left out of the list, but its room file, loads and
                        // scenes are still uploaded by the other steps.
                        if (room.Room.Trim().Equals("FavoriteRoom"))
                        {
                            continue;
                        }
                        sb.Append("\"Room_" + room.Room.Trim() + "\",");
                    }
                }
                // "[" alone has length 1, so a longer builder holds at least one entry and ends
                // with a comma, which is removed before the closing bracket.
                if (sb.Length > 1)
                {
                    sb.Remove(sb.Length - 1, 1);
                    sb.Append("]");
                    return sb.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            catch
            {
                // A room with a null name throws on Trim, and the text built so far is returned
                // without its closing bracket.
                return sb.ToString();
            }
        }

        public Boolean UpLoadRoomDeviceList()
        {
            foreach (var room in myBuildingList)
            {
                if (room.roomType == RoomType.ROOM)
                {
                    // The room name goes into the command untrimmed, while the room list trims it.
                    string _queryUrl = string.Format("http://{0}:6001/?Command=UploadRoom_{1}", DeviceIP, room.Room);
                    string jsonValue = IlifeRoomDeviceListConvertToJsonString(room);
                    // Each room file lists the load and scene uploads sent earlier in the save;
                    // the first failed post stops the loop and the save.
                    if (jsonValue != null && jsonValue != "")
                    {
                        if (!HTTPTransfer.PostMothsApp(_queryUrl, jsonValue, false))
                            return false;
                    }
                }
            }
            return true;
        }

        public Boolean UpLoadGlobalScene()
        {
            // Scenes are posted in list order, each under UploadGlobalScene_ plus its name; the
            // first failed post stops the loop.
            for (int i = 0; i < myGloadbleScene.Count; i++)
            {
                string _queryUrl = string.Format("http://{0}:6001/?Command=UploadGlobalScene_{1}", DeviceIP, myGloadbleScene[i].Name);
                string jsonValue = IlifeGlobalSceneInfoToJsonString(myGloadbleScene[i]);
                if (jsonValue != null && jsonValue != "")
                {
                    if (!HTTPTransfer.PostMothsApp(_queryUrl, jsonValue, false))
                        return false;
                }
            }
            return true;
        }

        private string IlifeGlobalSceneInfoToJsonString(RoomScene RoomSceneRTmp)
        {
            string SceneString = "";
            Scene iLifeGlobalSceneInfo = new Scene();
            iLifeGlobalSceneInfo.busScene = true;
            iLifeGlobalSceneInfo.Name = RoomSceneRTmp.Name;
            iLifeGlobalSceneInfo.SceneImageIndex = RoomSceneRTmp.SceneImageIndex;
            // The path tested belongs to the new Scene object and sBackgroupName is never read.
            // The path sent is therefore the fallback, unless Scene's constructor supplies a
            // different value.
            if (iLifeGlobalSceneInfo.BackgroundImagePath == null || iLifeGlobalSceneInfo.BackgroundImagePath == "")
                iLifeGlobalSceneInfo.BackgroundImagePath = "Scene/s1.png";
            iLifeGlobalSceneInfo.GlobalSceneDeviceList = new List<Common>();
            if (RoomSceneRTmp.myControlTargets != null && RoomSceneRTmp.myControlTargets.Count > 0)
            {
                // Targets go out in collection order; unlike room scenes, they are not sorted by
                // ID.
                foreach (ControlTargets item in RoomSceneRTmp.myControlTargets)
                {
                    Common newDeviceTargetInfoItem = new Common();
                    newDeviceTargetInfoItem.obj1 = item.Type;
                    newDeviceTargetInfoItem.SubnetID = item.SubnetID;
                    newDeviceTargetInfoItem.DeviceID = item.DeviceID;
                    newDeviceTargetInfoItem.obj2 = item.Param1;
                    newDeviceTargetInfoItem.obj3 = item.Param2;
                    // Undoes the 3 the read added. For example, a device value of 10 is held as 13
                    // and sent back as 10. A Param2 below 3 makes Convert.ToByte throw; nothing in
                    // the upload chain catches it, so it ends SaveDeviceConfig with an exception.
                    if (item.Type == 92)
                    {
                        if (item.Param1 == 17)
                            newDeviceTargetInfoItem.obj3 = Convert.ToByte(item.Param2 - 3);
                    }
                    newDeviceTargetInfoItem.obj4 = item.Param3;
                    newDeviceTargetInfoItem.obj5 = item.Param4;
                    iLifeGlobalSceneInfo.GlobalSceneDeviceList.Add(newDeviceTargetInfoItem);
                }
            }
            SceneString = JsonConvert.SerializeObject(iLifeGlobalSceneInfo);
            return SceneString.ToString();
        }
    }

    /// <summary>
    /// A scene of the wall app: its room (BuildingGuid), name, picture and the bus targets it
    /// runs. Editing the name, picture or targets reports a change.
    /// </summary>
    [Serializable]
    public class RoomScene : INotifyPropertyChanged
    {
        private string _Name;
        private int _SceneImageIndex;
        private string _sBackgroupName;
        /// <summary>
        /// A plain property that raises no change event; global scenes leave it at its default.
        /// </summary>
        public Guid BuildingGuid { get; set; }
        /// <summary>
        /// Every change to the target collection raises "myControlTargets"; edits to a target's own
        /// fields do not.
        /// </summary>
        public ObservableCollection<ControlTargets> myControlTargets = new ObservableCollection<ControlTargets>();

        public RoomScene()
        {
            // Subscribed in the constructor, so the lambda covers every target added afterwards,
            // including the targets the reads add after Clear.
            myControlTargets.CollectionChanged += (sender, e) => NotifyPropertyChanged("myControlTargets");
        }
        public string Name
        {
            get { return _Name; }
            // Each setter raises its event on every assignment, even when the value is unchanged.
            set { _Name = value; NotifyPropertyChanged("Name"); }
        }
        public int SceneImageIndex
        {
            get { return _SceneImageIndex; }
            set { _SceneImageIndex = value; NotifyPropertyChanged("SceneImageIndex"); }
        }
        public string sBackgroupName
        {
            get { return _sBackgroupName; }
            set { _sBackgroupName = value; NotifyPropertyChanged("sBackgroupName"); }
        }

        /// <summary>
        /// The event's backing field holds its subscribers, such as the BusWallapp handlers.
        /// Marking it NonSerialized keeps them out of binary serialization of the scene.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            // With no subscribers the null-conditional call does nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
