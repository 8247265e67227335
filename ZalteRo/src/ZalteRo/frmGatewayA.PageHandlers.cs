/*
 * Event handlers of the gateway form that keep grid edits, tab switches and button clicks in step
 * with the in-memory gateway model held in myGateway and send changes to the gateway. Grid edits
 * write names or addresses back into the OID and SID lists and flag entries in the matching
 * need-save lists. Upload buttons raise GateWay.isWaitForAddResponseSuccess and then call GateWay
 * send methods in a fixed order, with TimeBetwnNext pauses between requests. The isOidOrSid field
 * is set by tab switches and scene clicks and decides which list a device-grid edit reaches. Many
 * handlers wrap their body in an empty catch, so an exception ends the handler silently, sometimes
 * after part of the UI has been changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Web.Script.Serialization;

using System.Drawing.Imaging;
using Newtonsoft.Json;
using System.Management;

namespace ZalteRo
{
    public partial class frmGatewayA : Form
    {
        #region 设备
        /// <summary>
        /// Copies an edited device-grid cell back into the model. Column 12 holds the key of the
        /// row's object. In OID mode, column 1 is the name and columns 2 and 3 together form the
        /// address. In SID mode, only column 1, the name, is handled.
        /// </summary>
        private void dgvDevices_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Nothing is synced while the grid has no rows.
                if (!(dgvDevices.Rows.Count > 0)) return;
                // A value of 0 sends the edit to OidLists and 1 sends it to SidLists. Any other
                // value changes nothing, for example the 2 set by dgvScenes_CellClick.
                if (isOidOrSid == 0)
                {
                    if (e.ColumnIndex == 1)
                    {
                        // Column 12 holds the oid that identifies the object behind this row.
                        string sOid = dgvDevices.Rows[e.RowIndex].Cells[12].Value.ToString();
                        GateWay.oidObject oidTmp = myGateway.OidLists.objects.Find(p => p.oid == sOid);
                        if (oidTmp != null)
                        {
                            // The object is looked up again and renamed in place inside OidLists.
                            // When no object matches, the rename is skipped, but the oid is still
                            // flagged for saving below.
                            myGateway.OidLists.objects.Find(p => p.oid == sOid).device_name = dgvDevices.Rows[e.RowIndex].Cells[1].Value.ToString();
                        }
                        GateWay.OidListWhichNeedSave tmpSave = new GateWay.OidListWhichNeedSave();
                        tmpSave.isSaveOid = true;
                        tmpSave.oid = sOid;
                        // Keeps a single save entry per oid: an existing entry is flagged again
                        // instead of a second one being added.
                        if (myGateway.OidListWhichOneNeedSave.Find(P => P.oid == tmpSave.oid) != null)
                        {
                            myGateway.OidListWhichOneNeedSave.Find(P => P.oid == tmpSave.oid).isSaveOid = true;
                        }
                        else
                        {
                            myGateway.OidListWhichOneNeedSave.Add(tmpSave);
                        }
                    }
                    else if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
                    {
                        string sOid = dgvDevices.Rows[e.RowIndex].Cells[12].Value.ToString();
                        GateWay.oidObject oidTmp = myGateway.OidLists.objects.Find(p => p.oid == sOid);
                        if (oidTmp != null)
                        {
                            // Each of the two cells is converted to a byte and written as two
                            // uppercase hex digits. For example, 1 and 100 give "0164". A value
                            // above 255 or a non-numeric value throws, and the outer catch leaves
                            // the address unchanged. Address edits do not add a save entry.
                            myGateway.OidLists.objects.Find(p => p.oid == sOid).addresses =
                                Convert.ToByte(dgvDevices.Rows[e.RowIndex].Cells[2].Value).ToString("X2")
                                + Convert.ToByte(dgvDevices.Rows[e.RowIndex].Cells[3].Value).ToString("X2");
                        }
                    }
                }
                else if (isOidOrSid == 1)
                {
                    if (e.ColumnIndex == 1)
                    {
                        string sSid = dgvDevices.Rows[e.RowIndex].Cells[12].Value.ToString();
                        // Looks up the sid in SidLists, the same way the OID branch looks up the
                        // oid.
                        GateWay.sidObject sidTmp = myGateway.SidLists.objects.ToList().Find(p => p.sid == sSid);
                        if (sidTmp != null)
                        {
                            // Writes the new name to the object found in SidLists.
                            myGateway.SidLists.objects.ToList().Find(p => p.sid == sSid).name = dgvDevices.Rows[e.RowIndex].Cells[1].Value.ToString();
                        }
                        // Flags the sid for saving, keeping one entry per sid, the same way as the
                        // OID branch.
                        GateWay.SidListWhichNeedSave tmpSave = new GateWay.SidListWhichNeedSave();
                        tmpSave.isSaveSid = true;
                        tmpSave.sid = sidTmp.sid;
                        if (myGateway.SidListWhichOneNeedSave.Find(P => P.sid == tmpSave.sid) != null)
                        {
                            myGateway.SidListWhichOneNeedSave.Find(P => P.sid == tmpSave.sid).isSaveSid = true;
                        }
                        else
                        {
                            myGateway.SidListWhichOneNeedSave.Add(tmpSave);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a control message that sets one status key of one sid, serializes it to JSON,
        /// adds a text header and sends it to CsConst.myDestIP on port 8585. Any exception, such as
        /// a non-numeric value where a number is parsed, stops the send without a message.
        /// </summary>
        public void ReadSidControlCommand(string sName, string sid, string sValue, string sWillSetValue, bool needAddValue)
        {
            try
            {
                GateWay.ControlDeviceWithSid control = new GateWay.ControlDeviceWithSid();
                control.id = myGateway.getMessageID();
                control.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                control.objects = new List<GateWay.ControlDeviceWithSidObj>();
                GateWay.ControlDeviceWithSidObj controlObj = new GateWay.ControlDeviceWithSidObj();
                controlObj.sid = sid;
                controlObj.status = new List<GateWay.ControlDeviceWithSidFunction>();
                GateWay.ControlDeviceWithSidFunction function = new GateWay.ControlDeviceWithSidFunction();
                function.key = sName;
                // For "percent" and "brightness", the value is parsed and reformatted as a 16-bit
                // integer, so "050" becomes "50". Other keys pass the text through unchanged.
                if (function.key == "percent" || function.key == "brightness")
                {
                    function.value = Convert.ToInt16(sValue).ToString();
                }
                else
                {
                    function.value = sValue;
                }
                // When needAddValue is true, this overrides the value set above for any key,
                // multiplying it by ten. For example, "25" becomes "250".
                if (needAddValue)
                {
                    function.value = (Convert.ToInt16(sValue) * 10).ToString();
                }
                controlObj.status.Add(function);
                control.objects.Add(controlObj);
                // Properties left null are omitted from the JSON, so fields this method does not
                // set do not appear in the message.
                JsonSerializerSettings settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
                string json = JsonConvert.SerializeObject(control, Formatting.None, settings);
                // The "gw_id" placeholder in the topic template takes the gateway id. When that id
                // is null or empty, the device MAC is used instead.
                string topic = GateWay.downPropertyTopic.Replace("gw_id", myGateway.objects.gatewayId);
                if (myGateway.objects.gatewayId == null || myGateway.objects.gatewayId == "")
                {
                    topic = GateWay.downPropertyTopic.Replace("gw_id", myGateway.objects.device_mac);
                }
                // The frame is a "Topic:" line, a "Length:" line, a blank line, and then the JSON.
                // Length counts the characters of json, while the buffer below holds its UTF-8
                // encoding.
                string message = "Topic:" + topic + "\r\nLength:" + json.Length.ToString() + "\r\n\r\n" + json;
                byte[] buffer = Encoding.UTF8.GetBytes(message);
                CsConst.mySends.SendBufToRemote(buffer, CsConst.myDestIP, 8585);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uploads in a fixed order with pauses between steps: the OID list, then SID functions,
        /// then the driver bus and room bindings, then the AI+ driver config. The last two steps
        /// are skipped for Renveto On Plus and speaker panel gateways.
        /// </summary>
        private void btnUpLoadDevices_Click(object sender, EventArgs e)
        {
            isResetGateway = false;
            // The flag is raised before the first add request and is not lowered here, unlike in
            // btnUploadScene_Click.
            GateWay.isWaitForAddResponseSuccess = true;
            myGateway.AddOidList();
            HDLUDP.TimeBetwnNext(200);
            // The first argument is true only for the two gateway types named in the summary. The
            // second argument follows the AI+ upload checkbox.
            if (isRenvetoOnPlus || isSpeakerPanel)
            {
                myGateway.AddSidFunctionList(true, chkbUploadAIplus.Checked);
            }
            else
            {
                myGateway.AddSidFunctionList(false, chkbUploadAIplus.Checked);
            }
            if (!isSpeakerPanel && !isRenvetoOnPlus)
            {
                HDLUDP.TimeBetwnNext(200);
                myGateway.AddDeviceDBToGWDriverBus();
                HDLUDP.TimeBetwnNext(200);
                myGateway.addRoomBindCover();
            }
            // This pause runs for every gateway type, including those that skip the driver steps.
            HDLUDP.TimeBetwnNext(300);
            if (!isSpeakerPanel && !isRenvetoOnPlus)
            {
                // The AI+ driver config object is reused across uploads. Each upload gives it a
                // fresh message id and time stamp.
                myGateway.myAddDeviceDBToGWDriverAiPlus.driver_name = "AI+";
                myGateway.myAddDeviceDBToGWDriverAiPlus.id = myGateway.getMessageID();
                myGateway.myAddDeviceDBToGWDriverAiPlus.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                // An empty projectId defaults to "ProjectAiPlus_" followed by the device MAC. An
                // existing projectId is kept.
                if (myGateway.myAddDeviceDBToGWDriverAiPlus.objects.projectId == null || myGateway.myAddDeviceDBToGWDriverAiPlus.objects.projectId == "")
                    myGateway.myAddDeviceDBToGWDriverAiPlus.objects.projectId = "ProjectAiPlus_" + myGateway.objects.device_mac;
                myGateway.FinalTcpSendArray(myGateway.myAddDeviceDBToGWDriverAiPlus, GateWay.editDriverconfigTopic, false);
            }
        }
        #endregion

        #region 场景
        /// <summary>
        /// Switches the right-hand pane from the device grid to the scene-target grid, then lists
        /// the targets of the clicked scene. If the scene's targets are not loaded yet, they are
        /// requested up to three times.
        /// </summary>
        private void dgvScenes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvScenes.Rows.Count > 0)
                {
                    dgvSceneTargets.Visible = true;
                    panel8.Dock = DockStyle.Fill;
                    panel8.Visible = true;
                    dgvSceneTargets.Dock = DockStyle.Fill;
                    panel7.Visible = false;
                    dgvDevices.Visible = false;
                    // The target grid is cleared first, so a click on a scene with no match in
                    // SceneLists leaves it empty.
                    dgvSceneTargets.Rows.Clear();
                    // Column 2 of the scene grid holds the scene sid used for the lookup.
                    string sSceneidTmp = dgvScenes.Rows[e.RowIndex].Cells[2].Value.ToString();
                    // An empty column 4 is filled with "255" before the targets are read.
                    if (dgvScenes.Rows[e.RowIndex].Cells[4].Value == null)
                    {
                        dgvScenes.Rows[e.RowIndex].Cells[4].Value = "255";
                    }
                    int index = 1;//读取三次机会
                    GateWay.sceneObj temp;
                    // index starts at 1 and grows after each request. The third request raises it
                    // to 4, which ends the loop. There is no pause here between a request and the
                    // next check.
                    while (true)
                    {
                        // When the scene sid is not in SceneLists, the loop ends without listing
                        // anything.
                        temp = myGateway.SceneLists.objects.Find(p => p.sid == sSceneidTmp);

                        if (temp != null)
                        {
                            if (temp.functions != null)
                            {
                                //已经获得场景列表了
                                for (int i = 0; i < temp.functions.Count; i++)
                                {
                                    string s = "";
                                    if (temp.functions[i].status != null)
                                    {
                                        for (int j = 0; j < temp.functions[i].status.Count; j++)
                                        {
                                            // Each status entry is shown as key(value); so two
                                            // entries read like "on(1);brightness(50);".
                                            s += temp.functions[i].status[j].key + "(" + temp.functions[i].status[j].value.ToString() + ");";
                                        }
                                    }
                                    string name = "";
                                    if (myGateway.SidLists != null)
                                    {
                                        // The target's display name comes from SidLists. It falls
                                        // back to the raw sid when no entry matches or the name is
                                        // empty.
                                        if (myGateway.SidLists.objects.ToList().Find(P => P.sid == temp.functions[i].sid) != null)
                                        {
                                            name = myGateway.SidLists.objects.ToList().Find(P => P.sid == temp.functions[i].sid).name;
                                        }
                                    }
                                    if (name == "") name = temp.functions[i].sid;
                                    // Row numbers start at 1. The delay value is taken as-is from
                                    // the scene function.
                                    object[] obj = new object[5] { (i + 1).ToString(), name, temp.functions[i].sid, s, temp.functions[i].delay };//id name sid state delay
                                    dgvSceneTargets.Rows.Add(obj);
                                }
                                break;
                            }
                            else
                            {
                                myGateway.readOneSceneTargetWithSid(sSceneidTmp);
                                index++;
                                if (index > 3)
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            break;
                        }

                    }


                    // From here on, dgvDevices_CellValueChanged ignores device-grid edits until a
                    // tab switch sets isOidOrSid again. This value is set even when no targets
                    // were found.
                    isOidOrSid = 2;
                    testToolStripMenuItem.Visible = true;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sends the same driver-list request that the driver tab sends when selected.
        /// </summary>
        private void btnRefreshDriverList_Click(object sender, EventArgs e)
        {
            ReadDrivers();
        }
        private void btnUploadScene_Click(object sender, EventArgs e)
        {
            try
            {
                isResetGateway = false;
                // The wait flag is raised only around the scene create call and lowered after a
                // short pause.
                GateWay.isWaitForAddResponseSuccess = true;
                myGateway.CreatScene();
                HDLUDP.TimeBetwnNext(100);
                GateWay.isWaitForAddResponseSuccess = false;
            }
            catch
            {
            }
        }
        #endregion
        
        #region 联动
        /// <summary>
        /// Shows the logic list panel, then reads the logic list from the gateway. If no objects
        /// have arrived after the pause, it reads the list once more.
        /// </summary>
        private void btnLogic1_Click(object sender, EventArgs e)
        {
            try
            {
                // The button stays disabled while the read and the retry run, and is enabled again
                // inside the myGateway check.
                btnLogic1.Enabled = false;

                pnlList.Visible = true;
                pnlDiagram.Visible = false;
                pnlList.Dock = DockStyle.Fill;
                btnLogic2.Visible = true;
                if (myGateway != null)
                {

                    myGateway.ReadLogicList();
                    HDLUDP.TimeBetwnNext(200);
                    // A second read is made only when the first left LogicResponse.objects null.
                    // An empty list counts as loaded.
                    if (myGateway.LogicResponse.objects == null)
                    {
                        myGateway.ReadLogicList();
                        HDLUDP.TimeBetwnNext(200);
                    }
                    btnLogic1.Enabled = true;

                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Clears the gateway-difference state and the device grid, then reloads by running two
        /// other handlers directly. Tab switches also call this method whenever the cached SID list
        /// is empty.
        /// </summary>
        private void btnGetDeviceFromGateWay_Click(object sender, EventArgs e)
        {
            try
            {
                // Reset so the function models can be added again after the reload.
                isHadAddFunctionModel = false;
                #region 网关差异
                isUpdateSidsList = false;
                isUpdateOidsList = false;
                try
                {
                    gatewayMachineCodes = new List<string>();
                }
                catch
                {
                }
                #endregion
                dgvDevices.Rows.Clear();

                // Both handlers receive a null sender and null event args.
                btnRef4_Click(null, null);
                tvOidAndSid_Click(null, null);
            }
            catch
            {
                // An exception during the reload also clears isLoadingSecurity.
                isLoadingSecurity = false;
            }

        }

        #endregion

        #region 安防
        /// <summary>
        /// 添加防区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddArea_Click(object sender, EventArgs e)
        {
            try
            {
                // The model and its security list are created on demand, so a zone can be added
                // before anything is read from the gateway.
                if (myGateway == null) myGateway = new GateWay();
                if (myGateway.SecurityLists == null) myGateway.SecurityLists = new GateWay.SecurityList();
                if (myGateway.SecurityLists.objects == null) myGateway.SecurityLists.objects = new List<GateWay.SecurityListObj>();
                GateWay.SecurityListObj s = new GateWay.SecurityListObj();
                s.sid = FormingNewSecurityid();
                s.type = "normal";
                // The number in the name comes from the four hex digits that end four characters
                // before the end of the sid. For example, a sid ending in "0012ABCD" gives "0012",
                // which is 18. Convert.ToInt16 with base 16 turns values from 8000 to FFFF into
                // negative numbers.
                s.name = "普通防区" + Convert.ToInt16(s.sid.Substring(s.sid.Length - 8, 4), 16).ToString();

                myGateway.SecurityLists.objects.Add(s);
                object[] obj = new object[3] { s.sid, "普通防区", s.name };
                // isLoadingSecurity is true only while the row is added to the security grid.
                isLoadingSecurity = true;
                dgvSecurityList.Rows.Add(obj);
                isLoadingSecurity = false;
            }
            catch
            {
            }
        }
        #endregion

        #region 联动
        private void btnLogic2_Click(object sender, EventArgs e)
        {
            if (myGateway != null)
            {
                // The wait flag is raised before the logic members are added and is not lowered
                // here.
                GateWay.isWaitForAddResponseSuccess = true;
                myGateway.AddMenberToLogic();
            }
        }
        #endregion

        #region 条件界面
        /// <summary>
        /// 选择条件下拉框  条件展示变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbSunrise_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The two offset inputs and their labels show only when the selected text equals one
            // of four language-file strings from the Public section. The comparison is on display
            // text, so it depends on the loaded language file.
            numSun1.Visible = numSun2.Visible = lb1.Visible = label11.Visible = lbHint2.Visible =
                cbSunrise.Text == CsConst.mstrINIDefault.IniReadValue("Public", "03346", "")
                || cbSunrise.Text == CsConst.mstrINIDefault.IniReadValue("Public", "03345", "")
                || cbSunrise.Text == CsConst.mstrINIDefault.IniReadValue("Public", "03343", "")
                || cbSunrise.Text == CsConst.mstrINIDefault.IniReadValue("Public", "03344", "");

            // The second time inputs show only for the 03151 entry.
            numHour2.Visible = numMin2.Visible
                = lbTime2.Visible =
                lbTime3.Visible = cbSunrise.Text == CsConst.mstrINIDefault.IniReadValue("Public", "03151", "");
            // The first time inputs show for both 03150 and 03151, so 03151 shows both time pairs.
            numHour1.Visible = numMin1.Visible =
                lbTime1.Visible = cbSunrise.Text == CsConst.mstrINIDefault.IniReadValue("Public", "03151", "") ||
                cbSunrise.Text == CsConst.mstrINIDefault.IniReadValue("Public", "03150", "");
        }
        #endregion

        #region 界面切换
        /// <summary>
        /// 切换到调光界面，场景界面，安防界面，联动界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                tsmAdd.Visible = true;
                // Setting Parent to null removes every secondary tab page from tabGW. The branches
                // below attach only the pages that belong to the selected main tab.
                tabBus.Parent = null;
                tabKnx.Parent = null;
                tabGWDevices.Parent = null;
                tabGWScenes.Parent = null;
                tabGWLogics.Parent = null;
                if (tabControl1.SelectedTab == tbBasic)
                {
                    tabBus.Parent = tabGW;
                    // On the basic tab, device-grid edits go to the SID list.
                    isOidOrSid = 1;
                }
                else if (tabControl1.SelectedTab == tabScenes || tabControl1.SelectedTab == tabSecurity)
                {
                    tabGWDevices.Parent = tabGW;
                }
                else if (tabControl1.SelectedTab == tabLogic)
                {
                    tabGWDevices.Parent = tabGW;
                    tabGWScenes.Parent = tabGW;
                    tabGWLogics.Parent = tabGW;
                }
                tvGWDevices.ContextMenuStrip = null;
                // The output info panel is shown for the logic, scene and security tabs only.
                pnlOutputInfo3.Visible =
                    (tabControl1.SelectedTab == tabLogic || tabControl1.SelectedTab == tabScenes)
                    || tabControl1.SelectedTab == tabSecurity;
                chkbBypass.Visible = tabGW.SelectedTab == tabGWDevices && tabControl1.SelectedTab == tabSecurity;
                if (tabControl1.SelectedTab == tabScenes)
                {
                    // An empty SID cache triggers a full device reload before the scene tab is
                    // used.
                    if (myGateway.SidLists == null || myGateway.SidLists.objects == null || myGateway.SidLists.objects.Count == 0)
                    {
                        btnGetDeviceFromGateWay_Click(null, null);
                    }
                    lbSceneTargetDelayTime.Visible = lbSceneTargetDelayTimes.Visible = tbSceneDelay.Visible = btnSceneTargetSure.Visible = true;
                    btnAddnewInput.Visible = btnAddNewOutput.Visible = false;
                    this.clSceneDelay.Visible = true;
                    // Scenes are read only when the scene grid is still empty, so returning to the
                    // tab keeps the listed scenes.
                    if (!(dgvScenes.Rows.Count > 0))
                    {
                        btnGetScene_Click(null, null);
                    }
                }
                else
                {
                    lbSceneTargetDelayTime.Visible = lbSceneTargetDelayTimes.Visible = tbSceneDelay.Visible = btnSceneTargetSure.Visible = false;
                    btnAddnewInput.Visible = btnAddNewOutput.Visible = true;
                    this.clSceneDelay.Visible = false;
                }
                if (tabControl1.SelectedTab == tabDriver || tabControl1.SelectedTab == tabPage1)
                {
                    tabGW.Visible = false;
                }
                else
                {
                    tabGW.Visible = true;
                }
                if (tabControl1.SelectedTab == tbBasic)
                {
                    tvGWDevices.ContextMenuStrip = null;
                    tabGW.SelectedTab = tabBus;
                    // A reload is made only when both the OID and SID caches are empty. Otherwise,
                    // the update events redraw the views from the cached lists.
                    if ((myGateway.OidLists == null || myGateway.OidLists.objects == null || myGateway.OidLists.objects.Count == 0) &&
                        (myGateway.SidLists == null || myGateway.SidLists.objects == null || myGateway.SidLists.objects.Count == 0))
                    {
                        btnGetDeviceFromGateWay_Click(null, null);
                    }
                    else
                    {
                        WYR_GatewayDelegateEvent.UpdateOidGatewayEvent(true);
                        WYR_GatewayDelegateEvent.UpdateSidGatewayEvent(true);
                    }
                }
                // For logic and security, the menu is removed here, but the block below attaches
                // cmsAdd again. In effect, only tsmAdd stays hidden.
                if (tabControl1.SelectedTab == tabLogic || tabControl1.SelectedTab == tabSecurity)
                {
                    tvGWDevices.ContextMenuStrip = null;
                    tsmAdd.Visible = false;

                }
                else
                {
                    if (tvGWDevices.ContextMenuStrip == null)
                    {
                        tvGWDevices.ContextMenuStrip = cmsAdd;
                    }
                }
                cbComparisonOperator.Visible = tabControl1.SelectedTab == tabLogic;
                if (tabControl1.SelectedTab == tabDriver)
                {
                    // Every switch to the driver tab sends a new driver-list request.
                    ReadDrivers();
                }
                if (tabControl1.SelectedTab == tabSecurity)
                {
                    // The security list is loaded through button6_Click only when its grid is
                    // empty.
                    if (!(dgvSecurityList.Rows.Count > 0))
                        button6_Click(null, null);
                }
                if ((tabControl1.SelectedTab == tabLogic || tabControl1.SelectedTab == tabSecurity) || tabControl1.SelectedTab == tabScenes)
                {
                    ///20190119 逻辑与 场景窗体 切换时  更新设备
                    if (myGateway.SidLists == null || myGateway.SidLists.objects == null || myGateway.SidLists.objects.Count == 0)
                    {
                        btnGetDeviceFromGateWay_Click(null, null);
                    }
                    tvGWDevices.ContextMenuStrip = cmsAdd;
                    tabGW.SelectedTab = tabGWDevices;

                    // Returning here skips the tree rebuild and everything after it in this
                    // method, including the slave list and the btnOTA visibility.
                    if (myGateway == null) return;  //no load any information from the hard device 
                    if (myGateway.SidLists == null) return;
                    // The device tree is rebuilt with each sid as the node key and its name as the
                    // node text.
                    tvGWDevices.Nodes["tnGWDevices"].Nodes.Clear();
                    if (myGateway.SidLists.objects != null)
                    {
                        for (int i = 0; i < myGateway.SidLists.objects.Count; i++)
                        {
                            tvGWDevices.Nodes["tnGWDevices"].Nodes.Add(myGateway.SidLists.objects[i].sid, myGateway.SidLists.objects[i].name);
                        }
                    }
                    if (tabControl1.SelectedTab == tabLogic)
                    {
                        // Logic is read only when the logic grid is empty.
                        if (!(dgvLogic.Rows.Count > 0))
                        {
                            btnLogic1_Click(null, null);
                        }
                    }
                }
                if (tabControl1.SelectedTab == tabPage1)
                    MyActivePage = 1;
                if (tabControl1.SelectedTab == tabPage2)
                {
                    // The slave grid is rebuilt on each visit with ip, oid and online state from
                    // the gateway's slaver_list.
                    dgvSlave.Rows.Clear();
                    if (myGateway.objects.slaver_list != null)
                    {
                        for (int i = 0; i < myGateway.objects.slaver_list.Count; i++)
                        {
                            object[] obj = new object[3] { myGateway.objects.slaver_list[i].ip, myGateway.objects.slaver_list[i].oid.ToString(), myGateway.objects.slaver_list[i].device_online };
                            dgvSlave.Rows.Add(obj);
                        }
                    }

                }
                btnOTA.Visible = true;
            }
            catch
            {
                // Clears isLoadingSecurity when the handler fails.
                isLoadingSecurity = false;
            }
        }
        /// <summary>
        /// Empties the driver list, then sends an 11-byte driver read request. The list is reset
        /// before the request, so the replies fill it from empty. When myGateway is null, the frame
        /// is built but not sent.
        /// </summary>
        private void ReadDrivers()
        {
            if (myGateway != null)
            {
                myGateway.myDriversNameAndCode = new List<GateWay.DriverNameAndCode>();
            }
            byte[] r = new byte[11];
            // Only the first three bytes of the frame come from this conversion, so it must yield
            // at least three bytes. Bytes 3 to 10 are fixed.
            byte[] myD = HDLUDP.StringToByte("hex");
            r[0] = myD[0];   //Station ID
            r[1] = myD[1];   //source        
            r[2] = myD[2];   //target      
            r[5] = 1;   //Destination ID 
            r[6] = 1;   //Source ID
            r[3] = 1;
            r[4] = 1;
            r[7] = 0; //device number
            r[8] = 0;//PortID;
            r[9] = 0;   //when it is 0x00,identify to read,0x01 to Enter parameter mode,0x02 to exit parameter mode
            r[10] = 0;
            if (myGateway != null) myGateway.TcpSendData(r);

        }
        #endregion

        private void btnAddLogic_Click(object sender, EventArgs e)
        {
            // Caps the logic list at 255 rows: with 256 or more rows, a language-file message is
            // shown and nothing is added.
            if (dgvLogic.Rows.Count > 0)
            {
                if (!(dgvLogic.Rows.Count < 256))
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("HDLLINKGateway", "00001", ""));
                    return;
                }
            }
            // The model and its logic response are created on demand, so logic can be added before
            // anything is read.
            if (myGateway == null) myGateway = new GateWay();
            if (myGateway.LogicResponse == null) myGateway.LogicResponse = new GateWay.logicResponse();
            GateWay.LogicObject Logic_obj = new GateWay.LogicObject();
            Logic_obj.sid = FormingNewLogicid();
            // New logic entries start with an "and" relation.
            Logic_obj.relation = "and";
            string IST = Logic_obj.sid.Substring(Logic_obj.sid.Length - 4, 4);
            //逻辑序号
            object[] obj = new object[5] { true, myGateway.iLogicid, Logic_obj.sid, "", Convert.ToInt16(Logic_obj.sid.Substring(20, 4), 16).ToString() };
            // The last cell of the row is parsed from the four hex digits at offset 20 of the new
            // sid. For example, "0005" shows as 5. The row shows iLogicid before the increment
            // below.
            dgvLogic.Rows.Add(obj);

            if (myGateway.LogicResponse.objects == null) myGateway.LogicResponse.objects = new List<GateWay.LogicObject>();
            myGateway.LogicResponse.objects.Add(Logic_obj);
            myGateway.iLogicid++;
            // Every new logic sid is flagged for saving. There is no duplicate check, since the
            // sid was just formed.
            if (myGateway.LogicListWhichOneNeedSave == null) myGateway.LogicListWhichOneNeedSave = new List<GateWay.LogicListWhichNeedSave>();
            GateWay.LogicListWhichNeedSave tmp = new GateWay.LogicListWhichNeedSave();
            tmp.sid = Logic_obj.sid;
            tmp.isSaveLogic = true;
            myGateway.LogicListWhichOneNeedSave.Add(tmp);
        }

        /// <summary>
        /// Refreshes the controls that depend on the selected pair of tabs, then rebuilds the
        /// device, scene and logic trees from the cached lists.
        /// </summary>
        private void tabGW_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                pnlOutputInfo3.Visible =
                    (tabControl1.SelectedTab == tabLogic || tabControl1.SelectedTab == tabScenes)
                    || tabControl1.SelectedTab == tabSecurity;
                if (tabControl1.SelectedTab == tabScenes)
                {
                    lbSceneTargetDelayTime.Visible = lbSceneTargetDelayTimes.Visible = tbSceneDelay.Visible = btnSceneTargetSure.Visible = true;
                    btnAddnewInput.Visible = btnAddNewOutput.Visible = false;

                }
                else
                {
                    lbSceneTargetDelayTime.Visible = lbSceneTargetDelayTimes.Visible = tbSceneDelay.Visible = btnSceneTargetSure.Visible = false;
                    btnAddnewInput.Visible = btnAddNewOutput.Visible = true;
                }
                chkbBypass.Visible = tabGW.SelectedTab == tabGWDevices && tabControl1.SelectedTab == tabSecurity;
                if (myGateway == null) return;  //no load any information from the hard device 
                if (tabGW.SelectedTab == tabKnx)
                {
                    if (cbFunction.Items.Count > 0)
                    {
                        // Selecting the KNX tab preselects index 2 of cbFunction when the list has
                        // items.
                        cbFunction.SelectedIndex = 2;
                    }
                }

                cbComparisonOperator.Visible = tabControl1.SelectedTab == tabLogic;
                // Without a SID list, the scene and logic trees are left as they were.
                if (myGateway.SidLists == null) return;

                tvGWDevices.Nodes["tnGWDevices"].Nodes.Clear();
                for (int i = 0; i < myGateway.SidLists.objects.Count; i++)
                {
                    tvGWDevices.Nodes["tnGWDevices"].Nodes.Add(myGateway.SidLists.objects[i].sid, myGateway.SidLists.objects[i].name);
                }

                if (myGateway.SceneLists != null)
                {
                    if (myGateway.SceneLists.objects != null)
                    {
                        tvGWScenes.Nodes["tnGWScenes"].Nodes.Clear();
                        for (int i = 0; i < myGateway.SceneLists.objects.Count; i++)
                        {
                            // Scene nodes use the sid as the key and a 1-based prefix in the text,
                            // for example "3-" followed by the scene name.
                            tvGWScenes.Nodes["tnGWScenes"].Nodes.Add(myGateway.SceneLists.objects[i].sid, (i + 1).ToString() + "-" + myGateway.SceneLists.objects[i].name);
                        }
                    }
                }
                if (myGateway.LogicResponse != null)
                {
                    if (myGateway.LogicResponse.objects != null)
                    {
                        tvGWLogics.Nodes["tnGWLogics"].Nodes.Clear();
                        for (int i = 0; i < myGateway.LogicResponse.objects.Count; i++)
                        {
                            // Logic nodes follow the same key and numbering scheme as scene nodes.
                            tvGWLogics.Nodes["tnGWLogics"].Nodes.Add(myGateway.LogicResponse.objects[i].sid, (i + 1).ToString() + "-" + myGateway.LogicResponse.objects[i].name);
                        }
                    }
                }
                if (tabGW.SelectedTab == tabGWDevices)
                {
                    // isOutputAttr is reset to 0 whenever the device tab of tabGW is selected.
                    isOutputAttr = 0;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps the device tree's check marks consistent. The bIsDealingProcess guard stops the
        /// AfterCheck events raised by the Checked changes below from running this logic again.
        /// </summary>
        private void tvDevices_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (bIsDealingProcess) return;
            try
            {
                bIsDealingProcess = true;
                if (e.Node.Nodes != null && e.Node.Nodes.Count > 0)
                {
                    // A node with children passes its checked state to its direct children only.
                    // Because of the guard, deeper levels are not changed.
                    for (int i = 0; i < e.Node.Nodes.Count; i++) e.Node.Nodes[i].Checked = e.Node.Checked;
                }
                else
                {
                    // Checking a leaf also checks its parent, without touching the siblings.
                    // Unchecking a leaf leaves the parent checked.
                    if (e.Node.Checked && e.Node.Parent != null) e.Node.Parent.Checked = true;
                }
                bIsDealingProcess = false;
            }
            catch
            {
                // The guard is cleared here too, so an exception does not block later check
                // events.
                bIsDealingProcess = false;
            }
        }

        private void tsbOutput_Click(object sender, EventArgs e)
        {
        }
    }
}
