/*
 * Models one device function on a gateway (sidObject) and the per-attribute sensor settings and
 * level bands that go with it. sidLists hooks each added sidObject and re-raises its changes under
 * an "objects_" prefix. SidObjAdditionalConfigs does the same for its bands, so edits travel
 * upward as notifications. setSensorKeyAndUnit derives attribute entries from spk, and
 * getDefaultSensorRange fills an entry's bands from its key. Zone lookups go through the gateway's
 * home binds and the project's building list. TestChannel toggles a device through a control
 * message sent on the gateway's TCP client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Resources;
using Newtonsoft.Json;
using System.ComponentModel;
using CommonUserControl;

namespace DeviceCommon
{
    public partial class GateWayCommon:DeviceBasic
    {
        public partial class sidObject:UploadProjectInfoToClound.TopicObj
        {
            public string src { get; set; }
            public string sid { get; set; }
            public string from { get; set; }
            /// <summary>
            /// The first 16 characters of sid; empty when sid is null or shorter than 16
            /// characters.
            /// </summary>
            public string oid
            {
                get
                {
                    string oidValue = "";
                    if (sid != null && sid.Length >= 16)
                    {
                        oidValue = sid.Substring(0, 16);
                    }
                    return oidValue;
                }
            }
            public string name
            {
                get
                {
                    return _name;
                }
                set
                {
                    _name = value;
                    // While isSetingRoomGuid is true, the value is stored silently. Otherwise both
                    // "sidObject" and "name" are raised, so listeners keyed to either name see the
                    // change.
                    if (!isSetingRoomGuid)
                    {
                        NotifyPropertyChanged("sidObject");
                        NotifyPropertyChanged("name");
                    }
                }
            }

            /// <summary>
            /// Always notifies. setSensorKeyAndUnit reads this value, so it has to be set before
            /// that call.
            /// </summary>
            public string spk
            {
                get
                {
                    return _spk;
                }
                set
                {
                    _spk = value;
                    NotifyPropertyChanged("sidObject");
                }
            }

            public string omodel { get; set; }
            public string online { get; set; }

            public string extend { get; set; }

            /// <summary>
            /// Appends to attrKeyConfigs and never clears it, so calling this twice yields
            /// duplicate entries. The combined environment key adds five entries: co2, pm25,
            /// humidity, temperature and tvoc. Each single-sensor key adds one entry. Every entry
            /// gets type "interval".
            /// </summary>
            public void setSensorKeyAndUnit()
            {
                if (spk == "sensor.environment.hailin")
                {
                    SidObjAdditionalConfigs tmpSidObjAdditionalConfigs = new SidObjAdditionalConfigs();
                    tmpSidObjAdditionalConfigs.key = "co2";
                    tmpSidObjAdditionalConfigs.unit = "ppm";
                    tmpSidObjAdditionalConfigs.type = "interval";
                    attrKeyConfigs.Add(tmpSidObjAdditionalConfigs);

                    tmpSidObjAdditionalConfigs = new SidObjAdditionalConfigs();
                    tmpSidObjAdditionalConfigs.key = "pm25";
                    tmpSidObjAdditionalConfigs.unit = "ug/m^3";
                    tmpSidObjAdditionalConfigs.type = "interval";
                    attrKeyConfigs.Add(tmpSidObjAdditionalConfigs);

                    tmpSidObjAdditionalConfigs = new SidObjAdditionalConfigs();
                    tmpSidObjAdditionalConfigs.key = "humidity";
                    tmpSidObjAdditionalConfigs.unit = "%";
                    tmpSidObjAdditionalConfigs.type = "interval";
                    attrKeyConfigs.Add(tmpSidObjAdditionalConfigs);

                    tmpSidObjAdditionalConfigs = new SidObjAdditionalConfigs();
                    tmpSidObjAdditionalConfigs.key = "temperature";
                    // Temperature takes its unit from CsConst on this path and on the
                    // single-sensor path, so both paths agree.
                    tmpSidObjAdditionalConfigs.unit = CsConst.TemperatureUnitC;
                    tmpSidObjAdditionalConfigs.type = "interval";
                    attrKeyConfigs.Add(tmpSidObjAdditionalConfigs);

                    tmpSidObjAdditionalConfigs = new SidObjAdditionalConfigs();
                    tmpSidObjAdditionalConfigs.key = "tvoc";
                    tmpSidObjAdditionalConfigs.unit = "mg/m^3";
                    tmpSidObjAdditionalConfigs.type = "interval";
                    attrKeyConfigs.Add(tmpSidObjAdditionalConfigs);
                }
                else
                {
                    // The object is created before the branch chain, so the add at the end runs
                    // even when no key matched. For any other spk, one entry is added with only
                    // type set and with key and unit left null.
                    SidObjAdditionalConfigs tmpSidObjAdditionalConfigs = new SidObjAdditionalConfigs();
                    if (spk == "sensor.co2")
                    {
                        tmpSidObjAdditionalConfigs.key = "co2";
                        tmpSidObjAdditionalConfigs.unit = "ppm";
                    }
                    else if (spk == "sensor.pm25")
                    {
                        tmpSidObjAdditionalConfigs.key = "pm25";
                        tmpSidObjAdditionalConfigs.unit = "ug/m^3";
                    }
                    else if (spk == "sensor.pm10")
                    {
                        tmpSidObjAdditionalConfigs.key = "pm10";
                        tmpSidObjAdditionalConfigs.unit = "ug/m^3";
                    }
                    else if (spk == "sensor.humidity")
                    {
                        tmpSidObjAdditionalConfigs.key = "humidity";
                        tmpSidObjAdditionalConfigs.unit = "%";
                    }
                    else if (spk == "sensor.temperature")
                    {
                        tmpSidObjAdditionalConfigs.key = "temperature";
                        tmpSidObjAdditionalConfigs.unit = CsConst.TemperatureUnitC;
                    }
                    else if (spk == "sensor.tvoc")
                    {
                        tmpSidObjAdditionalConfigs.key = "tvoc";
                        tmpSidObjAdditionalConfigs.unit = "mg/m^3";
                    }
                    else if (spk == "sensor.hcho")
                    {
                        tmpSidObjAdditionalConfigs.key = "hcho";
                        tmpSidObjAdditionalConfigs.unit = "mg/m^3";
                    }
                    tmpSidObjAdditionalConfigs.type = "interval";
                    attrKeyConfigs.Add(tmpSidObjAdditionalConfigs);
                }
            }

            /// <summary>
            /// Fills the level bands of one attribute according to its key. A null argument does
            /// nothing, and an unrecognised key leaves configs empty. Bounds, labels and colors are
            /// strings; labels come from the language list. Example: a "co2" entry ends with four
            /// bands, 0–999, 1000–2000, 2001–5000 and 5001–9999, in that order.
            /// </summary>
            public void getDefaultSensorRange(SidObjAdditionalConfigs tmpAttrKeyConfigs)
            {
                if (tmpAttrKeyConfigs == null) return;

                // The existing collection is cleared rather than replaced, so handlers that the
                // owning SidObjAdditionalConfigs constructor attached keep raising change events
                // for the adds below.
                if (tmpAttrKeyConfigs.configs == null) tmpAttrKeyConfigs.configs = new ObservableCollection<SidObjAdditionalLevelConfigs>();
                else tmpAttrKeyConfigs.configs.Clear();

                // Each branch adds its bands in ascending order of start value, and consumers
                // receive them in that order.
                if (tmpAttrKeyConfigs.key == "pm25")
                {
                    tmpAttrKeyConfigs.configs.Add(AddRangeByFourParam(ControlCommonCscont.myLanguageList[1916].CurrentDisplay, "0", "75", "0xFFADE764"));
                    tmpAttrKeyConfigs.configs.Add(AddRangeByFourParam(ControlCommonCscont.myLanguageList[1918].CurrentDisplay, "76", "150", "0xFFFF9D54"));
                    tmpAttrKeyConfigs.configs.Add(AddRangeByFourParam(ControlCommonCscont.myLanguageList[1919].CurrentDisplay, "151", "500", "0xFFFF3D3D"));
                }
                else if (tmpAttrKeyConfigs.key == "pm10")
                {
                    tmpAttrKeyConfigs.configs.Add(AddRangeByFourParam(ControlCommonCscont.myLanguageList[1916].CurrentDisplay, "0", "100", "0xFFADE764"));
                    tmpAttrKeyConfigs.configs.Add(AddRangeByFourParam(ControlCommonCscont.myLanguageList[1918].CurrentDisplay, "100", "9999", "0xFFFF9D54"));
                }
                else if (tmpAttrKeyConfigs.key == "co2")
                {
                    tmpAttrKeyConfigs.configs.Add(AddRangeByFourParam(ControlCommonCscont.myLanguageList[1920].CurrentDisplay, "0", "999", "0xFFADE764"));
                    tmpAttrKeyConfigs.configs.Add(AddRangeByFourParam(ControlCommonCscont.myLanguageList[1921].CurrentDisplay, "1000", "2000", "0xFFFFD154"));
                    tmpAttrKeyConfigs.configs.Add(AddRangeByFourParam(ControlCommonCscont.myLanguageList[1922].CurrentDisplay, "2001", "5000", "0xFFFF9D54"));
                    tmpAttrKeyConfigs.configs.Add(AddRangeByFourParam(ControlCommonCscont.myLanguageList[1923].CurrentDisplay, "5001", "9999", "0xFFFF3D3D"));

                }
                else if (tmpAttrKeyConfigs.key == "tvoc")
                {
                    tmpAttrKeyConfigs.configs.Add(AddRangeByFourParam(ControlCommonCscont.myLanguageList[1924].CurrentDisplay, "0", "0.6", "0xFFADE764"));
                    tmpAttrKeyConfigs.configs.Add(AddRangeByFourParam(ControlCommonCscont.myLanguageList[1925].CurrentDisplay, "0.61", "2", "0xFFFFD154"));
                    tmpAttrKeyConfigs.configs.Add(AddRangeByFourParam(ControlCommonCscont.myLanguageList[1926].CurrentDisplay, "2.01", "5", "0xFFFF9D54"));
                    tmpAttrKeyConfigs.configs.Add(AddRangeByFourParam(ControlCommonCscont.myLanguageList[1927].CurrentDisplay, "5.01", "10", "0xFFFF3D3D"));
                }
                else if (tmpAttrKeyConfigs.key == "hcho")
                {
                    tmpAttrKeyConfigs.configs.Add(AddRangeByFourParam(ControlCommonCscont.myLanguageList[1924].CurrentDisplay, "0", "10000", "0xFFADE764"));
                }
                else if (tmpAttrKeyConfigs.key == "temperature")
                {
                    // Temperature gets seven bands running from -100 up to 100.
                    tmpAttrKeyConfigs.configs.Add(AddRangeByFourParam(ControlCommonCscont.myLanguageList[1935].CurrentDisplay, "-100", "17.9", "0xFF2172FF"));
                    tmpAttrKeyConfigs.configs.Add(AddRangeByFourParam(ControlCommonCscont.myLanguageList[1934].CurrentDisplay, "18", "20", "0xCC4484F4"));
                    tmpAttrKeyConfigs.configs.Add(AddRangeByFourParam(ControlCommonCscont.myLanguageList[1930].CurrentDisplay, "20.1", "25", "0x7F4484F4"));
                    tmpAttrKeyConfigs.configs.Add(AddRangeByFourParam(ControlCommonCscont.myLanguageList[1938].CurrentDisplay, "25.1", "27", "0xFFADE764"));
                    tmpAttrKeyConfigs.configs.Add(AddRangeByFourParam(ControlCommonCscont.myLanguageList[1929].CurrentDisplay, "27.1", "30", "0xFFFFD154"));
                    tmpAttrKeyConfigs.configs.Add(AddRangeByFourParam(ControlCommonCscont.myLanguageList[1931].CurrentDisplay, "30.1", "33", "0xFFFF9D54"));
                    tmpAttrKeyConfigs.configs.Add(AddRangeByFourParam(ControlCommonCscont.myLanguageList[1936].CurrentDisplay, "33.1", "100", "0xFFFF3D3D"));

                }
                else if (tmpAttrKeyConfigs.key == "humidity")
                {
                    // Humidity gets three bands covering 0 to 100.
                    tmpAttrKeyConfigs.configs.Add(AddRangeByFourParam(ControlCommonCscont.myLanguageList[1937].CurrentDisplay, "0", "39", "0xFF2172FF"));
                    tmpAttrKeyConfigs.configs.Add(AddRangeByFourParam(ControlCommonCscont.myLanguageList[1938].CurrentDisplay, "40", "70", "0xFFADE764"));
                    tmpAttrKeyConfigs.configs.Add(AddRangeByFourParam(ControlCommonCscont.myLanguageList[1940].CurrentDisplay, "71", "100", "0xFFFF3D3D"));

                }
            }
            /// <summary>
            /// Builds one band without attaching it; the caller adds it to a collection. Every call
            /// in this class passes a color, so the default is not used here.
            /// </summary>
            private SidObjAdditionalLevelConfigs AddRangeByFourParam(string strDesc, string strStart, string strEnd, string strColor = "0xFFFFFFFF")
            {
                SidObjAdditionalLevelConfigs tmpSidObjAdditionalLevelConfigs = new SidObjAdditionalLevelConfigs();
                tmpSidObjAdditionalLevelConfigs.color = strColor;
                tmpSidObjAdditionalLevelConfigs.desc = strDesc;
                tmpSidObjAdditionalLevelConfigs.start = strStart;
                tmpSidObjAdditionalLevelConfigs.end = strEnd;
                return tmpSidObjAdditionalLevelConfigs;
            }

            /// <summary>
            /// These flags carry no ignore attribute, so they are written to JSON and survive
            /// Clone.
            /// </summary>
            public bool isSaveInfo { get; set; }
            public bool isNewAddSid { get; set; }
            public bool isDeleteSidInfo { get; set; }

            /// <summary>
            /// Kept out of JSON, so a clone always starts with it false. While it is true, setting
            /// name raises nothing.
            /// </summary>
            [JsonIgnore]
            public bool isSetingRoomGuid { get; set; }
            /// <summary>
            /// The setter notifies with an empty property name rather than this property's name.
            /// </summary>
            public bool isUnUploadZigbeeFunction
            {
                get
                {
                    return _isUnUploadZigbeeFunction;
                }
                set
                {
                    _isUnUploadZigbeeFunction = value;
                    NotifyPropertyChanged("");
                }
            }
            [JsonIgnore]

            public Byte TestStatus { get; set; }
            [JsonIgnore]

            public string UpdateSidTimeStamp { get; set; }


            /// <summary>
            /// Finds the first home bind that holds a non-null function with this sid, then the
            /// building whose GUID string equals that bind's uid, and returns its floor name. The
            /// result is empty when either lookup fails.
            /// </summary>
            public string StrFloorName(GateWayCommon GateWayCommonTmp, ProjectStruct ProjectStructTmp)
            {
                string strReturn = string.Empty;
                HomeBind Bind = GateWayCommonTmp.myHomeBindList.objects.Where(p => p.functions.Where(f => f != null).Select(f => f.sid).Contains(sid)).FirstOrDefault();
                if (Bind != null)
                {

                    BuildingStruct buildingstruct = ProjectStructTmp.myBuildingList.Where(p => p.BuildingGuid.ToString() == Bind.uid).FirstOrDefault();
                    if (buildingstruct != null)
                        strReturn = BuildingStruct.GetZoneFloorName(buildingstruct, ProjectStructTmp);

                }
                return strReturn;
            }

            /// <summary>
            /// Same lookup as StrFloorName, but returns the building's Room. The result is empty
            /// when no bind or no building matches.
            /// </summary>
            public string StrRoomName(GateWayCommon GateWayCommonTmp, ProjectStruct ProjectStructTmp)
            {
                string strReturn = string.Empty;
                HomeBind Bind = GateWayCommonTmp.myHomeBindList.objects.Where(p => p.functions.Where(f => f != null).Select(f => f.sid).Contains(sid)).FirstOrDefault();
                if (Bind != null)
                {
                    BuildingStruct buildingstruct = ProjectStructTmp.myBuildingList.Where(p => p.BuildingGuid.ToString() == Bind.uid).FirstOrDefault();
                    if (buildingstruct != null)
                        strReturn = buildingstruct.Room;
                }
                return strReturn;
            }

            /// <summary>
            /// True when this function's first matching bind points at strUid, or at a building
            /// whose direct parent is strUid. It returns false when no bind holds this sid. Deeper
            /// descendants of strUid are not matched.
            /// </summary>
            public bool CheckFunctionZone(Guid strUid, GateWayCommon GateWayCommonTmp, ProjectStruct ProjectStructTmp)
            {
                HomeBind Bind = GateWayCommonTmp.myHomeBindList.objects.Where(p => p.functions.Where(f => f != null).Select(f => f.sid).Contains(sid)).FirstOrDefault();
                if (Bind != null)
                {
                    if (Bind.uid == strUid.ToString()) return true;
                    List<Guid> tmpList = ProjectStructTmp.myBuildingList.Where(p => p.ParentGuid == strUid).Select(p => p.BuildingGuid).ToList();
                    if (tmpList.Where(t => t.ToString() == Bind.uid).Count() > 0) return true;
                }

                return false;
            }

            /// <summary>
            /// Copies the object by a JSON round trip. Properties marked JsonIgnore
            /// (isSetingRoomGuid, TestStatus, UpdateSidTimeStamp) take their default values in the
            /// copy, and handlers attached to the original are not carried over.
            /// </summary>
            public sidObject Clone()
            {
                string strJson = JsonConvert.SerializeObject(this);
                DeviceCommon.GateWayCommon.sidObject tmpObj = JsonConvert.DeserializeObject<DeviceCommon.GateWayCommon.sidObject>(strJson);
                return tmpObj;
            }

            /// <summary>
            /// Builds a control message with one object and one status entry for this sid, toggles
            /// TestStatus, shows the matching image in the grid cell, and sends the message through
            /// the gateway's TCP client on downPropertyTopic.
            /// </summary>
            public void TestChannel(GateWayCommon GateWayCommonTmp, DataGridViewCell cell)
            {
                ControlDeviceWithSid tmpControlDeviceWithSid = new ControlDeviceWithSid();
                tmpControlDeviceWithSid.id = getMessageID();
                tmpControlDeviceWithSid.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();
                ControlDeviceWithSidObj tmpControlDeviceWithSidObj = new ControlDeviceWithSidObj();

                tmpControlDeviceWithSidObj.sid = sid;

                ControlDeviceWithSidFunction tmpControlDeviceWithSidFunction = new ControlDeviceWithSidFunction();

                // Key priority is on_off, then brightness, then percent. A device with both on_off
                // and brightness uses on_off with "on"/"off"; a device with only brightness uses
                // "100"/"0".
                if (attributes.Where(p => p.key == "on_off").Count() > 0)
                {
                    tmpControlDeviceWithSidFunction.key = "on_off";
                }
                else if (attributes.Where(p => p.key == "brightness").Count() > 0)
                {
                    tmpControlDeviceWithSidFunction.key = "brightness";
                }
                else if (attributes.Where(p => p.key == "percent").Count() > 0)
                {
                    tmpControlDeviceWithSidFunction.key = "percent";
                }

                // When none of the three keys exists, nothing is added or sent, and both
                // TestStatus and the cell stay unchanged.
                if (tmpControlDeviceWithSidFunction.key != null && tmpControlDeviceWithSidFunction.key != "")
                {
                    tmpControlDeviceWithSidObj.status.Add(tmpControlDeviceWithSidFunction);
                    tmpControlDeviceWithSid.objects.Add(tmpControlDeviceWithSidObj);

                    // TestStatus flips before sending, so consecutive calls alternate on and off.
                    if (TestStatus == 0)
                    {
                        TestStatus = 1;
                        tmpControlDeviceWithSidFunction.value = "on";
                        if (tmpControlDeviceWithSidFunction.key == "brightness" || tmpControlDeviceWithSidFunction.key == "percent") tmpControlDeviceWithSidFunction.value = "100";
                        cell.Value = Properties.Resources.ON;
                    }
                    else if (TestStatus == 1)
                    {
                        TestStatus = 0;
                        tmpControlDeviceWithSidFunction.value = "off";
                        if (tmpControlDeviceWithSidFunction.key == "brightness" || tmpControlDeviceWithSidFunction.key == "percent") tmpControlDeviceWithSidFunction.value = "0";
                        cell.Value = Properties.Resources.OFF;
                    }

                    string strWSSendTimeId = "";
                    KNXUDP.FinalTcpSendArray(ref strWSSendTimeId, GateWayCommonTmp.tcpClient, tmpControlDeviceWithSid, tmpControlDeviceWithSid.id, GateWayCommon.downPropertyTopic, GateWayCommonTmp, false, null, 3000);
                }

            }
        }
        /// <summary>
        /// One attribute's key, type, unit and level bands. It raises an empty name for any change
        /// to the configs collection, and "SidObjAdditionalConfigs" when a band inside it changes.
        /// </summary>
        [Serializable]
        public class SidObjAdditionalConfigs : INotifyPropertyChanged
        {
            public string key { get; set; }
            public string type { get; set; }
            public string unit { get; set; }
            public ObservableCollection<SidObjAdditionalLevelConfigs> configs = new ObservableCollection<SidObjAdditionalLevelConfigs>();
            public event PropertyChangedEventHandler PropertyChanged;
            protected virtual void NotifyPropertyChanged(string strName)
            {
                if (PropertyChanged != null)
                {
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(strName));
                }
            }

            public SidObjAdditionalConfigs()
            {
                // Subscribes to the initial collection only. Reassigning configs detaches this
                // forwarding.
                configs.CollectionChanged += new NotifyCollectionChangedEventHandler(Configs_CollectionChanged);

            }
            private void Configs_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                // Only added bands are hooked. Because getDefaultSensorRange clears and then adds
                // to this same collection, its bands are hooked here.
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var newItem in e.NewItems)
                    {
                        if (newItem != null && newItem is SidObjAdditionalLevelConfigs)
                        {
                            (newItem as SidObjAdditionalLevelConfigs).PropertyChanged += SidObjAdditionalConfigs_PropertyChanged;
                        }
                    }
                }
                NotifyPropertyChanged("");
            }
            private void SidObjAdditionalConfigs_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged("SidObjAdditionalConfigs");
            }
        }

        /// <summary>
        /// One level band with a start, an end, a label and a color. Every setter raises the same
        /// name, "SidObjAdditionalLevelConfigs", so a listener cannot tell which field changed. The
        /// owning SidObjAdditionalConfigs forwards the change.
        /// </summary>
        [Serializable]
        public class SidObjAdditionalLevelConfigs : INotifyPropertyChanged
        {
            private string _start;
            public string start
            {
                get
                {
                    return _start;
                }
                set
                {
                    _start = value;
                    NotifyPropertyChanged();
                }
            }

            private string _end;
            public string end
            {
                get
                {
                    return _end;
                }
                set
                {
                    _end = value;
                    NotifyPropertyChanged();
                }
            }

            private string _desc;
            public string desc
            {
                get
                {
                    return _desc;
                }
                set
                {
                    _desc = value;
                    NotifyPropertyChanged();
                }
            }

            private string _color;
            public string color
            {
                get
                {
                    return _color;
                }
                set
                {
                    _color = value;
                    NotifyPropertyChanged();
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;
            protected virtual void NotifyPropertyChanged()
            {
                if (PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs("SidObjAdditionalLevelConfigs"));
                }
            }
            /// <summary>
            /// Copies the band by a JSON round trip; the copy starts with no PropertyChanged
            /// subscribers.
            /// </summary>
            public SidObjAdditionalLevelConfigs Clone()
            {
                string strJson = JsonConvert.SerializeObject(this);
                DeviceCommon.GateWayCommon.SidObjAdditionalLevelConfigs tmpObj = JsonConvert.DeserializeObject<DeviceCommon.GateWayCommon.SidObjAdditionalLevelConfigs>(strJson);
                return tmpObj;
            }
        }


        /// <summary>
        /// The list of sidObject entries. Items raise standard PropertyChangedEventArgs, and each
        /// one is forwarded with the item as sender and "objects_" prefixed to its name. For
        /// example, a name change surfaces as "objects_sidObject" and then "objects_name".
        /// </summary>
        [Serializable]
        public class sidLists : UploadProjectInfoToClound.TopicObj
        {
            public ObservableCollection<DeviceCommon.GateWayCommon.sidObject> objects = new ObservableCollection<DeviceCommon.GateWayCommon.sidObject>();
            public sidLists()
            {
                objects.CollectionChanged += Objects_CollectionChanged;
            }
            private void Objects_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                // Only added items are hooked. Every action, removals included, still raises a
                // change with an empty property name.
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var newItem in e.NewItems)
                    {
                        if (newItem != null && newItem is DeviceCommon.GateWayCommon.sidObject)
                        {
                            (newItem as DeviceCommon.GateWayCommon.sidObject).PropertyChanged += SidLists_PropertyChanged;
                        }
                    }
                }
                NotifyPropertyChanged("");
            }

            private void SidLists_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                NotifyPropertyChanged(sender,"objects_"+e.PropertyName);
            }
        }
    }
}
