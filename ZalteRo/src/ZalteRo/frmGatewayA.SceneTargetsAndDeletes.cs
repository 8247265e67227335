/*
 * Event handlers for a gateway configuration form. They load spaces and home bindings from the
 * gateway, edit a logic's output delay, and add or update scene targets as key/value status lists,
 * then refresh the target grid. They also delete logics, scenes, and security inputs or outputs,
 * and send sync and find-device requests. The handlers share myGateway's in-memory lists
 * (SceneLists, LogicResponse, SecurityLists, SidLists) and mark edited scenes or logics through
 * the "need save" lists. Logic and scene deletions send a message through FinalTcpSendArray and
 * then update the local list and grid. Security deletions only change the local lists. Most
 * handlers catch and discard exceptions, so a missing row or failed lookup ends the handler with
 * no message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Timers;
using System.Net.Sockets;
using System.Linq;
using System.Net.NetworkInformation;
using Newtonsoft.Json;
using System.Web.Script.Serialization;
using System.Drawing.Printing;
using static ZalteRo.GateWay;
namespace ZalteRo
{
    public partial class frmGatewayA : Form
    {
        /// <summary>
        /// Runs two request-and-check loops in order: spaces first, then the home bind list built
        /// from those spaces. Each loop allows four attempts, because the counter goes 1, 2, 3, 4
        /// and returns only once it exceeds 3. If either loop gives up, the driver config read at
        /// the end never happens.
        /// </summary>
        private void btnSpace_Click(object sender, EventArgs e)
        {
            try
            {
                // The tree is emptied before any request, so it stays empty if the space loop
                // gives up.
                tvSpace.Nodes.Clear();
                var iTryCount = 0;

                while (true)
                {
                    myGateway.GetGateWaySpace();

                    // The reply is expected to have filled spacesInfo once TimeBetwnNext(500)
                    // returns; a null spacesInfo or a null objects list counts as one failed try.
                    HDLUDP.TimeBetwnNext(500);
                    if (myGateway.spacesInfo == null || myGateway.spacesInfo.objects == null)
                    {
                        iTryCount++;
                        if (iTryCount > 3)
                        {
                            return;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                #region 綁定 
                // Reset to null so the null check below succeeds only on a list filled by this
                // request, not one left over from an earlier click.
                myGateway.myHomeBindList = null;
                iTryCount = 0;

                while (true)
                {
                    // Uses the space objects just fetched, which is why the space loop must
                    // succeed before this one starts.
                    myGateway.GetHomeBindList(myGateway.spacesInfo.objects);

                    HDLUDP.TimeBetwnNext(500);
                    if (myGateway.myHomeBindList == null)
                    {
                        iTryCount++;
                        if (iTryCount > 3)
                        {
                            return;
                        }
                    }
                    else
                    {
                        break;
                    }
                }

                #endregion


                HDLUDP.TimeBetwnNext(200);

                // Reached only after both spaces and bindings arrived, with a further
                // TimeBetwnNext(200) between the bind list and this read.
                myGateway.ReadDriverAiplusConfigInfo();
            }
            catch (Exception)
            {
                // Rethrows, so failures here reach the caller, unlike the other handlers that
                // discard them.
                throw;
            }
        }

        /// <summary>
        /// Copies the output delay text into the selected logic's output_delay and flags that logic
        /// for saving. It returns early while isLoadingLogic is set, so text changes made then
        /// neither write into LogicResponse nor add a save flag.
        /// </summary>
        private void UserTime1_UserControlTextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoadingLogic)
                    return;
                if (myGateway != null)
                {
                    if (myGateway.LogicResponse != null)
                    {
                        if (myGateway.LogicResponse.objects != null)
                        {
                            // The logic sid comes from column 2 of dgvLogic's current row; a null
                            // CurrentRow throws and the catch drops the edit.
                            var sSidSelectedNow = dgvLogic.Rows[dgvLogic.CurrentRow.Index].Cells[2].Value.ToString();
                            if (myGateway.LogicResponse.objects.Find(p => p.sid == sSidSelectedNow) != null)
                            {
                                // Values above 3600 are capped in both the box and the model:
                                // "5000" becomes "3600". Other numbers pass through Convert, so
                                // "045" is stored as "45". Non-numeric text throws and nothing is
                                // stored.
                                if (Convert.ToInt32(outputDelay.UserControlText) > 3600)
                                {
                                    outputDelay.UserControlText = "3600";
                                    myGateway.LogicResponse.objects.Find(p => p.sid == sSidSelectedNow).output_delay = "3600";

                                }
                                else {
                                    myGateway.LogicResponse.objects.Find(p => p.sid == sSidSelectedNow).output_delay = Convert.ToInt32(outputDelay.UserControlText).ToString();
                                }
                                LogicListWhichNeedSave tempSaveLogic = new LogicListWhichNeedSave();

                                tempSaveLogic.sid = sSidSelectedNow;
                                tempSaveLogic.isSaveLogic = true;
                                // An existing entry for the sid is re-flagged rather than adding
                                // another one, so this handler never creates a second entry for
                                // the same logic.
                                if (myGateway.LogicListWhichOneNeedSave.Find(p => p.sid == sSidSelectedNow) != null)
                                {
                                    myGateway.LogicListWhichOneNeedSave.Find(p => p.sid == sSidSelectedNow).isSaveLogic = true;
                                }
                                else {
                                    myGateway.LogicListWhichOneNeedSave.Add(tempSaveLogic);
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                
            }
        }

        private void cbSceneTargetValue_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cbSceneTargetDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void tbSceneTargetDelayTime_TextChanged(object sender, EventArgs e)
        {
        }

        private void cbSceneGroupID_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cbSceneValueTest_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void chkbHDLON_CheckedChanged(object sender, EventArgs e)
        {
        }

      
        /// <summary>
        /// Shows the clicked target's sid (column 2) and name (column 1). It then fills
        /// cbLogicInputType with the attribute keys of the matching SidLists entry and preselects
        /// the first key, which is what btnSceneTargetSure_Click later reads as the key.
        /// </summary>
        private void dgvSceneTargets_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {


                if (dgvSceneTargets.Rows.Count > 0) {
                    lbLogicInputSid.Text = dgvSceneTargets.Rows[e.RowIndex].Cells[2].Value.ToString();
                    lbSidName.Text = dgvSceneTargets.Rows[e.RowIndex].Cells[1].Value.ToString();
                    
                    cbLogicInputType.Items.Clear();
                    // The Find runs again on every iteration. If no SidLists entry matches, it
                    // throws and the catch leaves the labels set but the combo empty. A header
                    // click (RowIndex -1) throws before anything changes.
                    for(int i = 0;i< myGateway.SidLists.objects.ToList().Find(p => p.sid == dgvSceneTargets.Rows[e.RowIndex].Cells[2].Value.ToString()).attributes.Count;i++)
                    {

                        cbLogicInputType.Items.Add(myGateway.SidLists.objects.ToList().Find(p => p.sid == dgvSceneTargets.Rows[e.RowIndex].Cells[2].Value.ToString()).attributes[i].key);
                    }
                    if (cbLogicInputType.Items.Count > 0)
                    {
                        cbLogicInputType.SelectedIndex = 0;
                    }
                }
            }
            catch
            {

            }
        }

        private void button9_Click_3(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each of these three checkbox handlers enables its text box only while the box is
        /// checked.
        /// </summary>
        private void chbMessage_CheckedChanged(object sender, EventArgs e)
        {
            tbMessage.Enabled = chbMessage.Checked;
        }

        private void chbMail_CheckedChanged(object sender, EventArgs e)
        {
            tbMail.Enabled = chbMail.Checked;
        }

        private void chbApp_CheckedChanged(object sender, EventArgs e)
        {
            tbApp.Enabled = chbApp.Checked;
        }

        private void cbLogicInputDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The operator box shows only for data type index 2 or 3 and only while the Logic tab
            // is selected. Switching tabs does not re-run this check.
            cbComparisonOperator.Visible = (cbLogicInputDataType.SelectedIndex == 2 || cbLogicInputDataType.SelectedIndex == 3) && tabControl1.SelectedTab == tabLogic;
        }
        /// <summary>
        /// Writes the chosen key, value and delay into the selected scene's function for the sid in
        /// lbLogicInputSid. It updates an existing function in place, or appends a new function and
        /// rebuilds the whole target grid. The scene is flagged for saving only if it already has
        /// an entry in ScenesListWhichOneNeedSave.
        /// </summary>
        private void btnSceneTargetSure_Click(object sender, EventArgs e)
        {
            try
            {
              
                string sSceneidTmp = dgvScenes.Rows[dgvScenes.CurrentRow.Index].Cells[2].Value.ToString();
                // An empty room cell is written as "255" in the grid before the Int16 conversion,
                // so the default also shows in dgvScenes.
                if (dgvScenes.Rows[dgvScenes.CurrentRow.Index].Cells[4].Value == null)
                {
                    dgvScenes.Rows[dgvScenes.CurrentRow.Index].Cells[4].Value = "255";
                }
                Int16 iRoomAttr = Convert.ToInt16(dgvScenes.Rows[dgvScenes.CurrentRow.Index].Cells[4].Value);
                GateWay.sceneObj temp = myGateway.SceneLists.objects.Find(p => p.sid == sSceneidTmp);

                if (temp != null)
                {
                    if (temp.functions == null)
                        temp.functions = new List<FuncObj>();
                   
                    // Keys in this list are refused. The handler shows INI message 00003, sets
                    // isOutputAttr to 2, calls getOutputOrInputAttrs and returns before the scene
                    // is changed.
                    switch (cbLogicInputType.Text)
                    {
                        case "room_temp":
                        case "value":
                        case "indoor_temp":
                        case "outdoor_temp":
                        case "humidity":
                        case "playlist_name":
                        case "song_name":
                        case "song_time":
                        case "playing_time":
                        case "lux":
                        case "error_value":
                        case "precision":
                        case "temp":
                        case "type":
                        case "status":
                        case "speed":
                            MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("HDLLINKGateway", "00003", ""));
                            isOutputAttr = 2;
                            getOutputOrInputAttrs();
                            return;
                        default:
                            break;
                    }


                    // Functions are matched by sid, so one scene holds at most one function per
                    // target through this handler.
                    FuncObj tempFunctions = temp.functions.Find(p => p.sid == lbLogicInputSid.Text);

                    if (tempFunctions != null)
                    {
                        // The delay is parsed as Int16: "abc" or a value above 32767 throws here
                        // before any status changes. "007" is stored as "7".
                        tempFunctions.delay = Convert.ToInt16(tbSceneDelay.Text).ToString();

                        if (tempFunctions.status == null)
                            temp.functions.Find(p => p.sid == lbLogicInputSid.Text).status = new List<statusObj>();
                        statusObj tempStatusobj = new statusObj();
                        tempStatusobj.key = cbLogicInputType.Text;
                        tempStatusobj.value = cbLogicInputValue.Text;
                        // Status entries are keyed by key. If a function holds [a(1)], applying
                        // a=2 gives [a(2)], while applying b=5 gives [a(1); b(5)].
                        statusObj tempstatus = temp.functions.Find(p => p.sid == lbLogicInputSid.Text).status.Find(P => P.key == tempStatusobj.key);
                        if(tempstatus == null)
                        {
                            myGateway.SceneLists.objects.Find(p => p.sid == sSceneidTmp).functions.Find(p => p.sid == lbLogicInputSid.Text).status.Add(tempStatusobj);

                        }
                        else {
                            myGateway.SceneLists.objects.Find(p => p.sid == sSceneidTmp).functions.Find(p => p.sid == lbLogicInputSid.Text).status.Find(P => P.key == tempStatusobj.key).value = tempStatusobj.value;
                        }
                       
                        // Builds the display text as "key(value);" per entry, for example
                        // "a(1);b(5);". Only the current target row's columns 3 and 4 are
                        // rewritten, not the whole grid.
                        var sStr2 = "";
                        if (myGateway.SceneLists.objects.Find(p => p.sid == sSceneidTmp).functions.Find(p => p.sid == lbLogicInputSid.Text).status != null)
                        {
                            for (int j = 0; j < myGateway.SceneLists.objects.Find(p => p.sid == sSceneidTmp).functions.Find(p => p.sid == lbLogicInputSid.Text).status.Count; j++)
                            {
                                sStr2 += myGateway.SceneLists.objects.Find(p => p.sid == sSceneidTmp).functions.Find(p => p.sid == lbLogicInputSid.Text).status[j].key + "(" + myGateway.SceneLists.objects.Find(p => p.sid == sSceneidTmp).functions.Find(p => p.sid == lbLogicInputSid.Text).status[j].value.ToString() + ");";
                            }
                        }

                        dgvSceneTargets.Rows[dgvSceneTargets.CurrentRow.Index].Cells[3].Value = sStr2;
                        dgvSceneTargets.Rows[dgvSceneTargets.CurrentRow.Index].Cells[4].Value = tbSceneDelay.Text;

                        // No entry is added when the scene is missing from the save list; the flag
                        // is set only on an existing entry.
                        if (myGateway.ScenesListWhichOneNeedSave != null)
                        {
                            if (myGateway.ScenesListWhichOneNeedSave.Find(p => p.sid == sSceneidTmp) != null)
                            {
                                myGateway.ScenesListWhichOneNeedSave.Find(p => p.sid == sSceneidTmp).isSaveScene = true;
                            }
                        }

                    }
                    else {
                        // A new function starts with a single status entry built from the current
                        // key and value. The grid is then cleared and rebuilt from every function
                        // in the scene.
                        tempFunctions = new FuncObj();
                        tempFunctions.sid = lbLogicInputSid.Text;
                        tempFunctions.status = new List<statusObj>();
                        tempFunctions.delay = Convert.ToInt16(tbSceneDelay.Text).ToString();
                        statusObj tempStatusobj = new statusObj();
                        tempStatusobj.key = cbLogicInputType.Text;
                        tempStatusobj.value = cbLogicInputValue.Text;
                        tempFunctions.status.Add(tempStatusobj);
                        temp.functions.Add(tempFunctions);


                        var sSceneTargetTelayTimeTmp = "";
                        var sStr2 = "";

                        dgvSceneTargets.Rows.Clear();

                        for (int i = 0; i < temp.functions.Count; i++)
                        {

                            sStr2 = "";
                            if (temp.functions[i].status != null)
                            {
                                for (int j = 0; j < temp.functions[i].status.Count; j++)
                                {
                                    sStr2 += temp.functions[i].status[j].key + "(" + temp.functions[i].status[j].value.ToString() + ");";
                                }
                            }

                            sSceneTargetTelayTimeTmp = "";

                            if (myGateway.SidLists != null)
                            {
                                if (myGateway.SidLists.objects.ToList().Find(P => P.sid == temp.functions[i].sid) != null)
                                {
                                    sSceneTargetTelayTimeTmp = myGateway.SidLists.objects.ToList().Find(P => P.sid == temp.functions[i].sid).name;
                                }
                            }


                            // The name falls back to the sid when SidLists is null or has no entry
                            // for it. Each row holds position (from 1), name, sid, status text and
                            // delay.
                            if (sSceneTargetTelayTimeTmp == "")
                                sSceneTargetTelayTimeTmp = temp.functions[i].sid;

                            object[] rowTmp = new object[] {(i+1).ToString(),
                                                       sSceneTargetTelayTimeTmp,temp.functions[i].sid,
                            sStr2,
                            temp.functions[i].delay};

                            dgvSceneTargets.Rows.Add(rowTmp);


                        }

                        if (myGateway.ScenesListWhichOneNeedSave != null)
                        {
                            if (myGateway.ScenesListWhichOneNeedSave.Find(p => p.sid == sSceneidTmp) != null)
                            {
                                myGateway.ScenesListWhichOneNeedSave.Find(p => p.sid == sSceneidTmp).isSaveScene = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }


        /// <summary>
        /// After OK on INI message 00004 (Cancel is the default button), this sends a delete for
        /// the current logic. The message carries one LogicObject holding only the sid. The logic
        /// is then removed from LogicResponse.objects and from the grid, and button10 is disabled
        /// while this runs.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvLogic.Rows.Count < 0)
                    return;
                if (dgvLogic.CurrentRow.Index < 0)
                    return;
                DialogResult result = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("HDLLINKGateway", "00004", ""), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);


                if (result == DialogResult.OK)
                {
                    logicResponse sendLogicOject = new logicResponse();
                    sendLogicOject.id = myGateway.getMessageID();
                    button10.Enabled = false;
                    sendLogicOject.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();

                    sendLogicOject.objects = new List<GateWay.LogicObject>();
                    GateWay.LogicObject tempa = new GateWay.LogicObject();
                    tempa.sid = dgvLogic.Rows[dgvLogic.CurrentRow.Index].Cells[2].Value.ToString();
                    sendLogicOject.objects.Add(tempa);

                    // The delete is sent before the local removal, and the local removal does not
                    // depend on any reply.
                    myGateway.FinalTcpSendArray(sendLogicOject, deleteLogicTopic, false);

                    if (myGateway.LogicResponse.objects != null)
                    {
                        // This must run before RemoveAt below, because the Find reads the sid from
                        // the current row. If the sid is not found, Find gives null and Remove
                        // just returns false.
                        myGateway.LogicResponse.objects.Remove(myGateway.LogicResponse.objects.Find(p => p.sid == dgvLogic.Rows[dgvLogic.CurrentRow.Index].Cells[2].Value.ToString()));
                    }
                    dgvLogic.Rows.RemoveAt(dgvLogic.CurrentRow.Index);
                    HDLUDP.TimeBetwnNext(200);
                    button10.Enabled = true;

                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Deletes every selected scene in one message on deleteSceneTopic. Each scene is also
        /// removed from SceneLists while the message is being built, so the local list changes even
        /// if the send later throws.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvScenes.Rows.Count < 0)
                    return;
                if (dgvScenes.CurrentRow.Index < 0)
                    return;
                DialogResult result = MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("HDLLINKGateway", "00004", ""), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                
                if (result == DialogResult.OK)
                {
                    sceneLists sendSceneObject = new sceneLists();
                    sendSceneObject.id = myGateway.getMessageID();

                    sendSceneObject.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();

                    sendSceneObject.objects = new List<sceneObj>();
                    // Rows are taken from SelectedRows, not CurrentRow, so a multi-row selection
                    // yields one sceneObj per row, each holding only the sid from column 2.
                    for (int i = 0; i < dgvScenes.SelectedRows.Count; i++) {
                        sceneObj tmpSceneWillDelete = new sceneObj();
                        tmpSceneWillDelete.sid = dgvScenes.Rows[dgvScenes.SelectedRows[i].Index].Cells[2].Value.ToString();

                        sendSceneObject.objects.Add(tmpSceneWillDelete);

                        #region 從梲裡把它去除掉
                        if (myGateway.SceneLists != null)
                        {
                            if (myGateway.SceneLists.objects != null)
                            {
                                var tempobj = myGateway.SceneLists.objects.Find(p => p.sid == tmpSceneWillDelete.sid);
                                if (tempobj != null) {
                                    myGateway.SceneLists.objects.Remove(tempobj); 
                                }
                            }
                        }
                        #endregion
                    }

                   


                    myGateway.FinalTcpSendArray(sendSceneObject, GateWay.deleteSceneTopic, false);
                    HDLUDP.TimeBetwnNext(200);
                    // The target grid is cleared because its rows belonged to a scene that may be
                    // gone. After the 200 wait, WYR_GatewayDelegateEvent_GetSceneInfo(true) is
                    // called.
                    dgvSceneTargets.Rows.Clear();
                    WYR_GatewayDelegateEvent_GetSceneInfo(true);
                }
            }
            catch
            {

            }
        }



        /// <summary>
        /// Removes the input whose sid matches column 0 of dgvInput's current row from the security
        /// entry selected in dgvSecurityList. It then rebuilds dgvInput. No message is sent; only
        /// SecurityLists changes.
        /// </summary>
        private void DeleteInputTsmi_Click(object sender, EventArgs e)
        {
            try
            {
                string sSecuritysid = dgvSecurityList.Rows[dgvSecurityList.CurrentRow.Index].Cells[1].Value.ToString();
                // The security entry is matched on column 0; the column 1 value read above plays
                // no part in the lookup.
                string sCurrentSecuritySid = dgvSecurityList.Rows[dgvSecurityList.CurrentRow.Index].Cells[0].Value.ToString();

                if (myGateway.SecurityLists.objects.Find(p => p.sid == sCurrentSecuritySid) != null)
                {
                    if (myGateway.SecurityLists.objects.Find(p => p.sid == sCurrentSecuritySid).input != null)
                    {
                        string SdeviceSid = dgvInput.Rows[dgvInput.CurrentRow.Index].Cells[0].Value.ToString();

                        // The break right after Remove is needed: continuing the foreach over a
                        // modified list would throw on the next step. Only the first input with
                        // that sid is removed.
                        foreach (GateWay.SecurityInputWithbyPass tempinputobj in myGateway.SecurityLists.objects.Find(p => p.sid == sCurrentSecuritySid).input)
                        {
                            if (tempinputobj.sid == SdeviceSid)
                            {
                                myGateway.SecurityLists.objects.Find(p => p.sid == sCurrentSecuritySid).input.Remove(tempinputobj);
                                break;
                            }
                        }

                        dgvInput.Rows.Clear();

                        // Each input gives one row per condition, so an input with two conditions
                        // shows twice and one with a null condition list shows not at all. Columns
                        // are sid, device name (empty if not in SidLists), key, value and bypass.
                        for (int iInput = 0; iInput < myGateway.SecurityLists.objects.Find(p => p.sid == sCurrentSecuritySid).input.Count; iInput++)
                        {
                            string devicename = "";
                            if (myGateway.SidLists != null)
                            {
                                if (myGateway.SidLists.objects != null)
                                {
                                    GateWay.sidObject tempdevices = myGateway.SidLists.objects.ToList().Find(p => p.sid == myGateway.SecurityLists.objects.Find(P => P.sid == sCurrentSecuritySid).input[iInput].sid);
                                    if (tempdevices != null)
                                        devicename = tempdevices.name;
                                }
                            }
                            if (myGateway.SecurityLists.objects.Find(p => p.sid == sCurrentSecuritySid).input[iInput].condition != null)
                            {
                                for (int j = 0; j < myGateway.SecurityLists.objects.Find(p => p.sid == sCurrentSecuritySid).input[iInput].condition.Count; j++)
                                {
                                    object[] rowtmp = new object[] {myGateway.SecurityLists.objects.Find(p => p.sid == sCurrentSecuritySid).input[iInput].sid
                                        ,devicename,
                                    myGateway.SecurityLists.objects.Find(p => p.sid == sCurrentSecuritySid).input[iInput].condition[j].key,
                                    myGateway.SecurityLists.objects.Find(p => p.sid == sCurrentSecuritySid).input[iInput].condition[j].value,

                                    myGateway.SecurityLists.objects.Find(p => p.sid == sCurrentSecuritySid).input[iInput].bypass
                                    };
                                    dgvInput.Rows.Add(rowtmp);
                                }
                            }
                        }

                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same flow as DeleteInputTsmi_Click but on the output list and dgvStartOutput. Rows come
        /// from each output's status pairs and have no bypass column.
        /// </summary>
        private void DeleteOutputTsmi_Click(object sender, EventArgs e)
        {
            try
            {
                string sSecuritysid = dgvSecurityList.Rows[dgvSecurityList.CurrentRow.Index].Cells[1].Value.ToString();
                string sCurrentSecuritySid = dgvSecurityList.Rows[dgvSecurityList.CurrentRow.Index].Cells[0].Value.ToString();

                if (myGateway.SecurityLists.objects.Find(p => p.sid == sCurrentSecuritySid) != null)
                {
                    if (myGateway.SecurityLists.objects.Find(p => p.sid == sCurrentSecuritySid).output != null)
                    {
                        string SdeviceSid = dgvStartOutput.Rows[dgvStartOutput.CurrentRow.Index].Cells[0].Value.ToString();

                        // As with inputs, the break after Remove prevents the enumeration from
                        // continuing over a changed list.
                        foreach (GateWay.SecurityInput tempinputobj in myGateway.SecurityLists.objects.Find(p => p.sid == sCurrentSecuritySid).output)
                        {
                            if (tempinputobj.sid == SdeviceSid)
                            {
                                myGateway.SecurityLists.objects.Find(p => p.sid == sCurrentSecuritySid).output.Remove(tempinputobj);
                                break;
                            }
                        }

                        dgvStartOutput.Rows.Clear();
                        for (int iInput = 0; iInput < myGateway.SecurityLists.objects.Find(p => p.sid == sCurrentSecuritySid).output.Count; iInput++)
                        {
                            string devicename = "";
                            if (myGateway.SidLists != null)
                            {
                                if (myGateway.SidLists.objects != null)
                                {
                                    GateWay.sidObject tempdevices = myGateway.SidLists.objects.ToList().Find(p => p.sid == myGateway.SecurityLists.objects.Find(P => P.sid == sCurrentSecuritySid).output[iInput].sid);
                                    if (tempdevices != null)
                                        devicename = tempdevices.name;

                                }
                            }


                            if (myGateway.SecurityLists.objects.Find(p => p.sid == sCurrentSecuritySid).output[iInput].status != null)
                            {
                                for (int j = 0; j < myGateway.SecurityLists.objects.Find(p => p.sid == sCurrentSecuritySid).output[iInput].status.Count; j++)
                                {
                                    object[] rowtmp = new object[] {myGateway.SecurityLists.objects.Find(p => p.sid == sCurrentSecuritySid).output[iInput].sid
                                        ,devicename,
                                    myGateway.SecurityLists.objects.Find(p => p.sid == sCurrentSecuritySid).output[iInput].status[j].key,
                                    myGateway.SecurityLists.objects.Find(p => p.sid == sCurrentSecuritySid).output[iInput].status[j].value

                                    };
                                    dgvStartOutput.Rows.Add(rowtmp);
                                }
                            }

                        }
                    }
                }
            }
            catch
            {

            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // All work is in AddMenberToSecurity; any exception from it is discarded here.
                myGateway.AddMenberToSecurity();
            }
            catch
            {

            }
        }

        private void frmGatewayA_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        /// <summary>
        /// Sends a TopicObj with only a fresh message id and a time_stamp from
        /// ConvertDateTimeLong13 on aynSceneTopic. No objects are attached and no reply is awaited
        /// here.
        /// </summary>
        private void btnSynSence_Click(object sender, EventArgs e)
        {
            try
            {
                TopicObj SendOject = new TopicObj();
                SendOject.id = myGateway.getMessageID();
                SendOject.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                myGateway.FinalTcpSendArray(SendOject, aynSceneTopic, false);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same empty request as btnSynSence_Click, sent on aynFunctionAttributeTopic instead.
        /// </summary>
        private void btnSynOidSid_Click(object sender, EventArgs e)
        {
            try
            {
                TopicObj SendOject = new TopicObj();
                SendOject.id = myGateway.getMessageID();
                SendOject.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                myGateway.FinalTcpSendArray(SendOject, aynFunctionAttributeTopic, false);
            }
            catch { }
        }

        /// <summary>
        /// Sends a PositioningDeviceInfo for this form's device_mac with duration_time set to 10 on
        /// findDeviceTopic.
        /// </summary>
        private void btnFindDevice_Click(object sender, EventArgs e)
        {
            try
            {
                PositioningDeviceInfo SendOject = new PositioningDeviceInfo();
                // Reads iMessageID directly instead of calling getMessageID as the other senders
                // here do.
                SendOject.id = myGateway.iMessageID.ToString();
                SendOject.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                SendOject.objects = new PositioningDevice();
                SendOject.objects.device_mac = device_mac;
                SendOject.objects.duration_time = 10;
                myGateway.FinalTcpSendArray(SendOject, findDeviceTopic, false);
            }
            catch (Exception ex)
            {

            }
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            

        }

        private void contextMenuStrip5_Opening(object sender, CancelEventArgs e)
        {

        }
    }
}
