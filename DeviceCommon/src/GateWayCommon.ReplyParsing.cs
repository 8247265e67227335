/*
 * Applies one gateway's replies to that gateway's model. The static handler matches the topic
 * against topic strings, deserializes the JSON body with Json.NET and copies it into the
 * collections of the GateWayCommon passed in, usually clearing a collection first and carrying
 * client-side flags over from a snapshot of old entries matched by sid; most branches then set
 * isSave flags to false. If no topic matches and the body is "hex", a binary path reads command
 * bytes 5 and 6 and steps driver-setup, backup and restore transfers through counters on the same
 * instance. Exceptions are caught and logged, leaving earlier changes in place.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;


namespace DeviceCommon
{

    #region 网关设备结构

    public partial class GateWayCommon: DeviceBasic
    {
        
        /// <summary>
        /// Static entry point for every reply of one gateway: the instance to update is passed in
        /// rather than being this, and appSession is read only by the binary "hex" branch at the
        /// end. The topic is compared with each topic string in turn and the first match wins, so
        /// the "hex" check is reached only when the topic matches none of them. Nothing is
        /// returned; all results are mutations of GateWayCommonTmp, of the project list in CsConst,
        /// of the shared backup buffer or of a backup file on disk.
        /// </summary>
        public static void Gateway_receiveEvent(GateWayCommon GateWayCommonTmp, string strTopic, string strContext, AppSession appSession = null)
        {
            // One try spans every branch. A malformed body makes JsonConvert throw, and absent
            // nested objects or short byte buffers throw as well; the catch below only logs, so
            // whatever a branch changed before the throw (a cleared list, a reset flag) stays
            // changed.
            try
            {

                // A null, empty or whitespace-only body ends handling at once. This includes the
                // edit acknowledgements further down, which never read the body: they clear their
                // save flag only if the body is non-blank.
                if (strContext == null || strContext.Trim() == "")
                    return;

#region 赋值
                // Scene-list reply. Two flags on the instance pick one of three modes, checked in
                // this order: isReadSpeechPanelSceneList fills a separate list,
                // isDownloadedFormClound merges into SceneLists, and otherwise SceneLists is
                // rebuilt from the reply.
                if (strTopic== getScenesListTopic)
                {
                    // A body of the JSON literal null deserializes to null, so each mode below
                    // checks the result before reading objects.
                    sceneLists SceneListsTmp = JsonConvert.DeserializeObject<sceneLists>(strContext);

                    if(GateWayCommonTmp.isReadSpeechPanelSceneList)
                    {
                        // The flag is one-shot: it is cleared before the list is filled, so the
                        // next scene-list reply falls through to the merge or rebuild modes unless
                        // the caller sets it again.
                        GateWayCommonTmp.isReadSpeechPanelSceneList = false;
                        // SpeechPanelSceneListForDelete always ends holding exactly this reply's
                        // entries, empty when the reply has none, and SceneLists is left untouched
                        // in this mode.
                        GateWayCommonTmp.SpeechPanelSceneListForDelete.Clear();
                        if (SceneListsTmp != null)
                        {
                            if (SceneListsTmp.objects!= null)
                            {
                                for (int i = 0; i < SceneListsTmp.objects.Count; i++)
                                {
                                    // The deserialized scene objects are stored as they are, with
                                    // no per-entry copy or null check.
                                    GateWayCommonTmp.SpeechPanelSceneListForDelete.Add(SceneListsTmp.objects[i]);
                                }
                            }
                        }
                    }
                    else if (GateWayCommonTmp.isDownloadedFormClound)
                    {
                        // Merge mode keeps every local scene. A scene whose sid is already present
                        // gets only src and local from the reply; a new sid is appended; local
                        // scenes missing from the reply stay. Example: local sids {1, 2}, reply
                        // {2, 3}: 1 unchanged, 2 takes the reply's src and local, 3 is appended,
                        // giving {1, 2, 3}.
                        if (SceneListsTmp != null && SceneListsTmp.objects != null)
                        {
                            for (int i = 0; i < SceneListsTmp.objects.Count; i++)
                            {
                                // Lookup by sid takes the first match when sids repeat, so only
                                // one local entry per sid is updated.
                                if(GateWayCommonTmp.SceneLists.objects.Where(p => p.sid == SceneListsTmp.objects[i].sid).Count()>0)
                                {
                                    var sceneObjTmp = GateWayCommonTmp.SceneLists.objects.Where(p => p.sid == SceneListsTmp.objects[i].sid).FirstOrDefault();
                                    sceneObjTmp.src = SceneListsTmp.objects[i].src;
                                    sceneObjTmp.local = SceneListsTmp.objects[i].local;
                                }
                                else
                                {
                                    // The appended scene is the deserialized instance, not one
                                    // built with the constructor taking DeviceGuid and ProjectGuid
                                    // as the rebuild mode does.
                                    GateWayCommonTmp.SceneLists.objects.Add(SceneListsTmp.objects[i]);
                                }
                            }
                        }
                    }
                    else
                    {
                        // ToList copies the current references before Clear, so the old entries
                        // stay reachable for the per-sid flag carry-over below.
                        var sceneObjListsTmp = GateWayCommonTmp.SceneLists.objects.ToList<sceneObj>();
                        // Rebuild mode: SceneLists ends with exactly the reply's non-null entries
                        // in reply order; a null reply or null objects leaves it empty.
                        GateWayCommonTmp.SceneLists.objects.Clear();
                        if (SceneListsTmp != null)
                        {
                            if (SceneListsTmp.objects != null)
                            {
                                for (int i = 0; i < SceneListsTmp.objects.Count; i++)
                                {
                                    var objTmp = SceneListsTmp.objects[i];
                                    if (objTmp != null)
                                    {
                                        // Each kept scene is rebuilt through the constructor that
                                        // ties it to this gateway's DeviceGuid and ProjectGuid,
                                        // with group, name, sid, src and local from the reply.
                                        sceneObj sceneObjTmp = new sceneObj(GateWayCommonTmp.DeviceGuid, GateWayCommonTmp.ProjectGuid);
                                        sceneObjTmp.group = objTmp.group;
                                        sceneObjTmp.name = objTmp.name;
                                        sceneObjTmp.sid = objTmp.sid;
                                        sceneObjTmp.src = objTmp.src;
                                        sceneObjTmp.local = objTmp.local;
                                        // Freshly loaded scenes start with the delete, new-scene
                                        // and save-info flags all false.
                                        sceneObjTmp.isDelete = false;
                                        sceneObjTmp.isAndNewScene = false;
                                        sceneObjTmp.isSaveInfo = false;
                                        // The two client-side flags isAllowUploadWhenLocalScene
                                        // and can_delete survive a reload by sid. Example: old
                                        // entry sid 7 with can_delete true and a reply again
                                        // holding sid 7 gives the new entry can_delete true; a sid
                                        // not seen before keeps the constructor's values.
                                        if (sceneObjListsTmp.Where(p => p.sid == sceneObjTmp.sid).Count() > 0)
                                        {
                                            var tmp2 = sceneObjListsTmp.Where(p => p.sid == sceneObjTmp.sid).FirstOrDefault();
                                            sceneObjTmp.isAllowUploadWhenLocalScene = tmp2.isAllowUploadWhenLocalScene;
                                            sceneObjTmp.can_delete = tmp2.can_delete;
                                        }
                                        GateWayCommonTmp.SceneLists.objects.Add(sceneObjTmp);
                                    }
                                }
                            }
                        }
                    }
                }
                else if (strTopic == getSceneTopic)
                {
                    // Scene-detail reply. The new sceneLists is replaced at once by the
                    // deserialized value; only objects[0] is read and any further objects are
                    // ignored.
                    sceneLists SceneResponseTmp = new sceneLists();
                    SceneResponseTmp = JsonConvert.DeserializeObject<sceneLists>(strContext);
                    if (SceneResponseTmp != null)
                    {
                        if (SceneResponseTmp.objects != null && SceneResponseTmp.objects.Count > 0)
                        {
                            // The detail is applied only when that sid already exists in
                            // SceneLists, so the scene list must be loaded before details are
                            // requested; otherwise the reply is dropped.
                            if (GateWayCommonTmp.SceneLists.objects.Where(P => P.sid == SceneResponseTmp.objects[0].sid).Count() > 0)
                            {
                                var tmp = GateWayCommonTmp.SceneLists.objects.Where(P => P.sid == SceneResponseTmp.objects[0].sid).FirstOrDefault();

                                // delay and from are overwritten, and functions is emptied and
                                // rebuilt, so a reply with no functions leaves the scene with
                                // none.
                                tmp.delay = SceneResponseTmp.objects[0].delay;
                                tmp.functions.Clear();
                                tmp.from = SceneResponseTmp.objects[0].from;
                                // Each function is copied into a new SceneFuncObj, and its status
                                // pairs into new statusObj items, so the stored scene shares no
                                // function or status objects with the reply.
                                for (int i = 0; i < SceneResponseTmp.objects[0].functions.Count; i++)
                                {
                                    var functionTmp = SceneResponseTmp.objects[0].functions[i];
                                    SceneFuncObj FuncObj = new SceneFuncObj();
                                    FuncObj.sid = functionTmp.sid;
                                    FuncObj.delay = functionTmp.delay;
                                    FuncObj.type = functionTmp.type;
                                    FuncObj.identifier = functionTmp.identifier;
                                    // A function whose status is null or empty is stored with no
                                    // status items.
                                    if (functionTmp.status != null && functionTmp.status.Count > 0)
                                    {
                                        for (int j = 0; j < functionTmp.status.Count; j++)
                                        {
                                            statusObj tmp2 = new statusObj();
                                            tmp2.key = functionTmp.status[j].key;
                                            tmp2.value = functionTmp.status[j].value;
                                            FuncObj.status.Add(tmp2);
                                        }
                                    }
                                    tmp.functions.Add(FuncObj);
                                }
                                // uids is replaced wholesale by the reply's uids, in reply order.
                                tmp.uids.Clear();
                                foreach (var i in SceneResponseTmp.objects[0].uids)
                                    tmp.uids.Add(i);
                                // Marks only the matched scene; other scenes keep their save
                                // state.
                                tmp.isSaveInfo = false;
                            }
                        }
                    }
                }
                else if (strTopic == strReadGroupControlList)
                {
                    // Group-control reply: the local list is cleared and refilled with the reply's
                    // non-null entries, which are stored as deserialized.
                    GroupControlStruct myGroupControlTmp = JsonConvert.DeserializeObject<GroupControlStruct>(strContext);
                    GateWayCommonTmp.myGroupControl.objects.Clear();
                    foreach (var i in myGroupControlTmp.objects)
                    {
                        if (i != null)
                            GateWayCommonTmp.myGroupControl.objects.Add(i);
                    }
                }
                else if (strTopic == getDeviceListTopic)
                {
                    // Device (oid) list reply. Unlike scenes and functions, no snapshot is taken:
                    // the list is cleared and every entry rebuilt from the reply alone, so nothing
                    // local survives a reload.
                    DeviceCommon.GateWayCommon.oidLists OidListsTmp = JsonConvert.DeserializeObject<oidLists>(strContext);

                    GateWayCommonTmp.OidLists.objects.Clear();
                    if (OidListsTmp != null)
                    {
                        if (OidListsTmp.objects != null)
                        {
                            for (int i = 0; i < OidListsTmp.objects.Count; i++)
                            {
                                var objs = OidListsTmp.objects[i];
                                if (objs != null)
                                {
                                    oidObject oidObjectTmp = new oidObject();
                                    oidObjectTmp.addresses = objs.addresses;
                                    oidObjectTmp.device_mac = objs.device_mac;
                                    oidObjectTmp.device_model = objs.device_model;
                                    oidObjectTmp.device_name = objs.device_name;
                                    oidObjectTmp.driver_code = objs.driver_code;
                                    oidObjectTmp.fw_version = objs.fw_version;
                                    oidObjectTmp.hw_version = objs.hw_version;
                                    oidObjectTmp.oid = objs.oid;
                                    oidObjectTmp.parentOid = objs.parentOid;
                                    oidObjectTmp.src = objs.src;
                                    // Both save and delete flags start false for each freshly
                                    // loaded device.
                                    oidObjectTmp.isSaveOidInfo = false;
                                    oidObjectTmp.isDeletOidInfo = false;

                                    // Entries are added in reply order; null entries in the reply
                                    // are skipped.
                                    GateWayCommonTmp.OidLists.objects.Add(oidObjectTmp);
                                }
                            }
                        }
                    }
                }
                else if (strTopic == getFunctionListTopic)
                {
                    // Function (sid) list reply, with the same two modes as the scene list: merge
                    // when isDownloadedFormClound is set, full rebuild otherwise.
                    DeviceCommon.GateWayCommon.sidLists SidListsTmp = JsonConvert.DeserializeObject<sidLists>(strContext);
                    // Merge mode here only updates src and from on sids already present; unlike
                    // the scene merge, a sid not yet known is ignored, and no local entry is
                    // removed. Example: local {a, b}, reply {b, c}: b updated, c dropped, result
                    // {a, b}.
                    if (GateWayCommonTmp.isDownloadedFormClound)
                    {
                        if (SidListsTmp != null && SidListsTmp.objects != null)
                        {
                            for (int i = 0; i < SidListsTmp.objects.Count; i++)
                            {
                                if (GateWayCommonTmp.SidLists.objects.Where(p => p.sid == SidListsTmp.objects[i].sid).Count() > 0)
                                {
                                    var sidObjectTmp = GateWayCommonTmp.SidLists.objects.Where(p => p.sid == SidListsTmp.objects[i].sid).FirstOrDefault();
                                    sidObjectTmp.src = SidListsTmp.objects[i].src;
                                    sidObjectTmp.from = SidListsTmp.objects[i].from;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Snapshot of the old entries so client-side settings can be carried over
                        // to the rebuilt entries by sid.
                        var sidObjectListsTmp = GateWayCommonTmp.SidLists.objects.ToList<sidObject>();
                        // After this Clear the list holds only the reply's non-null entries, in
                        // reply order.
                        GateWayCommonTmp.SidLists.objects.Clear();
                        if (SidListsTmp != null)
                        {
                            if (SidListsTmp.objects != null)
                            {
                                for (int i = 0; i < SidListsTmp.objects.Count; i++)
                                {
                                    var sidTmp = SidListsTmp.objects[i];
                                    // Null entries in the reply are skipped rather than failing
                                    // the whole rebuild.
                                    if (sidTmp != null)
                                    {
                                        // A new sidObject gets the reply's name, omodel, online,
                                        // sid, spk, src and from; all other members start from the
                                        // constructor.
                                        sidObject sidObjectTmp = new sidObject();
                                        sidObjectTmp.name = sidTmp.name;
                                        sidObjectTmp.omodel = sidTmp.omodel;
                                        sidObjectTmp.online = sidTmp.online;
                                        sidObjectTmp.sid = sidTmp.sid;
                                        sidObjectTmp.spk = sidTmp.spk;
                                        sidObjectTmp.src = sidTmp.src;
                                        sidObjectTmp.from = sidTmp.from;
                                        // uids are copied one by one into the new object's own
                                        // collection, and only when the reply has at least one.
                                        if (sidTmp.uids != null && sidTmp.uids.Count > 0)
                                        {
                                            sidTmp.uids.ToList().ForEach(t => sidObjectTmp.uids.Add(t));
                                        }
                                        // The entry is added before the carry-over steps, which
                                        // then mutate that same instance in place.
                                        GateWayCommonTmp.SidLists.objects.Add(sidObjectTmp);
                                        // The carry-over needs an old entry with the same sid; a
                                        // new sid keeps only what the reply gave.
                                        if (sidObjectListsTmp != null && sidObjectListsTmp.Count > 0)
                                        {
                                            if (sidObjectListsTmp.Where(p => p.sid == sidObjectTmp.sid).Count() > 0)
                                            {
                                                var sidObjectTmp2 = sidObjectListsTmp.Where(p => p.sid == sidObjectTmp.sid).FirstOrDefault();
                                                // isUnUploadZigbeeFunction is kept only when the old
                                                // entry's src is "zigbee" or the new src equals one
                                                // of the two other literals listed; for any other
                                                // source the flag starts at its default after a
                                                // reload.
                                                if (sidObjectTmp2.src == "zigbee" || sidTmp.src== "MultModbusClient" || sidTmp.src == "DKAirConditioner")
                                                {
                                                    sidObjectTmp.isUnUploadZigbeeFunction = sidObjectTmp2.isUnUploadZigbeeFunction;
                                                }

                                                // extend is carried over from the old entry only for
                                                // the spk values named in this condition; for every
                                                // other spk it starts from the constructor's value.
                                                if (sidObjectTmp2.extend != null && sidObjectTmp.spk == "energy.inverter.altevo" || sidObjectTmp.spk== "acst.parent")
                                                    sidObjectTmp.extend = sidObjectTmp2.extend;

                                                // All old attrKeyConfigs entries are appended to the
                                                // new entry; the reply carries none of them, so
                                                // without this step they would be lost on every
                                                // reload.
                                                if (sidObjectTmp2.attrKeyConfigs != null && sidObjectTmp2.attrKeyConfigs.Count > 0)
                                                {
                                                    foreach (var di in sidObjectTmp2.attrKeyConfigs)
                                                        sidObjectTmp.attrKeyConfigs.Add(di);
                                                }

                                                // The old attributes are copied only when they
                                                // include a set_temp with a step or a
                                                // temperature_type with a unit, since those two
                                                // values are what the attribute reply later keeps
                                                // from local data; then every old attribute is
                                                // copied, not only those two.
                                                if (sidObjectTmp2.attributes != null && sidObjectTmp2.attributes.Count > 0 &&
                                                    (sidObjectTmp2.attributes.Where(p => p.key == "set_temp" && p.step != null).Count() > 0
                                                    || sidObjectTmp2.attributes.Where(p => p.key == "temperature_type" && p.unit != null).Count() > 0
                                                    ))
                                                {
                                                    foreach (var function in sidObjectTmp2.attributes)
                                                    {
                                                        sidObjectTmp.attributes.Add(function);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (strTopic == getFunctionAttributeTopic)
                {
                    // Attribute reply. It is applied only when SidLists already holds entries, and
                    // each reply entry only to the local entry with the same sid; attributes for
                    // unknown sids are dropped.
                    DeviceCommon.GateWayCommon.sidLists SidListsTmp = JsonConvert.DeserializeObject<sidLists>(strContext);
                    //for continue to load function
                    if (GateWayCommonTmp.SidLists.objects.Count>0 && SidListsTmp != null)
                    {
                        if (SidListsTmp.objects != null)
                        {
                            if (SidListsTmp.objects.Count > 0)
                            {
                                for (int i = 0; i < SidListsTmp.objects.Count; i++)
                                {
                                    // The first local entry with a matching sid receives the
                                    // attributes; a duplicate sid in the local list is left as it
                                    // was.
                                    if (GateWayCommonTmp.SidLists.objects.Where(p => p.sid == SidListsTmp.objects[i].sid).Count() > 0)
                                    {
                                        var sidObjectTmp = GateWayCommonTmp.SidLists.objects.Where(p => p.sid == SidListsTmp.objects[i].sid).FirstOrDefault();
                                        // The local set_temp step and temperature_type unit are
                                        // captured before Clear, because the Clear below discards
                                        // them and the reply may not carry them.
                                        var temperatureSetFunction = sidObjectTmp.attributes.Where(p => p.key == "set_temp" && p.step != null).FirstOrDefault();
                                        var temperatureUnitFunction = sidObjectTmp.attributes.Where(p => p.key == "temperature_type" && p.unit != null).FirstOrDefault();
                                        // The attribute list is fully replaced; a reply entry with
                                        // no attributes leaves the function with none.
                                        sidObjectTmp.attributes.Clear();
                                        if (SidListsTmp.objects[i].attributes != null && SidListsTmp.objects[i].attributes.Count > 0)
                                        {
                                            foreach (var function in SidListsTmp.objects[i].attributes)
                                            {
                                                // Each reply attribute becomes a new Function with
                                                // data_type, key, max and min copied.
                                                UploadProjectInfoToClound.Function functionTmp = new UploadProjectInfoToClound.Function();
                                                functionTmp.data_type = function.data_type;
                                                functionTmp.key = function.key;
                                                functionTmp.max = function.max;
                                                functionTmp.min = function.min;
                                                // Only temperature_type gets a unit. A non-blank
                                                // reply unit wins; a null or blank one falls back to
                                                // the captured local unit. Example: local unit "X"
                                                // and reply unit "" give "X"; reply unit "Y" gives
                                                // "Y".
                                                if (functionTmp.key == "temperature_type")
                                                {
                                                    if (temperatureUnitFunction != null && (function.unit == null || function.unit.Trim() == ""))
                                                        functionTmp.unit = temperatureUnitFunction.unit;
                                                    else
                                                        functionTmp.unit = function.unit;
                                                }
                                                // For set_temp the step always comes from the
                                                // captured local attribute; the reply's step is
                                                // never read, so with no local step set_temp keeps
                                                // the constructor's step.
                                                if (temperatureSetFunction != null && functionTmp.key == "set_temp")
                                                    functionTmp.step = temperatureSetFunction.step;
                                                // value entries are copied into the new Function
                                                // first, because the else branch below builds
                                                // enumerations from this copy.
                                                if (function.value != null && function.value.Count > 0)
                                                {
                                                    function.value.ToList().ForEach(t => functionTmp.value.Add(t));
                                                }
                                                // With reply enumerations, those and the reply's
                                                // minValue and maxValue are used. Without them, each
                                                // value becomes an enumerationsItem and minValue and
                                                // maxValue take min and max. Example: value
                                                // ["a","b"], no enumerations, min 0, max 1 gives two
                                                // items, minValue 0, maxValue 1.
                                                if (function.enumerations != null && function.enumerations.Count > 0)
                                                {
                                                    functionTmp.minValue = function.minValue;
                                                    functionTmp.maxValue = function.maxValue;
                                                    function.enumerations.ToList().ForEach(t => functionTmp.enumerations.Add(t));
                                                }
                                                else
                                                {
                                                    functionTmp.value.ToList().ForEach(t => functionTmp.enumerations.Add(new UploadProjectInfoToClound.enumerationsItem(t)));
                                                    functionTmp.minValue = function.min;
                                                    functionTmp.maxValue = function.max;
                                                }
                                                // Attributes are stored in reply order.
                                                sidObjectTmp.attributes.Add(functionTmp);
                                            }
                                        }
                                        // Marked for every matched sid, even when the reply gave
                                        // it no attributes.
                                        sidObjectTmp.isSaveInfo = false;
                                }
                                }
                            }
                        }
                    }
                }
                else if (strTopic == getGatewayTimeTopic)
                {
                    // Gateway time reply. Fields are copied into the existing myDeviceTime.objects
                    // instead of replacing it, so an object held elsewhere sees the new values.
                    DeviceTime deviceTime = JsonConvert.DeserializeObject<DeviceTime>(strContext);
                    // Nothing is copied when the local time object is null; it is not created
                    // here.
                    if (deviceTime != null && GateWayCommonTmp.myDeviceTime.objects!= null)
                    {
                        GateWayCommonTmp.myDeviceTime.objects.date = deviceTime.objects.date;
                        GateWayCommonTmp.myDeviceTime.objects.time = deviceTime.objects.time;
                        GateWayCommonTmp.myDeviceTime.objects.broadcast_time = deviceTime.objects.broadcast_time;
                        GateWayCommonTmp.myDeviceTime.objects.lunar = deviceTime.objects.lunar;
                        GateWayCommonTmp.myDeviceTime.objects.timezone = deviceTime.objects.timezone;
                        GateWayCommonTmp.myDeviceTime.isSaveDeviceTime = false;
                        // DST data is applied only when the reply has it; a reply without dst
                        // leaves the local DST settings unchanged.
                        if (deviceTime.objects.dst != null)
                        {
                            // SetDstIni is called to create the local dst object before its four
                            // fields are written.
                            if (GateWayCommonTmp.myDeviceTime.objects.dst == null)
                                GateWayCommonTmp.myDeviceTime.objects.SetDstIni();
                            GateWayCommonTmp.myDeviceTime.objects.dst.enable = deviceTime.objects.dst.enable;
                            GateWayCommonTmp.myDeviceTime.objects.dst.status = deviceTime.objects.dst.status;
                            GateWayCommonTmp.myDeviceTime.objects.dst.start = deviceTime.objects.dst.start;
                            GateWayCommonTmp.myDeviceTime.objects.dst.stop = deviceTime.objects.dst.stop;
                        }
                    }
                }
                else if (strTopic == getGatewayTimerRestar)
                {
                    // Restart-timer reply. The local struct is created on first use, and
                    // isShowTimerReStart is set true even when the reply body deserializes to
                    // null.
                    RestartStruct restartStruct2Tmp = JsonConvert.DeserializeObject<RestartStruct>(strContext);
                    if (GateWayCommonTmp.myRestartStruct == null)
                        GateWayCommonTmp.myRestartStruct = new RestartStruct();
                    // This flag is set before the reply is checked, so any reply on this topic
                    // turns it on.
                    GateWayCommonTmp.myRestartStruct.isShowTimerReStart = true;
                    if (restartStruct2Tmp != null)
                    {
                        GateWayCommonTmp.myRestartStruct.objects.rebootTimer = restartStruct2Tmp.objects.rebootTimer;
                        GateWayCommonTmp.myRestartStruct.objects.timepoint = restartStruct2Tmp.objects.timepoint;
                        GateWayCommonTmp.myRestartStruct.objects.period = restartStruct2Tmp.objects.period;
                        // parameters is cleared and refilled from the reply, so parameters absent
                        // from the reply are dropped locally.
                        GateWayCommonTmp.myRestartStruct.objects.parameters.Clear();
                        if (restartStruct2Tmp.objects.parameters != null)
                        {
                            restartStruct2Tmp.objects.parameters.ToList().ForEach(t =>
                            {
                                // Null, empty and repeated parameters are skipped. Example: ["a",
                                // "", "a", "b"] becomes ["a", "b"].
                                if (t != null && t != "" && !GateWayCommonTmp.myRestartStruct.objects.parameters.Contains(t))
                                    GateWayCommonTmp.myRestartStruct.objects.parameters.Add(t);
                            });
                        }
                        // Cleared only when the reply deserialized to a value.
                        GateWayCommonTmp.myRestartStruct.isSaveRestartInfo = false;
                    }
                }
                else if (strTopic == getGatewayLocationTopic)
                {
                    // Location reply: latitude and longitude are copied only when the reply
                    // carries objects; otherwise the local location and its save flag stay as they
                    // were.
                    DeviceLocation deviceLocation = JsonConvert.DeserializeObject<DeviceLocation>(strContext);
                    if (deviceLocation != null && deviceLocation.objects != null)
                    {
                        GateWayCommonTmp.myDeviceLocation.objects.latitude = deviceLocation.objects.latitude;
                        GateWayCommonTmp.myDeviceLocation.objects.longitude = deviceLocation.objects.longitude;
                        GateWayCommonTmp.myDeviceLocation.isSaveDeviceLocation = false;
                    }
                }
                else if (strTopic == strGetDoorStationConfig)
                {
                    // Door-station reply: the seven fields are copied into the existing config
                    // object, and its save flag is cleared only when the reply has objects.
                    DoorStationConfig NewDoorStationConfig = JsonConvert.DeserializeObject<DoorStationConfig>(strContext);
                    if (NewDoorStationConfig != null && NewDoorStationConfig.objects != null)
                    {
                        GateWayCommonTmp.myDoorStationConfig.objects.community_code = NewDoorStationConfig.objects.community_code;
                        GateWayCommonTmp.myDoorStationConfig.objects.community_name = NewDoorStationConfig.objects.community_name;
                        GateWayCommonTmp.myDoorStationConfig.objects.device_name = NewDoorStationConfig.objects.device_name;
                        GateWayCommonTmp.myDoorStationConfig.objects.device_number = NewDoorStationConfig.objects.device_number;
                        GateWayCommonTmp.myDoorStationConfig.objects.device_type = NewDoorStationConfig.objects.device_type;
                        GateWayCommonTmp.myDoorStationConfig.objects.space_code = NewDoorStationConfig.objects.space_code;
                        GateWayCommonTmp.myDoorStationConfig.objects.space_name = NewDoorStationConfig.objects.space_name;
                        GateWayCommonTmp.myDoorStationConfig.isSaveInfo = false;
                    }
                }
                else if (strTopic == getLogicListTopic)
                {
                    // Logic-list reply. The list is snapshotted and cleared before the null check,
                    // so a null reply leaves no logic entries. Only sid and enable are set here;
                    // the detail reply fills the other fields later.
                    logicResponse LogicsResponseTmp = JsonConvert.DeserializeObject<logicResponse>(strContext);
                    var logicObjectListsTmp = GateWayCommonTmp.LogicResponse.objects.ToList<LogicObject>();
                    GateWayCommonTmp.LogicResponse.objects.Clear();
                    if (LogicsResponseTmp != null)
                    {
                        if (LogicsResponseTmp.objects != null && LogicsResponseTmp.objects.Count > 0)
                        {
                            for (int i = 0; i < LogicsResponseTmp.objects.Count; i++)
                            {
                                var LogicResponseGet = LogicsResponseTmp.objects[i];
                                LogicObject logicObject = new LogicObject();
                                logicObject.sid = LogicResponseGet.sid;
                                // An empty enable becomes "false". A null enable is not equal to
                                // "" and is copied as null.
                                if (LogicResponseGet.enable != "")
                                    logicObject.enable = LogicResponseGet.enable;
                                else
                                    logicObject.enable = "false";
                                // A reloaded logic entry is never marked for deletion.
                                logicObject.isDeleteLogic = false;
                                GateWayCommonTmp.LogicResponse.objects.Add(logicObject);
                                // The upload flag is carried over from the first old entry with
                                // the same sid, then the search stops.
                                foreach (var logic in logicObjectListsTmp)
                                {
                                    if (logic.sid == logicObject.sid)
                                    {
                                        logicObject.isUnAllowUploadToOnpro = logic.isUnAllowUploadToOnpro;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (strTopic == getSecurityListTopic)
                {
                    // Security-list reply, following the logic-list pattern: snapshot, clear,
                    // rebuild from the reply, carry the upload flag over by sid.
                    securityLists securityListsTmp = JsonConvert.DeserializeObject<securityLists>(strContext);
                    var securityObjectListsTmp = GateWayCommonTmp.SecurityLists.objects.ToList<SecurityObject>();
                    GateWayCommonTmp.SecurityLists.objects.Clear();

                    if (securityListsTmp != null)
                    {
                        if (securityListsTmp.objects != null && securityListsTmp.objects.Count > 0)
                        {
                            for (int i = 0; i < securityListsTmp.objects.Count; i++)
                            {
                                var logicResponseGet = securityListsTmp.objects[i];
                                SecurityObject logicObject = new SecurityObject();
                                logicObject.sid = logicResponseGet.sid;
                                logicObject.status = logicResponseGet.status;
                                // type is taken from the reply only when present; otherwise the
                                // new object keeps its constructor default.
                                if (logicResponseGet.type != null)
                                    logicObject.type = logicResponseGet.type;

                                logicObject.isDeleteLogic = false;

                                GateWayCommonTmp.SecurityLists.objects.Add(logicObject);

                                // As for logic entries, only the per-entry upload flag survives a
                                // reload; everything else comes from the reply.
                                foreach (var logic in securityObjectListsTmp)
                                {
                                    if (logic.sid == logicObject.sid)
                                    {
                                        logicObject.isUnAllowUploadToOnpro = logic.isUnAllowUploadToOnpro;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (strTopic == getSecurityBypassTopic)
                {
                    // Bypass reply. For each reply entry the first security entry with the same
                    // sid is found, and each reply input updates bypass on the first local input
                    // with the same input sid; unmatched entries and inputs are ignored.
                    SecurityBypassUploadStruct SecurityBypassUploadStructTmp = JsonConvert.DeserializeObject<SecurityBypassUploadStruct>(strContext);
                    if (SecurityBypassUploadStructTmp != null)
                    {
                        if (SecurityBypassUploadStructTmp.objects != null)
                        {
                            foreach (var tmp in SecurityBypassUploadStructTmp.objects)
                            {
                                foreach (var tmp2 in GateWayCommonTmp.SecurityLists.objects)
                                {
                                    // The break below stops at the first matching security entry,
                                    // so a duplicate sid in the local list is never updated.
                                    if (tmp2.sid == tmp.sid)
                                    {
                                        // Inputs are matched by their own sid within that one
                                        // security entry; only bypass changes.
                                        foreach (var inputTmp in tmp.input)
                                        {
                                            foreach (var input2 in tmp2.input)
                                            {
                                                if (input2.sid == inputTmp.sid)
                                                {
                                                    input2.bypass = inputTmp.bypass;
                                                    break;
                                                }
                                            }
                                        }
                                        // Cleared only on security entries that matched a reply
                                        // entry.
                                        tmp2.isSaveSecurityBypass = false;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (strTopic == getLogicTopic)
                {
                    // Logic-detail reply. The new logicResponse is overwritten by the deserialized
                    // one; details apply only while the logic list is loaded, and each object only
                    // to the local logic with the same sid.
                    logicResponse LogicResponseTmp2 = new logicResponse();
                    LogicResponseTmp2 = JsonConvert.DeserializeObject<logicResponse>(strContext);
                    // An empty LogicResponse means the list reply has not arrived, so details are
                    // dropped until it has.
                    if (GateWayCommonTmp.LogicResponse.objects.Count > 0 && LogicResponseTmp2 != null)
                    {
                        if (LogicResponseTmp2.objects != null)
                        {
                            for (int i = 0; i < LogicResponseTmp2.objects.Count; i++)
                            {
                                LogicObject temp = LogicResponseTmp2.objects[i];
                                if (GateWayCommonTmp.LogicResponse.objects.Where(P => P.sid == temp.sid).Count() > 0)
                                {
                                    LogicObject tmp = GateWayCommonTmp.LogicResponse.objects.Where(P => P.sid == temp.sid).FirstOrDefault();
                                    if (tmp != null)
                                    {
                                        // relation, output_delay, delay and name are overwritten;
                                        // input and output are emptied before the reply's copies
                                        // are added.
                                        tmp.relation = temp.relation;
                                        tmp.output_delay = temp.output_delay;
                                        tmp.delay = temp.delay;
                                        tmp.name = temp.name;

                                        // Clearing first means a reply with no inputs or outputs
                                        // leaves the logic with none.
                                        tmp.input.Clear();
                                        tmp.output.Clear();
                                        if (temp.input != null && temp.input.Count > 0)
                                        {
                                            foreach (var ttemp in temp.input)
                                            {
                                                // Each input is rebuilt as a new LogicInput with
                                                // sid, condition_type, hold_time, detect_type and
                                                // identifier, and each condition as a new
                                                // InputFunction.
                                                LogicInput LogicInputTmp = new LogicInput();
                                                LogicInputTmp.sid = ttemp.sid;
                                                LogicInputTmp.condition_type = ttemp.condition_type;
                                                LogicInputTmp.hold_time = ttemp.hold_time;
                                                LogicInputTmp.detect_type = ttemp.detect_type;
                                                LogicInputTmp.identifier = ttemp.identifier;

                                                // An input with no conditions is still added, with
                                                // an empty condition list.
                                                if (ttemp.condition != null && ttemp.condition.Count > 0)
                                                {
                                                    foreach (var sidTemp in ttemp.condition)
                                                    {
                                                        InputFunction LogicSidTmp = new InputFunction();
                                                        LogicSidTmp.comparator = sidTemp.comparator;
                                                        LogicSidTmp.data_type = sidTemp.data_type;
                                                        LogicSidTmp.key = sidTemp.key;
                                                        LogicSidTmp.value = sidTemp.value;
                                                        LogicInputTmp.condition.Add(LogicSidTmp);
                                                    }

                                                }
                                                tmp.input.Add(LogicInputTmp);
                                            }
                                        }
                                        if (temp.output != null && temp.output.Count > 0)
                                        {
                                            foreach (var ttemp in temp.output)
                                            {
                                                // Outputs are rebuilt the same way, and their status
                                                // entries reuse the InputFunction type with
                                                // comparator, data_type, key and value.
                                                LogicOutput LogicOutputTmp = new LogicOutput();
                                                LogicOutputTmp.sid = ttemp.sid;
                                                LogicOutputTmp.target_type = ttemp.target_type;
                                                LogicOutputTmp.delay = ttemp.delay;

                                                if (ttemp.status != null && ttemp.status.Count > 0)
                                                {
                                                    foreach (var sidTemp in ttemp.status)
                                                    {
                                                        InputFunction LogicSidTmp = new InputFunction();
                                                        LogicSidTmp.comparator = sidTemp.comparator;
                                                        LogicSidTmp.data_type = sidTemp.data_type;
                                                        LogicSidTmp.key = sidTemp.key;
                                                        LogicSidTmp.value = sidTemp.value;
                                                        LogicOutputTmp.status.Add(LogicSidTmp);
                                                    }

                                                }
                                                tmp.output.Add(LogicOutputTmp);
                                            }
                                        }
                                        // cycle is merged only when the reply has one; a reply
                                        // without cycle leaves the local cycle as it was.
                                        if (temp.cycle != null)
                                        {
                                            tmp.cycle.type = temp.cycle.type;
                                            tmp.cycle.lunar = temp.cycle.lunar;
                                            // A null reply value list is replaced with an empty
                                            // collection, so the local values are cleared in that
                                            // case too.
                                            if (temp.cycle.value == null)
                                                temp.cycle.value = new ObservableCollection<string>();
                                            tmp.cycle.value.Clear();
                                            if (temp.cycle.value != null)
                                            {
                                                temp.cycle.value.ToList().ForEach(t => tmp.cycle.value.Add(t));
                                            }
                                        }
                                        // Marks only the matched logic entry.
                                        tmp.isSaveInfo = false;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (strTopic == getSecurityTopic)
                {
                    // Security-detail reply, parallel to the logic detail but without relation,
                    // cycle, hold_time, detect_type or identifier; inputs carry bypass instead. It
                    // applies only while SecurityLists holds entries, matched by sid.
                    securityListsForUpload securityListsForUploadTmp = JsonConvert.DeserializeObject<securityListsForUpload>(strContext);

                    if (GateWayCommonTmp.SecurityLists.objects.Count > 0 && securityListsForUploadTmp != null)
                    {
                        if (securityListsForUploadTmp.objects != null)
                        {
                            for (int i = 0; i < securityListsForUploadTmp.objects.Count; i++)
                            {
                                SecuritObjectForUpload temp = securityListsForUploadTmp.objects[i];
                                if (GateWayCommonTmp.SecurityLists.objects.Where(P => P.sid == temp.sid).Count() > 0)
                                {
                                    SecurityObject tmp = GateWayCommonTmp.SecurityLists.objects.Where(P => P.sid == temp.sid).FirstOrDefault();
                                    if (tmp != null)
                                    {
                                        // A null type in the reply keeps the local type.
                                        if (temp.type != null)
                                            tmp.type = temp.type;
                                        tmp.delay = temp.delay;
                                        tmp.output_delay = temp.output_delay;
                                        tmp.name = temp.name;

                                        // inputs and outputs are cleared and rebuilt, so they
                                        // always mirror the last detail reply.
                                        tmp.input.Clear();
                                        tmp.output.Clear();
                                        if (temp.input != null && temp.input.Count > 0)
                                        {
                                            foreach(var ttemp in temp.input)
                                            {
                                                LogicInput LogicInputTmp = new LogicInput();
                                                LogicInputTmp.sid = ttemp.sid;
                                                // bypass is stored with each input here, which is
                                                // also the field the bypass reply updates later.
                                                LogicInputTmp.bypass = ttemp.bypass;
                                                LogicInputTmp.condition_type = ttemp.condition_type;

                                                if (ttemp.condition != null && ttemp.condition.Count > 0)
                                                {
                                                    foreach (var sidTemp in ttemp.condition)
                                                    {
                                                        InputFunction LogicSidTmp = new InputFunction();
                                                        LogicSidTmp.comparator = sidTemp.comparator;
                                                        LogicSidTmp.data_type = sidTemp.data_type;
                                                        LogicSidTmp.key = sidTemp.key;
                                                        LogicSidTmp.value = sidTemp.value;
                                                        LogicInputTmp.condition.Add(LogicSidTmp);
                                                    }

                                                }
                                                tmp.input.Add(LogicInputTmp);
                                            }
                                        }
                                        if (temp.output != null && temp.output.Count > 0)
                                        {
                                            foreach (var ttemp in temp.output)
                                            {
                                                LogicOutput LogicOutputTmp = new LogicOutput();
                                                LogicOutputTmp.sid = ttemp.sid;
                                                LogicOutputTmp.target_type = ttemp.target_type;
                                                LogicOutputTmp.delay = ttemp.delay;
                                                if (ttemp.status != null && ttemp.status.Count > 0)
                                                {
                                                    foreach (var sidTemp in ttemp.status)
                                                    {
                                                        InputFunction LogicSidTmp = new InputFunction();
                                                        LogicSidTmp.comparator = sidTemp.comparator;
                                                        LogicSidTmp.data_type = sidTemp.data_type;
                                                        LogicSidTmp.key = sidTemp.key;
                                                        LogicSidTmp.value = sidTemp.value;
                                                        LogicOutputTmp.status.Add(LogicSidTmp);
                                                    }

                                                }
                                                tmp.output.Add(LogicOutputTmp);
                                            }
                                        }

                                        tmp.isSaveInfo = false;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (strTopic == getGatewayRemoteTopic)
                {
                    // Remote-settings reply. The body is trimmed before parsing; group_name,
                    // project_name and user_account are copied and their save flags cleared.
                    strContext = strContext.Trim();
                    GateWayCommon gateWay = JsonConvert.DeserializeObject<GateWayCommon>(strContext);
                    if (gateWay != null || gateWay.objects != null)
                    {
                        GateWayCommonTmp.objects.group_name = gateWay.objects.group_name;
                        GateWayCommonTmp.objects.isSavegroup_name = false;
                        GateWayCommonTmp.objects.project_name = gateWay.objects.project_name;
                        GateWayCommonTmp.objects.isSaveproject_name = false;
                        GateWayCommonTmp.objects.user_account = gateWay.objects.user_account;
                        GateWayCommonTmp.objects.isSaveuser_account = false;
                        // When homeId changes, localSecret is emptied before the new homeId is
                        // stored; an unchanged homeId keeps localSecret.
                        if (GateWayCommonTmp.objects.homeId != gateWay.objects.homeId)
                        {
                            GateWayCommonTmp.localSecret = "";
                            GateWayCommonTmp.objects.homeId = gateWay.objects.homeId;
                        }
                        // gatewayId is written only when it differs; the resulting value matches
                        // the reply either way.
                        if (GateWayCommonTmp.objects.gatewayId != gateWay.objects.gatewayId)
                        {
                            GateWayCommonTmp.objects.gatewayId = gateWay.objects.gatewayId;
                        }
                        // server_addr and connected are always taken from the reply.
                        GateWayCommonTmp.objects.server_addr = gateWay.objects.server_addr;
                        GateWayCommonTmp.objects.connected = gateWay.objects.connected;
                    }
                }
                else if (strTopic == getRoomListTopic)
                {
                    // Room-list reply. Rooms go into the project's building list, not into the
                    // gateway, and only when this gateway is its project's master.
                    SpacesInfo spaceInfo = JsonConvert.DeserializeObject<SpacesInfo>(strContext);
                    if (spaceInfo != null)
                    {
                        if (spaceInfo.objects != null && spaceInfo.objects.Count > 0)
                        {
                            // The project is looked up in CsConst.myProjectList by the gateway's
                            // ProjectGuid, skipping null entries; no project means the reply is
                            // dropped.
                            if (CsConst.myProjectList.Where(p => p != null && p.ProjectGuid == GateWayCommonTmp.ProjectGuid).Count() > 0)
                            {
                                ProjectStruct projectTmp = CsConst.myProjectList.Where(p => p != null && p.ProjectGuid == GateWayCommonTmp.ProjectGuid).FirstOrDefault();
                                // GetProjectMasterGateway(projectTmp, "") must return this very
                                // gateway by Equals; replies from other gateways of the project
                                // are ignored.
                                if (CommonFunction.GetProjectMasterGateway(projectTmp, "").Equals(GateWayCommonTmp))
                                {
                                    foreach (var temp in spaceInfo.objects)
                                    {
                                        // Only entries of roomType "FLOOR" or "ROOM" are used;
                                        // other types are skipped.
                                        if (temp.roomType == "FLOOR" || temp.roomType == "ROOM")
                                        {
                                            // Existing buildings are matched by comparing
                                            // BuildingGuid.ToString() with uid as strings.
                                            // Guid.ToString() gives the lowercase hyphenated form,
                                            // so a uid matches only when it is in that form.
                                            if (projectTmp.myBuildingList.Where(p => p.BuildingGuid.ToString() == temp.uid).Count() <= 0)
                                            {
                                                BuildingStruct building = new BuildingStruct();
                                                building.Room = temp.name;
                                                // FLOOR maps to Level 0 and ROOM to Level 1.
                                                if (temp.roomType == "FLOOR")
                                                {
                                                    building.Level = 0;
                                                    building.roomType = RoomType.FLOOR;
                                                }
                                                else if (temp.roomType == "ROOM")
                                                {
                                                    building.Level = 1;
                                                    building.roomType = RoomType.ROOM;
                                                }
                                                Guid tempGuid = Guid.Empty;
                                                Guid tempParentGuid = Guid.Empty;
                                                // A room is added only when uid parses as a Guid; a
                                                // uid that does not parse is skipped.
                                                if (Guid.TryParse(temp.uid, out tempGuid))
                                                {
                                                    building.BuildingGuid = tempGuid;
                                                    // parentId is optional: when missing, blank or not a
                                                    // Guid, ParentGuid keeps its default.
                                                    if (temp.parentId != null && temp.parentId.Trim() != "")
                                                    {
                                                        if (Guid.TryParse(temp.parentId, out tempParentGuid))
                                                        {
                                                            building.ParentGuid = tempParentGuid;
                                                        }
                                                    }
                                                    projectTmp.myBuildingList.Add(building);
                                                }
                                            }
                                            else
                                            {
                                                // For a known uid only the name is updated;
                                                // roomType, Level and ParentGuid are not. Buildings
                                                // missing from the reply are never removed here.
                                                BuildingStruct TmpBuilding = projectTmp.myBuildingList.Where(p => p.BuildingGuid.ToString() == temp.uid).FirstOrDefault();
                                                // A blank incoming name never overwrites the stored
                                                // room name.
                                                if ((TmpBuilding.Room != temp.name) && (temp.name.Trim() != ""))
                                                {
                                                    TmpBuilding.Room = temp.name;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (strTopic == getRoomBindListTopic)
                {
                    // Home-bind reply: the local list is cleared and rebuilt, each entry holding
                    // its uid and the sids of its non-null functions.
                    HomeBindList roomBindListTmp = JsonConvert.DeserializeObject<HomeBindList>(strContext);
                    GateWayCommonTmp.myHomeBindList.objects.Clear();
                    if (roomBindListTmp != null)
                    {
                        if (roomBindListTmp.objects != null && roomBindListTmp.objects.Count > 0)
                        {
                            foreach (var temp in roomBindListTmp.objects)
                            {
                                // Only uid and the functions' sids are kept from each reply entry.
                                HomeBind homeBind = new HomeBind();
                                homeBind.uid = temp.uid;
                                if (temp.functions != null && temp.functions.Count > 0)
                                {
                                    foreach (var function in temp.functions)
                                    {
                                        if (function != null)
                                        {
                                            SidS sidTmp = new SidS();
                                            sidTmp.sid = function.sid;
                                            homeBind.functions.Add(sidTmp);
                                        }
                                    }
                                }
                                GateWayCommonTmp.myHomeBindList.objects.Add(homeBind);
                            }
                        }
                    }
                    // Cleared even when the reply deserialized to null, in which case the bind
                    // list stays empty.
                    GateWayCommonTmp.myHomeBindList.isSaveBind = false;
                }
                else if (strTopic == getGatewayTopic)
                {
                    // Gateway-info reply. The body is trimmed first; the later search for
                    // logic_version looks at this trimmed text.
                    strContext = strContext.Trim();
                    GateWayCommon gateWay = JsonConvert.DeserializeObject<GateWayCommon>(strContext);
                    if (gateWay != null || gateWay.objects != null)
                    {
                        // device_name is also copied into Remark and its save flag cleared.
                        GateWayCommonTmp.objects.device_name = gateWay.objects.device_name;
                        GateWayCommonTmp.Remark= gateWay.objects.device_name;
                        GateWayCommonTmp.isSaveRemark = false;
                        GateWayCommonTmp.objects.gatewayId = gateWay.objects.gatewayId;
                        GateWayCommonTmp.objects.hw_version = gateWay.objects.hw_version;
                        GateWayCommonTmp.objects.fw_version = gateWay.objects.fw_version;
                        GateWayCommonTmp.objects.dhcp = gateWay.objects.dhcp;
                        GateWayCommonTmp.objects.isSavedhcp = false;
                        GateWayCommonTmp.objects.remote = gateWay.objects.remote;
                        GateWayCommonTmp.objects.isSaveremote = false;
                        GateWayCommonTmp.objects.master = gateWay.objects.master;
                        GateWayCommonTmp.objects.isSavemaster = false;
                        GateWayCommonTmp.objects.ip_mac = gateWay.objects.ip_mac;
                        // ip_address is accepted only when it contains "."; otherwise the previous
                        // address and IPAddressForConnectTmp are kept.
                        if (gateWay.objects.ip_address.Contains("."))
                        {
                            GateWayCommonTmp.objects.ip_address = gateWay.objects.ip_address;
                            GateWayCommonTmp.IPAddressForConnectTmp = gateWay.objects.ip_address;
                        }
                        // oid is replaced only by a non-empty value that differs from the stored
                        // one; an empty oid in the reply never clears it.
                        if (gateWay.objects.oid != null && gateWay.objects.oid != "" && GateWayCommonTmp.objects.oid!= gateWay.objects.oid)
                        {
                            GateWayCommonTmp.objects.oid = gateWay.objects.oid;
                        }
                        
                        
                        // The address save flag is cleared even when ip_address was not accepted
                        // above.
                        GateWayCommonTmp.objects.isSaveip_address = false;
                        GateWayCommonTmp.objects.ip_gateway = gateWay.objects.ip_gateway;
                        GateWayCommonTmp.objects.isSaveip_gateway = false;
                        GateWayCommonTmp.objects.netmask = gateWay.objects.netmask;
                        GateWayCommonTmp.objects.isSavenetmask = false;
                        GateWayCommonTmp.objects.dns1 = gateWay.objects.dns1;
                        GateWayCommonTmp.objects.isSavedns1 = false;
                        GateWayCommonTmp.objects.dns2 = gateWay.objects.dns2;
                        GateWayCommonTmp.objects.isSavedns2 = false;
                        GateWayCommonTmp.objects.gatewayType = gateWay.objects.gatewayType;

                        // master_info is merged only when present in the reply, and created
                        // locally on first use; when absent, the local master_info is kept.
                        if (gateWay.objects.master_info != null)
                        {
                            if (GateWayCommonTmp.objects.master_info == null)
                                GateWayCommonTmp.objects.master_info = new MasterInfo();
                            GateWayCommonTmp.objects.master_info.connected = gateWay.objects.master_info.connected;
                            GateWayCommonTmp.objects.master_info.gwId = gateWay.objects.master_info.gwId;
                            GateWayCommonTmp.objects.master_info.ip = gateWay.objects.master_info.ip;
                            GateWayCommonTmp.objects.master_info.mac = gateWay.objects.master_info.mac;
                            GateWayCommonTmp.objects.master_info.oid = gateWay.objects.master_info.oid;
                        }
                        // slaver_list is always replaced: created when null, cleared, then
                        // refilled, so a reply without slaves leaves it empty.
                        if (GateWayCommonTmp.objects.slaver_list == null)
                            GateWayCommonTmp.objects.slaver_list = new List<SlaveGatewayAcessResponeObject>();
                        GateWayCommonTmp.objects.slaver_list.Clear();
                        if (gateWay.objects.slaver_list != null && gateWay.objects.slaver_list.Count > 0)
                        {
                            foreach(var temp in gateWay.objects.slaver_list)
                            {
                                GateWayCommonTmp.objects.slaver_list.Add(temp);
                            }
                        }
                        // logic_version uses the reply value when non-null. When the value is null
                        // but the text "logic_version" appears in the body, "1.0" is stored; when
                        // the text is absent, the stored value is unchanged. Example:
                        // "logic_version":null gives "1.0".
                        bool bRead_logic_version = strContext.Contains("logic_version");
                        if (gateWay.objects.logic_version != null)
                            GateWayCommonTmp.objects.logic_version = gateWay.objects.logic_version;
                        else if (bRead_logic_version)
                            GateWayCommonTmp.objects.logic_version = "1.0";
                        // tls_enable, sign_enable and MacEncode are copied without checks.
                        GateWayCommonTmp.objects.tls_enable = gateWay.objects.tls_enable;
                        GateWayCommonTmp.objects.sign_enable = gateWay.objects.sign_enable;
                        GateWayCommonTmp.objects.MacEncode = gateWay.objects.MacEncode;
                    }
                }
                else if (strTopic == readDriverconfigTopic)
                {
                    // Driver-config reply. The body is trimmed and then routed by
                    // GatewayTypeEnumTmp, since each driver type has its own JSON shape and its
                    // own target object.
                    strContext = strContext.Trim();
                    if (GateWayCommonTmp.GatewayTypeEnumTmp == GatewayTypeEnum.KNX)
                    {
                        // KNX single-scene read: only when isReadSceneConfig is set and
                        // CurrentReadSceneSid is non-empty. Otherwise the whole KNX driver list is
                        // merged in the else branch.
                        if (GateWayCommonTmp.isReadSceneConfig && GateWayCommonTmp.CurrentReadSceneSid != null && GateWayCommonTmp.CurrentReadSceneSid != "")
                        {
                            GateWayCommonTmp.isReadSceneConfig = false;
                            // isReadSceneConfig is one-shot and is cleared above. Every local
                            // entry with the current sid is removed before parsing, so a reply
                            // lacking that sid leaves no entry for it.
                            if (GateWayCommonTmp.myAddDeviceDBToGWDriverKnx.objects.Where(p => p.sid == GateWayCommonTmp.CurrentReadSceneSid).Count() > 0)
                            {
                                // Matches are copied into a list first so that removing them does
                                // not change the collection while it is being enumerated.
                                var tmpList = GateWayCommonTmp.myAddDeviceDBToGWDriverKnx.objects.Where(p => p.sid == GateWayCommonTmp.CurrentReadSceneSid).ToList<AddDeviceDBKNXObjects>();
                                foreach (var tmp in tmpList)
                                {
                                    GateWayCommonTmp.myAddDeviceDBToGWDriverKnx.objects.Remove(tmp);
                                }
                            }
                            // From the full reply only the first object whose sid equals
                            // CurrentReadSceneSid is rebuilt; all others are ignored.
                            AddDeviceDBKNX AddDeviceDBToGWDriverTmp = JsonConvert.DeserializeObject<AddDeviceDBKNX>(strContext);
                            if (AddDeviceDBToGWDriverTmp != null && AddDeviceDBToGWDriverTmp.objects != null && AddDeviceDBToGWDriverTmp.objects.Count > 0)
                            {
                                foreach (var DBTmp in AddDeviceDBToGWDriverTmp.objects)
                                {
                                    // A null sid never matches, so objects without a sid are
                                    // skipped.
                                    if (DBTmp.sid != null && DBTmp.sid == GateWayCommonTmp.CurrentReadSceneSid)
                                    {
                                        AddDeviceDBKNXObjects AddDeviceDBKNXObjectsTmp = new AddDeviceDBKNXObjects();
                                        AddDeviceDBKNXObjectsTmp.name = DBTmp.name;
                                        AddDeviceDBKNXObjectsTmp.type = DBTmp.type;
                                        // A null or empty type is stored as "normal".
                                        if (AddDeviceDBKNXObjectsTmp.type == null || AddDeviceDBKNXObjectsTmp.type == "")
                                            AddDeviceDBKNXObjectsTmp.type = "normal";
                                        AddDeviceDBKNXObjectsTmp.sid = DBTmp.sid;
                                        AddDeviceDBKNXObjectsTmp.spk = DBTmp.spk;
                                        AddDeviceDBKNXObjectsTmp.src = DBTmp.src;
                                        if (DBTmp.attrs != null && DBTmp.attrs.Count > 0)
                                        {
                                            foreach (var Addr_listTmp in DBTmp.attrs)
                                            {
                                                // Each attr is deep-copied: name, type, read and
                                                // write group addresses, and every read_para and
                                                // write_para as a new knxAddressParam with its own
                                                // group_addr list.
                                                Addr_listNew Addr_listTmp2 = new Addr_listNew();
                                                Addr_listTmp2.name = Addr_listTmp.name;
                                                // Group-address lists are copied only when present
                                                // and non-empty.
                                                if (Addr_listTmp.read_group_addr != null && Addr_listTmp.read_group_addr.Count > 0)
                                                    Addr_listTmp.read_group_addr.ToList().ForEach(t => Addr_listTmp2.read_group_addr.Add(t));
                                                if (Addr_listTmp.write_group_addr != null && Addr_listTmp.write_group_addr.Count > 0)
                                                    Addr_listTmp.write_group_addr.ToList().ForEach(t => Addr_listTmp2.write_group_addr.Add(t));
                                                Addr_listTmp2.type = Addr_listTmp.type;
                                                // read_para and write_para are handled the same way;
                                                // each copied param keeps name, unit, value,
                                                // off_value, on_value and group_addr.
                                                if (Addr_listTmp.read_para != null && Addr_listTmp.read_para.Count > 0)
                                                {
                                                    Addr_listTmp.read_para.ToList().ForEach(t => {
                                                        knxAddressParam para = new knxAddressParam();
                                                        para.name = t.name;
                                                        para.unit = t.unit;
                                                        para.value = t.value;
                                                        para.off_value = t.off_value;
                                                        para.on_value = t.on_value;
                                                        if (t.group_addr != null && t.group_addr.Count > 0)
                                                            t.group_addr.ToList().ForEach(g => para.group_addr.Add(g));
                                                        Addr_listTmp2.read_para.Add(para);
                                                    });
                                                }
                                                if (Addr_listTmp.write_para != null && Addr_listTmp.write_para.Count > 0)
                                                {
                                                    Addr_listTmp.write_para.ToList().ForEach(t => {
                                                        knxAddressParam para = new knxAddressParam();
                                                        para.name = t.name;
                                                        para.unit = t.unit;
                                                        para.value = t.value;
                                                        para.off_value = t.off_value;
                                                        para.on_value = t.on_value;
                                                        if (t.group_addr != null && t.group_addr.Count > 0)
                                                            t.group_addr.ToList().ForEach(g => para.group_addr.Add(g));
                                                        Addr_listTmp2.write_para.Add(para);
                                                    });
                                                }
                                                AddDeviceDBKNXObjectsTmp.attrs.Add(Addr_listTmp2);
                                            };
                                        }
                                        GateWayCommonTmp.myAddDeviceDBToGWDriverKnx.objects.Add(AddDeviceDBKNXObjectsTmp);
                                        // Stops after the first matching object, so at most one
                                        // entry is added per read.
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Full KNX read: entries are upserted by sid. A new sid is added and
                            // an existing one updated in place, while local entries absent from
                            // the reply are kept.
                            AddDeviceDBKNX AddDeviceDBToGWDriverTmp = JsonConvert.DeserializeObject<AddDeviceDBKNX>(strContext);
                            if (AddDeviceDBToGWDriverTmp != null && AddDeviceDBToGWDriverTmp.objects != null && AddDeviceDBToGWDriverTmp.objects.Count > 0)
                            {
                                foreach (var DBTmp in AddDeviceDBToGWDriverTmp.objects)
                                {
                                    AddDeviceDBKNXObjects AddDeviceDBKNXObjectsTmp = new AddDeviceDBKNXObjects();
                                    AddDeviceDBKNXObjectsTmp.sid = DBTmp.sid;

                                    // The new entry is added before its fields are set; the
                                    // assignments below then fill that same instance.
                                    if (GateWayCommonTmp.myAddDeviceDBToGWDriverKnx.objects.Where(p => p.sid == AddDeviceDBKNXObjectsTmp.sid).Count() <= 0)
                                    {
                                        GateWayCommonTmp.myAddDeviceDBToGWDriverKnx.objects.Add(AddDeviceDBKNXObjectsTmp);
                                    }
                                    else
                                    {
                                        // An existing sid is updated through the first entry with
                                        // that sid.
                                        AddDeviceDBKNXObjectsTmp = GateWayCommonTmp.myAddDeviceDBToGWDriverKnx.objects.Where(p => p.sid == AddDeviceDBKNXObjectsTmp.sid).FirstOrDefault();
                                    }
                                    AddDeviceDBKNXObjectsTmp.name = DBTmp.name;
                                    AddDeviceDBKNXObjectsTmp.type = DBTmp.type;
                                    if (AddDeviceDBKNXObjectsTmp.type == null || AddDeviceDBKNXObjectsTmp.type == "")
                                        AddDeviceDBKNXObjectsTmp.type = "normal";
                                    AddDeviceDBKNXObjectsTmp.spk = DBTmp.spk;
                                    AddDeviceDBKNXObjectsTmp.src = DBTmp.src;
                                    // attrs is replaced only when the reply has attrs. Example:
                                    // local entry with two attrs and reply entry with none keeps
                                    // both; reply with one attr replaces them with that one.
                                    if (DBTmp.attrs != null && DBTmp.attrs.Count > 0)
                                    {
                                        // Clearing before adding makes attrs mirror the reply
                                        // exactly when the reply has attrs.
                                        AddDeviceDBKNXObjectsTmp.attrs.Clear();
                                        foreach (var Addr_listTmp in DBTmp.attrs)
                                        {
                                            Addr_listNew Addr_listTmp2 = new Addr_listNew();
                                            Addr_listTmp2.name = Addr_listTmp.name;
                                            if (Addr_listTmp.read_group_addr != null && Addr_listTmp.read_group_addr.Count > 0)
                                                Addr_listTmp.read_group_addr.ToList().ForEach(t => Addr_listTmp2.read_group_addr.Add(t));
                                            if (Addr_listTmp.write_group_addr != null && Addr_listTmp.write_group_addr.Count > 0)
                                                Addr_listTmp.write_group_addr.ToList().ForEach(t => Addr_listTmp2.write_group_addr.Add(t));
                                            Addr_listTmp2.type = Addr_listTmp.type;
                                            if (Addr_listTmp.read_para != null && Addr_listTmp.read_para.Count > 0)
                                            {
                                                Addr_listTmp.read_para.ToList().ForEach(t => {
                                                    knxAddressParam para = new knxAddressParam();
                                                    para.name = t.name;
                                                    para.unit = t.unit;
                                                    para.value = t.value;
                                                    para.off_value = t.off_value;
                                                    para.on_value = t.on_value;
                                                    if (t.group_addr != null && t.group_addr.Count > 0)
                                                        t.group_addr.ToList().ForEach(g => para.group_addr.Add(g));
                                                    Addr_listTmp2.read_para.Add(para);
                                                });
                                            }
                                            if (Addr_listTmp.write_para != null && Addr_listTmp.write_para.Count > 0)
                                            {
                                                Addr_listTmp.write_para.ToList().ForEach(t => {
                                                    knxAddressParam para = new knxAddressParam();
                                                    para.name = t.name;
                                                    para.unit = t.unit;
                                                    para.value = t.value;
                                                    para.off_value = t.off_value;
                                                    para.on_value = t.on_value;
                                                    if (t.group_addr != null && t.group_addr.Count > 0)
                                                        t.group_addr.ToList().ForEach(g => para.group_addr.Add(g));
                                                    Addr_listTmp2.write_para.Add(para);
                                                });
                                            }
                                            AddDeviceDBKNXObjectsTmp.attrs.Add(Addr_listTmp2);
                                        };
                                    }
                                }
                            }
                        }
                    }
                    else if (GateWayCommonTmp.GatewayTypeEnumTmp == GatewayTypeEnum.BUS)
                    {
                        // BUS single-scene read, parallel to KNX: one-shot flag, remove local
                        // entries for CurrentReadSceneSid, then add the first reply object with
                        // that sid.
                        if (GateWayCommonTmp.isReadSceneConfig && GateWayCommonTmp.CurrentReadSceneSid != null && GateWayCommonTmp.CurrentReadSceneSid != "")
                        {
                            // The flag is cleared before parsing, so a later BUS reply takes the
                            // full-list path unless the caller sets it again.
                            GateWayCommonTmp.isReadSceneConfig = false;
                            // Removal happens before the reply is parsed, so a reply without this
                            // sid leaves the scene absent.
                            if (GateWayCommonTmp.myAddDeviceDBToGWDriverBus.objects.Where(p => p.sid == GateWayCommonTmp.CurrentReadSceneSid).Count() > 0)
                            {
                                var tmpList = GateWayCommonTmp.myAddDeviceDBToGWDriverBus.objects.Where(p => p.sid == GateWayCommonTmp.CurrentReadSceneSid).ToList<AddDeviceDBBUSObjects>();
                                foreach (var tmp in tmpList)
                                {
                                    GateWayCommonTmp.myAddDeviceDBToGWDriverBus.objects.Remove(tmp);
                                }
                            }

                            // Only the object whose sid equals CurrentReadSceneSid is rebuilt; the
                            // other objects in the reply are ignored.
                            AddDeviceDBBUS AddDeviceDBToGWDriverTmp = JsonConvert.DeserializeObject<AddDeviceDBBUS>(strContext);
                            if (AddDeviceDBToGWDriverTmp != null && AddDeviceDBToGWDriverTmp.objects != null && AddDeviceDBToGWDriverTmp.objects.Count > 0)
                            {
                                foreach (var DBTmp in AddDeviceDBToGWDriverTmp.objects)
                                {
                                    // Null sids are skipped, as on the KNX side.
                                    if (DBTmp.sid != null && DBTmp.sid == GateWayCommonTmp.CurrentReadSceneSid)
                                    {
                                        AddDeviceDBBUSObjects AddDeviceDBBUSObjectsTmp = new AddDeviceDBBUSObjects();

                                        AddDeviceDBBUSObjectsTmp.sid = DBTmp.sid;
                                        AddDeviceDBBUSObjectsTmp.name = DBTmp.name;
                                        AddDeviceDBBUSObjectsTmp.net_id = DBTmp.net_id;
                                        AddDeviceDBBUSObjectsTmp.dev_id = DBTmp.dev_id;
                                        AddDeviceDBBUSObjectsTmp.channel = DBTmp.channel;
                                        // The stored attrs address comes from the reply's attrs
                                        // only when net_id, dev_id and channel are all present
                                        // there; otherwise it is taken from the top-level net_id,
                                        // dev_id and channel.
                                        if (DBTmp.attrs != null && DBTmp.attrs.net_id != null && DBTmp.attrs.dev_id != null && DBTmp.attrs.channel != null)
                                        {
                                            AddDeviceDBBUSObjectsTmp.attrs.net_id = DBTmp.attrs.net_id;
                                            AddDeviceDBBUSObjectsTmp.attrs.dev_id = DBTmp.attrs.dev_id;
                                            AddDeviceDBBUSObjectsTmp.attrs.channel = DBTmp.attrs.channel;
                                            // These fill the deserialized reply object's empty
                                            // top-level fields from its attrs; they write into the
                                            // reply object, not the stored entry.
                                            if (DBTmp.net_id == null || DBTmp.net_id == "")
                                                DBTmp.net_id = DBTmp.attrs.net_id;
                                            if (DBTmp.dev_id == null || DBTmp.dev_id == "")
                                                DBTmp.dev_id = DBTmp.attrs.dev_id;
                                            if (DBTmp.channel == null || DBTmp.channel == "")
                                                DBTmp.channel = DBTmp.attrs.channel;
                                        }
                                        else
                                        {
                                            // Without complete attrs, the stored attrs mirror the
                                            // top-level address fields.
                                            AddDeviceDBBUSObjectsTmp.attrs.net_id = DBTmp.net_id;
                                            AddDeviceDBBUSObjectsTmp.attrs.dev_id = DBTmp.dev_id;
                                            AddDeviceDBBUSObjectsTmp.attrs.channel = DBTmp.channel;
                                        }
                                        AddDeviceDBBUSObjectsTmp.spk = DBTmp.spk;
                                        AddDeviceDBBUSObjectsTmp.src = DBTmp.src;
                                        AddDeviceDBBUSObjectsTmp.busType = DBTmp.busType;

                                        // function is cleared and refilled from the reply, so a
                                        // reply without functions leaves the entry with none.
                                        AddDeviceDBBUSObjectsTmp.function.Clear();
                                        if (DBTmp.function != null && DBTmp.function.Count > 0)
                                        {
                                            foreach (var function in DBTmp.function)
                                            {
                                                BusDriverFunction function2 = new BusDriverFunction();
                                                function2.name = function.name;
                                                function2.data_type = function.data_type;
                                                AddDeviceDBBUSObjectsTmp.function.Add(function);
                                            }
                                        }
                                        
                                        // The rebuilt entry is appended after the removal above,
                                        // which leaves one entry for the sid.
                                        GateWayCommonTmp.myAddDeviceDBToGWDriverBus.objects.Add(AddDeviceDBBUSObjectsTmp);
                                        // Only the first matching object is used.
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Full BUS read: an upsert by sid like the KNX full read, but function
                            // is always cleared and refilled, and address fields are overwritten.
                            AddDeviceDBBUS AddDeviceDBToGWDriverTmp = JsonConvert.DeserializeObject<AddDeviceDBBUS>(strContext);
                            // The BUS list's save flag is cleared on every full read, before the
                            // reply is checked; the single-scene path does not touch it.
                            GateWayCommonTmp.myAddDeviceDBToGWDriverBus.isSaveAddDeviceDBBUSInfo = false;
                            if (AddDeviceDBToGWDriverTmp != null && AddDeviceDBToGWDriverTmp.objects != null && AddDeviceDBToGWDriverTmp.objects.Count > 0)
                            {
                                foreach (var DBTmp in AddDeviceDBToGWDriverTmp.objects)
                                {
                                    AddDeviceDBBUSObjects AddDeviceDBBUSObjectsTmp = new AddDeviceDBBUSObjects();
                                    AddDeviceDBBUSObjectsTmp.sid = DBTmp.sid;

                                    // A new sid is added first and its fields filled afterwards;
                                    // an existing sid is updated through its first entry.
                                    if (GateWayCommonTmp.myAddDeviceDBToGWDriverBus.objects.Where(p => p.sid == AddDeviceDBBUSObjectsTmp.sid).Count() <= 0)
                                    {
                                        GateWayCommonTmp.myAddDeviceDBToGWDriverBus.objects.Add(AddDeviceDBBUSObjectsTmp);
                                    }
                                    else
                                    {
                                        AddDeviceDBBUSObjectsTmp = GateWayCommonTmp.myAddDeviceDBToGWDriverBus.objects.Where(p => p.sid == AddDeviceDBBUSObjectsTmp.sid).FirstOrDefault();
                                    }

                                    // name and the top-level address fields are always
                                    // overwritten, even with null from the reply.
                                    AddDeviceDBBUSObjectsTmp.name = DBTmp.name;
                                    AddDeviceDBBUSObjectsTmp.net_id = DBTmp.net_id;
                                    AddDeviceDBBUSObjectsTmp.dev_id = DBTmp.dev_id;
                                    AddDeviceDBBUSObjectsTmp.channel = DBTmp.channel;
                                    if (DBTmp.attrs != null && DBTmp.attrs.net_id != null && DBTmp.attrs.dev_id != null && DBTmp.attrs.channel != null)
                                    {
                                        AddDeviceDBBUSObjectsTmp.attrs.net_id = DBTmp.attrs.net_id;
                                        AddDeviceDBBUSObjectsTmp.attrs.dev_id = DBTmp.attrs.dev_id;
                                        AddDeviceDBBUSObjectsTmp.attrs.channel = DBTmp.attrs.channel;
                                        if (DBTmp.net_id == null || DBTmp.net_id == "")
                                            DBTmp.net_id = DBTmp.attrs.net_id;
                                        if (DBTmp.dev_id == null || DBTmp.dev_id == "")
                                            DBTmp.dev_id = DBTmp.attrs.dev_id;
                                        if (DBTmp.channel == null || DBTmp.channel == "")
                                            DBTmp.channel = DBTmp.attrs.channel;
                                    }
                                    else
                                    {
                                        AddDeviceDBBUSObjectsTmp.attrs.net_id = DBTmp.net_id;
                                        AddDeviceDBBUSObjectsTmp.attrs.dev_id = DBTmp.dev_id;
                                        AddDeviceDBBUSObjectsTmp.attrs.channel = DBTmp.channel;
                                    }
                                    
                                    AddDeviceDBBUSObjectsTmp.spk = DBTmp.spk;
                                    AddDeviceDBBUSObjectsTmp.src = DBTmp.src;
                                    AddDeviceDBBUSObjectsTmp.busType = DBTmp.busType;

                                    // Unlike attrs on the KNX side, function is cleared even when
                                    // the reply has none.
                                    AddDeviceDBBUSObjectsTmp.function.Clear();
                                    if (DBTmp.function != null && DBTmp.function.Count > 0)
                                    {
                                        foreach (var function in DBTmp.function)
                                        {
                                            BusDriverFunction function2 = new BusDriverFunction();
                                            function2.name = function.name;
                                            function2.data_type = function.data_type;
                                            AddDeviceDBBUSObjectsTmp.function.Add(function);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (GateWayCommonTmp.GatewayTypeEnumTmp == GatewayTypeEnum.AI)
                    {
                        // A body ending in ":[]}" is skipped entirely, so the local config and its
                        // save flag stay as they were.
                        if (!strContext.EndsWith(":[]}"))
                        {
                            // Only driver_name, projectId and roomuuid are taken from the reply.
                            AddDeviceDBAIPlus AddDeviceDBToGWDriverTmp = JsonConvert.DeserializeObject<AddDeviceDBAIPlus>(strContext);
                            if (AddDeviceDBToGWDriverTmp != null)
                            {
                                // Cleared only when the reply deserialized to a value.
                                GateWayCommonTmp.myAddDeviceDBToGWDriverAiPlus.isSaveAddDeviceDBAIPlusInfo = false;
                                GateWayCommonTmp.myAddDeviceDBToGWDriverAiPlus.driver_name = AddDeviceDBToGWDriverTmp.driver_name;
                                // When the reply has no objects, projectId and roomuuid are set to
                                // "" instead of keeping old values.
                                if (AddDeviceDBToGWDriverTmp.objects != null)
                                {
                                    GateWayCommonTmp.myAddDeviceDBToGWDriverAiPlus.objects.projectId = AddDeviceDBToGWDriverTmp.objects.projectId;
                                    GateWayCommonTmp.myAddDeviceDBToGWDriverAiPlus.objects.roomuuid = AddDeviceDBToGWDriverTmp.objects.roomuuid;
                                }
                                else
                                {
                                    GateWayCommonTmp.myAddDeviceDBToGWDriverAiPlus.objects.projectId = "";
                                    GateWayCommonTmp.myAddDeviceDBToGWDriverAiPlus.objects.roomuuid = "";
                                }
                            }
                        }
                    }
                    else if (GateWayCommonTmp.GatewayTypeEnumTmp == GatewayTypeEnum.ThirdPartDriver)
                    {
                        // tempConfiger comes from one of three cases: a default built locally,
                        // null, or the deserialized reply. Null leaves the target with empty basic
                        // and device lists below.
                        AKCurtainMotor tempConfiger = null;
                        // A body ending in ":[]}" yields a locally built default holding one basic
                        // entry whose current is "1".
                        if (strContext.EndsWith(":[]}"))
                        {
                            // The default is a new instance; nothing from the reply is read in
                            // this case.
                            tempConfiger = new AKCurtainMotor();
                            DriverBasicInfoDefine driverBasicInfoDefine = new DriverBasicInfoDefine();
                            
                              if (tempConfiger.driver_name == "ACCapillary")
                                driverBasicInfoDefine.value.temp_bandwidth = "0.5";
                            // The only value set on the default basic entry besides the
                            // conditional bandwidth.
                            driverBasicInfoDefine.value.current = "1";
                            tempConfiger.objects.basic.Add(driverBasicInfoDefine);
                        }
                        else
                        {
                            bool bRead = true;
                            // A body containing both an empty objects array and the listed
                            // driver-name text is not parsed, so tempConfiger stays null and the
                            // target is emptied.
                            if(strContext.Contains("objects\":[],") && strContext.Contains("HomeKit"))
                            {
                                bRead = false;//for old HomeKit configer
                            }
                            // Every other body is deserialized into the same driver-config type.
                            if(bRead)
                                tempConfiger = JsonConvert.DeserializeObject<AKCurtainMotor>(strContext);
                        }

                        #region 赋值

                        // The reply is written into the first entry of myCommonDriverConfig whose
                        // isDriverConfig is true.
                        AKCurtainMotor configTmp = null;
                        // With no such entry the parsed reply is discarded and nothing changes.
                        if (GateWayCommonTmp.myCommonDriverConfig.Where(p => p.isDriverConfig).Count() > 0)
                        {
                            configTmp = GateWayCommonTmp.myCommonDriverConfig.Where(p => p.isDriverConfig).FirstOrDefault();
                        }

                        // Everything from here on runs only when a target config exists.
                        if (configTmp != null)
                        {
                            // basic and device are cleared and the save flag set false before
                            // copying, so a null or empty parsed config leaves both lists empty.
                            configTmp.objects.basic.Clear();
                            configTmp.objects.device.Clear();
                            configTmp.isSaveDriverInfo = false;
                            // Copying needs a parsed config with objects; otherwise the cleared
                            // lists stay empty.
                            if (tempConfiger != null && tempConfiger.objects != null)
                            {
                                if (tempConfiger.objects.basic != null && tempConfiger.objects.basic.Count > 0)
                                {
                                    // Each basic entry is rebuilt as a new DriverBasicInfoDefine,
                                    // field by field.
                                    foreach (var SidTemp in tempConfiger.objects.basic)
                                    {
                                        // The value members are copied one by one; any value
                                        // member not listed here keeps the constructor's value.
                                        DriverBasicInfoDefine SidGetInfoTmp = new DriverBasicInfoDefine();

                                        SidGetInfoTmp.value.current = SidTemp.value.current;
                                        SidGetInfoTmp.value.interval = SidTemp.value.interval;
                                        SidGetInfoTmp.value.baudrate = SidTemp.value.baudrate;
                                        SidGetInfoTmp.value.stopbit = SidTemp.value.stopbit;
                                        SidGetInfoTmp.value.paritybit = SidTemp.value.paritybit;
                                        SidGetInfoTmp.value.port = SidTemp.value.port;
                                        SidGetInfoTmp.value.dew_point = SidTemp.value.dew_point;
                                        SidGetInfoTmp.value.dew_point_value = SidTemp.value.dew_point_value;
                                        SidGetInfoTmp.value.aux_system_temp = SidTemp.value.aux_system_temp;


                                        SidGetInfoTmp.value.server_addr = SidTemp.value.server_addr;
                                        SidGetInfoTmp.value.server_port = SidTemp.value.server_port;

                                        SidGetInfoTmp.value.name = SidTemp.value.name;
                                        SidGetInfoTmp.value.hvac = SidTemp.value.hvac;
                                        SidGetInfoTmp.value.QR = SidTemp.value.QR;
                                        SidGetInfoTmp.value.Setup_code = SidTemp.value.Setup_code;
                                        SidGetInfoTmp.value.group_report = SidTemp.value.group_report;
                                        SidGetInfoTmp.value.group_count = SidTemp.value.group_count;
                                        SidGetInfoTmp.value.environment_sensor = SidTemp.value.environment_sensor;
                                        SidGetInfoTmp.value.power_data = SidTemp.value.power_data;

                                        // temp_bandwidth rules: blank becomes "0.5"; a value that
                                        // parses as a float and is at most 5.0 is kept; anything
                                        // else goes through CommonFunction.isFloatType with 0 and
                                        // 50. Example: "3" kept, "7.5" and "abc" both normalized.
                                        if (SidTemp.value.temp_bandwidth != null && SidTemp.value.temp_bandwidth != "")
                                        {
                                            SidGetInfoTmp.value.temp_bandwidth = SidTemp.value.temp_bandwidth;
                                            // The initial 0.5 is overwritten by TryParse, which
                                            // sets 0 on failure; only the parse result and the 5.0
                                            // limit matter.
                                            float tmp1 = 0.5f;
                                            // A value only needing normalization sets the target's
                                            // isSaveDriverInfo to true, reversing the false set
                                            // above for the whole config.
                                            if (!float.TryParse(SidGetInfoTmp.value.temp_bandwidth, out tmp1) || tmp1 > 5.0f)
                                            {
                                                SidGetInfoTmp.value.temp_bandwidth = CommonFunction.isFloatType(SidGetInfoTmp.value.temp_bandwidth, 0, 50);
                                                configTmp.isSaveDriverInfo = true;
                                            }
                                        }
                                        else
                                            SidGetInfoTmp.value.temp_bandwidth = "0.5";

                                        // magnification, DeviceID and scene_num are copied without
                                        // checks.
                                        SidGetInfoTmp.value.magnification = SidTemp.value.magnification;
                                        SidGetInfoTmp.value.DeviceID = SidTemp.value.DeviceID;
                                        SidGetInfoTmp.value.scene_num = SidTemp.value.scene_num;
                                        // If the reply has either an inverter or a water_heater,
                                        // an init call creates both sub-objects on the new entry
                                        // before their fields are copied.
                                        if (SidTemp.inverter != null || SidTemp.water_heater != null)
                                        {
                                            SidGetInfoTmp.IniAlteVoHeaterAndInverter();
                                        }
                                        // Each sub-object is copied only when present in the reply
                                        // and created on the new entry; otherwise it keeps the
                                        // constructor's state.
                                        if (SidTemp.inverter != null && SidGetInfoTmp.inverter != null)
                                        {
                                            SidGetInfoTmp.inverter.enable = SidTemp.inverter.enable;
                                            SidGetInfoTmp.inverter.name = SidTemp.inverter.name;
                                            SidGetInfoTmp.inverter.energy_save = SidTemp.inverter.energy_save;
                                        }
                                        if (SidTemp.water_heater != null && SidGetInfoTmp.water_heater != null)
                                        {
                                            SidGetInfoTmp.water_heater.enable = SidTemp.water_heater.enable;
                                            SidGetInfoTmp.water_heater.name = SidTemp.water_heater.name;
                                            SidGetInfoTmp.water_heater.recycle = SidTemp.water_heater.recycle;
                                        }



                                        #region 居茂模式
                                        // Mode settings are copied only when the reply has a mode;
                                        // the new entry's mode is created by an init call when it
                                        // starts as null.
                                        if (SidTemp.value.mode != null)
                                        {
                                            // The second null check below skips the copy if the
                                            // init call left mode null.
                                            if (SidGetInfoTmp.value.mode == null)
                                            {
                                                SidGetInfoTmp.value.IniAlteVoACModeChoose();
                                            }
                                            if (SidGetInfoTmp.value.mode != null)
                                            {
                                                SidGetInfoTmp.value.mode.cooling = SidTemp.value.mode.cooling;
                                                SidGetInfoTmp.value.mode.heating = SidTemp.value.mode.heating;
                                                SidGetInfoTmp.value.mode.ventilation = SidTemp.value.mode.ventilation;
                                                SidGetInfoTmp.value.mode.dehumidification = SidTemp.value.mode.dehumidification;
                                                SidGetInfoTmp.value.mode.heat_dehumidify = SidTemp.value.mode.heat_dehumidify;
                                                SidGetInfoTmp.value.mode.humidification = SidTemp.value.mode.humidification;
                                            }
                                        }
                                        #endregion

                                        // Entries are added in reply order.
                                        configTmp.objects.basic.Add(SidGetInfoTmp);
                                    }
                                }


                                // Device entries are rebuilt as new DriverChannelInfoDefine
                                // objects with channel, name, sid and the listed value fields.
                                if (tempConfiger.objects.device != null && tempConfiger.objects.device.Count > 0)
                                {
                                    foreach (var SidTemp in tempConfiger.objects.device)
                                    {
                                        // Only the value members listed below are copied; any
                                        // other keeps the constructor's value.
                                        DriverChannelInfoDefine SidGetInfoTmp = new DriverChannelInfoDefine();
                                        SidGetInfoTmp.channel = SidTemp.channel;
                                        SidGetInfoTmp.name = SidTemp.name;
                                        SidGetInfoTmp.sid = SidTemp.sid;
                                        SidGetInfoTmp.value.current = SidTemp.value.current;
                                        SidGetInfoTmp.value.ID1 = SidTemp.value.ID1;
                                        SidGetInfoTmp.value.name = SidTemp.value.name;
                                        SidGetInfoTmp.value.freq_id = SidTemp.value.freq_id;
                                        SidGetInfoTmp.value.type = SidTemp.value.type;
                                        SidGetInfoTmp.value.name1 = SidTemp.value.name1;
                                        SidGetInfoTmp.value.name2 = SidTemp.value.name2;
                                        SidGetInfoTmp.value.ID2 = SidTemp.value.ID2;
                                        SidGetInfoTmp.value.ID3 = SidTemp.value.ID3;
                                        SidGetInfoTmp.value.coolSid = SidTemp.value.coolSid;
                                        SidGetInfoTmp.value.heatSid = SidTemp.value.heatSid;
                                        SidGetInfoTmp.value.room_humidity_CC = SidTemp.value.room_humidity_CC;
                                        SidGetInfoTmp.value.room_humidity_reg = SidTemp.value.room_humidity_reg;
                                        SidGetInfoTmp.value.room_temp_CC = SidTemp.value.room_temp_CC;
                                        SidGetInfoTmp.value.room_temp_reg = SidTemp.value.room_temp_reg;
                                        SidGetInfoTmp.value.surface_temp_CC = SidTemp.value.surface_temp_CC;
                                        SidGetInfoTmp.value.surface_temp_reg = SidTemp.value.surface_temp_reg;
                                        SidGetInfoTmp.value.temp_correct = SidTemp.value.temp_correct;
                                        SidGetInfoTmp.value.humidity_correct = SidTemp.value.humidity_correct;
                                        SidGetInfoTmp.value.co2_correct = SidTemp.value.co2_correct;
                                        SidGetInfoTmp.value.tvoc_correct = SidTemp.value.tvoc_correct;
                                        SidGetInfoTmp.value.pm25_correct = SidTemp.value.pm25_correct;
                                        SidGetInfoTmp.value.led_set = SidTemp.value.led_set;
                                        SidGetInfoTmp.value.temp_name = SidTemp.value.temp_name;
                                        SidGetInfoTmp.value.humidity_name = SidTemp.value.humidity_name;
                                        SidGetInfoTmp.value.pm25_name = SidTemp.value.pm25_name;
                                        SidGetInfoTmp.value.co2_name = SidTemp.value.co2_name;
                                        SidGetInfoTmp.value.tvoc_name = SidTemp.value.tvoc_name;
                                        configTmp.objects.device.Add(SidGetInfoTmp);
                                    }
                                }


                                // Groups are processed only when the reply has at least one. The
                                // group collection is not cleared above, so reply groups are
                                // appended to whatever it already holds.
                                if (tempConfiger.objects.group != null && tempConfiger.objects.group.Count > 0)
                                {
                                    // When the group collection is null it is created and
                                    // SetGroupNotify is called right after, before any group is
                                    // added.
                                    if (configTmp.objects.group == null)
                                    {
                                        configTmp.objects.group = new ObservableCollection<DriverGroupInfoDefine>();
                                        configTmp.objects.SetGroupNotify();
                                    }
                                    // Each group gets a new GroupDriverValueDefine holding member,
                                    // enable and name, plus the channel.
                                    foreach (var SidTemp in tempConfiger.objects.group)
                                    {
                                        DriverGroupInfoDefine SidGetInfoTmp = new DriverGroupInfoDefine();
                                        SidGetInfoTmp.value = new GroupDriverValueDefine();
                                        SidGetInfoTmp.value.member = SidTemp.value.member;
                                        SidGetInfoTmp.value.enable = SidTemp.value.enable;
                                        SidGetInfoTmp.value.name = SidTemp.value.name;
                                        SidGetInfoTmp.channel = SidTemp.channel;
                                        configTmp.objects.group.Add(SidGetInfoTmp);
                                    }
                                }
                            }
                        }
                        #endregion 赋值

                    }
                    else if (GateWayCommonTmp.GatewayTypeEnumTmp == GatewayTypeEnum.AlteVoSceneDriver)
                    {
                        // Scene-driver config: cleared before parsing, so a null reply leaves the
                        // collection empty; non-null entries are stored as deserialized.
                        GateWayCommonTmp.myAlteVoSceneDriver.objects.Clear();
                        // No field-level copying here; the deserialized objects themselves become
                        // local entries.
                        AlteVoSceneDriverStruct alteVoSceneDriverStruct = JsonConvert.DeserializeObject<AlteVoSceneDriverStruct>(strContext);
                        if (alteVoSceneDriverStruct != null && alteVoSceneDriverStruct.objects != null)
                        {
                            foreach (var temp in alteVoSceneDriverStruct.objects)
                            {
                                if (temp != null)
                                {
                                    GateWayCommonTmp.myAlteVoSceneDriver.objects.Add(temp);
                                }
                            }
                        }
                        // The instance's scene-driver save flag is cleared on every reply of this
                        // type.
                        GateWayCommonTmp.isSaveAlteVoSceneDriver = false;
                    }
                    else if (GateWayCommonTmp.GatewayTypeEnumTmp == GatewayTypeEnum.SiemensBASDriver)
                    {
                        // Transfer-driver config: the same clear-then-refill pattern, with
                        // non-null entries stored as deserialized.
                        GateWayCommonTmp.mySiemensModbusTrancefer.objects.Clear();

                        SiemensModbusTrancefer simensModbusTraceferTmp = JsonConvert.DeserializeObject<SiemensModbusTrancefer>(strContext);
                        if (simensModbusTraceferTmp != null && simensModbusTraceferTmp.objects != null)
                        {
                            foreach (var temp in simensModbusTraceferTmp.objects)
                            {
                                if (temp != null)
                                {
                                    GateWayCommonTmp.mySiemensModbusTrancefer.objects.Add(temp);
                                }
                            }
                        }
                        // Cleared whether or not the reply parsed.
                        GateWayCommonTmp.mySiemensModbusTrancefer.isSaveInfo = false;
                    }
                    else if (GateWayCommonTmp.GatewayTypeEnumTmp == GatewayTypeEnum.ModbusCommon)
                    {
                        // Common Modbus driver: objects and template are cleared first and
                        // refilled from the reply; baseConfig is merged field by field into the
                        // existing object.
                        GateWayCommonTmp.myModbusCommonDriver.objects.Clear();
                        GateWayCommonTmp.myModbusCommonDriver.template.Clear();

                        // A null reply leaves objects and template empty and the base
                        // configuration unchanged.
                        ModbusCommonDriver modbusCommonDriverTmp = JsonConvert.DeserializeObject<ModbusCommonDriver>(strContext);
                        if (modbusCommonDriverTmp != null)
                        {
                            // mode and pollInterval are copied only when baseConfig is present;
                            // the serial and TCP fields need config as well.
                            if (modbusCommonDriverTmp.baseConfig != null)
                            {
                                GateWayCommonTmp.myModbusCommonDriver.baseConfig.mode = modbusCommonDriverTmp.baseConfig.mode;
                                GateWayCommonTmp.myModbusCommonDriver.baseConfig.pollInterval = modbusCommonDriverTmp.baseConfig.pollInterval;

                                if (modbusCommonDriverTmp.baseConfig.config != null)
                                {
                                    GateWayCommonTmp.myModbusCommonDriver.baseConfig.config.baudrate = modbusCommonDriverTmp.baseConfig.config.baudrate;
                                    GateWayCommonTmp.myModbusCommonDriver.baseConfig.config.port = modbusCommonDriverTmp.baseConfig.config.port;
                                    GateWayCommonTmp.myModbusCommonDriver.baseConfig.config.startBit = modbusCommonDriverTmp.baseConfig.config.startBit;
                                    GateWayCommonTmp.myModbusCommonDriver.baseConfig.config.dataBit = modbusCommonDriverTmp.baseConfig.config.dataBit;
                                    GateWayCommonTmp.myModbusCommonDriver.baseConfig.config.stopBit = modbusCommonDriverTmp.baseConfig.config.stopBit;
                                    GateWayCommonTmp.myModbusCommonDriver.baseConfig.config.verify = modbusCommonDriverTmp.baseConfig.config.verify;
                                    GateWayCommonTmp.myModbusCommonDriver.baseConfig.config.tcpIpAddr = modbusCommonDriverTmp.baseConfig.config.tcpIpAddr;
                                    GateWayCommonTmp.myModbusCommonDriver.baseConfig.config.tcpPort = modbusCommonDriverTmp.baseConfig.config.tcpPort;
                                    GateWayCommonTmp.myModbusCommonDriver.baseConfig.config.slaveAddr = modbusCommonDriverTmp.baseConfig.config.slaveAddr;
                                    // A null or blank verify is stored as "none". Example: verify
                                    // "" becomes "none"; verify "even" is kept.
                                    if (GateWayCommonTmp.myModbusCommonDriver.baseConfig.config.verify == null || GateWayCommonTmp.myModbusCommonDriver.baseConfig.config.verify.Trim() == "")
                                        GateWayCommonTmp.myModbusCommonDriver.baseConfig.config.verify = "none";
                                }
                            }


                            // Null entries in objects and template are skipped.
                            if (modbusCommonDriverTmp.objects != null)
                            {
                                foreach (var temp in modbusCommonDriverTmp.objects)
                                {
                                    if (temp != null)
                                    {
                                        GateWayCommonTmp.myModbusCommonDriver.objects.Add(temp);
                                    }
                                }
                            }

                            // Templates are stored as deserialized, in reply order.
                            if (modbusCommonDriverTmp.template != null)
                            {
                                foreach (var temp in modbusCommonDriverTmp.template)
                                {
                                    if (temp != null)
                                    {
                                        GateWayCommonTmp.myModbusCommonDriver.template.Add(temp);
                                    }
                                }
                            }
                        }
                        // Cleared even when the reply deserialized to null.
                        GateWayCommonTmp.myModbusCommonDriver.isSaveInfo = false;
                    }
                    else if (GateWayCommonTmp.GatewayTypeEnumTmp == GatewayTypeEnum.ModbusStandarServer)
                    {
                        // Standard Modbus server: objects and customize are cleared, then mode and
                        // baseconfig are copied and both lists refilled with non-null entries.
                        GateWayCommonTmp.myModbusStandarServer.objects.Clear();
                        GateWayCommonTmp.myModbusStandarServer.customize.Clear();

                        // baseconfig is read without a null check, so a reply missing it throws
                        // into the outer catch after the lists were cleared.
                        ModbusStandarServer modbusStandarServerTmp = JsonConvert.DeserializeObject<ModbusStandarServer>(strContext);
                        if (modbusStandarServerTmp != null)
                        {
                            // mode and every baseconfig field come from the reply; unlike the
                            // common driver, there is no tcpIpAddr and there is a customize_type.
                            GateWayCommonTmp.myModbusStandarServer.mode = modbusStandarServerTmp.mode;

                            // Fields are written into the existing baseconfig object, not replaced
                            // by the reply's.
                            GateWayCommonTmp.myModbusStandarServer.baseconfig.baudrate = modbusStandarServerTmp.baseconfig.baudrate;
                            GateWayCommonTmp.myModbusStandarServer.baseconfig.port = modbusStandarServerTmp.baseconfig.port;
                            GateWayCommonTmp.myModbusStandarServer.baseconfig.startBit = modbusStandarServerTmp.baseconfig.startBit;
                            GateWayCommonTmp.myModbusStandarServer.baseconfig.dataBit = modbusStandarServerTmp.baseconfig.dataBit;
                            GateWayCommonTmp.myModbusStandarServer.baseconfig.stopBit = modbusStandarServerTmp.baseconfig.stopBit;
                            GateWayCommonTmp.myModbusStandarServer.baseconfig.verify = modbusStandarServerTmp.baseconfig.verify;
                            GateWayCommonTmp.myModbusStandarServer.baseconfig.tcpPort = modbusStandarServerTmp.baseconfig.tcpPort;
                            GateWayCommonTmp.myModbusStandarServer.baseconfig.slaveAddr = modbusStandarServerTmp.baseconfig.slaveAddr;
                            GateWayCommonTmp.myModbusStandarServer.baseconfig.customize_type = modbusStandarServerTmp.baseconfig.customize_type;
                            // A blank verify is stored as "none", as in the other Modbus branches.
                            if (GateWayCommonTmp.myModbusStandarServer.baseconfig.verify == null || GateWayCommonTmp.myModbusStandarServer.baseconfig.verify.Trim() == "")
                                GateWayCommonTmp.myModbusStandarServer.baseconfig.verify = "none";

                            // Non-null object entries are stored as deserialized.
                            if (modbusStandarServerTmp.objects != null)
                            {
                                    foreach (var temp in modbusStandarServerTmp.objects)
                                    {
                                        if (temp != null)
                                        {
                                            GateWayCommonTmp.myModbusStandarServer.objects.Add(temp);
                                        }
                                    }
                            }

                            // Non-null customize entries are stored as deserialized.
                            if (modbusStandarServerTmp.customize != null)
                            {
                                 foreach (var temp in modbusStandarServerTmp.customize)
                                    {
                                        if (temp != null)
                                        {
                                            GateWayCommonTmp.myModbusStandarServer.customize.Add(temp);
                                        }
                                    }
                            }
                        }
                        GateWayCommonTmp.myModbusStandarServer.isSaveInfo = false;
                    }
                    else if (GateWayCommonTmp.GatewayTypeEnumTmp == GatewayTypeEnum.ModbusServerHikvision)
                    {
                        // A second Modbus server target with the same reply shape and the same
                        // steps as the branch above, written into its own object; a change to one
                        // branch likely needs the same change in the other.
                        GateWayCommonTmp.myModbusServerHikvision.objects.Clear();
                        GateWayCommonTmp.myModbusServerHikvision.customize.Clear();

                        // The same ModbusStandarServer type is used for this target's reply.
                        ModbusStandarServer modbusStandarServerTmp = JsonConvert.DeserializeObject<ModbusStandarServer>(strContext);
                        if (modbusStandarServerTmp != null)
                        {
                            GateWayCommonTmp.myModbusServerHikvision.mode = modbusStandarServerTmp.mode;

                            GateWayCommonTmp.myModbusServerHikvision.baseconfig.baudrate = modbusStandarServerTmp.baseconfig.baudrate;
                            GateWayCommonTmp.myModbusServerHikvision.baseconfig.port = modbusStandarServerTmp.baseconfig.port;
                            GateWayCommonTmp.myModbusServerHikvision.baseconfig.startBit = modbusStandarServerTmp.baseconfig.startBit;
                            GateWayCommonTmp.myModbusServerHikvision.baseconfig.dataBit = modbusStandarServerTmp.baseconfig.dataBit;
                            GateWayCommonTmp.myModbusServerHikvision.baseconfig.stopBit = modbusStandarServerTmp.baseconfig.stopBit;
                            GateWayCommonTmp.myModbusServerHikvision.baseconfig.verify = modbusStandarServerTmp.baseconfig.verify;
                            GateWayCommonTmp.myModbusServerHikvision.baseconfig.tcpPort = modbusStandarServerTmp.baseconfig.tcpPort;
                            GateWayCommonTmp.myModbusServerHikvision.baseconfig.slaveAddr = modbusStandarServerTmp.baseconfig.slaveAddr;
                            GateWayCommonTmp.myModbusServerHikvision.baseconfig.customize_type = modbusStandarServerTmp.baseconfig.customize_type;
                            if (GateWayCommonTmp.myModbusServerHikvision.baseconfig.verify == null || GateWayCommonTmp.myModbusServerHikvision.baseconfig.verify.Trim() == "")
                                GateWayCommonTmp.myModbusServerHikvision.baseconfig.verify = "none";

                            if (modbusStandarServerTmp.objects != null)
                            {
                                foreach (var temp in modbusStandarServerTmp.objects)
                                {
                                    if (temp != null)
                                    {
                                        GateWayCommonTmp.myModbusServerHikvision.objects.Add(temp);
                                    }
                                }
                            }

                            if (modbusStandarServerTmp.customize != null)
                            {
                                foreach (var temp in modbusStandarServerTmp.customize)
                                {
                                    if (temp != null)
                                    {
                                        GateWayCommonTmp.myModbusServerHikvision.customize.Add(temp);
                                    }
                                }
                            }
                        }
                        GateWayCommonTmp.myModbusServerHikvision.isSaveInfo = false;
                    }
                    else if (GateWayCommonTmp.GatewayTypeEnumTmp == GatewayTypeEnum.ModbusStandarClient)
                    {
                        // Standard Modbus client: the reply is parsed before the lists are
                        // cleared, so a malformed body throws before anything local is cleared.
                        ModbusStandarClient modbusStandarClientTmp = JsonConvert.DeserializeObject<ModbusStandarClient>(strContext);

                        // objects, template and both customize lists are emptied whether or not
                        // the reply parsed.
                        GateWayCommonTmp.myModbusStandarClient.objects.Clear();
                        GateWayCommonTmp.myModbusStandarClient.template.Clear();
                        GateWayCommonTmp.myModbusStandarClient.customize.down.Clear();
                        GateWayCommonTmp.myModbusStandarClient.customize.up.Clear();

                        if (modbusStandarClientTmp != null)
                        {
                            // mode is taken from the top level, and baseConfig.mode separately
                            // from baseConfig.
                            GateWayCommonTmp.myModbusStandarClient.mode = modbusStandarClientTmp.mode;
                            // The client config has no slaveAddr, unlike the common driver; other
                            // serial and TCP fields match it.
                            if (modbusStandarClientTmp.baseConfig != null)
                            {
                                GateWayCommonTmp.myModbusStandarClient.baseConfig.mode = modbusStandarClientTmp.baseConfig.mode;
                                GateWayCommonTmp.myModbusStandarClient.baseConfig.pollInterval = modbusStandarClientTmp.baseConfig.pollInterval;

                                if (modbusStandarClientTmp.baseConfig.config != null)
                                {
                                    GateWayCommonTmp.myModbusStandarClient.baseConfig.config.baudrate = modbusStandarClientTmp.baseConfig.config.baudrate;
                                    GateWayCommonTmp.myModbusStandarClient.baseConfig.config.port = modbusStandarClientTmp.baseConfig.config.port;
                                    GateWayCommonTmp.myModbusStandarClient.baseConfig.config.startBit = modbusStandarClientTmp.baseConfig.config.startBit;
                                    GateWayCommonTmp.myModbusStandarClient.baseConfig.config.dataBit = modbusStandarClientTmp.baseConfig.config.dataBit;
                                    GateWayCommonTmp.myModbusStandarClient.baseConfig.config.stopBit = modbusStandarClientTmp.baseConfig.config.stopBit;
                                    GateWayCommonTmp.myModbusStandarClient.baseConfig.config.verify = modbusStandarClientTmp.baseConfig.config.verify;
                                    GateWayCommonTmp.myModbusStandarClient.baseConfig.config.tcpIpAddr = modbusStandarClientTmp.baseConfig.config.tcpIpAddr;
                                    GateWayCommonTmp.myModbusStandarClient.baseConfig.config.tcpPort = modbusStandarClientTmp.baseConfig.config.tcpPort;
                                    if (GateWayCommonTmp.myModbusStandarClient.baseConfig.config.verify == null || GateWayCommonTmp.myModbusStandarClient.baseConfig.config.verify.Trim() == "")
                                        GateWayCommonTmp.myModbusStandarClient.baseConfig.config.verify = "none";
                                }
                            }

                            // customize.dataType and its down and up lists are taken only when the
                            // reply has customize.
                            if (modbusStandarClientTmp.customize != null)
                            {
                                GateWayCommonTmp.myModbusStandarClient.customize.dataType = modbusStandarClientTmp.customize.dataType;


                                // Unlike objects and template, down and up entries are added
                                // without skipping nulls.
                                if (modbusStandarClientTmp.customize.down != null)
                                {
                                    foreach (var temp in modbusStandarClientTmp.customize.down)
                                    {
                                        GateWayCommonTmp.myModbusStandarClient.customize.down.Add(temp);
                                    }
                                }


                                if (modbusStandarClientTmp.customize.up != null)
                                {
                                    foreach (var temp in modbusStandarClientTmp.customize.up)
                                    {
                                        GateWayCommonTmp.myModbusStandarClient.customize.up.Add(temp);
                                    }
                                }
                            }

                            // Non-null objects and templates are stored as deserialized.
                            if (modbusStandarClientTmp.objects != null)
                            {
                                foreach (var temp in modbusStandarClientTmp.objects)
                                {
                                    if (temp != null)
                                    {
                                        GateWayCommonTmp.myModbusStandarClient.objects.Add(temp);
                                    }
                                }
                            }

                            if (modbusStandarClientTmp.template != null)
                            {
                                foreach (var temp in modbusStandarClientTmp.template)
                                {
                                    if (temp != null)
                                    {
                                        GateWayCommonTmp.myModbusStandarClient.template.Add(temp);
                                    }
                                }
                            }

                        }
                        GateWayCommonTmp.myModbusStandarClient.isSaveInfo = false;
                    }
                    else if (GateWayCommonTmp.GatewayTypeEnumTmp == GatewayTypeEnum.SerialPassThrough)
                    {

                        // Serial pass-through: only baseconfig is read; its fields are copied into
                        // the existing object when present.
                        SerialPassThroughObj serialPassThroughObjTmp = JsonConvert.DeserializeObject<SerialPassThroughObj>(strContext);
                                                

                        if (serialPassThroughObjTmp != null)
                        {
                            // A reply without baseconfig leaves the local pass-through settings
                            // unchanged.
                            if (serialPassThroughObjTmp.baseconfig != null)
                            {
                                GateWayCommonTmp.mySerialPassThroughtObj.baseconfig.baudrate = serialPassThroughObjTmp.baseconfig.baudrate;
                                GateWayCommonTmp.mySerialPassThroughtObj.baseconfig.port = serialPassThroughObjTmp.baseconfig.port;
                                GateWayCommonTmp.mySerialPassThroughtObj.baseconfig.protocol = serialPassThroughObjTmp.baseconfig.protocol;
                                GateWayCommonTmp.mySerialPassThroughtObj.baseconfig.startBit = serialPassThroughObjTmp.baseconfig.startBit;
                                GateWayCommonTmp.mySerialPassThroughtObj.baseconfig.dataBit = serialPassThroughObjTmp.baseconfig.dataBit;
                                GateWayCommonTmp.mySerialPassThroughtObj.baseconfig.stopBit = serialPassThroughObjTmp.baseconfig.stopBit;
                                GateWayCommonTmp.mySerialPassThroughtObj.baseconfig.verify = serialPassThroughObjTmp.baseconfig.verify;
                                GateWayCommonTmp.mySerialPassThroughtObj.baseconfig.toDriver = serialPassThroughObjTmp.baseconfig.toDriver;
                                // A blank verify is stored as "none".
                                if (GateWayCommonTmp.mySerialPassThroughtObj.baseconfig.verify == null || GateWayCommonTmp.mySerialPassThroughtObj.baseconfig.verify.Trim() == "")
                                    GateWayCommonTmp.mySerialPassThroughtObj.baseconfig.verify = "none";
                            }
                        }
                        GateWayCommonTmp.myModbusStandarClient.isSaveInfo = false;

                    }
                    else if (GateWayCommonTmp.GatewayTypeEnumTmp == GatewayTypeEnum.HomekitDriver)
                    {
                        // This driver's config comes in several shapes told apart by a version
                        // value: versions up to 1.0 use one of two legacy shapes, later ones a
                        // full config with functions.
                        AKCurtainMotor tempConfiger = null;
                        HomekitOldConfig HomekitOldConfigTmp = null;
                        HomekitDriverConfig HomekitDriverConfigTmp = null;
                        // CurentVersion is the 1.0 boundary the parsed version is compared with
                        // below.
                        Version CurentVersion = new Version("1.0");
                        Version CurrentVersion2 = new Version("2.2");
                        // The body is parsed into a JObject so the version can be read before
                        // choosing a type; a body that is not a JSON object fails this cast.
                        JObject o = (JObject)JsonConvert.DeserializeObject(strContext);
                        string value = "";
                        // The check is a plain substring search, so "version" anywhere in the text
                        // takes this branch.
                        if (strContext.Contains("version"))
                        {
                            // The JSON version is read as text; an empty value is treated as
                            // "2.1", which selects the newer shape.
                            value = ((JValue)o["version"]).ToString();
                            if (string.IsNullOrEmpty(value))
                                value = "2.1";
                        }
                        else if ((JValue)o["version"] != null)
                        {
                            // Used only when the text contains no "version" but the key still
                            // resolves.
                            value = ((JValue)o["version"]).ToString();
                        }
                        else
                        {
                            // Without a version the config is treated as 1.0, a legacy shape.
                            value = "1.0";
                        }
                        // Local functions are cleared before the shape is known, so every path
                        // starts from an empty list.
                        if (GateWayCommonTmp.myHomekitDriver.functions != null)
                            GateWayCommonTmp.myHomekitDriver.functions.Clear();
                        // The version text must parse as System.Version, with at least major and
                        // minor such as "2.0"; otherwise the constructor throws into the outer
                        // catch with functions already cleared.
                        Version configerVersion = new Version(value);
                        // Less than or equal to 1.0. Example: "1.0" and "0.9" take the legacy
                        // paths; "2.0" or an empty version (read as "2.1") take the newer one.
                        if (configerVersion < CurentVersion || configerVersion == CurentVersion)
                        {
                            // Legacy body without the text "objects" is the flat shape; with it,
                            // the older nested shape is used.
                            if (!strContext.Contains("objects"))//新的家居模式配置
                            {
                                // The flat shape carries hvac, QR and Setup_code at the top level.
                                var NewConfig =
                                    JsonConvert.DeserializeObject<HomekitET>(strContext);
                                // A null result leaves the driver without these values and with
                                // functions empty.
                                if (NewConfig != null)
                                {
                                    if (HomekitDriverConfigTmp == null)
                                        HomekitDriverConfigTmp = new HomekitDriverConfig();
                                    // Each chained assignment writes the same reply value into
                                    // both the driver object and the temporary config's basic; the
                                    // temp locals are not used afterwards.
                                    string temp=GateWayCommonTmp.myHomekitDriver.hvac = HomekitDriverConfigTmp.basic.hvac = NewConfig.hvac ;
                                    string temp2=GateWayCommonTmp.myHomekitDriver.QR = HomekitDriverConfigTmp.basic.QR = NewConfig.QR;
                                    string temp3=GateWayCommonTmp.myHomekitDriver.Setup_code = HomekitDriverConfigTmp.basic.Setup_code = NewConfig.Setup_code;
                                    string temp4=GateWayCommonTmp.myHomekitDriver.version = HomekitDriverConfigTmp.basic.version = value;
                                    // Copies any functions of the temporary config; the flat
                                    // shape's reply has none of its own.
                                    if (HomekitDriverConfigTmp.functions != null && HomekitDriverConfigTmp.functions.Count > 0)
                                    {
                                        foreach (var temp5 in HomekitDriverConfigTmp.functions)
                                        {
                                            GateWayCommonTmp.myHomekitDriver.functions.Add(temp5);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Nested legacy shape: only objects.basic[0].value is read;
                                // further basic entries are ignored.
                                var OldConfig =
                                JsonConvert.DeserializeObject<HomekitOldConfig>(strContext);
                                // Nothing is copied unless objects.basic has at least one entry.
                                if (OldConfig != null && OldConfig.objects != null && OldConfig.objects.basic != null && OldConfig.objects.basic.Count > 0)
                                {
                                    if (HomekitDriverConfigTmp == null)
                                    {
                                        HomekitDriverConfigTmp = new HomekitDriverConfig();
                                    }
                                    if (GateWayCommonTmp.myHomekitDriver != null)
                                    {
                                        // As in the flat shape, each value is written into both
                                        // the driver object and the temporary config.
                                        string temp = GateWayCommonTmp.myHomekitDriver.hvac = HomekitDriverConfigTmp.basic.hvac = OldConfig.objects.basic[0].value.hvac;
                                        string temp2 = GateWayCommonTmp.myHomekitDriver.QR = HomekitDriverConfigTmp.basic.QR = OldConfig.objects.basic[0].value.QR;
                                        string temp3 = GateWayCommonTmp.myHomekitDriver.Setup_code = HomekitDriverConfigTmp.basic.Setup_code = OldConfig.objects.basic[0].value.Setup_code;
                                        // version here comes from the freshly created config's
                                        // top-level version, or "1.0" when it is empty.
                                        string temp4 = GateWayCommonTmp.myHomekitDriver.version = HomekitDriverConfigTmp.basic.version = string.IsNullOrEmpty(HomekitDriverConfigTmp.version) ? "1.0" : HomekitDriverConfigTmp.version;
                                    }
                                }
                            }
                        }
                        else 
                        {
                            // Newer shape: the whole reply is deserialized into the full config
                            // type.
                            HomekitDriverConfigTmp = JsonConvert.DeserializeObject<HomekitDriverConfig>(strContext);
                            // Functions are rebuilt only when the reply has some; otherwise the
                            // list stays as cleared above.
                            if (HomekitDriverConfigTmp.functions!=null&& HomekitDriverConfigTmp.functions.Count > 0)
                            {
                                // A new list replaces the driver's functions; null entries from
                                // the reply are skipped.
                                GateWayCommonTmp.myHomekitDriver.functions = new List<HomekitDriver.homekitSid>();
                                foreach(var i in HomekitDriverConfigTmp.functions)
                                {
                                    if(i!=null)
                                        GateWayCommonTmp.myHomekitDriver.functions.Add(i);
                                }
                            }
                        }
                        // The mirror target is the first common driver config whose driver_name
                        // equals the literal; without one the handler returns, leaving the
                        // driver-object changes above in place.
                        tempConfiger = GateWayCommonTmp.myCommonDriverConfig.Where(p => p.driver_name == "HomeKit").FirstOrDefault();
                        if (tempConfiger == null)
                            return;
                        // basic and device are cleared, and exactly one basic entry is added
                        // below.
                        tempConfiger.objects.basic.Clear();
                        tempConfiger.objects.device.Clear();
                        // The single basic entry is always added, left empty when no config with
                        // basic was parsed.
                        DriverBasicInfoDefine tempGet = new DriverBasicInfoDefine();
                        // hvac, QR and Setup_code are mirrored from the parsed config's basic into
                        // both the basic entry and the driver object.
                        if (HomekitDriverConfigTmp != null && HomekitDriverConfigTmp.basic != null)
                        {
                            tempGet.value.hvac = HomekitDriverConfigTmp.basic.hvac;
                            tempGet.value.QR = HomekitDriverConfigTmp.basic.QR;
                            tempGet.value.Setup_code = HomekitDriverConfigTmp.basic.Setup_code;
                            // The driver object is written again here, overriding the values set
                            // in the legacy branches.
                            if(GateWayCommonTmp.myHomekitDriver!=null)
                            {

                                GateWayCommonTmp.myHomekitDriver.hvac = HomekitDriverConfigTmp.basic.hvac;
                                GateWayCommonTmp.myHomekitDriver.QR = HomekitDriverConfigTmp.basic.QR;
                                GateWayCommonTmp.myHomekitDriver.Setup_code = HomekitDriverConfigTmp.basic.Setup_code;
                                // version comes from the config's top-level version, falling back
                                // to "1.0"; this is the value the driver object keeps whenever
                                // basic is non-null.
                                GateWayCommonTmp.myHomekitDriver.version = !string.IsNullOrEmpty(HomekitDriverConfigTmp.version) ? HomekitDriverConfigTmp.version : "1.0";
                            }
                        }
                        // The save flag is cleared after the basic entry is added.
                        tempConfiger.objects.basic.Add(tempGet);
                        tempConfiger.isSaveDriverInfo = false;
                    }
                }
                else if (strTopic == editGatewayLocationTopic)
                {
                    // Acknowledgement of a location edit: only the save flag is cleared; the body
                    // is not read, but it must be non-blank to get here.
                    GateWayCommonTmp.myDeviceLocation.isSaveDeviceLocation = false;
                }
                else if (strTopic == editGatewayTimeTopic)
                {
                    // Acknowledgement of a time edit: only the save flag changes.
                    GateWayCommonTmp.myDeviceTime.isSaveDeviceTime = false;
                }
                else if (strTopic == editGatewayTimerRestar)
                {
                    // Acknowledgement of a restart-timer edit: only the save flag changes.
                    GateWayCommonTmp.myRestartStruct.isSaveRestartInfo = false;
                }
                else if (strContext == "hex" && appSession!= null)
                {
                    // Binary path: only ReceiveLength bytes of the session buffer are copied and
                    // parsed. Bytes 5 and 6 select the command, bytes 7 to 10 hold a big-endian
                    // length, and payloads start at offset 11 or 12.
                    byte[] arayTmp = new byte[appSession.ReceiveLength];
                    // The copy isolates this packet from BytesData, which is cleared at the end of
                    // this branch.
                    Array.Copy(appSession.BytesData, 0, arayTmp, 0, arayTmp.Length);
                    // Driver-list reply: records of driver name, version and code, with two status
                    // bytes per record read from the raw buffer.
                    if (arayTmp[5] == 0x01 && arayTmp[6] == 0x02)
                    {
                        //读取数据
                        GateWayCommonTmp.isReadDirverSucceess = true;
                        // Big-endian 32-bit length. Example: bytes 7 to 10 equal to 0x00, 0x00,
                        // 0x01, 0x2C give 1 * 256 + 44 = 300.
                        int PacketAllLength = arayTmp[7] * 256 * 256 * 256 + arayTmp[8] * 256 * 256 + arayTmp[9] * 256 + arayTmp[10];
                        byte[] arayDatatTmp = new byte[PacketAllLength - 9];
                        Array.Copy(arayTmp, 12, arayDatatTmp, 0, PacketAllLength - 9);
                        string tmpData = System.Text.Encoding.ASCII.GetString(arayDatatTmp);

                        // The text parsed for records is PacketAllLength minus 1 bytes starting at
                        // offset 12, decoded as ASCII; the status bytes inside it decode as
                        // characters too.
                        byte[] arayDatatTmp2 = new byte[PacketAllLength - 1];
                        Array.Copy(arayTmp, 12, arayDatatTmp2, 0, PacketAllLength - 1);
                        string tmpData2 = System.Text.Encoding.ASCII.GetString(arayDatatTmp2);
                        // Records are separated by a blank line, a double CR LF pair;
                        // RemoveEmptyEntries drops empty pieces between separators.
                        List<string> driverList = tmpData2.Split(new string[] { ((Char)0x0d).ToString() + ((Char)0x0a).ToString() + ((Char)0x0d).ToString() + ((Char)0x0a).ToString() }, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
                        // Removes any empty strings still present after the split.
                        driverList = driverList.Where(s => !string.IsNullOrEmpty(s)).ToList<string>();//移除为空行
                        // tmp is a byte cursor into the raw buffer, starting at 14 and moved in
                        // step with the parsed text so that it lands on each record's two status
                        // bytes.
                        for (int tmp = 14, i = 0; i < driverList.Count; i++)
                        {
                            // Within a record, lines are split on a single CR LF.
                            List<string> driverListTmp = driverList[i].Split(new string[] { ((Char)0x0d).ToString() + ((Char)0x0a).ToString() }, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
                            driverListTmp = driverListTmp.Where(s => !string.IsNullOrEmpty(s)).ToList<string>();
                            // Records with fewer than four lines are skipped, but the cursor still
                            // advances by 4 below.
                            if (driverListTmp.Count >= 4)
                            {
                                string sDriverName = driverListTmp[0];
                                string sDriverVersion = driverListTmp[1];
                                string sDriverCode = driverListTmp[2];
                                // The cursor skips the three text lines and their CR LF
                                // terminators. Example: name "A", version "1.0", code "X1" from
                                // 14: 14 + 1 + 2 + 3 + 2 + 2 + 2 = 26.
                                tmp = tmp + sDriverName.Length + 2 + sDriverVersion.Length + 2 + sDriverCode.Length + 2;
                                // The first status byte becomes DriverEnable and the second is
                                // stored raw as DriverState; in the example they are bytes 26 and
                                // 27.
                                byte DriverState2 = arayTmp[tmp];
                                byte DriverState = arayTmp[tmp + 1];
                                // In the example the cursor is now 28, and the step below takes it
                                // to 32 for the next record.
                                tmp = tmp + 2;
                                var tempTmp = new DriverNameAndCode();
                                tempTmp.DriverCode = sDriverCode;
                                tempTmp.DriverName = sDriverName;
                                // DriverEnable is true only when the first status byte is exactly
                                // 0x01.
                                tempTmp.DriverEnable = DriverState2 == 0x01 ? true : false;
                                tempTmp.DriverState = DriverState;
                                tempTmp.DriverVersion = sDriverVersion;
                                // A driver is added only when its name is not yet listed; an
                                // existing entry is not updated by a later reply.
                                if (GateWayCommonTmp.myDriversNameAndCode.Where(p => p.DriverName == sDriverName).Count() <= 0)
                                    GateWayCommonTmp.myDriversNameAndCode.Add(tempTmp);
                            }
                            // This step runs for every record, skipped ones included.
                            tmp = tmp + 4;
                        }
                    }
                    else if (arayTmp[5] == 0x01 && arayTmp[6] == 0x04)
                    {
                        //读取数据
                        if (arayTmp.Length > 13)
                        {
                            // Driver-setup start: needs more than 13 bytes. DriverStupPacketSum is
                            // the 16-bit big-endian value in bytes 11 and 12, and
                            // DriverMaxSendByteOnce byte 13. Example: 0x01 then 0x00 give 256
                            // packets.
                            GateWayCommonTmp.isDriverSetupStar = true;
                            // Later acknowledgements are compared with this sum to decide whether
                            // to send the next packet.
                            GateWayCommonTmp.DriverStupPacketSum = arayTmp[11] * 256 + arayTmp[12];
                            // Stored for the sending side; not used further in this handler.
                            GateWayCommonTmp.DriverMaxSendByteOnce = arayTmp[13];
                        }
                    }
                    else if (arayTmp[5] == 0x01 && arayTmp[6] == 0x05)
                    {
                        //启动、停止、安装、卸载情况
                        if (arayTmp.Length > 17 && arayTmp[11] == 0x73 && arayTmp[12] == 0x75 && arayTmp[13] == 0x63 && arayTmp[14] == 0x63 && arayTmp[15] == 0x65 && arayTmp[16] == 0x73 && arayTmp[17] == 0x73)
                        {
                            // On top of the first byte-sequence match at bytes 11 to 17, a second
                            // fixed sequence at bytes 18 to 23 sets the success-and-restart flag;
                            // the length checks keep these reads inside the buffer.
                            if (arayTmp.Length > 23 && arayTmp[18] == 0x72 && arayTmp[19] == 0x65 && arayTmp[20] == 0x62 && arayTmp[21] == 0x6f && arayTmp[22] == 0x6f && arayTmp[23] == 0x74)
                            {
                                GateWayCommonTmp.isDriverSetupSuccessAndRestart = true;//设备升级将会重启
                            }
                            // Set after the first sequence matched, whether or not the second one
                            // did.
                            GateWayCommonTmp.isDriverSetupSuccess = true;
                            // Reports 100, the end of the progress range that the per-packet
                            // updates below cover from 50.
                            GateWayCommonTmp.OnProcess(100);
                        }
                        else if (arayTmp.Length > 16 && arayTmp[11] == 0x66 && arayTmp[12] == 0x61 && arayTmp[13] == 0x69 && arayTmp[14] == 0x6c && arayTmp[15] == 0x65 && arayTmp[16] == 0x64)
                        {
                            GateWayCommonTmp.isDriverSetupFailed = true;
                        }
                        else if (arayTmp.Length > 16 && arayTmp[11] == 0x72 && arayTmp[12] == 0x65 && arayTmp[13] == 0x62 && arayTmp[14] == 0x6f && arayTmp[15] == 0x6f && arayTmp[16] == 0x74)
                        {
                            // For one specific device_model value this marks a restart in
                            // progress; other models ignore this reply.
                            if(GateWayCommonTmp.objects!=null && GateWayCommonTmp.objects.device_model == "MSMWP-LK.30")
                                GateWayCommonTmp.isDriverRestartOnProcess = true;//设备升级将会重启
                        }
                        // Bytes 11 and 12 are read as a 16-bit packet number on every reply of
                        // this command, including those whose bytes matched the sequences above.
                        GateWayCommonTmp.DriverStupCurrentPackNum = arayTmp[11] * 256 + arayTmp[12];
                        // The next packet is sent only while the acknowledged number is within
                        // DriverStupPacketSum, which the start reply must have set.
                        if (GateWayCommonTmp.DriverStupCurrentPackNum <= GateWayCommonTmp.DriverStupPacketSum)
                        {
                            // Each acknowledgement triggers sending the packet it names, so the
                            // upload proceeds one reply at a time.
                            GateWayCommonTmp.DriverSendPacket(arayTmp[11], arayTmp[12]);
                            // Progress uses integer division from 50 to 100. Example: packet 5 of
                            // 20 gives 50 + 250 / 20 = 62. A sum of 0 makes this division throw
                            // into the outer catch.
                            GateWayCommonTmp.OnProcess(50+ GateWayCommonTmp.DriverStupCurrentPackNum * 50 / GateWayCommonTmp.DriverStupPacketSum);
                        }
                    }
                    else if (arayTmp[5] == 0x01 && arayTmp[6] == 50)
                    {
                        //启动、停止、安装、卸载情况
                        if (arayTmp[11] == 0x73 && arayTmp[12] == 0x75 && arayTmp[13] == 0x63 && arayTmp[14] == 0x63 && arayTmp[15] == 0x65 && arayTmp[16] == 0x73 && arayTmp[17] == 0x73)
                        {
                            // The uninstall result is set true or false by which fixed byte
                            // sequence appears at bytes 11 onwards; with neither, it is left
                            // unchanged.
                            GateWayCommonTmp.isDriverUninstallSuccess = true;
                        }
                        else if (arayTmp[11] == 0x66 && arayTmp[12] == 0x61 && arayTmp[13] == 0x69 && arayTmp[14] == 0x6c && arayTmp[15] == 0x65 && arayTmp[16] == 0x64)
                        {
                            GateWayCommonTmp.isDriverUninstallSuccess = false;
                        }
                    }
                    else if (arayTmp[5] == 0x02 && arayTmp[6] == 0x02)//读取数据
                    {

                        // Backup reply. A message whose bytes 11 to 17 match the fixed sequence
                        // triggers assembling all received packets into the backup file; the
                        // packet handling below still runs for that message.
                        if (arayTmp[11] == 0x73 && arayTmp[12] == 0x75 && arayTmp[13] == 0x63 && arayTmp[14] == 0x63 && arayTmp[15] == 0x65 && arayTmp[16] == 0x73 && arayTmp[17] == 0x73)
                        {
                            // Packets are collected in the shared static
                            // KNXUDPReceive.BackupRecive and assembled here.
                            List<Byte> tmpArray = new List<Byte>();
                            // With no shared packet list, nothing is written and the success flag
                            // is left unchanged.
                            if (KNXUDPReceive.BackupRecive != null)
                            {
                                // Ordering by PackID rebuilds the data in sequence even when
                                // packets arrived out of order.
                                List<KNXUDPReceive.GateBackUPReceive> BackupReciveTmp = KNXUDPReceive.BackupRecive.OrderBy(p => p.PackID).ToList();
                                for (int i = 0; i < BackupReciveTmp.Count; i++)
                                {
                                    tmpArray.AddRange(BackupReciveTmp[i].arayData);
                                }
                                // The file is written only when the assembled byte count equals
                                // BackupMaxLength from the header; a missing or extra packet means
                                // no file and no success flag.
                                if (tmpArray.Count == GateWayCommonTmp.BackupMaxLength)
                                {
                                    //写入文件 
                                    if (File.Exists(GateWayCommonTmp.BackupFilePath))
                                    {
                                        // The old file is deleted first because FileMode.CreateNew
                                        // throws when the file exists.
                                        File.Delete(GateWayCommonTmp.BackupFilePath);
                                    }
                                    // BackupFilePath must already hold the full file path built
                                    // when packet 0 arrived.
                                    FileStream fs = new FileStream(GateWayCommonTmp.BackupFilePath, FileMode.CreateNew);
                                    BinaryWriter bw = new BinaryWriter(fs);
                                    // The whole assembled array is written in one call.
                                    bw.Write(tmpArray.ToArray(), 0, tmpArray.ToArray().Length);
                                    bw.Close();
                                    fs.Close();
                                    // Set only after the file has been written and closed.
                                    GateWayCommonTmp.isBackupGatewaySuccess = true;
                                }
                            }
                        }
                        else if (arayTmp[11] == 0x66 && arayTmp[12] == 0x61 && arayTmp[13] == 0x69 && arayTmp[14] == 0x6c && arayTmp[15] == 0x65 && arayTmp[16] == 0x64)
                        {
                            // A matching failure sequence sets the result false; the packet
                            // handling below still runs.
                            GateWayCommonTmp.isBackupGatewaySuccess = false;
                        }
                        
                        // Every message of this command carries a packet number in bytes 11 and
                        // 12, which is 0 for the header.
                        int iThisPacketNum = arayTmp[11] * 256 + arayTmp[12];
                        // The same big-endian length as in the driver list.
                        int PacketAllLength = arayTmp[7] * 256 * 256 * 256 + arayTmp[8] * 256 * 256 + arayTmp[9] * 256 + arayTmp[10];
                        // The header text is PacketAllLength bytes starting at offset 11, decoded
                        // as ASCII and split on CR LF.
                        byte[] arayDatatTmp = new byte[PacketAllLength];
                        Array.Copy(arayTmp, 11, arayDatatTmp, 0, PacketAllLength);
                        string tmpData = System.Text.Encoding.ASCII.GetString(arayDatatTmp);
                        // Only the header uses these lines; data packets are copied as raw bytes
                        // below.
                        List<string> driverList = tmpData.Split(new string[] { ((Char)0x0d).ToString() + ((Char)0x0a).ToString() }, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
                        driverList = driverList.Where(s => !string.IsNullOrEmpty(s)).ToList<string>();
                        // Packet 0 is the header: it names the backup file and gives the total
                        // length; all other numbers are data packets.
                        if (iThisPacketNum == 0)
                        {
                            // Fewer than three lines leaves the file path and total length unset,
                            // but the backup is still marked started.
                            if (driverList.Count >= 3)
                            {
                                // Path.GetFileName keeps only the final name part of the second
                                // header line, which is then appended to the current
                                // BackupFilePath.
                                string backupName = Path.GetFileName(driverList[1]);
                                // A name made only of spaces and dots is rejected, leaving the
                                // path unchanged.
                                if (backupName != null && backupName.Trim(' ', '.') != "")
                                    GateWayCommonTmp.BackupFilePath = GateWayCommonTmp.BackupFilePath + "\\" + backupName;
                                // The last four payload bytes give the total backup size in
                                // big-endian order.
                                GateWayCommonTmp.BackupMaxLength = arayDatatTmp[PacketAllLength - 1] + arayDatatTmp[PacketAllLength - 2] * 256 + arayDatatTmp[PacketAllLength - 3] * 256 * 256 + arayDatatTmp[PacketAllLength - 4] * 256 * 256 * 256;
                                // Packet count is the size divided by 10240, rounded up below.
                                // Example: 25000 gives 2 with remainder 4520, so 3; 20480 gives
                                // exactly 2.
                                GateWayCommonTmp.BackupPacketSum = Convert.ToInt32(GateWayCommonTmp.BackupMaxLength / 10240);
                                // Any remainder needs one more packet for the tail.
                                if (GateWayCommonTmp.BackupMaxLength % 10240 != 0)
                                {
                                    GateWayCommonTmp.BackupPacketSum++;
                                }
                            }
                            // isBackupStarted is set for every header, whether or not it could be
                            // parsed.
                            GateWayCommonTmp.isBackupStarted = true;
                        }
                        else
                        {
                            // The shared list is locked while it is checked and added to.
                            lock (KNXUDPReceive.BackupRecive)
                            {
                                // A packet number already stored is ignored, so a repeated packet
                                // is not counted twice.
                                if (KNXUDPReceive.BackupRecive.Where(p => p.PackID == iThisPacketNum).Count() <= 0)
                                {
                                    // The buffer must hold PacketAllLength + 11 bytes. Example:
                                    // PacketAllLength 10246 needs at least 10257 bytes.
                                    if (arayTmp.Length >= PacketAllLength - 2 - 4 + 17)
                                    {
                                        KNXUDPReceive.GateBackUPReceive gateInfo = new KNXUDPReceive.GateBackUPReceive();
                                        gateInfo.PackID = iThisPacketNum;
                                        // Each data packet stores PacketAllLength minus 6 bytes.
                                        // Example: 10246 stores 10240 bytes.
                                        gateInfo.arayData = new byte[PacketAllLength - 2 - 4];
                                        // Data begins at offset 17, after the packet number bytes.
                                        Array.Copy(arayTmp, 17, gateInfo.arayData, 0, gateInfo.arayData.Length);
                                        KNXUDPReceive.BackupRecive.Add(gateInfo);
                                    }
                                }
                            }
                        }
                    }
                    else if (arayTmp[5] == 0x02 && arayTmp[6] == 0x04)//读取数据
                    {
                        // Restore start: RestorPacketSum is the 16-bit value in bytes 11 and 12,
                        // RestorMaxSendByteOnce byte 13.
                        GateWayCommonTmp.RestorPacketSum = arayTmp[11] * 256 + arayTmp[12];
                        // Kept for the sending side; not read in this handler.
                        GateWayCommonTmp.RestorMaxSendByteOnce = arayTmp[13];
                        // Set last, after the counters, so they are filled once the flag is seen.
                        GateWayCommonTmp.isRestoreStart = true;
                    }
                    else if (arayTmp[5] == 0x02 && arayTmp[6] == 0x05)
                    {
                        //启动、停止、安装、卸载情况
                        if (arayTmp[11] == 0x73 && arayTmp[12] == 0x75 && arayTmp[13] == 0x63 && arayTmp[14] == 0x63 && arayTmp[15] == 0x65 && arayTmp[16] == 0x73 && arayTmp[17] == 0x73)
                        {
                            // The restore result is set true or false by which fixed byte sequence
                            // follows at bytes 11 onwards; with neither, it is unchanged.
                            GateWayCommonTmp.isRestoreGatewaySuccess = true;
                        }
                        else if (arayTmp[11] == 0x66 && arayTmp[12] == 0x61 && arayTmp[13] == 0x69 && arayTmp[14] == 0x6c && arayTmp[15] == 0x65 && arayTmp[16] == 0x64)
                        {
                            // A failure sequence still reaches the packet-number step below.
                            GateWayCommonTmp.isRestoreGatewaySuccess = false;
                        }
                        // As in driver setup, bytes 11 and 12 are read as the acknowledged packet
                        // number on every reply of this command.
                        GateWayCommonTmp.RestorCurrentPackNum = arayTmp[11] * 256 + arayTmp[12];
                        // The next restore packet is sent only while this number is within
                        // RestorPacketSum.
                        if (GateWayCommonTmp.RestorCurrentPackNum <= GateWayCommonTmp.RestorPacketSum)
                        {
                            // Progress runs from 50 to 100 with integer division. Example: packet
                            // 4 of 10 gives 50 + 200 / 10 = 70. Unlike driver setup, progress is
                            // reported before sending.
                            GateWayCommonTmp.OnProcess(Convert.ToInt32(50 + GateWayCommonTmp.RestorCurrentPackNum * 50 / GateWayCommonTmp.RestorPacketSum));
                            // Each acknowledgement triggers sending the packet it names.
                            GateWayCommonTmp.SendPacketRestore(arayTmp[11], arayTmp[12]);
                        }
                    }
                    // The session buffer is released and the session disposed only after a binary
                    // reply was handled without throwing; an exception skips both.
                    appSession.BytesData=null;
                    // The session is disposed here, after every binary command branch.
                    appSession.Dispose();
                }
                #endregion
                
            }
            catch (Exception ex)
            {
                // Exceptions are only written with Debug.WriteLine, which takes effect only in
                // builds with DEBUG defined; callers get no sign that a reply failed.
                Debug.WriteLine(ex.ToString());
            }
        }
    }
    #endregion
}
