/*
 * Models one channel or function of a device in a project and keeps the project's shared state in
 * step when the function is edited. Setters store a value and then raise PropertyChanged with the
 * property name. The Name and RoomGuid setters also look up the owning project and device in
 * CsConst.myProjectList and push the change to the project's master gateway through
 * CommonFunction.SysGatewaySidAndFunctionName. Read-only display properties (strFunction,
 * strRegion) and BindDevice compute their results on each read from the runtime type, the Type
 * value and the project lists. The isSetingRoomGuid flag is shared state that lets callers turn
 * off the gateway sync and some notifications during bulk updates.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Collections.ObjectModel;
using CommonUserControl;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace DeviceCommon
{
    /// <summary>
    /// Marked for binary serialization. The computed properties below are also tagged JsonIgnore so
    /// Json.NET skips them when it writes this object.
    /// </summary>
    [Serializable()]
    public class FunctionBasic
    {
        /// <summary>
        /// Custom change callback. It carries the sender, a property-specific payload and the
        /// property name. The payload varies by setter: this, the new value, the Type value or
        /// null, so handlers should key on the name.
        /// </summary>
        public delegate void PropertyChangeDelegate(object obj, object propervalue, string propertyname);
        /// <summary>
        /// Raised only through NotifyPropertyChanged. It is never raised when no handler is
        /// attached.
        /// </summary>
        public event PropertyChangeDelegate PropertyChanged;

        private Guid _PorjectGuid;
        private byte _bytChannelType;
        private Guid _RoomGuid;
        private byte _FunctionEnable;
        private byte _IconType;
        private byte _BindFunctionSubnetID;
        private byte _BindFunctionDeviceID;
        private int _BindFunctionChannelID;
        /// <summary>
        /// Starts at 1. The LoopID getter ignores it for SecurityObject instances.
        /// </summary>
        private int _LoopID = 1;
        private string _Name = "";
        /// <summary>
        /// Public field as well as the backing store for Type. Writing it directly skips the
        /// BigClass/MinClass update and the change notification that the Type setter performs.
        /// </summary>
        public CommonEnum.FunctionList _Type = CommonEnum.FunctionList.UnKown;
        private bool _isSaveChannelPropertie = false;
        /// <summary>
        /// Guid.Empty means the bound device is not fixed by identity, so BindDevice falls back to
        /// subnet/device address matching.
        /// </summary>
        private Guid _BindFunctionDeviceGuid = Guid.Empty;
        /// <summary>
        /// Defaults to 1. Its setter raises no change notification, unlike most setters here.
        /// </summary>
        private int _TargetChooseBitEnable = 1;

        /// <summary>
        /// Raw byte configuration list. It is exposed as a public field, so edits go straight to
        /// the collection and are not routed through NotifyPropertyChanged.
        /// </summary>
        public ObservableCollection<byte> ThirdPartConfig = new ObservableCollection<byte>();
        public ObservableCollection<PanelAC.SensorInfo> ThirdPartBindDevice = new ObservableCollection<PanelAC.SensorInfo>();

        /// <summary>
        /// Plain public status byte. Nothing in this class reads or writes it after initialization.
        /// </summary>
        public byte bytStatus = 0;

        /// <summary>
        /// Leaves DeviceGuid, PorjectGuid and FunctionGuid as Guid.Empty. Lookups that match on
        /// these values will therefore not find this object until they are set.
        /// </summary>
        public FunctionBasic()
        { }

        public Guid DeviceGuid
        {
            get;
            set;
        }

        public Guid PorjectGuid
        {
            get { return _PorjectGuid; }
            set { _PorjectGuid = value; }
        }

        /// <summary>
        /// Ties the function to its device and project and always gives it a new FunctionGuid. The
        /// auto-property starts as Guid.Empty, so the check below always passes here.
        /// </summary>
        public FunctionBasic(Guid guid, Guid project)
        {
            DeviceGuid = guid;
            _PorjectGuid = project;
            if (FunctionGuid == Guid.Empty)
                FunctionGuid = Guid.NewGuid();
        }

        /// <summary>
        /// For SecurityObject subclasses the value comes from LogicNo. Setting LoopID on one of
        /// those still writes _LoopID, but later reads keep returning LogicNo.
        /// </summary>
        public int LoopID
        {
            get {
                if (this is GateWayCommon.SecurityObject)
                {
                    return (this as GateWayCommon.SecurityObject).LogicNo;
                }
                else
                    return _LoopID;
            }
            set {
                _LoopID = value;
            }
        }

        public string Name
        {
            get {
                // For scene, logic and GVP upload objects the getter copies the subclass's own
                // name field into _Name before returning it. The subclass field is the real
                // source, and reading has the side effect of refreshing _Name.
                if (this is GateWayCommon.sceneObj)
                {
                    _Name = (this as GateWayCommon.sceneObj).name;
                }
                else if (this is GateWayCommon.LogicObject)
                {
                    _Name = (this as GateWayCommon.LogicObject).name;
                }
                else if (this is GVP.GraphicalMonitoringDevicesUpload)
                {
                    _Name = (this as GVP.GraphicalMonitoringDevicesUpload).DeviceName;
                }
                return _Name; }
            // The value is stored first and then mirrored into the subclass name field where there
            // is one. For ordinary functions it then triggers a gateway name sync. The change
            // notification comes last and is skipped while isSetingRoomGuid is true.
            set {
                _Name = value;
                if (this is GateWayCommon.sceneObj)
                {
                    (this as GateWayCommon.sceneObj).name = _Name;
                }
                else if (this is GVP.GraphicalMonitoringDevicesUpload)
                {
                    (this as GVP.GraphicalMonitoringDevicesUpload).DeviceName = _Name;
                }
                // This check stands alone, not as part of the chain above. A sceneObj or GVP
                // upload object therefore still reaches the else branch and is eligible for the
                // gateway sync, while a LogicObject is not.
                if (this is GateWayCommon.LogicObject)
                {
                    (this as GateWayCommon.LogicObject).name = _Name;
                }
                else
                {
                    // The gateway sync runs only when all of these hold: the name is non-blank,
                    // room assignment is not in progress, and the object is not a light scene or
                    // light sequence. A blank or whitespace-only name is stored but never pushed.
                    if (_Name != null && _Name.Trim() != "" && !isSetingRoomGuid && !(this is LightSceneClass) && !(this is LightSequenceClass))
                    {
                        // The project is found by PorjectGuid. If none matches, the name change
                        // stays local.
                        if (CsConst.myProjectList.Where(p => p.ProjectGuid == this.PorjectGuid).Count() > 0)
                        {
                            ProjectStruct pr = CsConst.myProjectList.Where(p => p.ProjectGuid == this.PorjectGuid).FirstOrDefault();
                            // Skips the sync while the project is being serialized, so writing
                            // names during a load or save does not call back into the gateway.
                            if (!pr.isSerializabling)
                            {
                                if (pr.myDeviceList.Where(p => p.DeviceGuid == this.DeviceGuid).Count() > 0)
                                {
                                    DeviceBasic d = pr.myDeviceList.Where(p => p.DeviceGuid == this.DeviceGuid).FirstOrDefault();
                                    // Virtual devices are excluded by runtime type here. The
                                    // RoomGuid setter instead tests DeviceAddType, so the two
                                    // setters can disagree for the same device.
                                    if (!(d is VirtualDeviceBasic))
                                    {
                                        // Without a master gateway in the project, the name is
                                        // kept locally and no sync is attempted.
                                        GateWayCommon g = CommonFunction.GetProjectMasterGateway(pr, "");
                                        if (g != null)
                                        {
                                            // The name sync passes true in the first of the four
                                            // boolean flags. The RoomGuid setter passes true in
                                            // the second flag instead.
                                            CommonFunction.SysGatewaySidAndFunctionName(pr, g, d, this, true, false, false, false, null);
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
                if (!this.isSetingRoomGuid)
                {
                    this.NotifyPropertyChanged(this, "Name");

                }
            }
        }

        /// <summary>
        /// Plain flags with no notification. Nothing in this class reads them.
        /// </summary>
        public bool isSaveName
        {
            get;
            set;
        }

        public bool isSaveThirdPartConfig
        {
            get;
            set;
        }

        /// <summary>
        /// Derived from Type and written only by the Type setter. The private setters keep the two
        /// bytes consistent with Type.
        /// </summary>
        public byte BigClass { get; private set; }
        public byte MinClass { get; private set; }
        /// <summary>
        /// Splits the enum value into a high byte and a low byte. For example, an underlying value
        /// of 515 gives BigClass 2 (515 / 256) and MinClass 3 (515 % 256).
        /// </summary>
        public CommonEnum.FunctionList Type
        {
            get { return _Type; }
            set { _Type = value;
            // Convert.ToByte throws OverflowException when the quotient or remainder is outside 0
            // to 255. That happens for negative enum values or values of 65536 and above.
            int i = (int)_Type;
            this.MinClass = Convert.ToByte(i % 256);
            this.BigClass = Convert.ToByte(i / 256);
            this.NotifyPropertyChanged(_Type, "Type");
            }
        }

        /// <summary>
        /// Also read by strFunction: for LightBasic switch channels, values 1 to 4 choose different
        /// display texts.
        /// </summary>
        public byte bytChannelType
        {
            get { return _bytChannelType; }
            set
            {
                _bytChannelType = value;
                // The payload is the current Type value rather than the new channel type.
                this.NotifyPropertyChanged(_Type, "bytChannelType");
            }
        }


        /// <summary>
        /// Localized display label for the kind of function. It is computed on every read from the
        /// runtime type and Type, so it is never stored.
        /// </summary>
        [JsonIgnore]
        public string strFunction
        {
            get
            {
                // Entry 183 is the default label. The Zigbee branch compares against it later to
                // tell whether any specific label was found.
                string str = ControlCommonCscont.myLanguageList[183].CurrentDisplay;
                // Branch order matters: the class checks for light scene, light sequence, template
                // and gateway scene come before any Type comparison. Such objects get their class
                // label whatever their Type is.
                if (this is LightSceneClass)
                {
                    str = ControlCommonCscont.myLanguageList[460].CurrentDisplay;
                }
                else if (this is LightSequenceClass)
                {
                    str = ControlCommonCscont.myLanguageList[461].CurrentDisplay;
                }
                else if (this is TargetTemplate)
                {
                    str = ControlCommonCscont.myLanguageList[1494].CurrentDisplay;
                }
                else if (this is GateWayCommon.sceneObj)
                {
                    str = ControlCommonCscont.myLanguageList[325].CurrentDisplay;
                }

                else if (this._Type == CommonEnum.FunctionList.LightSwitch)
                {
                    // Only LightBasic instances with channel type 1 to 4 get a specific text. A
                    // LightSwitch of any other class, or with another channel type, falls through
                    // to entry 133.
                    if (this is LightBasic && (this as LightBasic).bytChannelType == 1)
                    {
                        str = ControlCommonCscont.myLanguageList[1553].CurrentDisplay;
                    }
                    else if (this is LightBasic && (this as LightBasic).bytChannelType == 2)
                    {
                        str = ControlCommonCscont.myLanguageList[2320].CurrentDisplay;
                    }
                    else if (this is LightBasic && (this as LightBasic).bytChannelType == 3)
                    {
                        str = ControlCommonCscont.myLanguageList[2392].CurrentDisplay;
                    }
                    else if (this is LightBasic && (this as LightBasic).bytChannelType == 4)
                    {
                        str = ControlCommonCscont.myLanguageList[2393].CurrentDisplay;
                    }
                    else
                    {
                        str = ControlCommonCscont.myLanguageList[133].CurrentDisplay;
                    }
                }
                else if (this._Type == CommonEnum.FunctionList.LightDimming)
                {
                    str = ControlCommonCscont.myLanguageList[134].CurrentDisplay;
                }
                else if (this._Type == CommonEnum.FunctionList.LightCCT || this._Type == CommonEnum.FunctionList.LightDALI)
                {
                    str = ControlCommonCscont.myLanguageList[543].CurrentDisplay;
                }
                else if (this._Type == CommonEnum.FunctionList.LightRGB)
                {
                    str = ControlCommonCscont.myLanguageList[544].CurrentDisplay;
                }
                else if (this._Type == CommonEnum.FunctionList.LightRGBW)
                {
                    str = ControlCommonCscont.myLanguageList[545].CurrentDisplay;
                }
                else if (this._Type == CommonEnum.FunctionList.LightRGBWY)
                {
                    str = ControlCommonCscont.myLanguageList[546].CurrentDisplay;
                }
                else if (this._Type == CommonEnum.FunctionList.LightRGBCW)
                {
                    // The RGBCW, RGBWAF and XY labels are fixed literals, not language entries, so
                    // they are the same in every display language.
                    str = "RGBCW";
                }
                else if (this._Type == CommonEnum.FunctionList.LightRGBWAF)
                {
                    str = "RGBWAF";
                }
                else if (this._Type == CommonEnum.FunctionList.LightXY)
                {
                    str = "XY";
                }
                else if (this._Type == CommonEnum.FunctionList.LightCurrentDetaction)
                {
                    str = ControlCommonCscont.myLanguageList[1767].CurrentDisplay;
                }
                else if (this._Type == CommonEnum.FunctionList.FoolHeat || this._Type == CommonEnum.FunctionList.FoolHeatPanel)
                {
                    str = ControlCommonCscont.myLanguageList[131].CurrentDisplay;
                }
                else if (this._Type == CommonEnum.FunctionList.FreshAir)
                {
                    str = ControlCommonCscont.myLanguageList[130].CurrentDisplay;
                }
                else if (this._Type == CommonEnum.FunctionList.CurtainTrietex ||
                    this._Type == CommonEnum.FunctionList.CurtainModule ||
                    this._Type == CommonEnum.FunctionList.CurtainRoller ||
                    this._Type == CommonEnum.FunctionList.CurtainShutters ||
                    this._Type == CommonEnum.FunctionList.DreamCurtain ||
                    this._Type == CommonEnum.FunctionList.ShangriLaCurtain
                    )
                {
                    str = ControlCommonCscont.myLanguageList[184].CurrentDisplay;
                }
                else if (this._Type == CommonEnum.FunctionList.ACPanel || this._Type == CommonEnum.FunctionList.HVAC || this._Type == CommonEnum.FunctionList.IRAC
                    || this._Type == CommonEnum.FunctionList.CoolMaster
                    )
                {
                    str = ControlCommonCscont.myLanguageList[126].CurrentDisplay;
                }
                else if (
                    this._Type == CommonEnum.FunctionList.MusicModel || this._Type == CommonEnum.FunctionList.MusicPanel || this._Type == CommonEnum.FunctionList.ThirdPartMusic
                    || this._Type == CommonEnum.FunctionList.SpeakMusic || this._Type == CommonEnum.FunctionList.CustomMusic || this._Type == CommonEnum.FunctionList.HomePlayMusic
                    || this._Type == CommonEnum.FunctionList.HopeMusic
                    )
                {
                    str = ControlCommonCscont.myLanguageList[127].CurrentDisplay;
                }
                else if (this._Type == CommonEnum.FunctionList.IRKey)
                {
                    str = ControlCommonCscont.myLanguageList[577].CurrentDisplay;
                }
                else if (this._Type == CommonEnum.FunctionList.SecurityModule || this._Type == CommonEnum.FunctionList.SecurityPanel  || this is GateWayCommon.SecurityObject)
                {
                    str = ControlCommonCscont.myLanguageList[61].CurrentDisplay;
                }
                else if (this._Type == CommonEnum.FunctionList.FanControl)
                {
                    str = ControlCommonCscont.myLanguageList[333].CurrentDisplay;
                }
                else if (this._Type == CommonEnum.FunctionList.UV || this is UniversalFunction  || this is BusToRS232
                    || this is SensorBasic.SensorLogic.LogicUVInfo && this._Type != CommonEnum.FunctionList.UV)
                {
                    // Because && binds tighter than ||, the condition above matches: any UV type,
                    // any UniversalFunction or BusToRS232, or a LogicUVInfo whose Type is not UV.
                    // Within that group, an IRCode whose IRDeviceID is 4 gets its own label.
                    if (this is IRCode && (this as IRCode).IRDeviceID == 4)
                    {
                        str = ControlCommonCscont.myLanguageList[855].CurrentDisplay;
                    }
                    else
                    {
                        str = ControlCommonCscont.myLanguageList[334].CurrentDisplay;
                    }
                }
                else if (this._Type == CommonEnum.FunctionList.ZigbeeDoorLock || this._Type == CommonEnum.FunctionList.YaleZigbeeDoorLock)
                {
                    str = ControlCommonCscont.myLanguageList[1552].CurrentDisplay;
                }
                else if (this is EnergyFunctionBasic || this._Type == CommonEnum.FunctionList.EnergyMeter)
                {
                    str = ControlCommonCscont.myLanguageList[1045].CurrentDisplay;
                }
                else if (this is ButtonBasic)
                {
                    // Dry-contact keys reuse the sensor label table, so a DryContactKey shows its
                    // sensor kind. All other buttons share one label.
                    if (this is DryContactKey)
                    {
                        str = GetSensorTypeHint();

                    }
                    else
                    {
                        str = ControlCommonCscont.myLanguageList[219].CurrentDisplay;

                    }
                }
                else if (this is DeviceCommon.Zigbee.ZigbeeDeviceBasic)
                {
                    // First chooses a label from the profile and device id pair. Pairs that are
                    // not listed leave str at the default, and the cluster-based fallback below
                    // then handles them.
                    if ((this as Zigbee.ZigbeeDeviceBasic).data.Profile == 260)
                    {
                        if ((this as Zigbee.ZigbeeDeviceBasic).Device_ID == 0)
                        {
                            str = ControlCommonCscont.myLanguageList[219].CurrentDisplay;
                        }
                        else if ((this as Zigbee.ZigbeeDeviceBasic).Device_ID == 0x0002)
                        {
                            str = ControlCommonCscont.myLanguageList[133].CurrentDisplay;
                        }
                        else if ((this as Zigbee.ZigbeeDeviceBasic).Device_ID == 0x0003)
                        {
                            str = ControlCommonCscont.myLanguageList[134].CurrentDisplay;
                        }
                        else if ((this as Zigbee.ZigbeeDeviceBasic).Device_ID == 0x000a)
                        {
                            str = ControlCommonCscont.myLanguageList[1552].CurrentDisplay;
                        }
                        else if ((this as Zigbee.ZigbeeDeviceBasic).Device_ID == 0x0051)
                        {
                            str = ControlCommonCscont.myLanguageList[1553].CurrentDisplay;
                        }
                        else if ((this as Zigbee.ZigbeeDeviceBasic).Device_ID == 0x0100)
                        {
                            str = ControlCommonCscont.myLanguageList[1554].CurrentDisplay;
                        }
                        else if ((this as Zigbee.ZigbeeDeviceBasic).Device_ID == 0x0202)
                        {
                            str = ControlCommonCscont.myLanguageList[184].CurrentDisplay;
                        }
                        else if ((this as Zigbee.ZigbeeDeviceBasic).Device_ID == 0x0302)
                        {
                            str = ControlCommonCscont.myLanguageList[1401].CurrentDisplay;
                        }
                    }
                    else if ((this as Zigbee.ZigbeeDeviceBasic).data.Profile == 0xA1E0)
                    {
                        // Under this second profile only one device id has its own label. Every
                        // other device id under it goes to the fallback.
                        if ((this as Zigbee.ZigbeeDeviceBasic).Device_ID == 0x0061)
                        {
                            str = ControlCommonCscont.myLanguageList[1555].CurrentDisplay;
                        }
                    }
                    // Fallback for Zigbee devices with no label yet: the device's out-cluster list
                    // is scanned in a fixed priority order. Having both 0x0202 and 0x0201 is
                    // tested first. For example, a device with only 0x0008 and 0x0006 gets entry
                    // 134, because 0x0008 is checked before 0x0006.
                    if (str == ControlCommonCscont.myLanguageList[183].CurrentDisplay)
                    {
                        if ((this as Zigbee.ZigbeeDeviceBasic).data != null && (this as Zigbee.ZigbeeDeviceBasic).data.OutClusterList != null)
                        {

                            if ((this as Zigbee.ZigbeeDeviceBasic).data.OutClusterList.Where(p => p.OutCluster == 0x0202).Count() > 0 && (this as Zigbee.ZigbeeDeviceBasic).data.OutClusterList.Where(p => p.OutCluster == 0x0201).Count() > 0)
                            {
                                str = ControlCommonCscont.myLanguageList[126].CurrentDisplay;
                            }
                            else if ((this as Zigbee.ZigbeeDeviceBasic).data.OutClusterList.Where(p => p.OutCluster == 0x0201).Count() > 0)
                            {
                                str = ControlCommonCscont.myLanguageList[131].CurrentDisplay;
                            }
                            else if ((this as Zigbee.ZigbeeDeviceBasic).data.OutClusterList.Where(p => p.OutCluster == 0x0202).Count() > 0)
                            {
                                str = ControlCommonCscont.myLanguageList[130].CurrentDisplay;
                            }
                            else if ((this as Zigbee.ZigbeeDeviceBasic).data.OutClusterList.Where(p => p.OutCluster == 0x0102).Count() > 0)
                            {
                                str = ControlCommonCscont.myLanguageList[184].CurrentDisplay;
                            }
                            else if ((this as Zigbee.ZigbeeDeviceBasic).data.OutClusterList.Where(p => p.OutCluster == 0x0300).Count() > 0)
                            {
                                str = ControlCommonCscont.myLanguageList[544].CurrentDisplay;
                            }
                            else if ((this as Zigbee.ZigbeeDeviceBasic).data.OutClusterList.Where(p => p.OutCluster == 0x0008).Count() > 0)
                            {
                                str = ControlCommonCscont.myLanguageList[134].CurrentDisplay;
                            }
                            else if ((this as Zigbee.ZigbeeDeviceBasic).data.OutClusterList.Where(p => p.OutCluster == 0x0006).Count() > 0)
                            {
                                str = ControlCommonCscont.myLanguageList[133].CurrentDisplay;
                            }
                            else if ((this as Zigbee.ZigbeeDeviceBasic).data.OutClusterList.Where(p => p.OutCluster == 0x0101).Count() > 0)
                            {
                                str = ControlCommonCscont.myLanguageList[1552].CurrentDisplay;
                            }
                        }
                    }
                }
                else if (this._Type == CommonEnum.FunctionList.DeviceScene)
                {
                    str = ControlCommonCscont.myLanguageList[1775].CurrentDisplay;
                }
                else if (this._Type == CommonEnum.FunctionList.DryContact)
                {
                    str = ControlCommonCscont.myLanguageList[1403].CurrentDisplay;
                }
                else
                    str = GetSensorTypeHint();
                // Any object not matched by a branch above goes through GetSensorTypeHint. If that
                // also finds no match, the result is the default entry 183.
                return str;
            }
        }

        /// <summary>
        /// Maps sensor-like Type values to their localized labels and returns entry 183 for any
        /// other Type. strFunction calls it both for dry-contact keys and as its final fallback.
        /// </summary>
        private string GetSensorTypeHint()
        {
            string result = ControlCommonCscont.myLanguageList[183].CurrentDisplay;
            if (this._Type == CommonEnum.FunctionList.SmokerSensor)
            {
                result = ControlCommonCscont.myLanguageList[1146].CurrentDisplay;
            }
            else if (this._Type == CommonEnum.FunctionList.DryContactSensor)
            {
                result = ControlCommonCscont.myLanguageList[1500].CurrentDisplay;
            }
            else if (this._Type == CommonEnum.FunctionList.EmergencyHelpSensor)
            {
                result = ControlCommonCscont.myLanguageList[1404].CurrentDisplay;
            }
            else if (this._Type == CommonEnum.FunctionList.WaterSensor)
            {
                result = ControlCommonCscont.myLanguageList[1147].CurrentDisplay;
            }
            else if (this._Type == CommonEnum.FunctionList.GasSensor)
            {
                result = ControlCommonCscont.myLanguageList[1186].CurrentDisplay;
            }
            else if (this._Type == CommonEnum.FunctionList.DoorWindSensor)
            {
                result = ControlCommonCscont.myLanguageList[1148].CurrentDisplay;
            }
            else if (this._Type == CommonEnum.FunctionList.PM10Sensor)
            {
                // The PM10 label is the literal prefix "PM10 " followed by a translated word, so
                // the prefix is not localized.
                result = "PM10 " + ControlCommonCscont.myLanguageList[2335].CurrentDisplay;
            }
            else if (this._Type == CommonEnum.FunctionList.MovtionSensor)
            {
                result = ControlCommonCscont.myLanguageList[1398].CurrentDisplay;
            }
            else if (this._Type == CommonEnum.FunctionList.DuisheSensor)
            {
                result = ControlCommonCscont.myLanguageList[1396].CurrentDisplay;
            }
            else if (this._Type == CommonEnum.FunctionList.ShanlanSensor)
            {
                result = ControlCommonCscont.myLanguageList[1395].CurrentDisplay;
            }
            else if (this._Type == CommonEnum.FunctionList.TemperatureSensor)
            {
                result = ControlCommonCscont.myLanguageList[1401].CurrentDisplay;
            }
            else if (this._Type == CommonEnum.FunctionList.WaterTemperature)
            {
                result = ControlCommonCscont.myLanguageList[3053].CurrentDisplay;
            }
            else if (this._Type == CommonEnum.FunctionList.HumiditySensor)
            {
                result = ControlCommonCscont.myLanguageList[1400].CurrentDisplay;
            }
            else if (this._Type == CommonEnum.FunctionList.LuxSensor)
            {
                result = ControlCommonCscont.myLanguageList[1402].CurrentDisplay;
            }
            else if (this._Type == CommonEnum.FunctionList.TVOCSensor)
            {
                result = ControlCommonCscont.myLanguageList[1392].CurrentDisplay;
            }
            else if (this._Type == CommonEnum.FunctionList.PM25Sensor)
            {
                result = ControlCommonCscont.myLanguageList[1394].CurrentDisplay;
            }
            else if (this._Type == CommonEnum.FunctionList.CO2Sensor)
            {
                result = ControlCommonCscont.myLanguageList[1393].CurrentDisplay;
            }
            else if (this._Type == CommonEnum.FunctionList.OilGasSensor)
            {
                result = ControlCommonCscont.myLanguageList[1993].CurrentDisplay;
            }
            else if (this._Type == CommonEnum.FunctionList.CoalGasSensor)
            {
                result = ControlCommonCscont.myLanguageList[1994].CurrentDisplay;
            }
            else if (this._Type == CommonEnum.FunctionList.BinaryPIRSensor)
            {
                result = ControlCommonCscont.myLanguageList[1995].CurrentDisplay;
            }
            else if (this._Type == CommonEnum.FunctionList.ThreeProofsSensor)
            {
                result = ControlCommonCscont.myLanguageList[1996].CurrentDisplay;
            }
            else if (this._Type == CommonEnum.FunctionList.AlteVoScreenKey)
            {
                result = ControlCommonCscont.myLanguageList[2119].CurrentDisplay;
            }
            else if (this._Type == CommonEnum.FunctionList.HumanMovtionSensor)
            {
                result = ControlCommonCscont.myLanguageList[2523].CurrentDisplay;
            }
            else if (this._Type == CommonEnum.FunctionList.PHSensor)
            {
                result = ControlCommonCscont.myLanguageList[3054].CurrentDisplay;
            }
            else if (this._Type == CommonEnum.FunctionList.OxygenSaturationSensor)
            {
                result = ControlCommonCscont.myLanguageList[3055].CurrentDisplay;
            }
            else if (this._Type == CommonEnum.FunctionList.OxygenConcentrationSensor)
            {
                result = ControlCommonCscont.myLanguageList[3056].CurrentDisplay;
            }
            else if (this._Type == CommonEnum.FunctionList.AmmoniaNitrogenSensor)
            {
                result = ControlCommonCscont.myLanguageList[3057].CurrentDisplay;
            }
            else if (this._Type == CommonEnum.FunctionList.NitriteSensor)
            {
                result = ControlCommonCscont.myLanguageList[3058].CurrentDisplay;
            }
            return result;
        }

        /// <summary>
        /// Scene objects take their room from the first entry of their uids list, parsed as a Guid.
        /// For other objects the value is the stored _RoomGuid.
        /// </summary>
        public Guid RoomGuid
        {
            get
            {
                if (this is GateWayCommon.sceneObj)
                {
                    Guid guid = Guid.Empty;
                    if ((this as GateWayCommon.sceneObj).uids != null && (this as GateWayCommon.sceneObj).uids.Count > 0)
                    {
                        // TryParse sets guid to Guid.Empty when the text is not a valid Guid, so
                        // an unparsable first uid gives an empty room. Entries after the first are
                        // ignored.
                        Guid.TryParse((this as GateWayCommon.sceneObj).uids[0], out guid);
                    }
                    return guid;
                }
                else
                {
                    return _RoomGuid;
                }
            }
            // The value is always stored in _RoomGuid. For a sceneObj, though, the getter keeps
            // reading from uids, so a set value is not visible through RoomGuid for scene objects.
            set
            {
                _RoomGuid = value;
                // GVP upload objects keep the room as text in ZoneGuid. This branch neither syncs
                // to the gateway nor raises a notification.
                if (this is GVP.GraphicalMonitoringDevicesUpload)
                {
                    (this as GVP.GraphicalMonitoringDevicesUpload).ZoneGuid = _RoomGuid.ToString();
                }
                else
                {
                    // Gateway sync happens only for a non-empty room, outside a room-assignment
                    // batch, on objects that are not light scenes or sequences, when the project
                    // is found and not serializing. Assigning Guid.Empty clears the room locally
                    // and does not tell the gateway.
                    if (!isSetingRoomGuid && !(this is LightSceneClass) && !(this is LightSequenceClass))
                    {
                        if (_RoomGuid != Guid.Empty)
                        {
                            if (CsConst.myProjectList.Where(p => p.ProjectGuid == this.PorjectGuid).Count()>0)
                            {
                                ProjectStruct pr = CsConst.myProjectList.Where(p => p.ProjectGuid == this.PorjectGuid).FirstOrDefault();
                                if (!pr.isSerializabling)
                                {
                                    if (pr.myDeviceList.Where(p => p.DeviceGuid == this.DeviceGuid).Count() > 0)
                                    {
                                        DeviceBasic d = pr.myDeviceList.Where(p => p.DeviceGuid == this.DeviceGuid).FirstOrDefault();
                                        // Here virtual devices are recognized by how they were
                                        // added, not by their class.
                                        if (!(d.DeviceAddType == CommonEnum.DeviceAddType.VirtualAdd))
                                        {
                                            GateWayCommon g = CommonFunction.GetProjectMasterGateway(pr, "");
                                            if (g != null)
                                                CommonFunction.SysGatewaySidAndFunctionName(pr, g, d, this, false, true, false, false, null);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Unlike Name, this notification is raised even while isSetingRoomGuid is
                    // true, and it carries a null payload.
                    this.NotifyPropertyChanged(null, "RoomGuid");
                }
            }
        }

        /// <summary>
        /// Localized full zone path for display. It defaults to entry 155 when no room can be
        /// resolved, and it is recomputed on every read.
        /// </summary>
        [JsonIgnore]
        public string strRegion
        {
            get
            {
                string str = ControlCommonCscont.myLanguageList[155].CurrentDisplay;
                // A scene object's zone text is produced by sceneObj.strZone. That call happens
                // only when some gateway in the project holds this exact instance in its scene
                // list.
                if (this is GateWayCommon.sceneObj)
                {
                    if (CsConst.myProjectList.Where(p => p.ProjectGuid == PorjectGuid).Count() > 0)
                    {
                        ProjectStruct pm = CsConst.myProjectList.Where(p => p.ProjectGuid == PorjectGuid).FirstOrDefault();
                        if (pm.myDeviceList.Where(p => p is GateWayCommon && (p as GateWayCommon).SceneLists.objects.Contains(this)).Count() > 0)
                        {
                            GateWayCommon g = pm.myDeviceList.Where(p => p is GateWayCommon && (p as GateWayCommon).SceneLists.objects.Contains(this)).FirstOrDefault() as GateWayCommon;
                           
                            
                            str = (this as GateWayCommon.sceneObj).strZone(pm);
                        }
                    }
                }
                else
                {
                    // For other objects an empty RoomGuid keeps the default text without any
                    // lookup.
                    if (RoomGuid != Guid.Empty)
                    {
                        if (this is GVP.GraphicalMonitoringDevicesUpload)
                        {
                            // GVP upload objects are found by searching every company project for
                            // a GVP whose function list contains this instance. The zone is then
                            // resolved against the first GVP of the first matching company
                            // project.
                            if (CsConst.myCompanyProject.Where(p =>  p.GVPList.Count(t=>
                                     t.myFunctionList.Contains(this)) > 0).Count() > 0)
                            {
                                GVP pr = CsConst.myCompanyProject.Where(p => p.GVPList.Count(t =>
                                     t.myFunctionList.Contains(this)) > 0).FirstOrDefault().GVPList[0];
                                if (pr.myBuildingList.Where(p => p.BuildingGuid == this.RoomGuid).Count() > 0)
                                {
                                    BuildingStruct floorList = pr.myBuildingList.Where(p => p.BuildingGuid == this.RoomGuid).FirstOrDefault();
                                    str = BuildingStruct.GetZoneAllName(floorList, pr); 
                                }
                            }
                        }
                        else
                        {
                            // Ordinary functions resolve the room against the building list of
                            // their own project. BuildingStruct.GetZoneAllName builds the
                            // displayed path from the matching building entry.
                            if (CsConst.myProjectList.Where(p => p.ProjectGuid == this.PorjectGuid).Count() > 0)
                            {
                                ProjectStruct pr = CsConst.myProjectList.Where(p => p.ProjectGuid == this.PorjectGuid).FirstOrDefault();
                                if (pr.myBuildingList.Where(p => p.BuildingGuid == this.RoomGuid).Count() > 0)
                                {
                                    BuildingStruct floorList = pr.myBuildingList.Where(p => p.BuildingGuid == this.RoomGuid).FirstOrDefault();
                                    str = BuildingStruct.GetZoneAllName(floorList, pr); 
                                }
                            }
                        }

                    }
                }
                return str;
            }
        }

        /// <summary>
        /// Set to a fresh Guid by the two-argument constructor. The property has no notification.
        /// </summary>
        public Guid FunctionGuid
        {
            get;
            set;
        }


        public byte FunctionEnable
        {
            get { return _FunctionEnable; }
            set {
                _FunctionEnable = value;
                this.NotifyPropertyChanged(_FunctionEnable, "FunctionEnable");
            }
        }


        public byte IconType
        {
            get { return _IconType; }
            set 
            { 
                _IconType = value;
                this.NotifyPropertyChanged(_IconType, "IconType");
            }
        }

        public bool isSaveIconType
        {
            get;
            set;
        }

        /// <summary>
        /// Raises a notification with a null payload and an empty name, because the name is passed
        /// explicitly and CallerMemberName does not fill it in. Handlers that filter by name will
        /// not see this change.
        /// </summary>
        public bool isSaveChannelPropertie
        {
            get { return _isSaveChannelPropertie; }
            set{  _isSaveChannelPropertie = value;
              this.NotifyPropertyChanged(null, "");
            }
        }

        /// <summary>
        /// The identity part of the binding. BindDevice uses it to prefer the exact device when the
        /// address matches too.
        /// </summary>
        public Guid BindFunctionDeviceGuid
        {
            get
            {
                return _BindFunctionDeviceGuid;
            }
            set
            {
                _BindFunctionDeviceGuid = value;
                // All three binding setters raise the same "BindFunctionPropertie" name. The
                // device Guid setter sends the Guid as payload, while the subnet, device and
                // channel setters send this.
                this.NotifyPropertyChanged(_BindFunctionDeviceGuid, "BindFunctionPropertie");
            }
        }

        public byte BindFunctionSubnetID
        {
            get { return _BindFunctionSubnetID; }
            set {
                _BindFunctionSubnetID = value;
                this.NotifyPropertyChanged(this, "BindFunctionPropertie");
            }
        }


        public byte BindFunctionDeviceID
        {
            get { return _BindFunctionDeviceID; }
            set {
                _BindFunctionDeviceID = value;
                this.NotifyPropertyChanged(this, "BindFunctionPropertie");
            }
        }

        /// <summary>
        /// Changing the address clears the bound device Guid first. BindDevice then resolves the
        /// device by address alone instead of by an identity that may no longer match.
        /// </summary>
        public void SetBindFunctionSubnetID(byte bytsub)
        {
            BindFunctionDeviceGuid = Guid.Empty;
            BindFunctionSubnetID = bytsub;
        }

        public void SetBindFunctionDeviceID(byte bytdev)
        {
            BindFunctionDeviceGuid = Guid.Empty;
            BindFunctionDeviceID = bytdev;
        }

        /// <summary>
        /// Raises three "BindFunctionPropertie" notifications in order: Guid cleared, subnet set,
        /// then device id set. Handlers that react to the address may briefly see the new subnet
        /// with the old device id.
        /// </summary>
        public void SetBindFunctionSubnetIDAndDeviceID(byte bytsub, byte bytdev)
        {
            BindFunctionDeviceGuid = Guid.Empty;
            BindFunctionSubnetID = bytsub;
            BindFunctionDeviceID = bytdev;
        }

        /// <summary>
        /// Resolves the device this function is bound to. It returns null when the project is
        /// unknown, when no device matches, or when an address match is not unique.
        /// </summary>
        [JsonIgnore]
        public DeviceBasic BindDevice
        {
            get {
                DeviceBasic d = null;
                // An empty PorjectGuid skips the lookup entirely.
                if (this.PorjectGuid!=Guid.Empty)
                {
                    if (CsConst.myProjectList.Where(P => P.ProjectGuid == PorjectGuid).Count() > 0)
                    {
                        ProjectStruct pt = CsConst.myProjectList.Where(P => P.ProjectGuid == PorjectGuid).FirstOrDefault();
                        // When a bound Guid is set and that device exists, the device with that
                        // Guid and the same subnet and device id wins. For example, Guid X at 1/20
                        // returns X. If X now sits at a different address, a unique device at 1/20
                        // is returned instead.
                        if (this.BindFunctionDeviceGuid != Guid.Empty && pt.myDeviceList.Where(P => P.DeviceGuid == this.BindFunctionDeviceGuid).Count() > 0)
                        {
                            if (pt.myDeviceList.Where(P => P.DeviceGuid == this.BindFunctionDeviceGuid && P.SubnetID == this.BindFunctionSubnetID && P.DeviceID == this.BindFunctionDeviceID).Count() > 0)
                            {
                                d = pt.myDeviceList.Where(P => P.DeviceGuid == this.BindFunctionDeviceGuid && P.SubnetID == this.BindFunctionSubnetID && P.DeviceID == this.BindFunctionDeviceID).FirstOrDefault();
                            }
                            else if (pt.myDeviceList.Where(P => P.SubnetID == this.BindFunctionSubnetID && P.DeviceID == this.BindFunctionDeviceID).Count() == 1)
                            {
                                // Reached when the bound Guid exists but its address no longer
                                // matches. A device is taken only if exactly one device has the
                                // stored address.
                                d = pt.myDeviceList.Where(P =>P.SubnetID == this.BindFunctionSubnetID && P.DeviceID == this.BindFunctionDeviceID).FirstOrDefault();
                            }
                        }
                        else if (pt.myDeviceList.Where(P => P.SubnetID == this.BindFunctionSubnetID && P.DeviceID == this.BindFunctionDeviceID).Count() == 1)
                        {
                            // Reached when no Guid is bound or the Guid is not in the device list.
                            // Exactly one real device must have the address. With zero or several
                            // matches, lookup moves on to the virtual devices.
                            d = pt.myDeviceList.Where(P => P.SubnetID == this.BindFunctionSubnetID && P.DeviceID == this.BindFunctionDeviceID).FirstOrDefault();
                        }
                        else if (pt.myVirtualDeviceBasicList.Where(P => P.SubnetID == this.BindFunctionSubnetID && P.DeviceID == this.BindFunctionDeviceID).Count() == 1)
                        {
                            // Virtual devices are tried last, and only when they are unique by
                            // address.
                            d = pt.myVirtualDeviceBasicList.Where(P => P.SubnetID == this.BindFunctionSubnetID && P.DeviceID == this.BindFunctionDeviceID).FirstOrDefault();
                        }
                    }
                }
                
                // Null covers every unresolved case, so callers must check for it.
                return d;
            }
        }

        /// <summary>
        /// Stored without any check on its range. It shares the binding notification name with the
        /// subnet and device setters.
        /// </summary>
        public int BindFunctionChannelID
        {
            get { return _BindFunctionChannelID; }
            set {
                _BindFunctionChannelID = value;
                this.NotifyPropertyChanged(this, "BindFunctionPropertie");
            }
        }
  
        /// <summary>
        /// These paste-related values are left out of JSON output, so they do not survive a
        /// Json.NET round trip.
        /// </summary>
        [JsonIgnore]
        public int PasteTargetToLinkSceneChooseBitEnable { get;set; }

        [JsonIgnore]
        public byte[] PasteTargetToLinkSceneChooseBitParam { get; set; }

        /// <summary>
        /// Plain get/set over a field defaulted to 1, with no notification.
        /// </summary>
        public int TargetChooseBitEnable
        {
            get { return _TargetChooseBitEnable; }
            set { _TargetChooseBitEnable = value; }
        }

        /// <summary>
        /// Excluded from JSON. Nothing in this class reads it.
        /// </summary>
        [JsonIgnore]
        public bool isEnbaleChooseZone { get; set; }

        [JsonIgnore]
        public bool isSelected
        {
            get;
            set;
        }

        /// <summary>
        /// Batch flag for callers that assign rooms. While true, the Name and RoomGuid setters skip
        /// the gateway sync and Name skips its notification. It is excluded from JSON, so it is
        /// never restored from a file.
        /// </summary>
        [JsonIgnore]
        public bool isSetingRoomGuid { get; set; }

        /// <summary>
        /// Single point through which every setter here raises PropertyChanged. CallerMemberName
        /// would supply the caller's name if it were omitted, but all shown calls pass it
        /// explicitly.
        /// </summary>
        protected virtual void NotifyPropertyChanged(object property, [CallerMemberName] string propertyName = "")
        {
            // The null check makes raising safe when no handler is attached. The event is then
            // simply not raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, property, propertyName);
            }
        }
    }
}
