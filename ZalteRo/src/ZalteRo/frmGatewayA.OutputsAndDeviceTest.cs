/*
 * Builds logic rules, security-zone outputs and device tests from the device sid, attribute key
 * and value chosen in the form's shared controls. The add handlers find the rule selected in
 * dgvLogic (by the sid in its third cell) or the zone selected in dgvSecurityList. They then
 * either append a new input or output entry or overwrite the value of an existing entry with the
 * same sid and key, and they mirror each change as a row in the matching grid. Attribute keys and
 * value lists come from myGateway.SidLists, while cbType_SelectedIndexChanged supplies fixed value
 * lists per key. Most handlers wrap their work in catch blocks that discard any exception, so a
 * missing rule, sid, list or grid cell quietly ends the action part-way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Web.Script.Serialization;
using System.Collections.Specialized; //for NameValueCollection and StringCollection
using System.Runtime.Serialization.Json;

namespace ZalteRo
{
    public partial class frmGatewayA : Form
    {

        /// <summary>
        /// Adds the sid, key and value held in lbLogicInputSid, cbLogicInputType and
        /// cbLogicInputValue to whatever is selected on the active tab of tabControl1: an output of
        /// the selected logic rule, or a start output of the selected security zone. Afterwards it
        /// clears the check marks in both device trees. If neither tab is active, or myGateway is
        /// null, the model is untouched but the trees are still cleared.
        /// </summary>
        private void btnAddNewOutput_Click(object sender, EventArgs e)
        {

            try
            {
                if (myGateway != null)
                {

                    #region The logic
                    if (tabControl1.SelectedTab == tabLogic)
                    {
                        if (myGateway.LogicResponse != null)
                        {
                            if (myGateway.LogicResponse.objects != null)
                            {
                                // The rule's sid is read from the third cell of dgvLogic's current
                                // row; a null CurrentRow or cell value throws, and the outer catch
                                // ends the handler with nothing changed and the trees left
                                // checked.
                                string sSidSelectedNow = dgvLogic.Rows[dgvLogic.CurrentRow.Index].Cells[2].Value.ToString();

                                switch (cbLogicInputType.Text)
                                {
                                    // The keys listed here are not accepted as rule outputs. The
                                    // handler shows a message read from the INI file, switches the
                                    // picker to attributes and returns before anything is added.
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
                                        {
                                            MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("HDLLINKGateway", "00003", ""));
                                            isOutputAttr = 2;//0.input 1.output 2.Attributes
                                            getOutputOrInputAttrs();
                                            // Returning here also skips the tree-unchecking block
                                            // at the end of the handler, so the user's current
                                            // tree selection stays in place for the next pick.
                                            return;
                                        }
                                    default:
                                        {
                                            // If the rule's output list is null, it is created on
                                            // demand the way button3_Click creates it.
                                            if (myGateway.LogicResponse.objects.Find(p => p.sid == sSidSelectedNow).output == null) myGateway.LogicResponse.objects.Find(p => p.sid == sSidSelectedNow).output = new List<GateWay.LogicOutput>();
                                            if(myGateway.LogicResponse.objects.Find(p=>p.sid==sSidSelectedNow).output != null)
                                            {
                                                // Scans every output entry of the rule for one that
                                                // has this device sid and already holds this key.
                                                // The break leaves only the inner loop, but once the
                                                // flag is true the remaining entries cannot reset
                                                // it. An entry whose status list is null throws
                                                // here, and the outer catch abandons the add.
                                                bool isHaveTheSameOutput = false;
                                                foreach (var ss in myGateway.LogicResponse.objects.Find(p=>p.sid==sSidSelectedNow).output)
                                                {
                                                    if (ss.status.Count > 0)
                                                    {
                                                        for (int i = 0; i < ss.status.Count; i++)
                                                        {
                                                            if (ss.sid == lbLogicInputSid.Text && ss.status[i].key == cbLogicInputType.Text)
                                                            {
                                                                isHaveTheSameOutput = true;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                // The key is new for this device: either the device
                                                // already has an output entry and only a status item
                                                // is appended to it, or a whole new entry is
                                                // created. Either way, each device sid keeps a
                                                // single output entry in this rule when added from
                                                // here.
                                                if (!isHaveTheSameOutput)
                                                {
                                                    // Finds the output entry for the same device sid
                                                    // regardless of which keys it already holds; null
                                                    // means the device is not yet an output of this
                                                    // rule.
                                                    GateWay.LogicOutput logicInput = myGateway.LogicResponse.objects.Find(p => p.sid == sSidSelectedNow).output.Find(p => p.sid == lbLogicInputSid.Text);

                                                    if (logicInput == null)//如果查找到的对象是空，则需要新增
                                                    {
                                                        logicInput = new GateWay.LogicOutput();
                                                        // Entries created by this handler get target_type
                                                        // "1", while entries created by button3_Click leave
                                                        // target_type unset.
                                                        logicInput.target_type = "1";
                                                        logicInput.status = new List<GateWay.InputFunction>();
                                                        logicInput.sid = lbLogicInputSid.Text;
                                                        GateWay.InputFunction inputCondition = new GateWay.InputFunction();
                                                        inputCondition.key = cbLogicInputType.Text;
                                                        // data_type comes from GetDataType for this sid and
                                                        // key, whereas button3_Click takes it from
                                                        // cbLogicOutputDataType.
                                                        inputCondition.data_type = GetDataType(logicInput.sid, inputCondition.key);
                                                        inputCondition.value = cbLogicInputValue.Text;
                                                        logicInput.status.Add(inputCondition);

                                                        myGateway.LogicResponse.objects.Find(p => p.sid == sSidSelectedNow).output.Add(logicInput);
                                                        //根据输入的Sid确认名称
                                                        string SsidName = "";
                                                        // The display name is the name of the matching
                                                        // SidLists entry, or an empty string when SidLists,
                                                        // its objects or the sid itself is missing; the row
                                                        // is added in all three cases.
                                                        if (myGateway.SidLists != null)
                                                        {
                                                            if (myGateway.SidLists.objects != null)
                                                            {
                                                                GateWay.sidObject j = myGateway.SidLists.objects.ToList().Find(P => P.sid == lbLogicInputSid.Text);
                                                                if (j != null)
                                                                {
                                                                    SsidName = j.name;
                                                                }
                                                            }
                                                        }

                                                        // Grid row layout is sid, device name, key and
                                                        // value; the update branch below matches on columns
                                                        // 0 and 2 and writes column 3.
                                                        object[] add = { lbLogicInputSid.Text, SsidName, cbLogicInputType.Text, cbLogicInputValue.Text };
                                                        dgvLogicOutput.Rows.Add(add);
                                                    }
                                                    else
                                                    {
                                                        // The device already has an output entry without
                                                        // this key, so only a new status item is appended to
                                                        // that entry. Each key of one device still shows as
                                                        // its own grid row.
                                                        GateWay.InputFunction inputCondition = new GateWay.InputFunction();
                                                        inputCondition.key = cbLogicInputType.Text;
                                                        inputCondition.data_type = GetDataType(logicInput.sid, inputCondition.key);
                                                        inputCondition.value = cbLogicInputValue.Text;
                                                        // The lookup by sid resolves to the same object as
                                                        // logicInput, so this appends to the entry found
                                                        // above.
                                                        myGateway.LogicResponse.objects.Find(p => p.sid == sSidSelectedNow).output.Find(p => p.sid == lbLogicInputSid.Text).status.Add(inputCondition);
                                                        //在Table里面做记录
                                                        //根据输入的Sid确认名称
                                                        string SsidName = "";
                                                        // Same name lookup as in the creation branch; an
                                                        // unknown sid yields an empty name column rather
                                                        // than skipping the row.
                                                        if (myGateway.SidLists != null)
                                                        {
                                                            if (myGateway.SidLists.objects != null)
                                                            {
                                                                GateWay.sidObject j = myGateway.SidLists.objects.ToList().Find(P => P.sid == lbLogicInputSid.Text);
                                                                if (j != null)
                                                                {
                                                                    SsidName = j.name;
                                                                }
                                                            }
                                                        }

                                                        object[] add = { lbLogicInputSid.Text, SsidName, cbLogicInputType.Text, cbLogicInputValue.Text };
                                                        dgvLogicOutput.Rows.Add(add);

                                                    }
                                                }
                                                else
                                                {
                                                    //如果已经有了select的列，需要修改目标属性和目标值
                                                    myGateway.LogicResponse.objects.Find(p => p.sid == sSidSelectedNow).output.Find(p => p.sid == lbLogicInputSid.Text && p.status.Exists(q => q.key == cbLogicInputType.Text)).status.Find(p => p.key == cbLogicInputType.Text).value = cbLogicInputValue.Text;
                                                    // Only rows matching both sid and key are updated,
                                                    // so the device's other keys keep their values.
                                                    // Example: rows (S, name, on_off, on) and (S, name,
                                                    // brightness, 50) with key brightness and value 80
                                                    // change only the second row to 80.
                                                    for (int i = 0; i < dgvLogicOutput.Rows.Count; i++)
                                                    {
                                                        if (dgvLogicOutput.Rows[i].Cells[0].Value.ToString() == lbLogicInputSid.Text && dgvLogicOutput.Rows[i].Cells[2].Value.ToString() == cbLogicInputType.Text)
                                                        {
                                                            dgvLogicOutput.Rows[i].Cells[3].Value = cbLogicInputValue.Text;
                                                        }
                                                    }
                                                }

                                                // Flags the selected rule as edited in
                                                // LogicListWhichOneNeedSave. If the sid already has
                                                // a flag entry it is set to true again, so this path
                                                // adds no second entry for the same rule.
                                                if (myGateway.LogicListWhichOneNeedSave == null) myGateway.LogicListWhichOneNeedSave = new List<GateWay.LogicListWhichNeedSave>();
                                                GateWay.LogicListWhichNeedSave LogicListWhichOneNeedSaveObj = new GateWay.LogicListWhichNeedSave();
                                                LogicListWhichOneNeedSaveObj.sid = sSidSelectedNow;
                                                LogicListWhichOneNeedSaveObj.isSaveLogic = true;
                                                if (myGateway.LogicListWhichOneNeedSave.Find(p => p.sid == sSidSelectedNow) != null)
                                                {
                                                    myGateway.LogicListWhichOneNeedSave.Find(p => p.sid == sSidSelectedNow).isSaveLogic = true;
                                                }
                                                else
                                                    myGateway.LogicListWhichOneNeedSave.Add(LogicListWhichOneNeedSaveObj);
                                            }
                                        }
                                        break;
                                }



                            }
                        }
                    }
                    #endregion The logic

                    #region The security
                    else if (tabControl1.SelectedTab == tabSecurity)
                    {

                        //选择要添加布防的Sid ，布防模式要存在，才能继续操作
                        if (lbLogicInputSid.Text.Length != 28) return;
                        string sType = "";
                        string sModel = dgvSecurityList.Rows[dgvSecurityList.CurrentRow.Index].Cells[1].Value.ToString();
                        // Maps the type text in the second cell of the selected zone row to the
                        // type stored on the zone: the three labels checked here give mute, all
                        // and all_day, and any other text gives normal. A null cell value throws
                        // in the ToString above and the catch abandons the add.
                        if (sModel == "静音防区")
                        {
                            sType = "mute";
                        }
                        else if (sModel == "全宅布防")
                        {
                            sType = "all";
                        }
                        else if (sModel == "24小时防区")
                        {
                            sType = "all_day";
                        }
                        else
                        {
                            sType = "normal";
                        }

                        string sCurrentSecuritySid = dgvSecurityList.Rows[dgvSecurityList.CurrentRow.Index].Cells[0].Value.ToString();
                        // An empty sid cell means the zone row has no model object yet: a new sid
                        // is generated by FormingNewSecurityid, written back into the grid, and a
                        // zone with the mapped type is added to SecurityLists.
                        if (sCurrentSecuritySid == "")
                        {
                            GateWay.SecurityListObj securityListObj = new GateWay.SecurityListObj();
                            securityListObj.sid = FormingNewSecurityid();
                            sCurrentSecuritySid = securityListObj.sid;
                            dgvSecurityList.Rows[dgvSecurityList.CurrentRow.Index].Cells[0].Value = securityListObj.sid;
                            securityListObj.type = sType;
                            if (myGateway.SecurityLists.objects == null) myGateway.SecurityLists.objects = new List<GateWay.SecurityListObj>();
                            myGateway.SecurityLists.objects.Add(securityListObj);
                        }

                        if (myGateway.SecurityLists != null)
                        {
                            if (myGateway.SecurityLists.objects != null)
                            {
                                // The lookup matches on both sid and type. If the grid row's type
                                // text has changed since the sid was created, no entry matches,
                                // and a new object with yet another new sid is added. That sid
                                // replaces sCurrentSecuritySid and the grid cell, so the Find
                                // calls below locate the new object.
                                GateWay.SecurityListObj securityListObj = myGateway.SecurityLists.objects.Find(p => p.sid == sCurrentSecuritySid && p.type == sType);
                                if (securityListObj == null) { securityListObj = new GateWay.SecurityListObj(); securityListObj.sid = FormingNewSecurityid(); securityListObj.type = sType; myGateway.SecurityLists.objects.Add(securityListObj); sCurrentSecuritySid = securityListObj.sid; dgvSecurityList.Rows[dgvSecurityList.CurrentRow.Index].Cells[0].Value = securityListObj.sid; }
                                // Outputs are only added while the start-output page of
                                // tabSecurityOutputPage is shown. On any other page the zone may
                                // still have been created above, but no output is added and
                                // dgvStartOutput is not touched.
                                if (tabSecurityOutputPage.SelectedTab == tabSecurityStart_output)
                                {
                                    // Creates the zone's output list on demand, then looks for the
                                    // one output entry that belongs to the chosen device sid.
                                    if (myGateway.SecurityLists.objects.Find(p => p.sid == sCurrentSecuritySid && p.type == sType).output == null) myGateway.SecurityLists.objects.Find(p => p.sid == sCurrentSecuritySid && p.type == sType).output = new List<GateWay.SecurityInput>();
                                    GateWay.SecurityInput securityInputObj = myGateway.SecurityLists.objects.Find(p => p.sid == sCurrentSecuritySid && p.type == sType).output.Find(p => p.sid == lbLogicInputSid.Text);
                                    // No entry for this device yet: a new one is created with a
                                    // single status item for the chosen key, added to the zone,
                                    // and shown as one new grid row.
                                    if (securityInputObj == null)
                                    {
                                        securityInputObj = new GateWay.SecurityInput();
                                        securityInputObj.sid = lbLogicInputSid.Text;
                                        securityInputObj.status = new List<GateWay.SecurityFunc>();
                                        GateWay.SecurityFunc statusObj = new GateWay.SecurityFunc();
                                        statusObj.key = cbLogicInputType.Text;
                                        // data_type is filled by GetDataType for the device sid
                                        // and key, as in the logic branch.
                                        statusObj.data_type = GetDataType(securityInputObj.sid, statusObj.key);
                                        statusObj.value = cbLogicInputValue.Text;
                                        securityInputObj.status.Add(statusObj);
                                        myGateway.SecurityLists.objects.Find(p => p.sid == sCurrentSecuritySid && p.type == sType).output.Add(securityInputObj);
                                        //在Table里面做记录
                                        //根据输入的Sid确认名称
                                        string SsidName = "";
                                        // Display name resolved from SidLists by sid, falling back
                                        // to an empty string when the list or the device is
                                        // missing.
                                        if (myGateway.SidLists != null)
                                        {
                                            if (myGateway.SidLists.objects != null)
                                            {
                                                GateWay.sidObject j = myGateway.SidLists.objects.ToList().Find(P => P.sid == lbLogicInputSid.Text);
                                                if (j != null)
                                                {
                                                    SsidName = j.name;
                                                }
                                            }
                                        }
                                        object[] add = { lbLogicInputSid.Text, SsidName, cbLogicInputType.Text, cbLogicInputValue.Text };
                                        dgvStartOutput.Rows.Add(add);
                                    }
                                    else
                                    {
                                        // The device already has an entry. An existing key gets
                                        // its value replaced and a new key is appended, so each
                                        // key appears at most once in the entry's status list.
                                        if (securityInputObj.status == null) securityInputObj.status = new List<GateWay.SecurityFunc>();
                                        if (securityInputObj.status.Find(p => p.key == cbLogicInputType.Text) != null)
                                        {
                                            securityInputObj.status.Find(p => p.key == cbLogicInputType.Text).value = cbLogicInputValue.Text;
                                        }
                                        else
                                        {
                                            GateWay.SecurityFunc statusObj = new GateWay.SecurityFunc();
                                            statusObj.key = cbLogicInputType.Text;
                                            statusObj.data_type = GetDataType(securityInputObj.sid, statusObj.key);
                                            statusObj.value = cbLogicInputValue.Text;
                                            securityInputObj.status.Add(statusObj);
                                        }
                                        //在Table里面做记录
                                        for (int i = dgvStartOutput.Rows.Count - 1; i >= 0; i--)
                                        {
                                            if (dgvStartOutput.Rows[i].Cells[0].Value.ToString() == securityInputObj.sid)
                                            {
                                                dgvStartOutput.Rows.RemoveAt(i);
                                            }
                                        }
                                        //根据输入的Sid确认名称
                                        string SsidName = "";
                                        if (myGateway.SidLists != null)
                                        {
                                            if (myGateway.SidLists.objects != null)
                                            {
                                                GateWay.sidObject j = myGateway.SidLists.objects.ToList().Find(P => P.sid == lbLogicInputSid.Text);
                                                if (j != null)
                                                {
                                                    SsidName = j.name;
                                                }
                                            }
                                        }
                                        // Re-adds one row per status item in model order. Example:
                                        // an entry holding on_off and fan that gains brightness
                                        // ends as three fresh rows at the bottom of the grid,
                                        // after any other devices' rows.
                                        for (int i = 0; i < securityInputObj.status.Count; i++)
                                        {
                                            object[] add = { lbLogicInputSid.Text, SsidName, securityInputObj.status[i].key, securityInputObj.status[i].value };
                                            dgvStartOutput.Rows.Add(add);
                                        }
                                    }
                                }
                            }

                        }


                    }
                    #endregion The security
                }
                #region 取消所有选中内容
                // Runs whether or not a branch above matched, including when myGateway is null.
                // bIsDealingProcess is true while the check marks are cleared and is reset to
                // false on both the normal and the exception path.
                try
                {
                    bIsDealingProcess = true;
                    // Only the top two levels of each tree are cleared; nodes nested deeper keep
                    // their check state.
                    for (int i_Node = 0; i_Node < tvDevices.Nodes.Count; i_Node++)
                    {
                        tvDevices.Nodes[i_Node].Checked = false;
                        if (tvDevices.Nodes[i_Node].Nodes != null)
                        {
                            for (int j_Node = 0; j_Node < tvDevices.Nodes[i_Node].Nodes.Count; j_Node++)
                            {
                                tvDevices.Nodes[i_Node].Nodes[j_Node].Checked = false;
                            }
                        }
                    }
                    for (int i_Node = 0; i_Node < tvGWDevices.Nodes.Count; i_Node++)
                    {
                        tvGWDevices.Nodes[i_Node].Checked = false;
                        if (tvGWDevices.Nodes[i_Node].Nodes != null)
                        {
                            for (int j_Node = 0; j_Node < tvGWDevices.Nodes[i_Node].Nodes.Count; j_Node++)
                            {
                                tvGWDevices.Nodes[i_Node].Nodes[j_Node].Checked = false;
                            }
                        }
                    }
                    bIsDealingProcess = false;
                }
                catch { bIsDealingProcess = false; }
                #endregion 取消所有选中内容
            }
            catch { }
        }

        /// <summary>
        /// Adjusts menus for the tab chosen in tabControl2. The area tab hides the oid-delete and
        /// remark items and the test panel, empties dgvDevices and shows the two room-type items;
        /// any other tab only hides the room-type items. selectAreaToolStripMenuItem is hidden in
        /// both cases.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.selectAreaToolStripMenuItem.Visible = false;
                if (this.tabControl2.SelectedTab == this.tabArea)
                {
                    tsmiDeleteAllOid.Visible = false;
                    this.importRemarkToolStripMenuItem.Visible = false;
                    this.panel9.Visible = false;
                    dgvDevices.Rows.Clear();
                    this.sCurrentRoomTypeToolStripMenuItem.Visible = true;
                    this.sWillSetRoomTypeToolStripMenuItem.Visible = true;
                }
                else
                {
                    this.sCurrentRoomTypeToolStripMenuItem.Visible = false;
                    this.sWillSetRoomTypeToolStripMenuItem.Visible = false;
                }

            }
            catch { }
        }

        private void btnAddDevices_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Relabels the address and current fields for the function index chosen in cbFunction;
        /// index -1 means nothing is selected and leaves the form unchanged.
        /// </summary>
        private void cbFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbFunction.SelectedIndex == -1) return;
            try
            {
                int fitSelectedIndex = cbFunction.SelectedIndex;

                // These two defaults are restored on every change, but the label texts are not: an
                // index without a case keeps whatever labels the previous selection set.
                chbCurrent.Visible = true;
                pnMeter.Visible = false;
                switch (fitSelectedIndex)
                {
                    // Indexes 1 and 2 share one label set, and index 3 keeps the address labels
                    // but repurposes the checkbox and the two lower labels.
                    case 1://灯光
                    case 2://窗帘
                        {
                            lbControl.Text = "开关地址：";
                            lbFeedback.Text = "反馈地址:";
                            chbCurrent.Text = "电流&&运行时间";
                            lbCurrent.Text = "电流：";
                            lbRunTime.Text = "运行时间：";
                        }
                        break;
                    case 3:
                        {
                            lbControl.Text = "开关地址：";
                            lbFeedback.Text = "反馈地址:";
                            chbCurrent.Text = "窗帘停止";
                            lbCurrent.Text = "停止控制：";
                            lbRunTime.Text = "停止反馈：";
                        }
                        break;
                    // Index 8 replaces the checkbox with the meter panel, enables both numeric
                    // fields and reuses all four labels for meter readings.
                    case 8:
                        {
                            chbCurrent.Visible = false;
                            pnMeter.Visible = true;
                            eibCurrent.Enabled = true;
                            eibRunTime.Enabled = true;
                            lbControl.Text = "总功耗：";
                            lbFeedback.Text = "有功功率:";
                            lbCurrent.Text = "电流：";
                            lbRunTime.Text = "电压：";
                        }
                        break;
                    default: break;
                }
            }
            catch { }

        }

        /// <summary>
        /// Fills cbLogicInputValue with the value list SidLists holds for the chosen key of the
        /// device in lbLogicInputSid and preselects the first value. The comparison operator box is
        /// shown only when that key's data_type is integer, number or float.
        /// </summary>
        private void cbLogicInputType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                cbLogicInputValue.Items.Clear();
                cbLogicInputValue.Text = "";
                // An unknown sid or key makes Find return null and the member access throws. The
                // catch then leaves the value box empty and the operator box in its previous
                // state.
                List<string> lSidValueTypes = myGateway.SidLists.objects.ToList().Find(p => p.sid == lbLogicInputSid.Text).attributes.Find(q => q.key == cbLogicInputType.Text).value;
                if (lSidValueTypes != null)
                {
                    for (int i = 0; i < lSidValueTypes.Count; i++)
                    {
                        cbLogicInputValue.Items.Add(lSidValueTypes[i]);
                    }

                    // A present but empty value list leaves the box with no items and empty text,
                    // so the user must type a value.
                    if (cbLogicInputValue.Items.Count > 0)
                    {
                        cbLogicInputValue.SelectedIndex = 0;
                    }
                    else
                        cbLogicInputValue.Text = "";
                }

                // The device and attribute are looked up a second time here; a null value list
                // above does not skip this step.
                string sValueChoose = myGateway.SidLists.objects.ToList().Find(p => p.sid == lbLogicInputSid.Text).attributes.Find(q => q.key == cbLogicInputType.Text).data_type;
                if (sValueChoose == "integer" || sValueChoose == "number" || sValueChoose == "float")
                {
                    cbComparisonOperator.Visible = true;
                }
                else
                    cbComparisonOperator.Visible = false;

            }
            catch { }
        } //选择输入值

        /// <summary>
        /// Adds the chosen sid, key and value as an input condition of the rule selected in
        /// dgvLogic, or overwrites the value when that sid already has a condition with the same
        /// key. When the rule's input list is null nothing is added, unlike the output handlers,
        /// which create their list.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (myGateway != null)
                {
                    if (myGateway.LogicResponse != null)
                    {
                        if (myGateway.LogicResponse.objects != null)
                        {
                            string sSidSelectedNow = dgvLogic.Rows[dgvLogic.CurrentRow.Index].Cells[2].Value.ToString();


                            if (myGateway.LogicResponse.objects.Find(p => p.sid == sSidSelectedNow).input != null)
                            {
                                bool isHaveTheSameInput = false;
                                foreach (var ss in myGateway.LogicResponse.objects.Find(p => p.sid == sSidSelectedNow).input)
                                {
                                    // Entries with a null or empty condition list are skipped
                                    // rather than throwing, unlike the output scans, which read
                                    // status.Count directly.
                                    if (ss.condition != null && ss.condition.Count > 0)
                                    {
                                        for (int i = 0; i < ss.condition.Count; i++)
                                        {
                                            if (ss.sid == lbLogicInputSid.Text && ss.condition[i].key == cbLogicInputType.Text)
                                            {
                                                isHaveTheSameInput = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                                if (!isHaveTheSameInput)
                                {
                                    GateWay.LogicInput logicInput = new GateWay.LogicInput();
                                    // A new condition always becomes its own input entry with
                                    // condition_type "3" and one condition item, so a second key
                                    // for the same device is a second entry rather than an extra
                                    // item in the first.
                                    logicInput.condition_type = "3";
                                    logicInput.condition = new List<GateWay.InputFunction>();
                                    logicInput.sid = lbLogicInputSid.Text;
                                    GateWay.InputFunction inputCondition = new GateWay.InputFunction();
                                    inputCondition.key = cbLogicInputType.Text;
                                    inputCondition.data_type = GetDataType(logicInput.sid, inputCondition.key);
                                    inputCondition.value = cbLogicInputValue.Text;
                                    logicInput.condition.Add(inputCondition);

                                    myGateway.LogicResponse.objects.Find(p => p.sid == sSidSelectedNow).input.Add(logicInput);
                                    // The input grid columns are sid, name, key and value; the
                                    // update branch below writes the value to Cells[3].
                                    object[] add = { lbLogicInputSid.Text, SidName(lbLogicInputSid.Text), cbLogicInputType.Text, cbLogicInputValue.Text };
                                    dgvLogicInput.Rows.Add(add);
                                }
                                else
                                {
                                    //如果已经有了select的列，需要修改选择项
                                    myGateway.LogicResponse.objects.Find(p => p.sid == sSidSelectedNow).input.Find(p => p.sid == lbLogicInputSid.Text && p.condition.Exists(q => q.key == cbLogicInputType.Text)).condition.Find(p => p.key == cbLogicInputType.Text).value = cbLogicInputValue.Text;
                                    for (int i = 0; i < dgvLogicInput.Rows.Count; i++)
                                    {
                                        if (dgvLogicInput.Rows[i].Cells[0].Value.ToString() == lbLogicInputSid.Text)
                                        {
                                            dgvLogicInput.Rows[i].Cells[3].Value = cbLogicInputValue.Text;
                                        }
                                    }

                                }
                            }

                        }

                    }
                }
            }
            catch { }

        }
        private void pnlOutputInfo3_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Refills the output value box from the fixed per-key lists in
        /// cbType_SelectedIndexChanged; any exception raised there is discarded.
        /// </summary>
        private void cbLogicOutputType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                cbType_SelectedIndexChanged(cbLogicOutputType, cbLogicOutputValue);

            }
            catch { }

        }
        /// <summary>
        /// Adds the sid, key, value and data type chosen in the output controls as an output of the
        /// selected rule, creating the rule's output list when it is null. Unlike
        /// btnAddNewOutput_Click, a new key always gets its own output entry, data_type comes from
        /// cbLogicOutputDataType, no target_type is set and the rule is not flagged in
        /// LogicListWhichOneNeedSave.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                if (myGateway != null)
                {
                    if (myGateway.LogicResponse != null)
                    {
                        if (myGateway.LogicResponse.objects != null)
                        {
                            string sSidSelectedNow = dgvLogic.Rows[dgvLogic.CurrentRow.Index].Cells[2].Value.ToString();
                            if (myGateway.LogicResponse.objects.Find(p => p.sid == sSidSelectedNow).output == null) myGateway.LogicResponse.objects.Find(p => p.sid == sSidSelectedNow).output = new List<GateWay.LogicOutput>();
                            if (myGateway.LogicResponse.objects.Find(p => p.sid == sSidSelectedNow).output != null)
                            {
                                bool isHaveTheSameOutput = false;
                                // Same duplicate scan as in btnAddNewOutput_Click, but against the
                                // output sid label and key box; an entry with a null status list
                                // throws and the catch ends the handler.
                                foreach (var ss in myGateway.LogicResponse.objects.Find(p => p.sid == sSidSelectedNow).output)
                                {
                                    if (ss.status.Count > 0)
                                    {
                                        for (int i = 0; i < ss.status.Count; i++)
                                        {
                                            if (ss.sid == lbLogicOutputSid.Text && ss.status[i].key == cbLogicOutputType.Text)
                                            {
                                                isHaveTheSameOutput = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                                if (!isHaveTheSameOutput)
                                {
                                    GateWay.LogicOutput logicInput = new GateWay.LogicOutput();
                                    logicInput.status = new List<GateWay.InputFunction>();
                                    logicInput.sid = lbLogicOutputSid.Text;
                                    GateWay.InputFunction inputCondition = new GateWay.InputFunction();
                                    inputCondition.data_type = cbLogicOutputDataType.Text;
                                    inputCondition.value = cbLogicOutputValue.Text;
                                    inputCondition.key = cbLogicOutputType.Text;
                                    logicInput.status.Add(inputCondition);

                                    myGateway.LogicResponse.objects.Find(p => p.sid == sSidSelectedNow).output.Add(logicInput);
                                    object[] add = { lbLogicOutputSid.Text, SidName(lbLogicOutputSid.Text), cbLogicOutputType.Text, cbLogicOutputValue.Text };
                                    dgvLogicOutput.Rows.Add(add);
                                }
                                else
                                {
                                    //如果已经有了select的列，需要修改目标属性和目标值
                                    myGateway.LogicResponse.objects.Find(p => p.sid == sSidSelectedNow).output.Find(p => p.sid == lbLogicOutputSid.Text && p.status.Exists(q => q.key == cbLogicOutputType.Text)).status.Find(p => p.key == cbLogicOutputType.Text).value = cbLogicOutputValue.Text;
                                    for (int i = 0; i < dgvLogicOutput.Rows.Count; i++)
                                    {
                                        if (dgvLogicOutput.Rows[i].Cells[0].Value.ToString() == lbLogicOutputSid.Text)
                                        {
                                            dgvLogicOutput.Rows[i].Cells[3].Value = cbLogicOutputValue.Text;
                                        }
                                    }
                                }

                            }

                        }

                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Commits the edit as soon as the current cell becomes dirty, so a checkbox or combo
        /// change in dgvDevices reaches the cell value at once instead of when the cell loses
        /// focus.
        /// </summary>
        private void dgvDevices_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvDevices.IsCurrentCellDirty)
            {
                dgvDevices.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void chkbTime1_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkbTime2_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void dgvSceneTargets_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// In sid mode (isOidOrSid equal to 1), double-clicking a device row opens the test panel
        /// for the sid held in column 12 and lists that device's attribute keys in cbTestType; in
        /// any other mode the double click does nothing.
        /// </summary>
        private void dgvDevices_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isOidOrSid == 1)
                {
                    try
                    {
                        // The remark column is made editable on every double click in sid mode,
                        // before any row check.
                        if (remark.ReadOnly)
                            remark.ReadOnly = false;
                        if (dgvDevices.Rows.Count > 0)
                        {
                            panel9.Visible = true;
                            // A header double click gives RowIndex -1, so this indexer throws; the
                            // inner catch then leaves the panel visible with the previous sid and
                            // key list.
                            lbTestSid.Text = dgvDevices.Rows[e.RowIndex].Cells[12].Value.ToString();
                            cbTestType.Items.Clear();
                            // The device is looked up again on each iteration and keys are added
                            // in attribute order; an unknown sid throws and leaves cbTestType
                            // empty.
                            for (int i = 0; i < myGateway.SidLists.objects.ToList().Find(p => p.sid == dgvDevices.Rows[e.RowIndex].Cells[12].Value.ToString()).attributes.Count; i++)
                            {
                                cbTestType.Items.Add(myGateway.SidLists.objects.ToList().Find(p => p.sid == dgvDevices.Rows[e.RowIndex].Cells[12].Value.ToString()).attributes[i].key);
                            }
                        }
                    }
                    catch { }
                }
            }
            catch { }
        }

        /// <summary>
        /// Fills cbTestValue for the test panel's sid and key in the same way
        /// cbLogicInputType_SelectedIndexChanged fills cbLogicInputValue, without the
        /// comparison-operator step.
        /// </summary>
        private void cbTestType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                cbTestValue.Items.Clear();
                cbTestValue.Text = "";
                List<string> lSidValueTypes = myGateway.SidLists.objects.ToList().Find(p => p.sid == lbTestSid.Text).attributes.Find(q => q.key == cbTestType.Text).value;
                if (lSidValueTypes != null)
                {
                    for (int i = 0; i < lSidValueTypes.Count; i++)
                    {
                        cbTestValue.Items.Add(lSidValueTypes[i]);
                    }

                    if (cbTestValue.Items.Count > 0)
                    {
                        cbTestValue.SelectedIndex = 0;
                    }
                    else
                        cbTestValue.Text = "";
                }

            }
            catch { }
        }

        /// <summary>
        /// Fills cbValue with a fixed value list for the key in cbType and preselects the first
        /// entry; unlisted keys fall back to on and off. cbWillSetValue is hidden first and only
        /// the temperature keys on the devices tab and song_step show it again.
        /// </summary>
        private void cbType_SelectedIndexChanged(ComboBox cbType,ComboBox cbValue)
        {
            cbValue.Items.Clear();
            cbValue.Items.Clear();
            cbWillSetValue.Visible = false;
            if (cbType.Text == "on_off")
            {
                cbValue.Items.Add("on");
                cbValue.Items.Add("off");
            }
            else if (cbType.Text == "brightness")
            {
                // brightness and openLevel both offer 0 to 100 inclusive, 101 items; volume below
                // offers 0 to 79.
                for (int i = 0; i <= 100; i++)
                {
                    cbValue.Items.Add(i.ToString());
                }
            }
            else if (cbType.Text == "fan")
            {
                cbValue.Items.Add("high");
                cbValue.Items.Add("medium");
                cbValue.Items.Add("low");
                cbValue.Items.Add("auto");
            }
            else if (cbType.Text == "mode")
            {

                // mode alone does not say which values apply, so the texts of all items in cbType
                // are joined and searched. Example: items on_off, mode and fan give a text
                // containing fan, so auto, cool, heat, dry and fan are offered; a text containing
                // song gives the play-order list; anything else gives day, night, away, normal and
                // timer. The test is a substring match, so any item containing fan wins first.
                string strs = "";
                for (int i = 0; i < cbType.Items.Count; i++)
                {
                    strs += cbType.Items[i].ToString();
                }

                if (strs.Contains("fan"))
                {
                    cbValue.Items.Add("auto");
                    cbValue.Items.Add("cool");
                    cbValue.Items.Add("heat");
                    cbValue.Items.Add("dry");
                    cbValue.Items.Add("fan");
                }
                else if (strs.Contains("song"))
                {
                    cbValue.Items.Add("single");
                    cbValue.Items.Add("single_circle");
                    cbValue.Items.Add("order");
                    cbValue.Items.Add("all");
                }
                else
                {
                    cbValue.Items.Add("day");
                    cbValue.Items.Add("night");
                    cbValue.Items.Add("away");
                    cbValue.Items.Add("normal");
                    cbValue.Items.Add("timer");
                }
            }
            else if (cbType.Text == "openLevel")
            {
                //Cortinas
                for (int i = 0; i <= 100; i++)
                {
                    cbValue.Items.Add(i.ToString());
                }
            }
            else if (cbType.Text == "temperature" || cbType.Text == "set_temperature")
            {

                // Outside the devices tab the temperature keys offer whole numbers 16 to 32, since
                // the loop stops before 33. On the devices tab a single value entry is offered and
                // cbWillSetValue is shown, whose text btnTest_Click passes along.
                if (tabControl1.SelectedTab != tabDevices)
                {
                    cbValue.Items.Clear();
                    for (int i = 16; i < 33; i++)
                    {
                        cbValue.Items.Add(i.ToString());
                    }
                }
                else
                {
                    cbValue.Items.Add("value");
                    cbWillSetValue.Visible = true;
                }
            }
            else if (cbType.Text == "volume")
            {
                for (int i = 0; i < 80; i++)
                {
                    cbValue.Items.Add(i.ToString());
                }
            }
            else if (cbType.Text == "song_step")
            {
                cbValue.Items.Add("up");
                cbValue.Items.Add("down");
                cbWillSetValue.Visible = true;
            }
            else if (cbType.Text == "audio")
            {
                cbValue.Items.Add("sdcard");
                cbValue.Items.Add("external_input");
                cbValue.Items.Add("ftp");
                cbValue.Items.Add("radio");
            }
            else if (cbType.Text == "list_channel")
            {
                cbValue.Items.Add("previous_list");
                cbValue.Items.Add("next_list");
                cbValue.Items.Add("list_no");
                cbValue.Items.Add("previous_chn");
                cbValue.Items.Add("next_chn");
                cbValue.Items.Add("chn_choose");
            }
            else if (cbType.Text == "swing")
            {
                cbValue.Items.Add("up");
                cbValue.Items.Add("down");
            }
            else
            {
                cbValue.Items.Add("on");
                cbValue.Items.Add("off");
            }
            // Every branch above adds at least one item, so the first entry is always selected,
            // which also raises cbValue's own SelectedIndexChanged.
            if (cbValue.Items.Count > 0)
            {
                cbValue.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Empties the option list of cbWillSetValue when the test value is up, down or value; any
        /// other value leaves its items unchanged.
        /// </summary>
        private void cbTestValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbTestValue.Text == "up" || cbTestValue.Text == "down")
            {
                cbWillSetValue.Items.Clear();
            }
            else if (cbTestValue.Text == "value")
            {
                cbWillSetValue.Items.Clear();
            }
        }

        /// <summary>
        /// Sends a one-off control command for the sid, key and value chosen in the test panel
        /// through ReadSidControlCommand, together with the text of cbWillSetValue. Only the
        /// set_temperature key raises the temperature flag; temperature and every other key pass
        /// false.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            string sid = lbTestSid.Text;
            string value = cbTestValue.Text;
            string type = cbTestType.Text;
            string wilSetValue = cbWillSetValue.Text;
            bool isTempreatureControl = false;
            if (type == "set_temperature")
            {
                isTempreatureControl = true;
            }
            ReadSidControlCommand(type, sid, value, wilSetValue, isTempreatureControl);
        } //测试按钮
    }
}
