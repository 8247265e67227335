/*
 * Holds the JSON data model for one Zigbee device endpoint and the report and error payloads that
 * carry its values. ZigbeeDeviceBasic keeps the endpoint's identity, a nested ZigbeeDeviceObject
 * of node and cluster details, and two observable collections, one of attribute values and one of
 * bindings. Each item added to those collections raises its own PropertyChanged, and
 * ZigbeeDeviceBasic passes that on through the inherited NotifyPropertyChanged with the collection
 * name as a prefix. A change to either collection also raises a notification with an empty
 * property name. DeviceStatusReportData groups attribute values under one cluster id, and
 * ErrorResponData carries one error code.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace DeviceCommon.Zigbee
{
    public class ZigbeeDeviceBasic: FunctionBasic
    {
        /// <summary>
        /// The field is private but carries JsonProperty, so Newtonsoft writes and reads it. Its
        /// fixed text marks the JSON object as this type, and ZigbeeDeviceBasicJsonMask exposes it
        /// read-only.
        /// </summary>
        [JsonProperty]
        String _ZigbeeDeviceBasicJsonMask = "ZigbeeDeviceBasic";

        public int Device_ID { get; set; }

        public string DeviceAddr { get; set; }

        public byte Epoint { get; set; }
		

        // 本地保存的一个虚拟IDCUID,用于Scene管理
        public int Data_ID { get; set; }
		

        //设备不能从Json数据恢复的数据
        [JsonIgnore]
        public bool isReadedBindList { get; set; }
        /// <summary>
        /// Set at construction, so a new device has an empty details object rather than null.
        /// </summary>
        public ZigbeeDeviceObject data = new ZigbeeDeviceObject();

        public ObservableCollection<AttributeDataObj> myAttributeDataObjList = new ObservableCollection<AttributeDataObj>();
        public ObservableCollection<ZigbeeBindObject> BindList = new ObservableCollection<ZigbeeBindObject>();

        /// <summary>
        /// Field initializers run before the base constructor, so both collections already exist
        /// when SetEvent subscribes to them.
        /// </summary>
        public ZigbeeDeviceBasic() : base()
        {
            SetEvent();
        }


        /// <summary>
        /// Calls SetEvent just as the parameterless constructor does, so instances built either way
        /// forward collection changes.
        /// </summary>
        public ZigbeeDeviceBasic(Guid guid, Guid project)
        : base(guid,project)
        {
            SetEvent();
        }

        public string ZigbeeDeviceBasicJsonMask
        {
            get
            {
                return this._ZigbeeDeviceBasicJsonMask;
            }
        }



        /// <summary>
        /// Subscribes to the collection instances that exist at construction. A collection later
        /// assigned to these public fields gets no handlers from this class.
        /// </summary>
        private void SetEvent()
        {
            myAttributeDataObjList.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(AttriBute_CollectionChanged);
            BindList.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(BindList_CollectionChanged);
        }

        /// <summary>
        /// Only an Add action hooks the new items, and items that are null or of another type are
        /// skipped. Every action, including Remove and Reset, ends with a notification that has a
        /// null sender and an empty name.
        /// </summary>
        private void BindList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {

            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {

                foreach (var item in e.NewItems)
                {
                    if (item != null && item is ZigbeeBindObject)
                    {
                        (item as ZigbeeBindObject).PropertyChanged += BindList_PropertyChanged;
                    }
                }
            }

            NotifyPropertyChanged(null,"");

        }

        /// <summary>
        /// Passes the bind object on as sender and adds a prefix to the name. For example, setting
        /// BindCluster reports "BindList_BindCluster".
        /// </summary>
        private void BindList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "BindList_" + e.PropertyName);
        }

        /// <summary>
        /// Mirrors BindList_CollectionChanged for attribute values: only an Add action attaches
        /// item handlers, and every action raises the empty-named notification.
        /// </summary>
        private void AttriBute_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is AttributeDataObj)
                    {
                        (item as AttributeDataObj).PropertyChanged += new PropertyChangedEventHandler(myAttributeDataObjList_PropertyChanged);
                    }
                }
            }

            NotifyPropertyChanged(null, "");

        }

        /// <summary>
        /// Setting AttriButeData on a listed item reports "myAttributeDataObjList_AttriButeData"
        /// with that item as sender.
        /// </summary>
        private void myAttributeDataObjList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender,"myAttributeDataObjList_" + e.PropertyName);
        }

        /// <summary>
        /// Plain holder with no change notification, so edits made here raise no events on the
        /// owning device.
        /// </summary>
        public class ZigbeeDeviceObject
        {
            public int TotalNum { get; set; }//总数


            // 这个TLV里的任务信息
            public int DeviceNum { get; set; }//设备号


            // 这节点信息
            public long JoinTime { get; set; }

            public byte ZigbeeType { get; set; }

            // 设备信息
            public int NwkAddr { get; set; }

            public int Profile { get; set; }

            // 设备信息
            public string MacName { get; set; }


            // 设备信息
            public string DeviceName { get; set; }

            public Byte IsOnline { get; set; }



            // 升级信息
            public int ImgVersion { get; set; }

            // 升级信息
            public int HwVersion { get; set; }

            public int ImgTypeId { get; set; }

            // 升级信息
            public int DriveCode { get; set; }

            // UTF8
            public string ManufacturerName { get; set; }

            // UTF8
            public string ModelIdentifier { get; set; }

            // UTF8
            public string ProductCode { get; set; }
            public int FunctionType { get; set; }

            /// <summary>
            /// Each of the three lists starts empty rather than null.
            /// </summary>
            public List<InClusterObj> InClusterList = new List<InClusterObj>();

            public List<OutClusterObj> OutClusterList = new List<OutClusterObj>();

            public List<AttributeStatusObj> AttributeStatus = new List<AttributeStatusObj>();
        }
		
        #region 对象
        [Serializable]
        public class InClusterObj
        {
            public int InCluster { get; set; }
        }

        [Serializable]
        public class OutClusterObj
        {
            public int OutCluster { get; set; }
        }

        [Serializable]
        public class AttributeObj
        {
            public int AttributeId { get; set; }  //属性ID

            public int AttriButeDataType { get; set; }   //属性数据类型
        }

        /// <summary>
        /// Every setter raises PropertyChanged with its own property name, even when the new value
        /// equals the old one. Through BindList_PropertyChanged, the owning device then sees each
        /// of these changes.
        /// </summary>
        [Serializable]
        public class ZigbeeBindObject : INotifyPropertyChanged
        {
            private byte _BindType;
            public byte BindType { get { return _BindType; } set { _BindType = value; NotifyPropertyChanged("BindType"); } }

            private int _BindCluster;
            public int BindCluster { get { return _BindCluster; } set { _BindCluster = value; NotifyPropertyChanged("BindCluster"); } }

            private string _BindMacAddr;
            public string BindMacAddr { get { return _BindMacAddr; } set { _BindMacAddr = value; NotifyPropertyChanged("BindMacAddr"); } }

            private int _BindEpoint;
            public int BindEpoint { get { return _BindEpoint; } set { _BindEpoint = value; NotifyPropertyChanged("BindEpoint"); } }
            private int _BindScenesId;
            public int BindScenesId { get { return _BindScenesId; } set { _BindScenesId = value; NotifyPropertyChanged("BindScenesId"); } }


            private String _BindALinkSceneSid;
            public String BindALinkSceneSid { get { return _BindALinkSceneSid; } set { _BindALinkSceneSid = value; NotifyPropertyChanged("BindALinkSceneSid"); } }
            private String _BindAlinkFunctionSPKSid;
            public String BindAlinkFunctionSPKSid { get { return _BindAlinkFunctionSPKSid; } set { _BindAlinkFunctionSPKSid = value; NotifyPropertyChanged("BindAlinkFunctionSPKSid"); } }
            private String _BindAlinkFunctionSPKSidName;
            public String BindAlinkFunctionSPKSidName { get { return _BindAlinkFunctionSPKSidName; } set { _BindAlinkFunctionSPKSidName = value; NotifyPropertyChanged("BindAlinkFunctionSPKSidName"); } }

            private String _BindAlinkFunctionAttributeKey;
            public String BindAlinkFunctionAttributeKey { get { return _BindAlinkFunctionAttributeKey; } set { _BindAlinkFunctionAttributeKey = value; NotifyPropertyChanged("BindAlinkFunctionAttributeKey"); } }
            private String _BindAlinkFunctionAttributeValue;
            public String BindAlinkFunctionAttributeValue { get { return _BindAlinkFunctionAttributeValue; } set { _BindAlinkFunctionAttributeValue = value; NotifyPropertyChanged("BindAlinkFunctionAttributeValue"); } }

            /// <summary>
            /// The isChanged, isDelete and isNewAdd flags notify in the same way as the binding
            /// data.
            /// </summary>
            private bool _isChanged;
            public bool isChanged { get { return _isChanged; } set { _isChanged = value; NotifyPropertyChanged("isChanged"); } }
            private bool _isDelete;
            public bool isDelete { get { return _isDelete; } set { _isDelete = value; NotifyPropertyChanged("isDelete"); } }
            private bool _isNewAdd;
            public bool isNewAdd { get { return _isNewAdd; } set { _isNewAdd = value; NotifyPropertyChanged("isNewAdd"); } }


            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// Does nothing when no handler is subscribed, so a bind object that was never added to
            /// a BindList can still be set freely.
            /// </summary>
            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }

        [Serializable]
        public class AttributeStatusObj
        {
            // 2字节
            public int ClusterId { get; set; }

            // 2字节
            public int AttributeId { get; set; }

            // 2字节
            public int AttributeData { get; set; }

            // 2字节
            public int ReportTime { get; set; }
        }
		
		#endregion
    }

    /// <summary>
    /// Takes AttributeId and AttriButeDataType from ZigbeeDeviceBasic.AttributeObj and adds the
    /// value, its length and a hex form.
    /// </summary>
    [Serializable]
    public class AttributeDataObj: ZigbeeDeviceBasic.AttributeObj, INotifyPropertyChanged
    {
        public int AttriButeDataLength { get; set; } //属性数据长度
        
        /// <summary>
        /// Starts at 999 until a value is assigned.
        /// </summary>
        private int _AttriButeData = 999; //属性数据
        /// <summary>
        /// Only this property raises PropertyChanged. AttriButeDataLength, AttriButeDataHex and
        /// isSaveInfo change without any event.
        /// </summary>
        public int AttriButeData
        {
            get
            {
                return _AttriButeData;
            }
            set
            {
                _AttriButeData = value;
                NotifyPropertyChanged("AttriButeData");
            }
        }

        public string AttriButeDataHex { get; set; }

        public bool isSaveInfo { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Does nothing when no handler is subscribed, as in ZigbeeBindObject.
        /// </summary>
        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    // zigbee的整体结构
    [Serializable]
    public class DeviceStatusReportData
    {
        public int CluterID { get; set; }
        /// <summary>
        /// Starts as an empty list, so a report with no attributes still has a list to iterate.
        /// </summary>
        public List<AttributeDataObj> AttriBute = new List<AttributeDataObj>();
    }

    [Serializable]
    public class ErrorResponData
    {
        public int Error { get; set; }
    }
}
