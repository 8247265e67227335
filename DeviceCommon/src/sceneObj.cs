/*
 * Models the gateway's scenes and turns every edit inside them into a change notification on the
 * owning object. sceneLists hooks each scene added to its collection and re-raises that scene's
 * changes under an "objects_" prefix. Each sceneObj watches its own uids and functions collections
 * and raises "sceneObj" when they change or when group, delay or name is set. A scene also decodes
 * its number from sid, and it resolves its zone name and zone membership against the project's
 * building list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Linq;
using CommonUserControl;

namespace DeviceCommon
{
    public partial class GateWayCommon : DeviceBasic
    {

        /// <summary>
        /// Holds the gateway's scenes; the scene collection is created and subscribed to at
        /// construction, so every scene added later through objects gets its change handler
        /// attached.
        /// </summary>
        [Serializable]
        public class sceneLists : UploadProjectInfoToClound.TopicObj
        {
            public ObservableCollection<DeviceCommon.GateWayCommon.sceneObj> objects = new ObservableCollection<DeviceCommon.GateWayCommon.sceneObj>();
            public sceneLists()
            {
                objects.CollectionChanged += SceneList_CollectionChanged;
            }
            private void SceneList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                // Only added items are hooked. Every action, including remove, reset, replace and
                // move, still raises a change with an empty property name.
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var newItem in e.NewItems)
                    {
                        if (newItem != null && newItem is DeviceCommon.GateWayCommon.sceneObj)
                        {
                            (newItem as DeviceCommon.GateWayCommon.sceneObj).PropertyChanged+=SceneObj_PropertyChanged;
                        }
                    }
                }
                NotifyPropertyChanged("");
            }
            /// <summary>
            /// A scene raising "sceneObj" surfaces here as "objects_sceneObj", with the scene
            /// itself passed on as the object.
            /// </summary>
            private void SceneObj_PropertyChanged(object obj,object propervalue,string propertyname)
            {
                NotifyPropertyChanged(obj, "objects_" + propertyname);
            }
        }

        [Serializable]
        public partial class sceneObj : FunctionBasic
        {
            /// <summary>
            /// The attribute makes this private marker field part of the JSON; the read-only
            /// property below exposes it.
            /// </summary>
            [JsonProperty]
            private string _sceneObjJsonMask = "sceneObj";
            
            /// <summary>
            /// Zone identifiers stored as GUID strings. strZone reads only the first entry, while
            /// CheckSenceZone tests all of them.
            /// </summary>
            public ObservableCollection<string> uids = new ObservableCollection<string>();
            private string _name = "";
            
            public ObservableCollection<SceneFuncObj> functions = new ObservableCollection<SceneFuncObj>();

            public sceneObj() : base()
            {

                // Both constructors call SetEvent, so the collection handlers are attached
                // whichever constructor creates the scene.
                SetEvent();
            }

            
            public sceneObj(Guid guid, Guid project) : base(guid, project)
            {
                SetEvent();
            }

            public string sceneObjJsonMask
            {
                get
                {
                    return this._sceneObjJsonMask;
                }
            }

            private void SetEvent()
            {
                uids.CollectionChanged += Uids_CollectionChanged;
                functions.CollectionChanged += this.Functions_CollectionChanged;

            }

            private void Functions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                // Added functions get their standard PropertyChanged hooked. Every collection
                // action then reports "sceneObj" on this scene, and Functions_PropertyChanged does
                // the same for later edits inside a function.
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (var newItem in e.NewItems)
                    {
                        if (newItem != null && newItem is DeviceCommon.GateWayCommon.SceneFuncObj)
                        {
                            (newItem as DeviceCommon.GateWayCommon.SceneFuncObj).PropertyChanged += this.Functions_PropertyChanged;
                        }
                    }
                }
                this.NotifyPropertyChanged(this, "sceneObj");
            }

            private void Functions_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
            {
                this.NotifyPropertyChanged(this, "sceneObj");
            }

            private void Uids_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
                // Replace and Move actions on uids raise nothing; only add, remove and reset count
                // as a change to the scene.
                if (e.Action == NotifyCollectionChangedAction.Add || e.Action == NotifyCollectionChangedAction.Reset || e.Action == NotifyCollectionChangedAction.Remove)
                {
                    this.NotifyPropertyChanged(this, "sceneObj");
                }
            }

            /// <summary>
            /// Reads characters 20 to 23 of sid as hexadecimal. For a sid of at least 24 characters
            /// whose characters 20 to 23 are "001A", the result is 26. A null or shorter sid gives
            /// 0, and non-hex characters there make Convert.ToInt32 throw. It is derived from sid,
            /// so it is kept out of JSON.
            /// </summary>
            [JsonIgnore]
            public int SceneNo
            {
                get
                {
                    int sceneCode = 0;
                    if (sid != null && sid.Length >= 24)
                    {
                        sceneCode = Convert.ToInt32(sid.Substring(20, 4), 16);
                    }
                    return sceneCode;
                }
            }

            /// <summary>
            /// This and the other auto properties below raise no change notification, unlike group,
            /// delay and name.
            /// </summary>
            public string sid { get; set; }

            private string _group;
            public string group
            {
                get
                {
                    return this._group;
                }
                set
                {
                    this._group = value;
                    this.NotifyPropertyChanged(this, "sceneObj");
                }
            }
            private string _delay;
            public string delay
            {
                get
                {
                    return this._delay;
                }
                set
                {
                    this._delay = value;
                    this.NotifyPropertyChanged(this, "sceneObj");
                }
            }

            public string can_delete { get; set; }

            /// <summary>
            /// Returns the full zone name of the building whose GUID string equals uids[0]. When
            /// uids is empty or that uid matches no building, it falls back to a text from the
            /// language list.
            /// </summary>
            public string strZone(ProjectStruct ProjectStructTmp)
            {
                string strReturn = ControlCommonCscont.myLanguageList[155].CurrentDisplay;
                if (uids.Count > 0)
                {
                    BuildingStruct buildingstructtmp = ProjectStructTmp.myBuildingList.Where(p => p.BuildingGuid.ToString() == uids[0]).FirstOrDefault();
                    if (buildingstructtmp != null)
                        strReturn = BuildingStruct.GetZoneAllName(buildingstructtmp, ProjectStructTmp);
                }
                return strReturn;
            }


            /// <summary>
            /// True when strUid is itself in uids, or when a building whose direct parent is strUid
            /// is in uids. Only one level is checked: a scene bound to room R under floor F matches
            /// a query for F. A query for F's parent does not match through R unless F itself is in
            /// uids.
            /// </summary>
            public bool CheckSenceZone(Guid strUid, GateWayCommon GateWayCommonTmp, ProjectStruct ProjectStructTmp)
            {
                if (uids.Contains(strUid.ToString())) return true;

                List<Guid> tmpList = ProjectStructTmp.myBuildingList.Where(p => p.ParentGuid == strUid).Select(p => p.BuildingGuid).ToList();
                if (tmpList.Where(t => uids.Contains(t.ToString())).Count() > 0) return true;
                return false;
            }

            public string name
            {
                get
                {
                    return this._name;
                }
                set
                {
                    this._name = value;
                    this.NotifyPropertyChanged(this, "sceneObj");
                }
            }
            public string localTarget { get; set; }

            public string src { get; set; }
            public string from { get; set; }
            public string local { get; set; }

            private bool _isAllowUploadWhenLocalScene = false;
        }
    }
}
