/*
 * Keeps a hotel host's channel settings in observable collections and turns every change inside
 * them into this device's own property-change notifications. The constructor hooks each
 * collection's CollectionChanged (and the card-read-ways object's PropertyChanged). When items are
 * added, each one is also subscribed, and its later edits are re-raised with a prefix naming the
 * collection. Plain byte lists raise a notification that carries the list itself. Device-type
 * lists decide how many curtain, floor-heating, AC and fan channels the model has, and
 * CheckLightChannelCombinationInfo uses the enabled AC, curtain, fan and floor-heating configs to
 * flag which light channels they take. Clone copies the host through a JSON round trip.
 */
using System;
using System.Linq;

namespace DeviceCommon
{
    /// <summary>
    /// 酒店主机对象
    /// </summary>
    /// <remarks>
    /// 将酒店主机中一些比较复杂的频道集合封装到单独的对象，包括：窗帘频道、地暖频道列表等。
    /// </remarks>
    public partial class HotelHost : BusRCU
    {
        /// <summary>
        /// 风机频道列表集合
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<FanFunctionBasic> myFanFunctionList = new System.Collections.ObjectModel.ObservableCollection<FanFunctionBasic>();

        /// <summary>
        /// 酒店场景动态列表
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<HotelSceneInfo> myHotelSceneInfo = new System.Collections.ObjectModel.ObservableCollection<HotelSceneInfo>();

        /// <summary>
        /// 暖通面板加热制冷状态传感器过滤列表集合
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<PanelAC.SensorInfo> myFilterPanelList = new System.Collections.ObjectModel.ObservableCollection<PanelAC.SensorInfo>();

        /// <summary>
        /// 酒店房间状态管理模式、在用、挂起、待清扫、空闲
        /// </summary>
        /// <remarks>
        /// 频道编号列表：待清扫、挂起、在用、空闲
        /// </remarks>
        public System.Collections.ObjectModel.ObservableCollection<HotelRoomStatus> myHotelRoomStatus = new System.Collections.ObjectModel.ObservableCollection<HotelRoomStatus>();

        /// <summary>
        /// 门磁长时间开门的时候触发当前频道集合
        /// </summary>
        /// <remarks>
        /// 门磁长时间开门触发当前频道：类似“超过五分钟、门没有关闭，闪烁当前列表对应的当前频道，为空的时候、频道界面背光常亮”
        /// 这个初始化成功，这个列表就没有任何内容 
        /// </remarks> 
        public System.Collections.ObjectModel.ObservableCollection<byte> DoorLongTimeOpenAlarm = new System.Collections.ObjectModel.ObservableCollection<byte>();
        
        /// <summary>
        /// 酒店主机，读加热制冷卡指示灯频道集合:Channel
        /// </summary>
        /// <remarks>
        /// 酒店主机对应的频道“CardReadInfo”
        /// </remarks>
        public System.Collections.ObjectModel.ObservableCollection<PanelAC.SensorInfo> myCardReaderInfo = new System.Collections.ObjectModel.ObservableCollection<PanelAC.SensorInfo>();

        /// <summary>
        /// 酒店主机控制：延长Sensor按键编号集合，"SensorReadAddr"
        /// </summary>
        /// <remarks>
        /// 酒店主机对应的频道“MyExtendDoorbellList”
        /// </remarks>
        public System.Collections.ObjectModel.ObservableCollection<PanelAC.SensorInfo> myExtendDoorbell = new System.Collections.ObjectModel.ObservableCollection<PanelAC.SensorInfo>();
        
        /// <summary>
        /// UV扩展指示灯触发的场景列表
        /// </summary>
        /// <remarks>
        /// UV扩展指示灯频道集合，“SceneID”
        /// </remarks>
        public System.Collections.ObjectModel.ObservableCollection<byte> myUVTriggleSceneList = new System.Collections.ObjectModel.ObservableCollection<byte>();
        
        //酒店主机对应的频道“HotelHostPortInfo”
        public System.Collections.ObjectModel.ObservableCollection<HotelHostPortInfo> myHotelHostPortInfo = new System.Collections.ObjectModel.ObservableCollection<HotelHostPortInfo>();

