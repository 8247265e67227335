/*
 * Prepares a gateway's configuration to be imported onto a linked gateway by removing entries
 * flagged for deletion and giving the rest fresh identifiers. Flagged sids, scenes, groups, logic
 * and security entries are removed first, then every remaining entry is marked as newly added so
 * it is sent again as an addition. An oid list is built from oids with four-part addresses, plus
 * one oid per 16-character prefix of each 28-character sid, and is handed to
 * ImportOidListToChangeTimeStamp. Finally scene, group, logic and security sids each get a new
 * time segment, and each rename is copied into every scene function, input, output and driver
 * entry that still holds the old sid.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DeviceCommon
{
    public partial class GateWayCommon : DeviceBasic
    {
        /// <summary>
        /// 標示連線閘道器所需更新的新增物件
        /// </summary>
        /// <param name="GateWayCommonTmp"></param>
        public static void ImportLinkGatewayChangeTimeStamp(GateWayCommon GateWayCommonTmp)
        {
            // A null gateway is ignored and nothing is changed.
            if (GateWayCommonTmp != null)
            {
                // The matching entries are copied out with ToList before any removal. Removing
                // from the list while the Where query is still reading it would throw, so the same
                // pattern is used for all five lists.
                List<sidObject> _delSidObject = GateWayCommonTmp.SidLists.objects.Where(p => p.isDeleteSidInfo).ToList();
                // When nothing is flagged, ToList gives an empty list and the loop removes
                // nothing.
                if (_delSidObject != null)
                {
                    foreach (sidObject temp in _delSidObject)
                    {
                        GateWayCommonTmp.SidLists.objects.Remove(temp);
                    }
                }
                //SceneLists
                List<sceneObj> _sceneLists = GateWayCommonTmp.SceneLists.objects.Where(p => p.isDelete).ToList();
                if (_sceneLists != null)
                {
                    foreach (sceneObj temp in _sceneLists)
                    {
                        GateWayCommonTmp.SceneLists.objects.Remove(temp);
                    }
                }
                //群組
                List<GroupControlObjectStructWhitFlag> _GroupControlStruct = GateWayCommonTmp.myGroupControl.objects.Where(p => p.isDelete).ToList();
                if (_GroupControlStruct != null)
                {
                    foreach (GroupControlObjectStructWhitFlag temp in _GroupControlStruct)
                    {
                        GateWayCommonTmp.myGroupControl.objects.Remove(temp);
                    }
                }

                //LogicResponse
                List<LogicObject> _Logic = GateWayCommonTmp.LogicResponse.objects.Where(p => p.isDeleteLogic).ToList();
                if (_Logic != null)
                {
                    foreach (LogicObject temp in _Logic)
                    {
                        GateWayCommonTmp.LogicResponse.objects.Remove(temp);
                    }
                }
                //SecurityLists
                List<SecurityObject> _delSecurityObject = GateWayCommonTmp.SecurityLists.objects.Where(p => p.isDeleteLogic).ToList();
                if (_delSecurityObject != null)
                {
                    foreach (SecurityObject temp in _delSecurityObject)
                    {
                        GateWayCommonTmp.SecurityLists.objects.Remove(temp);
                    }
                }

                //SidLists
                foreach (sidObject temp in GateWayCommonTmp.SidLists.objects)
                {
                    // This runs only after the removals above, so only surviving entries are
                    // marked as new. The from link is cleared on each one.
                    temp.from = null;
                    temp.isNewAddSid = true;
                }
                //SceneLists
                foreach (sceneObj temp in GateWayCommonTmp.SceneLists.objects)
                    temp.isAndNewScene = true;
                //Group
                foreach (GroupControlObjectStructWhitFlag temp in GateWayCommonTmp.myGroupControl.objects)
                    temp.isNewAdd = true;
                //Logic
                foreach (LogicObject temp in GateWayCommonTmp.LogicResponse.objects)
                    temp.isAndNewLogic = true;
                //Security
                foreach (SecurityObject temp in GateWayCommonTmp.SecurityLists.objects)
                    temp.isAndNewLogic = true;

                #region 建立oid為4碼專用
                // Starts the oid list passed on below. It includes only oids whose addresses array
                // has exactly four entries; null addresses or any other length are left out.
                oidLists _temp = new oidLists();
                foreach (oidObject temp in GateWayCommonTmp.OidLists.objects)
                    if (temp.addresses != null && temp.addresses.Length == 4) _temp.objects.Add(temp);
               
                //20190827 因為網關要顯示燈光模組盒子的設備，需建立燈光模組盒子的空間
                for (int iTmp = 0; iTmp < GateWayCommonTmp.SidLists.objects.Count; iTmp++)
                {
                    // Only sids exactly 28 characters long add an oid here, taken from their first
                    // 16 characters. Sids of any other length contribute nothing.
                    if (GateWayCommonTmp.SidLists.objects[iTmp].sid.Length == 28)
                    {
                        string sOidTmp = GateWayCommonTmp.SidLists.objects[iTmp].sid.Substring(0, 16);
                        // The lookup runs against the list being built. Several sids sharing a
                        // prefix, or a prefix already added from the four-address oids, therefore
                        // produce a single entry.
                        oidObject buf = _temp.objects.Where(P => P.oid == sOidTmp).ToList().FirstOrDefault();
                        if(buf == null)
                        {
                            // The new oidObject has only its oid set; all other fields keep their
                            // defaults.
                            buf = new oidObject();
                            buf.oid = sOidTmp;
                            _temp.objects.Add(buf);
                        }                        
                    }
                }
                // The oid list is handed on before any scene, group, logic or security sid below
                // is renamed.
                ImportOidListToChangeTimeStamp(GateWayCommonTmp, _temp);
                #endregion


                #region 修改群組及新增情境的裝置識別碼
                // Each scene keeps its sid apart from characters 6 to 13, which are replaced by a
                // new time string. Every scene sid must be at least 14 characters long, or
                // Substring throws ArgumentOutOfRangeException. Example: for "0123456789ABCDEFGH",
                // Substring(6, 8) is "6789ABCD", and that text is swapped for the string built
                // from the current time.
                foreach (sceneObj temp in GateWayCommonTmp.SceneLists.objects)
                {
                    // The from link is cleared here, as it was for sids.
                    temp.from = null;
                    string _sceneTime = temp.sid.Substring(6, 8);
                    long _time = CommonFunction.ConvertDateTimeLong();
                    string _time2 = "";

                    // The time string comes back through the ref parameter, which starts out
                    // empty.
                    CommonFunction.ConvertIntToByteArray(_time, ref _time2);
                    // The old sid is kept so references that still hold it can be found after the
                    // rename.
                    string strTmp = temp.sid;
                    temp.sid = temp.sid.Replace(_sceneTime, _time2);
                    // Only the first bus driver entry of type local.scene with the old sid is
                    // updated, and the same holds for the KNX list below.
                    if (GateWayCommonTmp.myAddDeviceDBToGWDriverBus.objects.Where(p => p.spk == "local.scene" && p.sid == strTmp).Count() > 0)
                    {
                        AddDeviceDBBUSObjects sceneTmp = GateWayCommonTmp.myAddDeviceDBToGWDriverBus.objects.Where(p => p.spk == "local.scene" && p.sid == strTmp).FirstOrDefault();
                        sceneTmp.sid = temp.sid;
                    }
                    if (GateWayCommonTmp.myAddDeviceDBToGWDriverKnx.objects.Where(p => p.spk == "local.scene" && p.sid == strTmp).Count() > 0)
                    {
                        AddDeviceDBKNXObjects sceneTmp = GateWayCommonTmp.myAddDeviceDBToGWDriverKnx.objects.Where(p => p.spk == "local.scene" && p.sid == strTmp).FirstOrDefault();
                        sceneTmp.sid = temp.sid;
                    }
                    // All scenes' functions are searched, including the renamed scene's own. A
                    // scene that calls another scene therefore follows the rename, whichever of
                    // the two is processed first.
                    foreach (sceneObj sceneTmp in GateWayCommonTmp.SceneLists.objects)
                    {
                        foreach (SceneFuncObj funcTmp in sceneTmp.functions)
                        {
                            if (funcTmp.sid == strTmp)
                            {
                                funcTmp.sid = temp.sid;
                            }
                        }
                    }
                    // Logic outputs, then logic inputs, that named the old scene sid are repointed
                    // to the new one.
                    foreach (LogicObject LogicTmp in GateWayCommonTmp.LogicResponse.objects)
                    {
                        foreach (LogicOutput funcTmp in LogicTmp.output)
                        {
                            if (funcTmp.sid == strTmp)
                            {
                                funcTmp.sid = temp.sid;
                            }
                        }
                    }
                    foreach (LogicObject LogicTmp in GateWayCommonTmp.LogicResponse.objects)
                    {
                        foreach (LogicInput funcTmp in LogicTmp.input)
                        {
                            if (funcTmp.sid == strTmp)
                            {
                                funcTmp.sid = temp.sid;
                            }
                        }
                    }

                }
                // Group sids get a new time stamp, then scene functions and logic inputs and
                // outputs that used the old group sid are repointed.
                foreach (GroupControlObjectStructWhitFlag temp in GateWayCommonTmp.myGroupControl.objects)
                {
                    // The old group sid is captured before Replace changes it, because the loops
                    // below match on the old value.
                    string _tempSID = temp.sid;
                    // Group sids have the same precondition as scene sids: at least 14 characters,
                    // or Substring throws.
                    string _sceneTime = temp.sid.Substring(6, 8);
                    long _time = CommonFunction.ConvertDateTimeLong();
                    string _time2 = "";
                    CommonFunction.ConvertIntToByteArray(_time, ref _time2);
                    temp.sid = temp.sid.Replace(_sceneTime, _time2);
                    foreach (sceneObj sceneTmp in GateWayCommonTmp.SceneLists.objects)
                    {
                        foreach (SceneFuncObj funcTmp in sceneTmp.functions)
                        {
                            if (funcTmp.sid == _tempSID)
                            {
                                funcTmp.sid = temp.sid;
                            }
                        }
                    }
                    foreach (LogicObject LogicTmp in GateWayCommonTmp.LogicResponse.objects)
                    {
                        foreach (LogicInput funcTmp in LogicTmp.input)
                        {
                            if (funcTmp.sid == _tempSID)
                            {
                                funcTmp.sid = temp.sid;
                            }
                        }
                        foreach (LogicOutput funcTmp in LogicTmp.output)
                        {
                            if (funcTmp.sid == _tempSID)
                            {
                                funcTmp.sid = temp.sid;
                            }
                        }
                    }
                }
                // Logic entries get the same time-segment swap. The old sid is then matched in
                // scene functions and in the inputs and outputs of every logic entry, including
                // the entry being renamed.
                foreach (LogicObject tempLogic in GateWayCommonTmp.LogicResponse.objects)
                {
                    // The old sid is kept before the rename so that references to this logic entry
                    // can still be matched.
                    string _tempSID = tempLogic.sid;
                    string _sceneTime = tempLogic.sid.Substring(6, 8);
                    long _time = CommonFunction.ConvertDateTimeLong();
                    string _time2 = "";
                    CommonFunction.ConvertIntToByteArray(_time, ref _time2);
                    tempLogic.sid = tempLogic.sid.Replace(_sceneTime, _time2);
                    foreach (sceneObj sceneTmp in GateWayCommonTmp.SceneLists.objects)
                    {
                        foreach (SceneFuncObj funcTmp in sceneTmp.functions)
                        {
                            if (funcTmp.sid == _tempSID)
                            {
                                funcTmp.sid = tempLogic.sid;
                            }
                        }
                    }
                    // Inputs and outputs are scanned in two separate passes over all logic
                    // entries. A reference the group loop already repointed now holds a new sid,
                    // so it is left alone here.
                    foreach (LogicObject LogicTmp in GateWayCommonTmp.LogicResponse.objects)
                    {
                        foreach (LogicInput funcTmp in LogicTmp.input)
                        {
                            if (funcTmp.sid == _tempSID)
                            {
                                funcTmp.sid = tempLogic.sid;
                            }
                        }
                    }
                    foreach (LogicObject LogicTmp in GateWayCommonTmp.LogicResponse.objects)
                    {
                        foreach (LogicOutput funcTmp in LogicTmp.output)
                        {
                            if (funcTmp.sid == _tempSID)
                            {
                                funcTmp.sid = tempLogic.sid;
                            }
                        }
                    }
                }
                // Security entries get the same swap. The old sid is matched in scene functions
                // and in the inputs and outputs of every security entry.
                foreach (SecurityObject tempSecurity in GateWayCommonTmp.SecurityLists.objects)
                {
                    // The old security sid is saved before Replace runs, because the three loops
                    // below search for it.
                    string _tempSID = tempSecurity.sid;
                    string _sceneTime = tempSecurity.sid.Substring(6, 8);
                    long _time = CommonFunction.ConvertDateTimeLong();
                    string _time2 = "";
                    CommonFunction.ConvertIntToByteArray(_time, ref _time2);
                    tempSecurity.sid = tempSecurity.sid.Replace(_sceneTime, _time2);

                    // Scene functions that pointed at this security entry are moved to its new
                    // sid.
                    foreach (sceneObj sceneTmp in GateWayCommonTmp.SceneLists.objects)
                    {
                        foreach (SceneFuncObj funcTmp in sceneTmp.functions)
                        {
                            if (funcTmp.sid == _tempSID)
                            {
                                funcTmp.sid = tempSecurity.sid;
                            }
                        }
                    }
                    // Security inputs and outputs are typed as LogicInput and LogicOutput, so they
                    // are repointed the same way as logic references.
                    foreach (SecurityObject LogicTmp in GateWayCommonTmp.SecurityLists.objects)
                    {
                        foreach (LogicInput funcTmp in LogicTmp.input)
                        {
                            if (funcTmp.sid == _tempSID)
                            {
                                funcTmp.sid = tempSecurity.sid;
                            }
                        }
                    }
                    foreach (SecurityObject LogicTmp in GateWayCommonTmp.SecurityLists.objects)
                    {
                        foreach (LogicOutput funcTmp in LogicTmp.output)
                        {
                            if (funcTmp.sid == _tempSID)
                            {
                                funcTmp.sid = tempSecurity.sid;
                            }
                        }
                    }
                }

                #endregion
            }
        }
    }
}
