/*
 * Gives a gateway's identifiers a new timestamp when a project is imported, and rewrites every
 * reference to the old identifiers so that links still resolve.
 * ImportLinkGatewayChangeTimeStampNew first removes entries flagged for deletion and marks the
 * rest as new. It then gives each device's sids one shared new 16-character prefix and updates the
 * matching device oids, and restamps scenes, logic and security entries, redirecting references to
 * each as it goes. Last, it swaps old device sids for new ones across home bindings, scenes,
 * logic, security and driver tables, using the old sid kept in UpdateSidTimeStamp.
 * ImportOidListToChangeTimeStamp works per oid instead: it replaces the 8-character segment at
 * positions 6–13 in every matching sid across sids, scenes, group control, home bindings, logic,
 * security and driver tables, then restamps the oid itself.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using CommonUserControl;
using Newtonsoft.Json.Linq;

namespace DeviceCommon
{
    public partial class GateWayCommon : DeviceBasic
    {
        #region 当导入最新的工程时，要改变所有的时间戳sid
        /// <summary>
        /// Mutates the given gateway in place and returns nothing; a null argument does nothing.
        /// The scene, logic and security sids it restamps must be at least 28 characters long,
        /// because each rebuild reads Substring(16, 12).
        /// </summary>
        public static void ImportLinkGatewayChangeTimeStampNew(GateWayCommon GateWayCommonTmp)
        {
            ///需要删除的额sid
            if (GateWayCommonTmp != null)
            {
                // ToList takes a snapshot, so matching entries can be removed from objects inside
                // the foreach without changing the sequence being enumerated. Null entries stay in
                // the list.
                List<sidObject> DeleteSidList = GateWayCommonTmp.SidLists.objects.Where(p => p != null && p.isDeleteSidInfo == true).ToList();
                if (DeleteSidList != null)
                {
                    //删除从回收站收到的删除命令
                    foreach (sidObject Sid in DeleteSidList)
                    {
                        GateWayCommonTmp.SidLists.objects.Remove(Sid);
                    }
                }

                // Scenes are removed by their isDelete flag, using the same snapshot-then-remove
                // pattern as the sid list.
                List<sceneObj> DelScene = GateWayCommonTmp.SceneLists.objects.Where(p => p != null && p.isDelete == true).ToList();
                if (DelScene != null)
                {
                    //删除从回收站收到的删除命令
                    foreach (sceneObj Sid in DelScene)
                    {
                        GateWayCommonTmp.SceneLists.objects.Remove(Sid);
                    }
                }

                List<LogicObject> DelLogic = GateWayCommonTmp.LogicResponse.objects.Where(p => p != null && p.isDeleteLogic == true).ToList();
                if (DelLogic != null)
                {
                    //删除从回收站收到的删除命令
                    foreach (LogicObject Sid in DelLogic)
                    {
                        GateWayCommonTmp.LogicResponse.objects.Remove(Sid);
                    }
                }

                // Security entries use the same isDeleteLogic flag name as logic entries for their
                // deletion mark.
                List<SecurityObject> SecurityDel = GateWayCommonTmp.SecurityLists.objects.Where(p => p != null && p.isDeleteLogic == true).ToList();
                if (SecurityDel != null)
                {
                    //删除从回收站收到的删除命令
                    foreach (SecurityObject Sid in SecurityDel)
                    {
                        GateWayCommonTmp.SecurityLists.objects.Remove(Sid);
                    }
                }

                //重新设置sid
                foreach (sidObject SidInfo in GateWayCommonTmp.SidLists.objects)
                {
                    if (SidInfo != null)
                    {
                        // Clearing from and setting isNewAddSid marks every remaining sid as newly
                        // added. Null entries are skipped here and in the three marking loops
                        // below.
                        SidInfo.from = null;
                        SidInfo.isNewAddSid = true;//表明这个数据是新添加或是新命名添加的
                    }
                }
                //重新设置场景sid
                foreach (sceneObj sceneSid in GateWayCommonTmp.SceneLists.objects)
                {
                    if (sceneSid != null)
                    {
                        sceneSid.isAndNewScene = true;
                    }
                }
                foreach (LogicObject LogicSid in GateWayCommonTmp.LogicResponse.objects)
                {
                    if (LogicSid != null)
                    {
                        LogicSid.isAndNewLogic = true;
                    }
                }
                foreach (SecurityObject LogicSid in GateWayCommonTmp.SecurityLists.objects)
                {
                    if (LogicSid != null)
                    {
                        LogicSid.isAndNewLogic = true;
                    }
                }
                // The device list is copied before the collection is cleared. The same oidObject
                // entries are put back at once and renamed in place below.
                List<oidObject> DevicesList = GateWayCommonTmp.OidLists.objects.ToList();
                GateWayCommonTmp.OidLists.objects.Clear();
                foreach (oidObject Dev in DevicesList) GateWayCommonTmp.OidLists.objects.Add(Dev);
                //第一步，将每一个设备的设备类型下的所有SID解释出来
                foreach (sidObject SidInfo in GateWayCommonTmp.SidLists.objects)
                {
                    // An empty UpdateSidTimeStamp marks a sid as not yet restamped. The next loop
                    // fills it with the old sid, and the final step uses that value to find
                    // references that still hold it.
                    SidInfo.UpdateSidTimeStamp = string.Empty;
                }
                foreach (sidObject SidInfo in GateWayCommonTmp.SidLists.objects)
                {
                    // A new device group starts only from a 28-character sid that no earlier
                    // iteration has restamped. Sids of other lengths that share no oid with such a
                    // sid keep an empty UpdateSidTimeStamp, so the final reference replacement
                    // leaves them out.
                    if (SidInfo != null && SidInfo.sid != null && SidInfo.sid.Length == 28 && string.IsNullOrEmpty(SidInfo.UpdateSidTimeStamp))
                    {
                        SidInfo.UpdateSidTimeStamp = SidInfo.sid;

                        // The current time, as a long, is converted into buf, which the existing
                        // note gives as 8 characters. The rebuilt sid keeps its 28-character
                        // length only when buf has that length.
                        long Date = CommonFunction.ConvertDateTimeLong();
                        string buf = "";
                        CommonFunction.ConvertIntToByteArray(Date, ref buf); //8位
                        string ThisDeviceOid = SidInfo.oid;
                        //可能会修改sid值
                        string buf2 = SidInfo.sid.Substring(0, 6) + buf + SidInfo.sid.Substring(14, 2); //从16个变为前14个是设备标识后面才是4位的时间
                        SidInfo.sid = buf2 + SidInfo.sid.Substring(16, 12);
                        // Every other sid with the same oid field gets the same buf2 plus its own
                        // last 12 characters, so all sids of one device share one new prefix.
                        // Their UpdateSidTimeStamp is now set, so the outer loop skips them later
                        // instead of stamping them a second time.
                        foreach (sidObject SidInfoTmp in GateWayCommonTmp.SidLists.objects)
                        {
                            // Matching uses each sidObject's oid field, which this method never
                            // changes, so later iterations still group sids by the original device
                            // oid.
                            if (SidInfoTmp != null && SidInfoTmp != SidInfo && SidInfoTmp.oid == ThisDeviceOid)
                            {
                                SidInfoTmp.UpdateSidTimeStamp = SidInfoTmp.sid;
                                SidInfoTmp.sid = buf2 + SidInfoTmp.sid.Substring(16, 12);
                            }
                        }
                        //同步更改所有的oid
                        foreach (oidObject Devs in DevicesList)
                        {
                            if (Devs != null && Devs.oid == ThisDeviceOid)
                            {
                                // Each device whose oid equals that oid field takes buf2 as its
                                // new oid. After this step, the device oid is the same as the
                                // 16-character prefix of its sids.
                                Devs.oid = buf2;
                            }
                        }
                    }
                }

                //第二步，更新所有场景文件中的所有涉及的sid
                foreach (sceneObj Scene in GateWayCommonTmp.SceneLists.objects)
                {
                    // Each scene gets its own new timestamp with the same layout as in step one,
                    // and from is cleared as it was for sids.
                    Scene.from = null;
                    //先更改场景中指令的sid
                    string BakNew = Scene.sid.Substring(6, 8);
                    long SceneDate = CommonFunction.ConvertDateTimeLong();
                    string SceneBuf = "";
                    CommonFunction.ConvertIntToByteArray(SceneDate, ref SceneBuf); //8位
                    // The old sid is kept before the rewrite because every lookup below matches
                    // references against it.
                    string ThisSceneOldSid = Scene.sid;
                    //可能会修改sid值
                    string SceneBuf2 = Scene.sid.Substring(0, 6) + SceneBuf + Scene.sid.Substring(14, 2); //从16个变为前14个是设备标识后面才是4位的时间
                    // Positions 0–5, 14–15 and 16–27 of the old scene sid are kept, and 6–13 are
                    // replaced by SceneBuf.
                    Scene.sid = SceneBuf2 + Scene.sid.Substring(16, 12);


                    // Only the first bus driver entry with spk local.scene and the old scene sid
                    // is changed. The Count check guarantees FirstOrDefault returns an entry
                    // before its sid is set. A second matching entry keeps the old sid.
                    if (GateWayCommonTmp.myAddDeviceDBToGWDriverBus.objects.Where(p => p != null && string.Equals(p.spk, "local.scene") && string.Equals(p.sid, ThisSceneOldSid)).Count() > 0)
                    {
                        AddDeviceDBBUSObjects objTmp = GateWayCommonTmp.myAddDeviceDBToGWDriverBus.objects.Where(p => p != null && string.Equals(p.spk, "local.scene") && string.Equals(p.sid, ThisSceneOldSid)).FirstOrDefault();
                        objTmp.sid = Scene.sid;//  备机的情景控制设备修改
                    }
                    // The KNX driver table follows the same rule: only its first matching
                    // local.scene entry is updated.
                    if (GateWayCommonTmp.myAddDeviceDBToGWDriverKnx.objects.Where(p => p != null && string.Equals(p.spk, "local.scene") && string.Equals(p.sid, ThisSceneOldSid)).Count() > 0)
                    {
                        AddDeviceDBKNXObjects objTmp = GateWayCommonTmp.myAddDeviceDBToGWDriverKnx.objects.Where(p => p != null && string.Equals(p.spk, "local.scene") && string.Equals(p.sid, ThisSceneOldSid)).FirstOrDefault();
                        objTmp.sid = Scene.sid;
                    }

                    // Scene functions that call the old scene sid are redirected to the new sid.
                    // This covers every scene, including the one just restamped.
                    foreach (sceneObj LogicTmp in GateWayCommonTmp.SceneLists.objects)
                    {
                        if (LogicTmp != null)
                        {
                            foreach (SceneFuncObj FuncTmp in LogicTmp.functions)
                            {
                                if (FuncTmp != null && FuncTmp.sid == ThisSceneOldSid)
                                {
                                    FuncTmp.sid = Scene.sid;
                                }
                            }
                        }
                    }

                    // Logic inputs and outputs can refer to scenes, so they are updated here.
                    // Logic sids themselves are restamped only in step three.
                    foreach (LogicObject LogicTmp in GateWayCommonTmp.LogicResponse.objects)
                    {
                        if (LogicTmp != null)
                        {
                            foreach (LogicOutput output in LogicTmp.output)
                            {
                                if (output != null && output.sid == ThisSceneOldSid)
                                {
                                    output.sid = Scene.sid;
                                }
                            }
                            foreach (LogicInput input in LogicTmp.input)
                            {
                                if (input != null && input.sid == ThisSceneOldSid)
                                {
                                    input.sid = Scene.sid;
                                }
                            }
                        }
                    }
                    // This table and the three Modbus tables below are optional; each is skipped
                    // when it or its objects list is null.
                    if (GateWayCommonTmp.myAlteVoSceneDriver != null && GateWayCommonTmp.myAlteVoSceneDriver.objects != null)
                    {
                        foreach (AlteVoSceneDriverObjects AlteVoTmp in GateWayCommonTmp.myAlteVoSceneDriver.objects)
                        {
                            // AlteVo entries are matched through their src object, and an entry
                            // whose src is null is skipped.
                            if (AlteVoTmp.src != null && AlteVoTmp.src.sid == ThisSceneOldSid)
                            {
                                AlteVoTmp.src.sid = Scene.sid;
                            }
                        }
                    }
                    if (GateWayCommonTmp.mySiemensModbusTrancefer != null && GateWayCommonTmp.mySiemensModbusTrancefer.objects != null)
                    {
                        foreach (SimensModbusDriverObject tmp in GateWayCommonTmp.mySiemensModbusTrancefer.objects)
                        {
                            if (tmp != null && tmp.sid == ThisSceneOldSid)
                            {
                                tmp.sid = Scene.sid;
                            }
                        }
                    }
                    if (GateWayCommonTmp.myModbusStandarServer != null && GateWayCommonTmp.myModbusStandarServer.objects != null)
                    {
                        foreach (SimensModbusDriverObject tmp in GateWayCommonTmp.myModbusStandarServer.objects)
                        {
                            if (tmp != null && tmp.sid == ThisSceneOldSid)
                            {
                                tmp.sid = Scene.sid;
                            }
                        }
                    }
                    if (GateWayCommonTmp.myModbusServerHikvision != null && GateWayCommonTmp.myModbusServerHikvision.objects != null)
                    {
                        foreach (SimensModbusDriverObject tmp in GateWayCommonTmp.myModbusServerHikvision.objects)
                        {
                            if (tmp != null && tmp.sid == ThisSceneOldSid)
                            {
                                tmp.sid = Scene.sid;
                            }
                        }
                    }
                }
                //第三步，替换逻辑中的sid
                foreach (LogicObject Logic in GateWayCommonTmp.LogicResponse.objects)
                {
                    // Step three restamps each logic entry the same way. It redirects references
                    // only inside logic inputs and outputs; scenes and driver tables are not
                    // searched for logic sids.
                    string BakNew = Logic.sid.Substring(6, 8);
                    long SceneDate = CommonFunction.ConvertDateTimeLong();
                    string SceneBuf = "";
                    CommonFunction.ConvertIntToByteArray(SceneDate, ref SceneBuf); //8位
                    string ThisSceneOldSid = Logic.sid;
                    //可能会修改sid值
                    string SceneBuf2 = Logic.sid.Substring(0, 6) + SceneBuf + Logic.sid.Substring(14, 2); //从16个变为前14个是设备标识后面才是4位的时间
                    Logic.sid = SceneBuf2 + Logic.sid.Substring(16, 12);
                    // References are searched across all logic entries. A logic that refers to
                    // another keeps its link once both are restamped, whichever of the two is
                    // processed first.
                    foreach (LogicObject LogicTmp in GateWayCommonTmp.LogicResponse.objects)
                    {
                        if (LogicTmp != null)
                        {
                            foreach (LogicOutput output in LogicTmp.output)
                            {
                                if (output != null && output.sid == ThisSceneOldSid)
                                {
                                    output.sid = Logic.sid;
                                }
                            }
                            foreach (LogicInput input in LogicTmp.input)
                            {
                                if (input != null && input.sid == ThisSceneOldSid)
                                {
                                    input.sid = Logic.sid;
                                }
                            }
                        }
                    }
                }
                //第四步，替换安防中的sid
                foreach (SecurityObject Security in GateWayCommonTmp.SecurityLists.objects)
                {
                    // Step four does the same for security entries and redirects references only
                    // within the security list.
                    if (Security != null)
                    {
                        string BakNew = Security.sid.Substring(6, 8);
                        long SceneDate = CommonFunction.ConvertDateTimeLong();
                        string SceneBuf = "";
                        CommonFunction.ConvertIntToByteArray(SceneDate, ref SceneBuf); //8位
                        string ThisSceneOldSid = Security.sid;
                        //可能会修改sid值
                        string SceneBuf2 = Security.sid.Substring(0, 6) + SceneBuf + Security.sid.Substring(14, 2); //从16个变为前14个是设备标识后面才是4位的时间
                        Security.sid = SceneBuf2 + Security.sid.Substring(16, 12);
                        foreach (SecurityObject LogicTmp in GateWayCommonTmp.SecurityLists.objects)
                        {
                            foreach (LogicOutput output in LogicTmp.output)
                            {
                                if (output.sid == ThisSceneOldSid)
                                {
                                    output.sid = Security.sid;
                                }
                            }
                            foreach (LogicInput input in LogicTmp.input)
                            {
                                if (input.sid == ThisSceneOldSid)
                                {
                                    input.sid = Security.sid;
                                }
                            }
                        }
                    }
                }
                //最后一步，替换所有设备中的sid
                foreach (sidObject SidInfo in GateWayCommonTmp.SidLists.objects)
                {
                    // The final step runs once for each sid restamped in step one and replaces
                    // every reference equal to its old value with the new sid. Scene, logic and
                    // security sids were handled in steps two to four; only device sids are
                    // swapped here.
                    if (SidInfo != null && !string.IsNullOrEmpty(SidInfo.UpdateSidTimeStamp))
                    {
                        // Each block below checks its container for null first, so a gateway
                        // without that table just skips it.
                        if (GateWayCommonTmp.myHomeBindList != null)
                        {
                            foreach (HomeBind Home in GateWayCommonTmp.myHomeBindList.objects)
                            {
                                if (Home != null)
                                {
                                    foreach (SidS Func in Home.functions)
                                    {
                                        if (Func != null && string.Equals(Func.sid, SidInfo.UpdateSidTimeStamp))
                                        {
                                            Func.sid = SidInfo.sid;
                                        }
                                    }
                                }
                            }
                        }

                        if (GateWayCommonTmp.SceneLists != null && GateWayCommonTmp.SceneLists.objects != null)
                        {
                            foreach (sceneObj Scene in GateWayCommonTmp.SceneLists.objects)
                            {
                                if (Scene != null)
                                {
                                    foreach (SceneFuncObj Func in Scene.functions)
                                    {
                                        if (Func != null && string.Equals(Func.sid, SidInfo.UpdateSidTimeStamp))
                                        {
                                            Func.sid = SidInfo.sid;
                                        }
                                    }
                                }
                            }
                        }

                        if (GateWayCommonTmp.LogicResponse != null && GateWayCommonTmp.LogicResponse.objects != null)
                        {
                            foreach (LogicObject Logic in GateWayCommonTmp.LogicResponse.objects)
                            {
                                if (Logic != null)
                                {
                                    foreach (LogicInput Func in Logic.input)
                                    {
                                        if (Func != null && string.Equals(Func.sid, SidInfo.UpdateSidTimeStamp))
                                        {
                                            Func.sid = SidInfo.sid;
                                        }
                                    }
                                    foreach (LogicOutput Func in Logic.output)
                                    {
                                        if (Func != null && string.Equals(Func.sid, SidInfo.UpdateSidTimeStamp))
                                        {
                                            Func.sid = SidInfo.sid;
                                        }
                                    }
                                }
                            }
                        }
                        if (GateWayCommonTmp.SecurityLists != null && GateWayCommonTmp.SecurityLists.objects != null)
                        {
                            foreach (SecurityObject Security in GateWayCommonTmp.SecurityLists.objects)
                            {
                                if (Security != null)
                                {
                                    foreach (LogicInput Func in Security.input)
                                    {
                                        if (Func != null && string.Equals(Func.sid, SidInfo.UpdateSidTimeStamp))
                                        {
                                            Func.sid = SidInfo.sid;
                                        }
                                    }
                                    foreach (LogicOutput Func in Security.output)
                                    {
                                        if (Func != null && string.Equals(Func.sid, SidInfo.UpdateSidTimeStamp))
                                        {
                                            Func.sid = SidInfo.sid;
                                        }
                                    }
                                }
                            }
                        }
                        //更换备机的情景场景sid
                        if (GateWayCommonTmp.myAddDeviceDBToGWDriverBus != null && GateWayCommonTmp.myAddDeviceDBToGWDriverBus.objects != null)
                        {
                            // Unlike step two, bus and KNX entries are matched here on any spk,
                            // and every match is updated, not only the first.
                            foreach (AddDeviceDBBUSObjects tmp in GateWayCommonTmp.myAddDeviceDBToGWDriverBus.objects)
                            {
                                if (tmp != null && string.Equals(tmp.sid, SidInfo.UpdateSidTimeStamp))
                                {
                                    tmp.sid = SidInfo.sid;
                                }
                            }
                        }
                        if (GateWayCommonTmp.myAddDeviceDBToGWDriverKnx != null && GateWayCommonTmp.myAddDeviceDBToGWDriverKnx.objects != null)
                        {
                            foreach (AddDeviceDBKNXObjects tmp in GateWayCommonTmp.myAddDeviceDBToGWDriverKnx.objects)
                            {
                                if (tmp != null && string.Equals(tmp.sid, SidInfo.UpdateSidTimeStamp))
                                {
                                    tmp.sid = SidInfo.sid;
                                }
                            }
                        }
                        // Channel entries with a null or blank sid are skipped before the
                        // comparison.
                        if (GateWayCommonTmp.myCommonDriverConfig != null)
                        {
                            foreach (AKCurtainMotor tmp in GateWayCommonTmp.myCommonDriverConfig)
                            {
                                if (tmp.objects != null)
                                {
                                    foreach (DriverChannelInfoDefine dev in tmp.objects.device)
                                    {
                                        if (dev != null && dev.sid != null && dev.sid.Trim() != "" && string.Equals(dev.sid, SidInfo.UpdateSidTimeStamp))
                                        {
                                            dev.sid = SidInfo.sid;
                                        }
                                    }
                                }
                            }
                        }
                        if (GateWayCommonTmp.mySiemensModbusTrancefer != null && GateWayCommonTmp.mySiemensModbusTrancefer.objects != null)
                        {
                            foreach (SimensModbusDriverObject tmp in GateWayCommonTmp.mySiemensModbusTrancefer.objects)
                            {
                                if (tmp != null && tmp.sid == SidInfo.UpdateSidTimeStamp)
                                {
                                    tmp.sid = SidInfo.sid;
                                }
                            }
                        }
                        // The common Modbus driver and the standard Modbus client tables appear
                        // only in this step; step two does not search them for scene sids.
                        if (GateWayCommonTmp.myModbusCommonDriver != null && GateWayCommonTmp.myModbusCommonDriver.objects != null)
                        {
                            foreach (ModbusCommonObjectsInfo tmp in GateWayCommonTmp.myModbusCommonDriver.objects)
                            {
                                if (tmp != null && tmp.sid == SidInfo.UpdateSidTimeStamp)
                                {
                                    tmp.sid = SidInfo.sid;
                                }
                            }
                        }
                        if (GateWayCommonTmp.myModbusStandarServer != null && GateWayCommonTmp.myModbusStandarServer.objects != null)
                        {
                            foreach (SimensModbusDriverObject tmp in GateWayCommonTmp.myModbusStandarServer.objects)
                            {
                                if (tmp != null && tmp.sid == SidInfo.UpdateSidTimeStamp)
                                {
                                    tmp.sid = SidInfo.sid;
                                }
                            }
                        }
                        if (GateWayCommonTmp.myModbusServerHikvision != null && GateWayCommonTmp.myModbusServerHikvision.objects != null)
                        {
                            foreach (SimensModbusDriverObject tmp in GateWayCommonTmp.myModbusServerHikvision.objects)
                            {
                                if (tmp != null && tmp.sid == SidInfo.UpdateSidTimeStamp)
                                {
                                    tmp.sid = SidInfo.sid;
                                }
                            }
                        }
                        if (GateWayCommonTmp.myModbusStandarClient != null && GateWayCommonTmp.myModbusStandarClient.objects != null)
                        {
                            foreach (ModbusCommonObjectsInfo tmp in GateWayCommonTmp.myModbusStandarClient.objects)
                            {
                                if (tmp != null && tmp.sid == SidInfo.UpdateSidTimeStamp)
                                {
                                    tmp.sid = SidInfo.sid;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Restamps one oid per iteration. It reads the segment at positions 6–13 of each entry in
        /// tmpOidLists, builds a new timestamp buf, and substitutes buf in every item whose sid has
        /// that segment at 6–13. Each oid must be at least 14 characters long, and every gateway
        /// collection read here must be non-null, since none is checked.
        /// </summary>
        private static void ImportOidListToChangeTimeStamp(GateWayCommon GateWayCommonTmp, oidLists tmpOidLists)
        {
            for (int i = 0; i < tmpOidLists.objects.Count; i++)
            {
                // The segment is read before the oid is rewritten at the end of the iteration, so
                // all matching below uses the old value.
                string sThisOidTimeStamp = tmpOidLists.objects[i].oid.Substring(6, 8);
                //修改网关的设备标识
                long Date = CommonFunction.ConvertDateTimeLong();
                string buf = "";
                CommonFunction.ConvertIntToByteArray(Date, ref buf); //8位
                // Matching checks positions 6–13, but string.Replace then substitutes every
                // occurrence of the segment anywhere in the sid. Example: old segment TTTTTTTT in
                // PPPPPPTTTTTTTTSS gives PPPPPP + buf + SS.
                List<sidObject> TmpSidInfo = GateWayCommonTmp.SidLists.objects.Where(P => P != null && P.sid.Length >= 14 && (P.sid.Substring(6, 8) == sThisOidTimeStamp)).ToList();
                if (TmpSidInfo != null)
                {
                    for (int j = 0; j < TmpSidInfo.Count; j++)
                    {
                        TmpSidInfo[j].sid = TmpSidInfo[j].sid.Replace(sThisOidTimeStamp, buf);
                    }
                }
                //将所有涉及的键值全部修改
                List<SceneFuncObj> SceneElements = new List<SceneFuncObj>();
                // Matches from all scenes are gathered first and rewritten afterwards. Each
                // collection below uses the same collect-then-replace pattern.
                foreach (sceneObj Scene in GateWayCommonTmp.SceneLists.objects)
                {
                    List<SceneFuncObj> SceneElementsTmp = Scene.functions.Where(P => P != null && P.sid.Length >= 14 && (P.sid.Substring(6, 8) == sThisOidTimeStamp)).ToList();
                    if (SceneElementsTmp != null)
                    {
                        SceneElements.AddRange(SceneElementsTmp);
                    }
                }
                for (int j = 0; j < SceneElements.Count; j++)
                {
                    SceneElements[j].sid = SceneElements[j].sid.Replace(sThisOidTimeStamp, buf);
                }

                List<GroupControlSidsStruct> GroupItemElements = new List<GroupControlSidsStruct>();
                // Group control sids are handled only by this method;
                // ImportLinkGatewayChangeTimeStampNew does not touch myGroupControl.
                foreach (GroupControlObjectStructWhitFlag GroupItem in GateWayCommonTmp.myGroupControl.objects)
                {
                    List<GroupControlSidsStruct> GroupItemElementsTmp = GroupItem.sids.Where(P => P != null && P.sid.Length >= 14 && (P.sid.Substring(6, 8) == sThisOidTimeStamp)).ToList();
                    if (GroupItemElementsTmp != null)
                    {
                        GroupItemElements.AddRange(GroupItemElementsTmp);
                    }
                }
                //更换分组中的时间戳sid
                for (int j = 0; j < GroupItemElements.Count; j++)
                {
                    GroupItemElements[j].sid = GroupItemElements[j].sid.Replace(sThisOidTimeStamp, buf);
                }

                List<SidS> HomeElements = new List<SidS>();
                foreach (HomeBind Home in GateWayCommonTmp.myHomeBindList.objects)
                {
                    List<SidS> HomeElementsTmp = Home.functions.Where(P => P != null && P.sid.Length >= 14 && (P.sid.Substring(6, 8) == sThisOidTimeStamp)).ToList();
                    if (HomeElementsTmp != null)
                    {
                        HomeElements.AddRange(HomeElementsTmp);
                    }
                }
                for (int j = 0; j < HomeElements.Count; j++)
                {
                    HomeElements[j].sid = HomeElements[j].sid.Replace(sThisOidTimeStamp, buf);
                }

                List<LogicInput> LogicListinput = new List<LogicInput>();
                foreach (LogicObject Res in GateWayCommonTmp.LogicResponse.objects)
                {
                    List<LogicInput> LogicListTmp = Res.input.Where(p => (p != null && p.sid.Length >= 14 && p.sid.Substring(6, 8) == sThisOidTimeStamp)).ToList();
                    if (LogicListTmp != null && LogicListTmp.Count > 0)
                    {
                        LogicListinput.AddRange(LogicListTmp);
                    }
                }
                for (int j = 0; j < LogicListinput.Count; j++)
                {
                    LogicListinput[j].sid = LogicListinput[j].sid.Replace(sThisOidTimeStamp, buf);
                }
                // LogicListinput is replaced with a new list before the security pass, so each
                // pass rewrites only its own matches. LogicListoutput is reset the same way below.
                LogicListinput = new List<LogicInput>();
                foreach (SecurityObject Res in GateWayCommonTmp.SecurityLists.objects)
                {
                    List<LogicInput> LogicListTmp = Res.input.Where(p => (p != null && p.sid.Length >= 14 && p.sid.Substring(6, 8) == sThisOidTimeStamp)).ToList();
                    if (LogicListTmp != null)
                    {
                        LogicListinput.AddRange(LogicListTmp);
                    }
                }
                for (int j = 0; j < LogicListinput.Count; j++)
                {
                    LogicListinput[j].sid = LogicListinput[j].sid.Replace(sThisOidTimeStamp, buf);
                }
                List<LogicOutput> LogicListoutput = new List<LogicOutput>();
                foreach (LogicObject Res in GateWayCommonTmp.LogicResponse.objects)
                {
                    List<LogicOutput> LogicListTmp = Res.output.Where(p => (p != null && p.sid.Length >= 14 && p.sid.Substring(6, 8) == sThisOidTimeStamp)).ToList();
                    if (LogicListTmp != null)
                    {
                        LogicListoutput.AddRange(LogicListTmp);
                    }
                }
                for (int j = 0; j < LogicListoutput.Count; j++)
                {
                    LogicListoutput[j].sid = LogicListoutput[j].sid.Replace(sThisOidTimeStamp, buf);
                }
                LogicListoutput = new List<LogicOutput>();
                foreach (LogicObject Res in GateWayCommonTmp.SecurityLists.objects)
                {
                    List<LogicOutput> LogicListTmp = Res.output.Where(p => (p != null && p.sid.Length >= 14 && p.sid.Substring(6, 8) == sThisOidTimeStamp)).ToList();
                    if (LogicListTmp != null)
                    {
                        LogicListoutput.AddRange(LogicListTmp);
                    }
                }
                for (int j = 0; j < LogicListoutput.Count; j++)
                {
                    LogicListoutput[j].sid = LogicListoutput[j].sid.Replace(sThisOidTimeStamp, buf);
                }

                //更换备机的情景场景sid
                List<AddDeviceDBBUSObjects> AddDeviceDBBUS = new List<AddDeviceDBBUSObjects>();
                // Unlike the scene step of the other method, the bus and KNX tables are matched
                // here on any spk, with no local.scene filter.
                List<AddDeviceDBBUSObjects> AddDeviceDBBUSTmp = GateWayCommonTmp.myAddDeviceDBToGWDriverBus.objects.Where(p => (p != null && p.sid.Length >= 14 && p.sid.Substring(6, 8) == sThisOidTimeStamp)).ToList();
                if (AddDeviceDBBUSTmp != null)
                {
                    AddDeviceDBBUS.AddRange(AddDeviceDBBUSTmp);
                }
                for (int j = 0; j < AddDeviceDBBUS.Count; j++)
                {
                    AddDeviceDBBUS[j].sid = AddDeviceDBBUS[j].sid.Replace(sThisOidTimeStamp, buf);
                }

                List<AddDeviceDBKNXObjects> AddDeviceDBKNX = new List<AddDeviceDBKNXObjects>();
                List<AddDeviceDBKNXObjects> AddDeviceDBKNXTmp = GateWayCommonTmp.myAddDeviceDBToGWDriverKnx.objects.Where(p => (p != null && p.sid.Length >= 14 && p.sid.Substring(6, 8) == sThisOidTimeStamp)).ToList();
                if (AddDeviceDBKNXTmp != null)
                {
                    AddDeviceDBKNX.AddRange(AddDeviceDBKNXTmp);
                }
                for (int j = 0; j < AddDeviceDBKNX.Count; j++)
                {
                    AddDeviceDBKNX[j].sid = AddDeviceDBKNX[j].sid.Replace(sThisOidTimeStamp, buf);
                }
                //更换通用输入输出设备的sid 
                List<DriverChannelInfoDefine> DriverInfo = new List<DriverChannelInfoDefine>();
                // A channel entry must have a non-blank sid of at least 14 characters before its
                // positions 6–13 are compared.
                foreach (AKCurtainMotor tmp in GateWayCommonTmp.myCommonDriverConfig)
                {
                    if (tmp.objects != null)
                    {
                        foreach (DriverChannelInfoDefine dev in tmp.objects.device)
                        {
                            if (dev.sid != null && dev.sid.Trim() != "" && dev.sid.Length >= 14 && string.Equals(dev.sid.Substring(6, 8), sThisOidTimeStamp))
                            {
                                DriverInfo.Add(dev);
                            }
                        }
                    }
                }
                for (int j = 0; j < DriverInfo.Count; j++)
                {
                    DriverInfo[j].sid = DriverInfo[j].sid.Replace(sThisOidTimeStamp, buf);
                }
                // The oid itself is restamped only when it is exactly 16 characters long: PPPPPP +
                // old segment + SS becomes PPPPPP + buf + SS.
                if (tmpOidLists.objects[i].oid.Length == 16)
                    tmpOidLists.objects[i].oid = tmpOidLists.objects[i].oid.Substring(0, 6) + buf + tmpOidLists.objects[i].oid.Substring(14, 2); //从16个变为前14个是设备标识后面才是4位的时间
                // Called once per oid entry with the gateway and a new Random value from 1 up to
                // BackupMaxSendByteOnce − 1, since Random.Next excludes its upper bound.
                CommonFunction.TimeBetwnNext(new Random().Next(1, BackupMaxSendByteOnce), GateWayCommonTmp);
            }
        }
    }
}
