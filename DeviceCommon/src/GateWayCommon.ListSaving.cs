/*
 * Keeps a gateway's locally edited oid, sid and scene lists in step with the gateway over its TCP
 * connection, and builds new sid objects with their attributes. Each Save method sorts its list by
 * the item flags into delete, add and edit groups. It sends the deletions first and then the adds
 * and edits, and returns false at the first request that fails. Flags are cleared and deleted
 * items are dropped from the local list only after their request succeeds. Each request gets a
 * fresh message id and a 13-digit timestamp, goes out through KNXUDP.FinalTcpSendArray on
 * tcpClient, and is followed by a TimeBetwnNext pause. AddNewSidObject builds a sid and its spk,
 * then hands it to CheckSidObjectAttribut to fill in the attribute keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using CommonUserControl;
using Newtonsoft.Json;
using System.Diagnostics;

namespace DeviceCommon
{
    public partial class GateWayCommon : DeviceBasic
    {
        /// <summary>
        /// Reads the third underscore-separated part of fw_version as a version such as "V2.5.10"
        /// and returns true when it is at least num1.num2.num3. For "X_Y_V2.5.10", (2,5,3) gives
        /// true because 10 &gt;= 3, and (2,6,0) gives false because 5 &lt; 6. A missing fw_version,
        /// fewer than three parts or a non-numeric field all give false.
        /// </summary>
        public bool CheckGroupControlVersion(int num1, int num2, int num3)
        {
            bool result = false;

            if (objects != null && objects.fw_version != null)
            {
                var vers = objects.fw_version.Split('_');
                // A third part without a dot cannot hold a dotted version, so the result stays
                // false.
                if (vers.Length > 2 && vers[2] != null && vers[2].Contains("."))
                {
                    // The part is upper-cased first, so a single Replace strips both "v" and "V".
                    string ver2 = vers[2].ToUpper().Replace("V", "");
                    var nums = ver2.Split('.');
                    if (nums != null && nums.Length >= 3 && CommonUserControl.ControlCommonFunction.IsNumeric(nums[0])
                        && CommonUserControl.ControlCommonFunction.IsNumeric(nums[1]) && CommonUserControl.ControlCommonFunction.IsNumeric(nums[2]))
                    {
                        // The comparison is lexicographic: a higher major wins outright, and minor
                        // and patch only decide while the earlier fields are equal.
                        if (Convert.ToInt32(nums[0]) > num1) result = true;
                        else if (Convert.ToInt32(nums[0]) == num1 && Convert.ToInt32(nums[1]) > num2) result = true;
                        else if (Convert.ToInt32(nums[0]) == num1 && Convert.ToInt32(nums[1]) == num2 && Convert.ToInt32(nums[2]) >= num3) result = true;
                    }
                }
            }
            return result;
        }



        #region  Cloud Function------------------------------------------------------------------------------------------
        /// <summary>
        /// Fills in each oid's name and MAC from the matching project device, then deletes the oids
        /// flagged for deletion and sends the rest in a single add/edit request.
        /// </summary>
        public bool SaveGatewayOidInfo()
        {
            List<oidObject> RemoveList = new List<oidObject>();
            List<oidObject> AddorEditList = new List<oidObject>();
            for (int i = 0; i < this.OidLists.objects.Count; i++)
            {
                var temp = this.OidLists.objects[i];

                // The project is the one whose device list contains this gateway; if there is
                // none, the oids keep whatever flags they already have.
                var MyProject = CsConst.myProjectList.Where(p => p.myDeviceList.Contains(this)).FirstOrDefault();
                if (MyProject != null)
                {
                    // The address is matched against subnet and device ID, each written as two
                    // upper-case hex digits. Subnet 1 with device 12 gives "010C", and the address
                    // is upper-cased so "010c" also matches.
                    if (temp.addresses != null && temp.addresses.Length == 4
                        && MyProject.myDeviceList.Where(p => p.SubnetID.ToString("X2") + p.DeviceID.ToString("X2") == temp.addresses.ToUpper()).Count() > 0)
                    {
                        DeviceCommon.DeviceBasic TempDB = MyProject.myDeviceList.Where(p => p.SubnetID.ToString("X2") + p.DeviceID.ToString("X2") == temp.addresses.ToUpper()).FirstOrDefault();
                        bool IsSpecialCompare = false;
                        // When several devices share the address, the first one is used only if
                        // its model equals device_model. Either way the oid is still marked for
                        // saving.
                        if (MyProject.myDeviceList.Where(p => p.SubnetID.ToString("X2") + p.DeviceID.ToString("X2") == temp.addresses.ToUpper()).Count() > 1)
                        {
                            IsSpecialCompare = true;
                        }

                        if (!IsSpecialCompare || (IsSpecialCompare && TempDB.strModel == temp.device_model))
                        {
                            if (TempDB.Remark != null && TempDB.Remark.Trim() != "" && temp.device_name != TempDB.Remark)
                            {
                                temp.device_name = TempDB.Remark;
                            }
                            // Dots and commas are removed before comparing, so "AA.BB" and a
                            // stored "AABB" are treated as equal.
                            if (TempDB.MAC != null && TempDB.MAC.Trim() != "" && temp.device_mac != TempDB.MAC.Replace(".", "").Replace(",", ""))
                            {
                                temp.device_mac = TempDB.MAC.Replace(".", "").Replace(",", "");
                            }
                        }
                        // The oid is marked for saving even when nothing changed, so every oid
                        // whose address matches is sent again.
                        temp.isSaveOidInfo = true;
                    }
                }
                // The deletion flag takes priority over the save flag.
                if (temp.isDeletOidInfo == true)
                {
                    RemoveList.Add(temp);
                }
                else if (temp.isSaveOidInfo == true)
                {
                    AddorEditList.Add(temp);
                }

            }
            if (RemoveList.Count > 0)
            {
                // If the delete request fails, nothing more is sent and the local list stays as it
                // was. Items are removed locally only after the gateway accepts the deletion.
                if (DeleteOid(RemoveList) == false) return false;
                RemoveList.ForEach(t => this.OidLists.objects.Remove(t));
            }
            if (AddorEditList.Count > 0)
            {
                if (AddOidList(AddorEditList) == false) return false;
                // Flags are cleared only after success, so after a failure the same oids are sent
                // again on the next call.
                AddorEditList.ForEach(t => t.isSaveOidInfo = false);
            }
            return true;
        }
        #endregion



        #region  GateWay Control  Function Define------------------------------------------------------------------------------------------

        /// <summary>
        /// Sends a request on getFunctionListTopic that carries only an id and a timestamp. The
        /// reply is passed to Gateway_receiveEvent as if it had been received as an event. Returns
        /// false when the send gets no result.
        /// </summary>
        public bool ReadSidDeviceList()
        {
            UploadProjectInfoToClound.TopicObj MyUpload = new UploadProjectInfoToClound.TopicObj();
            MyUpload.id = getMessageID();
            MyUpload.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();

            string resultJsonString = null;
            if (KNXUDP.FinalTcpSendArray(ref resultJsonString, tcpClient, MyUpload, MyUpload.id, getFunctionListTopic, this, true, null, 3000) == true)
            {
                Gateway_receiveEvent(this, getFunctionListTopic, resultJsonString, null);
                // The pause is given BackupMaxSendByteOnce, the same value that sets the batch
                // size for adds in SaveGatewaySidInfo.
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            else return false;
            return true;
        }

        /// <summary>
        /// Asks for the attributes of every listed sid in one request; an empty list still sends a
        /// request, with no objects in it. The reply goes through Gateway_receiveEvent.
        /// </summary>
        public bool getFunctionAttributeWithSid(List<string> sSid)
        {
            GetSibObjectAttribut MyUpload = new GetSibObjectAttribut();
            MyUpload.id = getMessageID();
            MyUpload.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();

            foreach (string sid in sSid)
            {
                SidS temp = new SidS();
                temp.sid = sid;
                MyUpload.objects.Add(temp);
            }

            string resultJsonString = null;
            if (KNXUDP.FinalTcpSendArray(ref resultJsonString, tcpClient, MyUpload, MyUpload.id, getFunctionAttributeTopic, this, true, null, 3000) == true)
            {
                Gateway_receiveEvent(this, getFunctionAttributeTopic, resultJsonString, null);
                CommonFunction.TimeBetwnNext(BackupMaxSendByteOnce, this);
            }
            else return false;
            return true;
        }

        /// <summary>
        /// Returns the third underscore part with every "V" and "v" removed. "A_B_V1.2.3" gives
        /// "1.2.3", and "V1.2" (no underscore) gives "1.2". "A_V1" has only two parts, so the whole
        /// string is kept and gives "A_1". Null gives "".
        /// </summary>
        private string SplitVersionFromString(string strVersionAllString)
        {
            string result = "";
            if (strVersionAllString != null)
            {
                if (strVersionAllString.Contains("_"))
                {
                    string[] parts = strVersionAllString.Split('_');
                    if (parts != null && parts.Length > 2) strVersionAllString = parts[2];
                }
                result = strVersionAllString.Replace("V", "").Replace("v", "");
            }
            return result;
        }

        /// <summary>
        /// Each sid goes to exactly one group, checked in the order delete, new, edit.
        /// OnProcess(15), (16) and (17) report progress after the delete, add and edit steps.
        /// </summary>
        public bool SaveGatewaySidInfo()
        {
            List<sidObject> RemoveList = new List<sidObject>();
            List<sidObject> AddList = new List<sidObject>();
            List<sidObject> EditList = new List<sidObject>();
            for (int i = 0; i < this.SidLists.objects.Count; i++)
            {
                var temp = this.SidLists.objects[i];
                if (temp.isDeleteSidInfo == true)
                {
                    RemoveList.Add(temp);
                }
                else if (temp.isNewAddSid == true)
                {
                    AddList.Add(temp);
                }
                else if (temp.isSaveInfo == true)
                {
                    EditList.Add(temp);
                }
            }
            if (RemoveList.Count > 0)
            {
                if (DeleteSid(RemoveList) == false) return false;
                RemoveList.ForEach(t => this.SidLists.objects.Remove(t));
            }
            OnProcess(15);
            if (AddList.Count > 0)
            {
                // New sids go out in batches of BackupMaxSendByteOnce. With a value of 10, 25 sids
                // are sent as 10, 10 and 5. If that value is zero or less, each sid is sent on its
                // own.
                int BackupCnt = 0;
                List<sidObject> TempAddList = new List<sidObject>();

                for (int i = 0; i < AddList.Count; i++)
                {
                    TempAddList.Add(AddList[i]);
                    BackupCnt++;
                    if (BackupCnt >= BackupMaxSendByteOnce || i == AddList.Count - 1)
                    {
                        if (AddSidFunctionList(TempAddList) == false) return false;
                        BackupCnt = 0;
                        // A batch's flags are cleared as soon as it succeeds. If a later batch
                        // fails, the next call resends only the sids that were not accepted.
                        TempAddList.ForEach(t => { t.isNewAddSid = false; t.isSaveInfo = false; });
                        TempAddList.Clear();
                    }
                }
            }
            OnProcess(16);
            if (EditList.Count > 0)
            {
                // All edits go in a single request, whatever their number.
                if (EidtSidFunctionList(EditList) == false) return false;
                EditList.ForEach(t => t.isSaveInfo = false);
            }
            OnProcess(17);
            return true;
        }

        /// <summary>
        /// Unlike SaveGatewaySceneInfo, every scene that is not deleted is sent to CreatScene
        /// whatever its flags, and there is no edit step. With an empty scene list it returns true
        /// and reports no progress.
        /// </summary>
        public bool SaveGateWaySceneInfoForSpeechPanel(DeviceReadPageDefine PageIndex)
        {
            List<sceneObj> RemoveList = new List<sceneObj>();
            List<sceneObj> AddList = new List<sceneObj>();

            if (this.SceneLists.objects.Count > 0)
            {
                // The sorted list is a copy holding the same objects, so the removals below by
                // reference still find them in SceneLists.objects.
                List<sceneObj> tempSceneSrt = this.SceneLists.objects.OrderBy(p => p.SceneNo).ToList();

                for (int i = 0; i < tempSceneSrt.Count; i++)
                {
                    var temp = tempSceneSrt[i];
                    if (temp.isDelete == true)
                    {
                        RemoveList.Add(temp);
                    }
                    else
                    {
                        AddList.Add(temp);
                    }
                }
                OnProcess(21);
                if (RemoveList.Count > 0)
                {
                    if (DeleteScne(RemoveList) == false) return false;
                    RemoveList.ForEach(t => this.SceneLists.objects.Remove(t));
                }
                OnProcess(22);
                if (AddList.Count > 0)
                {
                    if (CreatScene(AddList) == false) return false;
                    AddList.ForEach(t => { t.isAndNewScene = false; t.isSaveInfo = false; });
                }
                OnProcess(23);
            }
            return true;
        }

        /// <summary>
        /// On StartRead every scene that is not deleted is created on the gateway. On other pages
        /// only new scenes are created and scenes with isSaveInfo are edited; unflagged scenes are
        /// skipped.
        /// </summary>
        public bool SaveGatewaySceneInfo(DeviceReadPageDefine PageIndex)
        {
            List<sceneObj> RemoveList = new List<sceneObj>();
            List<sceneObj> AddList = new List<sceneObj>();
            List<sceneObj> EditList = new List<sceneObj>();

            for (int i = 0; i < this.SceneLists.objects.Count; i++)
            {
                var temp = this.SceneLists.objects[i];
                if (temp.isDelete == true)
                {
                    RemoveList.Add(temp);
                }
                else if (PageIndex != DeviceReadPageDefine.StartRead && temp.isAndNewScene == false && temp.isSaveInfo == false)
                {
                    continue;
                }
                else
                {
                    // A local scene with no src gets "knx" when its sid is listed in
                    // myAddDeviceDBToGWDriverKnx, and "buspro" otherwise. This is set before the
                    // requests are built, so the value is sent with the scene.
                    if (temp.local != null && temp.local == "true" && (temp.src == null || temp.src == ""))
                    {
                        if (myAddDeviceDBToGWDriverKnx.objects.Where(p => p.sid == temp.sid).Count() > 0)
                            temp.src = "knx";
                        else
                            temp.src = "buspro";
                    }

                    // On StartRead, scenes that only have isSaveInfo set are still sent as
                    // creations, not as edits.
                    if (PageIndex == DeviceReadPageDefine.StartRead || temp.isAndNewScene == true)
                    {
                        AddList.Add(temp);
                    }
                    else if (temp.isSaveInfo == true)
                    {
                        EditList.Add(temp);
                    }
                }
            }
            OnProcess(21);
            if (RemoveList.Count > 0)
            {
                if (DeleteScne(RemoveList) == false) return false;
                RemoveList.ForEach(t => this.SceneLists.objects.Remove(t));
            }
            OnProcess(22);
            if (AddList.Count > 0)
            {
                if (CreatScene(AddList) == false) return false;
                AddList.ForEach(t => { t.isAndNewScene = false; t.isSaveInfo = false; });
            }
            OnProcess(23);

            if (EditList.Count > 0)
            {
                // The edit step runs after OnProcess(23). If it fails, false is returned, but the
                // deletions and creations before it have already been applied and their flags
                // cleared.
                if (EditScne(EditList) == false) return false;
                EditList.ForEach(t => t.isSaveInfo = false);
            }
            return true;
        }

        /// <summary>
        /// Set Gateway name.
        /// </summary>
        /// <param name="strRemark"></param>
        /// <returns></returns>
        public bool SaveGatewayDeviceRemark(string strRemark)
        {
            // Only device_name is filled in the upload; the pause after success is a fixed 20.
            GatewayForUpload MyUpload = new GatewayForUpload();
            MyUpload.id = getMessageID();
            MyUpload.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();

            MyUpload.objects.device_name = strRemark;

            string resultJsonString = null;
            // The result is false if the send fails or the gateway does not reply.
            if (KNXUDP.FinalTcpSendArray(ref resultJsonString, tcpClient, MyUpload, MyUpload.id, editGatewayTopic, this, true, null, 3000) == true)
            {
                CommonFunction.TimeBetwnNext(20, this);
            }
            else return false;
            return true;
        }
        #endregion




        #region Get subspace list from mmw.

        /// <summary>
        /// Removes the local sub-zones of the given sids before asking the gateway, so a failed or
        /// empty reply leaves those sids with none. Any exception, including a JSON parse error, is
        /// written to debug output and swallowed, so the caller is not told of a failure.
        /// </summary>
        public void GetSubSpaceList(List<string> listSid)
        {
            try
            {
                GetMMWSubZoneStruct upload = new GetMMWSubZoneStruct();
                foreach (string sid in listSid) upload.objects.Add(new GetMMWSubZoneObjectStruct { sid = sid });

                upload.id = getMessageID();
                upload.time_stamp = CommonFunction.ConvertDateTimeLong13().ToString();

                string resultJsonString = null;
                //Remove old data.
                foreach (string sid in listSid)
                {
                    for (int i = SubZoneList.objects.Count - 1; i >= 0; i--)
                    {
                        if (SubZoneList.objects[i].sid == sid)
                        {
                            SubZoneList.objects.RemoveAt(i);
                        }
                    }
                }
                // The result is not checked further here: a failed send only means nothing is
                // added back after the removal above.
                if (KNXUDP.FinalTcpSendArray(ref resultJsonString, tcpClient, upload, upload.id, strGetMMWZoneList, this, true, null, 3000) == true)
                {
                    // The reply is deserialized directly instead of going through
                    // Gateway_receiveEvent; null items are skipped.
                    MMWSubZoneResponeStruct rspData = JsonConvert.DeserializeObject<MMWSubZoneResponeStruct>(resultJsonString);
                    if (rspData != null)
                    {
                        foreach (MMWSubZoneResponeItem item in rspData.objects)
                        {
                            if (item != null) SubZoneList.objects.Add(item);
                        }
                    }
                    CommonFunction.TimeBetwnNext(20, this);
                }
            }
            catch (Exception ex) { Debug.WriteLine(ex.ToString()); }
        }
        #endregion


        #region  Tool Function-----------------------------------------------------------------------------------------
        /// <summary>
        /// Builds the sid as hex text: the fixed prefix, the time-derived text from
        /// ConvertDateTimeLong, "00", the type pair, a four-digit channel and the type pair as
        /// sent. For BigType 2, SmallType 1 and channel 1 it ends in "00" + "0201" + "0001" +
        /// "0201".
        /// </summary>
        public static sidObject AddNewSidObject(string strRemark, byte BigType, byte SmallType, int ChannelID = 1, bool isNewSPK = true, string spk = "")
        {
            sidObject NewObj = new sidObject();
            long tempLong = CommonFunction.ConvertDateTimeLong();
            string byTime = "";
            CommonFunction.ConvertIntToByteArray(tempLong, ref byTime);

            string sid = "020103" + byTime + "00";
            string SidShortAdd = sid + BigType.ToString("X2") + SmallType.ToString("X2") + ChannelID.ToString("X4");
            byte SendBigType = BigType;
            byte SendSmallType = SmallType;
            // Type 7/3 keeps "0703" in the first pair but is sent as "0706" in the trailing pair.
            if (BigType == 7 && SmallType == 3) SendSmallType = 6;
            SidShortAdd = SidShortAdd + SendBigType.ToString("X2") + SendSmallType.ToString("X2");

            // Every sid built here gets src "knx", whatever its type.
            NewObj.src = "knx";
            NewObj.sid = SidShortAdd;
            NewObj.name = strRemark;
            // spk is picked from the type pair. Pairs not listed, such as 4/2, leave spk unset,
            // and then CheckSidObjectAttribut adds no attributes.
            if (BigType == 2)
            {
                if (SmallType == 1)
                {
                    NewObj.spk = "light.switch";
                }
                else if (SmallType == 2)
                {
                    NewObj.spk = "light.dimming";
                }
                else if (SmallType == 3)
                {
                    NewObj.spk = "light.cct";
                }
                else if (SmallType == 4)
                {
                    NewObj.spk = "light.rgb";
                }
                else if (SmallType == 5)
                {
                    NewObj.spk = "light.rgbw";
                }
                else if (SmallType == 6)
                {
                    NewObj.spk = "light.rgbcw";
                }
                else if (SmallType == 7)
                {
                    NewObj.spk = "light.rgbwaf";
                }
                else if (SmallType == 8)
                {
                    NewObj.spk = "light.xy";
                }
            }
            else if (BigType == 3)
            {
                if (SmallType == 1)
                {
                    NewObj.spk = "curtain.switch";
                }
                else if (SmallType == 2)
                {
                    NewObj.spk = "curtain.shades";
                }
                else if (SmallType == 3)
                {
                    NewObj.spk = "curtain.trietex";
                }
                else if (SmallType == 4)
                {
                    NewObj.spk = "curtain.roller";
                }
                else if (SmallType == 5)
                {
                    NewObj.spk = "curtain.dream";
                }
            }
            else if (BigType == 4)
            {
                if (SmallType == 1)
                {
                    NewObj.spk = "panel.key";
                }
            }
            else if (BigType == 5)
            {
                // Type 5 takes the caller's spk as it is; the default is "", which matches none of
                // the families, so no attributes are added.
                NewObj.spk = spk;
            }
            else if (BigType == 7)
            {
                if (SmallType == 3)
                {
                    NewObj.spk = "hvac.cac";
                }
                else
                {
                    // isNewSPK picks between the "hvac."/"av." names and the older ".standard"
                    // names. Both map to the same attribute set.
                    if (isNewSPK) NewObj.spk = "hvac.ac";
                    else NewObj.spk = "ac.standard";
                }
            }
            else if (BigType == 8)
            {
                if (isNewSPK) NewObj.spk = "hvac.floorHeat";
                else NewObj.spk = "floorHeat.standard";
            }
            else if (BigType == 9)
            {
                if (isNewSPK) NewObj.spk = "av.music";
                else NewObj.spk = "music.standard";
            }
            else if (BigType == 13)
            {
                // Type 13 only gets an spk for small types 1 and 4. "energy.electric" and
                // "energy.electric_rst" are not in any attribute family.
                if (SmallType == 1) NewObj.spk = "energy.electric";
                else if (SmallType == 4) NewObj.spk = "energy.electric_rst";
            }
            else if (BigType == 17)
            {
                NewObj.spk = "ir.tv";
            }
            else if (BigType == 19)
            {
                if (isNewSPK) NewObj.spk = "hvac.airFresh";
                else NewObj.spk = "airFresh.standard";
            }
            CheckSidObjectAttribut(NewObj, isNewSPK, null, "", null, false);
            return NewObj;
        }
        /// <summary>
        /// Gives a sid the attributes its spk family is driven through: every key of the family's
        /// output set (CommonHelper, the sets the logic and scene outputs keep) that the sid lacks
        /// is added, in the set's order. Families with no set keep their attributes as they are.
        /// The data types of the keys are not known from the code and are left empty.
        /// The device, name and function arguments are passed empty by every caller.
        /// </summary>
        public static void CheckSidObjectAttribut(sidObject sidObjectTmp, bool isNewSPK, DeviceBasic DeviceTmp, string strName, FunctionBasic FunctionTmp, bool isDLPSecondStep)
        {
            // A null sid or a sid with no spk is left untouched.
            if (sidObjectTmp == null || sidObjectTmp.spk == null) return;
            string spk = sidObjectTmp.spk;
            string[] keys = null;
            // The checks run in order and the first match wins; any spk beginning with "light"
            // counts as light. "sensor.hdl_mmw_pose" is the one sensor spk that gets no keys.
            if (spk.StartsWith("light")) keys = CommonHelper.LightOutput;
            else if (spk == "panel.socket" || spk == "electrical.socket" || spk == "other.common" || spk == "other.switch.altevo" || spk == "other.switch_water.altevo" || spk == "other.switch_electric.altevo" || spk == "other.series") keys = CommonHelper.SocketOutput;
            else if (spk.StartsWith("curtain")) keys = CommonHelper.CurtainOutput;
            else if (spk.StartsWith("sensor")) keys = spk == "sensor.hdl_mmw_pose" ? null : CommonHelper.SensorOutput;
            else if (spk.StartsWith("ac") || spk == "hvac.ac" || spk == "hvac.ac_panel" || spk == "acst.ac" || spk == "hvac.cac" || spk == "acst.parent") keys = CommonHelper.ACOutput;
            else if (spk.StartsWith("floorHeat") || spk == "hvac.floorHeat" || spk == "hvac.floorHeat_panel") keys = CommonHelper.FHOutput;
            else if (spk.StartsWith("music") || spk == "av.music") keys = CommonHelper.MusicOutput;
            else if (spk.StartsWith("airFresh") || spk == "hvac.airFresh" || spk == "hvac.airFresh.altevo") keys = CommonHelper.FreshAirOutput;
            else if (spk == "energy.inverter") keys = CommonHelper.EnergyInverterOutput;
            else if (spk == "ir.tv") keys = CommonHelper.IrTvOutput;
            else if (spk == "electrical.tv.hisense") keys = CommonHelper.HisenseTvOutput;
            if (keys == null) return;
            foreach (string key in keys)
            {
                // Keys already present are skipped, so a second call adds nothing, and existing
                // attributes, including duplicates, are kept.
                if (sidObjectTmp.attributes.Where(p => p.key == key).Count() > 0) continue;
                // The new attribute gets only its key; no other field is set here.
                UploadProjectInfoToClound.Function attribute = new UploadProjectInfoToClound.Function();
                attribute.key = key;
                sidObjectTmp.attributes.Add(attribute);
            }
        }
        #endregion
    }
}
