/*
 * Models a dry contact module and its IO, hotel host and bus RCU variants, and moves its settings
 * between this object and the device over the bus. Per-channel keys, tamper entries, security and
 * temperature sensors and curtain channels are kept in observable collections. Their events are
 * raised again on this object with prefixed property names. ReadDeviceConfig and SaveDeviceConfig
 * call the per-setting Read and Save methods page by page in a fixed order, reporting progress
 * through OnProcess. Each method picks its frame layout from the device type lists, and isSave*
 * flags or a PageIndex of 0 decide what is written.
 */
using Newtonsoft.Json;
using myCustonForm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace DeviceCommon
{
    [Serializable]
    public partial class DryContact : LightDeviceWithZoneScene
    {
        /// <summary>
        /// Wait between two frames of a read, in ms (the 10 ms the other device reads wait); writes wait five times it.
        /// </summary>
        const int DelayTime = 10;
        /// <summary>
        /// This field is serialised so that saved JSON can be recognised as dry contact data.
        /// </summary>
        [JsonProperty]
        private string _DryContactJsonMark = "DryContact";  //用于识别继电器各家通道所用;     

        /// <summary>
        /// Device-wide dimming low limit. ReadDryContactDimmingLimit fills it from reply offset 26
        /// and SaveDryContactDimmingLimit sends it as a one-byte frame. Both methods do nothing for
        /// either IO module list.
        /// </summary>
        private byte _DimmingLowLimit;
        /// <summary>
        /// LED indicator voltage setting. It is read from reply offset 25 and written as a one-byte
        /// frame, but only for devices in MS04IModuleWithTemperature.
        /// </summary>
        private byte _LEDIndicatorVoltageType;
        private byte _RestoreWhenPoweron;
        private byte _IOModuleChannelRestore;

        /// <summary>
        /// The property has only a getter, so callers can test the mark but cannot change it.
        /// </summary>
        public string DryContactJsonMark { get { return _DryContactJsonMark; } }
        public byte DimmingLowLimit
        {
            get { return _DimmingLowLimit; }
            set
            {
                _DimmingLowLimit = value;
                // The property name is passed explicitly along with the new byte value. The other
                // byte properties below follow the same pattern, so listeners always get a
                // concrete name and value.
                NotifyPropertyChanged(_DimmingLowLimit, "DimmingLowLimit");
            }
        }
        public byte LEDIndicatorVoltageType
        {
            get { return _LEDIndicatorVoltageType; }
            set
            {
                _LEDIndicatorVoltageType = value;
                NotifyPropertyChanged(_LEDIndicatorVoltageType, "LEDIndicatorVoltageType");
            }
        }
        public byte RestoreWhenPoweron
        {
            get { return _RestoreWhenPoweron; }
            set
            {
                _RestoreWhenPoweron = value;
                NotifyPropertyChanged(_RestoreWhenPoweron, "RestoreWhenPoweron");
            }
        }
        public byte IOModuleChannelRestore
        {
            get { return _IOModuleChannelRestore; }
            set
            {
                _IOModuleChannelRestore = value;
                NotifyPropertyChanged(_IOModuleChannelRestore, "IOModuleChannelRestore");
            }
        }

        /// <summary>
        /// The simple modes are 1, 2, 3 and 8. Each call returns a new array.
        /// </summary>
        [JsonIgnore]
        public static byte[] SimpleModeList
        {
            get {
                return new byte[] { 1, 2, 3, 8 };
            }
        }

        private bool _isRestoreWhenPoweron = false;
        public bool isRestoreWhenPoweron
        {
            get { return _isRestoreWhenPoweron; }
            // Like the other isSave* flags below, this setter raises its change with an empty
            // property name, not a named one.
            set { _isRestoreWhenPoweron = value; NotifyPropertyChanged(_isRestoreWhenPoweron, ""); }
        }

        /// <summary>
        /// Dirty flag for the key modes. SaveChannelInfo writes the modes when this flag is set or
        /// when PageIndex is 0. A successful ReadDryContactMode or SaveDryContactMode clears it.
        /// </summary>
        private bool _isSaveDryContactMode = false;
        public bool isSaveDryContactMode
        {
            get { return _isSaveDryContactMode; }
            set { _isSaveDryContactMode = value; NotifyPropertyChanged(_isSaveDryContactMode, ""); }
        }
        /// <summary>
        /// Tamper entries, one per channel, with DryContactID running from 1 to intMaxValue. The
        /// security read clears the list and rebuilds it, and SaveDeviceConfig writes each entry
        /// and then its alarm targets.
        /// </summary>
        public ObservableCollection<AntiDemolition> myAntiDemolition = new ObservableCollection<AntiDemolition>();
        /// <summary>
        /// Per-channel key settings. ReadChannelInfo adds a key for each missing LoopID from 1 to
        /// intMaxValue, so a list built from empty holds LoopID i+1 at index i. Most frame builders
        /// below fill and read keys by that list position.
        /// </summary>
        public ObservableCollection<DryContactKey> myDryContactKey = new ObservableCollection<DryContactKey>();
        /// <summary>
        /// Security sensor settings, rebuilt on each security read with IDs 1 to intMaxValue. An
        /// entry is added only after both its name read and its enable/destination read have
        /// succeeded.
        /// </summary>
        public ObservableCollection<PanelAC.SensorInfo> mySensorSecuritySetting = new ObservableCollection<PanelAC.SensorInfo>();
        /// <summary>
        /// Temperature sensors for temperature-capable modules. The temperature page read rebuilds
        /// them with ChannelID 1 to intMaxValue.
        /// </summary>
        public ObservableCollection<TemperatureSensor> myTemperatureSensor = new ObservableCollection<TemperatureSensor>();


        /// <summary>
        /// Dirty flag for key enables. A key enable read or write clears it. On generation-two
        /// hosts, SaveDryContactControlEnable writes the key enables and clears this flag as well.
        /// </summary>
        private bool _isSaveDryContactEnable = false;
        public bool isSaveDryContactEnable
        {
            get { return _isSaveDryContactEnable; }
            set { _isSaveDryContactEnable = value; NotifyPropertyChanged(_isSaveDryContactEnable, ""); }
        }
        /// <summary>
        /// Dirty flag for the remote (control) enables. ReadDryContactControlEnable and
        /// SaveDryContactControlEnable clear it.
        /// </summary>
        private bool _isSaveDryContactControlEnable = false;
        public bool isSaveDryContactControlEnable
        {
            get { return _isSaveDryContactControlEnable; }
            set { _isSaveDryContactControlEnable = value; NotifyPropertyChanged(_isSaveDryContactControlEnable, ""); }
        }
        /// <summary>
        /// Unlike its neighbours, this flag is a plain auto-property and raises no change
        /// notification. ReadDryContactAlarmReverse and SaveDryContactAlarmReverse clear it.
        /// </summary>
        public bool isSaveDryConatcAlarmReverse { get; set; }
        /// <summary>
        /// Dirty flag for dimming ways. A successful read or write of the dimming ways clears it.
        /// </summary>
        private bool _isSaveDryContactDimmingWays = false;
        public bool isSaveDryContactDimmingWays
        {
            get { return _isSaveDryContactDimmingWays; }
            set { _isSaveDryContactDimmingWays = value; NotifyPropertyChanged(_isSaveDryContactDimmingWays, ""); }
        }
        /// <summary>
        /// Dirty flag for dimming memory enables. It is cleared only for the device families that
        /// actually exchange that setting, so on other devices it stays as set.
        /// </summary>
        private bool _isSaveDryContactDimmingMemoryEnable = false;
        public bool isSaveDryContactDimmingMemoryEnable
        {
            get { return _isSaveDryContactDimmingMemoryEnable; }
            set { _isSaveDryContactDimmingMemoryEnable = value; NotifyPropertyChanged(_isSaveDryContactDimmingMemoryEnable, ""); }
        }
        /// <summary>
        /// Dirty flag for DimmingLowLimit. SaveDeviceConfig tests it together with PageIndex before
        /// calling SaveDryContactDimmingLimit.
        /// </summary>
        private bool _isSaveDimmingLowLimit = false;
        public bool isSaveDimmingLowLimit
        {
            get { return _isSaveDimmingLowLimit; }
            set { _isSaveDimmingLowLimit = value; NotifyPropertyChanged(_isSaveDimmingLowLimit, ""); }
        }
        /// <summary>
        /// Dirty flags for the output/input type, the maximum level and the minimum level.
        /// SaveChannelInfo tests each flag separately, so any one of them can be written without
        /// the others.
        /// </summary>
        private bool _isSaveOutputInputType = false;
        public bool isSaveOutputInputType
        {
            get { return _isSaveOutputInputType; }
            set { _isSaveOutputInputType = value; NotifyPropertyChanged(_isSaveOutputInputType, ""); }
        }
        private bool _isSaveOutputInputMaxLevel = false;
        public bool isSaveOutputInputMaxLevel
        {
            get { return _isSaveOutputInputMaxLevel; }
            set { _isSaveOutputInputMaxLevel = value; NotifyPropertyChanged(_isSaveOutputInputMaxLevel, ""); }
        }
        private bool _isSaveOutputInputMinLevel = false;
        public bool isSaveOutputInputMinLevel
        {
            get { return _isSaveOutputInputMinLevel; }
            set { _isSaveOutputInputMinLevel = value; NotifyPropertyChanged(_isSaveOutputInputMinLevel, ""); }
        }

        /// <summary>
        /// Dirty flag for the LED voltage setting. SaveDeviceConfig tests it before
        /// SaveDryContactLEDVoltageMode.
        /// </summary>
        private bool _isSaveLEDIndicatorVoltageType = false;
        public bool isSaveLEDIndicatorVoltageType
        {
            get { return _isSaveLEDIndicatorVoltageType; }
            set { _isSaveLEDIndicatorVoltageType = value; NotifyPropertyChanged(_isSaveLEDIndicatorVoltageType, ""); }
        }


        public ObservableCollection<byte> IOModuleOutputType = new ObservableCollection<byte>();
        public ObservableCollection<byte> IOModuleRestoreStatus = new ObservableCollection<byte>();
        [JsonIgnore]
        public static byte[] MultiStatusModeList
        {
            // The multi-status modes are 0, 9, 10, 11 and 12.
            get { return new byte[] { 0, 9, 10, 11, 12 }; }
        }
        /// <summary>
        /// Analogue input settings, one InputRange per input. Items added to this list have their
        /// own PropertyChanged forwarded under a myInputRange_ prefix.
        /// </summary>
        public ObservableCollection<InputRange> myInputRange = new ObservableCollection<InputRange>();
        /// <summary>
        /// Settings of one analogue input: its type, trigger ranges, curve limits, point list and
        /// broadcast bytes. Property changes are raised on the standard PropertyChanged event of
        /// this nested class.
        /// </summary>
        [Serializable]
        public class InputRange
        {
            /// <summary>
            /// Field initialisers run before this constructor body, so both collections already
            /// exist when their handlers are attached.
            /// </summary>
            public InputRange()
            {
                this.PointData.CollectionChanged += PointData_CollectionChanged;
                this.AnalogBroadcastInfo.CollectionChanged += arayAnalogBroadcastInfo_CollectionChanged;
            }

            void arayAnalogBroadcastInfo_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                // Only in-place replacement of an element notifies. Add and remove are silent.
                if (e.Action == NotifyCollectionChangedAction.Replace)
                {
                    NotifyPropertyChanged(AnalogBroadcastInfo, "AnalogBroadcastInfo");
                }
            }

            /// <summary>
            /// Same rule as AnalogBroadcastInfo. Only a Replace raises the PointData change, and
            /// the whole collection is passed as the value.
            /// </summary>
            void PointData_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Replace)
                {
                    NotifyPropertyChanged(PointData, "PointData");
                }
            }

            /// <summary>
            /// DryContactID and DryContactStatus are plain auto-properties and raise no change
            /// notification, unlike the other InputRange properties.
            /// </summary>
            public byte DryContactID { get; set; }
            private byte _InputType;
            public byte InputType
            {
                get { return _InputType; }
                set { _InputType = value; NotifyPropertyChanged(_InputType, "InputType"); }
            }
            public byte DryContactStatus { get; set; }
            private byte _AnalogType;
            public byte AnalogType
            {
                get { return _AnalogType; }
                set { _AnalogType = value; NotifyPropertyChanged(_AnalogType, "AnalogType"); }
            }
            private byte _GetCurveSourceChannel = 0x00;
            public byte GetCurveSourceChannel
            {
                get { return _GetCurveSourceChannel; }
                set { _GetCurveSourceChannel = value; NotifyPropertyChanged(_GetCurveSourceChannel, "GetCurveSourceChannel"); }
            }
            private byte _BroadcastEnable = 0x00;
            public byte BroadcastEnable
            {
                get { return _BroadcastEnable; }
                set { _BroadcastEnable = value; NotifyPropertyChanged(_BroadcastEnable, "BroadcastEnable"); }
            }
            private int _TrigleRange1;
            public int TrigleRange1
            {
                get { return _TrigleRange1; }
                set { _TrigleRange1 = value; NotifyPropertyChanged(_TrigleRange1, "TrigleRange1"); }
            }
            private int _TrigleRange2;
            public int TrigleRange2
            {
                get { return _TrigleRange2; }
                set { _TrigleRange2 = value; NotifyPropertyChanged(_TrigleRange2, "TrigleRange2"); }
            }
            private int _CurveMinValue;
            public int CurveMinValue
            {
                get { return _CurveMinValue; }
                set { _CurveMinValue = value; NotifyPropertyChanged(_CurveMinValue, "CurveMinValue"); }
            }
            private int _CurveMaxValue;
            public int CurveMaxValue
            {
                get { return _CurveMaxValue; }
                set { _CurveMaxValue = value; NotifyPropertyChanged(_CurveMaxValue, "CurveMaxValue"); }
            }
            private int _PointCount;
            public int PointCount
            {
                get { return _PointCount; }
                set { _PointCount = value; NotifyPropertyChanged(_PointCount, "PointCount"); }
            }
            public ObservableCollection<int> PointData = new ObservableCollection<int>();
            public ObservableCollection<byte> AnalogBroadcastInfo = new ObservableCollection<byte>();
            public event PropertyChangedEventHandler PropertyChanged;
            /// <summary>
            /// The event is raised with the value, not this instance, as sender. Listeners get the
            /// changed value and the property name.
            /// </summary>
            protected virtual void NotifyPropertyChanged(object porperty, string propertyName)
            {
                if (PropertyChanged != null)
                {
                    this.PropertyChanged(porperty, new PropertyChangedEventArgs(propertyName));
                }
            }
        }
        /// <summary>
        /// Panel helper used for the LED brightness, standby and sleep group settings of WithLed
        /// devices. SetmyAdditionalNormalPanle copies this device's identity into it before each
        /// use. Its changes reach this object only after SetDryContactAdditionalDevoceNotify has
        /// run.
        /// </summary>
        public NormalPanle myAdditionalNormalPanle = new NormalPanle();

        /// <summary>
        /// Attaches a collection handler to each list. Item handlers are attached only from Add
        /// events, so only items that arrive through Add have their changes forwarded.
        /// </summary>
        public DryContact()
        {
            myAntiDemolition.CollectionChanged += myAntiDemolition_CollectionChanged;
            myDryContactKey.CollectionChanged += myDryContactKey_CollectionChanged;
            mySensorSecuritySetting.CollectionChanged += mySensorSecuritySetting_CollectionChanged;
            myTemperatureSensor.CollectionChanged += myTemperatureSensor_CollectionChanged;
            IOModuleOutputType.CollectionChanged += IOModuleOutputType_CollectionChanged;
            IOModuleRestoreStatus.CollectionChanged += IOModuleRestoreStatus_CollectionChanged;
            myInputRange.CollectionChanged += myInputRange_CollectionChanged;
            // Items in the dimmer list are forwarded under the myLightDimmerList_ prefix.
            myLightDimmerList.CollectionChanged += myLightRelayList_CollectionChanged;
            myCurtainChannel.CollectionChanged += MyCurtainChan_CollectionChanged;
        }

        /// <summary>
        /// Curtain channels added to the list have their three-argument change event forwarded
        /// under a myCurtainChannel_ prefix.
        /// </summary>
        private void MyCurtainChan_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (object d in e.NewItems)
                {
                    if (d != null && d is CurtainChannel)
                    {
                        (d as CurtainChannel).PropertyChanged += DryContactCurtain_PropertyChanged;
                    }
                }
            }
            // Any collection change raises a whole-object notification with an empty property
            // name. Only items added here get per-item forwarding, and removed items are not
            // unsubscribed.
            NotifyPropertyChanged(this, "");
        }

        private void DryContactCurtain_PropertyChanged(object obj, object propervalue, string propertyname)
        {
            NotifyPropertyChanged(obj, propervalue, "myCurtainChannel_" + propertyname);
        }

        /// <summary>
        /// Must be called before changes inside myAdditionalNormalPanle are forwarded, because the
        /// constructor does not attach this handler.
        /// </summary>
        public void SetDryContactAdditionalDevoceNotify()
        {
            // Removing the handler before adding it keeps repeated calls from subscribing more
            // than once.
            myAdditionalNormalPanle.PropertyChanged -= MyAdditionalNormalPanle_PropertyChanged;
            myAdditionalNormalPanle.PropertyChanged += MyAdditionalNormalPanle_PropertyChanged;
        }

        /// <summary>
        /// Panel changes are forwarded with all four values and a myAdditionalNormalPanle_ prefix.
        /// </summary>
        private void MyAdditionalNormalPanle_PropertyChanged(DeviceBasic objDev, object objFunction, object objProperty, string propertyname)
        {
            NotifyPropertyChanged(objDev, objFunction, objProperty, "myAdditionalNormalPanle_" + propertyname);
            // A whole-object notification with a null source follows every panel change.
            NotifyPropertyChanged(null, "");
        }

        /// <summary>
        /// Same pattern as the curtain list. Add events attach the item handler, and every
        /// collection change raises an empty-named notification on this object.
        /// </summary>
        private void myLightRelayList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (object d in e.NewItems)
                {
                    if (d != null && d is LightBasic)
                    {
                        (d as LightBasic).PropertyChanged += myLightRelayList_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// The item's sender is forwarded as the value. The item's own value argument is not passed
        /// on.
        /// </summary>
        private void myLightRelayList_PropertyChanged(object sender, object property, string propertyname)
        {
            NotifyPropertyChanged(sender, "myLightDimmerList_" + propertyname);
        }

        private void myInputRange_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (object d in e.NewItems)
                {
                    if (d != null && d is InputRange)
                    {
                        (d as InputRange).PropertyChanged += myInputRange_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Input ranges use the standard PropertyChangedEventHandler, so the forwarded suffix comes
        /// from e.PropertyName.
        /// </summary>
        private void myInputRange_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "myInputRange_" + e.PropertyName);
        }

        private void IOModuleRestoreStatus_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only element replacement notifies. Filling the list with Add does not.
            if (e.Action == NotifyCollectionChangedAction.Replace)
            {
                NotifyPropertyChanged(IOModuleRestoreStatus, "IOModuleRestoreStatus");
            }
        }

        /// <summary>
        /// Same Replace-only rule as IOModuleRestoreStatus above.
        /// </summary>
        private void IOModuleOutputType_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Replace)
            {
                NotifyPropertyChanged(IOModuleOutputType, "IOModuleOutputType");
            }
        }

        private void myTemperatureSensor_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (object d in e.NewItems)
                {
                    if (d != null && d is TemperatureSensor)
                    {
                        (d as TemperatureSensor).PropertyChanged += myTemperatureSensor_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Temperature sensors use the standard event, so e.PropertyName supplies the suffix after
        /// myTemperatureSensor_.
        /// </summary>
        private void myTemperatureSensor_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "myTemperatureSensor_" + e.PropertyName);
        }

        private void mySensorSecuritySetting_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (object d in e.NewItems)
                {
                    if (d != null && d is PanelAC.SensorInfo)
                    {
                        (d as PanelAC.SensorInfo).PropertyChanged += mySensorSecuritySetting_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Security sensors forward e.PropertyName under the mySensorSecuritySetting_ prefix, with
        /// the sensor as the value.
        /// </summary>
        private void mySensorSecuritySetting_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "mySensorSecuritySetting_" + e.PropertyName);
        }

        private void myDryContactKey_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (object d in e.NewItems)
                {
                    if (d != null && d is DryContactKey)
                    {
                        (d as DryContactKey).PropertyChanged += myDryContactKey_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Key changes carry both the sender and the value, and are forwarded under a
        /// myDryContactKey_ prefix.
        /// </summary>
        private void myDryContactKey_PropertyChanged(object sender, object property, string propetyname)
        {
            NotifyPropertyChanged(sender, property, "myDryContactKey_" + propetyname);
        }

        /// <summary>
        /// Tamper entries are subscribed through DryContact_PropertyChanged, the three-argument
        /// handler below.
        /// </summary>
        private void myAntiDemolition_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (object d in e.NewItems)
                {
                    if (d != null && d is AntiDemolition)
                    {
                        (d as AntiDemolition).PropertyChanged += DryContact_PropertyChanged;
                    }
                }
            }
            NotifyPropertyChanged(this, "");
        }

        /// <summary>
        /// Tamper item changes are forwarded with a "myAntiDemolition_" prefix.
        /// </summary>
        private void DryContact_PropertyChanged(object objDev, object objProperty, string propertyname)
        {
            NotifyPropertyChanged(objDev, objProperty, "myAntiDemolition_" + propertyname);
        }

        private void myAntiDemolition_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, "myAntiDemolition_" + e.PropertyName);
        }

        /// <summary>
        /// bytProect is the progress base. The method returns false on the first failed bus
        /// exchange and leaves the earlier values already applied.
        /// </summary>
        public bool ReadChannelInfo(byte bytProect = 0)
        {
            // Reused for every request. After each successful send, the reply is read by offset
            // from the same variable, which the call hands back through its ref argument.
            byte[] byttmp = null;
            // LoopIDs run from 1 to intMaxValue. A key is found or created for each LoopID before
            // anything is sent for it.
            for (byte byt = 1; byt <= intMaxValue; byt++)
            {
                DryContactKey dck = null;
                // An existing key with this LoopID is reused, so repeated reads update the same
                // objects instead of duplicating them.
                if ((myDryContactKey.Count > 0) && (myDryContactKey.Where(p => p.LoopID == byt).Count() > 0))
                {
                    dck = myDryContactKey.Where(p => p.LoopID == byt).FirstOrDefault();
                }
                else
                {
                    // A new key carries this device's GUID and the project's GUID, and takes the
                    // LoopID of the current pass.
                    dck = new DryContactKey(DeviceGuid, ProjectGuid);
                    dck.LoopID = byt;
                    myDryContactKey.Add(dck);
                }
                // Keys for disabled third-party panels are still created and added above, so the
                // list stays complete. Only the bus traffic for them is skipped.
                if(!CheckHotelHostThridPartPanelDryContactEnable(dck))
                {
                    continue;
                }

                // Two-byte request. The first byte is the 0-based channel, so LoopID 5 goes out as
                // 4. The second byte is set below.
                byttmp = new byte[2];
                // Send Channel Loop ID
                byttmp[0] = (byte)(byt - 1);
                byttmp[1] = 0x00;
                // First-generation hotel host modules need 0x01 in the second request byte.
                // Generation-two hosts and plain modules send 0x00.
                if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType) && !HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                    byttmp[1] = 0x01;

                // The channel byte is also passed as the last argument of the send. The wireless
                // argument follows CsConst.minAllWirelessDeviceType, as in most sends in this
                // class.
                if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadDryContactName, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, byttmp[0]))
                {
                    byte[] byttmpOut = new byte[20];
                    for (int i = 0; i < 20; i++)
                    {
                        // The channel name is the 20 bytes starting at reply offset 28.
                        byttmpOut[i] = byttmp[28 + i];
                    }
                    // Byte2String decodes the 20 name bytes, and Trim drops the surrounding
                    // whitespace.
                    dck.Name = CommonFunction.Byte2String(byttmpOut).Trim();
                    // Only generation-two hosts return the input/output type in the name reply, at
                    // offset 48.
                    if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                        dck.InputOutputType = byttmp[48];

                    byttmpOut = null;
                    // The key now matches the device, so its name is no longer dirty.
                    dck.isSaveName = false;
                    // The wait follows each successful exchange and comes before the next request.
                    CommonFunction.TimeBetwnNext(DelayTime, this);
                }
                else return false;
                // Progress moves through bytProect to bytProect+10 across the channel loop. For
                // example, channel 5 of 10 reports bytProect+5.
                OnProcess(bytProect + (byt) * 10 / intMaxValue);
            }

            // Modes are read next because the per-key delay loop below uses each key's Mode to
            // decide which delays to read.
            if (!ReadDryContactMode()) return false;

            // Steps 11 to 15 follow the channel loop, which ends at bytProect+10. Each successful
            // device-wide read adds one step.
            OnProcess(bytProect + 11);
            if (!ReadDryContactEnable()) return false;
            OnProcess(bytProect + 12);
            if (!ReadDryContactControlEnable()) return false;
            OnProcess(bytProect + 13);
            if (!ReadDryContactDimmingWays()) return false;
            OnProcess(bytProect + 14);
            if (!ReadDryContactDimmingMemoryEnable()) return false;
            OnProcess(bytProect + 15);
            // Covers every key in the list, including keys whose name read was skipped for a
            // disabled third-party panel.
            for (byte byt = 0; byt < myDryContactKey.Count; byt++)
            {
                DryContactKey dckbyt = myDryContactKey[byt];
                // Delays are read for modes 0, 9, 11 and 12. The save loop writes them only for 0,
                // 11 and 12.
                byte[] bytes = new byte[] { 0, 9, 11, 12 }; // relay, latch, interlock, interlock with lighting
                // Keys in any other mode have no delay read and go straight to their function type
                // read.
                if (bytes.Contains(dckbyt.Mode))     // 单一开关模式
                {
                    // The IO-module list uses a one-byte request and a reply offset one lower than
                    // other devices.
                    if (DryContactDeviceType.MS04IOModuleDeviceTypeList116.Contains(DeviceType))//IO模块只需操作INTERLOCK模式下的开关时间
                    {
                        // One-byte request carrying only the 0-based channel.
                        byttmp = new byte[] { (byte)(dckbyt.LoopID - 1) };
                        if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadDryContactOnOffDelay, SubnetID, DeviceID, false,
                            true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            // The delay is big-endian over two reply bytes. For example, 0x01,0x2C
                            // gives 300.
                            dckbyt.Delay = byttmp[27] * 256 + byttmp[28];
                            dckbyt.isSaveONDelay = false;
                            CommonFunction.TimeBetwnNext(DelayTime, this);
                        }
                        else return false;
                    }
                    else // 非IO模块
                    {
                        // Second request byte 0x01 selects the ON delay and 0x00 selects the OFF
                        // delay.
                        byttmp = new byte[] { (byte)(dckbyt.LoopID - 1), 0x01 };
                        if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadDryContactOnOffDelay, SubnetID, DeviceID, false,
                            true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            // Reply offsets 28 and 29 hold the ON delay, big-endian, one byte
                            // later than in the IO module reply.
                            dckbyt.Delay = byttmp[28] * 256 + byttmp[29];
                            dckbyt.isSaveONDelay = false;
                            CommonFunction.TimeBetwnNext(DelayTime, this);
                        }
                        else return false;
                        // Only modes 0 and 9 have a separate OFF delay.
                        if ((dckbyt.Mode == 0) || (dckbyt.Mode == 9))
                        {
                            byttmp = new byte[] { (byte)(dckbyt.LoopID - 1), 0x00 };
                            if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadDryContactOnOffDelay, SubnetID, DeviceID, false,
                                true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                            {
                                // Offsets 28 and 29 again, now holding the OFF delay for the same
                                // channel.
                                dckbyt.OFFDelay = byttmp[28] * 256 + byttmp[29];
                                dckbyt.isSaveOFFDelay = false;
                                CommonFunction.TimeBetwnNext(DelayTime, this);
                            }
                            else return false;
                        }
                    }
                }
                // Called for every key whatever its mode. Its result is not checked.
                ReadDryContactKeyType(dckbyt);
            }
            OnProcess(bytProect + 16);

            // Output/input type and level settings exist only on these device lists, and never on
            // generation-two hosts.
            if (DryContactDeviceType.MS04DryContactWithOutputInput.Contains(DeviceType) || HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
            {
                if (!HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    // The type is read first and then the maximum level. Any failed read ends the
                    // whole channel read with false.
                    if (!ReadDryContactOutputInputType()) return false;
                    if (!ReadDryContactMaxOutputInputLevel()) return false;
                    if (!DryContactDeviceType.MS04DryContactMS38DryTypeSpecial.Contains(DeviceType))
                    {
                        // Hotel hosts outside the brightness-with-range list return true here.
                        // This skips the minimum level read and the final progress step.
                        if (((this as HotelHost) != null) && !HotelHostDeviceTypeList.HotelHostDryOutBrightnessWithRange.Contains(DeviceType))
                            return true;
                        if (!ReadDryContactMimOutputInputLevel()) return false;
                    }
                }
            }

            // Reached by every successful path except the early return for hotel hosts above.
            OnProcess(bytProect + 17);
            byttmp = null;
            return true;
        }

        /// <summary>
        /// Names are written first, then modes, enables, dimming, alarm reverse, delays and types,
        /// and finally the output/input levels.
        /// </summary>
        public bool SaveChannelInfo(DeviceReadPageDefine PageIndex, byte bytProcess = 10)
        {
            // Reused frame variable. Each write below builds a new array.
            byte[] byttmp = null;
            // Names are written for every key in list order, with no third-party panel check.
            for (byte index = 0; index < myDryContactKey.Count; index++)
            {
                DryContactKey buf = myDryContactKey[index];
                // PageIndex 0 (all info) forces every value to be written, whatever its dirty
                // flag. The same rule applies to every save below.
                if ((PageIndex == 0) || (buf.isSaveName))
                {
                    // A 22-byte frame: the 0-based channel, the second request byte, then 20 name
                    // bytes.
                    byttmp = new byte[22];
                    // Generation-two hosts take a 23-byte name frame with the input/output type
                    // appended. A type of 0 is replaced by 1 before sending, and the model is
                    // changed too.
                    if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                    {
                        byttmp = new byte[23];
                        if (buf.InputOutputType == 0)
                        {
                            buf.InputOutputType = 1;
                        }
                        byttmp[22] = buf.InputOutputType;
                    }
                    // The channel is sent 0-based, as in the name read, so LoopID 1 goes out as 0.
                    byttmp[0] = (byte)(buf.LoopID - 1);
                    // Same second-byte rule as the name read. First-generation hotel host modules
                    // get 0x01, and all others keep the default 0.
                    if (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType) && !HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                        byttmp[1] = 0x01;
                    // StringToByte converts the name, and the resulting length decides between a
                    // full copy and a 20-byte cut.
                    byte[] bytNewBuf = CommonFunction.StringToByte(buf.Name);
                    // Names are truncated to 20 bytes. Shorter names leave the remaining bytes
                    // zero.
                    if (bytNewBuf.Length <= 20)
                        bytNewBuf.CopyTo(byttmp, 2);
                    else
                        Array.Copy(bytNewBuf, 0, byttmp, 2, 20);
                    // The 0-based channel is passed again as the last send argument, as in the
                    // read.
                    if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ModifyDryContactName, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, byttmp[0]))
                    {
                        buf.isSaveName = false;
                        // Writes wait five times DelayTime between frames, while reads wait one
                        // DelayTime.
                        CommonFunction.TimeBetwnNext(DelayTime * 5, this);
                    }
                    else return false;
                }

            }
            // The mode write comes right after the names and before the enables. A failure stops
            // before any enable is written.
            if ((PageIndex == 0) || (isSaveDryContactMode))
            {
                if (!SaveDryContactMode()) return false;
            }
            // Steps bytProcess+1 to bytProcess+5 mark the five device-wide saves. With the default
            // base of 10, they report 11 to 15.
            OnProcess(bytProcess + 1);
            if ((PageIndex == 0) || (isSaveDryContactEnable)) if (!SaveDryContactEnable()) return false;
            OnProcess(bytProcess + 2);
            if ((PageIndex == 0) || (isSaveDryContactControlEnable)) if (!SaveDryContactControlEnable()) return false;
            OnProcess(bytProcess + 3);
            if ((PageIndex == 0) || (isSaveDryContactDimmingWays)) if (!SaveDryContactDimmingWays()) return false;
            OnProcess(bytProcess + 4);
            if ((PageIndex == 0) || (isSaveDryContactDimmingMemoryEnable)) if (!SaveDryContactDimmingMemoryEnable()) return false;
            OnProcess(bytProcess + 5);
            // The alarm reverse save always runs and checks PageIndex and its own flag internally.
            if (!SaveDryContactAlarmReverse(PageIndex)) return false;

            // Second pass over the keys. For each key in list order, the delays are written and
            // then the function type.
            for (byte index = 0; index < myDryContactKey.Count; index++)
            {
                DryContactKey dckbyt = myDryContactKey[index];
                byte[] bytes = new byte[] { 0, 11, 12 }; // relay, interlock, interlock with lighting
                if (bytes.Contains(dckbyt.Mode))     // 单一开关模式
                {
                    if (DryContactDeviceType.MS04IOModuleDeviceTypeList116.Contains(DeviceType))//IO模块只需操作INTERLOCK模式下的开关时间
                    {
                        // IO modules send a three-byte frame with no ON/OFF selector: the channel,
                        // then the delay's high and low bytes.
                        if ((PageIndex == 0) || (dckbyt.isSaveONDelay))
                        {
                            // A delay is split into high and low bytes. For example, 300 becomes 1
                            // and 44. Values above 65535 lose their high bits in the byte cast.
                            byttmp = new byte[] { (byte)(dckbyt.LoopID - 1), (byte)(dckbyt.Delay / 256), (byte)(dckbyt.Delay % 256) };
                            if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteDryContactOnOffDelay, SubnetID, DeviceID, false,
                                true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                            {
                                dckbyt.isSaveONDelay = false;
                                CommonFunction.TimeBetwnNext(DelayTime * 5, this);
                            }
                            else return false;
                        }
                    }
                    else // 非IO模块
                    {
                        if ((PageIndex == 0) || (dckbyt.isSaveONDelay))
                        {
                            // Four-byte frame, where 0x01 selects the ON delay as in the read.
                            // LoopID 3 with a delay of 300 sends 2,1,1,44.
                            byttmp = new byte[] { (byte)(dckbyt.LoopID - 1), 0x01, (byte)(dckbyt.Delay / 256), (byte)(dckbyt.Delay % 256) };
                            if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteDryContactOnOffDelay, SubnetID, DeviceID, false,
                                true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                            {
                                dckbyt.isSaveONDelay = false;
                                CommonFunction.TimeBetwnNext(DelayTime * 5, this);
                            }
                            else return false;
                        }
                        if ((dckbyt.Mode == 0) || (dckbyt.Mode == 9))
                        {
                            if ((PageIndex == 0) || (dckbyt.isSaveOFFDelay))
                            {
                                // Same layout with 0x00, which selects the OFF delay.
                                byttmp = new byte[] { (byte)(dckbyt.LoopID - 1), 0x00, (byte)(dckbyt.OFFDelay / 256), (byte)(dckbyt.OFFDelay % 256) };
                                if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteDryContactOnOffDelay, SubnetID, DeviceID, false,
                                    true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                                {
                                    dckbyt.isSaveOFFDelay = false;
                                    CommonFunction.TimeBetwnNext(DelayTime * 5, this);
                                }
                                else return false;
                            }
                        }
                    }
                }
                // Failures saving the function type are not propagated, because that method always
                // returns true.
                SaveDryConatcKeyType(PageIndex, dckbyt);
            }
            OnProcess(bytProcess + 6);

            // Same device conditions as the read path. Generation-two hosts are excluded one level
            // down.
            if (DryContactDeviceType.MS04DryContactWithOutputInput.Contains(DeviceType) || HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
            {
                if (!HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    // The type and the maximum level each have their own dirty flag, so either can
                    // be written alone on a partial save.
                    if ((PageIndex == 0) || (isSaveOutputInputType))
                    {
                        if (!SaveDryContactOutputInputType()) return false;
                    }
                    if ((PageIndex == 0) || (isSaveOutputInputMaxLevel))
                    {
                        if (!SaveDryContactMaxOutputInputLevel()) return false;
                    }

                    // Unlike the read path, saving the minimum level is also skipped for all hotel
                    // host modules.
                    if (!DryContactDeviceType.MS04DryContactMS38DryTypeSpecial.Contains(DeviceType) && !HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType))
                    {
                        if ((PageIndex == 0) || (isSaveOutputInputMinLevel)) if (!SaveDryContactMimOutputInputLevel()) return false;
                    }
                }
            }
            // Reached by every successful path, after the level writes or their skip.
            OnProcess(bytProcess + 7);
            byttmp = null;
            return true;
        }

        /// <summary>
        /// DryContactKeyTmp在第三方面板的处理
        /// </summary>
        /// <param name="DryContactKeyTmp"></param>
        /// <returns>返回是否要对该干接点进行处理</returns>
        public bool CheckHotelHostThridPartPanelDryContactEnable(DryContactKey DryContactKeyTmp)
        {
            // The first third-party channel number depends on the host family: 52 for the
            // 51-contact generation-two hosts, 17 for the mini RCU, and 49 otherwise.
            int iCount = 49;
            // The threshold matters only for generation-two hosts, which are tested below. For any
            // other device the method reaches the final true.
            if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoWith51DrycontactDeviceTypeLists.Contains(DeviceType))
            {
                iCount = 52;
            }
            else if (HotelHostDeviceTypeList.RENVETOHotelHostMiniRCUDeviceTypeList.Contains(DeviceType))
            {
                iCount = 17;
            }

            if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType) && DryContactKeyTmp.LoopID >= iCount)
            {
                // Channels at or beyond iCount belong to third-party panels in groups of 8. With
                // iCount 49, LoopID 57 gives (57-49)/8+1 = 2, so panel ID 2 decides whether the
                // channel is handled.
                if(this as HotelHost != null && (this as HotelHost).myHotelHosteThirdPartPanel.Where(p => p.ID == ((DryContactKeyTmp.LoopID - iCount) / 8 + 1)).Count() > 0)//是否是和核心主机连接的第三方面板
                {
                    // The same panel lookup is repeated to fetch the entry that the check above
                    // found.
                    HotelHost.HotelHosteThirdPartPanel htp = (this as HotelHost).myHotelHosteThirdPartPanel.Where(p => p.ID == ((DryContactKeyTmp.LoopID - iCount) / 8 + 1)).FirstOrDefault();
                    // Only an existing panel entry whose Enable is not 1 suppresses the channel. A
                    // LoopID with no matching panel entry is still processed.
                    if (htp.Enable != 1)//是否启用
                    {
                        return false;
                    }
                }
            }
            // Keys of non-generation-two devices and keys below iCount are always handled.
            return true;
        }
        
        public bool ReadDryContactKeyType(DryContactKey DryContactKeyTmp)
        {
            // A failed read is ignored and the method still returns true, so callers cannot detect
            // it.
            if (DryContactDeviceType.MS04DryContactWithFunctionID.Contains(DeviceType))
            {
                // The function ID request carries LoopID itself, not LoopID-1 as the other channel
                // requests do.
                byte[] bytes = new byte[] { Convert.ToByte(DryContactKeyTmp.LoopID) };
                // LoopID is also passed as the last send argument.
                if (HDLUDP.AddBufToSndList(ref bytes, (int)OperationCode.ReadDryContactFunctionId, SubnetID, DeviceID, false, true,
                                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bytes[0]))
                {
                    // The function type is big-endian at reply offsets 26 and 27 and is cast
                    // directly to the enum.
                    int intType = bytes[26] * 256 + bytes[27];
                    // Casting an int to an enum does not check it, so a value with no matching
                    // FunctionList member is stored as it is.
                    DryContactKeyTmp.Type = (CommonEnum.FunctionList)(intType);
                    // Only a successful read clears the type's dirty flag. After a failed read,
                    // the key's old type and flag stay in place.
                    DryContactKeyTmp.isSaveType = false;
                    CommonFunction.TimeBetwnNext(DelayTime, this);
                }
            }
            return true;
        }
        /// <summary>
        /// Writes the function type for MS04DryContactWithFunctionID devices when PageIndex is 0 or
        /// the type is dirty. A failed send leaves the flag set, and the method still returns true.
        /// </summary>
        public bool SaveDryConatcKeyType(DeviceBasic.DeviceReadPageDefine PageIndex, DryContactKey DryContactKeyTmp)
        {
            if (DryContactDeviceType.MS04DryContactWithFunctionID.Contains(DeviceType))
            {
                if ((PageIndex == 0) || (DryContactKeyTmp.isSaveType))
                {
                    int intType = (int)DryContactKeyTmp.Type;
                    // LoopID is sent as it is, followed by the type big-endian. For example, type
                    // 300 on LoopID 4 goes out as 4,1,44.
                    byte[] bytes = new byte[] { (byte)DryContactKeyTmp.LoopID, (byte)(intType / 256), (byte)(intType % 256) };
                    if (HDLUDP.AddBufToSndList(ref bytes, (int)OperationCode.WriteDryContactFunctionId, SubnetID, DeviceID, false, true,
                                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        DryContactKeyTmp.isSaveType = false;
                        CommonFunction.TimeBetwnNext(DelayTime * 5, this);
                    }

                }
            }
            return true;
        }
        public bool ReadDryContactOutputInputType()
        {
            // No request bytes are prepared here. After a successful send, the reply is read from
            // the same variable.
            byte[] byttmp = null;
            if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadDryContactOutputInputType, SubnetID, DeviceID, false, true,
                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                // One type byte per key, starting at reply offset 25.
                int cout = myDryContactKey.Count;
                // Devices with 120 channels deliver them in two frames of 60. This first frame
                // fills channels 0 to 59.
                if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType)) cout = 60;
                // For example, key index 3 takes reply byte 28.
                for (byte byt = 0; byt < cout; byt++)
                {
                    // Indexing assumes the reply holds at least cout bytes from offset 25 and the
                    // list holds at least cout keys.
                    myDryContactKey[byt].InputOutputType = byttmp[25 + byt];
                }
                isSaveOutputInputType = false;
                CommonFunction.TimeBetwnNext(DelayTime, this);
            }
            else return false;

            // The second frame is requested only for the 120-channel list.
            if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType))
            {
                byttmp = new byte[1];
                // The second-half request is tagged with 241 as its only byte, and the reply fills
                // keys 60 and up.
                byttmp[0] = 241;
                if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadDryContactOutputInputType, SubnetID, DeviceID, false, true,
                                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    for (byte byt = 60; byt < myDryContactKey.Count; byt++)
                    {
                        // Key 75 takes reply byte 25+15 = 40.
                        myDryContactKey[byt].InputOutputType = byttmp[25 + byt - 60];
                    }
                    isSaveOutputInputType = false;
                    CommonFunction.TimeBetwnNext(DelayTime, this);
                }
                else return false;
            }
            return true;
        }
        public bool SaveDryContactOutputInputType()
        {
            // The frame is one byte per key, in list order.
            byte[] byttmp = new byte[myDryContactKey.Count];
            if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType))
            {
                // For 120-channel devices the frame is rebuilt at 60 bytes, and the code requires
                // at least 120 keys. The second frame carries 241 followed by keys 60 to 119.
                byttmp = new byte[60];
                for (byte byt = 0; byt < 60; byt++)
                {
                    // Keys 0 to 59 fill the first frame, which has no tag byte.
                    byttmp[byt] = myDryContactKey[byt].InputOutputType;
                }
                if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteDryContactOutputInputType, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveOutputInputType = false;
                    CommonFunction.TimeBetwnNext(DelayTime, this);
                }
                else return false;

                byttmp = new byte[61];
                byttmp[0] = 241;
                for (byte byt = 60; byt < 120; byt++)
                {
                    // Key 60 lands in slot 1 after the 241 tag, and key 119 in slot 60.
                    byttmp[byt - 60 + 1] = myDryContactKey[byt].InputOutputType;
                }
                if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteDryContactOutputInputType, SubnetID, DeviceID, false, true,
                                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveOutputInputType = false;
                    CommonFunction.TimeBetwnNext(DelayTime, this);
                }
                else return false;
            }
            else
            {
                // Other devices send one frame of Count bytes in list order.
                for (byte byt = 0; byt < myDryContactKey.Count; byt++)
                {
                    byttmp[byt] = myDryContactKey[byt].InputOutputType;
                }
                if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteDryContactOutputInputType, SubnetID, DeviceID, false, true,
                                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveOutputInputType = false;
                    CommonFunction.TimeBetwnNext(DelayTime, this);
                }
                else return false;
            }
            return true;
        }
        /// <summary>
        /// Same layout as the type read. A first frame of up to 60 values comes from offset 25 and,
        /// for 120-channel hosts, a 241-tagged second frame follows. Default-config reads store 100
        /// everywhere.
        /// </summary>
        public bool ReadDryContactMaxOutputInputLevel()
        {
            byte[] byttmp = null;
            if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadDryContactMaxOutputInputLevel, SubnetID, DeviceID, false, true,
                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                int count = myDryContactKey.Count;
                if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType)) count = 60;
                for (byte byt = 0; byt < count; byt++)
                {
                    // When reading defaults, every max level is forced to 100 instead of taking
                    // the reply.
                    if (isReadDefaultConfig)
                        myDryContactKey[byt].MaxOutputInputLevel = 100;
                    else
                        myDryContactKey[byt].MaxOutputInputLevel = byttmp[25 + byt];
                }
                // Cleared after the first frame even when a second frame follows.
                isSaveOutputInputMaxLevel = false;
                CommonFunction.TimeBetwnNext(DelayTime, this);
            }
            else return false;

            if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType))
            {
                byttmp = new byte[1];
                byttmp[0] = 241;
                if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadDryContactMaxOutputInputLevel, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    for (byte byt = 60; byt < myDryContactKey.Count; byt++)
                    {
                        if (isReadDefaultConfig)
                            myDryContactKey[byt].MaxOutputInputLevel = 100;
                        else
                            myDryContactKey[byt].MaxOutputInputLevel = byttmp[25 + byt - 60];
                    }
                    isSaveOutputInputMaxLevel = false;
                    CommonFunction.TimeBetwnNext(DelayTime, this);
                }
                else return false;
            }
            return true;
        }
        /// <summary>
        /// Mirrors SaveDryContactOutputInputType, sending MaxOutputInputLevel in place of
        /// InputOutputType, with the same 60-byte and 241-tagged 61-byte frames for 120-channel
        /// hosts.
        /// </summary>
        public bool SaveDryContactMaxOutputInputLevel()
        {
            byte[] byttmp = new byte[myDryContactKey.Count];
            if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType))
            {
                byttmp = new byte[60];
                for (byte byt = 0; byt < 60; byt++)
                {
                    byttmp[byt] = myDryContactKey[byt].MaxOutputInputLevel;
                }
                if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteDryContactOutputInputMaxLevel, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveOutputInputMaxLevel = false;
                    CommonFunction.TimeBetwnNext(DelayTime, this);
                }
                else return false;

                // The tagged second frame carries keys 60 to 119 in slots 1 to 60.
                byttmp = new byte[61];
                byttmp[0] = 241;
                for (byte byt = 60; byt < 120; byt++)
                {
                    byttmp[byt - 60 + 1] = myDryContactKey[byt].MaxOutputInputLevel;
                }
                if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteDryContactOutputInputMaxLevel, SubnetID, DeviceID, false, true,
                                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveOutputInputMaxLevel = false;
                    CommonFunction.TimeBetwnNext(DelayTime, this);
                }
                else return false;
            }
            else
            {
                for (byte byt = 0; byt < myDryContactKey.Count; byt++)
                {
                    byttmp[byt] = myDryContactKey[byt].MaxOutputInputLevel;
                }
                if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteDryContactOutputInputMaxLevel, SubnetID, DeviceID, false, true,
                                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveOutputInputMaxLevel = false;
                    CommonFunction.TimeBetwnNext(DelayTime, this);
                }
                else return false;
            }
            return true;
        }

        /// <summary>
        /// Mirrors the maximum level read but has no default-config override, so minimum levels
        /// always come from the reply.
        /// </summary>
        public bool ReadDryContactMimOutputInputLevel()
        {
            byte[] byttmp = null;
            if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadDryContactMinOutputInputLevel, SubnetID, DeviceID, false, true,
                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
            {
                int cout = myDryContactKey.Count;
                if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType)) cout = 60;
                for (byte byt = 0; byt < cout; byt++)
                {
                    // Key index i takes reply byte 25+i, so index 10 reads byte 35.
                    myDryContactKey[byt].MinOutputInputLevel = byttmp[25 + byt];
                }
                isSaveOutputInputMinLevel = false;
                CommonFunction.TimeBetwnNext(DelayTime, this);
            }
            else return false;


            if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType))
            {
                byttmp = new byte[1];
                byttmp[0] = 241;
                if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadDryContactMinOutputInputLevel, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    for (byte byt = 60; byt < myDryContactKey.Count; byt++)
                    {
                        // In the second frame, key 60 takes reply byte 25 and key 61 takes byte
                        // 26.
                        myDryContactKey[byt].MinOutputInputLevel = byttmp[25 + byt - 60];
                    }
                    isSaveOutputInputMinLevel = false;
                    CommonFunction.TimeBetwnNext(DelayTime, this);
                }
                else return false;
            }
            return true;
        }
        /// <summary>
        /// Unlike the other save methods, this one declares its frame inside each branch.
        /// </summary>
        public bool SaveDryContactMimOutputInputLevel()
        {
            if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType))
            {
                byte[] byttmp = new byte[60];
                for (byte byt = 0; byt < 60; byt++)
                {
                    byttmp[byt] = myDryContactKey[byt].MinOutputInputLevel;
                }
                if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteDryContactOutputInputMinLevel, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveOutputInputMinLevel = false;
                    CommonFunction.TimeBetwnNext(DelayTime, this);
                }
                else return false;

                byttmp = new byte[61];
                byttmp[0] = 241;
                for (byte byt = 60; byt < 120; byt++)
                {
                    // Only this min-level save guards against fewer than 120 keys. Missing slots
                    // are sent as 0.
                    if (myDryContactKey.Count > byt)
                        byttmp[byt - 60 + 1] = myDryContactKey[byt].MinOutputInputLevel;
                }
                if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteDryContactOutputInputMinLevel, SubnetID, DeviceID, false, true,
                                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveOutputInputMinLevel = false;
                    CommonFunction.TimeBetwnNext(DelayTime, this);
                }
                else return false;
            }
            else
            {
                // One byte per key in list order.
                byte[] byttmp = new byte[myDryContactKey.Count];
                for (byte byt = 0; byt < myDryContactKey.Count; byt++)
                {
                    byttmp[byt] = myDryContactKey[byt].MinOutputInputLevel;
                }
                if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteDryContactOutputInputMinLevel, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveOutputInputMinLevel = false;
                    CommonFunction.TimeBetwnNext(DelayTime, this);
                }
                else return false;
            }
            return true;
        }
        /// <summary>
        /// Reads each key's mode. Generation-two hosts are read block by block and matched by
        /// LoopID. Other devices use one frame, or two for 120-channel hosts, indexed by list
        /// position.
        /// </summary>
        public bool ReadDryContactMode()
        {
            byte[] byttmp = null;
            if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
            {
                // Full blocks deliver 60 modes each, and only the last block is shortened.
                int endIndex = 60;
                int doorbellIndex = 165;
                if (HotelHostDeviceTypeList.RENVETOHotelHostMiniRCUDeviceTypeList.Contains(DeviceType))
                {
                    doorbellIndex = 164;
                }

                // The block indexes run from 162 up to doorbellIndex inclusive, and each block
                // carries up to 60 channels. The mini RCU variant stops one block earlier, at 164.
                for (byte bytIndex = 162; bytIndex <= doorbellIndex; bytIndex++)
                {
                    // The request is the block index alone, which is also passed as the last send
                    // argument.
                    byttmp = new byte[] { bytIndex };
                    if (bytIndex == doorbellIndex)
                    {
                        // On the last block only the remainder of Count modulo 60 is read. With
                        // 130 keys that is 10 entries. If Count is a multiple of 60, endIndex
                        // becomes 0 and the last block reply is requested but nothing is copied
                        // from it.
                        endIndex = myDryContactKey.Count % 60;
                    }

                    if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadDryContactSingleMultiMode, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, byttmp[0]))
                    {
                        for (byte bytI = 0; bytI < endIndex; bytI++)
                        {
                            // Keys are matched by LoopID, not by list position, so a missing key
                            // is skipped rather than misassigned. For example, block 163 with bytI
                            // 0 maps to LoopID (163-162)*60+0+1 = 61.
                            DryContactKey dck = myDryContactKey.Where(p => p.LoopID == ((bytIndex - 162) * 60 + bytI + 1)).FirstOrDefault();
                            if (dck != null)
                            {
                                // Block replies carry the mode bytes from offset 27, so bytI 5
                                // reads byte 32.
                                dck.Mode = byttmp[27 + bytI];
                            }
                        }
                        CommonFunction.TimeBetwnNext(DelayTime, this);
                    }
                    else return false;
                }
                // The dirty flag is cleared only after every block has been read. A failure on any
                // block returns before this line.
                isSaveDryContactMode = false;
            }
            else
            {
                // The single-frame read sends no request bytes.
                if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadDryContactSingleMultiMode, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    // For the 120-channel list, this frame fills only keys 0 to 59. The rest come
                    // from the tagged frame below.
                    int count = myDryContactKey.Count;
                    if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType)) count = 60;
                    for (byte byt = 0; byt < count; byt++)
                    {
                        // Guards the 120-channel case, where count is 60 even if the list is
                        // shorter.
                        if (myDryContactKey.Count > byt)
                        {
                            // Single-frame mode replies start at offset 26, but the 241 second
                            // frame starts at 27.
                            myDryContactKey[byt].Mode = byttmp[26 + byt];
                            // 0xFF in a mode reply is treated as unset and stored as mode 0.
                            if (myDryContactKey[byt].Mode == 0xFF)
                            {
                                myDryContactKey[byt].Mode = 0x00;
                            }
                        }
                    }
                    // Cleared after the first frame, before the optional second one is requested.
                    isSaveDryContactMode = false;
                    CommonFunction.TimeBetwnNext(DelayTime, this);
                }
                else return false;

                if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType))
                {
                    byttmp = new byte[1];
                    byttmp[0] = 241;
                    if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadDryContactSingleMultiMode, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        for (byte byt = 60; byt < myDryContactKey.Count; byt++)
                        {
                            if (myDryContactKey.Count > byt)
                            {
                                // An offset of 27 here against 26 in the first frame reflects the
                                // extra tag byte echoed in the second reply.
                                myDryContactKey[byt].Mode = byttmp[27 + byt - 60];
                                if (myDryContactKey[byt].Mode == 0xFF)
                                {
                                    myDryContactKey[byt].Mode = 0x00;
                                }
                            }
                        }
                        CommonFunction.TimeBetwnNext(DelayTime, this);
                    }
                    else return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Writes each key's mode with the same split as the read: blocks for generation-two hosts,
        /// and one or two frames for other devices.
        /// </summary>
        public bool SaveDryContactMode()
        {
            byte[] byttmp = null;
            if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
            {
                int endIndex = 60;
                int doorbellIndex = 165;
                if (HotelHostDeviceTypeList.RENVETOHotelHostMiniRCUDeviceTypeList.Contains(DeviceType))
                {
                    doorbellIndex = 164;
                }

                for (byte bytIndex = 162; bytIndex <= doorbellIndex; bytIndex++)
                {
                    if (bytIndex == doorbellIndex)
                    {
                        // The request length follows endIndex. A final block with Count%60 == 0 is
                        // sent as the block index alone, with no mode bytes.
                        endIndex = myDryContactKey.Count % 60;
                    }

                    // One byte for the block index plus endIndex modes, so a full block is 61
                    // bytes.
                    byttmp = new byte[1 + endIndex];
                    byttmp[0] = bytIndex;
                    for (byte bytI = 0; bytI < endIndex; bytI++)
                    {
                        // Keys are addressed by list position here, unlike the read side, which
                        // matches by LoopID. The list order must therefore follow LoopID for
                        // writes to land on the intended channel.
                        if (myDryContactKey.Count > (bytIndex - 162) * 60 + bytI)
                            byttmp[1 + bytI] = myDryContactKey[(bytIndex - 162) * 60 + bytI].Mode;
                    }
                    // The block index is passed again as the last send argument.
                    if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteDryContactSingleMultiMode, SubnetID, DeviceID, false, true,
                                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, byttmp[0]))
                    {
                        CommonFunction.TimeBetwnNext(DelayTime, this);
                    }
                    else return false;
                }
                // Cleared only after all blocks are sent.
                isSaveDryContactMode = false;
            }
            else
            {
                // Non-generation-two devices send Count modes, or 60 for the 120-channel list,
                // from list positions 0 upward.
                int cout = myDryContactKey.Count;
                if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType)) cout = 60;
                byttmp = new byte[cout];
                for (byte byt = 0; byt < byttmp.Length; byt++)
                {
                    byttmp[byt] = myDryContactKey[byt].Mode;
                }
                if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteDryContactSingleMultiMode, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveDryContactMode = false;
                    CommonFunction.TimeBetwnNext(DelayTime * 5, this);
                }
                else return false;

                if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType))
                {
                    byttmp = new byte[61];
                    byttmp[0] = 241;
                    for (byte byt = 1; byt < byttmp.Length; byt++)
                    {
                        // Slot byt carries key byt+59, so slot 1 is key 60. Slots past the list
                        // end stay 0.
                        if (myDryContactKey.Count > byt + 60 - 1) byttmp[byt] = myDryContactKey[byt + 60 - 1].Mode;
                    }
                    if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteDryContactSingleMultiMode, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        CommonFunction.TimeBetwnNext(DelayTime * 5, this);
                    }
                    else return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Reads each key's KeyEnable, using the same device exclusions and the same block or frame
        /// split as the mode read.
        /// </summary>
        public bool ReadDryContactEnable()
        {
            byte[] byttmp = null;
            // IO modules and devices without key/doorbell enable have no key enable setting, so
            // nothing is read or written for them.
            if (!DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType) && !DryContactDeviceType.MS04WithoutKeyDoorbellEnable.Contains(DeviceType))
            {
                if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    int endIndex = 60;
                    int doorbellIndex = 165;
                    if (HotelHostDeviceTypeList.RENVETOHotelHostMiniRCUDeviceTypeList.Contains(DeviceType))
                    {
                        doorbellIndex = 164;
                    }

                    for (byte bytIndex = 162; bytIndex <= doorbellIndex; bytIndex++)
                    {
                        byttmp = new byte[] { bytIndex };
                        if (bytIndex == doorbellIndex)
                        {
                            endIndex = myDryContactKey.Count % 60;
                        }
                        if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadDryContactControlEnble, SubnetID, DeviceID, false, true,
                                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, byttmp[0]))
                        {
                            // Generation-two enable replies hold the values from offset 26, one
                            // byte earlier than the block mode reply.
                            for (byte bytI = 0; bytI < endIndex; bytI++)
                            {
                                // For example, block 164 with bytI 2 maps to LoopID
                                // (164-162)*60+2+1 = 123.
                                DryContactKey dck = myDryContactKey.Where(p => p.LoopID == ((bytIndex - 162) * 60 + bytI + 1)).FirstOrDefault();
                                if (dck != null)
                                {
                                    // When reading defaults, every enable is set to 1 instead of
                                    // the device value.
                                    if (isReadDefaultConfig) dck.KeyEnable = 1;
                                    else dck.KeyEnable = byttmp[26 + bytI];
                                }
                            }
                            CommonFunction.TimeBetwnNext(DelayTime, this);
                        }
                        else return false;
                    }
                    isSaveDryContactEnable = false;
                }
                else
                {
                    // Single-frame enables start at reply offset 25, so key index 4 reads byte 29.
                    if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadDryContactControlEnble, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        int cout = myDryContactKey.Count;
                        if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType)) cout = 60;
                        for (byte byt = 0; byt < cout; byt++)
                        {
                            if (isReadDefaultConfig)
                                myDryContactKey[byt].KeyEnable = 1;
                            else
                                myDryContactKey[byt].KeyEnable = byttmp[25 + byt];
                        }
                        CommonFunction.TimeBetwnNext(DelayTime, this);
                        isSaveDryContactEnable = false;
                    }
                    else return false;
                    if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType))
                    {
                        byttmp = new byte[1];
                        byttmp[0] = 241;
                        if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadDryContactControlEnble, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            // Here the 241-tagged second reply starts at offset 26, one byte later
                            // than the first frame.
                            for (byte byt = 60; byt < myDryContactKey.Count; byt++)
                            {
                                if (isReadDefaultConfig)
                                    myDryContactKey[byt].KeyEnable = 1;
                                else myDryContactKey[byt].KeyEnable = byttmp[26 + byt - 60];
                            }
                            CommonFunction.TimeBetwnNext(DelayTime, this);
                            isSaveDryContactEnable = false;
                        }
                        else return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Writes KeyEnable for devices that support it. 120-channel hosts get a 60-byte frame and
        /// then a 241-tagged frame.
        /// </summary>
        public bool SaveDryContactEnable()
        {
            byte[] byttmp = null;
            if (!DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType) && !DryContactDeviceType.MS04WithoutKeyDoorbellEnable.Contains(DeviceType))
            {
                // Generation-two hosts are not written here. Their key enable goes out with
                // SaveDryContactControlEnable, which sends both flags per block.
                if (!HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    // Count bytes are sent, or 60 for the 120-channel list.
                    int cout = myDryContactKey.Count;
                    if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType)) cout = 60;
                    byttmp = new byte[cout];
                    for (byte byt = 0; byt < byttmp.Length; byt++)
                    {
                        byttmp[byt] = myDryContactKey[byt].KeyEnable;
                    }
                    if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteDryContactControlEnble, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        isSaveDryContactEnable = false;
                        CommonFunction.TimeBetwnNext(DelayTime * 5, this);
                    }
                    else return false;

                    if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType))
                    {
                        byttmp = new byte[61];
                        byttmp[0] = 241;
                        // Keys 60 and up fill slots 1 onward. Slots past the end of the list stay
                        // 0.
                        for (byte byt = 60; byt < myDryContactKey.Count; byt++)
                        {
                            if (myDryContactKey.Count > byt)
                                byttmp[byt + 1 - 60] = myDryContactKey[byt].KeyEnable;
                        }
                        if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteDryContactControlEnble, SubnetID, DeviceID, false, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            // After the second frame, the wait is a single DelayTime.
                            CommonFunction.TimeBetwnNext(DelayTime, this);
                            isSaveDryContactEnable = false;
                        }
                        else return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Reads each key's ControlEnable under the same device conditions, layout and offsets as
        /// ReadDryContactEnable, with the remote enable opcode.
        /// </summary>
        public bool ReadDryContactControlEnable()
        {
            byte[] byttmp = null;
            if (!DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType) && !DryContactDeviceType.MS04WithoutKeyDoorbellEnable.Contains(DeviceType))
            {
                if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    int endIndex = 60;
                    int doorbellIndex = 165;
                    if (HotelHostDeviceTypeList.RENVETOHotelHostMiniRCUDeviceTypeList.Contains(DeviceType))
                    {
                        doorbellIndex = 164;
                    }

                    for (byte bytIndex = 162; bytIndex <= doorbellIndex; bytIndex++)
                    {
                        byttmp = new byte[] { bytIndex };
                        if (bytIndex == doorbellIndex)
                        {
                            endIndex = myDryContactKey.Count % 60;
                        }
                        if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadDryContactRemoteEnable, SubnetID, DeviceID, false, true,
                                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, byttmp[0]))
                        {
                            for (byte bytI = 0; bytI < endIndex; bytI++)
                            {
                                DryContactKey dck = myDryContactKey.Where(p => p.LoopID == ((bytIndex - 162) * 60 + bytI + 1)).FirstOrDefault();
                                if (dck != null)
                                {
                                    // Default-config reads set 1 here too, as for the key enables.
                                    if (isReadDefaultConfig) dck.ControlEnable = 1;
                                    else dck.ControlEnable = byttmp[26 + bytI];
                                }
                            }
                            CommonFunction.TimeBetwnNext(DelayTime, this);
                        }
                        else return false;
                    }
                    isSaveDryContactControlEnable = false;
                }
                else
                {
                    if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadDryContactRemoteEnable, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        int cout = myDryContactKey.Count;
                        if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType)) cout = 60;
                        for (byte byt = 0; byt < cout; byt++)
                        {
                            if (isReadDefaultConfig)
                                myDryContactKey[byt].ControlEnable = 1;
                            else
                                myDryContactKey[byt].ControlEnable = byttmp[25 + byt];
                        }
                        CommonFunction.TimeBetwnNext(DelayTime, this);
                        isSaveDryContactControlEnable = false;
                    }
                    else return false;

                    if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType))
                    {
                        byttmp = new byte[1];
                        byttmp[0] = 241;
                        if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadDryContactRemoteEnable, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            for (byte byt = 60; byt < myDryContactKey.Count; byt++)
                            {
                                if (isReadDefaultConfig)
                                    myDryContactKey[byt].ControlEnable = 1;
                                else
                                    myDryContactKey[byt].ControlEnable = byttmp[26 + byt - 60];
                            }
                            CommonFunction.TimeBetwnNext(DelayTime, this);
                            isSaveDryContactControlEnable = false;
                        }
                        else return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Writes the remote enables. On generation-two hosts, it also writes the key enables block
        /// by block.
        /// </summary>
        public bool SaveDryContactControlEnable()
        {
            byte[] byttmp = null;
            if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
            {
                int endIndex = 60;
                int doorbellIndex = 165;
                if (HotelHostDeviceTypeList.RENVETOHotelHostMiniRCUDeviceTypeList.Contains(DeviceType))
                {
                    doorbellIndex = 164;
                }

                for (byte bytIndex = 162; bytIndex <= doorbellIndex; bytIndex++)
                {
                    if (bytIndex == doorbellIndex)
                    {
                        endIndex = myDryContactKey.Count % 60;
                    }

                    // For each block, the remote enable frame and then the key enable frame are
                    // sent. After the loop, both dirty flags are cleared.
                    byttmp = new byte[1 + endIndex];
                    byttmp[0] = bytIndex;
                    for (byte bytI = 0; bytI < endIndex; bytI++)
                    {
                        if (myDryContactKey.Count > (bytIndex - 162) * 60 + bytI)
                            byttmp[1 + bytI] = myDryContactKey[(bytIndex - 162) * 60 + bytI].ControlEnable;
                    }
                    // The remote enable frame is sent without the extra block argument that the
                    // key enable frame below passes.
                    if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteDryContactRemoteEnable, SubnetID, DeviceID, false, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        CommonFunction.TimeBetwnNext(DelayTime * 5, this);
                    }
                    else return false;

                    // Same block layout as the frame above, now carrying KeyEnable.
                    byttmp = new byte[1 + endIndex];
                    byttmp[0] = bytIndex;
                    for (byte bytI = 0; bytI < endIndex; bytI++)
                    {
                        if (myDryContactKey.Count > (bytIndex - 162) * 60 + bytI)
                            byttmp[1 + bytI] = myDryContactKey[(bytIndex - 162) * 60 + bytI].KeyEnable;
                    }
                    if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteDryContactControlEnble, SubnetID, DeviceID, false, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, byttmp[0]))
                    {
                        CommonFunction.TimeBetwnNext(DelayTime * 5, this);
                    }
                    else return false;
                }
                // Both flags are cleared once all blocks have been sent.
                isSaveDryContactEnable = false;
                isSaveDryContactControlEnable = false;
            }
            else
            {
                int cout = myDryContactKey.Count;
                if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType)) cout = 60;
                byttmp = new byte[cout];
                for (byte byt = 0; byt < byttmp.Length; byt++)
                {
                    byttmp[byt] = myDryContactKey[byt].ControlEnable;
                }
                // The frame is built before this check, but it is only sent for devices that
                // support control enable.
                if (!DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType) && !DryContactDeviceType.MS04WithoutKeyDoorbellEnable.Contains(DeviceType))
                {
                    if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteDryContactRemoteEnable, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        isSaveDryContactControlEnable = false;
                        CommonFunction.TimeBetwnNext(DelayTime * 5, this);
                    }
                    else return false;

                    if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType))
                    {
                        byttmp = new byte[61];
                        byttmp[0] = 241;
                        for (byte byt = 60; byt < myDryContactKey.Count; byt++)
                        {
                            if (myDryContactKey.Count > byt)
                                byttmp[byt + 1 - 60] = myDryContactKey[byt].ControlEnable;
                        }
                        if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteDryContactRemoteEnable, SubnetID, DeviceID, false, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            CommonFunction.TimeBetwnNext(DelayTime * 5, this);
                            isSaveDryContactControlEnable = false;
                        }
                        else return false;
                    }
                }


            }
            return true;
        }
        /// <summary>
        /// Reads each key's dimming way. Both IO module lists are skipped, and the block or frame
        /// split follows the mode read.
        /// </summary>
        public bool ReadDryContactDimmingWays()
        {
            byte[] byttmp = null;
            // IO modules have no dimming way setting.
            if (!DryContactDeviceType.MS04IOModuleDeviceTypeList116.Contains(DeviceType) && !DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType))
            {
                if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    int endIndex = 60;
                    int doorbellIndex = 165;
                    if (HotelHostDeviceTypeList.RENVETOHotelHostMiniRCUDeviceTypeList.Contains(DeviceType))
                    {
                        doorbellIndex = 164;
                    }

                    for (byte bytIndex = 162; bytIndex <= doorbellIndex; bytIndex++)
                    {
                        byttmp = new byte[] { bytIndex };
                        if (bytIndex == doorbellIndex)
                        {
                            endIndex = myDryContactKey.Count % 60;
                        }
                        if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadDryContactDimmingWay, SubnetID, DeviceID, false, true,
                                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, byttmp[0]))
                        {
                            for (byte bytI = 0; bytI < endIndex; bytI++)
                            {
                                DryContactKey dck = myDryContactKey.Where(p => p.LoopID == ((bytIndex - 162) * 60 + bytI + 1)).FirstOrDefault();
                                if (dck != null)
                                {
                                    // The generation-two dimming way reply starts at offset 27.
                                    // The plain single-frame reply starts at 26.
                                    if (isReadDefaultConfig) dck.DryContactDimmingWays = 1;
                                    else dck.DryContactDimmingWays = byttmp[27 + bytI];
                                }
                            }
                            CommonFunction.TimeBetwnNext(DelayTime, this);
                        }
                        else return false;
                    }
                    isSaveDryContactDimmingWays = false;
                }
                else
                {

                    if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadDryContactDimmingWay, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        int cout = myDryContactKey.Count;
                        if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType)) cout = 60;
                        // Single-frame dimming ways start at offset 26, so key index 2 reads byte
                        // 28.
                        for (byte byt = 0; byt < cout; byt++)
                        {
                            if (isReadDefaultConfig)
                                myDryContactKey[byt].DryContactDimmingWays = 1;
                            else myDryContactKey[byt].DryContactDimmingWays = byttmp[26 + byt];
                        }
                        isSaveDryContactDimmingWays = false;
                        CommonFunction.TimeBetwnNext(DelayTime, this);
                    }
                    else return false;

                    if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType))
                    {
                        byttmp = new byte[1];
                        byttmp[0] = 241;
                        if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadDryContactDimmingWay, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            // The second frame starts at offset 27 for key 60.
                            for (byte byt = 60; byt < myDryContactKey.Count; byt++)
                            {
                                if (isReadDefaultConfig)
                                    myDryContactKey[byt].DryContactDimmingWays = 1;
                                else
                                    myDryContactKey[byt].DryContactDimmingWays = byttmp[27 + byt - 60];
                            }
                            isSaveDryContactDimmingWays = false;
                            CommonFunction.TimeBetwnNext(DelayTime, this);
                        }
                        else return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Writes the dimming ways, with the same block split for generation-two hosts and the same
        /// two-frame split for 120-channel hosts as the mode write.
        /// </summary>
        public bool SaveDryContactDimmingWays()
        {
            byte[] byttmp = null;
            if (HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
            {
                int endIndex = 60;
                int doorbellIndex = 165;
                if (HotelHostDeviceTypeList.RENVETOHotelHostMiniRCUDeviceTypeList.Contains(DeviceType))
                {
                    doorbellIndex = 164;
                }

                for (byte bytIndex = 162; bytIndex <= doorbellIndex; bytIndex++)
                {
                    // This one-byte array is replaced immediately below by the full frame.
                    byttmp = new byte[] { bytIndex };
                    if (bytIndex == doorbellIndex)
                    {
                        endIndex = myDryContactKey.Count % 60;
                    }

                    // The index byte plus endIndex values. Keys are taken by list position, so
                    // block 163 starts at list index 60.
                    byttmp = new byte[1 + endIndex];
                    byttmp[0] = bytIndex;
                    for (byte bytI = 0; bytI < endIndex; bytI++)
                    {
                        if (myDryContactKey.Count > (bytIndex - 162) * 60 + bytI)
                            byttmp[1 + bytI] = myDryContactKey[(bytIndex - 162) * 60 + bytI].DryContactDimmingWays;
                    }
                    if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteDryContactDimmingWay, SubnetID, DeviceID, false, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, byttmp[0]))
                    {
                        CommonFunction.TimeBetwnNext(DelayTime * 5, this);
                    }
                    else return false;
                }
                isSaveDryContactDimmingWays = false;
            }
            else
            {
                if (!DryContactDeviceType.MS04IOModuleDeviceTypeList116.Contains(DeviceType) && !DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType))
                {
                    int cout = myDryContactKey.Count;
                    if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType)) cout = 60;
                    byttmp = new byte[cout];
                    for (byte byt = 0; byt < byttmp.Length; byt++)
                    {
                        byttmp[byt] = myDryContactKey[byt].DryContactDimmingWays;
                    }
                    if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteDryContactDimmingWay, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        isSaveDryContactDimmingWays = false;
                        CommonFunction.TimeBetwnNext(DelayTime * 5, this);
                    }
                    else return false;

                    if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType))
                    {
                        byttmp = new byte[61];
                        byttmp[0] = 241;
                        for (byte byt = 60; byt < myDryContactKey.Count; byt++)
                        {
                            if (myDryContactKey.Count > byt)
                                byttmp[byt + 1 - 60] = myDryContactKey[byt].DryContactDimmingWays;
                        }
                        if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteDryContactDimmingWay, SubnetID, DeviceID, false, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            CommonFunction.TimeBetwnNext(DelayTime * 5, this);
                            isSaveDryContactDimmingWays = false;
                        }
                        else return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Reads one alarm reverse flag per key for devices in
        /// DryConatactDeviceTypeWithAlarmInversoion. ReadDeviceConfig calls it on the security
        /// page, not from ReadChannelInfo.
        /// </summary>
        public bool ReadDryContactAlarmReverse()
        {
            byte[] byttmp = null;
            if (DryContactDeviceType.DryConatactDeviceTypeWithAlarmInversoion.Contains(DeviceType))
            {
                // The request carries the channel count, and the reply holds one reverse flag per
                // key from offset 26.
                byttmp = new byte[] { (byte)(myDryContactKey.Count) };
                if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadDryContactAlarmReverseEnable, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    // Key i takes reply byte 26+i, so with four keys bytes 26 to 29 are used.
                    for (int i = 0; i < myDryContactKey.Count; i++)
                    {
                        myDryContactKey[i].AlarmReverse = byttmp[26 + i];
                    }
                    isSaveDryConatcAlarmReverse = false;
                    CommonFunction.TimeBetwnNext(DelayTime, this);
                }
                else return false;
            }
            return true;
        }
        public bool SaveDryContactAlarmReverse(DeviceReadPageDefine PageIndex)
        {
            byte[] byttmp = null;
            if (DryContactDeviceType.DryConatactDeviceTypeWithAlarmInversoion.Contains(DeviceType))
            {
                // Same rule as the other saves: the frame is written when PageIndex is 0 or the
                // dirty flag is set.
                if ((PageIndex == 0) || (isSaveDryConatcAlarmReverse))
                {
                    // The frame is the channel count followed by one flag per key, for example
                    // 4,0,1,0,0 for four keys.
                    byttmp = new byte[myDryContactKey.Count + 1];
                    byttmp[0] = (byte)(myDryContactKey.Count);
                    for (int i = 0; i < myDryContactKey.Count; i++)
                    {
                        byttmp[i + 1] = myDryContactKey[i].AlarmReverse;
                    }
                    if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteDryContactAlarmReverseEnable, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        isSaveDryConatcAlarmReverse = false;
                        CommonFunction.TimeBetwnNext(DelayTime * 5, this);
                    }
                    else return false;
                }
            }

            return true;
        }
        public bool ReadDryContactDimmingMemoryEnable()
        {
            byte[] byttmp = null;
            // Dimming memory exists only on these device families, and is read per frame except on
            // generation-two hosts.
            if ((DryContactDeviceType.MS04HasSaveDimmerFlags.Contains(DeviceType))
                || (DryContactDeviceType.RelayLowLimitReadE0A3SaveE0A1.Contains(DeviceType))
                || (IOUDeviceTypeList.MS04HasSaveDimmerFlags.Contains(DeviceType))
                || (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType))
                || (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType)))
            {
                if (!HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadDryContactDimmingMemoryEnable, SubnetID, DeviceID, false, true,
                                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        // One byte per key from offset 25, or 60 bytes for 120-channel hosts.
                        int cout = myDryContactKey.Count;
                        if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType)) cout = 60;
                        for (byte byt = 0; byt < cout; byt++)
                        {
                            if (isReadDefaultConfig)
                                myDryContactKey[byt].DryContactDimmingMemoryEnable = 1;
                            else
                                myDryContactKey[byt].DryContactDimmingMemoryEnable = byttmp[25 + byt];
                        }
                        isSaveDryContactDimmingMemoryEnable = false;
                        CommonFunction.TimeBetwnNext(DelayTime, this);
                    }
                    else return false;

                    if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType))
                    {
                        byttmp = new byte[1];
                        byttmp[0] = 241;
                        if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadDryContactDimmingMemoryEnable, SubnetID, DeviceID, false, true,
                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            // This second frame also starts at offset 25, unlike the second frames
                            // of the enable and mode reads.
                            for (byte byt = 60; byt < myDryContactKey.Count; byt++)
                            {
                                if (isReadDefaultConfig)
                                    myDryContactKey[byt].DryContactDimmingMemoryEnable = 1;
                                else
                                    myDryContactKey[byt].DryContactDimmingMemoryEnable = byttmp[25 + byt - 60];
                            }
                            isSaveDryContactDimmingMemoryEnable = false;
                            CommonFunction.TimeBetwnNext(DelayTime, this);
                        }
                        else return false;
                    }
                }
            }
            return true;
        }
        public bool SaveDryContactDimmingMemoryEnable()
        {
            int cout = myDryContactKey.Count;
            if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType)) cout = 60;
            // This frame is built for every device, but sent only for the supported families
            // below.
            byte[] byttmp = new byte[cout];
            for (byte byt = 0; byt < byttmp.Length; byt++)
            {
                byttmp[byt] = myDryContactKey[byt].DryContactDimmingMemoryEnable;
            }
            if ((DryContactDeviceType.MS04HasSaveDimmerFlags.Contains(DeviceType))
                || (DryContactDeviceType.RelayLowLimitReadE0A3SaveE0A1.Contains(DeviceType))
                || (IOUDeviceTypeList.MS04HasSaveDimmerFlags.Contains(DeviceType))
                || (BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType))
                || (HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists.Contains(DeviceType)))
            {
                if (!HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteDryContactDimmingMemoryEnable, SubnetID, DeviceID, false, true,
                                    CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        isSaveDryContactDimmingMemoryEnable = false;
                        CommonFunction.TimeBetwnNext(DelayTime * 5, this);
                    }
                    else return false;

                    if (HotelHostDeviceTypeList.HotelHostHas120DryChnsDeviceTypeList.Contains(DeviceType))
                    {
                        byttmp = new byte[61];
                        byttmp[0] = 241;
                        for (byte byt = 60; byt < myDryContactKey.Count; byt++)
                        {
                            if (myDryContactKey.Count > byt)
                                byttmp[byt + 1 - 60] = myDryContactKey[byt].DryContactDimmingMemoryEnable;
                        }
                        if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteDryContactDimmingMemoryEnable, SubnetID, DeviceID, false, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            isSaveDryContactDimmingMemoryEnable = false;
                            CommonFunction.TimeBetwnNext(DelayTime, this);
                        }
                        else return false;
                    }
                }
            }
            return true;
        }
        public bool ReadDryContactDimmingLimit()
        {
            if (!DryContactDeviceType.MS04IOModuleDeviceTypeList116.Contains(DeviceType) && !DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType))
            {
                byte[] byttmp = null;
                // Defaults to the plain low-limit read opcode. The relay variant replaces it below
                // for the listed families.
                int intType = (int)OperationCode.ReadDryContactDimmingLowLimit;
                // These families use the relay variant of the low-limit opcodes for reading.
                if (DryContactDeviceType.DimmerLowLimitReadE0A3SaveE0A1.Contains(DeviceType) ||
                    DryContactDeviceType.RelayLowLimitReadE0A3SaveE0A1.Contains(DeviceType) ||
                    HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    intType = (int)OperationCode.ReadRelayDryContactDimmingLowLimit;
                }
                if (HDLUDP.AddBufToSndList(ref byttmp, intType, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    // The low limit is one byte at reply offset 26 and goes through the property
                    // setter, which raises a change notification.
                    DimmingLowLimit = byttmp[26];
                    isSaveDimmingLowLimit = false;
                    // This read waits five times DelayTime, unlike most other reads.
                    CommonFunction.TimeBetwnNext(DelayTime * 5, this);
                }
                else return false;

            }
            return true;
        }
        public bool SaveDryContactDimmingLimit()
        {
            if (!DryContactDeviceType.MS04IOModuleDeviceTypeList116.Contains(DeviceType) && !DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType))
            {
                // A one-byte frame holding the current limit.
                byte[] byttmp = new byte[] { DimmingLowLimit };
                int intType = (int)OperationCode.WriteDryContactDimmingLowLimit;
                // The write opcode choice must match the read choice above for the same device
                // lists.
                if (DryContactDeviceType.DimmerLowLimitReadE0A3SaveE0A1.Contains(DeviceType) ||
                    DryContactDeviceType.RelayLowLimitReadE0A3SaveE0A1.Contains(DeviceType) ||
                    HotelHostDeviceTypeList.RENVETOHotelHostGenerationTwoDeviceTypeList.Contains(DeviceType))
                {
                    intType = (int)OperationCode.WriteRelayDryContactDimmingLowLimit;
                }
                if (HDLUDP.AddBufToSndList(ref byttmp, intType, SubnetID, DeviceID, false, true,
                                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveDimmingLowLimit = false;
                    CommonFunction.TimeBetwnNext(DelayTime * 5, this);
                }
                else return false;
            }
            return true;
        }
        public bool ReadDryContactLEDVoltageMode()
        {
            if (DryContactDeviceType.MS04IModuleWithTemperature.Contains(DeviceType))
            {
                byte[] byttmp = null;
                if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadDryContactLEDSetting, SubnetID, DeviceID, false, true,
                        CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    // The LED voltage type is one byte at reply offset 25. Only
                    // temperature-capable IO modules have it.
                    LEDIndicatorVoltageType = byttmp[25];
                    isSaveLEDIndicatorVoltageType = false;
                    CommonFunction.TimeBetwnNext(DelayTime, this);
                }
                else return false;
            }
            return true;
        }
        /// <summary>
        /// Writes the one-byte LED setting for the same device list as the read.
        /// </summary>
        public bool SaveDryContactLEDVoltageMode()
        {
            if (DryContactDeviceType.MS04IModuleWithTemperature.Contains(DeviceType))
            {
                byte[] byttmp = new byte[] { LEDIndicatorVoltageType };
                if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteDryContactLEDSetting, SubnetID, DeviceID, false, true,
                                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                {
                    isSaveLEDIndicatorVoltageType = false;
                    CommonFunction.TimeBetwnNext(DelayTime * 5, this);
                }
                else return false;
            }
            return true;
        }
        public void ReadDryContactDefaulConfig()
        {
            // Passing true for isReadTarget reads everything for all info. Targets are still
            // skipped per key while isReadDefaultConfig is set.
            ReadDeviceConfig(DeviceReadPageDefine.AllInfo, true);//默认配置 执行0x00 读取全部参数
        }
        public bool ReadmyAntiDemolitionAlarmTarget()
        {
            // Exceptions are only logged and the method returns true. A partial read leaves some
            // AlarmTarget lists cleared or incomplete.
            try
            {
                for (int dryIndex = 0; dryIndex < myAntiDemolition.Count; dryIndex++)
                {

                    // Existing targets are cleared, so each read rebuilds all eight targets per
                    // tamper channel with IDs 1 to 8.
                    myAntiDemolition[dryIndex].AlarmTarget.Clear();
                    // Slots 1 to 8 are read for each tamper channel, so three tamper channels take
                    // 24 requests.
                    for (byte bytI = 1; bytI <= 8; bytI++)
                    {
                        // The tamper channel and target slot are both sent with 0-based numbers.
                        byte[] bytes = new byte[] { (byte)(myAntiDemolition[dryIndex].DryContactID - 1), (byte)(bytI - 1) };
                        // Both the channel and the slot are passed as extra send arguments.
                        if (HDLUDP.AddBufToSndList(ref bytes, (int)OperationCode.ReadDryContactTamperSetupInformation, SubnetID, DeviceID, false, true,
                                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, bytes[0], bytes[1]))
                        {
                            // Each target is tied to the project and to its tamper entry by GUID.
                            ControlTargets ct = new ControlTargets(ProjectGuid, myAntiDemolition[dryIndex].AntiDemolitionGuid);
                            ct.ID = bytI;
                            // The target layout starts at reply offset 27: type, subnet, device,
                            // then four parameters.
                            ct.Type = bytes[27];
                            byte tmpSubnetID = bytes[28];
                            byte tmpDeviceID = bytes[29];
                            // The subnet and device bytes are set together through
                            // SetSubnetIDAndDeviceID.
                            ct.SetSubnetIDAndDeviceID(tmpSubnetID, tmpDeviceID);
                            ct.Param1 = bytes[30];
                            ct.Param2 = bytes[31];
                            ct.Param3 = bytes[32];
                            ct.Param4 = bytes[33];
                            // A freshly read target is not dirty.
                            ct.isSaveTargets = false;
                            myAntiDemolition[dryIndex].AlarmTarget.Add(ct);
                            // Target reads wait five times DelayTime between frames.
                            CommonFunction.TimeBetwnNext(DelayTime * 5, this);
                        }
                        else return false;
                    }
                    // Progress runs 55 to 65 across tamper channels. For example, index 2 of 4
                    // gives 55+5 = 60.
                    OnProcess(55 + 10 * dryIndex / myAntiDemolition.Count);
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString());
            }
            return true;
        }
        /// <summary>
        /// Writes tamper targets whose dirty flag is set, or all of them when PageIndex is 0. Any
        /// failed send returns false at once.
        /// </summary>
        public bool SavemyAntiDemolitionAlarmTarget(DeviceReadPageDefine PageIndex)
        {
            // Tamper channels are taken in list order, each with whatever targets its AlarmTarget
            // list holds.
            for (int dryIndex = 0; dryIndex < myAntiDemolition.Count; dryIndex++)
            {
                foreach (ControlTargets buf in myAntiDemolition[dryIndex].AlarmTarget)
                {
                    if ((PageIndex == 0) || (buf.isSaveTargets))
                    {
                        // On a full save, targets whose type is 0 or 0xFF are not sent and are
                        // marked as saved.
                        if ((PageIndex == DeviceReadPageDefine.AllInfo) && ((buf.Type == 0xFF) || (buf.Type == 0)))
                        {
                            buf.isSaveTargets = false;
                        }
                        else
                        {
                            // Nine bytes: the 0-based tamper channel, the 0-based slot, the type,
                            // subnet and device, then four parameters. This is the layout the read
                            // takes from offset 27.
                            byte[] bytes = new byte[9];
                            bytes[0] = (byte)(myAntiDemolition[dryIndex].DryContactID - 1);
                            // Target IDs 1 to 8 are sent 0-based. An ID of 0 would make byte.Parse
                            // throw on "-1".
                            bytes[1] = byte.Parse((buf.ID - 1).ToString());
                            bytes[2] = buf.Type;
                            bytes[3] = buf.SubnetID;
                            bytes[4] = buf.DeviceID;
                            bytes[5] = buf.Param1;
                            bytes[6] = buf.Param2;
                            bytes[7] = buf.Param3;
                            bytes[8] = buf.Param4;
                            // This call passes true for the wireless argument regardless of
                            // DeviceType, unlike the other sends.
                            if (!HDLUDP.AddBufToSndList(ref bytes, (int)OperationCode.ModifyDryContactTamperSetupInformation, SubnetID, DeviceID, false, true,
                                true, DeviceIP, this))
                                return false;
                            buf.isSaveTargets = false;
                            CommonFunction.TimeBetwnNext(DelayTime * 5, this);
                        }

                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Each section runs only for AllInfo or its own page, and only for the device lists that
        /// support it.
        /// </summary>
        public override bool ReadDeviceConfig(DeviceBasic.DeviceReadPageDefine PageIndex, bool isReadTarget = true)
        {
            // Common device settings are read first. Any failure aborts the whole read.
            if (!ReadDeviceBasciCommonConfig(PageIndex)) return false;
            byte[] byttmp = null;
            // The dry contact page reads the channel info, then the low limit, the LED setting and
            // the key targets.
            if ((PageIndex == DeviceReadPageDefine.AllInfo) || (PageIndex == DeviceReadPageDefine.DryContactPage))
            {
                // Called with progress base 0, so its progress runs from 0 to 17 before step 20.
                if (!ReadChannelInfo()) return false;
                OnProcess(20);
                if (!ReadDryContactDimmingLimit()) return false;
                OnProcess(21);
                if (!ReadDryContactLEDVoltageMode()) return false;
                OnProcess(22);
                // With isReadTarget false, targets are skipped entirely and progress stays at 22.
                if (isReadTarget)
                {
                    for (byte byt = 0; byt < myDryContactKey.Count; byt++)
                    {
                        DryContactKey dckbyt = myDryContactKey[byt];

                        // Default-config reads keep the progress loop but read no targets.
                        if (!isReadDefaultConfig)
                        {
                            // 读取所有的目标
                            if (!dckbyt.ReadTargets(this, 0x00)) return false;
                        }
                        // Progress runs from 25 to 34. For example, key 5 of 10 gives 30.
                        OnProcess(byt * 10 / myDryContactKey.Count + 25);
                    }
                }
            }
            if ((PageIndex == DeviceReadPageDefine.AllInfo) || (PageIndex == DeviceReadPageDefine.WirelessCurtainChannel))
            {
                // Single-curtain devices. The two-curtain 494 list is handled in the next branch.
                if (DryContactDeviceType.DryContactDeviceTypeWithCurtain.Contains(DeviceType))
                {
                    // The basic curtain device has exactly one curtain channel, LoopID 1, which is
                    // created if absent.
                    for (byte byt = 0x01; byt <= 0x01; byt++)
                    {
                        CurtainChannel ccbyt = null;
                        if (myCurtainChannel.Count > 0 && myCurtainChannel.Where(p => p.LoopID == byt).Count() > 0)
                        {
                            ccbyt = myCurtainChannel.Where(p => p.LoopID == byt).FirstOrDefault();
                        }
                        else
                        {
                            ccbyt = new CurtainChannel(DeviceGuid, ProjectGuid);
                            ccbyt.LoopID = byt;
                            myCurtainChannel.Add(ccbyt);
                        }
                        OnProcess(35);
                        byttmp = new byte[] { byt };
                        // The curtain enable read passes false for the wireless argument whatever
                        // the device type.
                        if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadCurtainEnable, SubnetID, DeviceID, false,
                            true, false, DeviceIP, this))
                        {
                            // This enable reply for a single curtain is at offset 26. The
                            // two-curtain variant reads both enables from offsets 25 and 26 of one
                            // reply.
                            ccbyt.FunctionEnable = byttmp[26];
                            isSaveCurtainEnable = false;
                            CommonFunction.TimeBetwnNext(DelayTime, this);
                        }
                        else return false;

                        OnProcess(36);
                        // Read Running Time
                        byttmp = new byte[1];
                        byttmp[0] = byt;
                        if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadCurtainRunningtimeTime, SubnetID, DeviceID, false,
                            true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            // The run time is big-endian at offsets 26 and 27, so 0x01,0x2C gives
                            // 300.
                            ccbyt.ForwardRunTime = byttmp[26] * 256 + byttmp[27];
                            ccbyt.isSaveForwardRunTime = false;
                            CommonFunction.TimeBetwnNext(DelayTime, this);
                        }
                        else return false;

                        OnProcess(37);
                        // Read ONLY FORWARD On Delay
                        byttmp = new byte[] { byt };
                        if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadCurtainFwdOnDelay, SubnetID, DeviceID, false,
                            true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            // The ON delay uses the same layout as the run time.
                            ccbyt.ForwardOnDelay = byttmp[26] * 256 + byttmp[27];
                            ccbyt.isSaveForwardOnDelay = false;
                            CommonFunction.TimeBetwnNext(DelayTime, this);
                        }
                        else return false;
                        OnProcess(38);

                        // Read ONLY FORWARD Off Delay
                        byttmp = new byte[1];
                        byttmp[0] = byt;
                        if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadCurtainFwdOffDelay, SubnetID, DeviceID, false,
                            true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            ccbyt.ForwardOFFDelay = byttmp[26] * 256 + byttmp[27];
                            // The OFF delay read clears isSaveForwardRunTime, not the OFF delay
                            // flag.
                            ccbyt.isSaveForwardRunTime = false;
                            CommonFunction.TimeBetwnNext(DelayTime, this);
                        }
                        else return false;

                        OnProcess(39);
                    }
                }
                else if (DryContactDeviceType.DryContactDeviceTypeWithCurtain494.Contains(DeviceType))
                {
                    // Curtain LoopIDs 1 and 2, each found or created as for the single curtain.
                    for (byte bytI = 0x01; bytI <= 0x02; bytI++)
                    {
                        CurtainChannel ccTmp = null;
                        if (myCurtainChannel.Count > 0 && myCurtainChannel.Where(p => p.LoopID == bytI).Count() > 0)
                        {
                            ccTmp = myCurtainChannel.Where(p => p.LoopID == bytI).FirstOrDefault();
                        }
                        else
                        {
                            ccTmp = new CurtainChannel(DeviceGuid, ProjectGuid);
                            ccTmp.LoopID = bytI;
                            myCurtainChannel.Add(ccTmp);
                        }
                        // Read Running Time
                        byttmp = new byte[] { bytI};
                        if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadCurtainRunningtimeTime, SubnetID, DeviceID, false,
                            true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            ccTmp.ForwardRunTime = byttmp[26] * 256 + byttmp[27];
                            ccTmp.isSaveForwardRunTime = false;
                            CommonFunction.TimeBetwnNext(DelayTime, this);
                        }
                        else return false;

                        // Read Running Name
                        byttmp = new byte[] {2,2,(byte)ccTmp.LoopID};
                        // The request is 2, 2 and the LoopID, and all three are also passed as
                        // extra send arguments. The name write uses the same prefix.
                        if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadCurtainName, SubnetID, DeviceID, false,
                            true, false, DeviceIP, this, true, byttmp[0], byttmp[1], byttmp[2]))
                        {
                            byte[] bytSubBuf = new byte[20];
                            for (int bytSubI = 0; bytSubI < 20; bytSubI++) //从28位置开始读，只读取20位
                            {
                                bytSubBuf[bytSubI] = byttmp[28 + bytSubI];
                            }

                            // A name made of twenty 0xFF bytes counts as empty. Otherwise the
                            // bytes are decoded as UTF-8, trailing zeros included.
                            bool bytEmpty = true;
                            //判断是否读取到502设备command的名称，如果都是0xFF表示读取的名称无效
                            for (int i = 0; i < bytSubBuf.Length; i++)
                            {
                                if (bytSubBuf[i] != 255)
                                {
                                    bytEmpty = false;
                                    break;
                                }
                            }

                            if (bytEmpty)
                            {
                                ccTmp.Name = "";
                            }
                            else
                            {
                                ccTmp.Name = (System.Text.Encoding.UTF8.GetString(bytSubBuf));
                            }
                            ccTmp.isSaveName = false;
                            CommonFunction.TimeBetwnNext(DelayTime, this);
                        }
                        else return false;
                        // Progress 36 and 37 for the two channels.
                        OnProcess(35 + bytI);
                    }
                    OnProcess(38);
                    // No request bytes are sent. One reply carries both enables.
                    byttmp = null;
                    if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadCurtainEnable, SubnetID, DeviceID, false,
                        true, false, DeviceIP, this))
                    {
                        // A channel missing from the list is skipped rather than created.
                        CurtainChannel cct = myCurtainChannel.Where(p => p.LoopID == 1).FirstOrDefault();
                        if (cct != null)
                        {
                            cct.FunctionEnable = byttmp[25];
                        }
                        CurtainChannel cmd = myCurtainChannel.Where(p => p.LoopID == 2).FirstOrDefault();
                        if (cmd != null)
                        {
                            cmd.FunctionEnable = byttmp[26];
                        }
                        isSaveCurtainEnable = false;
                        CommonFunction.TimeBetwnNext(DelayTime, this);
                    }
                    else return false;
                    OnProcess(39);
                }
            }

            if ((PageIndex == DeviceReadPageDefine.AllInfo) || (PageIndex == DeviceReadPageDefine.DryContactSecurity))
            {
                // Alarm reverse is read first for any device that supports it, before the security
                // list check below.
                if (!ReadDryContactAlarmReverse()) return false;

                if ((DryContactDeviceType.DryContactDeviceTypeWithSecurityList.Contains(DeviceType)) || (IOUDeviceTypeList.IOUWithSecurityDevicetypeList.Contains(DeviceType)) || BusRCUDeviceTypeList.RCUDeviceTypeWithSecurity.Contains(DeviceType))
                {

                    // Sensor settings are rebuilt from scratch. Sensor N's name uses channel
                    // number N+intMaxValue-1, after the dry contact channels.
                    mySensorSecuritySetting.Clear();
                    // One sensor per channel, with IDs 1 to intMaxValue.
                    for (byte byt = 1; byt <= intMaxValue; byt++)
                    {
                        // Read Sensor Name
                        byttmp = new byte[2];
                        // For example, with intMaxValue 4, sensor 1 reads its name from 0-based
                        // channel 4.
                        byttmp[0] = Convert.ToByte(byt + intMaxValue - 1);
                        byttmp[1] = 0x00;
                        PanelAC.SensorInfo si = new PanelAC.SensorInfo(ProjectGuid);
                        si.ID = byt;
                        if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadDryContactName, SubnetID, DeviceID, false, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            byte[] Sensortmp = new byte[20];
                            // The 20 name bytes start at reply offset 28, as for key names.
                            Array.Copy(byttmp, 28, Sensortmp, 0, Sensortmp.Length);
                            // Unlike key names, sensor names are not trimmed.
                            si.Remark = CommonFunction.Byte2String(Sensortmp);
                            si.isSaveRemark = false;
                            CommonFunction.TimeBetwnNext(DelayTime, this);
                        }
                        else return false;

                        // regetch is alarm enable, read target and distinationID address
                        byttmp = new byte[2];
                        // The tamper enable request uses the 1-based sensor ID, unlike the name
                        // request.
                        byttmp[0] = byt;
                        if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ReadDryContactTamperEnableAndDestination, SubnetID, DeviceID, false, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, byttmp[0]))
                        {
                            // Reply offsets 26 to 29 hold the enable, the destination subnet, the
                            // destination device and the channel.
                            si.Enable = byttmp[26];
                            byte tmpSubnetID = byttmp[27];
                            byte tmpDeviceID = byttmp[28];
                            si.ChannelID = byttmp[29];
                            si.SetSubnetIDAndDeviceIDManual(tmpSubnetID, tmpDeviceID);
                            si.isSaveSensorInfo = false;
                            mySensorSecuritySetting.Add(si);
                            CommonFunction.TimeBetwnNext(DelayTime, this);
                        }
                        else
                            return false;
                        // Progress runs from 35 to 45 across the sensors.
                        OnProcess(byt * 10 / intMaxValue + 35);
                    }
                }

                if (DryContactDeviceType.MS04GetTameredDeviceTypeList.Contains(DeviceType))
                {
                    // Tamper entries are rebuilt with fresh GUIDs on every read, and their targets
                    // are read after all channels.
                    myAntiDemolition.Clear();
                    for (byte byt = 1; byt <= intMaxValue; byt++)
                    {
                        AntiDemolition adt = new AntiDemolition();
                        adt.AntiDemolitionGuid = Guid.NewGuid();
                        adt.DryContactID = byt;
                        // Each entry reads its own setup with this device's address and type. A
                        // failure aborts the whole read.
                        if (!adt.ReadDryContactTamperSetupInformation(SubnetID, DeviceID, DeviceType, DeviceIP, this)) return false;
                        OnProcess(45 + 10 * byt / intMaxValue);
                        // The entry is added only after its read succeeds.
                        myAntiDemolition.Add(adt);
                    }
                    // 读取其他的板4个字节的信息
                    if(!ReadmyAntiDemolitionAlarmTarget())return false;
                }
            }

            if ((PageIndex == DeviceReadPageDefine.AllInfo) || (PageIndex == DeviceReadPageDefine.DryContactTemperatureSensor))
            {
                if (DryContactDeviceType.MS04IModuleWithTemperature.Contains(DeviceType))
                {
                    // Temperature sensors are rebuilt. The resistance info exists only on the
                    // broadcast-capable list.
                    myTemperatureSensor.Clear();
                    for (int bytI = 1; bytI <= intMaxValue; bytI++)
                    {
                        TemperatureSensor ts = new TemperatureSensor(DeviceGuid, ProjectGuid);
                        ts.ChannelID = (byte)bytI;
                        // Broadcast info and alarm info are read for every sensor.
                        if (!ts.ReadTemperatureBroadcastInfo(this)) return false;
                        if (!ts.ReadTemperatureAlarmInfo(this)) return false;
                        if (DryContactDeviceType.MS04DryContactWithTemperatureBroadcast.Contains(DeviceType))
                        {
                            if (!ts.ReadResistanceInfo(this)) return false;
                        }
                        myTemperatureSensor.Add(ts);
                        // Progress starts at 56 and rises one step per sensor.
                        OnProcess(55 + bytI);
                    }
                }
            }

            if ((PageIndex == DeviceReadPageDefine.AllInfo) || (PageIndex == DeviceReadPageDefine.DryContactPanelPage))
            {
                if (DryContactDeviceType.WithLed.Contains(DeviceType))
                {
                    // The panel helper must carry this device's address before any panel read or
                    // write.
                    SetmyAdditionalNormalPanle();
                    if (!myAdditionalNormalPanle.ReadPanelBrightness()) return false;
                    if (!myAdditionalNormalPanle.ReadStandbySetting()) return false;
                }
            }

            if ((PageIndex == DeviceReadPageDefine.AllInfo) || (PageIndex == DeviceReadPageDefine.DryContactSleepGroup))
            {
                if (DryContactDeviceType.WithLed.Contains(DeviceType))
                {
                    SetmyAdditionalNormalPanle();
                    // Devices in WithLedWithoutSleepGroup have no sleep group read.
                    if (!DryContactDeviceType.WithLedWithoutSleepGroup.Contains(DeviceType))
                    {
                        if (!myAdditionalNormalPanle.ReadSleepGroup()) return false;
                    }
                }
            }
            if ((PageIndex == DeviceReadPageDefine.AllInfo) || (PageIndex == DeviceReadPageDefine.DryContactCurrentDetection))
            {
                if (DryContactDeviceType.WithCurrentDetection.Contains(DeviceType))
                {
                    if (!ReadCurrentDetact()) return false;
                }
            }

            // Wireless MS04 variants, RENVETO IOU and bus RCU devices skip the base zone/scene
            // read and the final progress of 100.
            if (!DryContactDeviceType.WirelessMS04WithRelayChn.Contains(DeviceType) && !DryContactDeviceType.WirelessMS04WithDimmerChn.Contains(DeviceType) &&
                      !DryContactDeviceType.WirelessMS04WithOneCurtain.Contains(DeviceType) && !IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType) && !BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType))
            {
                // The base read receives only PageIndex.
                if (!base.ReadDeviceConfig(PageIndex))
                    return false;

                OnProcess(100);
            }
            byttmp = null;
            return true;
        }
        /// <summary>
        /// Every write depends on PageIndex 0 or the item's dirty flag. A failed send returns false
        /// with earlier writes already applied.
        /// </summary>
        public override bool SaveDeviceConfig(DeviceBasic.DeviceReadPageDefine PageIndex)
        {
            byte[] byttmp = null;
            // The base settings are saved first. A failure stops before any channel writes.
            if (!base.SaveDeviceConfig(PageIndex)) return false;

            OnProcess(1);
            // Uses the default progress base of 10, so the channel steps report 11 to 17.
            if (!SaveChannelInfo(PageIndex)) return false;

            OnProcess(20);
            // The low limit write comes first, then the LED setting, each gated by PageIndex 0 or
            // its own flag.
            if ((PageIndex == 0) || (isSaveDimmingLowLimit)) if (!SaveDryContactDimmingLimit()) return false;

            OnProcess(21);
            if ((PageIndex == 0) || (isSaveLEDIndicatorVoltageType)) if (!SaveDryContactLEDVoltageMode()) return false;

            OnProcess(22);
            // Targets are saved for every key. SaveTargets decides per PageIndex what is sent.
            for (byte byt = 0; byt < myDryContactKey.Count; byt++)
            {
                DryContactKey dckbyt = myDryContactKey[byt];
                // Each key saves its targets given this device and PageIndex. A failure aborts the
                // whole save.
                if (!dckbyt.SaveTargets(this, PageIndex)) return false;
                OnProcess(byt * 10 / myDryContactKey.Count + 25);
            }

            if (DryContactDeviceType.DryContactDeviceTypeWithCurtain.Contains(DeviceType))
            {
                foreach (CurtainChannel ccbyt in myCurtainChannel)
                {
                    // isSaveCurtainEnable is shared by all curtain channels and cleared after the
                    // first write. On a partial save, later channels skip the enable.
                    if ((PageIndex == 0) || (isSaveCurtainEnable))
                    {
                        OnProcess(35);
                        // A two-byte enable frame: the LoopID and FunctionEnable.
                        byttmp = new byte[] { (byte)(ccbyt.LoopID), ccbyt.FunctionEnable };
                        // The wireless argument is false here, as in the enable read.
                        if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteCurtainEnable, SubnetID, DeviceID, false,
                            true, false, DeviceIP, this))
                        {
                            isSaveCurtainEnable = false;
                            CommonFunction.TimeBetwnNext(DelayTime, this);
                        }
                        else return false;
                    }
                    OnProcess(36);
                    if ((PageIndex == 0) || (ccbyt.isSaveForwardRunTime))
                    {
                        // Write Running Time
                        byttmp = new byte[3];
                        byttmp[0] = (byte)ccbyt.LoopID;
                        // Convert.ToByte throws if the run time exceeds 65535, because the
                        // quotient no longer fits a byte.
                        byttmp[1] = Convert.ToByte(ccbyt.ForwardRunTime / 256);
                        byttmp[2] = Convert.ToByte(ccbyt.ForwardRunTime % 256);
                        if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteCurtainRunningtimeTime, SubnetID, DeviceID, false,
                            true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            ccbyt.isSaveForwardRunTime = false;
                            // Curtain writes wait twice DelayTime.
                            CommonFunction.TimeBetwnNext(DelayTime * 2, this);
                        }
                        else return false;
                    }
                    OnProcess(37);
                    if ((PageIndex == 0) || (ccbyt.isSaveForwardOnDelay))
                    {
                        // Write ONLY FORWARD On Delay
                        byttmp = new byte[3];
                        byttmp[0] = (byte)ccbyt.LoopID;
                        byttmp[1] = Convert.ToByte(ccbyt.ForwardOnDelay / 256);
                        byttmp[2] = Convert.ToByte(ccbyt.ForwardOnDelay % 256);
                        if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteCurtainFwdOnDelay, SubnetID, DeviceID, false,
                                true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            ccbyt.isSaveForwardOnDelay = false;
                            CommonFunction.TimeBetwnNext(DelayTime * 2, this);
                        }
                        else return false;
                    }
                    OnProcess(38);
                    if ((PageIndex == 0) || (ccbyt.isSaveForwardOFFDelay))
                    {
                        // Write ONLY FORWARD Off Delay
                        byttmp = new byte[3];
                        byttmp[0] = (byte)ccbyt.LoopID;
                        byttmp[1] = Convert.ToByte(ccbyt.ForwardOFFDelay / 256);
                        byttmp[2] = Convert.ToByte(ccbyt.ForwardOFFDelay % 256);
                        if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteCurtainFwdOffDelay, SubnetID, DeviceID, false,
                            true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            ccbyt.isSaveForwardOFFDelay = false;
                            CommonFunction.TimeBetwnNext(DelayTime * 2, this);
                        }
                        else return false;
                    }
                    OnProcess(39);
                }
            }
            else if (DryContactDeviceType.DryContactDeviceTypeWithCurtain494.Contains(DeviceType))
            {
                OnProcess(35);
                if ((PageIndex == 0) || (isSaveCurtainEnable)) 
                {
                    // One enable byte per curtain channel.
                    byttmp = new byte[myCurtainChannel.Count];
                    foreach (CurtainChannel ccbyt in myCurtainChannel)
                    {
                        // The enable frame is indexed by LoopID-1. LoopIDs must be 1 to Count or
                        // the write throws.
                        byttmp[ccbyt.LoopID - 1] = ccbyt.FunctionEnable;
                    }
                    if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteCurtainEnable, SubnetID, DeviceID, false,
                        true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                    {
                        isSaveCurtainEnable = false;
                        CommonFunction.TimeBetwnNext(DelayTime * 2, this);
                    }
                    else return false;
                }

                OnProcess(36);
                // Write Running Time
                foreach (CurtainChannel ccbyt in myCurtainChannel)
                {
                    if ((PageIndex == 0) || (ccbyt.isSaveForwardRunTime))
                    {
                        byttmp = new byte[] { (byte)ccbyt.LoopID, Convert.ToByte(ccbyt.ForwardRunTime / 256), Convert.ToByte(ccbyt.ForwardRunTime % 256) };
                        if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteCurtainRunningtimeTime, SubnetID, DeviceID, false,
                            true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            ccbyt.isSaveForwardRunTime = false;
                            CommonFunction.TimeBetwnNext(DelayTime * 2, this);
                        }
                        else return false;
                    }

                    if ((PageIndex == 0) || (ccbyt.isSaveName))
                    {
                        // Write Running Name
                        byttmp = new byte[23];
                        // Same 2, 2 prefix as the name read.
                        byttmp[0] = 2;
                        byttmp[1] = 2;
                        // Names are UTF-8 and truncated to 20 bytes, so a multibyte character may
                        // be cut in half.
                        byttmp[2] = (byte)(ccbyt.LoopID);//讀取機名稱只會讀取通道2，501系列讀取通道1的話會讀取主機名稱。
                        byte[] frombytName = System.Text.Encoding.UTF8.GetBytes(ccbyt.Name);
                        if (frombytName.Length > 20)
                        {
                            Array.Copy(frombytName, 0, byttmp, 3, 20);
                        }
                        else
                        {
                            Array.Copy(frombytName, 0, byttmp, 3, frombytName.Length);
                        }

                        if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ModifyCurtainName, SubnetID, DeviceID, false,
                            true, false, DeviceIP, this, true, byttmp[0], byttmp[1], byttmp[2]))
                        {
                            ccbyt.isSaveName = false;
                            CommonFunction.TimeBetwnNext(DelayTime * 2, this);
                        }
                        else return false;
                    }
                    // Progress 37 and 38 for LoopIDs 1 and 2.
                    OnProcess(36 + ccbyt.LoopID);
                }
            }

            if (DryContactDeviceType.DryContactDeviceTypeWithSecurityList.Contains(DeviceType) || IOUDeviceTypeList.IOUWithSecurityDevicetypeList.Contains(DeviceType) || BusRCUDeviceTypeList.RCUDeviceTypeWithSecurity.Contains(DeviceType))
            {
                for (byte bytI = 0; bytI < mySensorSecuritySetting.Count; bytI++)
                {
                    PanelAC.SensorInfo buf = mySensorSecuritySetting[bytI];
                    // save Sensor Name
                    if ((PageIndex == 0) || (buf.isSaveRemark))
                    {
                        // 22 bytes: the channel, 0x00, then up to 20 name bytes.
                        byttmp = new byte[22];
                        // Sensor names are saved on the channel number after the dry contacts,
                        // matching the read.
                        byttmp[0] = Convert.ToByte(buf.ID + intMaxValue - 1);
                        byttmp[1] = 0x00;
                        byte[] bytsname = CommonFunction.StringToByte(buf.Remark);
                        if (bytsname.Length <= 20)
                            bytsname.CopyTo(byttmp, 2);
                        else
                            Array.Copy(bytsname, 0, byttmp, 2, 20);
                        if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.ModifyDryContactName, SubnetID, DeviceID, false, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this))
                        {
                            buf.isSaveRemark = false;
                            CommonFunction.TimeBetwnNext(DelayTime * 5, this);
                        }
                        else return false;
                    }

                    if ((PageIndex == 0) || (buf.isSaveSensorInfo))
                    {
                        // Save is Alarm Enable, and the interface, subnetid and deviceid address of destination
                        byttmp = new byte[] { buf.ID, buf.Enable, buf.SubnetID, buf.DeviceID, buf.ChannelID };
                        // Five bytes with the 1-based sensor ID first. That ID is also passed as
                        // an extra send argument.
                        if (HDLUDP.AddBufToSndList(ref byttmp, (int)OperationCode.WriteDryContactTamperEnableAndDestination, SubnetID, DeviceID, false, true,
                            CsConst.minAllWirelessDeviceType.Contains(DeviceType), DeviceIP, this, true, byttmp[0]))
                        {
                            buf.isSaveSensorInfo = false;
                            CommonFunction.TimeBetwnNext(DelayTime * 5, this);
                        }
                        else return false;
                    }

                    OnProcess(bytI * 10 / mySensorSecuritySetting.Count + 35);
                }

                if (DryContactDeviceType.MS04GetTameredDeviceTypeList.Contains(DeviceType))
                {
                    for (byte byt = 0; byt < myAntiDemolition.Count; byt++)
                    {
                        AntiDemolition adt = myAntiDemolition[byt];
                        // Each tamper entry saves its own setup with this device's address, and
                        // the PageIndex rule is applied inside.
                        if (!adt.SaveDryContactTamperSetupInformation(SubnetID, DeviceID, DeviceType, DeviceIP, this, PageIndex)) return false;
                        // The progress divisor is intMaxValue, not myAntiDemolition.Count.
                        OnProcess(45 + 10 * byt / intMaxValue);
                    }
                    // 保存其他4字节的信息
                    if (!SavemyAntiDemolitionAlarmTarget(PageIndex)) return false;
                }
            }

            if (DryContactDeviceType.MS04IModuleWithTemperature.Contains(DeviceType))
            {
                for (byte byt = 0; byt < myTemperatureSensor.Count; byt++)
                {
                    TemperatureSensor tptmp = myTemperatureSensor[byt];
                    // Broadcast, alarm and resistance info each have their own dirty flag.
                    if ((PageIndex == 0) || (tptmp.isSaveBroadcastInfo)) if (!tptmp.SaveTemperatureBroadcastInfo(this)) return false;
                    if ((PageIndex == 0) || (tptmp.isSaveAlarmInfo)) if (!tptmp.SaveTemperatureAlarmInfo(this)) return false;
                    if (DryContactDeviceType.MS04DryContactWithTemperatureBroadcast.Contains(DeviceType))
                        if ((PageIndex == 0) || (tptmp.isSaveResistanceInfo)) if (!tptmp.SaveResistanceInfo(this)) return false;
                    OnProcess(55 + byt);
                }
            }

            if (DryContactDeviceType.WithLed.Contains(DeviceType))
            {
                // The identity is copied before any panel save.
                SetmyAdditionalNormalPanle();
                if ((PageIndex == 0) || (myAdditionalNormalPanle.isSavePanelBrightness))
                {
                    if (!myAdditionalNormalPanle.SavePanelBrightness()) return false;
                }

                if ((PageIndex == 0) || (myAdditionalNormalPanle.isSaveStandbySetting))
                {
                    if (!myAdditionalNormalPanle.SaveStandbySetting()) return false;
                }
                if (!DryContactDeviceType.WithLedWithoutSleepGroup.Contains(DeviceType))
                {
                    // SaveSleepGroup receives PageIndex and decides internally what to write.
                    if (!myAdditionalNormalPanle.SaveSleepGroup(PageIndex)) return false;
                }
            }
            if (DryContactDeviceType.WithCurrentDetection.Contains(DeviceType))
            {
                foreach (LightBasic llbbyt in myLightDimmerList)
                {
                    // Every item in myLightDimmerList is cast to LightRelay, so any other
                    // LightBasic throws here.
                    if ((PageIndex == 0) || (((LightRelay)llbbyt).isSaveCurrentLoadDuration))
                    {
                        if (!SaveCurrentLoadDuration(llbbyt)) return false;
                    }
                    // The three alarm settings are device-wide but sit inside the channel loop, so
                    // on a full save they are written once per channel.
                    if ((PageIndex == 0) || (isSaveLoadshort))
                    {
                        if (!SaveAlarmSetting1()) return false;
                    }
                    if ((PageIndex == 0) || (isSaveExceedload))
                    {
                        if (!SaveAlarmSetting2()) return false;
                    }
                    if ((PageIndex == 0) || (isSaveExceedCurrent))
                    {
                        if (!SaveAlarmSetting3()) return false;
                    }
                }
            }
            
            byttmp = null;
            // This exclusion list also contains the IO-module list, so the read and save paths
            // differ over which devices reach progress 100.
            if (!DryContactDeviceType.WirelessMS04WithRelayChn.Contains(DeviceType) && !DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType)
                && !DryContactDeviceType.WirelessMS04WithDimmerChn.Contains(DeviceType) && !DryContactDeviceType.WirelessMS04WithOneCurtain.Contains(DeviceType) 
                && !IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType) && !BusRCUDeviceTypeList.HDLRCUDeviceTypeLists.Contains(DeviceType))
            {
                // The device is marked unchanged only for devices that reach this final step.
                isDeviceInfoChanged = false;
                OnProcess(100);
            }
            return true;
        }
        /// <summary>
        /// The panel helper is reused for LED and sleep settings. It must mirror this device's
        /// identity and flags before use.
        /// </summary>
        public void SetmyAdditionalNormalPanle()
        {
            // The flag is raised during the copy so that setting the panel's address fields does
            // not mark it as changed. It is cleared afterwards.
            isSettingDeviceInfoAndNoChangeStatus = true;
            myAdditionalNormalPanle.DeviceAddType = this.DeviceAddType;
            myAdditionalNormalPanle.SubnetID = this.SubnetID;
            myAdditionalNormalPanle.DeviceID = this.DeviceID;
            myAdditionalNormalPanle.OldSubnetID = this.OldSubnetID;
            myAdditionalNormalPanle.OldDeviceID = this.OldDeviceID;
            myAdditionalNormalPanle.DeviceType = this.DeviceType;
            myAdditionalNormalPanle.DeviceIP = this.DeviceIP;
            // Copied so that the panel sees the same isReadDefaultConfig as this device.
            myAdditionalNormalPanle.isReadDefaultConfig = this.isReadDefaultConfig;
            myAdditionalNormalPanle.DeviceGuid = this.DeviceGuid;
            myAdditionalNormalPanle.ProjectGuid = this.ProjectGuid;
            myAdditionalNormalPanle.DeviceAddType = this.DeviceAddType;
            myAdditionalNormalPanle.isHotelSend = this.isHotelSend;
            isSettingDeviceInfoAndNoChangeStatus = false;
        }
    }
}
