/*
 * Keeps a project's common state and reports every change through one six-argument PropertyChanged
 * event on ProjectCommon. Its setters compare before storing, so an event is raised only when a
 * value really changes, and each event carries a ProjectPropertieEnum category. ProjectStruct adds
 * the device list, child nodes, target templates and an MQTT gateway, and relays their own change
 * events through the same event, prefixing or tagging them so one subscriber on the project sees
 * everything. It also orders projects by building, unit, floor and house, and clones itself
 * through a JSON round trip. CompanyProject groups several ProjectStruct houses with cloud and
 * template data, and CompanyProjectLocation holds its region codes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using CommonUserControl;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DeviceCommon
{
    /// <summary>
    /// 该类用于存储 工程的公共属性
    /// </summary>
    [System.Serializable]
    public class ProjectCommon
    {
        private long _userId;
        /// <summary>
        /// New projects start as Loacal until the type is set.
        /// </summary>
        private ProjectTypeEnum _myProjectTypeEnum = ProjectTypeEnum.Loacal;
        private bool _isBindGateway;


        /// <summary>
        /// project is always the raising ProjectCommon. The two NotifyPropertyChanged overloads
        /// fill sender, function and property differently, so subscribers must know which overload
        /// raised a given name.
        /// </summary>
        public delegate void PropertyChangeDelegate(ProjectCommon project, object sender, object function, object property, string propertyname, ProjectPropertieEnum PropertieEnum);
        public event PropertyChangeDelegate PropertyChanged;

        public enum ProjectTypeEnum
        {
            Loacal = 0,
            Clound = 1
        }

        public ObservableCollection<string> BindGatewayMac = new ObservableCollection<string>();
        /// <summary>
        /// Items added after construction are hooked by the constructor's handler; assigning a new
        /// collection to this public field would leave it unhooked.
        /// </summary>
        public ObservableCollection<BuildingStruct> myBuildingList = new ObservableCollection<BuildingStruct>();


        /// <summary>
        /// 该类用于存储 工程的公共属性
        /// </summary>
        public ProjectCommon()
        {
            myBuildingList.CollectionChanged += myBuildingStruct_ListChanged;
        }

        /// <summary>
        /// Add subscribes each new BuildingStruct and reports it as "myBuildingStruct_Add", Remove
        /// unsubscribes and reports "myBuildingStruct_Remove", Reset reports with a null value
        /// because it carries no item list, and Replace or Move fall through to a generic
        /// "myBuildingStruct" notice.
        /// </summary>
        private void myBuildingStruct_ListChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            try
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (var item in e.NewItems)
                    {
                        if (item != null && item is BuildingStruct)
                        {
                            (item as BuildingStruct).PropertyChanged += myBuildingStruct_PropertyChanged;
                            NotifyPropertyChanged(item, "myBuildingStruct_Add", ProjectPropertieEnum.room);
                        }
                    }
                }
                else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
                {
                    // This path has no null check, so a null entry among the removed items throws
                    // at the unsubscribe and is caught below, leaving that item unreported.
                    foreach (var item in e.OldItems)
                    {
                        (item as BuildingStruct).PropertyChanged -= myBuildingStruct_PropertyChanged;
                        NotifyPropertyChanged(item, "myBuildingStruct_Remove", ProjectPropertieEnum.room);
                    }
                }
                else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
                {
                    NotifyPropertyChanged(null, "myBuildingStruct_Reset", ProjectPropertieEnum.room);
                }
                else
                {

                    NotifyPropertyChanged(null, "myBuildingStruct", ProjectPropertieEnum.room);
                }
            }
            catch (Exception ex)
            {
                // Failures only reach debug output; the collection change itself has already
                // happened.
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// A building's property name gets the "myBuildingStruct_" prefix, e.g. "Name" is reported
        /// as "myBuildingStruct_Name", and the building itself becomes the value; the property
        /// argument is dropped.
        /// </summary>
        private void myBuildingStruct_PropertyChanged(object sender, object property, string strname)
        {
            NotifyPropertyChanged(sender, "myBuildingStruct_" + strname, ProjectPropertieEnum.room);
        }

        /// <summary>
        /// 云平台用户Id 
        /// </summary>
        public long userId
        {
            get
            {
                return _userId;
            }
            set
            {
                // Assigning the current value again raises nothing; every notifying setter below
                // follows this compare-then-notify pattern.
                if (_userId != value)
                {
                    _userId = value;
                    NotifyPropertyChanged(value, "userId", ProjectPropertieEnum.project);
                }
            }

        }
        private string _ProjectName = "";
        /// <summary>
        /// 工程名称
        /// </summary>
        public string ProjectName
        {
            get
            {
                return _ProjectName;
            }
            set
            {
                if (_ProjectName != value)
                {
                    _ProjectName = value;
                    NotifyPropertyChanged(value, "ProjectName", ProjectPropertieEnum.project);
                }
            }
        }


        public ProjectTypeEnum myProjectTypeEnum
        {
            get
            {
                return _myProjectTypeEnum;
            }
            set
            {
                if (_myProjectTypeEnum != value)
                {
                    _myProjectTypeEnum = value;
                    NotifyPropertyChanged(value, "myProjectTypeEnum", ProjectPropertieEnum.project);
                }
            }
        }


        public bool isBindGateway
        {
            get
            {
                return _isBindGateway;
            }
            set
            {
                if (_isBindGateway != value)
                {
                    _isBindGateway = value;
                    NotifyPropertyChanged(value, "isBindGateway", ProjectPropertieEnum.project);
                }
            }
        }
        /// <summary>
        /// 控制系统交付状态 分层设备交付状态 0 开始交付 1成功 -1 失败
        /// </summary>
        public string deliverStatus { get; set; }

        private long _homeId;

        /// <summary>
        /// 工程HomeId  唯一
        /// </summary>
        public long homeId
        {
            get
            {
                return _homeId;
            }
            set
            {
                if (_homeId != value)
                {
                    _homeId = value;
                    // _homeId is passed after assignment, so subscribers see the new value.
                    NotifyPropertyChanged(_homeId, "homeId", ProjectPropertieEnum.project);
                }
            }



        }

        private string _localSecret;
        /// <summary>
        /// 工程lomalSecret  唯一
        /// </summary>
        public string localSecret
        {
            get
            {
                return _localSecret;
            }
            set
            {
                if (_localSecret != value)
                {
                    _localSecret = value;
                    NotifyPropertyChanged(_localSecret, "localSecret", ProjectPropertieEnum.project);
                }
            }



        }

        private string _configUrl;
        /// <summary>
        /// 短地址 唯一
        /// </summary>
        public string configUrl
        {
            get
            {
                return _configUrl;
            }
            set
            {
                // Null, empty and whitespace-only values are ignored, so configUrl cannot be
                // cleared through this setter; setting "  " keeps the old URL and raises no event.
                if (value != null && value.Trim() != "" && _configUrl != value)
                {
                    _configUrl = value;
                    NotifyPropertyChanged(_configUrl, "configUrl", ProjectPropertieEnum.project);
                }
            }
        }




        private int _debugStatus;
        /// <summary>
        /// 调试状态
        /// </summary>
        public int debugStatus
        {
            get
            {
                return _debugStatus;
            }
            set
            {
                if (_debugStatus != value)
                {
                    _debugStatus = value;
                    NotifyPropertyChanged(_debugStatus, "debugStatus", ProjectPropertieEnum.project);
                }
            }
        }

        /// <summary>
        /// Unlike debugStatus, debugTime raises no notification when set.
        /// </summary>
        public long debugTime { get; set; }



        private string _buildNo;
        /// <summary>
        /// 楼栋名称
        /// </summary>
        public string buildNo
        {
            get
            {
                return _buildNo;
            }
            set
            {
                if (_buildNo != value)
                {
                    _buildNo = value;
                    NotifyPropertyChanged(_buildNo, "buildNo", ProjectPropertieEnum.project);
                }


            }
        }

        /// <summary>
        /// BuildingName is derived and so kept out of JSON. A blank buildNo becomes "1" plus
        /// language entry 1245, a digits-only value such as "3" gets the same suffix, and any other
        /// value such as "A1" is returned unchanged.
        /// </summary>
        [JsonIgnore]
        public string BuildingName
        {
            get
            {
                if (buildNo == null || buildNo.Trim() == "")
                {
                    // Writing through the buildNo setter stores "1" and raises a "buildNo" event,
                    // so the first read of a blank building has a side effect.
                    buildNo = "1";
                    return "1" + ControlCommonCscont.myLanguageList[1245].CurrentDisplay;
                }
                else
                {
                    if (ControlCommonFunction.IsNumeric(buildNo))//全数字
                    {
                        return buildNo + ControlCommonCscont.myLanguageList[1245].CurrentDisplay;
                    }
                    else
                    {
                        return buildNo;
                    }

                }
            }
        }

        private string _floorNo;
        /// <summary>
        /// 楼栋中的楼层
        /// </summary>
        public string floorNo
        {
            get
            {
                return _floorNo;
            }
            set
            {
                if (_floorNo != value)
                {
                    _floorNo = value;
                    NotifyPropertyChanged(_floorNo, "floorNo", ProjectPropertieEnum.project);
                }


            }
        }
        /// <summary>
        /// Same rules as BuildingName, using floorNo and language entry 1246; a blank floorNo is
        /// stored as "1" on first read.
        /// </summary>
        [JsonIgnore]
        public string FloorName
        {
            get
            {
                if (floorNo == null || floorNo.Trim() == "")
                {
                    floorNo = "1";
                    return "1" + ControlCommonCscont.myLanguageList[1246].CurrentDisplay;
                }
                else
                {
                    if (ControlCommonFunction.IsNumeric(floorNo))//全数字
                    {
                        return floorNo + ControlCommonCscont.myLanguageList[1246].CurrentDisplay;
                    }
                    else
                    {
                        return floorNo;
                    }

                }
            }
        }


        private string _houseNo;
        /// <summary>
        /// 单元中的房屋的房间名称
        /// </summary>
        public string houseNo
        {
            get
            {
                return _houseNo;
            }
            set
            {
                if (_houseNo != value)
                {
                    _houseNo = value;
                    NotifyPropertyChanged(_houseNo, "houseNo", ProjectPropertieEnum.project);
                }



            }
        }

        public string houseNoForAlteVo { get; set; }



        private long _houseId;
        /// <summary>
        /// 房号
        /// </summary>
        public long houseId
        {
            get
            {
                return _houseId;
            }
            set
            {
                if (_houseId != value)
                {
                    _houseId = value;
                    NotifyPropertyChanged(_houseId, "houseId", ProjectPropertieEnum.project);
                }



            }
        }


        private string _unitNo;
        /// <summary>
        /// 楼栋中单元的单元名
        /// </summary>
        public string unitNo
        {
            get
            {
                return _unitNo;
            }
            set
            {
                if (_unitNo != value)
                {
                    _unitNo = value;
                    NotifyPropertyChanged(_unitNo, "unitNo", ProjectPropertieEnum.project);
                }

            }
        }

        /// <summary>
        /// Same rules as BuildingName, using unitNo and language entry 1247; a blank unitNo is
        /// stored as "1" on first read.
        /// </summary>
        [JsonIgnore]
        public string UnitName
        {
            get
            {
                if (unitNo == null || unitNo.Trim() == "")
                {
                    unitNo = "1";
                    return "1" + ControlCommonCscont.myLanguageList[1247].CurrentDisplay;
                }
                else
                {
                    if (ControlCommonFunction.IsNumeric(unitNo))//全数字
                    {
                        return unitNo + ControlCommonCscont.myLanguageList[1247].CurrentDisplay;
                    }
                    else
                    {
                        return unitNo;
                    }
                }
            }
        }


        /// <summary>
        /// 工程ID
        /// </summary>
        public string projectId { get; set; }

        public string uid { get; set; }

        private DateTime _LastModifyTime;
        public DateTime LastModifyTime
        {
            get
            {
                return _LastModifyTime;
            }
            set
            {
                if (this._LastModifyTime != value)
                {
                    this._LastModifyTime = value;
                    NotifyPropertyChanged(_LastModifyTime, "LastModifyTime", ProjectPropertieEnum.project);
                }
            }
        }
        public string ProjectcommunityCode { get; set; }


        /// <summary>
        /// The JsonIgnore flags from here on are runtime state only and come back at their defaults
        /// after load or Clone; isLoadedFileFromLocal also decides whether ProjectStruct reports
        /// item additions.
        /// </summary>
        [JsonIgnore]
        public bool isLoadedFileFromLocal { get; set; }

        [JsonIgnore]
        public bool isDownloadFail { get; set; }

        [JsonIgnore]
        public bool isDownloadSuccee { get; set; }

        [JsonIgnore]
        public bool isDownloading { get; set; }

        [JsonIgnore]
        public bool isUploading { get; set; }

        [JsonIgnore]
        public bool isUploadSuccee { get; set; }

        [JsonIgnore]
        public bool isUploadFail { get; set; }

        [JsonIgnore]
        public int Process { get; set; }

        [JsonIgnore]
        public bool isSysAlteVoAndRENVETOStatus { get; set; } //只是判断是否要同步楼层房间

        //最后一次保存时间
        private DateTime _LastAutoSaveTime;
        public DateTime LastAutoSaveTime
        {
            get
            {
                return _LastAutoSaveTime;
            }
            set
            {
                if (this._LastAutoSaveTime != value)
                {
                    _LastAutoSaveTime = value;
                    // The getter is read after assignment, so the reported value is the new time.
                    this.NotifyPropertyChanged(this.LastAutoSaveTime, "LastAutoSaveTime", ProjectPropertieEnum.project);
                }
            }
        }

        //工程Guid 用于本地工程和云平台工程 之间的映射

        public System.Guid ProjectGuid { get; set; }



        private DateTime _LastSysCloudTime;
        public DateTime LastSysCloudTime
        {
            get
            {
                return _LastSysCloudTime;
            }
            set
            {
                if (_LastSysCloudTime != value)
                {
                    _LastSysCloudTime = value;
                    NotifyPropertyChanged(_LastSysCloudTime, "LastSysCloudTime", ProjectPropertieEnum.project);
                }
            }
        }

        //标记工程信息是否被修改
        public bool isProjectInfoChanged { get; set; }

        [JsonIgnore]
        public bool isUnallocatedNodeDragOver { get; set; }
        [JsonIgnore]
        public bool isHouseAreaDragOver { get; set; }
        [JsonIgnore]
        public bool isNeedUpdateToAccess { get; set; }  //用于启动cloud 是否需要更新 

        /// <summary>
        /// Passes sender, function and property through unchanged; the relays from devices,
        /// templates and the gateway use it so the originating object reaches subscribers.
        /// </summary>
        protected virtual void NotifyPropertyChanged(object sender, object function, object PropertyValue, string propertyName, ProjectPropertieEnum PropertieEnum)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, sender, function, PropertyValue, propertyName, PropertieEnum);
            }
        }

        /// <summary>
        /// Here sender is this, the value lands in the delegate's function argument and property is
        /// null; e.g. setting ProjectName to "P1" raises (this, this, "P1", null, "ProjectName",
        /// project).
        /// </summary>
        public virtual void NotifyPropertyChanged(object propervalue, string propertyName, ProjectPropertieEnum PropertieEnum)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, this, propervalue, null, propertyName, PropertieEnum);
            }
        }
    }

    /// <summary>
    /// 状态结构体
    /// </summary>
    [System.Serializable]
    public class ProjectStruct : ProjectCommon, IComparable<ProjectStruct>
    {
        /// <summary>
        /// Not serialized, so a loaded or cloned project gets a fresh empty node from this
        /// initializer.
        /// </summary>
        [JsonIgnore]
        public DeviceChildNode UnallocatedDeviceChildNode = new DeviceChildNode();


        /// <summary>
        /// Unlike the collections, this gateway is not hooked in the constructor;
        /// AddGateWayCommonForMQTTGatewayPropertyChanged must be called, and called again after the
        /// field is replaced, for its changes to be relayed.
        /// </summary>
        public GateWayCommon GateWayCommonForMQTTGateway = new GateWayCommon();
        public ObservableCollection<DeviceBasic> myDeviceList = new ObservableCollection<DeviceBasic>();
        public ObservableCollection<TargetTemplate> myTargetTemplate = new ObservableCollection<TargetTemplate>();
        public ObservableCollection<DeviceChildNode> DeviceChildNodeList = new ObservableCollection<DeviceChildNode>();
        /// <summary>
        /// Not serialized and not hooked, so changes to virtual devices raise no project events.
        /// </summary>
        [JsonIgnore]
        public List<VirtualDeviceBasic> myVirtualDeviceBasicList = new List<VirtualDeviceBasic>();



        public ProjectStruct()
        {
            isSerializabling = true;
            // The three collections are hooked here so every later Add or Remove goes through the
            // handlers below.
            DeviceChildNodeList.CollectionChanged += DeviceChildNodeList_CollectionChanged;
            myDeviceList.CollectionChanged += myDeviceList_ListChanged;
            myTargetTemplate.CollectionChanged += MyTargetTemplate_CollectionChanged;
        }

        /// <summary>
        /// Additions are always subscribed but only reported when the project was loaded from a
        /// local file; removals are always reported.
        /// </summary>
        private void MyTargetTemplate_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is TargetTemplate)
                    { 
                        (item as TargetTemplate).PropertyChanged += myTargetTemplate_PropertyChanged;
                        if (this.isLoadedFileFromLocal) NotifyPropertyChanged(item, null, null, "myTargetTemplate_Add", ProjectPropertieEnum.TargetTemplate);
                    }
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (var item in e.OldItems)
                {
                    if (item != null && item is TargetTemplate)
                    {
                        (item as TargetTemplate).PropertyChanged -= myTargetTemplate_PropertyChanged;
                        NotifyPropertyChanged(item, null, null, "myTargetTemplate_Remove", ProjectPropertieEnum.TargetTemplate);
                    }
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
            {
                // Clearing is reported under the project category, while other template notices
                // use TargetTemplate.
                NotifyPropertyChanged(null, null, null, "myTargetTemplate_Clear", ProjectPropertieEnum.project);
            }
            else
            {
                NotifyPropertyChanged(myTargetTemplate, "myTargetTemplate", ProjectPropertieEnum.TargetTemplate);
            }
        }

        private void myTargetTemplate_PropertyChanged(object obj, object sender, string e)
        {
            // The template's name gets the "myTargetTemplate_" prefix and its sender is passed on
            // as the function argument.
            NotifyPropertyChanged(obj, sender, null, "myTargetTemplate_" + e, ProjectPropertieEnum.TargetTemplate);
        }

        // 监听MQ物联网gateway  的属性变化
        public void AddGateWayCommonForMQTTGatewayPropertyChanged()
        {
            // Removing before adding keeps exactly one subscription however often this is called,
            // since removing an absent handler does nothing.
            GateWayCommonForMQTTGateway.PropertyChanged -= GateWayCommonForMQTTGateway_PropertyChanged;
            GateWayCommonForMQTTGateway.PropertyChanged += GateWayCommonForMQTTGateway_PropertyChanged;
        }

        public void GateWayCommonForMQTTGateway_PropertyChanged(object objDev, object objFunction, object objProperty, string propertyname)
        {

            NotifyPropertyChanged(objDev, objFunction, objProperty, propertyname, ProjectPropertieEnum.onePortLink);

        }



        /// <summary>
        /// Additions subscribe the node and are reported only for locally loaded projects; removals
        /// are reported as "Device_Node_Remove"; any other action, Reset included, reports
        /// "DeviceChildNodeList" with a null value.
        /// </summary>
        private void DeviceChildNodeList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is DeviceChildNode)
                    {

                        (item as DeviceChildNode).PropertyChanged += DeviceChildNodeTmp_PropertyChanged;
                        if (this.isLoadedFileFromLocal) NotifyPropertyChanged(item, "Device_Node_Add", ProjectPropertieEnum.devicenode);

                    }
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (var item in e.OldItems)
                {
                    if (item != null && item is DeviceChildNode)
                    {
                        NotifyPropertyChanged(item, "Device_Node_Remove", ProjectPropertieEnum.devicenode);
                    }
                }
            }
            else
            {
                NotifyPropertyChanged(null, "DeviceChildNodeList", ProjectPropertieEnum.devicenode);
            }
        }

        private void DeviceChildNodeTmp_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {


            // The node's property name is passed on without a prefix, unlike the building and
            // template relays.
            NotifyPropertyChanged(sender, e.PropertyName, ProjectPropertieEnum.devicenode);
        }

        /// <summary>
        /// Clears selection on the unallocated node and its catalogs, on every child node and its
        /// catalogs, on every device, and resets isProjectDevcieSelected.
        /// </summary>
        public void SetDeviceAndDeviceChildNodeUnselected()
        {
            UnallocatedDeviceChildNode.isSelected = false;
            UnallocatedDeviceChildNode.DeviceCatalogList.ForEach(t => t.isSelected = false);
            isProjectDevcieSelected = false;
            foreach (var item in DeviceChildNodeList)
            {
                item.isSelected = false;
                item.DeviceCatalogList.ForEach(t => t.isSelected = false);
            }
            foreach (DeviceBasic deviceBasic in myDeviceList)
            {
                deviceBasic.isSelected = false;
            }
        }

        /// <summary>
        /// Additions subscribe and are reported only for locally loaded projects, removals
        /// unsubscribe and are always reported, and other actions report the whole list unless a
        /// load from file is running.
        /// </summary>
        private void myDeviceList_ListChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is DeviceBasic)
                    {
                        (item as DeviceBasic).PropertyChanged += DeviceList_PropertyChanged;
                        if (this.isLoadedFileFromLocal) NotifyPropertyChanged(item, null, null, "myDeviceList_Add", ProjectPropertieEnum.device);
                    }
                }
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                foreach (var item in e.OldItems)
                {
                    if (item != null && item is DeviceBasic)
                    {
                        (item as DeviceBasic).PropertyChanged -= DeviceList_PropertyChanged;
                        NotifyPropertyChanged(item, null, null, "myDeviceList_Remove", ProjectPropertieEnum.device);
                    }
                }
            }
            else
            {
                // During a bulk load the whole-list notice is held back;
                // BatchDeleteOrAddDeviceThenNotifiy raises the same notice on demand afterwards.
                if (!isLoadingDeviceListFormFile)
                {
                    this.NotifyPropertyChanged(this.myDeviceList, "myDeviceList", ProjectPropertieEnum.device);
                }
            }
        }

        public void BatchDeleteOrAddDeviceThenNotifiy()
        {
            this.NotifyPropertyChanged(this.myDeviceList, "myDeviceList", ProjectPropertieEnum.device);
        }

        /// <summary>
        /// While a device is Downloading only its "Remark" changes get through, e.g. a "Name"
        /// change is dropped; anything that passes is still held back while the list loads from
        /// file.
        /// </summary>
        private void DeviceList_PropertyChanged(DeviceBasic sender, object function, object PropertyValue, string strPropertyName)
        {
            if (sender != null && sender.Downloading)
            {
                if (strPropertyName == "Remark") { }
                else return;
            }

            if (!isLoadingDeviceListFormFile)
            {
                NotifyPropertyChanged(sender, function, PropertyValue, strPropertyName, ProjectPropertieEnum.device);
            }
        }

        [JsonIgnore]
        public bool isMainFormSelected { get; set; }
        [JsonIgnore]
        public bool isEmptyProjectForMainForm { get; set; }

        //用于标识GateWay中已经不选中子节点 只在选中的情况记性保存并会编辑的
        [JsonIgnore]
        public bool isProjectDevcieSelected { get; set; }

        [JsonIgnore]
        public bool isProjectExtended { get; set; }
        [JsonIgnore]
        public bool isZoneUnallocateSelected { get; set; }
        /// <summary>
        /// 是否序列化  意思跟可保存可加载工程的状态
        /// </summary>
        [JsonIgnore]
        public bool isSerializabling { get; set; }



        public string dataUploadSource { get; set; }


        private long _uploadDeviceTime;
        public long uploadDeviceTime
        {
            get
            {
                return _uploadDeviceTime;
            }
            set
            {
                // The time only moves forward: with 500 stored, setting 400 keeps 500 and setting
                // 600 stores 600. No event is raised either way.
                if (_uploadDeviceTime > value)
                {
                    return;
                }
                _uploadDeviceTime = value;
            }
        }

        private bool _IsUploadCloud; //是否手机端 工程上传 默认是false 
        public bool IsUploadCloud
        {
            get
            {
                return _IsUploadCloud;
            }
            set
            {
                _IsUploadCloud = value;
            }
        }


        /// <summary>
        /// 工程坐标是否修改
        /// </summary>
        [JsonIgnore]
        public bool isLocationChange { get; set; }
        /// <summary>
        /// 注释保存文件状态,来判断 工程文件夹的大小
        /// </summary>
        [JsonIgnore]
        public bool isSavingFile { get; set; }
        /// <summary>
        /// 表示设备列表正在从服务器端载入  保存导出副本
        /// </summary>
        [JsonIgnore]
        public bool isLoadingDeviceListFormFile { get; set; }

        /// <summary>
        /// 删除所有设备
        /// </summary>
        public void RemoveAllDevice()
        {
            try
            {

                // Walking from the end keeps RemoveAt from shifting the indices still to visit;
                // each removal runs myDeviceList_ListChanged, which unsubscribes and reports the
                // device before it is disposed.
                for (var i = myDeviceList.Count - 1; i >= 0; i--)
                {
                    var deviceTmp = myDeviceList[i];
                    myDeviceList.RemoveAt(i);
                    deviceTmp.Dispose();
                    deviceTmp = null;
                }

                GC.Collect();
            }
            catch (Exception ex)
            {
                // An exception stops the loop, and devices removed up to that point stay removed.
                Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// 比较地址
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(ProjectStruct other)
        {
            // Equality at each level is tested on the display names, but the order comes from
            // CompareSpace on the raw fields. Example: buildings "2" and "10" have different
            // names, and CompareSpace compares them numerically, so "2" sorts first.
            int compare = 0;
            // Reading the Name properties on both projects may store "1" into a blank field and
            // raise its event, so CompareSpace never sees a blank building, unit or floor.
            compare = BuildingName.CompareTo(other.BuildingName);
            if (compare == 0)//楼栋相等，比较单元
            {
                compare = UnitName.CompareTo(other.UnitName);
                if (compare == 0)//单元相等，比较楼层
                {
                    compare = FloorName.CompareTo(other.FloorName);
                    // houseNo is never defaulted, so a null or empty value is compared as a plain
                    // string instead of going through CompareSpace.
                    if (compare == 0) return (string.IsNullOrEmpty(houseNo) || string.IsNullOrEmpty(other.houseNo)) ? string.Compare(houseNo, other.houseNo) : CompareSpace(houseNo, other.houseNo);//楼层相等，比较房号
                    else
                        return CompareSpace(floorNo, other.floorNo);
                }
                else
                    return CompareSpace(unitNo, other.unitNo);
            }
            else
                return CompareSpace(buildNo, other.buildNo);


        }
        /// <summary>
        /// 比较逻辑，全数字大于汉字
        /// </summary>
        /// <param name="strThis"></param>
        /// <param name="strOther"></param>
        /// <returns></returns>
        private int CompareSpace(string strThis, string strOther)
        {
            // Digits-only strings compare numerically ("9" before "12") and come before any other
            // string. Two strings that both start with a digit compare only their leading digit
            // runs, so "1层2号" and "1层5号" compare equal at 0. A string starting with a digit comes
            // before one that does not. Two strings with no leading digit return 0.
            int compare = 0;
            List<char> list = new List<char>() { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
            if (ControlCommonFunction.IsNumeric(strThis))
            {
                if (ControlCommonFunction.IsNumeric(strOther))//全数字
                {
                    // A digit string beyond int range makes Convert.ToInt32 throw
                    // OverflowException.
                    compare = Convert.ToInt32(strThis).CompareTo(Convert.ToInt32(strOther));
                }
                else//另一个不是全数字
                {
                    return -1;//全数字，排在前面
                }
            }
            else
            {
                if (ControlCommonFunction.IsNumeric(strOther))//另一个是全数字
                {
                    return 1;//全数字，排在前面
                }
                else if (list.Contains(strThis[0])) //判断两个的第一个字符
                {
                    if (list.Contains(strOther[0]))////都是含数字的字符串 //1层2号  |1层5号
                    {

                        string strNumber = "", strOtherNamber = "";
                        foreach (var item in strThis)
                        {
                            if (list.Contains(item)) strNumber += item.ToString();
                            else break;
                        }
                        foreach (var item in strOther)
                        {
                            if (list.Contains(item)) strOtherNamber += item.ToString();
                            else break;
                        }

                        compare = Convert.ToInt32(strNumber).CompareTo(Convert.ToInt32(strOtherNamber));
                    }
                    else//前面的不是数字 返回
                    {
                        return -1;
                    }

                }
                else if (list.Contains(strOther[0]))
                {
                    return 1;
                }


            }
            return compare;
        }

        /// <summary>
        /// 克隆工程
        /// </summary>
        /// <returns></returns>
        public ProjectStruct Clone()
        {

            // A JSON round trip, so JsonIgnore members come back at their defaults, and the new
            // instance's constructor hooks its own collections. The converters are built with this
            // ProjectGuid, and the clone is not subscribed to by this project's listeners.
            string str = JsonConvert.SerializeObject(this);
            ProjectStruct myProject = JsonConvert.DeserializeObject<ProjectStruct>(str,
                  new DeviceConvert.DeviceBasicConverter(this.ProjectGuid),
                  new DeviceConvert.FunctionBasicConverter(this.ProjectGuid),
                  new DeviceConvert.ControlTargetsConverter(this.ProjectGuid),
                  new DeviceConvert.SensorInfoConverter(this.ProjectGuid),
                  new DeviceConvert.ACSlaveInfoConverter(this.ProjectGuid),
                  new DeviceConvert.TemperatureSensorConverter(this.ProjectGuid),
                  new DeviceConvert.LinkGatewayGroupAddressConverter()
                  );
            return myProject;
        }
    }

    /// <summary>
    /// A company's project: a community (building site) or a template with its houses
    /// (ProjectStructList) and monitoring projects (GVPList). Stored in projectTable (see
    /// CommonFunction.InsertProjectInfo) and in the .studioproj file at ProjectSavePath.
    /// </summary>
    [Serializable]
    public class CompanyProject
    {
        /// <summary>
        /// A new Guid is made on every construction; deserialization replaces it when the JSON
        /// holds one.
        /// </summary>
        public Guid CompanyProjectGuid { get; set; } = Guid.NewGuid();
        public CompanyProjectTypeEnum myCompanyProjectTypeEnum { get; set; }
        public long userId { get; set; }
        public long companyId { get; set; }
        public string communityCode { get; set; }
        public long communityId { get; set; }
        public string communityName { get; set; }
        public string debugStatus { get; set; }
        public string protocolType { get; set; }
        public string projectType { get; set; }
        /// <summary>
        /// Starts as an empty location so callers need not check for null.
        /// </summary>
        public CompanyProjectLocation location { get; set; } = new CompanyProjectLocation();
        public string address { get; set; }
        public DateTime LastAutoSaveTime { get; set; }
        public DateTime LastSysCloudTime { get; set; }
        public DateTime LastModifyTime { get; set; }
        public long uploadDeviceTime { get; set; }
        public bool IsUploadCloud { get; set; }
        public string dataUploadSource { get; set; }
        /// <summary>Houses of the cloud project (ids as the cloud lists them).</summary>
        public List<long> houseIds { get; set; } = new List<long>();
        public bool isSecondaryCommissioning { get; set; }
        #region 模板
        public long templateId { get; set; }
        public long templateConfigId { get; set; }
        public string configUrl { get; set; }
        public string templateVisiable { get; set; }
        public string appSource { get; set; }
        public long tenantId { get; set; }
        public long sourceUserId { get; set; }
        public string sourceUserName { get; set; }
        public string createTime { get; set; }
        #endregion
        /// <summary>
        /// Each ProjectStruct here is one house of this company project.
        /// </summary>
        public List<ProjectStruct> ProjectStructList { get; set; } = new List<ProjectStruct>();
        public List<GVP> GVPList { get; set; } = new List<GVP>();
        public List<BuildingStruct> myBuildingStruct { get; set; } = new List<BuildingStruct>();
        public string ProjectSavePath { get; set; }
        /// <summary>Copy of the project file taken before each save (same name, .projbackup).</summary>
        [JsonIgnore]
        public string strBackUPPath
        {
            // For "proj\A.studioproj" this gives "proj\A.projbackup"; a null ProjectSavePath makes
            // Path.Combine throw on read.
            get { return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(ProjectSavePath), System.IO.Path.GetFileNameWithoutExtension(ProjectSavePath) + ".projbackup"); }
        }
        [JsonIgnore]
        public bool isSavingFile { get; set; }
        [JsonIgnore]
        public bool isLoadedFileFromLocal { get; set; }
        [JsonIgnore]
        public bool isProjectExitInAccess { get; set; }
        [JsonIgnore]
        public bool isGetedHouseList { get; set; }
        /// <summary>Houses the cloud listed for this project in the last pass.</summary>
        [JsonIgnore]
        public List<UploadProjectInfoToClound.CloundProjectStruct> houseIdsFormAlteVo { get; set; } = new List<UploadProjectInfoToClound.CloundProjectStruct>();
        /// <summary>Devices of this project found by the last bus search (gateways are matched to MQTT topics by their gateway id).</summary>
        [JsonIgnore]
        public List<DeviceBasic> SearchDeviceList { get; set; } = new List<DeviceBasic>();
        /// <summary>Devices of this project found by the last network search.</summary>
        [JsonIgnore]
        public List<DeviceBasic> SearchNetworkDeviceList { get; set; } = new List<DeviceBasic>();
    }

    [Serializable]
    public class CompanyProjectLocation
    {
        public string nationCode { get; set; }
        public string nationName { get; set; }
        public string provinceCode { get; set; }
        public string provinceName { get; set; }
        public string cityCode { get; set; }
        public string cityName { get; set; }
    }
}
