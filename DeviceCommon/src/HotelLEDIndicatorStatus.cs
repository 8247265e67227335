/*
 * Keeps hotel LED indicator settings: a Please Wait delay, a list of dry contact LED configs, and
 * a list of indicator buttons whose control targets are read from and saved to the device over
 * HDLUDP. The constructor hooks both collections so that each added item's change events are
 * forwarded through this object's PropertyChanged under a name prefixed by the collection name.
 * Any change to either collection also raises an empty name. ReadLedIndicatorTargets fills one
 * button's KeyTargets with targets 1-20. SaveLedIndicatorTargets writes targets back for every
 * button in myLEDIndicatorTargets.
 */
using Newtonsoft.Json;
using Shared;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace DeviceCommon
{
    /// <summary>
    /// 酒店配置 => LED指示灯
    /// </summary>
    public class HotelLEDIndicatorStatus : INotifyPropertyChanged
    {
        private int _PleaseWaitDelay;

        /// <summary>
        /// JsonProperty makes Json.NET include this private field when serializing.
        /// </summary>
        [JsonProperty]
        private bool _isSavePleaseWaitDelay;

        public HotelLEDIndicatorStatus()
        {
            // Field initializers run before this body, so both collections already exist here.
            // Only items added after this point get their events wired.
            myDryContactLedConfig.CollectionChanged += MyDryContactLedConfig_CollectionChanged;
            myLEDIndicatorTargets.CollectionChanged += MyLEDIndicatorTargets_CollectionChanged;
        }

        private void MyLEDIndicatorTargets_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add subscribes to item events. Every action, including Remove and Reset, still
            // raises PropertyChanged with an empty name, which data binding treats as all
            // properties changed.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var tmp in e.NewItems)
                {
                    if (tmp != null && tmp is ButtonBasic)
                    {
                        (tmp as ButtonBasic).PropertyChanged += MyLEDIndicatorTargets_PropertyChanged;
                    }
                }
            }

            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// ButtonBasic uses its own event signature. The forwarded sender is the reported value,
        /// not the button or this object, and the name becomes "myLEDIndicatorTargets_" plus the
        /// button's property name.
        /// </summary>
        private void MyLEDIndicatorTargets_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(propervalue, "myLEDIndicatorTargets_" + propertyname);
        }

        private void MyDryContactLedConfig_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var tmp in e.NewItems)
                {
                    if (tmp != null && tmp is DryContactLedConfig)
                    {
                        (tmp as DryContactLedConfig).PropertyChanged += IOU_PropertyChanged;
                    }
                }
            }

            NotifyPropertyChanged(this, "");
        }

        private void IOU_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The dry contact config itself is passed as sender, so listeners can tell which item
            // changed.
            NotifyPropertyChanged(sender, "myDryContactLedConfig_" + e.PropertyName);
        }

        /// <summary>
        /// Please Wait 延迟时间设置
        /// </summary>
        public int PleaseWaitDelay
        {
            get => _PleaseWaitDelay;
            set
            {
                _PleaseWaitDelay = value;
                NotifyPropertyChanged(this, "PleaseWaitDelay");
            }
        }

        /// <summary>
        /// Unlike PleaseWaitDelay, setting this flag raises no change event.
        /// </summary>
        public bool isSavePleaseWaitDelay
        {
            get
            {
                return _isSavePleaseWaitDelay;
            }
            set
            {
                _isSavePleaseWaitDelay = value;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void NotifyPropertyChanged(object obj, string strName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(obj, new PropertyChangedEventArgs(strName));
            }
        }

        /// <summary>
        /// 指示灯的干接点控制
        /// </summary>
        [Serializable]
        public class DryContactLedConfig : INotifyPropertyChanged
        {
            public ObservableCollection<Byte> UVlistConfig = new ObservableCollection<byte>();

            public DryContactLedConfig()
            {
                UVlistConfig.CollectionChanged += UVlistConfig_CollectionChanged;
            }

            private void UVlistConfig_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                // Only Reset (for example Clear) and Replace (setting by index) raise "Config".
                // Adding or removing bytes stays silent.
                if (e.Action == NotifyCollectionChangedAction.Reset || e.Action == NotifyCollectionChangedAction.Replace)
                {
                    NotifyPropertyChanged("Config");
                }
            }

            public Byte ID { get; set; }//干接点序号 1-32
            public Byte OnOFFType { get; set; }//指令类型 7 干接点开关控制 8 干接点逻辑开关控制  
            public bool isSaveInfo { get; set; }//是否需要保存到设备

            public event PropertyChangedEventHandler PropertyChanged;

            protected virtual void NotifyPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }

        public ObservableCollection<DryContactLedConfig> myDryContactLedConfig = new ObservableCollection<DryContactLedConfig>();//flag=0000指示灯load设置
        public ObservableCollection<ButtonBasic> myLEDIndicatorTargets = new ObservableCollection<ButtonBasic>();//指示灯控制指令

        /// <summary>
        /// 读取to指示灯控制指令
        /// </summary>
        /// <param name="ButtonBasicTmp"></param>
        /// <param name="device"></param>
        /// <returns></returns>
        public Boolean ReadLedIndicatorTargets(ButtonBasic ButtonBasicTmp, DeviceBasic device)
        {
            Byte[] retBytes = null;
            // Existing targets are dropped first. If a later index fails, the method returns false
            // and the list keeps only the targets read before it.
            ButtonBasicTmp.KeyTargets.Clear();
            for (Byte i = 1; i <= 20; i++)
            {
                // The request is the button's LoopID and the target index 1-20. The same two
                // values are passed again as the last arguments.
                retBytes = new Byte[2];
                retBytes[0] = (Byte)(ButtonBasicTmp.LoopID);
                retBytes[1] = i;
                if (HDLUDP.AddBufToSndList(ref retBytes, 0x20_2A, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP,device, true, retBytes[0], retBytes[1]))
                {
                    var t = new ControlTargets(device.ProjectGuid, ButtonBasicTmp.FunctionGuid);
                    t.ID = i;
                    // The reply layout from offset 27 is type, subnet ID, device ID, then four
                    // parameters.
                    t.Type = retBytes[27];
                    var tmpSubnetID = retBytes[28];
                    var tmpDeviceID = retBytes[29];
                    t.SetSubnetIDAndDeviceID(tmpSubnetID, tmpDeviceID);
                    t.Param1 = retBytes[30];
                    t.Param2 = retBytes[31];
                    t.Param3 = retBytes[32];
                    t.Param4 = retBytes[33];
                    // Freshly read targets match the device, so they are not flagged for saving.
                    t.isSaveTargets = false;
                    ButtonBasicTmp.KeyTargets.Add(t);
                    DeviceCommon.CommonFunction.TimeBetwnNext(10, device);
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 保存to指示灯控制指令
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <param name="device"></param>
        /// <returns></returns>
        public Boolean SaveLedIndicatorTargets(DeviceBasic.DeviceReadPageDefine PageIndex, DeviceBasic device)
        {
            Byte[] retBytes;
            for (var k = 0; k < myLEDIndicatorTargets.Count; k++)
            {
                ButtonBasic b = myLEDIndicatorTargets[k];
                for (byte i = 0; i < b.KeyTargets.Count; i++)
                {
                    ControlTargets c = b.KeyTargets[i];

                    // Page DRPD_1_10 sends every valid target whatever its save flag. Any other
                    // page sends only targets still flagged with isSaveTargets.
                    if (PageIndex == DeviceBasic.DeviceReadPageDefine.DRPD_1_10 && !c.isValidTarget)//使用DRPD_1_10,判断是否有效指令
                        continue;

                    if (PageIndex != DeviceBasic.DeviceReadPageDefine.DRPD_1_10 && !c.isSaveTargets)//其他情况,判断是否需要保存
                        continue;

                    // The payload is loop ID, target ID, type, subnet, device and four parameters,
                    // in the same order the read reply uses.
                    retBytes = new Byte[9];
                    retBytes[0] = (Byte)(b.LoopID);
                    retBytes[1] = (byte)(c.ID);
                    retBytes[2] = c.Type;
                    retBytes[3] = c.SubnetID;
                    retBytes[4] = c.DeviceID;
                    retBytes[5] = c.Param1;
                    retBytes[6] = c.Param2;
                    retBytes[7] = c.Param3;
                    retBytes[8] = c.Param4;
                    if (HDLUDP.AddBufToSndList(ref retBytes, 0x20_2C, device.SubnetID, device.DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(device.DeviceType), device.DeviceIP,device, true, retBytes[0], retBytes[1]))
                    {
                        // The flag is cleared per target as it is sent. After a failure, targets
                        // already written stay cleared, so a retry on a page other than DRPD_1_10
                        // resends only the rest.
                        c.isSaveTargets = false;
                        CommonFunction.TimeBetwnNext(50, device);
                    }
                    else
                        return false;
                }
            }
            return true;
        }
    }
}
