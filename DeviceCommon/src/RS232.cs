/*
 * Holds the configuration of a serial gateway device and moves it to and from the device over the
 * bus. It covers the 232 and 485 port parameters, the serial-to-bus and bus-to-serial command
 * tables, third-party channel lists, panel buttons, receive filters and extra relay groups.
 * ReadDeviceConfig and SaveDeviceConfig decide which helper read and save methods run, based on
 * whether DeviceType appears in the Rs232DeviceTypeList lists and related lists, and on the
 * requested page. Each helper exchanges one request and one reply per item through
 * HDLUDP.AddBufToSndList and then reads reply bytes at fixed offsets. Most helpers return false
 * when an exchange fails, and the callers stop at once, so items already handled keep their new
 * values. Items carry isSave flags: reads clear them, saves send only flagged items unless the
 * page is AllInfo, and the constructor hooks every observable list so item edits reach listeners
 * as prefixed property notifications.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using System.ComponentModel;
using static DeviceCommon.PanelAC;


namespace DeviceCommon
{
    public partial class RS232 : DeviceBasic
    {
        /// <summary>
        /// The JsonProperty attribute makes Newtonsoft serialize this field even though it is
        /// private. Its value is fixed to "RS232" when the object is constructed, and RS232JsonMark
        /// exposes it read-only with no setter.
        /// </summary>
        [JsonProperty]
        private readonly string _RS232JsonMark = "RS232";

        /// <summary>
        /// 串口波特率
        /// </summary>
        public RS232PortParam myRS232PortParam = new RS232PortParam();

        /// <summary>
        /// 串口波特率
        /// </summary>
        public RS232PortParam myRS485PortParam = new RS232PortParam();

        /// <summary>
        /// FH模塊通道
        /// </summary>
        public ObservableCollection<FHModuleChannel> myFHChannel = new ObservableCollection<FHModuleChannel>();

        /// <summary>
        /// 其他第三方空調
        /// </summary>
        public ObservableCollection<HVACFunction> myHVACFunction = new ObservableCollection<HVACFunction>();

        /// <summary>
        /// 其他第三方濕度searPad
        /// </summary>
        public ObservableCollection<HumidityFunction> myHumidityFunction = new ObservableCollection<HumidityFunction>();

        /// <summary>
        /// 按键列表
        /// </summary>
        public ObservableCollection<ButtonForThirdPartPanel> myButtonList = new ObservableCollection<ButtonForThirdPartPanel>();

        /// <summary>
        /// MODBUS上传下发通道列表
        /// </summary>
        public ObservableCollection<ModbusTranceferForThirdPart> myModbusTranceferList = new ObservableCollection<ModbusTranceferForThirdPart>();

        /// <summary>
        /// 第三方面板MODBUS使用的电表列表
        /// </summary>
        public ObservableCollection<SensorInfo> myModbusSlaveList = new ObservableCollection<SensorInfo>();

        /// <summary>
        /// 第三方新风
        /// </summary>
        public ObservableCollection<FreshAirBasic> myFreshAirList = new ObservableCollection<FreshAirBasic>();

        /// <summary>
        /// 第三方窗帘
        /// </summary>
        public ObservableCollection<CurtainChannelBasic> myCurtainList = new ObservableCollection<CurtainChannelBasic>();


        /// <summary>
        /// 第三方天气检测
        /// </summary>
        public ObservableCollection<SensorFunctionBasic> mySensorList = new ObservableCollection<SensorFunctionBasic>();


        /// <summary>
        /// 设置数组
        /// </summary>
        public ObservableCollection<RS232ToBus> myRS232ToBus = new ObservableCollection<RS232ToBus>();

        // 433控制RS232协议设置
        public ObservableCollection<BusToRS232> myBusToRS232 = new ObservableCollection<BusToRS232>();

        //485控制RS232数组
        public ObservableCollection<RS232ToBus> myRS485ToBus = new ObservableCollection<RS232ToBus>();

        /// <summary>
        /// 设置数组
        /// </summary>
        public ObservableCollection<BusToRS232> myBusToRS485 = new ObservableCollection<BusToRS232>();

        /// <summary>
        /// 面板接收列表
        /// </summary>
        public ObservableCollection<SensorInfo> myFilterList = new ObservableCollection<SensorInfo>();

        /// <summary>
        /// Only element 0 of this list is read in this class. MaxTargetCount and
        /// Total485CommandCount both branch on it, and both fall back to their defaults while the
        /// list is empty.
        /// </summary>
        public ObservableCollection<byte> ProRS232Mode = new ObservableCollection<byte>();

        /// <summary>
        /// 一些需要用到 通道功能的设备里用到
        /// </summary>
        public ObservableCollection<LightBasic> RelayChannels = new ObservableCollection<LightBasic>();

        /// <summary>
        /// ReadOtherRelaySettingInfo and a successful write clear this flag. While it is true,
        /// SaveOtherRelaySettingInfo sends myOtherRelayCount even on a page-level save.
        /// </summary>
        public bool isSaveOtherRelayCount = false;
        /// <summary>
        /// ReadOtherRelaySettingInfo fills this list with one group per index from 1 to
        /// myOtherRelayCount, and ReSetRelayChannels expands the groups into RelayChannels. The
        /// constructor attaches no collection handler to this list, so adding or removing groups
        /// raises no notification.
        /// </summary>
        public ObservableCollection<OtherRelayInfo> myOtherRelayList = new ObservableCollection<OtherRelayInfo>();

        /// <summary>
        /// Describes one relay group as it is laid out in the device reply: an index, an enable
        /// flag, two identifiers, a channel count and a 10-byte remark. It raises no change
        /// notifications, so code that edits a group must set isSaveInfo itself for the group to be
        /// written.
        /// </summary>
        [Serializable]
        public class OtherRelayInfo
        {
            /// <summary>
            /// Copied from reply byte 25 and sent back unchanged as byte 0 of the group save frame,
            /// so it selects which group slot on the device is overwritten.
            /// </summary>
            public byte Index = 0;
            /// <summary>
            /// Reply byte 26 is converted with Convert.ToBoolean, so any nonzero byte reads as
            /// true. Convert.ToByte writes it back as 1 or 0.
            /// </summary>
            public bool Enable = false;
            /// <summary>
            /// Round-tripped unchanged from reply byte 27 to byte 2 of the save frame.
            /// ReSetRelayChannels does not use it.
            /// </summary>
            public byte ID1 = 0;
            private byte _ID2 = 0;
            /// <summary>
            /// The first loop number of the group's relay channels. ReSetRelayChannels numbers the
            /// channels ID2, ID2 + 1 and so on. It is read from reply byte 28 and written as byte 3
            /// of the save frame.
            /// </summary>
            public byte ID2 {
                get { return _ID2; }
                set { _ID2 = value; }
            }
            private byte _ChannelCount = 0;
            /// <summary>
            /// The number of consecutive loops the group covers, read from reply byte 29 and
            /// written as byte 4 of the save frame. A value of 0 makes ReSetRelayChannels create no
            /// channels for the group.
            /// </summary>
            public byte ChannelCount
            {
                get { return _ChannelCount; }
                set { _ChannelCount = value; }
            }

            /// <summary>
            /// Decoded from the 10 reply bytes that start at offset 30. ReSetRelayChannels uses it
            /// as the prefix of new channel names. On save it is encoded with StringToByte and cut
            /// to 10 bytes.
            /// </summary>
            public string Remark { get; set; }

            /// <summary>
            /// SaveOtherRelaySettingInfo sends the group only when this flag is true and isDelete
            /// is false. A full save does not set it, and a successful read or write clears it.
            /// </summary>
            public bool isSaveInfo = false;
            /// <summary>
            /// When true, SaveOtherRelaySettingInfo skips the group. Groups created by
            /// ReadOtherRelaySettingInfo start with this flag false.
            /// </summary>
            public bool isDelete = false;
        }

        /// <summary>
        /// Field initializers run before this body, so every list and port-parameter object already
        /// exists when its handler is attached here. The port-parameter objects forward each change
        /// under a port-specific prefix. Each observable list gets a collection handler that hooks
        /// items as they are added.
        /// </summary>
        public RS232()
        {
            // RS232PortParam raises the standard PropertyChanged event with
            // PropertyChangedEventArgs. Most list items below use a handler that takes the object,
            // the value and the name instead.
            myRS232PortParam.PropertyChanged += MyRS232PortParam_PropertyChanged;
            myRS485PortParam.PropertyChanged += MyRS485PortParam_PropertyChanged;

            // These four command tables forward item edits under their own list names.
            // myRS485ToBus reuses the RS232ToBus item type and myBusToRS485 reuses BusToRS232, so
            // only the prefix tells listeners which port a change belongs to.
            myRS232ToBus.CollectionChanged += MyRS232ToBus_CollectionChanged;
            myBusToRS232.CollectionChanged += MyBusToRS232_CollectionChanged;

            myRS485ToBus.CollectionChanged += MyRS485ToBus_CollectionChanged;
            myBusToRS485.CollectionChanged += MyBusToRS485_CollectionChanged;

            // Filter entries are SensorInfo objects, which raise the standard PropertyChanged
            // event, so this list's item handler takes PropertyChangedEventArgs.
            myFilterList.CollectionChanged += MyFilterList_CollectionChanged;

            // The list holds bytes, so there are no items to hook, and only the collection event
            // is watched.
            ProRS232Mode.CollectionChanged += ProRS232Mode_CollectionChanged;

            // The remaining lists hold third-party function objects. Their PropertyChanged passes
            // the object, its new value and the property name, which the handlers forward with a
            // list prefix.
            myFHChannel.CollectionChanged += MyFHModuleChannel_CollectionChanged;

            myFreshAirList.CollectionChanged += MyFreshAirList_CollectionChanged;

            myCurtainList.CollectionChanged += MyCurtainList_CollectionChanged;


            // The handler is named MyThirdPartAC, but it forwards under the prefix
            // myHVACFunction_, which matches the field name.
            myHVACFunction.CollectionChanged += MyThirdPartAC_CollectionChanged;
            myHumidityFunction.CollectionChanged += MyHumidityFunction_CollectionChanged;

            myButtonList.CollectionChanged += MyButtonList_CollectionChanged;

            myModbusTranceferList.CollectionChanged += MyModbusTranceferList_CollectionChanged;

            // The sensor list is hooked last. The order of these attachments does not matter,
            // because each handler touches only its own list.
            mySensorList.CollectionChanged += MySensorList_CollectionChanged;
        }

        /// <summary>
        /// Every collection handler below uses the same pattern. Change handlers are attached only
        /// to added items and never detached on removal or replacement. Any change to a collection
        /// raises a whole-object notification with an empty name.
        /// </summary>
        private void MySensorList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // A Clear raises Reset with NewItems set to null. Testing the action first keeps the
            // loop from iterating a null list. Items that arrive through Replace are not hooked,
            // because only Add is handled.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    // The type test skips null slots and objects of other types, so adding those
                    // to the list does not throw here.
                    if (item != null && item is SensorFunctionBasic)
                    {
                        (item as SensorFunctionBasic).PropertyChanged += mySensorList_PropertyChanged;
                    }
                }
            }

            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// This handler receives the item, its new value and the property name from
        /// SensorFunctionBasic. The item, not the device, is passed on as the sender-like first
        /// argument.
        /// </summary>
        private void mySensorList_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            // Item changes are forwarded with the list name added as a prefix, so listeners can
            // tell which collection the change came from.
            NotifyPropertyChanged(obj, propervalue, "mySensorList_" + propertyname);
        }

        /// <summary>
        /// Hooks HumidityFunction items added to myHumidityFunction. ReadDeviceConfig fills that
        /// list with one entry per loop for the third-party humidity device list.
        /// </summary>
        private void MyHumidityFunction_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is HumidityFunction)
                    {
                        (item as HumidityFunction).PropertyChanged += MyHumidityFunction_PropertyChanged;
                    }
                }
            }

            NotifyPropertyChanged(this, "");
        }



        /// <summary>
        /// The item and its new value are forwarded unchanged. Only the property name gains the
        /// list prefix.
        /// </summary>
        private void MyHumidityFunction_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, propervalue, "myHumidityFunction_" + propertyname);
        }



        /// <summary>
        /// Hooks the Modbus transfer entries that ReadDeviceConfig creates per loop for the Modbus
        /// and lanrator device lists, just before it reads each entry's name.
        /// </summary>
        private void MyModbusTranceferList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is ModbusTranceferForThirdPart)
                    {
                        (item as ModbusTranceferForThirdPart).PropertyChanged += ModbusTranceferForThirdPart_PropertyChanged;
                    }
                }
            }

            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Forwards edits to name, panel ID and bound address under the myModbusTranceferList_
        /// prefix. Only the name flag controls whether SaveModbusThirdPartTranceList sends the
        /// entry.
        /// </summary>
        private void ModbusTranceferForThirdPart_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, propervalue, "myModbusTranceferList_" + propertyname);

        }



        /// <summary>
        /// Hooks buttons that ReadThirdPartPanelSetting and ReadButtonMode create. Because those
        /// buttons are added to the list, their edits are forwarded from the first read on.
        /// </summary>
        private void MyButtonList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is ButtonForThirdPartPanel)
                    {
                        (item as ButtonForThirdPartPanel).PropertyChanged += MyButtonList_PropertyChanged;
                    }
                }
            }

            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Button edits are forwarded under myButtonList_. The prefix does not show which button
        /// changed, but the button object itself is passed as the first argument.
        /// </summary>
        private void MyButtonList_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, propervalue, "myButtonList_" + propertyname);

        }




        /// <summary>
        /// Hooks HVAC channels created for the third-party AC device list. Their infrared settings
        /// are read and saved through each item's own ReadInfrared and SaveInfrared methods.
        /// </summary>
        private void MyThirdPartAC_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is HVACFunction)
                    {
                        (item as HVACFunction).PropertyChanged += MyThirdPartAC_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }
        /// <summary>
        /// Forwards HVAC channel edits, which the HVAC branch of SaveDeviceConfig later picks up
        /// through the channel's isSaveName and isSaveThirdPartConfig flags.
        /// </summary>
        private void MyThirdPartAC_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, propervalue, "myHVACFunction_" + propertyname);

        }


        /// <summary>
        /// Hooks curtain channels that the curtain branch of ReadDeviceConfig creates, one per loop
        /// up to intMaxValue.
        /// </summary>
        private void MyCurtainList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is CurtainChannelBasic)
                    {
                        (item as CurtainChannelBasic).PropertyChanged += MyCurtainList_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Curtain edits are forwarded under myCurtainList_. SaveDeviceConfig sends a curtain
        /// channel's configuration only when its isSaveThirdPartConfig flag is set or the page is
        /// AllInfo.
        /// </summary>
        private void MyCurtainList_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, propervalue, "myCurtainList_" + propertyname);
        }



        /// <summary>
        /// Hooks fresh-air channels, which both the shared third-party loop and the LF-panel
        /// fresh-air section of ReadDeviceConfig create.
        /// </summary>
        private void MyFreshAirList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is FreshAirBasic)
                    {
                        (item as FreshAirBasic).PropertyChanged += MyFreshAirList_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }
        /// <summary>
        /// Fresh-air channel edits are forwarded under myFreshAirList_.
        /// </summary>
        private void MyFreshAirList_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, propervalue, "myFreshAirList_" + propertyname);

        }

        /// <summary>
        /// Hooks floor-heating channels. They come from the shared third-party loop for the 1141
        /// list, and from the five-channel LF-panel section.
        /// </summary>
        private void MyFHModuleChannel_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is FHModuleChannel)
                    {
                        (item as FHModuleChannel).PropertyChanged += MyFHModuleChannel_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Forwards floor-heating channel edits under myFHChannel_.
        /// </summary>
        private void MyFHModuleChannel_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, propervalue, "myFHChannel_" + propertyname);
        }



        /// <summary>
        /// Hooks bus-to-485 entries that ReadBusToRS485CommandList appends for missing loops.
        /// </summary>
        private void MyBusToRS485_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is BusToRS232)
                    {
                        (item as BusToRS232).PropertyChanged += MyBusToRS485_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Edits to a bus-to-485 entry are forwarded under myBusToRS485_. Changes inside an entry's
        /// ControlTarget list are not hooked here.
        /// </summary>
        private void MyBusToRS485_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, propervalue, "myBusToRS485_" + propertyname);
        }



        /// <summary>
        /// Hooks 485-to-bus entries that ReadRS485ToBusCommandList appends for missing loops.
        /// </summary>
        private void MyRS485ToBus_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is RS232ToBus)
                    {
                        (item as RS232ToBus).PropertyChanged += MyRS485ToBus_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Forwards 485-to-bus entry edits under myRS485ToBus_. Target edits inside an entry are
        /// not hooked by this class.
        /// </summary>
        private void MyRS485ToBus_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, propervalue, "myRS485ToBus_" + propertyname);
        }





        /// <summary>
        /// Assigning ProRS232Mode[0] raises Replace and therefore notifies listeners. Clearing the
        /// list and adding new bytes raises Reset and Add, which notify nothing here.
        /// </summary>
        private void ProRS232Mode_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only a replacement of an element counts as a mode change. Adding to this list raises
            // no notification.
            if (e.Action == NotifyCollectionChangedAction.Replace)
            {
                // The whole list is passed as the value, so listeners receive every mode byte
                // rather than only the replaced one.
                NotifyPropertyChanged(ProRS232Mode, "ProRS232Mode");
            }
        }

        /// <summary>
        /// ReadDeviceConfig clears and refills this list on each filter-page read. One such read
        /// raises one Reset notification, then one more for each of the 16 entries added on gateway
        /// types.
        /// </summary>
        private void MyFilterList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is SensorInfo)
                    {
                        (item as SensorInfo).PropertyChanged += MyFilterList_PropertyChanged2;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// SensorInfo reports through PropertyChangedEventArgs, so there is no separate value to
        /// pass, and the sender itself is forwarded as the value.
        /// </summary>
        private void MyFilterList_PropertyChanged2(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "myFilterList_" + e.PropertyName);
        }

        /// <summary>
        /// Hooks bus-to-232 entries that ReadBusToRS232Info appends for loops 1 to
        /// Total232CommandCount.
        /// </summary>
        private void MyBusToRS232_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is BusToRS232)
                    {
                        (item as BusToRS232).PropertyChanged += MyBusToRS232_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Bus-to-232 entry edits are forwarded under myBusToRS232_. Edits to the command slots in
        /// ControlTarget are not hooked by this class.
        /// </summary>
        private void MyBusToRS232_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, propervalue, "myBusToRS232_" + propertyname);
        }



        /// <summary>
        /// Hooks 232-to-bus channels that the RS232-to-bus section of ReadDeviceConfig appends, up
        /// to Total232CommandCount, or 600 for Modbus-style devices.
        /// </summary>
        private void MyRS232ToBus_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var item in e.NewItems)
                {
                    if (item != null && item is RS232ToBus)
                    {
                        (item as RS232ToBus).PropertyChanged += MyRS232ToBus_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Channel edits are forwarded under myRS232ToBus_. The channel's own isSave flags decide
        /// what SaveDeviceConfig sends.
        /// </summary>
        private void MyRS232ToBus_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, propervalue, "myRS232ToBus_" + propertyname);
        }



        /// <summary>
        /// The parameter object is passed as the value, and the changed property name is appended
        /// to the port prefix, for example myRS485PortParam_Param1.
        /// </summary>
        private void MyRS485PortParam_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(myRS485PortParam, "myRS485PortParam_" + e.PropertyName);
        }



        /// <summary>
        /// Same forwarding as for the 485 port, with the myRS232PortParam_ prefix.
        /// </summary>
        private void MyRS232PortParam_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(myRS232PortParam, "myRS232PortParam_" + e.PropertyName);
        }



        /// <summary>
        /// Read-only view of the serialized marker field. With no setter, the marker cannot be
        /// changed after construction.
        /// </summary>
        public string RS232JsonMark
        {
            get { return _RS232JsonMark; }
        }

        /// <summary>
        /// 控制总线开关指令格式
        /// </summary>
        private byte _RS232ToBusMode = 0;
        /// <summary>
        /// ReadDeviceConfig and ReadModbusThirdPartTranceMode read this from reply byte 26.
        /// SaveDeviceConfig and SaveModbusThirdPartTranceMode write it back. The setter does not
        /// raise isSaveRS232Mode, so an editor must set that flag for a page-level save to send the
        /// mode.
        /// </summary>
        public byte RS232ToBusMode
        {
            get { return _RS232ToBusMode; }
            set
            {
                _RS232ToBusMode = value;
                // The new value is passed as the notification value. The setter has no equality
                // check, so it notifies even when the same value is assigned again.
                NotifyPropertyChanged(_RS232ToBusMode, "RS232ToBusMode");
            }
        }

        /// <summary>
        /// 第三方空调新风刷新间隔
        /// </summary>
        private byte _ThirdPardRefreshInterval = 0;
        /// <summary>
        /// ReadThirdPartConfigInterval fills this from reply byte 25, or from byte 26 on sensor
        /// devices, and SaveThirdPartConfigInterval sends it. isSaveThirdPardRefreshInterval
        /// controls page-level saves.
        /// </summary>
        public byte ThirdPardRefreshInterval
        {
            get { return _ThirdPardRefreshInterval; }
            set
            {
                _ThirdPardRefreshInterval = value;
                NotifyPropertyChanged(_ThirdPardRefreshInterval, "ThirdPardRefreshInterval");
            }
        }

        private byte _ThirdPardRefreshInterval2 = 0;
        /// <summary>
        /// On LF panels, ReadDeviceConfig fills this from byte 25 of the reply to command 28738,
        /// and SaveThirdPartConfigInterval2 sends it. isSaveThirdPardRefreshInterval2 controls
        /// page-level saves.
        /// </summary>
        public byte ThirdPardRefreshInterval2
        {
            get { return _ThirdPardRefreshInterval2; }
            set
            {
                _ThirdPardRefreshInterval2 = value;
                NotifyPropertyChanged(_ThirdPardRefreshInterval2, "ThirdPardRefreshInterval2");
            }
        }

        private byte _ThirdPardRefreshInterval3 = 0;
        /// <summary>
        /// On LF panels, ReadDeviceConfig fills this from byte 25 of the reply to command 28750,
        /// and SaveThirdPartConfigInterval3 sends it.
        /// </summary>
        public byte ThirdPardRefreshInterval3
        {
            get { return _ThirdPardRefreshInterval3; }
            set
            {
                _ThirdPardRefreshInterval3 = value;
                NotifyPropertyChanged(_ThirdPardRefreshInterval3, "ThirdPardRefreshInterval3");
            }
        }

        /// <summary>
        /// 第三方空调 新风数量
        /// </summary>
        private byte _ThirdPardConfigCount = 0;
        /// <summary>
        /// ReadThirdPartConfigCount reads this value and stores a reported 0 as 1. ReadDeviceConfig
        /// compares each channel's LoopID with it to set FunctionEnable. Several save paths skip
        /// loops above it, and the 20-byte remark reads and writes apply only to loops up to it.
        /// </summary>
        public byte ThirdPardConfigCount
        {
            get { return _ThirdPardConfigCount; }
            set
            {
                _ThirdPardConfigCount = value;
                NotifyPropertyChanged(_ThirdPardConfigCount, "ThirdPardConfigCount");
            }
        }

        private byte _ThirdPardConfigCount2 = 0;
        /// <summary>
        /// Sets FunctionEnable for the five FH channels on LF panels, where a channel with LoopID ≤
        /// this count is enabled. A reported 0 is stored as 1 and flagged for saving.
        /// </summary>
        public byte ThirdPardConfigCount2
        {
            get { return _ThirdPardConfigCount2; }
            set
            {
                _ThirdPardConfigCount2 = value;
                NotifyPropertyChanged(_ThirdPardConfigCount2, "ThirdPardConfigCount2");
            }
        }

        private byte _ThirdPardConfigCount3 = 0;
        /// <summary>
        /// Sets FunctionEnable for the five fresh-air channels on LF panels. A reported 0 is stored
        /// as 1 and flagged, as for the FH count.
        /// </summary>
        public byte ThirdPardConfigCount3
        {
            get { return _ThirdPardConfigCount3; }
            set
            {
                _ThirdPardConfigCount3 = value;
                NotifyPropertyChanged(_ThirdPardConfigCount3, "ThirdPardConfigCount3");
            }
        }

        /// <summary>
        /// The number of relay groups. ReadOtherRelaySettingInfo limits it to 25 and reads that
        /// many groups. It is a plain field with no notification, so code that edits it must set
        /// isSaveOtherRelayCount for the count to be saved.
        /// </summary>
        public byte myOtherRelayCount = 0;

        /// <summary>
        /// These flags are plain auto-properties. Reads clear them, and on a page-level save
        /// SaveDeviceConfig sends the matching interval only when its flag is true. The value
        /// setters above do not set them, so editors must.
        /// </summary>
        public bool isSaveThirdPardRefreshInterval { get; set; }
        public bool isSaveThirdPardRefreshInterval2 { get; set; }
        public bool isSaveThirdPardRefreshInterval3 { get; set; }

        /// <summary>
        /// ReadThirdPartConfigCount and the LF-panel count reads set these to true when the device
        /// reports 0. The count corrected to 1 then goes out on the next save even when the page is
        /// not AllInfo.
        /// </summary>
        public bool isSaveThirdPardConfigCount { get; set; }
        public bool isSaveThirdPardConfigCount2 { get; set; }
        public bool isSaveThirdPardConfigCount3 { get; set; }


        private bool _isSaveRS232Mode = false;
        /// <summary>
        /// Besides the RS232ToBusMode reads and saves, ReadButtonMode and SaveButtonMode also clear
        /// this flag. It is therefore shared between the mode byte and the panel button modes.
        /// </summary>
        public bool isSaveRS232Mode
        {
            get { return _isSaveRS232Mode; }
            set
            {
                _isSaveRS232Mode = value;
                // The notification is raised with an empty property name rather than
                // isSaveRS232Mode, the same form the collection handlers use.
                NotifyPropertyChanged(_isSaveRS232Mode, "");
            }
        }

        /// <summary>
        /// 通道中设置目标 最大标号
        /// </summary>
        [JsonIgnore]
        public byte MaxTargetCount
        {
            get
            {
                // The default is 48 targets per channel. Device families listed here override that
                // number. For reply-capable devices, the mode byte in ProRS232Mode[0] chooses
                // between 10 and 20.
                byte tmpvalue = 48;
                // The 20-target list is tested first, so a device that is also in the Modbus-style
                // list gets 20, not 1. Only devices outside both lists reach the RCU check.
                if (Rs232DeviceTypeList.RS232DeviceLisRS232TargettWith20.Contains(DeviceType))
                {
                    tmpvalue = 20;
                    // The reply-capable check only refines the 20 case. A mode byte other than 0,
                    // 1 or 2 leaves the value at 20.
                    if (Rs232DeviceTypeList.RS232DeviceListWithReply.Contains(DeviceType) && ProRS232Mode.Count > 0)
                    {
                        if (ProRS232Mode[0] == 0)
                        {
                            // For example, a reply-capable device with ProRS232Mode[0] = 0 gets
                            // 10, so ReadRS232ToBusTargetList asks for targets 1 to 10 at most.
                            tmpvalue = 10;
                        }
                        else if (ProRS232Mode[0] == 1 || ProRS232Mode[0] == 2)
                        {
                            tmpvalue = 20;
                        }
                    }
                }

                else if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAsModbus.Contains(DeviceType))
                {
                    // With a maximum of 1, every target loop that runs up to MaxTargetCount makes
                    // a single request per entry.
                    tmpvalue = 1;
                }
                else if (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType))
                {
                    // RCU family devices are limited to 10 targets per channel. The same family is
                    // limited to 33 command characters in MaxCharCount.
                    tmpvalue = 10;
                }
                return tmpvalue;
            }
        }

        /// <summary>
        /// This value both limits EndCount when commands are read from the device and sets the size
        /// of the command frames built by the save methods. That keeps the reads and writes in
        /// agreement on command length.
        /// </summary>
        public int MaxCharCount
        {
            get
            {
                // Only the RCU family limits commands to 33 characters. Every other device uses
                // intMaxValue, which is defined outside this class.
                int tmpvalue = intMaxValue;
                // For example, an RCU device gets 232/485-to-bus frames of 4 + 33 = 37 bytes and
                // bus-to-serial command frames of 33 + 5 = 38 bytes.
                if(BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType))
                    tmpvalue = 33;
                return tmpvalue;
            }
        }

        private string _SomfyID = "";
        /// <summary>
        /// Held as text of up to six hex digits. ReadDeviceConfig builds it from three reply bytes,
        /// and SaveDeviceConfig parses it back two digits at a time.
        /// </summary>
        public string SomfyID
        {
            get { return _SomfyID; }
            set
            {
                _SomfyID = value;
                // The setter notifies with the new text but does not set isSaveSomfyID. An edit
                // must set that flag to be written on a page-level save.
                NotifyPropertyChanged(_SomfyID, "SomfyID");
            }
        }
        /// <summary>
        /// Cleared after a SomfyID read or write. It must be set for an edited ID to be sent on a
        /// page-level save.
        /// </summary>
        public bool isSaveSomfyID { get; set; }
        /// <summary>
        /// 用于幻想曲情景面板 共越端口 通讯程序 485选择的选项
        /// </summary>
        [JsonIgnore]
        public byte Total485CommandCount
        {
            get
            {
                // When ProRS232Mode[0] is 1, the count is 0. The 485 read loops then create no new
                // entries.
                byte tmpvalue = 99;
                // The default of 99 applies to device types in neither the 485-to-bus list nor the
                // RCU list.
                if (Rs232DeviceTypeList.RS232485ToBusDevice1.Contains(DeviceType))
                {
                    tmpvalue = 200;
                    // Only reply-capable devices consult the mode byte. Other devices in the
                    // 485-to-bus list keep 200 whatever ProRS232Mode holds.
                    if (Rs232DeviceTypeList.RS232DeviceListWithReply.Contains(DeviceType) && ProRS232Mode.Count > 0)
                    {
                        if (ProRS232Mode[0] == 0)
                        {
                            tmpvalue = 99;
                        }
                        else if (ProRS232Mode[0] == 1)
                        {
                            // With a count of 0, the loop from 1 to 0 does not run.
                            tmpvalue = 0;//晋升器内部定义 0~200之间的遍历为独立的0-200 没有建接口，由主机控制485输入输出口通讯
                        }
                        else if (ProRS232Mode[0] == 2)
                        {
                            tmpvalue = 200;
                        }
                    }
                }
                else if (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType))
                {
                    // RCU devices get 49 entries, or 10 when their type is also in the MQTT
                    // connection list.
                    tmpvalue = 49;
                    if (BusRCUDeviceTypeList.HDLRCUDeviceConnectionWayWithMQTT.Contains(DeviceType))
                        tmpvalue = 10;
                }
                // For example, ReadRS485ToBusCommandList on a reply-capable device in mode 2 makes
                // sure loops 1 to 200 exist before it reads them.
                return tmpvalue;
            }
        }

        /// <summary>
        /// 控制通道设置，232接口控制其他控制器
        /// </summary>
        [JsonIgnore]
        public byte Total232CommandCount
        {
            // Sets the size of the bus-to-232 table that ReadBusToRS232Info builds. It also sets
            // the size of the 232-to-bus table that ReadDeviceConfig builds, except on
            // Modbus-style devices, which use 600 there.
            get
            {
                byte tmpvalue = 99;
                // Only devices in the 200-command list get 200 slots. Every other device type gets
                // 99.
                if (Rs232DeviceTypeList.RS232DeviceLisRS232tWith200CMD.Contains(DeviceType))
                {
                    tmpvalue = 200;
                }
                return tmpvalue;
            }
        }

        /// <summary>
        /// Shortcut for a full read. It does not change isReadDefaultConfig, so whether default
        /// values are forced depends on what the caller set beforehand.
        /// </summary>
        public void ReadRS232DefaulConfig()
        {
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo);
        }

        /// <summary>
        /// RelayChannels follows the relay groups only when this method runs. Changing a group's
        /// ID2 or ChannelCount does not update the channels by itself.
        /// </summary>
        public void ReSetRelayChannels()
        {
            // Collects the distinct loop numbers covered by all groups. The check before each Add
            // keeps the list free of duplicates.
            List<int> arayLoopID = new List<int>();

            // Enable is not checked, so disabled groups still contribute their loops to
            // RelayChannels.
            for (int i = 0; i < myOtherRelayList.Count; i++)
            {
                OtherRelayInfo tmp = myOtherRelayList[i];
                for (int j = 0; j < tmp.ChannelCount; j++)
                {
                    // Relay channels are numbered starting at ID2 of each group, for example ID2 =
                    // 5 with ChannelCount = 3 gives loops 5, 6 and 7. Overlapping groups are
                    // counted only once.
                    int iloop = tmp.ID2 + j;
                    if (arayLoopID.Where(p => p == iloop).Count() <= 0)
                    {
                        arayLoopID.Add(iloop);
                    }
                }
            }

            // First, channels whose loop no longer belongs to any group are removed. Then missing
            // loops are added. Existing channels keep their names and settings.
            if (RelayChannels.Where(p => !arayLoopID.Contains(p.LoopID)).Count() > 0)
            {
                // The stale channels are first copied into a separate list, because removing items
                // from RelayChannels while enumerating a query over it would throw.
                List<LightBasic> tmp = RelayChannels.Where(p => !arayLoopID.Contains(p.LoopID)).ToList();
                if (tmp != null)
                {
                    for (int j = 0; j < tmp.Count; j++)
                    {
                        RelayChannels.Remove(tmp[j]);
                    }
                }
               
            }
            for (int i = 0; i < myOtherRelayList.Count; i++)
            {
                OtherRelayInfo tmp = myOtherRelayList[i];

                for (int j = 0; j < tmp.ChannelCount; j++)
                {
                    // A candidate channel is built for every loop before the existence check. Only
                    // candidates whose loop has no channel yet are added.
                    LightBasic lbTmp = new LightBasic(DeviceGuid, ProjectGuid);
                    // LoopID is an int, so ID2 + j can go above 255. For example, ID2 = 250 with
                    // 10 channels gives loops 250 to 259.
                    lbTmp.LoopID = tmp.ID2 + j;
                    lbTmp.Type = CommonEnum.FunctionList.LightSwitch;

                    // A new channel is added only if no channel with that loop exists yet. Its
                    // name is built as Remark-LoopID.
                    if (RelayChannels.Where(p => p.LoopID == lbTmp.LoopID).Count() <= 0)
                    {
                        // When two groups overlap, the channel takes the remark of the first group
                        // in list order, because later groups find the loop already present.
                        lbTmp.Name = tmp.Remark + "-" + lbTmp.LoopID.ToString();
                        RelayChannels.Add(lbTmp);
                    }
                }
            }
        }


        /// <summary>
        /// Reads the 485 port settings from reply bytes 26 and 27. Returns false when there is no
        /// reply.
        /// </summary>
        public bool ReadRS485SerisPort()
        {
           
            // A null buffer sends a request with no payload. On success the same variable holds
            // the reply, which this code reads from offset 26.
            byte[] sndbuf = null;
            if (HDLUDP.AddBufToSndList(ref sndbuf, 55901, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                myRS485PortParam.Param1 = sndbuf[26];
                myRS485PortParam.Param2 = sndbuf[27];
                // When default configuration is being read, Param2 is forced to 1 instead of using
                // the value stored on the device.
                if (isReadDefaultConfig) myRS485PortParam.Param2 = 1;
                // Clearing the flag marks the port values as matching the device, so a later
                // page-level save does not send them back.
                myRS485PortParam.isSavePortInfo = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// On a full save the port is always sent. Otherwise it is sent only when isSavePortInfo is
        /// set, and the method returns true without sending anything when neither holds.
        /// </summary>
        public bool SaveRS485SerisPort(DeviceReadPageDefine PageIndex)
        {
            byte[] sndbuf = null;
            if (PageIndex == DeviceReadPageDefine.AllInfo || myRS485PortParam.isSavePortInfo)
            {
                // The write frame is just the two port parameters, in the same order as reply
                // bytes 26 and 27 on the read.
                sndbuf = new byte[2];
                sndbuf[0] = myRS485PortParam.Param1;
                sndbuf[1] = myRS485PortParam.Param2;
                if (HDLUDP.AddBufToSndList(ref sndbuf, 55903, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    myRS485PortParam.isSavePortInfo = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Makes sure an entry exists for every loop up to Total485CommandCount. It then reads each
        /// entry's parameters, name and, for enabled entries, its targets.
        /// </summary>
        public bool ReadRS485ToBusCommandList(byte bytProcess = 40)
        {
            // bytRNT counts consecutive entries whose FunctionEnable is not 1. Any enabled entry
            // resets it to 0.
            byte bytRNT = 0;

            // For example, with Total485CommandCount 99 the table ends up holding loops 1 to 99,
            // plus any higher loops already in the list, and the second loop reads those too.
            for (byte tmpi = 1; tmpi <= Total485CommandCount; tmpi++)
            {
                RS232ToBus tmpRS232ToBus = null;

                // Existing entries are kept, so their objects and hooked handlers survive. Only
                // missing loops get new objects, which are appended at the end of the list.
                if (myRS485ToBus.Where(p => p.LoopID == tmpi).Count() > 0)
                {
                    tmpRS232ToBus = myRS485ToBus.Where(p => p.LoopID == tmpi).FirstOrDefault();
                }
                else
                {
                    tmpRS232ToBus = new RS232ToBus(DeviceGuid, ProjectGuid);
                    tmpRS232ToBus.LoopID = tmpi;
                    myRS485ToBus.Add(tmpRS232ToBus);
                }
            }



            // Entries are read in list order, not sorted by loop, so a table loaded in another
            // order is scanned in that order.
            for (int i = 0; i < myRS485ToBus.Count; i++)
            {
                RS232ToBus tmpRS232ToBus = myRS485ToBus[i];
                // The loop number is both the one-byte payload and the extra argument passed to
                // AddBufToSndList.
                byte[] sndbuf = new byte[] { (byte)tmpRS232ToBus.LoopID };
                if (HDLUDP.AddBufToSndList(ref sndbuf, 55889, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0]))
                {
                    // Reply byte 27 is the enable value. A value of 1 counts as enabled both for
                    // the stop rule and for the target read further down.
                    tmpRS232ToBus.FunctionEnable = sndbuf[27];
                    if (tmpRS232ToBus.FunctionEnable == 1)
                        bytRNT = 0;
                    else
                        bytRNT++;
                    // In the standard layout, reply byte 28 holds the format, byte 62 holds the
                    // command length, and the command bytes start at offset 29.
                    tmpRS232ToBus.FormatType = sndbuf[28];
                    tmpRS232ToBus.EndCount = sndbuf[62];

                    // Generation-4 modules report EndCount at a later offset. The length check
                    // keeps a short reply from throwing.
                    if(Rs232DeviceTypeList.RS232Generation4StandardModule.Contains(DeviceType))
                    {
                        if(sndbuf.Length > 77)
                            tmpRS232ToBus.EndCount = sndbuf[77];
                    }

                    
                    // EndCount comes from the device and can exceed what the buffer holds. It is
                    // clamped to MaxCharCount so that the RSCMD copy stays within the reply and
                    // within the write frame size.
                    if (tmpRS232ToBus.EndCount > MaxCharCount) tmpRS232ToBus.EndCount = (byte)MaxCharCount;

                    tmpRS232ToBus.RSCMD.Clear();
                    // For example, EndCount 5 copies reply bytes 29 to 33 into RSCMD, in order.
                    for (int tmp1 = 0; tmp1 < tmpRS232ToBus.EndCount; tmp1++)
                    {
                        tmpRS232ToBus.RSCMD.Add(sndbuf[29 + tmp1]);
                    }
                    // The parameters now match the device, so the dirty flag is cleared and a
                    // page-level save skips this entry.
                    tmpRS232ToBus.isSave232Param = false;
                    CommonFunction.TimeBetwnNext(10, this);
                    // Scanning stops after three disabled entries in a row. Entries after that
                    // point keep their previous contents and are not read.
                    if (bytRNT >= 3) break;
                }
                else
                    return false;

                // This point is reached only when the scan did not stop. The entry that triggers
                // the stop therefore has its parameters read but not its name or targets.
                sndbuf = new byte[] { (byte)tmpRS232ToBus.LoopID };
                if (HDLUDP.AddBufToSndList(ref sndbuf, 55897, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0]))
                {
                    // Names are fixed 20-byte fields at reply offset 27, decoded with Byte2String.
                    byte[] tmpbuf = new byte[20];
                    for (int i1 = 0; i1 < 20; i1++)
                    {
                        tmpbuf[i1] = sndbuf[27 + i1];
                    }

                    tmpRS232ToBus.Name = CommonFunction.Byte2String(tmpbuf);
                    tmpRS232ToBus.isSaveName = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;

                // Targets are cleared for every entry that gets this far and then refilled only
                // for enabled ones, so a disabled entry ends with an empty target list.
                tmpRS232ToBus.Targets.Clear();
                if (tmpRS232ToBus.FunctionEnable == 1)
                {
                    if (!ReadRS485ToBusTargetList(tmpRS232ToBus))
                        return false;
                }

                // Progress advances by about 10 points across the loop, starting from bytProcess.
                // The step uses the list size, which is never zero inside this loop.
                OnProcess(Convert.ToByte(bytProcess + i * 10 / myRS485ToBus.Count));
            }

            return true;
        }

        /// <summary>
        /// Writes each 485-to-bus entry in three parts: the parameters and command, then the name,
        /// then the targets. Each part runs on AllInfo or on its own dirty flag, and the loop stops
        /// at the first failed write.
        /// </summary>
        public bool SaveRS485ToBusCommandList(DeviceReadPageDefine PageIndex, byte bytProcess = 30)
        {


            byte[] sndbuf = null;
            for (int i = 0; i < myRS485ToBus.Count; i++)
            {
                // On a page-level save, only entries whose isSave232Param is true are sent. A full
                // save considers every entry, subject to the 255 rule below.
                if (PageIndex == DeviceReadPageDefine.AllInfo || myRS485ToBus[i].isSave232Param)
                {
                    

                    bool isSave = true;
                    // On a full write, entries left at the device default of 255 are skipped.
                    // Saving them would only rewrite that default.
                    if (PageIndex == DeviceReadPageDefine.AllInfo && myRS485ToBus[i].FunctionEnable == 255)//這個人家默認就是這個格式，所以在寫全部的時候不寫這個
                        isSave = false;
                    if (isSave)
                    {
                        // The frame is sized as 3 header bytes, then MaxCharCount command bytes,
                        // then one trailing EndCount byte. The command copy assumes RSCMD.Count is
                        // no larger than MaxCharCount.
                        sndbuf = new byte[4 + MaxCharCount];
                        sndbuf[0] = System.Convert.ToByte(myRS485ToBus[i].LoopID);
                        sndbuf[1] = System.Convert.ToByte(myRS485ToBus[i].FunctionEnable);
                        sndbuf[2] = System.Convert.ToByte(myRS485ToBus[i].FormatType);
                        Array.Copy(myRS485ToBus[i].RSCMD.ToArray(), 0, sndbuf, 3, myRS485ToBus[i].RSCMD.Count);
                        // For example, with MaxCharCount 33 the frame is 37 bytes and EndCount
                        // goes at index 36. Command bytes not covered by RSCMD stay 0.
                        sndbuf[sndbuf.Length - 1] = myRS485ToBus[i].EndCount;

                        // The loop number also goes as the extra argument, as in the matching
                        // read.
                        if (HDLUDP.AddBufToSndList(ref sndbuf, 55891, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0]))
                        {
                            myRS485ToBus[i].isSave232Param = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }

                }

                if (PageIndex == DeviceReadPageDefine.AllInfo || myRS485ToBus[i].isSaveName)
                {
                    bool isSave = true;
                    // On a full write, blank names are skipped. An explicitly edited name is still
                    // sent even when it is blank.
                    if (PageIndex == DeviceReadPageDefine.AllInfo && myRS485ToBus[i].Name.Trim() == "")
                        isSave = false;
                    if (isSave)
                    {
                        // The name frame is the loop byte followed by up to 20 name bytes. Shorter
                        // names leave trailing zeros, and longer ones are cut to 20.
                        sndbuf = new byte[21];
                        sndbuf[0] = System.Convert.ToByte(myRS485ToBus[i].LoopID);
                        byte[] tmp = CommonFunction.StringToByte(myRS485ToBus[i].Name);
                        if (tmp.Length <= 20)
                            tmp.CopyTo(sndbuf, 1);
                        else
                            Array.Copy(tmp, 0, sndbuf, 1, 20);

                        if (HDLUDP.AddBufToSndList(ref sndbuf, 55899, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            myRS485ToBus[i].isSaveName = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                }

                // Targets are processed even when the entry's parameters were skipped because
                // FunctionEnable was 255.
                if (myRS485ToBus[i].Targets != null)
                    foreach (ControlTargets tmpTarget in myRS485ToBus[i].Targets)
                    {
                        if (PageIndex == DeviceReadPageDefine.AllInfo || tmpTarget.isSaveTargets)
                        {
                            // On a full write, targets of type 0 or 255 are treated as empty. They
                            // are marked clean without being sent.
                            if (PageIndex == DeviceReadPageDefine.AllInfo && (tmpTarget.Type == 0 || tmpTarget.Type == 255))
                            {
                                tmpTarget.isSaveTargets = false;
                                continue;
                            }
                            // The target frame is 9 bytes: loop, target ID, type, subnet, device
                            // and four parameters. The loop and ID also go as extra arguments.
                            sndbuf = new byte[9];
                            sndbuf[0] = System.Convert.ToByte(myRS485ToBus[i].LoopID);
                            sndbuf[1] = System.Convert.ToByte(tmpTarget.ID);
                            sndbuf[2] = tmpTarget.Type;
                            sndbuf[3] = tmpTarget.SubnetID;
                            sndbuf[4] = tmpTarget.DeviceID;
                            sndbuf[5] = tmpTarget.Param1;
                            sndbuf[6] = tmpTarget.Param2;
                            sndbuf[7] = tmpTarget.Param3;
                            sndbuf[8] = tmpTarget.Param4;

                            if (HDLUDP.AddBufToSndList(ref sndbuf, 55895, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0], sndbuf[1]))
                            {
                                tmpTarget.isSaveTargets = false;
                                CommonFunction.TimeBetwnNext(20, this);
                            }
                            else
                                return false;
                        }
                    }
                // For example, with 99 entries and bytProcess 30, entry 50 reports 30 + 500/99 =
                // 35 under integer division.
                OnProcess(Convert.ToByte(bytProcess + 10 * i / myRS485ToBus.Count));
            }
            return true;
        }

        /// <summary>
        /// Reads up to MaxTargetCount targets for one 485 entry and replaces the entry's current
        /// target list.
        /// </summary>
        public bool ReadRS485ToBusTargetList(RS232ToBus temp)
        {
            // Command code for a 485 target read. Each request carries the entry's loop and the
            // 1-based target index.
            int iModeAddress = 55893;
            temp.Targets.Clear();

            byte bytRNT = 0;


            // For example, with MaxTargetCount 20 the method asks for targets 1 to 20, unless
            // three invalid targets in a row end the read early.
            for (byte i = 1; i <= MaxTargetCount; i++)
            {
                byte[] sndbuf = new byte[] { (byte)temp.LoopID, i };

                if (HDLUDP.AddBufToSndList(ref sndbuf, iModeAddress, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0], sndbuf[1]))
                {
                    ControlTargets tmpTarget = new ControlTargets(ProjectGuid, temp.FunctionGuid);

                    tmpTarget.ID = i;
                    // In the reply, the type is at byte 28, the address at bytes 29 and 30, and
                    // the four parameters at bytes 31 to 34.
                    tmpTarget.Type = sndbuf[28];
                    tmpTarget.SetSubnetIDAndDeviceID(sndbuf[29], sndbuf[30]);
                    tmpTarget.Param1 = sndbuf[31];
                    tmpTarget.Param2 = sndbuf[32];
                    tmpTarget.Param3 = sndbuf[33];
                    tmpTarget.Param4 = sndbuf[34];
                    tmpTarget.isSaveTargets = false;
                    temp.Targets.Add(tmpTarget);
                    // isValidTarget on ControlTargets decides the stop rule. Invalid targets are
                    // still added to the list.
                    if (tmpTarget.isValidTarget)
                        bytRNT = 0;
                    else
                        bytRNT++;

                    // Stopping here keeps the trailing invalid targets in the list. For example, a
                    // valid target 1 followed by invalid targets 2 to 4 leaves four entries.
                    if (bytRNT >= 3) break;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the targets of one 232-to-bus entry into its Targets list, replacing what was
        /// there. Standard devices ask for each target by loop and index, while Modbus-style
        /// devices use their own command code and reply offsets.
        /// </summary>
        public bool ReadRS232ToBusTargetList(RS232ToBus temp)
        {
            // Standard command code for 232 target reads. The Modbus-style branch below replaces
            // it.
            int iModeAddress = 58388;
            // Devices in the RS232SpecialDeviceTypeAsModbus list use a different read command and
            // a two-byte loop address. The reply layout for that list is also shifted one byte
            // earlier than the standard layout.
            if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAsModbus.Contains(DeviceType))
            {
                iModeAddress = 12592;
            }
            temp.Targets.Clear();

            // Counts consecutive invalid targets, as in the 485 target read.
            byte bytRNT = 0;
            for (byte i = 1; i <= MaxTargetCount; i++) //之前是42，用攝氏度紅外協議指令成功率100左右
            {
                byte[] sndbuf = null;
           
                
                if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAsModbus.Contains(DeviceType))
                {
                    // The Modbus-style address is zero-based and split into a high byte and a low
                    // byte. For example, LoopID 300 gives bytes {1, 43}, because 299 = 1*256 + 43.
                    // In this branch the target index i is not sent, so every pass of the loop
                    // requests the same loop address.
                    sndbuf = new byte[] { (byte)((temp.LoopID - 1) / 256), (byte)((temp.LoopID - 1) % 256) };
                }
                else
                {
                    sndbuf = new byte[] { (byte)temp.LoopID, i };
                }

                // Both request bytes also go as extra arguments in either branch.
                if (HDLUDP.AddBufToSndList(ref sndbuf, iModeAddress, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0], sndbuf[1]))
                {
                    ControlTargets tmpTarget = new ControlTargets(ProjectGuid, temp.FunctionGuid);

                    // ID is the 1-based pass number in both branches.
                    tmpTarget.ID = i;
                    if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAsModbus.Contains(DeviceType))
                    {
                        // The Modbus-style reply stores the type in panel numbering. The type is
                        // converted here and flagged with isNeedChangeType so that later code can
                        // map it back.
                        tmpTarget.Type = ControlTargets.ChangeTypeAsPanelType(sndbuf[27]);
                        tmpTarget.isNeedChangeType = true;
                        tmpTarget.SetSubnetIDAndDeviceID(sndbuf[28], sndbuf[29]);
                        tmpTarget.Param1 = sndbuf[30];
                        tmpTarget.Param2 = sndbuf[31];
                        tmpTarget.Param3 = sndbuf[32];
                        tmpTarget.Param4 = sndbuf[33];
                    }
                    else
                    {
                        tmpTarget.Type = sndbuf[28];
                        tmpTarget.SetSubnetIDAndDeviceID(sndbuf[29], sndbuf[30]);
                        tmpTarget.Param1 = sndbuf[31];
                        tmpTarget.Param2 = sndbuf[32];
                        tmpTarget.Param3 = sndbuf[33];
                        tmpTarget.Param4 = sndbuf[34];
                    }

                    // Targets read from the device start clean, so only later edits mark them for
                    // saving.
                    tmpTarget.isSaveTargets = false;
                    temp.Targets.Add(tmpTarget);
                    if (tmpTarget.isValidTarget)
                        bytRNT = 0;
                    else
                        bytRNT++;

                    // Reading stops after three invalid targets in a row. This assumes configured
                    // targets are packed at the front of the list. A valid target resets the
                    // counter.
                    if (bytRNT >= 3) break;
                    CommonFunction.TimeBetwnNext(10, this);

                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Makes sure entries exist for every loop, then reads each entry's parameters and name.
        /// Enabled entries also have their serial commands read.
        /// </summary>
        public bool ReadBusToRS485CommandList(byte bytProcess = 50)
        {
            // Counts consecutive entries that were neither enabled (88) nor read as defaults.
            byte bytRNT = 0;


            #region 检查原有数组是否存在
            // Existing entries are reused, and missing loops up to Total485CommandCount are
            // appended.
            for (byte tmpi = 1; tmpi <= Total485CommandCount; tmpi++)
            {
                BusToRS232 tmpBusToDMX = null;

                if (myBusToRS485.Where(p => p.LoopID == tmpi).Count() > 0)
                {
                    tmpBusToDMX = myBusToRS485.Where(p => p.LoopID == tmpi).FirstOrDefault();
                }
                else
                {
                    tmpBusToDMX = new BusToRS232(DeviceGuid, ProjectGuid);
                    tmpBusToDMX.LoopID = tmpi;
                    myBusToRS485.Add(tmpBusToDMX);
                }
            }
            #endregion

            #region 从设备读取数据
            for (int i = 0; i < myBusToRS485.Count; i++)
            {
                BusToRS232 tmprs232 = myBusToRS485[i];

                // The parameter request is the loop number only. Reply byte 27 is the enable
                // value, and bytes 28 and 29 are the two parameters.
                byte[] sndbuf = new byte[] { (byte)tmprs232.LoopID };

                if (HDLUDP.AddBufToSndList(ref sndbuf, 55905, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0]))
                {
                    tmprs232.FunctionEnable = sndbuf[27];
                    tmprs232.Param1 = sndbuf[28];
                    tmprs232.Param2 = sndbuf[29];
                    tmprs232.isSaveParam = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;

                // The name is read for every entry visited, enabled or not.
                sndbuf = new byte[] { (byte)tmprs232.LoopID };

                if (HDLUDP.AddBufToSndList(ref sndbuf, 55913, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0]))
                {
                    byte[] tmpname = new byte[20];
                    for (int j = 0; j < 20; j++)
                        tmpname[j] = sndbuf[27 + j];
                    tmprs232.Name = CommonFunction.Byte2String(tmpname);
                    tmprs232.isSaveName = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;

                // Commands are cleared before the enable test, so a disabled entry ends up with
                // only the padding added after this loop.
                tmprs232.ControlTarget.Clear();

                // A function value of 88 marks an enabled entry. Only enabled entries, or every
                // entry during a default-config read, have their targets loaded.
                if (tmprs232.FunctionEnable == 88 || isReadDefaultConfig)
                {
                    bytRNT = 0;
                    if (!ReadBusToRS485TargetList(tmprs232)) return false;
                }
                else bytRNT++;
                // The read stops after three disabled entries in a row.
                if (bytRNT >= 3) break;

                // This progress value is fixed at 20 and ignores bytProcess. The step uses the
                // list size, which is never zero inside this loop.
                OnProcess(Convert.ToByte(20 + i * 10 / myBusToRS485.Count));
            }


            // This pass covers all entries, including those after an early stop. Those keep their
            // earlier commands and get padding only for loops they lack.
            for (int i = 0; i < myBusToRS485.Count; i++)
            {
                BusToRS232 tmpBusToRS = myBusToRS485[i];
                // Each entry is padded with empty, disabled commands up to MaxTargetCount. This
                // keeps the editor grid full-sized, and a later full write then sends every slot.
                if (tmpBusToRS.ControlTarget.Count != MaxTargetCount)
                    for (byte m = 1; m <= MaxTargetCount; m++)
                    {
                        // For example, with MaxTargetCount 20 and commands 1 to 5 read, loops 6 to
                        // 20 are added as empty commands, each holding MaxCharCount zero bytes.
                        if (tmpBusToRS.ControlTarget.Where(p => p.LoopID == m).Count() <= 0)
                        {
                            RS232ToBus rs232ToTmp = new RS232ToBus(DeviceGuid, ProjectGuid);
                            rs232ToTmp.LoopID = m;
                            rs232ToTmp.FunctionEnable = 0;
                            rs232ToTmp.FormatType = 0;
                            rs232ToTmp.RSCMD.Clear();
                            // EndCount is set to the full MaxCharCount, so a padded slot sends
                            // all-zero command bytes together with that length.
                            rs232ToTmp.EndCount = (byte)MaxCharCount;
                            for (int i1 = 0; i1 < rs232ToTmp.EndCount; i1++)
                                rs232ToTmp.RSCMD.Add(0);
                            tmpBusToRS.ControlTarget.Add(rs232ToTmp);
                        }
                    }
            }
            #endregion
            return true;
        }

        /// <summary>
        /// Writes each bus-to-485 entry in order: parameters (4 bytes), name (21 bytes), then every
        /// command slot. Each part runs on AllInfo or on its own dirty flag, and entries are not
        /// filtered by FunctionEnable here.
        /// </summary>
        public bool SaveBusToRS485CommandList(DeviceReadPageDefine PageIndex, byte bytProcess = 50)
        {
            byte[] sndbuf = null;
            for (byte i = 0; i < myBusToRS485.Count; i++)
            {
                if (PageIndex == DeviceReadPageDefine.AllInfo || myBusToRS485[i].isSaveParam)
                {
                    // The parameter frame is the loop, the enable value and the two parameters,
                    // matching reply offsets 27 to 29 of the read.
                    sndbuf = new byte[4];
                    sndbuf[0] = System.Convert.ToByte(myBusToRS485[i].LoopID);
                    sndbuf[1] = myBusToRS485[i].FunctionEnable;
                    sndbuf[2] = myBusToRS485[i].Param1;
                    sndbuf[3] = myBusToRS485[i].Param2;

                    if (HDLUDP.AddBufToSndList(ref sndbuf, 55907, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0]))
                    {
                        myBusToRS485[i].isSaveParam = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                        return false;
                }
                if (PageIndex == DeviceReadPageDefine.AllInfo || myBusToRS485[i].isSaveName)
                {
                    bool isSave = true;
                    // On a full save, blank names are skipped, as in the 485-to-bus save.
                    if (PageIndex == DeviceReadPageDefine.AllInfo && myBusToRS485[i].Name.Trim() == "")
                        isSave = false;
                    if (isSave)
                    {
                        sndbuf = new byte[21];
                        sndbuf[0] = System.Convert.ToByte(myBusToRS485[i].LoopID);
                        byte[] tmp = CommonFunction.StringToByte(myBusToRS485[i].Name);
                        if (tmp.Length <= 20)
                            tmp.CopyTo(sndbuf, 1);
                        else
                            Array.Copy(tmp, 0, sndbuf, 1, 20);

                        if (HDLUDP.AddBufToSndList(ref sndbuf, 55915, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0]))
                        {
                            myBusToRS485[i].isSaveName = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                }

                // Every command slot is visited, padded ones included, so a full save writes
                // MaxTargetCount commands per entry.
                for (int k = 0; k < myBusToRS485[i].ControlTarget.Count; k++)
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || myBusToRS485[i].ControlTarget[k].isSave232Param)
                    {
                        // The frame is 4 header bytes, then MaxCharCount command bytes, then the
                        // trailing EndCount byte. RSCMD must not hold more than MaxCharCount
                        // bytes.
                        sndbuf = new byte[MaxCharCount + 5];
                        // The command frame is entry loop, command loop, enable and format,
                        // followed by the command bytes from offset 4, with EndCount in the last
                        // byte.
                        sndbuf[0] = System.Convert.ToByte(myBusToRS485[i].LoopID);
                        sndbuf[1] = System.Convert.ToByte(myBusToRS485[i].ControlTarget[k].LoopID);
                        sndbuf[2] = System.Convert.ToByte(myBusToRS485[i].ControlTarget[k].FunctionEnable);
                        sndbuf[3] = System.Convert.ToByte(myBusToRS485[i].ControlTarget[k].FormatType);
                        myBusToRS485[i].ControlTarget[k].RSCMD.CopyTo(sndbuf, 4);
                        sndbuf[sndbuf.Length - 1] = myBusToRS485[i].ControlTarget[k].EndCount;

                        if (HDLUDP.AddBufToSndList(ref sndbuf, 55911, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0], sndbuf[1]))
                        {
                            myBusToRS485[i].ControlTarget[k].isSave232Param = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                }
                // Progress uses the list size, which is at least 1 inside this loop.
                OnProcess(Convert.ToByte(bytProcess + 10 * i / myBusToRS485.Count));
            }

            return true;
        }

        /// <summary>
        /// Reads every command slot, from 1 to MaxTargetCount, of one bus-to-485 entry into
        /// ControlTarget, replacing the old slots. The read has no early stop, so each slot costs
        /// one exchange.
        /// </summary>
        public bool ReadBusToRS485TargetList(BusToRS232 temp)
        {
            temp.ControlTarget.Clear();

            for (byte i = 1; i <= MaxTargetCount; i++)
            {
                // The request is the entry loop followed by the 1-based command index.
                byte[] sndbuf = new byte[] { (byte)temp.LoopID, i };

                if (HDLUDP.AddBufToSndList(ref sndbuf, 55909, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0], sndbuf[1]))
                {
                    RS232ToBus tmprs232 = new RS232ToBus(DeviceGuid, ProjectGuid);
                    tmprs232.LoopID = System.Convert.ToByte(i);
                    // In the reply, the enable value is at byte 28, the format at 29, the command
                    // bytes start at 30, and the length is at byte 63.
                    tmprs232.FunctionEnable = sndbuf[28];
                    tmprs232.FormatType = sndbuf[29];
                    tmprs232.RSCMD.Clear();
                    tmprs232.EndCount = sndbuf[63];


                    // Generation-4 modules put EndCount at offset 78. The length guard protects
                    // against short replies.
                    if (Rs232DeviceTypeList.RS232Generation4StandardModule.Contains(DeviceType) && sndbuf.Length > 78)
                    {
                        tmprs232.EndCount = sndbuf[78];
                    }
                    // The value is clamped so that the RSCMD copy stays within the reply and
                    // within the write frame.
                    if (tmprs232.EndCount > MaxCharCount) tmprs232.EndCount = (byte)MaxCharCount;

                    for (int j = 0; j < tmprs232.EndCount; j++)
                    {
                        // For example, EndCount 4 copies reply bytes 30 to 33 into RSCMD.
                        tmprs232.RSCMD.Add(sndbuf[30 + j]);
                    }

                    temp.ControlTarget.Add(tmprs232);
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
            }

            return true;
        }
       
        /// <summary>
        /// When isReadRemark is false, only the entry slots are created, and nothing is read from
        /// the device.
        /// </summary>
        public bool ReadBusToRS232Info(bool isReadRemark = true)
        {
            byte[] sndbuf = null;
            byte bytRNT = 0;

            // Devices outside the bus-to-232 list return true with nothing changed.
            if (Rs232DeviceTypeList.RS232DeviceTypeHasBusToRS232DeviceTypeList.Contains(DeviceType))
            {
                for (byte i = 1; i <= Total232CommandCount; i++)
                {
                    BusToRS232 tmprs232 = null;

                    // Existing entries are reused, so their hooked handlers stay attached.
                    if (myBusToRS232.Where(p => p.LoopID == i).Count() > 0)
                    {
                        tmprs232 = myBusToRS232.Where(p => p.LoopID == i).FirstOrDefault();
                    }
                    else
                    {
                        tmprs232 = new BusToRS232(DeviceGuid, ProjectGuid);
                        tmprs232.LoopID = i;
                        myBusToRS232.Add(tmprs232);
                    }
                }

                if (isReadRemark)
                {
                    for (int i = 0; i < myBusToRS232.Count; i++)
                    {
                        BusToRS232 tmprs232 = myBusToRS232[i];

                        #region 433接收
                        // Parameter read for one entry: reply byte 27 is FunctionEnable, and bytes
                        // 28 and 29 are the parameters.
                        sndbuf = new byte[] { (byte)tmprs232.LoopID };

                        if (HDLUDP.AddBufToSndList(ref sndbuf, 58400, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0]))
                        {
                            tmprs232.FunctionEnable = sndbuf[27];
                            tmprs232.Param1 = sndbuf[28];
                            tmprs232.Param2 = sndbuf[29];
                            tmprs232.isSaveParam = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;

                        tmprs232.ControlTarget.Clear();
                        // The name is read only for enabled entries or during a default read. A
                        // disabled entry keeps whatever name it had.
                        if (tmprs232.FunctionEnable == 88 || isReadDefaultConfig)
                        {
                            bytRNT = 0;

                            sndbuf = new byte[] { (byte)tmprs232.LoopID };

                            if (HDLUDP.AddBufToSndList(ref sndbuf, 58408, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0]))
                            {
                                byte[] tmpname = new byte[20];
                                for (int j = 0; j < 20; j++)
                                    tmpname[j] = sndbuf[27 + j];
                                tmprs232.Name = CommonFunction.Byte2String(tmpname);
                                tmprs232.isSaveName = false;
                                CommonFunction.TimeBetwnNext(10, this);
                            }
                            else
                                return false;

                            if (!ReadBusToRS232TargetList(tmprs232)) return false;
                        }
                        else bytRNT++;
                        // Three disabled entries in a row stop the scan. The entries after that
                        // point keep their previous contents.
                        if (bytRNT >= 3) break;

                        // Progress is scaled by Total232CommandCount rather than the list size, so
                        // it advances by about 10 points over the scan.
                        OnProcess(Convert.ToByte(20 + i * 10 / Total232CommandCount));
                        #endregion
                    }

                    // Same padding as the 485 path: each entry is filled with empty command slots
                    // up to MaxTargetCount.
                    for (int i = 0; i < myBusToRS232.Count; i++)
                    {
                        BusToRS232 tmpBusToRS = myBusToRS232[i];
                        if (tmpBusToRS.ControlTarget.Count != MaxTargetCount)
                            for (byte m = 1; m <= MaxTargetCount; m++)
                            {
                                if (tmpBusToRS.ControlTarget.Where(p => p.LoopID == m).Count() <= 0)
                                {
                                    RS232ToBus rs232ToTmp = new RS232ToBus(DeviceGuid, ProjectGuid);
                                    rs232ToTmp.LoopID = m;
                                    rs232ToTmp.FunctionEnable = 0;
                                    rs232ToTmp.FormatType = 0;
                                    rs232ToTmp.RSCMD.Clear();
                                    rs232ToTmp.EndCount = (byte)MaxCharCount;
                                    for (int i1 = 0; i1 < rs232ToTmp.EndCount; i1++)
                                        rs232ToTmp.RSCMD.Add(0);
                                    tmpBusToRS.ControlTarget.Add(rs232ToTmp);
                                }
                            }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the command slots of one bus-to-232 entry into ControlTarget, replacing them, and
        /// stops after three unused slots in a row.
        /// </summary>
        public bool ReadBusToRS232TargetList(BusToRS232 temp)
        {
            temp.ControlTarget.Clear();

            byte bytRNT = 0;
            for (byte i = 1; i <= MaxTargetCount; i++)
            {
                // The request is the entry loop followed by the 1-based slot index.
                byte[] sndbuf = new byte[] { (byte)temp.LoopID, i };

                if (HDLUDP.AddBufToSndList(ref sndbuf, 58404, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0], sndbuf[1]))
                {
                    RS232ToBus tmprs232 = new RS232ToBus(DeviceGuid, ProjectGuid);
                    tmprs232.LoopID = System.Convert.ToByte(i);
                    // Reply layout as in the 485 variant: enable at 28, format at 29, command
                    // bytes from 30, and length at 63, or at 78 on generation-4 modules.
                    tmprs232.FunctionEnable = sndbuf[28];
                    tmprs232.FormatType = sndbuf[29];
                    tmprs232.RSCMD.Clear();
                    tmprs232.EndCount = sndbuf[63];

                    // Unlike the 485 reader, this read has no length check before reading offset
                    // 78.
                    if (Rs232DeviceTypeList.RS232Generation4StandardModule.Contains(DeviceType))
                    {
                        tmprs232.EndCount = sndbuf[78];
                    }
                    // The clamp keeps RSCMD no longer than the command frame that SaveDeviceConfig
                    // builds for these slots.
                    if (tmprs232.EndCount > MaxCharCount) tmprs232.EndCount = (byte)MaxCharCount;

                    for (int j = 0; j < tmprs232.EndCount; j++)
                    {
                        tmprs232.RSCMD.Add(sndbuf[30 + j]);
                    }

                    temp.ControlTarget.Add(tmprs232);

                    // Only function values 1 to 8 count as a used command when deciding whether to
                    // stop after three empties.
                    if (tmprs232.FunctionEnable >= 1 && tmprs232.FunctionEnable <= 8)
                        bytRNT = 0;
                    else
                        bytRNT++;

                    // For example, slots with enable values 3, 0, 0, 0 give four entries before
                    // the stop. ReadBusToRS232Info then pads the remaining slots.
                    if (bytRNT >= 3) break;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
            }

            return true;
        }
        /// <summary>
        /// Reads the requested page, or every page when AllInfo is chosen. The read stops at the
        /// first failed exchange, and earlier pages stay updated.
        /// </summary>
        public override bool ReadDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            // Common device settings are read first. If that read fails, nothing specific to this
            // class is touched.
            if (!ReadDeviceBasciCommonConfig(PageIndex)) return false;
            byte[] sndbuf = null;
            // Device types in these two lists do not use the basic port, mode and SomfyID reads.
            if (!Rs232DeviceTypeList.RS232DeviceTypeSpecial58060.Contains(DeviceType)&&!(Rs232DeviceTypeList.RS232SpecialForLanratorPanel.Contains(DeviceType)))
            {

                // Port parameters come from reply bytes 26 and 27 of a request with no payload.
                if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.RS232Basic)
                {
                    //基础信息
                    if (HDLUDP.AddBufToSndList(ref sndbuf, 58396, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        myRS232PortParam.Param1 = sndbuf[26];
                        myRS232PortParam.Param2 = sndbuf[27];
                        // During a default read Param2 is forced to 1, as in ReadRS485SerisPort.
                        if (isReadDefaultConfig) myRS232PortParam.Param2 = 1;
                        myRS232PortParam.isSavePortInfo = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;

                    // The mode byte is read only when the device-type list says the device has
                    // one.
                    if (!Rs232DeviceTypeList.RS232DeviceTypeWithoutMode.Contains(DeviceType))
                    {
                        sndbuf = null;
                        if (HDLUDP.AddBufToSndList(ref sndbuf, 58412, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            // The setter raises a notification, and isSaveRS232Mode is then
                            // cleared because the value came from the device.
                            RS232ToBusMode = sndbuf[26];
                            isSaveRS232Mode = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;
                    }

                    if (Rs232DeviceTypeList.RS232DeviceListWithSomfyID.Contains(DeviceType))
                    {

                        //SomfyID
                        sndbuf = null;
                        if (HDLUDP.AddBufToSndList(ref sndbuf, 8016, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            // The SomfyID is stored as six hex digits, built from three reply
                            // bytes.
                            SomfyID = sndbuf[25].ToString("X2") + sndbuf[26].ToString("X2") + sndbuf[27].ToString("X2");
                            isSaveSomfyID = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;
                    }
                }
            }
            OnProcess(Convert.ToByte(1));

            //RENVETO-H433B-LF第三方面板(液晶风机盘管)
            if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1141.Contains(DeviceType) ||
                Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1136.Contains(DeviceType) ||
                Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1122.Contains(DeviceType) ||
                Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1074.Contains(DeviceType) ||
                Rs232DeviceTypeList.RS232SpecialDeviceTypeAs4543.Contains(DeviceType) ||
                Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1125.Contains(DeviceType) ||
                Rs232DeviceTypeList.RS232SpecialWithThirdPardAC.Contains(DeviceType) ||
                Rs232DeviceTypeList.RS232SpecialWithThirdPardHumidity.Contains(DeviceType) ||
                Rs232DeviceTypeList.RS232SpecialWithThirdPardModbus.Contains(DeviceType) ||
                Rs232DeviceTypeList.RS232SpecialForLanratorPanel.Contains(DeviceType) ||
                Rs232DeviceTypeList.RS232WithSensorDeviceTypeList.Contains(DeviceType))
            {
                // The section runs on a full read, on the third-party page, or on the MBR06 basic
                // page when the device is an LF panel. Other pages skip the whole channel section.
                if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.RS232ThirPartPage ||
                    (PageIndex == DeviceReadPageDefine.RS232MBR06BasicInfo && Rs232DeviceTypeList.RS232SpecialLFPanel.Contains(DeviceType)))  //MBR06参数页面 最上面几个显示框的信息
                {
                    //第三方刷新间隔

                    if (Rs232DeviceTypeList.RS232SpecialWithThirdPardInterval.Contains(DeviceType))
                        if (!ReadThirdPartConfigInterval()) return false;
                    OnProcess(Convert.ToByte(2));
                    //第三方数量

                    if(Rs232DeviceTypeList.RS232SpecialWithThirdPardCount.Contains(DeviceType))
                        if (!ReadThirdPartConfigCount()) return false;

                    OnProcess(Convert.ToByte(3));

                    //第三方MODBUS功能

                   if(Rs232DeviceTypeList.RS232SpecialWithThirdPardModbus.Contains(DeviceType))
                    {
                        // Modbus devices read their transfer mode into RS232ToBusMode before the
                        // per-loop reads.
                        if (!ReadModbusThirdPartTranceMode())
                        {
                            return false;

                        }                       
                    }

                    // LoopIDs from 1 to intMaxValue are kept as stable slots. Existing objects are
                    // reused, so UI bindings and change handlers stay attached.
                    for (int i = 1; i <= intMaxValue; i++)
                    {
                        //第三方地暖模块通道
                        FunctionBasic tmpTarget = null;
                        // The branches are tested in this order and exactly one chooses the
                        // channel list, so a device in several lists fills only the first that
                        // matches.
                        if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1141.Contains(DeviceType))
                        {
                            FHModuleChannel tmpCTarget = null;
                            // Channels are looked up by LoopID, so their position in the list does
                            // not matter here.
                            if (myFHChannel.Where(p => p.LoopID == i).Count() > 0)
                            {
                                tmpCTarget = myFHChannel.Where(p => p.LoopID == i).FirstOrDefault();
                            }
                            else
                            {
                                tmpCTarget = new FHModuleChannel(DeviceGuid, ProjectGuid);
                                tmpCTarget.LoopID = i;
                                myFHChannel.Add(tmpCTarget);
                            }
                            // Only channels up to the configured count are enabled, which is why
                            // the count must be read before this loop.
                            tmpCTarget.FunctionEnable = (byte)(tmpCTarget.LoopID <= ThirdPardConfigCount ? 1 : 0);
                            tmpTarget = tmpCTarget;
                        }
                        //FAH200
                        else if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1136.Contains(DeviceType) || 
                            Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1122.Contains(DeviceType) ||
                            Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1074.Contains(DeviceType) ||
                            Rs232DeviceTypeList.RS232SpecialDeviceTypeAs4543.Contains(DeviceType) ||
                            Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1125.Contains(DeviceType))
                        {
                            // Fresh-air channels for the listed families. FunctionEnable follows
                            // the same count rule as the FH channels.
                            FreshAirBasic tmpCTarget = null;
                            if (myFreshAirList.Where(p => p.LoopID == i).Count() > 0)
                            {
                                tmpCTarget = myFreshAirList.Where(p => p.LoopID == i).FirstOrDefault();
                            }
                            else
                            {
                                tmpCTarget = new FreshAirBasic(DeviceGuid, ProjectGuid);
                                tmpCTarget.LoopID = i;
                                myFreshAirList.Add(tmpCTarget);
                            }
                            tmpCTarget.FunctionEnable = (byte)(tmpCTarget.LoopID <= ThirdPardConfigCount ? 1 : 0);
                            tmpTarget = tmpCTarget;
                        }
                        //第三方AC
                       else if (Rs232DeviceTypeList.RS232SpecialWithThirdPardAC.Contains(DeviceType))
                        {
                            // Third-party AC channels, enabled for loops up to
                            // ThirdPardConfigCount.
                            HVACFunction tmpCTarget = null;
                            if (myHVACFunction.Where(p => p.LoopID == i).Count() > 0)
                            {
                                tmpCTarget = myHVACFunction.Where(p => p.LoopID == i).FirstOrDefault();
                            }
                            else
                            {
                                tmpCTarget = new HVACFunction(DeviceGuid, ProjectGuid);
                                tmpCTarget.LoopID = i;
                                myHVACFunction.Add(tmpCTarget);
                            }
                            tmpCTarget.FunctionEnable = (byte)(tmpCTarget.LoopID <= ThirdPardConfigCount ? 1 : 0);

                            tmpTarget = tmpCTarget;
                        }
                        //第三方摄氏度
                       else if (Rs232DeviceTypeList.RS232SpecialWithThirdPardHumidity.Contains(DeviceType))
                        {
                            // Humidity channels, enabled for loops up to ThirdPardConfigCount.
                            HumidityFunction tmpCTarget = null;
                            if (myHumidityFunction.Where(p => p.LoopID == i).Count() > 0)
                            {
                                tmpCTarget = myHumidityFunction.Where(p => p.LoopID == i).FirstOrDefault();
                            }
                            else
                            {
                                tmpCTarget = new HumidityFunction(DeviceGuid, ProjectGuid);
                                tmpCTarget.LoopID = i;
                                myHumidityFunction.Add(tmpCTarget);
                            }
                            tmpCTarget.FunctionEnable = (byte)(tmpCTarget.LoopID <= ThirdPardConfigCount ? 1 : 0);
                            tmpTarget = tmpCTarget;
                        }
                        //SensorDevice
                        else if (Rs232DeviceTypeList.RS232WithSensorDeviceTypeList.Contains(DeviceType))
                        {
                            // Sensor channels get no FunctionEnable rule here, and every slot up
                            // to intMaxValue is created and read.
                            SensorFunctionBasic tmpCTarget = null;
                            if (mySensorList.Where(p => p.LoopID == i).Count() > 0)
                            {
                                tmpCTarget = mySensorList.Where(p => p.LoopID == i).FirstOrDefault();
                            }
                            else
                            {
                                tmpCTarget = new SensorFunctionBasic(DeviceGuid, ProjectGuid);
                                tmpCTarget.LoopID = i;
                                mySensorList.Add(tmpCTarget);
                            }

                            tmpTarget = tmpCTarget;
                        }

                        //第三方MODBUS
                        else if (Rs232DeviceTypeList.RS232SpecialWithThirdPardModbus.Contains(DeviceType) || Rs232DeviceTypeList.RS232SpecialForLanratorPanel.Contains(DeviceType))
                        {
                            // Modbus entries are read right away in this branch. The general
                            // configuration read further down is skipped for the Modbus list.
                            ModbusTranceferForThirdPart tmpCTarget = null;
                            if (myModbusTranceferList.Where(p => p.LoopID == i).Count() > 0)
                            {
                                tmpCTarget = myModbusTranceferList.Where(p => p.LoopID == i).FirstOrDefault();
                            }
                            else
                            {
                                tmpCTarget = new ModbusTranceferForThirdPart(DeviceGuid, ProjectGuid);
                                tmpCTarget.LoopID = i;
                                // The type must be set before ReadModbusThirdPartTranceList,
                                // because the type forms the first two bytes of that read request.
                                tmpCTarget.Type = CommonEnum.FunctionList.HVAC;  //默认类型是空调，否则读信息时就会跳过空调
                                // For example, loop 7 on a lanrator panel starts as FoolHeat, so
                                // its read request carries that type in its first two bytes.
                                if (Rs232DeviceTypeList.RS232SpecialForLanratorPanel.Contains(DeviceType)&&tmpCTarget.LoopID>5)
                                {
                                    tmpCTarget.Type = CommonEnum.FunctionList.FoolHeat;  //5及以下为空调  地暖为6及以上
                                }
                                
                                myModbusTranceferList.Add(tmpCTarget);
                            }

                            // A failed Modbus read aborts the whole device read.
                            if (!ReadModbusThirdPartTranceList(tmpCTarget))
                                return false;

                        }

                        // For these device lists, channels beyond the configured count are
                        // skipped, which saves a round trip for each unused slot.
                        if ((Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1074.Contains(DeviceType) || Rs232DeviceTypeList.RS232SpecialDeviceTypeAs4543.Contains(DeviceType) || Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1125.Contains(DeviceType)|| Rs232DeviceTypeList.RS232SpecialDeviceTypeSpecial1004.Contains(DeviceType))&& i > ThirdPardConfigCount)
                            continue;

                        //Modbus读名称其他项读不了
                        if (!Rs232DeviceTypeList.RS232SpecialWithThirdPardModbus.Contains(DeviceType))
                        {
                            // The Modbus branch leaves tmpTarget null. For lanrator panels outside
                            // the Modbus list, this call therefore does nothing and returns true.
                            if (!ReadThirdPartFHConfigInfo(tmpTarget)) return false; //第三方地暖车通道设置
                        }
                         // For the 1146 list, the remark is read with its own command after the
                         // configuration.
                         if(Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1146.Contains(DeviceType))
                         {
                             if (!ReadThirdPartFHRemark(tmpTarget)) return false;
                         }
                        // Progress stays between 4 and about 14. For example, if intMaxValue were
                        // 10, loop 5 would report 4 + 50/10 = 9.
                        OnProcess(Convert.ToByte(4 + i * 10 / intMaxValue));
                    }
                }
                OnProcess(Convert.ToByte(20));

                // LF panels also have FH and fresh-air sections, each with its own interval, its
                // own count and five fixed channels.
                if (Rs232DeviceTypeList.RS232SpecialLFPanel.Contains(DeviceType))
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo ||
                        PageIndex == DeviceReadPageDefine.RS232FHPage)//面板还有红外温度 风机盘管
                    {
                        #region 第三方地暖
                        //刷新间隔
                        sndbuf = null;
                        // The FH refresh interval is at byte 25 of a reply to a request with no
                        // payload.
                        if (HDLUDP.AddBufToSndList(ref sndbuf, 28738, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            ThirdPardRefreshInterval2 = sndbuf[25];
                            isSaveThirdPardRefreshInterval2 = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;

                        //通信程序通道数量
                        sndbuf = null;
                        if (HDLUDP.AddBufToSndList(ref sndbuf, 28742, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            // The raw count is stored before the 0 check, so listeners may briefly
                            // see 0 before it becomes 1.
                            ThirdPardConfigCount2 = sndbuf[25];

                            // A count of 0 is replaced with 1. The entry is also flagged for
                            // saving so that the next write sends the corrected value to the
                            // device.
                            if (ThirdPardConfigCount2 == 0)
                            {
                                ThirdPardConfigCount2 = 1;
                                isSaveThirdPardConfigCount2 = true;
                            }
                            else
                                isSaveThirdPardConfigCount2 = false;

                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;

                        // LF panels have five FH channels, and FunctionEnable follows
                        // ThirdPardConfigCount2.
                        for (int i = 1; i <= 5; i++)
                        {
                            FHModuleChannel tmpCTarget = null;
                            if (myFHChannel.Where(p => p.LoopID == i).Count() > 0)
                            {
                                tmpCTarget = myFHChannel.Where(p => p.LoopID == i).FirstOrDefault();
                            }
                            else
                            {
                                tmpCTarget = new FHModuleChannel(DeviceGuid, ProjectGuid);
                                tmpCTarget.LoopID = i;
                                myFHChannel.Add(tmpCTarget);
                            }
                            tmpCTarget.FunctionEnable = (byte)(tmpCTarget.LoopID <= ThirdPardConfigCount2 ? 1 : 0);

                            // The request is the channel loop. The reply holds config bytes at 26
                            // and 27, a bound address at 28 and 29, and a 10-byte name from offset
                            // 30.
                            sndbuf = new byte[] { (byte)tmpCTarget.LoopID };
                            if (HDLUDP.AddBufToSndList(ref sndbuf, 28746, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0]))
                            {
                                tmpCTarget.ThirdPartConfig.Clear();
                                tmpCTarget.ThirdPartBindDevice.Clear();
                                // ThirdPartConfig is stored in the order reply[27] then reply[26].
                                // The save code reverses this order again when it writes the
                                // frame.
                                tmpCTarget.ThirdPartConfig.Add(sndbuf[27]);
                                SensorInfo tmpInfo = new SensorInfo(ProjectGuid);
                                tmpInfo.SetSubnetIDAndDeviceIDManual(sndbuf[28], sndbuf[29]);
                                tmpCTarget.ThirdPartConfig.Add(sndbuf[26]);
                                tmpCTarget.ThirdPartBindDevice.Add(tmpInfo);
                                byte[] tmpbuf = new byte[10];
                                Array.Copy(sndbuf, 30, tmpbuf, 0, tmpbuf.Length);
                                tmpCTarget.Name = CommonFunction.Byte2String(tmpbuf);
                                // Only the name flag is cleared in this section.
                                // isSaveThirdPartConfig is left as it was.
                                tmpCTarget.isSaveName = false;
                                // For example, channel 3 reports 20 + 30/5 = 26.
                                OnProcess(Convert.ToByte(20 + i * 10 / 5));
                            }
                            else
                                return false;
                        }
                        #endregion
                    }
                    OnProcess(30);
                    #region 第三方新风
                    if (PageIndex == DeviceReadPageDefine.AllInfo ||
                        PageIndex == DeviceReadPageDefine.RS232FreshAirPage)
                    {
                        //刷新间隔
                        sndbuf = null;
                        if (HDLUDP.AddBufToSndList(ref sndbuf, 28750, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            // The fresh-air interval comes from byte 25 of its own command reply.
                            ThirdPardRefreshInterval3 = sndbuf[25];
                            isSaveThirdPardRefreshInterval3 = false;
                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;

                        //通信程序通道数量
                        sndbuf = null;
                        if (HDLUDP.AddBufToSndList(ref sndbuf, 28754, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            ThirdPardConfigCount3 = sndbuf[25];
                            if (ThirdPardConfigCount3 == 0)
                            {
                                ThirdPardConfigCount3 = 1;
                                isSaveThirdPardConfigCount3 = true;
                            }
                            else
                                isSaveThirdPardConfigCount3 = false;

                            CommonFunction.TimeBetwnNext(10, this);
                        }
                        else
                            return false;

                        // Same five-channel layout as the FH section, using ThirdPardConfigCount3
                        // and the fresh-air commands.
                        for (int i = 1; i <= 5; i++)
                        {
                            FreshAirBasic tmpCTarget = null;
                            if (myFreshAirList.Where(p => p.LoopID == i).Count() > 0)
                            {
                                tmpCTarget = myFreshAirList.Where(p => p.LoopID == i).FirstOrDefault();
                            }
                            else
                            {
                                tmpCTarget = new FreshAirBasic(DeviceGuid, ProjectGuid);
                                tmpCTarget.LoopID = i;
                                myFreshAirList.Add(tmpCTarget);
                            }
                            tmpCTarget.FunctionEnable = (byte)(tmpCTarget.LoopID <= ThirdPardConfigCount3 ? 1 : 0);

                            sndbuf = new byte[] { (byte)tmpCTarget.LoopID };
                            if (HDLUDP.AddBufToSndList(ref sndbuf, 28758, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0]))
                            {
                                tmpCTarget.ThirdPartConfig.Clear();
                                tmpCTarget.ThirdPartBindDevice.Clear();
                                // Stored in reverse order, as for FH channels, because
                                // SaveDeviceConfig writes index 1 before index 0.
                                tmpCTarget.ThirdPartConfig.Add(sndbuf[27]);
                                SensorInfo tmpInfo = new SensorInfo(ProjectGuid);
                                tmpInfo.SetSubnetIDAndDeviceIDManual(sndbuf[28], sndbuf[29]);
                                tmpCTarget.ThirdPartConfig.Add(sndbuf[26]);
                                tmpCTarget.ThirdPartBindDevice.Add(tmpInfo);
                                byte[] tmpbuf = new byte[10];
                                Array.Copy(sndbuf, 30, tmpbuf, 0, tmpbuf.Length);
                                tmpCTarget.Name = CommonFunction.Byte2String(tmpbuf);
                                tmpCTarget.isSaveName = false;
                                // For example, channel 5 reports 30 + 50/5 = 40.
                                OnProcess(Convert.ToByte(30 + i * 10 / 5));
                            }
                            else
                                return false;
                        }
                    }
                    OnProcess(Convert.ToByte(40));

                    #endregion
                }
                else if (Rs232DeviceTypeList.RS232SpecialForLanratorPanel.Contains(DeviceType))
                {
                    // Lanrator panels read the button modes first, which also makes sure buttons 1
                    // to 8 exist. Each button's remark and targets are then read through the
                    // button's own methods.
                    if (PageIndex == DeviceReadPageDefine.AllInfo ||
                        PageIndex == DeviceReadPageDefine.RS232ButtonTargetPage)
                    {
                        //读取按键模式
                        if (!ReadButtonMode()) return false;
                        // Every button in the list is read, including any beyond the eight that
                        // ReadButtonMode creates.
                        for (int i = 0; i < myButtonList.Count; i++)
                        {
                            ButtonForThirdPartPanel tmpbutton = myButtonList[i];

                            if (!tmpbutton.ReadRemark(this))
                                return false;

                            //按键目标
                            if (!tmpbutton.ReadTargets(this))
                                return false;
                        }

                    }
                }
            }
            //第三方窗帘
            else if (Rs232DeviceTypeList.RS232DeviceListHasCurtain.Contains(DeviceType))
            {

                // Curtain devices read the count and the interval first, then each channel up to
                // intMaxValue.
                if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.RS232ThirPartPage)
                {

                    if (Rs232DeviceTypeList.RS232DeviceListHasCurtainCount.Contains(DeviceType))
                    {
                        if (!ReadThirdPartConfigCount()) return false;
                    }
              
                    //第三方刷新间隔
                    if (Rs232DeviceTypeList.RS232SpecialWithThirdPardInterval.Contains(DeviceType))
                        if (!ReadThirdPartConfigInterval()) return false;

                    // Every channel is visited and read. The count only sets FunctionEnable.
                    for (int i = 1; i <= intMaxValue; i++)
                    {
                        //通道
                        CurtainChannelBasic tmpCTarget = null;
                        if (myCurtainList.Where(p => p.LoopID == i).Count() > 0)
                        {
                            tmpCTarget = myCurtainList.Where(p => p.LoopID == i).FirstOrDefault();
                        }
                        else
                        {
                            tmpCTarget = new CurtainChannelBasic(DeviceGuid, ProjectGuid);
                            tmpCTarget.LoopID = i;
                            // CurtainModule is the default when none of the lists below match.
                            tmpCTarget.Type = CommonEnum.FunctionList.CurtainModule;
                            // On devices that allow a curtain type choice, channels from 17 upward
                            // default to a different curtain type. This applies only when the
                            // channel object is created.
                            if (Rs232DeviceTypeList.RS232DeviceListHasCurtainTypeChoose.Contains(DeviceType) && i >= 17)
                            {
                                tmpCTarget.Type = CommonEnum.FunctionList.CurtainTrietex;
                            }
                            else if (Rs232DeviceTypeList.RS232WithCurtainTestOneChannelOnlyOnePartFuncDeviceTypeList.Contains(DeviceType))
                            {
                                tmpCTarget.Type = CommonEnum.FunctionList.CurtainRoller;
                            }
                            else if (Rs232DeviceTypeList.RS232WithCurtainTestOneChannelDeviceTypeList.Contains(DeviceType) || Rs232DeviceTypeList.RS232CurtainLEWUDeviceTypeList.Contains(DeviceType))
                            {
                                tmpCTarget.Type = CommonEnum.FunctionList.DreamCurtain;
                            }
                            myCurtainList.Add(tmpCTarget);
                        }
                        // FunctionEnable defaults to 1 and is narrowed by the count only on
                        // devices that have a count.
                        tmpCTarget.FunctionEnable = 1;

                        if (Rs232DeviceTypeList.RS232DeviceListHasCurtainCount.Contains(DeviceType))
                        {
                            tmpCTarget.FunctionEnable = (byte)(tmpCTarget.LoopID <= ThirdPardConfigCount ? 1 : 0);
                        }

                        // Devices in this list read a 14-byte configuration with the generic
                        // config command. Other devices read two bytes with command 8020.
                        if (Rs232DeviceTypeList.RS232DeviceListCurtaiReadConfigWithNormal.Contains(DeviceType))
                        {
                            sndbuf = new byte[] { (byte)tmpCTarget.LoopID };
                            if (HDLUDP.AddBufToSndList(ref sndbuf, 12548, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0]))
                            {
                                tmpCTarget.ThirdPartConfig.Clear();
                                for (int j = 0; j < 14; j++)
                                {
                                    // Short replies are padded with zeros so that ThirdPartConfig
                                    // always holds 14 bytes.
                                    if (sndbuf.Length > 26 + j )
                                        tmpCTarget.ThirdPartConfig.Add(sndbuf[26 + j]);
                                    else
                                        tmpCTarget.ThirdPartConfig.Add(0);
                                }
                                    
                                CommonFunction.TimeBetwnNext(10, this);
                            }
                            else
                                return false;
                        }
                        else
                        {
                            //窗帘参数配置
                            if(!Rs232DeviceTypeList.RS232DeviceTypeSpecial58060.Contains(DeviceType))
                            {
                                sndbuf = new byte[] { (byte)tmpCTarget.LoopID };
                                if (HDLUDP.AddBufToSndList(ref sndbuf, 8020, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0]))
                                {
                                    tmpCTarget.ThirdPartConfig.Clear();
                                    // Two configuration bytes at reply offsets 26 and 27.
                                    // SaveDeviceConfig writes back however many bytes are stored.
                                    tmpCTarget.ThirdPartConfig.Add(sndbuf[26]);
                                    tmpCTarget.ThirdPartConfig.Add(sndbuf[27]);
                                    tmpCTarget.isSaveThirdPartConfig = false;
                                    CommonFunction.TimeBetwnNext(10, this);
                                }
                                else
                                    return false;
                            }
                            
                        }

                        // Only devices with 20-byte remarks read the channel name. Others keep the
                        // name they had.
                        if (Rs232DeviceTypeList.RS232DeviceListHasCurtainRemark20Lenghth.Contains(DeviceType))
                        { //窗帘备注
                            if (!ReadThirdPartCurtainRemark(tmpCTarget)) return false;
                        }

                        // Progress uses the same 4 + i*10/intMaxValue scale as the shared
                        // third-party loop.
                        OnProcess(Convert.ToByte(4 + i * 10 / intMaxValue));
                    }
                }
            }

            #region 通道设置232控制其他设备
            // Devices not excluded by this list read their 232-to-bus table on a full read or on
            // the RSToBus page.
            if (!Rs232DeviceTypeList.RS232WithoutRS232ToBusDeviceList.Contains(DeviceType))
            {
                //通道设置232控制其他设备
                if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.RS232RSToBus)
                {
                    //232控制总线
                    int ipara = Total232CommandCount;
                    if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAsModbus.Contains(DeviceType))
                    {
                        // Modbus-style devices have 600 channels, and those channels are addressed
                        // with two-byte loop numbers.
                        ipara = 600;
                    }
                    // Slots up to ipara are made to exist, which means 600 loops on Modbus-style
                    // devices.
                    for (int i = 1; i <= ipara; i++)
                    {
                        RS232ToBus tmpRS232ToBus = null;

                        if (myRS232ToBus.Where(p => p.LoopID == i).Count() > 0)
                        {
                            tmpRS232ToBus = myRS232ToBus.Where(p => p.LoopID == i).FirstOrDefault();
                        }
                        else
                        {
                            tmpRS232ToBus = new RS232ToBus(DeviceGuid, ProjectGuid);
                            tmpRS232ToBus.LoopID = i;
                            myRS232ToBus.Add(tmpRS232ToBus);
                        }
                    }

                    // bytRNT counts consecutive disabled channels in the standard path. The
                    // Modbus-style path leaves it unchanged.
                    byte bytRNT = 0;
                    for (int i = 0; i < myRS232ToBus.Count; i++)
                    {
                        RS232ToBus tmprs232 = myRS232ToBus[i];
                        // For Modbus-style devices, the per-channel parameter read is skipped.
                        // Their FunctionEnable therefore keeps its earlier value, and it decides
                        // below whether targets are read.
                        if(!Rs232DeviceTypeList.RS232SpecialDeviceTypeAsModbus.Contains(DeviceType))
                        {
                            sndbuf = new byte[] { (byte)tmprs232.LoopID };

                            // The standard channel read sends the loop only and passes no extra
                            // argument.
                            if (HDLUDP.AddBufToSndList(ref sndbuf, 58384, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                            {
                                // Reply layout as in the 485-to-bus read: enable at 27, format at
                                // 28, command bytes from 29, and length at 62, or at 77 on
                                // generation-4 modules.
                                tmprs232.FunctionEnable = sndbuf[27];
                                if (tmprs232.FunctionEnable == 1)
                                    bytRNT = 0;
                                else
                                    bytRNT++;
                                tmprs232.FormatType = sndbuf[28];
                                tmprs232.EndCount = sndbuf[62];

                                if(Rs232DeviceTypeList.RS232Generation4StandardModule.Contains(DeviceType))
                                    tmprs232.EndCount = sndbuf[77];

                                // The clamp keeps the command within the 4 + MaxCharCount frame
                                // that the save writes.
                                if (tmprs232.EndCount > MaxCharCount) tmprs232.EndCount = (byte)MaxCharCount;

                                tmprs232.RSCMD.Clear();
                                for (int j = 0; j < tmprs232.EndCount; j++)
                                {
                                    tmprs232.RSCMD.Add(sndbuf[29 + j]);
                                }

                                tmprs232.isSave232Param = false;
                                // The parameter scan stops after three disabled channels in a row.
                                if (bytRNT >= 3) break;
                                CommonFunction.TimeBetwnNext(10, this);
                            }
                            else
                                return false;
                        }
                        if(Rs232DeviceTypeList.RS232SpecialDeviceTypeAsModbus.Contains(DeviceType))
                        {
                            // For example, LoopID 1 sends {0, 0}, and LoopID 257 sends {1, 0}.
                            sndbuf = new byte[] { (byte)((tmprs232.LoopID - 1) / 256), (byte)((tmprs232.LoopID - 1) % 256) };

                            // The name comes from the Modbus-style name command, as 20 bytes from
                            // reply offset 27.
                            if (HDLUDP.AddBufToSndList(ref sndbuf, 7952, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0], sndbuf[1]))
                            {
                                byte[] tmpname = new byte[20];
                                for (int j = 0; j < 20; j++)
                                    tmpname[j] = sndbuf[27 + j];
                                tmprs232.Name = CommonFunction.Byte2String(tmpname);
                                tmprs232.isSaveName = false;
                                CommonFunction.TimeBetwnNext(10, this);
                            }
                            else
                                return false;
                        }
                        else 
                        {
                            sndbuf = new byte[] { (byte)tmprs232.LoopID };

                            if (HDLUDP.AddBufToSndList(ref sndbuf, 58392, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0]))
                            {
                                byte[] tmpname = new byte[20];
                                for (int j = 0; j < 20; j++)
                                    tmpname[j] = sndbuf[27 + j];
                                tmprs232.Name = CommonFunction.Byte2String(tmpname);
                                tmprs232.isSaveName = false;
                                CommonFunction.TimeBetwnNext(10, this);
                            }
                            else
                                return false;
                        }
                   
                        // Targets are cleared for every channel and read back only for those with
                        // FunctionEnable 1.
                        tmprs232.Targets.Clear();

                        if (tmprs232.FunctionEnable == 1)
                        {
                            if (!ReadRS232ToBusTargetList(tmprs232))
                                return false;
                        }
                        // For example, with ipara 99, channel index 50 reports 10 + 500/99 = 15.
                        OnProcess(Convert.ToByte(10 + i * 10 / ipara));
                    }
                }
                OnProcess(Convert.ToByte(20));
            }
            #endregion

            #region 第三方面板幅组按键
            // Third-party panel devices use the button section in place of the bus-to-232 and
            // filter sections.
            if (Rs232DeviceTypeList.RS232SpecialWithThirdPardPanelButton.Contains(DeviceType))
            {
                if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.RS232MBR06FilterInfo)
                {
                    //按键模式
                    if (!ReadThirdPartPanelSetting()) return false;   //界面上的类型、模式、是否互斥共用等
                    OnProcess(50);
                    //备注
                    if (!ReadThirdPartPanelButtonRemark()) return false; //按键备注
                    OnProcess(60);
                    //按键目标
                    if (!ReadThirdPartPanelButtonTarget()) return false; //顺控，情景，禁用，删除
                    OnProcess(70);
                }
            }
            else
            {
                #region 总线控制RS232

                // On a full read or its own page, the bus-to-232 table is read together with its
                // remarks.
                if (Rs232DeviceTypeList.RS232DeviceTypeHasBusToRS232DeviceTypeList.Contains(DeviceType))
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.RS232BusToRS)
                        if (!ReadBusToRS232Info()) return false;
                }
                #endregion
                OnProcess(30);
                #region 接收过滤器
                if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.RS232Filter)
                {
                    // The filter list is rebuilt from scratch, but entries are only read back for
                    // gateway device types.
                    myFilterList.Clear();

                    if (Rs232DeviceTypeList.Rs232FilterConvertorGateway.Contains(DeviceType))
                        for (byte i = 0; i < 16; i++)
                        {
                            sndbuf = new byte[] { i };

                            if (HDLUDP.AddBufToSndList(ref sndbuf, 7356, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0]))
                            {
                                SensorInfo tmpSensorInfo = new SensorInfo(ProjectGuid);
                                tmpSensorInfo.ID = i;
                                // The request is the filter index. Reply byte 26 is the enable
                                // value, and bytes 27 and 28 are the address.
                                tmpSensorInfo.Enable = sndbuf[26];
                                tmpSensorInfo.SetSubnetIDAndDeviceIDManual(sndbuf[27], sndbuf[28]);
                                tmpSensorInfo.isSaveSensorInfo = false;
                                myFilterList.Add(tmpSensorInfo);
                            }
                            else
                                return false;
                            // The filter list has exactly 16 entries, indexed from 0.
                            OnProcess(Convert.ToByte(30 + i * 10 / 16));
                        }
                }
                #endregion
                OnProcess(Convert.ToByte(40));
            }
            #endregion

            #region 第三方控制 红外开关/灯光
            if(Rs232DeviceTypeList.RS232SpecialLFPanel.Contains(DeviceType) || 
                Rs232DeviceTypeList.RS232SpecialLFPanel1041.Contains(DeviceType))
            {
                if(PageIndex == DeviceReadPageDefine.AllInfo)
                {
                    // Each HVAC channel reads its infrared settings through its own ReadInfrared,
                    // which is given this device and the channel's temperature type.
                    foreach (HVACFunction itemArry in myHVACFunction)
                    {
                        if (!itemArry.ReadInfrared(this, itemArry.TemperatureType)) return false;
                        // For example, loop 5 reports progress 75.
                        OnProcess(Convert.ToByte(70 + itemArry.LoopID));
                    }
                }
            }
            #endregion

            // Relay groups are read on a full read or on the other-relay page. RelayChannels is
            // not rebuilt here.
            if (Rs232DeviceTypeList.RS232WithOtherRelaySettingDeviceTypeList.Contains(DeviceType))
            {
                if (PageIndex == DeviceReadPageDefine.AllInfo || PageIndex == DeviceReadPageDefine.RS232OtherRelaySettingPage)
                {
                    if (!ReadOtherRelaySettingInfo()) return false;
                }
            }

            // The base read runs last, after all the RS232-specific pages.
            if (!base.ReadDeviceConfig(PageIndex)) return false;
            // 100 is reported only after the base read has succeeded.
            OnProcess(Convert.ToByte(100));
            sndbuf = null;
            return true;
        }




        /// <summary>
        /// Writes changed settings, or everything when AllInfo is chosen. The write stops at the
        /// first failure, and every item that was already sent has its dirty flag cleared.
        /// </summary>
        public override bool SaveDeviceConfig(DeviceReadPageDefine PageIndex)
        {
            byte[] sndbuf = null;
            // The base save and the port write are skipped for the 58060 device list, which
            // matches the read side.
            if (!Rs232DeviceTypeList.RS232DeviceTypeSpecial58060.Contains(DeviceType))
            {
                // The base save runs first here, while on the read side the base settings are read
                // last.
                if (!base.SaveDeviceConfig(PageIndex)) return false;

                OnProcess(Convert.ToByte(1));
                // Port parameters go out as two bytes on a full save or when flagged.
                if (PageIndex == DeviceReadPageDefine.AllInfo || myRS232PortParam.isSavePortInfo)
                {
                    sndbuf = new byte[2];

                    sndbuf[0] = myRS232PortParam.Param1;
                    sndbuf[1] = myRS232PortParam.Param2;

                    if (HDLUDP.AddBufToSndList(ref sndbuf, 58398, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        myRS232PortParam.isSavePortInfo = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                        return false;
                }
            }
            OnProcess(Convert.ToByte(2));
            // The mode byte is written for devices that have one, on a full save or when
            // isSaveRS232Mode is set.
            if (!Rs232DeviceTypeList.RS232DeviceTypeWithoutMode.Contains(DeviceType))
            {
                if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveRS232Mode)
                {
                    sndbuf = new byte[1];

                    sndbuf[0] = RS232ToBusMode;

                    if (HDLUDP.AddBufToSndList(ref sndbuf, 58414, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        isSaveRS232Mode = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                        return false;
                }
            }

            //MODBUS写传输模式
            if (Rs232DeviceTypeList.RS232SpecialWithThirdPardModbus.Contains(DeviceType))
            {
                // Modbus devices also write the transfer mode. It uses the same isSaveRS232Mode
                // flag, so one flagged save can send both.
                if (!SaveModbusThirdPartTranceMode(PageIndex)) return false;
            }
            if (Rs232DeviceTypeList.RS232DeviceListWithSomfyID.Contains(DeviceType))
            {
                if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveSomfyID)
                {
                    // The ID is padded with zeros on the left to six hex digits, then sent as
                    // three bytes. For example, "A1B" becomes 000A1B, which is sent as 0x00 0x0A
                    // 0x1B. Characters that are not hex make Convert.ToByte throw.
                    if (SomfyID.Length < 6) SomfyID= CommonFunction.AddLeftZero(SomfyID, 6);
                    // For example, "12AB34" is sent as 0x12, 0xAB, 0x34.
                    sndbuf = new byte[] { Convert.ToByte(SomfyID.Substring(0, 2),16), Convert.ToByte(SomfyID.Substring(2, 2), 16), Convert.ToByte(SomfyID.Substring(4, 2), 16) };
                    if (HDLUDP.AddBufToSndList(ref sndbuf, 8018, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        isSaveSomfyID = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                        return false;
                }
            }
            OnProcess(Convert.ToByte(3));

            #region RENVETO-H433B-LF第三方面板(液晶风机盘管)

            if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1141.Contains(DeviceType)||
                Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1136.Contains(DeviceType)||
                Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1122.Contains(DeviceType)||
                Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1125.Contains(DeviceType)||
                Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1074.Contains(DeviceType)||
                Rs232DeviceTypeList.RS232SpecialDeviceTypeAs4543.Contains(DeviceType)||
                Rs232DeviceTypeList.RS232SpecialWithThirdPardAC.Contains(DeviceType) ||
                Rs232DeviceTypeList.RS232SpecialWithThirdPardHumidity.Contains(DeviceType) ||
                Rs232DeviceTypeList.RS232WithSensorDeviceTypeList.Contains(DeviceType))
            {
                // The interval and the count are saved before the channels, in the same order as
                // the read.
                if (Rs232DeviceTypeList.RS232SpecialWithThirdPardInterval.Contains(DeviceType))
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveThirdPardRefreshInterval)
                    {
                        if (!SaveThirdPartConfigInterval()) return false;
                    }
                }
                OnProcess(Convert.ToByte(4));


                if (Rs232DeviceTypeList.RS232SpecialWithThirdPardCount.Contains(DeviceType))
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveThirdPardConfigCount)
                    {
                        if (!SaveThirdPartConfigCount()) return false;
                    }
                }
                OnProcess(Convert.ToByte(5));
                //第三方AC
                if(Rs232DeviceTypeList.RS232SpecialWithThirdPardAC.Contains(DeviceType))
                {
                    // An HVAC channel is saved on a full save or when either its name flag or its
                    // config flag is set.
                    for (int i = 0; i < myHVACFunction.Count; i++)
                    {
                        HVACFunction temp = myHVACFunction[i];
                        if (PageIndex == DeviceReadPageDefine.AllInfo || temp.isSaveName || temp.isSaveThirdPartConfig)
                        {
                            // These devices only accept channels up to the configured count.
                            if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1079.Contains(DeviceType) && temp.LoopID > ThirdPardConfigCount) continue;

                            if (!SaveThirdPartFHConfigInfo(PageIndex, temp)) return false;
                        }
                        // Progress for this section runs from 6 upward on the intMaxValue scale.
                        OnProcess(Convert.ToByte(6 + i * 10 / intMaxValue));
                    }
                }

                //第三方空气质量

                if(Rs232DeviceTypeList.RS232SpecialWithThirdPardHumidity.Contains(DeviceType))
                {
                    // Humidity channels use the same gate and the shared configuration save.
                    for (int i = 0; i < myHumidityFunction.Count; i++)
                    {
                        HumidityFunction temp = myHumidityFunction[i];

                        if (PageIndex == DeviceReadPageDefine.AllInfo || temp.isSaveName || temp.isSaveThirdPartConfig)
                        {

                            if (!SaveThirdPartFHConfigInfo(PageIndex, temp)) return false;
                        }
                        OnProcess(Convert.ToByte(6 + i * 10 / intMaxValue));
                    }
                }


                if(Rs232DeviceTypeList.RS232WithSensorDeviceTypeList.Contains(DeviceType))
                {
                    // Sensor channels save their configuration and their name separately, because
                    // the sensor configuration frame carries no name.
                    for (int i = 0; i < mySensorList.Count; i++)
                    {
                        SensorFunctionBasic temp = mySensorList[i];

                        if (PageIndex == DeviceReadPageDefine.AllInfo || temp.isSaveThirdPartConfig)
                        {
                            if (!SaveThirdPartFHConfigInfo(PageIndex, temp)) return false;
                        }

                        if (PageIndex == DeviceReadPageDefine.AllInfo || temp.isSaveName)
                        {
                            if (!SaveThirdPartFHRemark(temp)) return false;
                        }
                        OnProcess(Convert.ToByte(10 + i * 10 / intMaxValue));
                    }
                }


                //RENVETO-H433B-LF第三方面板(地暖)
                if(Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1141.Contains(DeviceType)||Rs232DeviceTypeList.RS232SpecialLFPanel.Contains(DeviceType))
                {
                    // LF panels save the FH interval and count before the channels.
                    if (Rs232DeviceTypeList.RS232SpecialLFPanel.Contains(DeviceType))
                    {
                        if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveThirdPardRefreshInterval2)
                        {
                            if (!SaveThirdPartConfigInterval2()) return false;
                        }
                        OnProcess(Convert.ToByte(17));

                        if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveThirdPardConfigCount2)
                        {
                            if (!SaveThirdPartConfigCount2()) return false;
                        }
                        OnProcess(Convert.ToByte(18));
                    }

                    // Each FH channel is saved by one of three routes, chosen by device list.
                    for (int i = 0; i < myFHChannel.Count; i++)
                    {
                        FHModuleChannel tmp = myFHChannel[i];
                        if (PageIndex == DeviceReadPageDefine.AllInfo || tmp.isSaveName)
                        {
                            if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1146.Contains(DeviceType))
                            {
                                if (!SaveThirdPartFHRemark(tmp)) return false;
                            }
                            else if (Rs232DeviceTypeList.RS232SpecialLFPanel.Contains(DeviceType))
                            {
                                // The LF panel FH frame is 15 bytes: loop, two config bytes, bound
                                // address, then up to 10 name bytes from offset 5.
                                sndbuf = new byte[15];
                                sndbuf[0] = (byte)tmp.LoopID;
                                // The byte order here reverses the order used when reading, so
                                // that ThirdPartConfig[1] goes out first.
                                if (tmp.ThirdPartConfig.Count >= 2)
                                {
                                    sndbuf[1] = tmp.ThirdPartConfig[1];
                                    sndbuf[2] = tmp.ThirdPartConfig[0];

                                    // Without a bound device, bytes 3 and 4 stay 0.
                                    if (tmp.ThirdPartBindDevice.Count > 0)
                                    {
                                        SensorInfo tmpSensorInfo = tmp.ThirdPartBindDevice[0];
                                        sndbuf[3] = tmpSensorInfo.SubnetID;
                                        sndbuf[4] = tmpSensorInfo.DeviceID;
                                    }
                                }
                                byte[] tmpbuf = CommonFunction.StringToByte(tmp.Name);
                                if (tmpbuf.Length <= 10)
                                    Array.Copy(tmpbuf, 0, sndbuf, 5, tmpbuf.Length);
                                else
                                    Array.Copy(tmpbuf, 0, sndbuf, 5, 10);

                                // Only the name flag is cleared here, even though the frame also
                                // carries the configuration.
                                if (HDLUDP.AddBufToSndList(ref sndbuf, 28744, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0]))
                                {
                                    CommonFunction.TimeBetwnNext(20, this);
                                    tmp.isSaveName = false;
                                }
                                else
                                    return false;

                            }
                            else
                            {
                                if (!SaveThirdPartFHConfigInfo(PageIndex, tmp)) return false;
                            }
                        }

                        // For the 1146 list, the configuration is written separately from the
                        // remark.
                        if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1146.Contains(DeviceType))
                        {
                            if (PageIndex == DeviceReadPageDefine.AllInfo || tmp.isSaveThirdPartConfig)
                            {
                                if (!SaveThirdPartFHConfigInfo(PageIndex, tmp)) return false;
                            }

                        }

                        OnProcess(Convert.ToByte(19 + i * 10 / intMaxValue));
                    }

                }

                if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1136.Contains(DeviceType) ||
                Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1122.Contains(DeviceType) ||
                Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1125.Contains(DeviceType) ||
                Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1074.Contains(DeviceType) ||
                Rs232DeviceTypeList.RS232SpecialDeviceTypeAs4543.Contains(DeviceType)||
                Rs232DeviceTypeList.RS232SpecialWithThirdPardAC.Contains(DeviceType))
                {
                    // Only LF panels have the fresh-air interval and count.
                    if (Rs232DeviceTypeList.RS232SpecialLFPanel.Contains(DeviceType))
                    {
                        if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveThirdPardRefreshInterval3)
                        {
                            if (!SaveThirdPartConfigInterval3()) return false;
                        }
                        OnProcess(Convert.ToByte(20));

                        if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveThirdPardConfigCount3)
                        {
                            if (!SaveThirdPartConfigCount3()) return false;
                        }
                        OnProcess(Convert.ToByte(21));
                    }

                    for (int i = 0; i < myFreshAirList.Count; i++)
                    {
                        FreshAirBasic tmp = myFreshAirList[i];
                        if (PageIndex == DeviceReadPageDefine.AllInfo || tmp.isSaveName)
                        {
                            if (Rs232DeviceTypeList.RS232SpecialLFPanel.Contains(DeviceType))
                            {
                                // Same 15-byte layout as the LF FH frame, sent with the fresh-air
                                // command.
                                sndbuf = new byte[15];
                                sndbuf[0] = (byte)tmp.LoopID;
                                if (tmp.ThirdPartConfig.Count >= 2)
                                {
                                    sndbuf[1] = tmp.ThirdPartConfig[1];
                                    sndbuf[2] = tmp.ThirdPartConfig[0];

                                    if (tmp.ThirdPartBindDevice.Count > 0)
                                    {
                                        SensorInfo tmpSensorInfo = tmp.ThirdPartBindDevice[0];
                                        sndbuf[3] = tmpSensorInfo.SubnetID;
                                        sndbuf[4] = tmpSensorInfo.DeviceID;
                                    }
                                }
                                byte[] tmpbuf = CommonFunction.StringToByte(tmp.Name);
                                if (tmpbuf.Length <= 10)
                                    Array.Copy(tmpbuf, 0, sndbuf, 5, tmpbuf.Length);
                                else
                                    Array.Copy(tmpbuf, 0, sndbuf, 5, 10);

                                if (HDLUDP.AddBufToSndList(ref sndbuf, 28756, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0]))
                                {
                                    CommonFunction.TimeBetwnNext(20, this);
                                    tmp.isSaveName = false;
                                }
                                else
                                    return false;
                            }
                            else
                            {
                                if (!SaveThirdPartFHConfigInfo(PageIndex, tmp)) return false;
                            }
                        }
                        // Progress for fresh-air channels starts at 22.
                        OnProcess(Convert.ToByte(22 + i * 10 / intMaxValue));
                    }

                }

            }
            //第三方窗帘
            else if(Rs232DeviceTypeList.RS232DeviceListHasCurtain.Contains(DeviceType))
            {
                // The curtain count and interval are saved before the channels.
                if (Rs232DeviceTypeList.RS232DeviceListHasCurtainCount.Contains(DeviceType))
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveThirdPardConfigCount)
                    {
                        if (!SaveThirdPartConfigCount()) return false;
                    }
                }

                if (Rs232DeviceTypeList.RS232SpecialWithThirdPardInterval.Contains(DeviceType))
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveThirdPardRefreshInterval)
                    {
                        if (!SaveThirdPartConfigInterval()) return false;
                    }
                }

                OnProcess(Convert.ToByte(4));
                OnProcess(Convert.ToByte(5));

                if (Rs232DeviceTypeList.RS232DeviceListCurtaiReadConfigWithNormal.Contains(DeviceType))
                {
                    for (int i = 0; i < myCurtainList.Count; i++)
                    {
                        CurtainChannelBasic temp = myCurtainList[i];

                        // On devices with 20-byte remarks, the remark is written first, then the
                        // configuration.
                        if (Rs232DeviceTypeList.RS232DeviceListHasCurtainRemark20Lenghth.Contains(DeviceType))
                        {
                            if (PageIndex == DeviceReadPageDefine.AllInfo || temp.isSaveName)
                            {
                                if (!SaveThirdPartCurtianRemark(temp)) return false;
                            }

                        }

                        // For this list the shared configuration save builds a 15-byte frame.
                        if (PageIndex == DeviceReadPageDefine.AllInfo || temp.isSaveThirdPartConfig)
                            if (!SaveThirdPartFHConfigInfo(PageIndex, temp)) return false;
                        OnProcess(Convert.ToByte(6 + i * 10 / intMaxValue));
                    }
                }
                else
                {


                    if (!Rs232DeviceTypeList.RS232DeviceTypeSpecial58060.Contains(DeviceType))
                    {
                        for (int i = 0; i < myCurtainList.Count; i++)
                        {
                            CurtainChannelBasic temp = myCurtainList[i];

                            if (PageIndex == DeviceReadPageDefine.AllInfo || temp.isSaveThirdPartConfig)
                            {

                                // The frame is the loop followed by all stored configuration
                                // bytes, so its length follows ThirdPartConfig, which holds two
                                // bytes after a read.
                                sndbuf = new byte[1 + temp.ThirdPartConfig.Count];
                                sndbuf[0] = (byte)temp.LoopID;
                                temp.ThirdPartConfig.CopyTo(sndbuf, 1);

                                if (HDLUDP.AddBufToSndList(ref sndbuf, 8022, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0]))
                                {
                                    temp.isSaveThirdPartConfig = false;
                                    CommonFunction.TimeBetwnNext(20, this);
                                }
                                else
                                    return false;
                            }


                            OnProcess(Convert.ToByte(6 + i * 10 / intMaxValue));
                        }
                    }


                }
               
            }

            else if (Rs232DeviceTypeList.RS232SpecialWithThirdPardModbus.Contains(DeviceType))
            {
                // Reached only when the device is in none of the lists above. Modbus devices then
                // save their transfer list.
                if (!SaveModbusThirdPartTranceList(PageIndex)) return false;
            }
            #endregion

            #region 通道设置232控制其他设备
            if (!Rs232DeviceTypeList.RS232WithoutRS232ToBusDeviceList.Contains(DeviceType))
            {
                // Each 232-to-bus channel is saved in three parts: parameters (except on
                // Modbus-style devices), then name, then targets.
                for (int i = 0; i < myRS232ToBus.Count; i++)
                {
                    if (!Rs232DeviceTypeList.RS232SpecialDeviceTypeAsModbus.Contains(DeviceType))
                    {
                        // The continue below also skips this channel's name and targets, while the
                        // 485 save still writes those for a 255 entry.
                        if (PageIndex == DeviceReadPageDefine.AllInfo || myRS232ToBus[i].isSave232Param)
                        {
                            // On a full write, entries left at the default 255 are skipped.
                            if (PageIndex == DeviceReadPageDefine.AllInfo && myRS232ToBus[i].FunctionEnable == 255)//這個人家默認就是這個格式，所以在寫全部的時候不寫這個
                                continue;
                            // Same frame as the 485 save: loop, enable, format, command bytes from
                            // 3, and EndCount last.
                            sndbuf = new byte[4 + MaxCharCount];
                            sndbuf[0] = System.Convert.ToByte(myRS232ToBus[i].LoopID);
                            sndbuf[1] = System.Convert.ToByte(myRS232ToBus[i].FunctionEnable);
                            sndbuf[2] = System.Convert.ToByte(myRS232ToBus[i].FormatType);
                            Array.Copy(myRS232ToBus[i].RSCMD.ToArray(), 0, sndbuf, 3, myRS232ToBus[i].RSCMD.Count);
                            sndbuf[sndbuf.Length - 1] = myRS232ToBus[i].EndCount;

                            if (HDLUDP.AddBufToSndList(ref sndbuf, 58386, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0]))
                            {
                                myRS232ToBus[i].isSave232Param = false;
                                CommonFunction.TimeBetwnNext(20, this);
                            }
                            else
                                return false;
                        }
                    }

                    if (PageIndex == DeviceReadPageDefine.AllInfo || myRS232ToBus[i].isSaveName)
                    {
                        bool isSave = true;
                        if (PageIndex == DeviceReadPageDefine.AllInfo && myRS232ToBus[i].Name.Trim() == "")
                            isSave = false;

                        if (isSave)
                        {
                            // Standard devices send a 21-byte name frame with command 58394.
                            // Modbus-style devices send a 22-byte frame with command 7954 and a
                            // two-byte loop.
                            int iModeAddress = 58394;
                            if(Rs232DeviceTypeList.RS232SpecialDeviceTypeAsModbus.Contains(DeviceType))
                            {
                                iModeAddress = 7954;
                                sndbuf = new byte[22];
                                // For Modbus-style devices, the loop address is zero-based and
                                // split into a high byte and a low byte, as in the read.
                                sndbuf[0] = System.Convert.ToByte((myRS232ToBus[i].LoopID - 1) / 256);
                                sndbuf[1] = System.Convert.ToByte((myRS232ToBus[i].LoopID - 1) % 256);
                                byte[] tmp = CommonFunction.StringToByte(myRS232ToBus[i].Name);
                                if (tmp.Length <= 20)
                                    tmp.CopyTo(sndbuf, 2);
                                else
                                    Array.Copy(tmp, 0, sndbuf, 2, 20);
                            }
                            else
                            {
                                sndbuf = new byte[21];
                                sndbuf[0] = System.Convert.ToByte(myRS232ToBus[i].LoopID);
                                byte[] tmp = CommonFunction.StringToByte(myRS232ToBus[i].Name);
                                if (tmp.Length <= 20)
                                    tmp.CopyTo(sndbuf, 1);
                                else
                                    Array.Copy(tmp, 0, sndbuf, 1, 20);
                            }
                       

                            if (HDLUDP.AddBufToSndList(ref sndbuf, iModeAddress, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                            {
                                myRS232ToBus[i].isSaveName = false;
                                CommonFunction.TimeBetwnNext(20, this);
                            }
                            else
                                return false;
                        }
                    }
                    // iNameMode holds the command used for the target writes below: 58390
                    // normally, or 12594 on Modbus-style devices.
                    int iNameMode= 58390;

                    if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAsModbus.Contains(DeviceType))
                        iNameMode = 12594;
                    foreach (ControlTargets tmpTargets in myRS232ToBus[i].Targets)
                    {
                        if (PageIndex == DeviceReadPageDefine.AllInfo || tmpTargets.isSaveTargets)
                        {
                            if (PageIndex == DeviceReadPageDefine.AllInfo && (tmpTargets.Type == 0 || tmpTargets.Type == 255))
                            {
                                tmpTargets.isSaveTargets = false;
                                continue;
                            }
                            sndbuf = new byte[9];
                            // Modbus-style frames carry the two-byte loop in place of the loop and
                            // the target ID, so the target index is not part of the frame.
                            if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAsModbus.Contains(DeviceType))
                            {
                                sndbuf[0] = System.Convert.ToByte((myRS232ToBus[i].LoopID-1) / 256);
                                sndbuf[1] = System.Convert.ToByte((myRS232ToBus[i].LoopID - 1) % 256);
                            }
                            else
                            {
                                sndbuf[0] = System.Convert.ToByte(myRS232ToBus[i].LoopID);
                                sndbuf[1] = System.Convert.ToByte(tmpTargets.ID);
                            }
                           
                            sndbuf[2] = tmpTargets.Type;
                            sndbuf[3] = tmpTargets.SubnetID;
                            sndbuf[4] = tmpTargets.DeviceID;
                            sndbuf[5] = tmpTargets.Param1;
                            sndbuf[6] = tmpTargets.Param2;
                            sndbuf[7] = tmpTargets.Param3;
                            sndbuf[8] = tmpTargets.Param4;

                            if (HDLUDP.AddBufToSndList(ref sndbuf, iNameMode, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0], sndbuf[1]))
                            {
                                tmpTargets.isSaveTargets = false;
                                CommonFunction.TimeBetwnNext(20, this);
                            }
                            else
                                return false;
                        }
                    }
                    // For example, with 99 channels, index 50 reports 10 + 500/99 = 15.
                    OnProcess(Convert.ToByte(10 + 10 * i / myRS232ToBus.Count));

                }
                OnProcess(Convert.ToByte(20));
            }
            #endregion

            #region 第三方面板
            if (Rs232DeviceTypeList.RS232SpecialWithThirdPardPanelButton.Contains(DeviceType))
            {
                // Panel settings, remarks and targets are saved in that order, the same order as
                // the read.
                if (!SaveThirdPartPanelSetting(PageIndex)) return false;
                OnProcess(Convert.ToByte(50));

                if (!SaveThirdPartPanelButtonRemark(PageIndex)) return false;
                OnProcess(Convert.ToByte(60));

                if (!SaveThirdPartPanelButtonTarget(PageIndex)) return false;
                OnProcess(Convert.ToByte(70));
            }
            else
            {
                #region 总线控制RS232
                if(Rs232DeviceTypeList.RS232DeviceTypeHasBusToRS232DeviceTypeList.Contains(DeviceType))
                {
                    for (byte i = 0; i < myBusToRS232.Count; i++)
                    {
                        // On a full write, only enabled (88) entries are sent. A page-level write
                        // sends every entry, but each part still depends on its own dirty flag.
                        if (PageIndex != DeviceReadPageDefine.AllInfo || myBusToRS232[i].FunctionEnable == 88)
                        {
                            if (PageIndex == DeviceReadPageDefine.AllInfo || myBusToRS232[i].isSaveParam)
                            {
                                // The parameter frame is laid out as in the 485 path, but sent
                                // with the 232 parameter command.
                                sndbuf = new byte[4];
                                sndbuf[0] = System.Convert.ToByte(myBusToRS232[i].LoopID);
                                sndbuf[1] = myBusToRS232[i].FunctionEnable;
                                sndbuf[2] = myBusToRS232[i].Param1;
                                sndbuf[3] = myBusToRS232[i].Param2;

                                if (HDLUDP.AddBufToSndList(ref sndbuf, 58402, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0]))
                                {
                                    myBusToRS232[i].isSaveParam = false;
                                    CommonFunction.TimeBetwnNext(20, this);
                                }
                                else
                                    return false;
                            }
                            if (PageIndex == DeviceReadPageDefine.AllInfo || myBusToRS232[i].isSaveName)
                            {
                                bool isSave = true;
                                if (PageIndex == DeviceReadPageDefine.AllInfo && myBusToRS232[i].Name.Trim() == "")
                                    isSave = false;
                                if (isSave)
                                {
                                    sndbuf = new byte[21];
                                    sndbuf[0] = System.Convert.ToByte(myBusToRS232[i].LoopID);
                                    byte[] tmp = CommonFunction.StringToByte(myBusToRS232[i].Name);
                                    if (tmp.Length <= 20)
                                        tmp.CopyTo(sndbuf, 1);
                                    else
                                        Array.Copy(tmp, 0, sndbuf, 1, 20);

                                    if (HDLUDP.AddBufToSndList(ref sndbuf, 58410, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0]))
                                    {
                                        myBusToRS232[i].isSaveName = false;
                                        CommonFunction.TimeBetwnNext(20, this);
                                    }
                                    else
                                        return false;
                                }
                            }

                            // A full save of an enabled entry writes every command slot, padded
                            // ones included.
                            for (int k = 0; k < myBusToRS232[i].ControlTarget.Count; k++)
                            {
                                if (PageIndex == DeviceReadPageDefine.AllInfo || myBusToRS232[i].ControlTarget[k].isSave232Param)
                                {
                                    // The frame holds MaxCharCount + 5 bytes. With MaxCharCount 33
                                    // that is 38 bytes, with EndCount at index 37.
                                    sndbuf = new byte[MaxCharCount + 5];
                                    sndbuf[0] = System.Convert.ToByte(myBusToRS232[i].LoopID);
                                    sndbuf[1] = System.Convert.ToByte(myBusToRS232[i].ControlTarget[k].LoopID);
                                    sndbuf[2] = System.Convert.ToByte(myBusToRS232[i].ControlTarget[k].FunctionEnable);
                                    sndbuf[3] = System.Convert.ToByte(myBusToRS232[i].ControlTarget[k].FormatType);
                                    myBusToRS232[i].ControlTarget[k].RSCMD.CopyTo(sndbuf, 4);
                                    sndbuf[sndbuf.Length - 1] = myBusToRS232[i].ControlTarget[k].EndCount;

                                    if (HDLUDP.AddBufToSndList(ref sndbuf, 58406, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0], sndbuf[1]))
                                    {
                                        myBusToRS232[i].ControlTarget[k].isSave232Param = false;
                                        CommonFunction.TimeBetwnNext(20, this);
                                    }
                                    else
                                        return false;
                                }
                            }
                            // Progress is reported only for entries that pass the enable filter.
                            OnProcess(Convert.ToByte(20 + 10 * i / myBusToRS232.Count));
                        }
                    }
                }
                OnProcess(Convert.ToByte(30));
                #endregion
                #region 接收过滤器

                // Filter entries are written only for gateway types. Each frame is the ID, the
                // enable value and the address.
                if (Rs232DeviceTypeList.Rs232FilterConvertorGateway.Contains(DeviceType))
                    for (byte i = 0; i < myFilterList.Count; i++)
                    {
                        if (PageIndex == DeviceReadPageDefine.AllInfo || myFilterList[i].isSaveSensorInfo)
                        {
                            sndbuf = new byte[4];
                            sndbuf[0] = myFilterList[i].ID;
                            sndbuf[1] = myFilterList[i].Enable;
                            sndbuf[2] = myFilterList[i].SubnetID;
                            sndbuf[3] = myFilterList[i].DeviceID;
                            if (HDLUDP.AddBufToSndList(ref sndbuf, 7354, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0]))
                            {
                                myFilterList[i].isSaveSensorInfo = false;
                                CommonFunction.TimeBetwnNext(20, this);
                            }
                            else
                                return false;
                        }
                        // This progress step assumes 16 filter entries.
                        OnProcess(Convert.ToByte(30 + i * 10 / 16));
                    }
                #endregion
                OnProcess(Convert.ToByte(40));
            }
            #endregion

            #region 第三方控制 红外开关/灯光
            // Each HVAC channel saves its infrared settings through its own SaveInfrared, which is
            // given this device and the page.
            if (Rs232DeviceTypeList.RS232SpecialLFPanel.Contains(DeviceType) ||
                    Rs232DeviceTypeList.RS232SpecialLFPanel1041.Contains(DeviceType))
            {
                foreach (HVACFunction itemArry in myHVACFunction)
                {
                    if (!itemArry.SaveInfrared(this, PageIndex)) return false;
                    OnProcess(Convert.ToByte(70 + itemArry.LoopID));
                }
            }
            #endregion

            if (Rs232DeviceTypeList.RS232WithOtherRelaySettingDeviceTypeList.Contains(DeviceType))
            {
                if (!SaveOtherRelaySettingInfo(PageIndex)) return false;
            }

            // The device-wide changed flag is cleared only after every section succeeds. An early
            // false return leaves it set.
            isDeviceInfoChanged = false;
            sndbuf = null;
            OnProcess(Convert.ToByte(100));



            return true;
        }




        /// <summary>
        /// Reads the relay group count, then each group by index from 1, rebuilding
        /// myOtherRelayList from scratch. A failure partway leaves the list holding the groups read
        /// so far.
        /// </summary>
        public bool ReadOtherRelaySettingInfo()
        {
            byte[] sndbuf = null;
            
            // The count is at reply byte 25 of a request with no payload.
            if (HDLUDP.AddBufToSndList(ref sndbuf, 6666, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                myOtherRelayCount = sndbuf[25];
                // Counts above 25 are treated as invalid and reset to 0. In that case no relay
                // groups are read.
                if (myOtherRelayCount > 25)
                {
                    myOtherRelayCount = 0;
                }
                isSaveOtherRelayCount = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;

            // The list is cleared only after the count read has succeeded.
            myOtherRelayList.Clear();
            for (int i = 0; i < myOtherRelayCount; i++)
            {
                sndbuf = new byte[1];
                // Group requests are 1-based, so the first group is requested as 1.
                sndbuf[0] = (byte)(i + 1);
                if (HDLUDP.AddBufToSndList(ref sndbuf, 6670, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    OtherRelayInfo tmp = new OtherRelayInfo();
                    tmp.Index = sndbuf[25];
                    tmp.Enable = Convert.ToBoolean(sndbuf[26]);
                    tmp.ID1 = sndbuf[27];
                    tmp.ID2 = sndbuf[28];
                    tmp.ChannelCount = sndbuf[29];
                    byte[] tmpbuf = new byte[10];
                    Array.Copy(sndbuf, 30, tmpbuf, 0, tmpbuf.Length);
                    tmp.Remark = CommonFunction.Byte2String(tmpbuf);
                    tmp.isSaveInfo = false;
                    myOtherRelayList.Add(tmp);
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Sends the count on a full save or when flagged, then every flagged group. A full save
        /// does not force the groups to be written, since only isSaveInfo does that.
        /// </summary>
        public bool SaveOtherRelaySettingInfo(DeviceReadPageDefine PageIndex)
        {
            byte[] sndbuf = null;

            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveOtherRelayCount)
            {
                sndbuf = new byte[1];
                sndbuf[0] = myOtherRelayCount;

                if (HDLUDP.AddBufToSndList(ref sndbuf, 6668, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveOtherRelayCount = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
            }

            for (int i = 0; i < myOtherRelayList.Count; i++)
            {
                OtherRelayInfo tmp = myOtherRelayList[i];
                // Only groups that were edited and not deleted are written. This method never
                // sends deletions.
                if ((!tmp.isDelete) && tmp.isSaveInfo)
                {
                    // The group frame is 16 bytes: index, enable as 0 or 1, ID1, ID2, channel
                    // count, and up to 10 remark bytes.
                    sndbuf = new byte[16];
                    sndbuf[0] = tmp.Index;
                    sndbuf[1] = Convert.ToByte(tmp.Enable);
                    sndbuf[2] = tmp.ID1;
                    sndbuf[3] = tmp.ID2;
                    sndbuf[4] = tmp.ChannelCount;

                    byte[] tmpbuf = CommonFunction.StringToByte(tmp.Remark);
                    if (tmpbuf.Length <= 10)
                        Array.Copy(tmpbuf, 0, sndbuf, 5, tmpbuf.Length);
                    else
                        Array.Copy(tmpbuf, 0, sndbuf, 5, 10);

                    if (HDLUDP.AddBufToSndList(ref sndbuf, 6672, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        tmp.isSaveInfo = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;
                }
            }
            return true;
        }

       
        /// <summary>
        /// 读取第三方空调 新风刷新间隔
        /// </summary>
        /// <returns></returns>
        public bool ReadThirdPartConfigInterval()
        {
            //刷新间隔
            byte[] sndbuf = null;
            // Request with no payload. The interval byte is at offset 26 on sensor devices and at
            // 25 on all other devices.
            if (HDLUDP.AddBufToSndList(ref sndbuf, 12556, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                if (Rs232DeviceTypeList.RS232WithSensorDeviceTypeList.Contains(DeviceType))
                {
                    ThirdPardRefreshInterval = sndbuf[26];
                }
                else
                {
                    ThirdPardRefreshInterval = sndbuf[25];
                }
                isSaveThirdPardRefreshInterval = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// Writes ThirdPardRefreshInterval and clears its flag on success. The callers decide
        /// whether to call it.
        /// </summary>
        public bool SaveThirdPartConfigInterval()
        {
            byte[] sndbuf = new byte[] { ThirdPardRefreshInterval };
            if(Rs232DeviceTypeList.RS232WithSensorDeviceTypeList.Contains(DeviceType))
            {
                // The sensor device variant adds a leading selector byte of 5 ahead of the
                // interval.
                sndbuf = new byte[] { 5, ThirdPardRefreshInterval };
            }
            if (HDLUDP.AddBufToSndList(ref sndbuf, 12558, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                isSaveThirdPardRefreshInterval = false;
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// The LF-panel FH interval write, a single byte.
        /// </summary>
        public bool SaveThirdPartConfigInterval2()
        {
            byte[] sndbuf = new byte[] { ThirdPardRefreshInterval2 };
            if (HDLUDP.AddBufToSndList(ref sndbuf, 28736, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                isSaveThirdPardRefreshInterval2 = false;
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// The LF-panel fresh-air interval write, a single byte.
        /// </summary>
        public bool SaveThirdPartConfigInterval3()
        {
            byte[] sndbuf = new byte[] { ThirdPardRefreshInterval3 };
            if (HDLUDP.AddBufToSndList(ref sndbuf, 28748, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                isSaveThirdPardRefreshInterval3 = false;
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// 读取第三方空调 新风数量
        /// </summary>
        /// <returns></returns>
        public bool ReadThirdPartConfigCount()
        {
            byte[] sndbuf = null;
            // The count is at reply byte 25 of a request with no payload.
            if (HDLUDP.AddBufToSndList(ref sndbuf, 12544, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                ThirdPardConfigCount = sndbuf[25];

                // A count of 0 is replaced with 1 and flagged so the corrected value is written
                // back on the next save.
                if (ThirdPardConfigCount == 0)
                {
                    ThirdPardConfigCount = 1;
                    isSaveThirdPardConfigCount = true;
                }
                else
                    isSaveThirdPardConfigCount = false;

                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// Writes the shared third-party count as one byte and clears its flag on success.
        /// </summary>
        public bool SaveThirdPartConfigCount()
        {
            byte[] sndbuf = new byte[] { ThirdPardConfigCount };
            if (HDLUDP.AddBufToSndList(ref sndbuf, 12546, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                isSaveThirdPardConfigCount = false;
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// LF-panel FH count write.
        /// </summary>
        public bool SaveThirdPartConfigCount2()
        {
            byte[] sndbuf = new byte[] { ThirdPardConfigCount2 };
            if (HDLUDP.AddBufToSndList(ref sndbuf, 28740, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                isSaveThirdPardConfigCount2 = false;
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;
            return true;
        }
        /// <summary>
        /// LF-panel fresh-air count write.
        /// </summary>
        public bool SaveThirdPartConfigCount3()
        {
            byte[] sndbuf = new byte[] { ThirdPardConfigCount3 };
            if (HDLUDP.AddBufToSndList(ref sndbuf, 28752, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                isSaveThirdPardConfigCount3 = false;
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;
            return true;
        }

        /// <summary>
        /// Reads a 20-byte remark from reply offset 28 into the given channel's Name. Null input
        /// does nothing and returns true.
        /// </summary>
        public bool ReadThirdPartFHRemark(FunctionBasic FHModuleChannelTmp)
        {//地暖车

            if (FHModuleChannelTmp != null)
            {
                #region 读地暖的备注

                // The first two bytes of the remark request select the channel class, and the
                // third byte is the loop.
                byte[] sndbuf = new byte[] { 8, 3, (byte)FHModuleChannelTmp.LoopID };
                if (HDLUDP.AddBufToSndList(ref sndbuf, 58442, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0]))
                {

                    byte[] tmp = new byte[20];
                    Array.Copy(sndbuf, 28, tmp, 0, tmp.Length);
                    FHModuleChannelTmp.Name = CommonFunction.Byte2String(tmp);
                    FHModuleChannelTmp.isSaveName = false;//读完备注以后把写备注的状态改成false，否则读完新配置以后又会发送一次备注指令导致与面板冲突
                    CommonFunction.TimeBetwnNext(10, this);
                }

                else
                    return false;
                #endregion
            }

            return true;
        }

        /// <summary>
        /// Same remark exchange as the FH remark read, with request bytes 2 and 1 before the loop.
        /// The name comes from reply offset 28.
        /// </summary>
        public bool ReadThirdPartCurtainRemark(FunctionBasic FHModuleChannelTmp)
        {//窗帘

            if (FHModuleChannelTmp != null)
            {
                #region 读备注

                byte[] sndbuf = new byte[] { 2, 1, (byte)FHModuleChannelTmp.LoopID };
                if (HDLUDP.AddBufToSndList(ref sndbuf, 58442, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0]))
                {

                    byte[] tmp = new byte[20];
                    Array.Copy(sndbuf, 28, tmp, 0, tmp.Length);
                    FHModuleChannelTmp.Name = CommonFunction.Byte2String(tmp);
                    FHModuleChannelTmp.isSaveName = false;//读完备注以后把写备注的状态改成false，否则读完新配置以后又会发送一次备注指令导致与面板冲突
                    CommonFunction.TimeBetwnNext(10, this);
                }

                else
                    return false;
                #endregion
            }

            return true;
        }

        /// <summary>
        /// The frame is 23 bytes: 2, 1, loop, then up to 20 name bytes. The leading pair matches
        /// the curtain remark read.
        /// </summary>
        public bool SaveThirdPartCurtianRemark(FunctionBasic FHModuleChannelTmp)
        {
            if (FHModuleChannelTmp != null)
            {
                byte[] sndbuf = new byte[23];
                sndbuf[0] = 2;
                sndbuf[1] = 1;
                sndbuf[2] = (byte)FHModuleChannelTmp.LoopID;

                byte[] tmp = CommonFunction.StringToByte(FHModuleChannelTmp.Name);
                if (tmp.Length <= 20)
                    Array.Copy(tmp, 0, sndbuf, 3, tmp.Length);
                else
                    Array.Copy(tmp, 0, sndbuf, 3, 20);

                if (HDLUDP.AddBufToSndList(ref sndbuf, 58444, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0]))
                {
                    FHModuleChannelTmp.isSaveName = false;
                    CommonFunction.TimeBetwnNext(20, this);
                }
                else
                    return false;
            }
            return true;
        }

        //地暖车
        public bool SaveThirdPartFHRemark(FunctionBasic FHModuleChannelTmp)
        {
            // Sensor devices use a 22-byte frame that starts with selector 2 and the loop. Other
            // devices use a 23-byte frame that starts with 8, 3 and the loop.
            if (FHModuleChannelTmp != null)
            {
                if (Rs232DeviceTypeList.RS232WithSensorDeviceTypeList.Contains(DeviceType))
                {
                    byte[] sndbuf = new byte[22];
                    sndbuf[0] = 2;
                    sndbuf[1] = (byte)FHModuleChannelTmp.LoopID;

                    byte[] tmp = CommonFunction.StringToByte(FHModuleChannelTmp.Name);
                    if (tmp.Length <= 20)
                        Array.Copy(tmp, 0, sndbuf, 2, tmp.Length);
                    else
                        Array.Copy(tmp, 0, sndbuf, 2, 20);

                    // On sensor devices, both the selector and the loop also go as extra
                    // arguments.
                    if (HDLUDP.AddBufToSndList(ref sndbuf, 12562, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0], sndbuf[1]))
                    {
                        FHModuleChannelTmp.isSaveName = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                        return false;
                }
                else
                {
                    byte[] sndbuf = new byte[23];
                    sndbuf[0] = 8;
                    sndbuf[1] = 3;
                    sndbuf[2] = (byte)FHModuleChannelTmp.LoopID;

                    byte[] tmp = CommonFunction.StringToByte(FHModuleChannelTmp.Name);
                    if (tmp.Length <= 20)
                        Array.Copy(tmp, 0, sndbuf, 3, tmp.Length);
                    else
                        Array.Copy(tmp, 0, sndbuf, 3, 20);

                    if (HDLUDP.AddBufToSndList(ref sndbuf, 58444, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0]))
                    {
                        FHModuleChannelTmp.isSaveName = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                        return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Fetches the live reading of one sensor channel and stores it as text in strCurrentValue.
        /// The text stays empty when the channel is not a qualifying kind or the exchange fails,
        /// since the method returns nothing.
        /// </summary>
        public void ReadSensorCurrentValue(SensorFunctionBasic FHModuleChannelTmp)
        {
            // The value is cleared before the null check, so passing null throws here.
            FHModuleChannelTmp.strCurrentValue = "";
            // A current value is fetched only for sensor kinds 35 to 40 with ThirdPartConfig[0]
            // set to 1.
            if (FHModuleChannelTmp != null && FHModuleChannelTmp.ThirdPartConfig.Count>3 && FHModuleChannelTmp.ThirdPartConfig[0] == 1 && (FHModuleChannelTmp.ThirdPartConfig[3] == 35 || FHModuleChannelTmp.ThirdPartConfig[3] == 36 || FHModuleChannelTmp.ThirdPartConfig[3] == 37 || FHModuleChannelTmp.ThirdPartConfig[3] == 38 || FHModuleChannelTmp.ThirdPartConfig[3] == 39 || FHModuleChannelTmp.ThirdPartConfig[3] == 40))
            {// 1 byte  修改 之前检测类型是按照用4bit 来判断 现在第7,第8bit由于用来区分光传感器寿命值或者水质传感器为电阻值 所以改了
                // The request is a selector followed by the loop. The selector is replaced below
                // according to the sensor kind.
                byte[] sndbuf = new byte[] { 1, (byte)FHModuleChannelTmp.LoopID };

                //0第七位 来选择水质为电阻值 1为牛或者当前值  第8位 来选择光传感器为寿命值 若为0 优先读取的是寿命值
                if (FHModuleChannelTmp.ThirdPartConfig[3] == 40)
                    sndbuf[0] = 35; //35：传感器水温湿度
                else if (FHModuleChannelTmp.ThirdPartConfig[3] == 35)
                    sndbuf[0] = 30;
                else if (FHModuleChannelTmp.ThirdPartConfig[3] == 36)
                    sndbuf[0] = 31;
                else if (FHModuleChannelTmp.ThirdPartConfig[3] == 37)
                    sndbuf[0] = 32;
                else if (FHModuleChannelTmp.ThirdPartConfig[3] == 38)
                    sndbuf[0] = 33;
                else if (FHModuleChannelTmp.ThirdPartConfig[3] == 39)
                    sndbuf[0] = 34;
                // Bits 6 and 7 of the selector are set. The existing comment says these bits
                // choose between alternate value kinds.
                sndbuf[0] = CommonFunction.SetBit(sndbuf[0], 6);
                sndbuf[0] = CommonFunction.SetBit(sndbuf[0], 7);


                if (HDLUDP.AddBufToSndList(ref sndbuf, 58432, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0], sndbuf[1]))
                {
                    // The value bytes are at reply offsets 27 to 30.
                    float CurrentValue = 0;
                    // A reply of all 0xFF bytes means no value, and it is shown as 0.
                    if (sndbuf[27] == 255 && sndbuf[28] == 255 && sndbuf[29] == 255 && sndbuf[30] == 255)
                    {
                        CurrentValue = 0;
                    }
                    else
                    {
                        // The float arrives in byte order 27..30 and is passed in reverse order to
                        // ByteToFloat.
                        CurrentValue =
                             CommonFunction.ByteToFloat(new byte[]
                        {
                            sndbuf[30],
                            sndbuf[29],
                            sndbuf[28],
                            sndbuf[27]
                        });
                    }
                    // Kind 36 is rounded to a whole number, kind 40 to one decimal, and the others
                    // show two decimals in the current culture. For example, 7.456 shows as
                    // "7.46".
                    if (FHModuleChannelTmp.ThirdPartConfig[3] == 36)   //氧分小数位为0
                    {
                        FHModuleChannelTmp.strCurrentValue = Math.Round(CurrentValue, 0).ToString();
                    }
                    else if (FHModuleChannelTmp.ThirdPartConfig[3] == 40)
                    {
                        FHModuleChannelTmp.strCurrentValue = Math.Round(CurrentValue, 1).ToString("f1");
                    }
                    else//小数位为2
                    {
                        FHModuleChannelTmp.strCurrentValue = CurrentValue.ToString("f2");
                    }

                    CommonFunction.TimeBetwnNext(10, this);
                }
            }
            
        }

        /// <summary>
        /// The read layout depends on the device list, and each branch decodes its own offsets and
        /// name length. Passing null does nothing and returns true.
        /// </summary>
        public bool ReadThirdPartFHConfigInfo(FunctionBasic FHModuleChannelTmp)
        {//地暖车

            if (FHModuleChannelTmp != null)
            {
                #region 读地暖的配置
                // The default request is the loop alone, sent with the generic config command. The
                // 1004 list uses another command with the same request.
                byte[] sndbuf = new byte[] { (byte)FHModuleChannelTmp.LoopID };
                int iReadMode = 12548;

                if(Rs232DeviceTypeList.RS232SpecialDeviceTypeSpecial1004.Contains(DeviceType))
                    iReadMode = 12592; //SCD1004

                if (Rs232DeviceTypeList.RS232WithSensorDeviceTypeList.Contains(DeviceType))     //SensorDevice
                {
                    // Sensor devices use one command with a sub-selector. Selector 1 reads 25
                    // configuration bytes, and selector 2 reads the 20-byte name.
                    sndbuf = new byte[] { 1, (byte)FHModuleChannelTmp.LoopID };
                    iReadMode = 12560;
                    if (HDLUDP.AddBufToSndList(ref sndbuf, iReadMode, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0], sndbuf[1]))
                    {

                        // 25 configuration bytes are taken from reply offset 27.
                        FHModuleChannelTmp.ThirdPartConfig.Clear();
                        for (int i = 0; i < 25; i++)
                        {
                            FHModuleChannelTmp.ThirdPartConfig.Add(sndbuf[27 + i]);
                        }
                        FHModuleChannelTmp.isSaveThirdPartConfig = false;
                        // ThirdPartConfig[3] holds the sensor kind, and the function type is
                        // derived from it.
                        if (FHModuleChannelTmp.ThirdPartConfig[3] == 35)
                            FHModuleChannelTmp.Type = CommonEnum.FunctionList.PHSensor;
                        else if (FHModuleChannelTmp.ThirdPartConfig[3] == 36)
                            FHModuleChannelTmp.Type = CommonEnum.FunctionList.OxygenSaturationSensor;
                        else if (FHModuleChannelTmp.ThirdPartConfig[3] == 37)
                            FHModuleChannelTmp.Type = CommonEnum.FunctionList.OxygenConcentrationSensor;
                        else if (FHModuleChannelTmp.ThirdPartConfig[3] == 38)
                            FHModuleChannelTmp.Type = CommonEnum.FunctionList.AmmoniaNitrogenSensor;
                        else if (FHModuleChannelTmp.ThirdPartConfig[3] == 39)
                            FHModuleChannelTmp.Type = CommonEnum.FunctionList.NitriteSensor;
                        else if (FHModuleChannelTmp.ThirdPartConfig[3] == 40)
                            FHModuleChannelTmp.Type = CommonEnum.FunctionList.WaterTemperature;

                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;

                    (FHModuleChannelTmp as SensorFunctionBasic).strCurrentValue = "";
                    // Same qualifying test and value read as ReadSensorCurrentValue. A failed
                    // value exchange is ignored here, and the name read below still runs.
                    if (FHModuleChannelTmp is SensorFunctionBasic && FHModuleChannelTmp.ThirdPartConfig.Count > 3 && FHModuleChannelTmp.ThirdPartConfig[0] == 1 && (FHModuleChannelTmp.ThirdPartConfig[3] == 35 || FHModuleChannelTmp.ThirdPartConfig[3] == 36 || FHModuleChannelTmp.ThirdPartConfig[3] == 37 || FHModuleChannelTmp.ThirdPartConfig[3] == 38 || FHModuleChannelTmp.ThirdPartConfig[3] == 39 || FHModuleChannelTmp.ThirdPartConfig[3] == 40))
                    {// 1 byte  修改 之前检测类型是按照用4bit 来判断 现在第7,第8bit由于用来区分光传感器寿命值或者水质传感器为电阻值 所以改了
                        sndbuf = new byte[] { 1, (byte)FHModuleChannelTmp.LoopID };
                        //0第七位 来选择水质为电阻值 1为牛或者当前值  第8位 来选择光传感器为寿命值 若为0 优先读取的是寿命值
                        if (FHModuleChannelTmp.ThirdPartConfig[3] == 40)
                            sndbuf[0] = 35; //35：传感器水温湿度
                        else if (FHModuleChannelTmp.ThirdPartConfig[3] == 35)
                            sndbuf[0] = 30;
                        else if (FHModuleChannelTmp.ThirdPartConfig[3] == 36)
                            sndbuf[0] = 31;
                        else if (FHModuleChannelTmp.ThirdPartConfig[3] == 37)
                            sndbuf[0] = 32;
                        else if (FHModuleChannelTmp.ThirdPartConfig[3] == 38)
                            sndbuf[0] = 33;
                        else if (FHModuleChannelTmp.ThirdPartConfig[3] == 39)
                            sndbuf[0] = 34;
                        sndbuf[0] = CommonFunction.SetBit(sndbuf[0], 6);
                        sndbuf[0] = CommonFunction.SetBit(sndbuf[0], 7);


                        if (HDLUDP.AddBufToSndList(ref sndbuf, 58432, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0], sndbuf[1]))
                        {
                            float CurrentValue = 0;
                            if (sndbuf[27] == 255 && sndbuf[28] == 255 && sndbuf[29] == 255 && sndbuf[30] == 255)
                            {
                                CurrentValue = 0;
                            }
                            else
                            {
                                CurrentValue =
                                     CommonFunction.ByteToFloat(new byte[]
                                {
                                    sndbuf[30],
                                    sndbuf[29],
                                    sndbuf[28],
                                    sndbuf[27]
                                });
                            }
                            if (FHModuleChannelTmp.ThirdPartConfig[3] == 36)   //氧分小数位为0
                            {
                                (FHModuleChannelTmp as SensorFunctionBasic).strCurrentValue = Math.Round(CurrentValue, 0).ToString();
                            }
                            else if (FHModuleChannelTmp.ThirdPartConfig[3] == 40)
                            {
                                (FHModuleChannelTmp as SensorFunctionBasic).strCurrentValue = Math.Round(CurrentValue, 1).ToString("f1");
                            }
                            else//小数位为2
                            {
                                (FHModuleChannelTmp as SensorFunctionBasic).strCurrentValue = CurrentValue.ToString("f2");
                            }

                            CommonFunction.TimeBetwnNext(10, this);
                        }
                    }

                    sndbuf = new byte[] { 2, (byte)FHModuleChannelTmp.LoopID };
                    iReadMode = 12560;
                    if (HDLUDP.AddBufToSndList(ref sndbuf, iReadMode, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0], sndbuf[1]))
                    {
                        byte[] tmpbuf = new byte[20];
                        Array.Copy(sndbuf, 27, tmpbuf, 0, tmpbuf.Length);
                        FHModuleChannelTmp.Name = CommonFunction.Byte2String(tmpbuf);
                        FHModuleChannelTmp.isSaveName = false;
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;
                }
                else
                {
                    // For the non-sensor families, one request is sent and the reply is then
                    // decoded by family.
                    if (HDLUDP.AddBufToSndList(ref sndbuf, iReadMode, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0]))
                    {

                        FHModuleChannelTmp.ThirdPartConfig.Clear();
                        // The bound-device list is cleared for every family, although only some
                        // families refill it.
                        FHModuleChannelTmp.ThirdPartBindDevice.Clear();
                        if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1146.Contains(DeviceType))
                        {
                            // 1146 family: one config byte, then the bound subnet, device and
                            // channel at bytes 27 to 29.
                            FHModuleChannelTmp.ThirdPartConfig.Add(sndbuf[26]);
                            FHModuleChannelTmp.isSaveThirdPartConfig = false;
                            SensorInfo tmpInfo = new SensorInfo(ProjectGuid);
                            tmpInfo.SetSubnetIDAndDeviceIDManual(sndbuf[27], sndbuf[28]);
                            tmpInfo.ChannelID = sndbuf[29];
                            FHModuleChannelTmp.ThirdPartBindDevice.Add(tmpInfo);
                        }
                        else if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1169.Contains(DeviceType))
                        {
                            // 1169 family: four config bytes from offset 26 and a 20-byte name
                            // from offset 30.
                            for (int i = 0; i < 4; i++)
                                FHModuleChannelTmp.ThirdPartConfig.Add(sndbuf[26 + i]);

                            byte[] tmpbuf = new byte[20];
                            Array.Copy(sndbuf, 30, tmpbuf, 0, tmpbuf.Length);
                            FHModuleChannelTmp.Name = CommonFunction.Byte2String(tmpbuf);
                            FHModuleChannelTmp.isSaveName = false;
                        }
                        else if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1117.Contains(DeviceType))
                        {
                            // 1117 family: bytes 27, 30 and 31 are stored first, the index from
                            // byte 26 is appended fourth after validation, and the bound address
                            // is at bytes 28 and 29. SaveThirdPartFHConfigInfo writes these back
                            // in a different order.
                            FHModuleChannelTmp.ThirdPartConfig.Add(sndbuf[27]);
                            FHModuleChannelTmp.ThirdPartConfig.Add(sndbuf[30]);//刷新间隔
                            FHModuleChannelTmp.ThirdPartConfig.Add(sndbuf[31]);
                            byte bytIndex = sndbuf[26];
                            // The index must be in the range 1 to 3. Any other value is reset to 1
                            // and flagged so that the next save corrects the device.
                            if (bytIndex>3|| bytIndex<1)
                            {
                                bytIndex = 1;
                                FHModuleChannelTmp.isSaveThirdPartConfig = true;
                            }
                            else
                                FHModuleChannelTmp.isSaveThirdPartConfig = false;
                            FHModuleChannelTmp.ThirdPartConfig.Add(bytIndex);
                            SensorInfo tmpInfo = new SensorInfo(ProjectGuid);
                            tmpInfo.SetSubnetIDAndDeviceIDManual(sndbuf[28], sndbuf[29]);
                            byte[] tmpbuf = new byte[10];
                            Array.Copy(sndbuf, 32, tmpbuf, 0, tmpbuf.Length);
                            // The name is 10 bytes from offset 32. isSaveName is not cleared in
                            // this branch.
                            FHModuleChannelTmp.Name = CommonFunction.Byte2String(tmpbuf);
                            FHModuleChannelTmp.ThirdPartBindDevice.Add(tmpInfo);
                        }
                        else if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1151.Contains(DeviceType))
                        {
                            // 1151 family: four config bytes and a 9-byte name from offset 30.
                            int count = 4;
                            for (int i = 0; i < count; i++)
                                FHModuleChannelTmp.ThirdPartConfig.Add(sndbuf[26 + i]);
                            byte[] tmpbuf = new byte[9];
                            Array.Copy(sndbuf, 30, tmpbuf, 0, tmpbuf.Length);
                            FHModuleChannelTmp.Name = CommonFunction.Byte2String(tmpbuf);
                            FHModuleChannelTmp.isSaveName = false;
                        }
                        else if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1149.Contains(DeviceType))
                        {
                            // 1149 family: four config bytes and a 20-byte name from offset 30.
                            int count = 4;
                            for (int i = 0; i < count; i++)
                                FHModuleChannelTmp.ThirdPartConfig.Add(sndbuf[26 + i]);
                            byte[] tmpbuf = new byte[20];
                            Array.Copy(sndbuf, 30, tmpbuf, 0, tmpbuf.Length);
                            FHModuleChannelTmp.Name = CommonFunction.Byte2String(tmpbuf);
                            FHModuleChannelTmp.isSaveName = false;
                        }
                        else if (Rs232DeviceTypeList.RS232SpecialDeviceTypeSpecial1004.Contains(DeviceType))
                        {
                            // 1004 family: five config bytes and an 8-byte name from offset 31.
                            int count = 5;
                            for (int i = 0; i < count; i++)
                                FHModuleChannelTmp.ThirdPartConfig.Add(sndbuf[26 + i]);
                            byte[] tmpbuf = new byte[8];
                            Array.Copy(sndbuf, 31, tmpbuf, 0, tmpbuf.Length);
                            FHModuleChannelTmp.Name = CommonFunction.Byte2String(tmpbuf);
                            FHModuleChannelTmp.isSaveName = false;
                        }
                        else
                        {

                            // Default: three config bytes from offset 26 and a name from offset
                            // 29, 10 bytes long, or 20 for the 1122 list.
                            int count = 3;
                            for (int i = 0; i < count; i++)
                                FHModuleChannelTmp.ThirdPartConfig.Add(sndbuf[26 + i]);
                            byte[] tmpbuf = new byte[10];
                            if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1122.Contains(DeviceType))
                                tmpbuf = new byte[20];
                            Array.Copy(sndbuf, 29, tmpbuf, 0, tmpbuf.Length);
                            FHModuleChannelTmp.Name = CommonFunction.Byte2String(tmpbuf);
                            FHModuleChannelTmp.isSaveName = false;

                            if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs4543.Contains(DeviceType))
                            {
                                // On these devices the first configuration byte must equal the
                                // loop. A mismatch is corrected and flagged for writing.
                                if (FHModuleChannelTmp.ThirdPartConfig[0] != FHModuleChannelTmp.LoopID)
                                {
                                    FHModuleChannelTmp.ThirdPartConfig[0] = Convert.ToByte(FHModuleChannelTmp.LoopID);
                                    FHModuleChannelTmp.isSaveName = true;
                                }
                            }
                        }

                        CommonFunction.TimeBetwnNext(10, this);

                        // Devices with 20-byte AC remarks then fetch the remark separately, only
                        // for loops up to ThirdPardConfigCount. The class bytes come from the
                        // channel object.
                        if (Rs232DeviceTypeList.RS232ACRemarkSupport20BytesDeviceTypeList.Contains(DeviceType))
                        {
                            if (FHModuleChannelTmp.LoopID <= ThirdPardConfigCount)
                            {
                                sndbuf = new byte[] { FHModuleChannelTmp.BigClass, FHModuleChannelTmp.MinClass, (byte)FHModuleChannelTmp.LoopID };
                                // All three request bytes also go as extra arguments.
                                if (HDLUDP.AddBufToSndList(ref sndbuf, 58442, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0], sndbuf[1], sndbuf[2]))
                                {
                                    // Names longer than 20 bytes are taken only from replies
                                    // longer than 48 bytes. Otherwise the earlier name is kept.
                                    if(sndbuf.Length > 48)
                                    {
                                        byte[] tmpbuf = new byte[20];
                                        Array.Copy(sndbuf, 28, tmpbuf, 0, tmpbuf.Length);
                                        FHModuleChannelTmp.Name = CommonFunction.Byte2String(tmpbuf);
                                    }
                                    
                                    FHModuleChannelTmp.isSaveName = false;
                                    CommonFunction.TimeBetwnNext(10, this);
                                }
                                else
                                    return false;
                            }
                        }
                    }
                    else
                        return false;
                }
                #endregion
            }
            return true;
        }

        /// <summary>
        /// Builds the configuration frame that matches the device family. Families not listed use 3
        /// configuration bytes followed by a name of 10 or 20 bytes.
        /// </summary>
        public bool SaveThirdPartFHConfigInfo(DeviceReadPageDefine PageIndex, FunctionBasic FHModuleChannelTmp)
        {

            // The default frame is 14 bytes. Device families with longer names or more
            // configuration bytes replace it with a larger frame.
            byte[] sndbuf = new byte[14];
            // 12550 is the default save command. The 1004 and sensor families switch to other
            // commands below.
            int iSaveMode = 12550;

            // Frame sizes by family: 1122 is 24, 1169 is 25, 1117 is 18, curtain-config is 15,
            // 1149 is 25 and sensor is 27. The first match wins.
            if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1122.Contains(DeviceType))
            {
                sndbuf = new byte[24];
            }
            else if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1169.Contains(DeviceType))
            {
                sndbuf = new byte[25];
            }
            else if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1117.Contains(DeviceType))
            {
                sndbuf = new byte[18];
            }
            else if (Rs232DeviceTypeList.RS232DeviceListCurtaiReadConfigWithNormal.Contains(DeviceType))
            {
                sndbuf = new byte[15];
            }
            else if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1149.Contains(DeviceType))
            {
                sndbuf = new byte[25];
            }
            else if(Rs232DeviceTypeList.RS232WithSensorDeviceTypeList.Contains(DeviceType))
            {
                sndbuf = new byte[27];
            }

            // Byte 0 is the loop for every family except sensors, which overwrite it.
            sndbuf[0] = (byte)FHModuleChannelTmp.LoopID;

            if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1146.Contains(DeviceType))
            {
                // 1146 family: one config byte, then the bound subnet, device and channel. The
                // rest of the 14 bytes stay 0.
                if (FHModuleChannelTmp.ThirdPartConfig.Count > 0)
                    sndbuf[1] = FHModuleChannelTmp.ThirdPartConfig[0];
                if (FHModuleChannelTmp.ThirdPartBindDevice.Count > 0)
                {
                    sndbuf[2] = FHModuleChannelTmp.ThirdPartBindDevice[0].SubnetID;
                    sndbuf[3] = FHModuleChannelTmp.ThirdPartBindDevice[0].DeviceID;
                    sndbuf[4] = FHModuleChannelTmp.ThirdPartBindDevice[0].ChannelID;
                }
            }
            else if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1117.Contains(DeviceType))
            {
                // For example, config {4, 9, 2, 1} gives bytes 1 to 6 as 1, 4, subnet, device, 9,
                // 2, and the name starts at offset 7.
                if (FHModuleChannelTmp.ThirdPartConfig.Count >= 4)
                {
                    sndbuf[1] = FHModuleChannelTmp.ThirdPartConfig[3];//类型original type data:3     10byte的名称长度需要移5
                    sndbuf[2] = FHModuleChannelTmp.ThirdPartConfig[0];//通道编号original sotre data:0
                    if (FHModuleChannelTmp.ThirdPartBindDevice.Count > 0)
                    {
                        SensorInfo tmpSensorInfo = FHModuleChannelTmp.ThirdPartBindDevice[0];
                        sndbuf[3] = tmpSensorInfo.SubnetID;//绑定地址1 original data:1
                        sndbuf[4] = tmpSensorInfo.DeviceID;//绑定地址2 original data :2
                    }
                    sndbuf[5] = FHModuleChannelTmp.ThirdPartConfig[1];//刷新间隔original:4
                    sndbuf[6] = FHModuleChannelTmp.ThirdPartConfig[2];//通道上限original:5
                }
                byte[] tmpbuf = CommonFunction.StringToByte(FHModuleChannelTmp.Name);

                if (tmpbuf.Length <= 10)
                    Array.Copy(tmpbuf, 0, sndbuf, 7, tmpbuf.Length);
                else
                    Array.Copy(tmpbuf, 0, sndbuf, 7, 10);
            }
            else if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1169.Contains(DeviceType))
            {
                if (FHModuleChannelTmp.ThirdPartConfig.Count >= 4)
                {
                    // 1169 family: the four config bytes in stored order, then a 20-byte name from
                    // offset 5, 25 bytes in all.
                    sndbuf[1] = FHModuleChannelTmp.ThirdPartConfig[0];
                    sndbuf[2] = FHModuleChannelTmp.ThirdPartConfig[1];
                    sndbuf[3] = FHModuleChannelTmp.ThirdPartConfig[2];
                    sndbuf[4] = FHModuleChannelTmp.ThirdPartConfig[3];
                }
                byte[] tmpbuf = CommonFunction.StringToByte(FHModuleChannelTmp.Name);
                if (tmpbuf.Length <= 20)
                    Array.Copy(tmpbuf, 0, sndbuf, 5, tmpbuf.Length);
                else
                    Array.Copy(tmpbuf, 0, sndbuf, 5, 20);
            }
            else if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1149.Contains(DeviceType))
            {
                // 1149 family: same layout as 1169, with a 20-byte name from offset 5.
                if (FHModuleChannelTmp.ThirdPartConfig.Count >= 4)
                {
                    sndbuf[1] = FHModuleChannelTmp.ThirdPartConfig[0];
                    sndbuf[2] = FHModuleChannelTmp.ThirdPartConfig[1];
                    sndbuf[3] = FHModuleChannelTmp.ThirdPartConfig[2];
                    sndbuf[4] = FHModuleChannelTmp.ThirdPartConfig[3];
                }
                byte[] tmpbuf = CommonFunction.StringToByte(FHModuleChannelTmp.Name);

                if (tmpbuf.Length <= 20)
                    Array.Copy(tmpbuf, 0, sndbuf, 5, tmpbuf.Length);
                else
                    Array.Copy(tmpbuf, 0, sndbuf, 5, 20);
            }
            else if (Rs232DeviceTypeList.RS232SpecialDeviceTypeSpecial1004.Contains(DeviceType))
            {
                // There is no count check here. The 1004 read always stores 5 bytes, so this
                // assumes ThirdPartConfig was read first.
                sndbuf[1] = FHModuleChannelTmp.ThirdPartConfig[0];
                sndbuf[2] = FHModuleChannelTmp.ThirdPartConfig[1];
                sndbuf[3] = FHModuleChannelTmp.ThirdPartConfig[2];
                sndbuf[4] = FHModuleChannelTmp.ThirdPartConfig[3];
                sndbuf[5] = FHModuleChannelTmp.ThirdPartConfig[4];
                byte[] tmpbuf = CommonFunction.StringToByte(FHModuleChannelTmp.Name);
                // 1004 family: an 8-byte name from offset 6 fills the 14-byte frame.
                if (tmpbuf.Length <= 8)
                    Array.Copy(tmpbuf, 0, sndbuf, 6, tmpbuf.Length);
                else
                    Array.Copy(tmpbuf, 0, sndbuf, 6, 8);
                iSaveMode = 12594;

            }
            else if(Rs232DeviceTypeList.RS232WithSensorDeviceTypeList.Contains(DeviceType))
            {
                // The sensor frame is laid out as selector 1, loop, then the configuration bytes.
                // Byte 3 is then overwritten with the loop, so the stored configuration byte at
                // index 1 is never sent.
                sndbuf[0] = 1;
                sndbuf[1] = (byte)FHModuleChannelTmp.LoopID;
                if (FHModuleChannelTmp.ThirdPartConfig.Count > 0)
                    FHModuleChannelTmp.ThirdPartConfig.CopyTo(sndbuf, 2);
                iSaveMode = 12562;
                sndbuf[3] = (byte)FHModuleChannelTmp.LoopID;
            }
            else
            {
                if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs4543.Contains(DeviceType))
                {
                    if (FHModuleChannelTmp.ThirdPartConfig[0] != FHModuleChannelTmp.LoopID)
                        FHModuleChannelTmp.ThirdPartConfig[0] = Convert.ToByte(FHModuleChannelTmp.LoopID);
                }

                // The configuration is copied starting at byte 1. The name then overwrites from
                // offset 4 or 5, so ThirdPartConfig must stay short enough, for example 3 bytes,
                // to avoid colliding with the name; the curtain types that keep 14 bytes send no
                // name here.
                Array.Copy(FHModuleChannelTmp.ThirdPartConfig.ToArray(), 0, sndbuf, 1, FHModuleChannelTmp.ThirdPartConfig.Count);
                byte[] tmpbuf = CommonFunction.StringToByte(FHModuleChannelTmp.Name);

                // Name offset by family: 1122 at offset 4 (20 bytes), 1151 at offset 5 (9 bytes),
                // and others at offset 4 (10 bytes).
                if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1122.Contains(DeviceType))
                {
                    if (tmpbuf.Length <= 20)
                        Array.Copy(tmpbuf, 0, sndbuf, 4, tmpbuf.Length);
                    else
                        Array.Copy(tmpbuf, 0, sndbuf, 4, 20);
                }
                else if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1151.Contains(DeviceType))
                {
                    if (tmpbuf.Length <= 9)
                        Array.Copy(tmpbuf, 0, sndbuf, 5, tmpbuf.Length);
                    else
                        Array.Copy(tmpbuf, 0, sndbuf, 5, 9);
                }
                else if (!Rs232DeviceTypeList.RS232DeviceListCurtaiReadConfigWithNormal.Contains(DeviceType))
                {
                    if (tmpbuf.Length <= 10)
                        Array.Copy(tmpbuf, 0, sndbuf, 4, tmpbuf.Length);
                    else
                        Array.Copy(tmpbuf, 0, sndbuf, 4, 10);
                }
            }

            // The byte at index 0 goes as the extra argument, which for sensor families is the
            // selector 1.
            if (HDLUDP.AddBufToSndList(ref sndbuf, iSaveMode, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0]))
            {
                FHModuleChannelTmp.isSaveThirdPartConfig = false;
                CommonFunction.TimeBetwnNext(20, this);

                // Devices with 20-byte AC remarks send the remark separately after the
                // configuration write.
                if (Rs232DeviceTypeList.RS232ACRemarkSupport20BytesDeviceTypeList.Contains(DeviceType))
                {
                    if (FHModuleChannelTmp.LoopID <= ThirdPardConfigCount)
                    {
                        if (PageIndex == DeviceReadPageDefine.AllInfo || FHModuleChannelTmp.isSaveName)
                        {
                            #region 写备注
                            // The remark frame is the two class bytes and the loop, followed by 20
                            // name bytes.
                            sndbuf = new byte[23];
                            sndbuf[0] = FHModuleChannelTmp.BigClass;
                            sndbuf[1] = FHModuleChannelTmp.MinClass;
                            sndbuf[2] = (byte)FHModuleChannelTmp.LoopID;

                            
                            byte[] tmpbuf = CommonFunction.StringToByte(FHModuleChannelTmp.Name);

                            if (tmpbuf.Length <= 20)
                                Array.Copy(tmpbuf, 0, sndbuf, 3, tmpbuf.Length);
                            else
                                Array.Copy(tmpbuf, 0, sndbuf, 3, 20);
                            if (HDLUDP.AddBufToSndList(ref sndbuf, 58444, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0], sndbuf[1], sndbuf[2]))
                            {
                                FHModuleChannelTmp.isSaveName = false;
                                CommonFunction.TimeBetwnNext(20, this);
                            }
                            else
                                return false;
                            #endregion
                        }
                    }
                }
                // After a successful write, the name counts as saved because it was carried inside
                // the same frame (the 14-byte curtain types save theirs just before it). Sensor
                // frames carry no name, so their name is saved separately.
                if (!Rs232DeviceTypeList.RS232WithSensorDeviceTypeList.Contains(DeviceType))
                    FHModuleChannelTmp.isSaveName = false;
            }
            else//地暖的地址可能存在错误，在此作个判断，地暖冲突的话下一级数据继续发送
            {
                if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1074.Contains(DeviceType)||
                    Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1125.Contains(DeviceType))
                {
                    // On these devices a failure for loops 1 to 5 aborts the save. Failures on
                    // higher loops are ignored so that the remaining channels are still sent.
                    if (FHModuleChannelTmp.LoopID <= 5)
                        return false;
                }
                else
                    return false;
            }

            return true;
        }

        #region 第三方Modbus

        /// <summary>
        /// Reads the Modbus transfer mode with selector 1 into RS232ToBusMode (reply byte 26) and
        /// clears isSaveRS232Mode. The wireless argument is false in this call.
        /// </summary>
        public bool ReadModbusThirdPartTranceMode()
        {
            byte[] sndbuf = new byte[] { 1 };

            if (HDLUDP.AddBufToSndList(ref sndbuf, 6570, SubnetID, DeviceID, false, true, false, DeviceIP, this))
            {
                RS232ToBusMode = sndbuf[26];
                isSaveRS232Mode = false;
                CommonFunction.TimeBetwnNext(10, this);
            }
            else
                return false;

            return true;
        }

        /// <summary>
        /// Writes selector 1 and the mode byte on a full save or when flagged.
        /// </summary>
        public bool SaveModbusThirdPartTranceMode(DeviceReadPageDefine PageIndex)
        {
            if (PageIndex == DeviceReadPageDefine.AllInfo || isSaveRS232Mode)
            {
                byte[] sndbuf = new byte[] { 1, RS232ToBusMode };

                if (HDLUDP.AddBufToSndList(ref sndbuf, 6572, SubnetID, DeviceID, false, true, false, DeviceIP, this))
                {
                    isSaveRS232Mode = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Reads one Modbus transfer entry: the name is 20 bytes from offset 29, the panel ID is at
        /// byte 49, the bound address at bytes 50 and 51, and the bound channel at byte 52. Null
        /// input returns true.
        /// </summary>
        public bool ReadModbusThirdPartTranceList(ModbusTranceferForThirdPart temp, bool isReadFH = false)
        {
            if (temp != null)
            {
                #region 读备注
                byte[] sndbuf = new byte[] { 0, 0, 0, 6 };
                // The function type is sent as a 16-bit big-endian value, and the sub-command is
                // 6.
                sndbuf[0] = System.Convert.ToByte((int)temp.Type / 256);
                // For example, a Type value of 300 is sent as the bytes 1 and 44.
                sndbuf[1] = System.Convert.ToByte((int)temp.Type % 256);
                sndbuf[2] = (byte)temp.LoopID;
                sndbuf[3] = 6;
                if (HDLUDP.AddBufToSndList(ref sndbuf, 12034, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, sndbuf[0], sndbuf[1], sndbuf[2], sndbuf[3]))
                {
                    byte[] tmpbuf = new byte[20];
                    Array.Copy(sndbuf, 29, tmpbuf, 0, 20);
                    temp.Name = CommonFunction.Byte2String(tmpbuf);
                    temp.ThirdPartPanelID = sndbuf[49];
                    temp.SetBindFunctionSubnetIDAndDeviceID(sndbuf[50], sndbuf[51]);
                    temp.BindFunctionChannelID = sndbuf[52];
                    temp.isSaveName = false;
                    CommonFunction.TimeBetwnNext(10, this);
                }
                else
                    return false;
                #endregion
            }

            return true;
        }

        /// <summary>
        /// Writes each Modbus entry whose name is flagged, or every entry on a full save, in a
        /// 29-byte frame that mirrors the read layout.
        /// </summary>
        public bool SaveModbusThirdPartTranceList(DeviceReadPageDefine PageIndex)
        {
            for (byte i = 0; i < myModbusTranceferList.Count; i++)
            {
                ModbusTranceferForThirdPart temp = myModbusTranceferList[i];
                if (temp != null)
                {
                    if (PageIndex == DeviceReadPageDefine.AllInfo || temp.isSaveName)
                    {
                        byte[] sndbuf = new byte[29];
                        sndbuf[0] = System.Convert.ToByte((int)temp.Type / 256);
                        sndbuf[1] = System.Convert.ToByte((int)temp.Type % 256);
                        sndbuf[2] = (byte)temp.LoopID;
                        sndbuf[3] = 6;

                        byte[] tmp = CommonFunction.StringToByte(temp.Name);
                        if (tmp.Length <= 20)
                            tmp.CopyTo(sndbuf, 4);
                        else
                            Array.Copy(tmp, 0, sndbuf, 4, 20);

                        // The panel ID and the bound address follow the name at offsets 24 to 27.
                        // Byte 28 stays 0.
                        sndbuf[24] = temp.ThirdPartPanelID;
                        sndbuf[25] = temp.BindFunctionSubnetID;
                        sndbuf[26] = temp.BindFunctionDeviceID;
                        sndbuf[27] = System.Convert.ToByte(temp.BindFunctionChannelID);

                        if (HDLUDP.AddBufToSndList(ref sndbuf, 12036, SubnetID, DeviceID, false, true, false, DeviceIP, this, true, sndbuf[0], sndbuf[1], sndbuf[2], sndbuf[3]))
                        {
                            temp.isSaveName = false;
                            CommonFunction.TimeBetwnNext(20, this);
                        }
                        else
                            return false;
                    }
                }
                // Progress is 10 plus the entry's loop number.
                OnProcess(Convert.ToByte(10 + temp.LoopID));
            }

            return true;
        }

        #endregion

        #region RS232面板

        /// <summary>
        /// Makes sure button slots 1 to 80 exist (1 to 126 on devices with other-relay settings)
        /// and reads each button's setting. Only the 1117 list stores the reply's mode, panel ID
        /// and mutex.
        /// </summary>
        public bool ReadThirdPartPanelSetting()
        {
            byte bytLoopCount = 80;
            if (Rs232DeviceTypeList.RS232WithOtherRelaySettingDeviceTypeList.Contains(DeviceType))
            {
                bytLoopCount = 126;
            }
            for (byte i = 1; i <= bytLoopCount; i++)
            {
                ButtonForThirdPartPanel tmpbutton = null;

                if (myButtonList.Where(p => p.LoopID == i).Count() > 0)
                {
                    tmpbutton = myButtonList.Where(p => p.LoopID == i).FirstOrDefault();
                }
                else
                {
                    tmpbutton = new ButtonForThirdPartPanel(DeviceGuid, ProjectGuid);
                    tmpbutton.LoopID = i;
                    myButtonList.Add(tmpbutton);
                }

                if (tmpbutton != null)
                {
                    // Buttons are addressed by a 16-bit big-endian loop number.
                    byte[] sndbuf = new byte[] { Convert.ToByte(tmpbutton.LoopID / 256), Convert.ToByte(tmpbutton.LoopID % 256) };
                    // Uses the same command code as the standard 232 channel read, but with a
                    // two-byte loop here.
                    if (HDLUDP.AddBufToSndList(ref sndbuf, 58384, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0], sndbuf[1]))
                    {
                        if (Rs232DeviceTypeList.RS232SpecialDeviceTypeAs1117.Contains(DeviceType))
                        {
                            tmpbutton.Mode = sndbuf[28];
                            tmpbutton.ThirdPartPanelID = sndbuf[29];//按键的地址
                            tmpbutton.Mutex = sndbuf[30];
                            tmpbutton.isSaveThirdPartConfig = false;
                        }
                        CommonFunction.TimeBetwnNext(10, this);
                    }
                    else
                        return false;
                }
                // For example, with 80 buttons, button 40 reports 40 + 400/80 = 45.
                OnProcess(Convert.ToByte(40 + 10 * i / bytLoopCount));
            }

            return true;
        }

        public bool SaveThirdPartPanelSetting(DeviceReadPageDefine PageIndex)
        {
            byte[] sndbuf = null;
            for (byte i = 0; i < myButtonList.Count; i++)
            {
                ButtonForThirdPartPanel tmpbutton = myButtonList[i];

                if (PageIndex == DeviceReadPageDefine.AllInfo || tmpbutton.isSaveThirdPartConfig)
                {
                    // The frame puts the loop as high and low bytes, then mode, panel ID and
                    // mutex.
                    sndbuf = new byte[38];
                    sndbuf[0] = System.Convert.ToByte(tmpbutton.LoopID / 256);
                    sndbuf[1] = System.Convert.ToByte(tmpbutton.LoopID % 256);
                    sndbuf[2] = tmpbutton.Mode;
                    sndbuf[3] = tmpbutton.ThirdPartPanelID;
                    sndbuf[4] = tmpbutton.Mutex;
                    // The last byte of the 38-byte frame is fixed at 1, and the bytes from 5 to 36
                    // are sent as zeros.
                    sndbuf[37] = 1;

                    if (HDLUDP.AddBufToSndList(ref sndbuf, 58386, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0], sndbuf[1]))
                    {
                        tmpbutton.isSaveThirdPartConfig = false;
                        CommonFunction.TimeBetwnNext(20, this);
                    }
                    else
                        return false;
                }
                OnProcess(Convert.ToByte(40 + 10 * i / myButtonList.Count));
            }

            return true;
        }

        /// <summary>
        /// Makes sure buttons 1 to 8 exist, then assigns mode bytes from a single reply to the
        /// buttons in list order.
        /// </summary>
        public bool ReadButtonMode(byte RemoteAddress = 0)
        {
            int bytButtonQty = 8;
            byte[] sndbuf = null;

            if (HDLUDP.AddBufToSndList(ref sndbuf, 57352, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                
                // A button is added only if it is missing, so existing buttons keep their objects.
                for (byte jj = 1; jj <= bytButtonQty; jj++)
                {
                    ButtonForThirdPartPanel tmp = null;
                    if ((myButtonList.Count > 0) && (myButtonList.Where(p => p.LoopID == jj).Count() > 0))
                    {
                        tmp = myButtonList.Where(p => p.LoopID == jj).FirstOrDefault();

                    }
                    if (tmp == null)
                    {
                        tmp = new ButtonForThirdPartPanel(DeviceGuid, ProjectGuid);
                        tmp.LoopID = jj;
                        myButtonList.Add(tmp);
                    }
                }

                // Modes are matched by list position, so the button at index i gets reply byte 25
                // + i, or 28 + i on newer enviro panels. For example, index 2 takes byte 27.
                for (int i = 0; i < myButtonList.Count; i++)
                {
                    // Newer enviro panels start their mode bytes at offset 28. Other panels start
                    // at offset 25.
                    if (EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
                        myButtonList[i].Mode = sndbuf[28 + i];
                    else
                        myButtonList[i].Mode = sndbuf[25 + i];
                }

                CommonFunction.TimeBetwnNext(10,this);
            }
            else
                return false;
            // Clears the shared flag that RS232ToBusMode saves also use.
            isSaveRS232Mode = false;
            sndbuf = null;
            return true;
        }

        public bool SaveButtonMode(int RemoteAddress = 0)
        {
            // The frame always has 8 bytes, so more than 8 buttons would overflow this index.
            byte[] sndbuf = new byte[8];
            for (int i = 0; i < myButtonList.Count; i++)
            {
                sndbuf[i] = myButtonList[i].Mode;
            }

            if (HDLUDP.AddBufToSndList(ref sndbuf, 57354, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                CommonFunction.TimeBetwnNext(20, this);
            }
            else
                return false;

            isSaveRS232Mode = false;
            sndbuf = null;

            return true;
        }

        /// <summary>
        /// Reads each button's 20-byte remark from reply offset 28. The request is the two-byte
        /// loop.
        /// </summary>
        public bool ReadThirdPartPanelButtonRemark()
        {
            for (byte i = 0; i < myButtonList.Count; i++)
            {
                ButtonForThirdPartPanel temp = myButtonList[i];
                byte[] sndbuf = new byte[] { System.Convert.ToByte(temp.LoopID / 256), System.Convert.ToByte(temp.LoopID % 256) };
                if (HDLUDP.AddBufToSndList(ref sndbuf, 58392, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0], sndbuf[1]))
                {
                    byte[] tmp = new byte[20];
                    for (int k = 0; k < 20; k++)
                    {
                        tmp[k] = sndbuf[28 + k];
                    }
                    temp.Name = CommonFunction.Byte2String(tmp);
                    temp.isSaveName = false;
                    CommonFunction.TimeBetwnNext(10,this);
                }
                else
                    return false;

                // For example, with 8 buttons, index 4 reports 50 + 40/8 = 55.
                OnProcess(Convert.ToByte(50 + 10 * i / myButtonList.Count));
            }
            return true;
        }

        /// <summary>
        /// The remark frame is the loop high byte, the loop low byte and up to 20 name bytes, 22 in
        /// all. Only the high byte goes as the extra argument.
        /// </summary>
        public bool SaveThirdPartPanelButtonRemark(DeviceReadPageDefine PageIndex)
        {
            byte[] sndbuf = null;
            for (byte i = 0; i < myButtonList.Count; i++)
            {
                ButtonForThirdPartPanel tmpbutton = myButtonList[i];

                if (PageIndex == DeviceReadPageDefine.AllInfo || tmpbutton.isSaveName)
                {
                    sndbuf = new byte[22];
                    sndbuf[0] = System.Convert.ToByte(tmpbutton.LoopID / 256);
                    sndbuf[1] = System.Convert.ToByte(tmpbutton.LoopID % 256);
                    byte[] tmp = CommonFunction.StringToByte(tmpbutton.Name);

                    if (tmp.Length <= 20)
                        tmp.CopyTo(sndbuf, 2);
                    else
                        Array.Copy(tmp, 0, sndbuf, 2, 20);

                    if (HDLUDP.AddBufToSndList(ref sndbuf, 58394, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0]))
                    {
                        tmpbutton.isSaveName = false;
                        // This write waits 100 ms instead of 20 ms after each button remark.
                        CommonFunction.TimeBetwnNext(100, this);
                    }
                    else
                        return false;
                }
                OnProcess(Convert.ToByte(50 + 10 * i / myButtonList.Count));
            }
            return true;
        }

        /// <summary>
        /// The request is the two-byte loop plus the target index. In the reply, the type is at
        /// byte 29, the address at 30 and 31, and the parameters at 32 to 35.
        /// </summary>
        public bool ReadThirdPartPanelButtonTarget()
        {
            for (byte i = 0; i < myButtonList.Count; i++)
            {
                ButtonForThirdPartPanel temp = myButtonList[i];

                temp.KeyTargets.Clear();
                // Targets are read only for buttons with a mode other than 0 or 255. Reading stops
                // after three invalid targets in a row, with at most 20 per button.
                if (temp.Mode != 0 && temp.Mode != 255)     //模式：01-场景控制，02-多种控制，03-空调旋钮，04-兼容旧广播功能，06-顺序控制
                {
                    byte bytRNT = 0;

                    for (byte j = 1; j <= 20; j++)//最大20按键目标
                    {
                        byte[] sndbuf = new byte[] { System.Convert.ToByte(temp.LoopID / 256), System.Convert.ToByte(temp.LoopID % 256), j };

                        if (HDLUDP.AddBufToSndList(ref sndbuf, 58388, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0], sndbuf[1], sndbuf[2]))
                        {
                            ControlTargets tmpTarget = new ControlTargets(ProjectGuid, temp.FunctionGuid);
                            tmpTarget.ID = j;
                            tmpTarget.Type = sndbuf[29];
                            tmpTarget.SetSubnetIDAndDeviceID(sndbuf[30], sndbuf[31]);
                            tmpTarget.Param1 = sndbuf[32];
                            tmpTarget.Param2 = sndbuf[33];
                            tmpTarget.Param3 = sndbuf[34];
                            tmpTarget.Param4 = sndbuf[35];
                            tmpTarget.isSaveTargets = false;
                            temp.KeyTargets.Add(tmpTarget);
                            if (tmpTarget.isValidTarget)
                                bytRNT = 0;
                            else
                                bytRNT++;

                            if (bytRNT >= 3) break;
                        }
                        else
                            return false;
                    }
                }
                OnProcess(Convert.ToByte(60 + 10 * i / myButtonList.Count));
            }
            return true;
        }

        /// <summary>
        /// Writes every target in KeyTargets on a full save, or only the flagged ones otherwise, as
        /// a 10-byte frame: loop pair, ID, type, address and four parameters. A full save also
        /// writes the trailing invalid targets kept by the read.
        /// </summary>
        public bool SaveThirdPartPanelButtonTarget(DeviceReadPageDefine PageIndex)
        {
            for (byte i = 0; i < myButtonList.Count; i++)
            {
                ButtonForThirdPartPanel temp = myButtonList[i];
                for (byte j = 0; j < temp.KeyTargets.Count; j++)
                {
                    ControlTargets tmpTarget = temp.KeyTargets[j];
                    if (PageIndex == DeviceReadPageDefine.AllInfo || tmpTarget.isSaveTargets)
                    {
                        byte[] sndbuf = new byte[10];
                        sndbuf[0] = System.Convert.ToByte(temp.LoopID / 256);
                        sndbuf[1] = System.Convert.ToByte(temp.LoopID % 256);
                        sndbuf[2] = (byte)tmpTarget.ID;
                        sndbuf[3] = tmpTarget.Type;
                        sndbuf[4] = tmpTarget.SubnetID;
                        sndbuf[5] = tmpTarget.DeviceID;
                        sndbuf[6] = tmpTarget.Param1;
                        sndbuf[7] = tmpTarget.Param2;
                        sndbuf[8] = tmpTarget.Param3;
                        sndbuf[9] = tmpTarget.Param4;

                        if (HDLUDP.AddBufToSndList(ref sndbuf, 58390, SubnetID, DeviceID, false, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, sndbuf[0], sndbuf[1]))
                        {
                            tmpTarget.isSaveTargets = false;
                            CommonFunction.TimeBetwnNext(20,this);
                        }
                        else
                            return false;
                    }
                }
                OnProcess(Convert.ToByte(60 + 10 * i / myButtonList.Count));
            }
            return true;
        }

        #endregion
    }
}