        //酒店主机：读卡通道对应的通用读卡方式
        //酒店主机对应的频道“CardReadType”
        /// <summary>
        /// 酒店主机：读卡通道对应的通用读卡方式
        /// </summary>
        public HostelHostCardReadWays myHotelHostCardReadWays=new HostelHostCardReadWays();

        //第三方面板频道动态列表
        //酒店主机对应的频道“HotelHosteThirdPartPanel”
        public System.Collections.ObjectModel.ObservableCollection<HotelHost.HotelHosteThirdPartPanel> myHotelHosteThirdPartPanel = new System.Collections.ObjectModel.ObservableCollection<HotelHost.HotelHosteThirdPartPanel>();        
        //第三方面板是不是需要保存
        public bool isSaveMyHotelHostThirdPartPanelEnable = false;
                  
        //开门时候加热制冷的联动设置对应的频道列表
        public System.Collections.ObjectModel.ObservableCollection<ACECOSettingInfo> myACECOSetting = new System.Collections.ObjectModel.ObservableCollection<ACECOSettingInfo>();

        //开门加热制冷按键互斥方式设置列表动态集合
        public System.Collections.ObjectModel.ObservableCollection<HotelHostButtonMutex> myHotelHostButtonMutex = new System.Collections.ObjectModel.ObservableCollection<HotelHostButtonMutex>();
        //门铃状态，驱动干接点集合
        public System.Collections.ObjectModel.ObservableCollection<byte> DoorbellStatusTriggleDryContact = new System.Collections.ObjectModel.ObservableCollection<byte>();
        //断电之后需要重新恢复（点亮）的频道列表
        public System.Collections.ObjectModel.ObservableCollection<byte> RestoreListWhenBackAgain = new System.Collections.ObjectModel.ObservableCollection<byte>();

        /// <summary>
        /// (F900ZW)四路主机集成的红外驱动(四路十组)
        /// </summary>
        /// <remarks>
        /// 四路主机集成的红外驱动(四路十组)
        /// 四路主机中的红外驱动，全局只有一个
        /// </remarks>
        public FourChannelIRSender myIRSender = new FourChannelIRSender();

        //酒店主机自动拥有者逻辑
        //酒店主机对应的频道“HotelHostOwnerLogic”
        public System.Collections.ObjectModel.ObservableCollection<HotelHostOwnerLogic> myHotelHostOwnerLogic = new System.Collections.ObjectModel.ObservableCollection<HotelHostOwnerLogic>();

        //无卡取电传感器动态集合
        public System.Collections.ObjectModel.ObservableCollection<PanelAC.SensorInfo> mySensorListForNotCardGetPower = new System.Collections.ObjectModel.ObservableCollection<PanelAC.SensorInfo>();

