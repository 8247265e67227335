/*
 * Json.NET converters that read saved project data back into typed objects. Each
 * ProjectObjectConverter loads the JSON object, lets its subclass choose and build the concrete
 * class, and fills it through the serializer's Populate. It then stamps the object with the
 * converter's project Guid when that Guid is not empty. Devices take their class from a catalogue
 * of device-type lists, and functions from properties whose names end in JsonMask or from the Type
 * a class sets when built. Other helpers use their project-taking constructors. Writing is never
 * handled here. A last converter reads group address lists that may arrive as a single string.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;

namespace DeviceCommon.DeviceConvert
{
    /// <summary>
    /// Reading side of the project JSON (the project and device files are written without type
    /// names): builds each object as its class, fills it from the JSON and gives it the project
    /// the JSON is loaded into. Writing is left to the serializer.
    /// </summary>
    public abstract class ProjectObjectConverter<T> : JsonConverter where T : class
    {
        /// <summary>
        /// Guid.Empty means the JSON's own project value is kept, because ReadJson then skips
        /// SetProject.
        /// </summary>
        protected readonly Guid ProjectGuid;

        protected ProjectObjectConverter(Guid projectGuid)
        {
            ProjectGuid = projectGuid;
        }

        /// <summary>
        /// With false, the serializer writes these objects by itself, so WriteJson is never reached
        /// through this converter.
        /// </summary>
        public override bool CanWrite
        {
            get { return false; }
        }

        public override bool CanConvert(Type objectType)
        {
            // T and every class derived from it match, so one converter covers a whole hierarchy.
            return typeof(T).IsAssignableFrom(objectType);
        }

        /// <summary>
        /// 按 JSON 内容建对象(还未填值)
        /// </summary>
        protected abstract T Create(JObject jo, Type objectType);

        /// <summary>
        /// 填值之后把对象归到当前工程(ProjectGuid 为空时保留 JSON 里的)
        /// </summary>
        protected abstract void SetProject(T obj);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // A JSON null gives null without building anything.
            if (reader.TokenType == JsonToken.Null)
                return null;
            // Loading the object first lets Create look at fields such as DeviceType or the
            // JsonMask marks before the instance exists.
            JObject jo = JObject.Load(reader);
            // An object the owner already built (a field with its initial value) is filled in
            // place, as the serializer does without a converter.
            T obj = existingValue as T ?? Create(jo, objectType);
            // A new reader over the loaded object is needed because the original reader is already
            // past it. Passing the same serializer keeps the other converters active for nested
            // objects.
            using (JsonReader objReader = jo.CreateReader())
            {
                serializer.Populate(objReader, obj);
            }
            // SetProject runs after Populate, so the converter's project Guid overrides whatever
            // project value the JSON held.
            if (ProjectGuid != Guid.Empty)
                SetProject(obj);
            return obj;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The class asked for when it can be built, else the given base class.
        /// </summary>
        protected static Type ConcreteOr(Type objectType, Type baseType)
        {
            // Abstract classes and interfaces cannot be instantiated, so the fallback class is
            // used instead. For example, a field typed as an abstract device class gets the given
            // base class.
            return objectType.IsAbstract || objectType.IsInterface ? baseType : objectType;
        }
    }

    /// <summary>
    /// 设备：按 DeviceType 在设备类型目录(*DeviceTypeList)里找它的设备类(须是字段声明的类或其子类)；
    /// 目录里没有的型号按字段声明的类建。
    /// </summary>
    public class DeviceBasicConverter : ProjectObjectConverter<DeviceBasic>
    {
        /// <summary>
        /// 型号目录 -> 设备类，按顺序取第一个含该型号的(子类的目录排在父类之前)
        /// </summary>
        private static readonly List<KeyValuePair<IEnumerable<int>, Type>> DeviceClassCatalogue = new List<KeyValuePair<IEnumerable<int>, Type>>
        {
            Entry(HotelHostDeviceTypeList.RENVETOHotelHostModuleDeviceTypeLists, typeof(HotelHost)),
            Entry(BusRCUDeviceTypeList.HDLRCUDeviceTypeLists, typeof(BusRCU)),
            Entry(MixMoudleDeviceType.AllMixMoudleDeviceType, typeof(MixMoudle)),
            Entry(IOUDeviceTypeList.RENVETOIouDeviceType, typeof(IOU)),
            Entry(DimmerDeviceType.RENVETODimmerDeviceTypeList, typeof(Dimmer)),
            Entry(RelayDeviceTypeList.RENVETORelayDeviceTypeList, typeof(Relay)),
            Entry(DMXDeviceTypeList.HDLDMXDeviceTypeList, typeof(DMX)),
            Entry(DryContactDeviceType.RENVETODryContactDeviceTypeList, typeof(DryContact)),
            Entry(CurtainDeviceTypeList.RENVETORollerCurtainDeviceType, typeof(RollerCurtainModule)),
            Entry(CurtainDeviceTypeList.RENVETOCurtainModuleDeviceType, typeof(CurtainModule)),
            Entry(HVACDeviceTypeList.HDLHVACModuleDeviceTypeLists, typeof(HVAC)),
            Entry(IRACCDeviceTypeList.HDLIRACCDeviceTypeLists, typeof(IRACC)),
            Entry(FloorHeatingDeviceTypeList.RENVETOFloorHeatingDeviceType, typeof(FHModule)),
            Entry(FanModuleDeviceTypeList.RENVETOFanModuleDeviceTypeLists, typeof(FanControlModule)),
            Entry(LogicDeviceTypeList.LogicDeviceType, typeof(Logic)),
            Entry(SecurityDeviceTypeList.RENVETOSecurityDeviceTypeList, typeof(SecurityModule)),
            Entry(Sensor_12In1DeviceTypeList.RENVETO12in1DeviceType, typeof(Sensor_12In1)),
            Entry(Sensor_7In1DeviceTypeList.RENVETO7in1DeviceType, typeof(Sensor_7In1)),
            Entry(Sensor_MiniDeviceTypeList.RENVETOMiniSenserDeviceTypeList, typeof(MiniSensor)),
            Entry(Sensor_MSOUTDeviceTypeList.HDLMSOUTDeviceType, typeof(Sensor_MSOUT)),
            Entry(Sensor_MSPUDeviceTypeList.HDLMSPUSenserDeviceTypeList, typeof(Sensor_MSPU)),
            Entry(Sensor_MSPUBRFDeviceTypeList.RENVETONormalWirelessSensorDeviceTypeList, typeof(Sensor_MSPUBRF)),
            Entry(MillimeterWaveDeviceTypeList.AllMillimeterWaveDeviceTypeList, typeof(MillimeterWaveSensor)),
            Entry(AirkitSensorDeviceTypeList.AllAirkitSensorDeviceTypeList, typeof(AirkitSensor)),
            Entry(EIBDeviceTypeList.HDLEIBDeviceTypeList, typeof(EIBConverter)),
            Entry(Rs232DeviceTypeList.RENVETORs232DeviceType, typeof(RS232)),
            Entry(ZalteRo.SH5106BGDeviceType.AllSH5106BGDeviceType, typeof(SH5106BG)),
            Entry(CoolMasterDeviceTypeList.AllCoolMasterDeviceType, typeof(CoolMaster)),
            Entry(EnergyDeviceTypeList.AllEnergyDeviceTypeList, typeof(EnergyModule)),
            Entry(HDLIRSenderDeviceType.HDLIRSenderDeviceTypeList, typeof(IRSenderBasic)),
            Entry(DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList, typeof(DLPPanel)),
            Entry(EnviroPanelDeviceTypeList.EnviroNewPanelDeviceTypeList, typeof(EnviroPanel)),
            Entry(RemoteControlPanelDeviceTypeList.RENVETORemoteControlPanelDeviceTypeList, typeof(RemoteControlPanel)),
            Entry(TorrivioMultiFunctionDeviceTypeList.AllTorrivioMultiFunctionDeviceTypeList, typeof(TorrivioMultiFunction)),
            Entry(SpeechControlPanelDeviceTypeList.RENVETOSpeechControlPanelDeviceTypeList, typeof(SpeechControlPanel)),
            Entry(NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList, typeof(NormalPanle)),
            Entry(AudioDeviceTypeList.AudioBoxDeviceTypeList, typeof(Music)),
            Entry(BusWallappDeviceTypeList.AllBusWallappDeviceTypeList, typeof(BusWallapp)),
            Entry(ZigbeeToBusproConverterDeviceTypeList.AllZigbeeToBusproConverterDeviceTypeList, typeof(ZigbeeToBusproConverter)),
            Entry(LinkGateWayDeviceTypeList.RENVETOLinkGateWayDeviceTypeList, typeof(GateWayCommon)),
            Entry(GatewayDeviceTypeList.HDLIPModuleDeviceTypeLists, typeof(NetworkDeviceBasic)),
        };

        /// <summary>
        /// Pairs a device-type list with the class built for those models.
        /// </summary>
        private static KeyValuePair<IEnumerable<int>, Type> Entry(IEnumerable<int> deviceTypes, Type deviceClass)
        {
            // A null list becomes an empty array, so its entry simply never matches instead of
            // throwing in Contains.
            return new KeyValuePair<IEnumerable<int>, Type>(deviceTypes ?? new int[0], deviceClass);
        }

        public DeviceBasicConverter(Guid projectGuid) : base(projectGuid)
        {
        }

        /// <summary>
        /// 型号对应的设备类(目录里没有的返回 null)
        /// </summary>
        public static Type GetDeviceClass(int deviceType)
        {
            // Linear scan in catalogue order. The first list that holds the model wins, so a model
            // listed under two classes goes to the earlier entry.
            foreach (var item in DeviceClassCatalogue)
            {
                if (item.Key.Contains(deviceType))
                    return item.Value;
            }
            // Models that no list holds give null, and the caller keeps the declared class.
            return null;
        }

        protected override DeviceBasic Create(JObject jo, Type objectType)
        {
            // Starts from the declared field type, or DeviceBasic when that type cannot be
            // instantiated.
            Type type = ConcreteOr(objectType, typeof(DeviceBasic));
            // DeviceType must be an integer token. A string, a null or a missing value keeps the
            // declared class.
            if (jo["DeviceType"] != null && jo["DeviceType"].Type == JTokenType.Integer)
            {
                Type catalogued = GetDeviceClass(jo["DeviceType"].Value<int>());
                // The catalogued class is used only when it is the declared type or derives from
                // it, so Populate always gets an object that the field can hold. For example, a
                // field declared as DryContact whose model is catalogued under an unrelated class
                // stays DryContact.
                if (catalogued != null && objectType.IsAssignableFrom(catalogued)) type = catalogued;
            }
            // Passing true allows classes whose parameterless constructor is not public.
            return (DeviceBasic)Activator.CreateInstance(type, true);
        }

        protected override void SetProject(DeviceBasic obj)
        {
            obj.ProjectGuid = ProjectGuid;
        }
    }

    /// <summary>
    /// 功能：按 JSON 里的类标记(各功能类的 "类名JsonMask" 属性，派生类带着父类的标记，取派生最深的)
    /// 找功能类(须是字段声明的类或其子类)；没有标记的按 Type(功能类型)在没有标记的功能类里找新建时
    /// 就是这个类型的类；其余按字段声明的类建。
    /// </summary>
    public class FunctionBasicConverter : ProjectObjectConverter<FunctionBasic>
    {
        /// <summary>
        /// Mark name to declaring class. It is built lazily on the first lookup and then kept for
        /// the life of the process.
        /// </summary>
        private static Dictionary<string, Type> _FunctionClassOfMask;
        /// <summary>
        /// Function type to class, for classes without marks. It is built lazily on first use, like
        /// the mark map.
        /// </summary>
        private static Dictionary<CommonEnum.FunctionList, Type> _FunctionClassOfType;

        public FunctionBasicConverter(Guid projectGuid) : base(projectGuid)
        {
        }

        private static IEnumerable<Type> FunctionClasses()
        {
            // Only concrete, non-generic subclasses in FunctionBasic's own assembly take part.
            // FunctionBasic itself is left out.
            return typeof(FunctionBasic).Assembly.GetTypes().Where(t => !t.IsAbstract && !t.ContainsGenericParameters
                && t != typeof(FunctionBasic) && typeof(FunctionBasic).IsAssignableFrom(t));
        }

        /// <summary>
        /// 类标记属性名 -> 声明它的功能类
        /// </summary>
        public static Type GetFunctionClassOfMask(string maskName)
        {
            if (_FunctionClassOfMask == null)
            {
                var map = new Dictionary<string, Type>();
                foreach (Type t in FunctionClasses())
                {
                    // DeclaredOnly ties each mark to the class that declares it, not to the
                    // subclasses that inherit it.
                    foreach (PropertyInfo mask in t.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                    {
                        // Only string properties count as marks. If two classes declare the same
                        // mark name, the one enumerated last wins.
                        if (mask.Name.EndsWith("JsonMask") && mask.PropertyType == typeof(string))
                            map[mask.Name] = t;
                    }
                }
                _FunctionClassOfMask = map;
            }
            Type result;
            return _FunctionClassOfMask.TryGetValue(maskName, out result) ? result : null;
        }

        /// <summary>
        /// 功能类型 -> 功能类：没有类标记的 FunctionBasic 子类新建后的 Type(有多个时取派生最深的)
        /// </summary>
        public static Type GetFunctionClass(CommonEnum.FunctionList functionType)
        {
            if (_FunctionClassOfType == null)
            {
                var map = new Dictionary<CommonEnum.FunctionList, Type>();
                foreach (Type t in FunctionClasses())
                {
                    // A class with a mark (its own or inherited) is always found by the mark.
                    if (t.GetProperties().Any(p => p.Name.EndsWith("JsonMask")))
                        continue;
                    // A sample instance is built only to learn which Type the class sets when
                    // constructed.
                    FunctionBasic sample = NewFunction(t);
                    // Classes that fail to construct, or that leave the type UnKown, get no entry.
                    if (sample == null || sample.Type == CommonEnum.FunctionList.UnKown) continue;
                    Type known;
                    // For a type already taken, a class derived from the stored one replaces it,
                    // and an unrelated class is ignored. For example, if A and B : A both set type
                    // X, the map keeps B whatever order they are met in.
                    if (!map.TryGetValue(sample.Type, out known) || known.IsAssignableFrom(t))
                        map[sample.Type] = t;
                }
                _FunctionClassOfType = map;
            }
            Type result;
            return _FunctionClassOfType.TryGetValue(functionType, out result) ? result : null;
        }

        private static FunctionBasic NewFunction(Type t)
        {
            try
            {
                // The (Guid, Guid) constructor is preferred and is called with two empty Guids, so
                // the sample belongs to no function and no project.
                ConstructorInfo ctor = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(Guid), typeof(Guid) }, null);
                if (ctor != null)
                    return (FunctionBasic)ctor.Invoke(new object[] { Guid.Empty, Guid.Empty });
                // Without that constructor, the parameterless one is used, public or not.
                return (FunctionBasic)Activator.CreateInstance(t, true);
            }
            catch
            {
                // Any constructor failure leaves the class out of the type map.
                return null;
            }
        }

        /// <summary>
        /// JSON 里类标记所指的派生最深的功能类(没有标记时为 null)
        /// </summary>
        public static Type GetFunctionClass(JObject jo)
        {
            Type found = null;
            // Every property in the JSON whose name ends in JsonMask is looked up. Marks that no
            // class declares are ignored.
            foreach (JProperty p in jo.Properties())
            {
                if (!p.Name.EndsWith("JsonMask")) continue;
                Type t = GetFunctionClassOfMask(p.Name);
                // The most derived class wins. For example, marks declared by A and by B : A give
                // B in either order, while marks of two unrelated classes keep the first one seen.
                if (t != null && (found == null || found.IsAssignableFrom(t)))
                    found = t;
            }
            return found;
        }

        protected override FunctionBasic Create(JObject jo, Type objectType)
        {
            Type type = ConcreteOr(objectType, typeof(FunctionBasic));
            Type found = GetFunctionClass(jo);
            // The Type field is used only when no mark was found, and only when it is an integer.
            if (found == null && jo["Type"] != null && jo["Type"].Type == JTokenType.Integer)
                found = GetFunctionClass((CommonEnum.FunctionList)jo["Type"].Value<int>());
            // As for devices, the class found is used only when it fits the declared field type.
            if (found != null && objectType.IsAssignableFrom(found))
                type = found;
            // Passing true allows a non-public parameterless constructor.
            return (FunctionBasic)Activator.CreateInstance(type, true);
        }

        protected override void SetProject(FunctionBasic obj)
        {
            // Functions carry their project in PorjectGuid.
            obj.PorjectGuid = ProjectGuid;
        }
    }

    /// <summary>
    /// 控制目标
    /// </summary>
    public class ControlTargetsConverter : ProjectObjectConverter<ControlTargets>
    {
        public ControlTargetsConverter(Guid projectGuid) : base(projectGuid)
        {
        }

        protected override ControlTargets Create(JObject jo, Type objectType)
        {
            // Built with the parameterless constructor. Populate fills everything from the JSON,
            // and SetProject then sets the project.
            return new ControlTargets();
        }

        protected override void SetProject(ControlTargets obj)
        {
            obj.ProjectGuid = ProjectGuid;
        }
    }

    /// <summary>
    /// 空调面板的传感器信息
    /// </summary>
    public class SensorInfoConverter : ProjectObjectConverter<PanelAC.SensorInfo>
    {
        public SensorInfoConverter(Guid projectGuid) : base(projectGuid)
        {
        }

        protected override PanelAC.SensorInfo Create(JObject jo, Type objectType)
        {
            // Built with the converter's project Guid, which may be empty. In that case the JSON's
            // value stays, because SetProject is skipped.
            return new PanelAC.SensorInfo(ProjectGuid);
        }

        protected override void SetProject(PanelAC.SensorInfo obj)
        {
            obj.ProjectGuid = ProjectGuid;
        }
    }

    /// <summary>
    /// 空调从机(新风 UV)信息
    /// </summary>
    public class ACSlaveInfoConverter : ProjectObjectConverter<PanelAC.ACSlaveInfo>
    {
        public ACSlaveInfoConverter(Guid projectGuid) : base(projectGuid)
        {
        }

        protected override PanelAC.ACSlaveInfo Create(JObject jo, Type objectType)
        {
            // Same scheme as SensorInfoConverter.
            return new PanelAC.ACSlaveInfo(ProjectGuid);
        }

        protected override void SetProject(PanelAC.ACSlaveInfo obj)
        {
            obj.ProjectGuid = ProjectGuid;
        }
    }

    /// <summary>
    /// 温度传感器：所属设备(CurrentDeviceGuid，只能在构造时给)取自 JSON
    /// </summary>
    public class TemperatureSensorConverter : ProjectObjectConverter<TemperatureSensor>
    {
        public TemperatureSensorConverter(Guid projectGuid) : base(projectGuid)
        {
        }

        protected override TemperatureSensor Create(JObject jo, Type objectType)
        {
            // CurrentDeviceGuid is read before construction because only the constructor can take
            // it. A missing or unparsable value leaves Guid.Empty, since TryParse gives Empty on
            // failure.
            Guid current = Guid.Empty;
            if (jo["CurrentDeviceGuid"] != null)
                Guid.TryParse(jo["CurrentDeviceGuid"].ToString(), out current);
            // The project Guid passed here may be empty. SetProject runs later only when it is
            // not.
            return new TemperatureSensor(current, ProjectGuid);
        }

        protected override void SetProject(TemperatureSensor obj)
        {
            obj.ProjectGuid = ProjectGuid;
        }
    }

    /// <summary>
    /// 网关联动的组地址表(Addr_listNew 的 write_group_addr/read_group_addr 等字符串表)：网关给出的
    /// 单个地址字符串读成一项的表，数组照常读。
    /// </summary>
    public class LinkGatewayGroupAddressConverter : JsonConverter
    {
        public override bool CanWrite
        {
            get { return false; }
        }

        public override bool CanConvert(Type objectType)
        {
            // Only exactly ObservableCollection<string> matches, not subclasses or other string
            // lists.
            return objectType == typeof(ObservableCollection<string>);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // An existing collection is reused, so anything bound to that instance sees the new
            // items.
            ObservableCollection<string> list = existingValue as ObservableCollection<string> ?? new ObservableCollection<string>();
            JToken token = JToken.Load(reader);
            // A JSON null leaves an existing list as it was, contents included, and otherwise
            // gives null.
            if (token.Type == JTokenType.Null)
                return existingValue == null ? null : list;
            // Cleared before refilling, so items from the field's initial value do not stay.
            list.Clear();
            if (token.Type == JTokenType.Array)
            {
                // Null array items stay null. Other items become their text, so ["1/2/3", 5] gives
                // "1/2/3" and "5".
                foreach (JToken item in token)
                    list.Add(item.Type == JTokenType.Null ? null : item.ToString());
            }
            else
            {
                // A lone value becomes a one-item list, so "1/2/3" gives ["1/2/3"].
                list.Add(token.ToString());
            }
            return list;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // Never reached through the serializer, because CanWrite is false.
            throw new NotSupportedException();
        }
    }
}