        /// <summary>
        /// Field initializers of this class run before this body, so the collections declared in
        /// this file already exist when they are hooked here. Only change events that happen after
        /// construction reach the handlers. Items already in a collection at this point are not
        /// subscribed individually.
        /// </summary>
        public HotelHost()
        {
            // myFHChannel is not declared in this part of the class, so it is hooked only if it is
            // already non-null when this runs; otherwise floor-heating changes are not forwarded.
            if (myFHChannel != null)
            {   //地暖频道,定义成一个可变的业务集合
                myFHChannel.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MyFHChannel_CollectionChanged);
            }
            if (myFanFunctionList != null)
            {
                myFanFunctionList.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MyFanFunctionList_CollectionChanged);
            }
            if (myHotelSceneInfo != null)
            {
                myHotelSceneInfo.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MyHotelSceneInfo_CollectionChanged);
            }
            if (myFilterPanelList != null)
            {   //暖通面板加热制冷动态链表
                myFilterPanelList.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MyFilterPanelList_CollectionChanged);
            }
            if (myHotelRoomStatus != null)
            {   //酒店房间状态管理模式
                myHotelRoomStatus.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MyHotelRoomStatus_CollectionChanged);
            }
            if (DoorLongTimeOpenAlarm != null)
            {   //门磁，长时间不合门闪烁频道
                DoorLongTimeOpenAlarm.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(DoorLongTimeOpenAlarm_CollectionChanged);
            }
            if (myCardReaderInfo != null)
            {   //读卡主机指示灯管理，模式：自动、主机手动、代理主机手动、定制手动
                myCardReaderInfo.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MyCardReaderInfo_CollectionChanged);
            }
            if (myExtendDoorbell != null)
            {   //延长门铃频道动态集合
                myExtendDoorbell.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MyExtendDoorbell_CollectionChanged);
            }
            if (myUVTriggleSceneList != null)
            {
                myUVTriggleSceneList.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MyUVTriggleSceneList_CollectionChanged);
            }
            if (DoorbellStatusTriggleDryContact != null)
            {
                DoorbellStatusTriggleDryContact.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(DoorbellStatusTriggleDryContact_CollectionChanged);
            }
            if (myHotelHosteThirdPartPanel != null)
            {   //内嵌第三方面板动态频道列表
                myHotelHosteThirdPartPanel.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MyHotelHosteThirdPartPanel_CollectionChanged);
            }
            if (myHotelHostButtonMutex != null)
            {
                myHotelHostButtonMutex.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MyHotelHostButtonMutex_CollectionChanged);
            }
            if (myACECOSetting != null)
            {
                myACECOSetting.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MyACECOSetting_CollectionChanged);
            }
            if (RestoreListWhenBackAgain != null)
            {
                RestoreListWhenBackAgain.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(RestoreListWhenBackAgain_CollectionChanged);
            }
            if (myHotelHostOwnerLogic != null)
            {
                myHotelHostOwnerLogic.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MyHotelHostOwnerLogic_CollectionChanged);
            }
            if (myHotelHostPortInfo != null)
            {
                myHotelHostPortInfo.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MyHotelHostPortInfo_CollectionChanged);
            }
            // This is the one member hooked through PropertyChanged rather than CollectionChanged,
            // because it is a single object and not a list.
            if (myHotelHostCardReadWays != null)
            {
                myHotelHostCardReadWays.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(MyHostelHostCardReadWays_PropertyChanged);
            }
            if (mySensorListForNotCardGetPower != null)
            {   //无卡取电动态集合
                mySensorListForNotCardGetPower.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MySensorListForNotCardGetPower_CollectionChanged);
            }
        }

        /// <summary>
        /// Only Add events attach a handler to the new items, so edits made later to an added
        /// floor-heating channel are forwarded as well. Remove, Replace and Reset skip the loop and
        /// only raise the general notification below.
        /// </summary>
        private void MyFHChannel_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (object obj in e.NewItems)
                {
                    // The type test skips null entries and any object that is not an
                    // FHModuleChannel, so a mixed or null addition can't throw here.
                    if (obj != null && obj is FHModuleChannel)
                    {
                        (obj as FHModuleChannel).PropertyChanged += new FunctionBasic.PropertyChangeDelegate(HotelHost_PropertyChanged1);
                    }
                }
            }
            // This runs for every kind of collection change, after any new items are wired. The
            // empty property name tells listeners that the host as a whole changed, without naming
            // a field.
            NotifyPropertyChanged(this, "");
        }


        private void HotelHost_PropertyChanged1(object obj, object propervalue, string propertyname)
        {
            // For example, an FHModuleChannel reporting "FunctionEnable" arrives at listeners as
            // "myFHChannel_FunctionEnable", with the value passed through unchanged.
            NotifyPropertyChanged(obj, propervalue, "myFHChannel_" + propertyname);
        }

        /// <summary>
        /// Uses the same pattern as the floor-heating handler, but the items are standard
        /// INotifyPropertyChanged objects, so the handler takes PropertyChangedEventArgs instead of
        /// the three-argument delegate.
        /// </summary>
        private void MyACECOSetting_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (object obj in e.NewItems)
                {
                    if (obj != null && obj is ACECOSettingInfo)
                    {
                        (obj as ACECOSettingInfo).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(MyACECOSetting_PropertyChanged);
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Subscribes each button-mutex entry as it is added so its edits are re-raised with the
        /// "myHotelHostButtonMutex_" prefix; every change then raises the whole-host notification.
        /// </summary>
        private void MyHotelHostButtonMutex_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (object obj in e.NewItems)
                {
                    if (obj != null && obj is HotelHostButtonMutex)
                    {
                        (obj as HotelHostButtonMutex).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(MyHotelHostButtonMutex_PropertyChanged);
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Sensors for powering the room without a card are subscribed on Add. Their edits come
        /// back through MySensorListForNotCardGetPower_PropertyChanged.
        /// </summary>
        private void MySensorListForNotCardGetPower_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is PanelAC.SensorInfo)
                    {
                        (item as PanelAC.SensorInfo).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(MySensorListForNotCardGetPower_PropertyChanged);
                    }
                }
            }
            this.NotifyPropertyChanged(this, "");
        }

        private void MySensorListForNotCardGetPower_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The sender is the sensor itself, not the host, so a listener can tell which entry
            // changed; the name becomes "mySensorListForNotCardGetPower_" plus the sensor's
            // property.
            NotifyPropertyChanged(sender, "mySensorListForNotCardGetPower_" + e.PropertyName);
        }

        private void MyHostelHostCardReadWays_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A property X of the card-read-ways object is re-raised as
            // "myHotelHostCardReadWays_X".
            NotifyPropertyChanged(sender, "myHotelHostCardReadWays_" + e.PropertyName);
        }

        /// <summary>
        /// Port entries follow the same Add-then-notify pattern as the other object lists.
        /// </summary>
        private void MyHotelHostPortInfo_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is HotelHostPortInfo)
                    {
                        (item as HotelHostPortInfo).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(MyHotelHostPortInfo_PropertyChanged);
                    }
                }
            }
            this.NotifyPropertyChanged(this, "");
        }

        private void MyHotelHostPortInfo_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Unlike the other forwarders, no underscore is inserted here, so a change to a port
            // property named X arrives as "myHotelHostPortInfoX".
            NotifyPropertyChanged(sender, "myHotelHostPortInfo" + e.PropertyName);
        }

        private void MyHotelHostOwnerLogic_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    // Owner-logic items use their own HotelHostOwnerLogic.PropertyChangeDelegate,
                    // which carries the changed value as well as the name.
                    if (item != null && item is HotelHostOwnerLogic)
                    {
                        (item as HotelHostOwnerLogic).PropertyChanged += new HotelHostOwnerLogic.PropertyChangeDelegate(HotelHostOwnerLogic_PropertyChanged1);
                    }
                }
            }
            this.NotifyPropertyChanged(this, "");
        }

        private void HotelHostOwnerLogic_PropertyChanged1(object sender, object property, string e)
        {
            // The sender and the changed value are both passed on, and the name gains the
            // "myHotelHostOwnerLogic_" prefix.
            NotifyPropertyChanged(sender, property, "myHotelHostOwnerLogic_" + e);
        }
        /// <summary>
        /// 重新注册红外驱动的属性改变通知
        /// </summary>
        public void SetHotelHostAdditionalDevoceNotify()
        {
            // The handler is removed first so that repeated calls leave a single subscription from
            // this method instead of stacking duplicates. The constructor does not hook
            // myIRSender, so IR changes are forwarded only after this has been called.
            myIRSender.PropertyChanged -= new PropertyChangeDelegate(MyIRSender_PropertyChanged);
            // Because the handler is bound to this instance, calling the method again after
            // myIRSender is replaced by a new object hooks the new object.
            myIRSender.PropertyChanged += new PropertyChangeDelegate(MyIRSender_PropertyChanged);
        }

        private void MyIRSender_PropertyChanged(DeviceBasic objDev, object objFunction, object objProperty, string propertyname)
        {
            // The four-argument form keeps the device, the function and the property that changed,
            // and prefixes the name with "myIRSender_".
            NotifyPropertyChanged(objDev, objFunction, objProperty, "myIRSender_" + propertyname);
            // A second, general notification with a null sender and an empty name follows each IR
            // change, so listeners that only watch for whole-host changes also react.
            NotifyPropertyChanged(null, "");
        }

        #region"属性注册pure function"

        /// <summary>
        /// Fires for every kind of change. It passes the list itself as the sender, under the
        /// list's own name, rather than the host.
        /// </summary>
        void RestoreListWhenBackAgain_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(this.RestoreListWhenBackAgain, "RestoreListWhenBackAgain");
        }

        /// <summary>
        /// Third-party panel entries are subscribed on Add. Whether they are saved is tracked
        /// separately by isSaveMyHotelHostThirdPartPanelEnable, which nothing here changes.
        /// </summary>
        private void MyHotelHosteThirdPartPanel_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (object obj in e.NewItems)
                {
                    if (obj != null && obj is HotelHosteThirdPartPanel)
                    {
                        (obj as HotelHosteThirdPartPanel).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(MyHotelHosteThirdPartPanel_PropertyChanged);
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        private void MyACECOSetting_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Edits to an ACECOSettingInfo entry arrive as "myACECOSetting_" plus the entry's
            // property name, with that entry as the sender.
            NotifyPropertyChanged(sender, "myACECOSetting_" + e.PropertyName);
        }

        private void MyHotelHostButtonMutex_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The sender is the edited mutex entry, and its property name gains the
            // "myHotelHostButtonMutex_" prefix.
            NotifyPropertyChanged(sender, "myHotelHostButtonMutex_" + e.PropertyName);
        }

        private void MyHotelHosteThirdPartPanel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Third-party panel property X is re-raised as "myHotelHosteThirdPartPanel_X", with
            // the panel entry as the sender.
            NotifyPropertyChanged(sender, "myHotelHosteThirdPartPanel_" + e.PropertyName);
        }

        /// <summary>
        /// Like RestoreListWhenBackAgain, every change to this byte list is reported with the list
        /// itself as the sender.
        /// </summary>
        void DoorbellStatusTriggleDryContact_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged(this.DoorbellStatusTriggleDryContact, "DoorbellStatusTriggleDryContact");
        }

        void MyUVTriggleSceneList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Only Replace is reported, so setting an element by index (list[i] = v) notifies,
            // while Add, Remove, Move or Clear raise nothing from this handler.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Replace)
                NotifyPropertyChanged(this.myUVTriggleSceneList, "myUVTriggleSceneList");
        }

        /// <summary>
        /// Extended-doorbell sensors are wired on Add. The related flag
        /// ExtendDoorbellUVConrtolEnable reports under the same "myExtendDoorbell_" prefix.
        /// </summary>
        private void MyExtendDoorbell_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (object obj in e.NewItems)
                {
                    if (obj != null && obj is PanelAC.SensorInfo)
                    {
                        (obj as PanelAC.SensorInfo).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(MyExtendDoorbell_PropertyChanged1);
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        private void MyExtendDoorbell_PropertyChanged1(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A sensor property "SensorInfo" would surface as "myExtendDoorbell_SensorInfo", which
            // is the same name the ExtendDoorbellUVConrtolEnable setter raises.
            NotifyPropertyChanged(sender, "myExtendDoorbell_" + e.PropertyName);
        }

        /// <summary>
        /// Card-reader indicator sensors are wired on Add. CardReadType's setter raises under this
        /// collection's prefix too.
        /// </summary>
        void MyCardReaderInfo_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (object obj in e.NewItems)
                {
                    if (obj != null && obj is PanelAC.SensorInfo)
                    {
                        (obj as PanelAC.SensorInfo).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(MyCardReaderInfo_PropertyChanged1);
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        private void MyCardReaderInfo_PropertyChanged1(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A card-reader sensor's property X is re-raised as "myCardReaderInfo_X", with the
            // sensor as the sender.
            NotifyPropertyChanged(sender, "myCardReaderInfo_" + e.PropertyName);
        }

        /// <summary>
        /// As with the UV scene list, only index replacement raises a notification; items added to
        /// or removed from this list go unreported here.
        /// </summary>
        private void DoorLongTimeOpenAlarm_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Replace)
                NotifyPropertyChanged(this.DoorLongTimeOpenAlarm, "DoorLongTimeOpenAlarm");
        }

        /// <summary>
        /// Room-status entries are subscribed on Add so their later edits are forwarded, and every
        /// change raises the whole-host notification.
        /// </summary>
        void MyHotelRoomStatus_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (object obj in e.NewItems)
                {
                    if (obj != null && obj is HotelRoomStatus)
                    {
                        (obj as HotelRoomStatus).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(MyHotelRoomStatus_PropertyChanged);
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        void MyHotelRoomStatus_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The prefix starts with a capital M ("MyHotelRoomStatus_"), which differs from the
            // field name myHotelRoomStatus. Listeners matching on the name must use this spelling.
            NotifyPropertyChanged(sender, "MyHotelRoomStatus_" + e.PropertyName);
        }

        /// <summary>
        /// HVAC panel sensors in the filter list are subscribed on Add and forwarded with the
        /// "myFilterPanelList_" prefix.
        /// </summary>
        void MyFilterPanelList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (object obj in e.NewItems)
                {
                    if (obj != null && obj is PanelAC.SensorInfo)
                    {
                        (obj as PanelAC.SensorInfo).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(myFilterPanelList_PropertyChanged);
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        void myFilterPanelList_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "myFilterPanelList_" + e.PropertyName);
        }

        /// <summary>
        /// Scene entries use the three-argument FunctionBasic delegate, so both the changed value
        /// and the name reach HotelHost_PropertyChanged.
        /// </summary>
        void MyHotelSceneInfo_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (object obj in e.NewItems)
                {
                    if (obj != null && obj is HotelSceneInfo)
                    {
                        (obj as HotelSceneInfo).PropertyChanged += new FunctionBasic.PropertyChangeDelegate(HotelHost_PropertyChanged);
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        private void HotelHost_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            // Scene changes also use a capitalised prefix, "MyHotelSceneInfo_", which does not
            // match the field name myHotelSceneInfo.
            NotifyPropertyChanged(obj, propervalue, "MyHotelSceneInfo_" + propertyname);
        }

        /// <summary>
        /// Fan functions added to the list are hooked here. The same list is read by
        /// CheckLightChannelCombinationInfo to mark fan channels.
        /// </summary>
        void MyFanFunctionList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (object obj in e.NewItems)
                {
                    if (obj != null && obj is FanFunctionBasic)
                    {
                        (obj as FanFunctionBasic).PropertyChanged += new FunctionBasic.PropertyChangeDelegate(FanFunctionBasic_PropertyChanged);
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        void FanFunctionBasic_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            // For example, a fan's "FunctionEnable" change is re-raised as
            // "myFanFunctionList_FunctionEnable", with its value passed through.
            NotifyPropertyChanged(obj, propervalue, "myFanFunctionList_" + propertyname);
        }

        #endregion

        #region"简单属性定义"

        /// <summary>
        /// The attribute makes Newtonsoft.Json write this private field, so the serialized text
        /// carries the marker value "HotelHost".
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute]
        private string _HotelHostJsonMark = "HotelHost";
        /// <summary>
        /// There is no setter, so callers can only read the marker that the field initializer sets.
        /// </summary>
        public string HotelHostJsonMark
        {
            get
            {
                return _HotelHostJsonMark;
            }
        }

        /// <summary>
        /// The value is the raw byte; this file gives no range check for it.
        /// </summary>
        private byte _CardReadType;
        public byte CardReadType
        {
            get { return _CardReadType; }
            // The setter notifies on every assignment, even when the value does not change, and
            // reports it under the card-reader list's name "myCardReaderInfo_SensorInfo" rather
            // than its own.
            set { _CardReadType = value; NotifyPropertyChanged(_CardReadType, "myCardReaderInfo_SensorInfo"); }
        }
        private byte _ExtendDoorbellUVConrtolEnable;
        /// <summary>
        /// 延长门铃指示灯UV扩展逻辑触发状态灯
        /// </summary>
        /// <remarks>
        /// 类似门铃使用干接点驱动UV扩展
        /// </remarks>
        public byte ExtendDoorbellUVConrtolEnable
        {
            get { return _ExtendDoorbellUVConrtolEnable; }
            // Like CardReadType, the setter notifies unconditionally and borrows a
            // collection-prefixed name, "myExtendDoorbell_SensorInfo".
            set { _ExtendDoorbellUVConrtolEnable = value; NotifyPropertyChanged(_ExtendDoorbellUVConrtolEnable, "myExtendDoorbell_SensorInfo"); }
        }

        private int _RoomOccupiedLeaveDelay;
        /// <summary>
        /// A plain int with no bounds check; each set raises "RoomOccupiedLeaveDelay", even if the
        /// value is unchanged.
        /// </summary>
        public int RoomOccupiedLeaveDelay
        {
            get { return _RoomOccupiedLeaveDelay; }
            set { _RoomOccupiedLeaveDelay = value; NotifyPropertyChanged(_RoomOccupiedLeaveDelay, "RoomOccupiedLeaveDelay"); }
        }

        private byte _ExtendChannelStartAddress;
        /// <summary>
        /// Each assignment raises "ExtendChannelStartAddress". Whether it is saved is tracked
        /// separately by isSaveExtendChannelStartAddress.
        /// </summary>
        public byte ExtendChannelStartAddress
        {
            get { return _ExtendChannelStartAddress; }
            set { _ExtendChannelStartAddress = value; NotifyPropertyChanged(_ExtendChannelStartAddress, "ExtendChannelStartAddress"); }
        }

        //只有初始化成功才能知道扩展频道的数量
        private byte _MaxExtendTargetsCount = 32;
        /// <summary>
        /// The value starts at 32 and has no public setter.
        /// </summary>
        public byte MaxExtendTargetsCount
        {
            get { return _MaxExtendTargetsCount; }
            // Assigning zero is ignored and the previous count is kept, so the value can never
            // become 0. For example, setting 0 after 32 leaves 32.
            private set { if (value != 0) _MaxExtendTargetsCount = value; }
        }

        /// <summary>
        /// The count is derived from DeviceType on each read, and the attribute keeps it out of the
        /// JSON.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public byte CurtainCount
        {
            get
            {
                // Curtain channels default to 6; a DeviceType in the generation-two list raises
                // the count to 8.
                byte CurtainCount = 6;
                #region
                if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    CurtainCount = 8;
                }
                #endregion
                return CurtainCount;
            }
        }

        /// <summary>
        /// Floor-heating channels are 3 by default and 4 for types in the first-generation
        /// floor-heating list, recomputed on every read.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public byte FHCount
        {
            get
            {
                byte FHCount = 3;
                if (HotelHostDeviceTypeList.RENVETOHotelHost1stWithFloorHeatingSetting.Contains(DeviceType))
                {
                    FHCount = 4;
                }
                return FHCount;
            }
        }

        /// <summary>
        /// AC channels are 4, or 8 when DeviceType is in the generation-two list.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public byte ACCount
        {
            get
            {
                byte ACCount = 4;
                #region
                if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    ACCount = 8;
                }
                #endregion
                return ACCount;
            }
        }

        /// <summary>
        /// For generation-two types the fan count drops from 5 to 4, the opposite direction to the
        /// curtain and AC counts.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public byte FanCount
        {
            get
            {
                byte FanCount = 5;
                if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    FanCount = 4;
                }
                return FanCount;
            }
        }

        /// <summary>
        /// These save flags are plain auto-properties. They start false and raise no change
        /// notification when set.
        /// </summary>
        public bool isSaveExtendChannelStartAddress { get; set; }
        public bool isSaveHotelRoomStatus { get; set; }
        public bool isSaveAcAndCurtainAndDoorbellAllocation { get; set; }
        public bool isSaveFanListAllocation { get; set; }
        public bool isSaveRoomOccupiedLeaveDelay { get; set; }
        public bool isSaveAirConditionerDelay { get; set; }
        public bool isSaveFanDelay { get; set; }
        public bool isSaveACPanelSysList { get; set; }
        public bool isSaveDoorLongTimeOpenAlarm { get; set; }
        public bool isSavemyCardReaderInfo { get; set; }
        public bool isSavemyExtendDoorbellInfo { get; set; }
        public bool isSavemyUVTriggleSceneList { get; set; }
        //门铃状态，驱动干接点集合
        public bool isSaveDoorbellStatusTriggleDryContact { get; set; }
        public bool isSaveRestoreListWhenBackAgain { get; set; }
        #endregion
        /// <summary>
        /// 检查更新其他联动频道类型
        /// </summary>
        public void CheckLightChannelCombinationInfo()
        {
            // Every light is passed to SetHotelChnAsNormal before any checks are made. The loop
            // below only sets flags to true; it never clears them.
            myLightDimmerList.ToList().ForEach(t => t.SetHotelChnAsNormal());
            // For each light, its LoopID is cast to byte and looked up in the channel configs of
            // enabled functions (FunctionEnable == 1); a disabled function never marks a light.
            foreach (var temp in myLightDimmerList)
            {
                // For example, if an enabled AC function has HotelHostACChannelConfig {3, 4},
                // lights with LoopID 3 and 4 get isCombineAsAC = true. A light can match several
                // kinds and get several flags.
                if (myHVAC.myHVACFunction.Where(p => p.FunctionEnable == 1 && p.HotelHostACChannelConfig.Count > 0 && p.HotelHostACChannelConfig.Contains((byte)temp.LoopID)).Count() > 0) temp.isCombineAsAC = true;
                // Enabled curtains claim lights through HotelHostCurtainChannelConfig in the same
                // way.
                if (myCurtainChannel.Where(p => p.FunctionEnable == 1 && p.HotelHostCurtainChannelConfig.Count > 0 && p.HotelHostCurtainChannelConfig.Contains((byte)temp.LoopID)).Count() > 0) temp.isCombineAsCurtain = true;
                // A light listed in an enabled fan's HotelHostFanChannelConfig is marked as a fan
                // channel.
                if (myFanFunctionList.Where(p => p.FunctionEnable == 1 && p.HotelHostFanChannelConfig.Count > 0 && p.HotelHostFanChannelConfig.Contains((byte)temp.LoopID)).Count() > 0) temp.isFanChannel = true;
                // Floor heating is checked only for the upgraded generation-two types or the
                // first-generation types with floor-heating settings; other device types never get
                // isCombineAsFH.
                if (HotelHostDeviceTypeList.RENVETOHotelHostUpgradeGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    // Both branches apply the same test on ThirdPartConfig; only the device-type
                    // list that admits them differs.
                    if (myFHChannel.Where(p => p.FunctionEnable == 1 && p.ThirdPartConfig.Count > 0 && p.ThirdPartConfig.Contains((byte)temp.LoopID)).Count() > 0) temp.isCombineAsFH = true;
                }
                else if (HotelHostDeviceTypeList.RENVETOHotelHost1stWithFloorHeatingSetting.Contains(DeviceType))
                {
                    if (myFHChannel.Where(p => p.FunctionEnable == 1 && p.ThirdPartConfig.Count > 0 && p.ThirdPartConfig.Contains((byte)temp.LoopID)).Count() > 0) temp.isCombineAsFH = true;
                }
            }
            // The doorbell mapping applies only to generation-two hosts.
            if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
            {
                // Only the first button of the additional panel is considered; an empty button
                // list skips the step.
                if (myAdditionalNormalPanle.myButtonList.Count > 0)
                {
                    ButtonBasic temp = myAdditionalNormalPanle.myButtonList[0];
                    if (temp.FunctionEnable == 1)
                    {
                        // The light bound to that button is found by matching LoopID with
                        // BindFunctionChannelID; if none matches, no light is marked.
                        LightBasic tempchn = myLightDimmerList.Where(p => p.LoopID == temp.BindFunctionChannelID).FirstOrDefault();
                        if (tempchn != null)
                        {
                            tempchn.isDoorbellChannel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 通过Json序列化产生酒店主机的副本
        /// </summary>
        /// <returns></returns>
        public HotelHost Clone()
        {
            //产生对象的副本
            String strSeria = Newtonsoft.Json.JsonConvert.SerializeObject(this);
            // The copy is built through the parameterless constructor, so its collection handlers
            // are wired as for a new instance. Members marked JsonIgnore, such as the derived
            // counts, are not copied as data.
            return (HotelHost)Newtonsoft.Json.JsonConvert.DeserializeObject(strSeria, typeof(HotelHost));
        }
        /// <summary>
        /// 读取酒店主机默认配置
        /// </summary>
        public void ReadHotelHostDefaulConfig()
        {
            // Reads every configuration page by passing DeviceReadPageDefine.AllInfo to
            // ReadDeviceConfig.
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo, true);
        }
    }
}
