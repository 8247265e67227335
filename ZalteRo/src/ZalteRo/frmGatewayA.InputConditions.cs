/*
 * Handles edits and selections on a gateway configuration form. Scene grid edits are written into
 * the in-memory scene list. Checks in the device tree pick a sid and fill the attribute combo box.
 * The add button turns the chosen sid, attribute key and value into a condition on either the
 * selected logic entry or the selected security zone. Each change is applied to both the myGateway
 * list object and the matching grid row, and an edited scene or logic sid is recorded in its
 * needs-save list. The bIsDealingProcess flag keeps programmatic check changes from re-entering
 * the tree handler, and lbLogicInputSid carries the sid chosen in the tree to the add button and
 * to getOutputOrInputAttrs.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmGatewayA : Form
    {
        /// <summary>
        /// Writes an edited scene grid cell back into the matching scene object, then marks that
        /// scene's sid for saving. Column 1 maps to the scene name, column 3 to its delay and
        /// column 4 to its group; edits to other columns only propagate to the selected rows and
        /// mark the scene.
        /// </summary>
        private void dgvScenes_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception is swallowed by the empty catch at the end. A failure therefore leaves
            // the grid showing the new value but can skip the model update and the save mark.
            try
            {
                if (dgvScenes.Rows.Count <= 0) return;
                // While isLoadingScene is set, the handler does nothing, so rows written
                // programmatically are neither copied to other rows nor marked for saving.
                if (isLoadingScene) return;

                // The edited value is copied into the same column of every selected row, giving a
                // multi-row edit. Only the scene of the row that raised the event (e.RowIndex) is
                // updated and marked below.
                for (int i = 0; i < dgvScenes.SelectedRows.Count; i++)
                {
                    dgvScenes.SelectedRows[i].Cells[e.ColumnIndex].Value =
                        dgvScenes[e.ColumnIndex, e.RowIndex].Value;
                }

                // Column 2 holds the scene sid, which keys both the scene lookup and the save
                // mark. A null cell throws here, and the outer catch ends the handler.
                string sSceneidTmp = dgvScenes.Rows[e.RowIndex].Cells[2].Value.ToString();

                // The name branch copies the cell text into the scene's name, but only when a
                // scene with this sid exists.
                if (e.ColumnIndex == 1)
                {
                    // An empty group cell is filled with "255" before it is read. The same step is
                    // repeated in each of the three column branches.
                    if (dgvScenes.Rows[e.RowIndex].Cells[4].Value == null)
                    {
                        dgvScenes.Rows[e.RowIndex].Cells[4].Value = "255";
                    }

                    // Non-numeric group text makes Convert.ToInt16 throw here. The outer catch
                    // then ends the handler before the name is copied or the scene marked.
                    int iGroupidTmp = Convert.ToInt16(dgvScenes.Rows[e.RowIndex].Cells[4].Value);

                    GateWay.sceneObj oSceneTmp =
                    myGateway.SceneLists.objects.Find(p => p.sid == sSceneidTmp);

                    if (oSceneTmp != null)
                    {
                        myGateway.SceneLists.objects.Find(p => p.sid == sSceneidTmp).name =
                            dgvScenes.Rows[e.RowIndex].Cells[1].Value.ToString();
                    }
                }

                // The delay branch stores the delay as a decimal string in the scene and clamps it
                // to the range 0 to 3600.
                if (e.ColumnIndex == 3)
                {
                    if (dgvScenes.Rows[e.RowIndex].Cells[4].Value == null)
                    {
                        dgvScenes.Rows[e.RowIndex].Cells[4].Value = "255";
                    }

                    int iGroupidTmp = Convert.ToInt16(dgvScenes.Rows[e.RowIndex].Cells[4].Value);

                    GateWay.sceneObj oSceneTmp =
                    myGateway.SceneLists.objects.Find(p => p.sid == sSceneidTmp);
                    if (oSceneTmp != null)
                    {
                        // Worked values: "12" is stored as "12"; "5000" becomes "3600" in both the
                        // scene and the cell; "abc", "1.5", an empty string or a null cell fall
                        // into the catch and become "0".
                        try
                        {
                            myGateway.SceneLists.objects.Find(p => p.sid == sSceneidTmp).delay =
                                Convert.ToInt32(dgvScenes.Rows[e.RowIndex].Cells[3].Value.ToString()).ToString();
                            // The cap is checked by reparsing the stored string as Int16. A value
                            // that fits Int32 but not Int16, such as 40000, throws in this
                            // comparison and is reset to 0 by the catch rather than capped.
                            if (Convert.ToInt16(myGateway.SceneLists.objects.Find(p => p.sid == sSceneidTmp).delay) >
                                3600)
                            {
                                myGateway.SceneLists.objects.Find(p => p.sid == sSceneidTmp).delay = "3600";
                                // The grid cell is rewritten too, so the displayed delay matches
                                // the clamped value stored in the scene.
                                dgvScenes.Rows[e.RowIndex].Cells[3].Value = 3600;
                            }
                        }
                        catch
                        {
                            // The fallback keeps the scene's delay a parseable number even when
                            // the cell text is not a whole number.
                            myGateway.SceneLists.objects.Find(p => p.sid == sSceneidTmp).delay = "0";
                            dgvScenes.Rows[e.RowIndex].Cells[3].Value = 0;
                        }
                    }
                }

                // The group branch parses the cell with a fallback of 255. For example, "12" is
                // stored as "12", while "abc" or 40000, which overflows Int16, is stored as "255".
                if (e.ColumnIndex == 4)
                {
                    if (dgvScenes.Rows[e.RowIndex].Cells[4].Value == null)
                    {
                        dgvScenes.Rows[e.RowIndex].Cells[4].Value = "255";
                    }

                    int groupidTmp = 255;
                    try
                    {
                        groupidTmp = Convert.ToInt16(dgvScenes.Rows[e.RowIndex].Cells[4].Value);
                    }
                    catch
                    {
                        groupidTmp = 255;
                    }

                    if (myGateway.SceneLists != null)
                    {
                        if (myGateway.SceneLists.objects != null)
                        {
                            // If no scene has this sid, Find returns null and this line throws.
                            // The outer catch then ends the handler, so the scene is not marked
                            // for saving.
                            myGateway.SceneLists.objects.Find(p => p.sid == sSceneidTmp).group = groupidTmp.ToString();
                        }
                    }
                }

                // The needs-save list is created on first use, so the first edit after loading can
                // still record its sid.
                if (myGateway.ScenesListWhichOneNeedSave == null)
                    myGateway.ScenesListWhichOneNeedSave = new System.Collections.Generic.List<GateWay.SceneListWhichNeedSave>();

                GateWay.SceneListWhichNeedSave obj = new GateWay.SceneListWhichNeedSave();
                obj.sid = sSceneidTmp;
                obj.isSaveScene = true;

                // At most one entry per sid is added here. A scene that is already listed just has
                // its isSaveScene flag set to true again.
                if (myGateway.ScenesListWhichOneNeedSave.Find(p => p.sid == sSceneidTmp) != null)
                {
                    myGateway.ScenesListWhichOneNeedSave.Find(p => p.sid == sSceneidTmp).isSaveScene = true;
                }
                else
                {
                    myGateway.ScenesListWhichOneNeedSave.Add(obj);
                }


            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps parent and child check states in step in the gateway device tree, then takes the
        /// checked child as the current input device. It sets lbSidName and lbLogicInputSid and
        /// lists all attribute keys of that sid in cbLogicInputType.
        /// </summary>
        private void tvGWDevices_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Setting Checked in code raises AfterCheck again. The flag makes those nested events
            // return at once instead of cascading recursively.
            if (bIsDealingProcess) return;

            try
            {
                bIsDealingProcess = true;

                // Checking or unchecking a parent node sets all of its direct children to the same
                // state.
                if (e.Node.Nodes != null && e.Node.Nodes.Count > 0)
                {
                    for (int i = 0; i < e.Node.Nodes.Count; i++)
                        e.Node.Nodes[i].Checked = e.Node.Checked;
                }
                else
                {
                    // Checking a leaf also checks its parent. The guard flag makes the parent's
                    // own AfterCheck return early, so its other children keep their states.
                    // Unchecking a leaf leaves the parent unchanged.
                    if (e.Node.Checked && e.Node.Parent != null) e.Node.Parent.Checked = true;
                }

                // The flag is cleared before the scan because the scan below reads check states
                // but never sets them.
                bIsDealingProcess = false;


                // Only top-level nodes and their direct children are scanned. When several
                // children are checked, each one overwrites the labels and combo box in turn, so
                // the last one in tree order wins.
                foreach (TreeNode oColumn in tvGWDevices.Nodes)
                {
                    if (oColumn.Checked)
                    {
                        if (oColumn.Nodes != null)
                        {
                            foreach (TreeNode oChildNode in oColumn.Nodes)
                            {
                                if (oChildNode.Checked)
                                {
                                    // lbSidName is set before the length check. A child whose name
                                    // is not 28 characters long therefore updates lbSidName but
                                    // leaves lbLogicInputSid and the combo box as they were.
                                    lbSidName.Text = oChildNode.Text;

                                    if (oChildNode.Name.Length != 28)
                                    {
                                        continue;
                                    }


                                    lbLogicInputSid.Text = oChildNode.Name;

                                    // The combo box lists every attribute key of the sid without
                                    // the input and output filtering applied by
                                    // getOutputOrInputAttrs.
                                    cbLogicInputType.Items.Clear();
                                    // The sid is looked up again on each pass. If it is not in
                                    // SidLists, Find returns null and the loop throws into the
                                    // catch, leaving the combo box empty.
                                    for (int i = 0; i < myGateway.SidLists.objects.ToList().Find(p => p.sid == oChildNode.Name).attributes.Count; i++)
                                    {
                                        string sTmp = myGateway.SidLists.objects.ToList().Find(p => p.sid == oChildNode.Name).attributes[i].key;

                                        cbLogicInputType.Items.Add(
                                            myGateway.SidLists.objects.ToList().Find(p => p.sid == oChildNode.Name).attributes[i].key);

                                    }

                                    // The first key is selected so that cbLogicInputType.Text
                                    // already holds a key when the add button is pressed.
                                    if (cbLogicInputType.Items.Count > 0)
                                    {
                                        cbLogicInputType.SelectedIndex = 0;
                                    }

                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Resetting the flag ensures that a failure during the cascade does not leave
                // later check events ignored.
                bIsDealingProcess = false;
            }
        }

        /// <summary>
        /// Refills cbLogicInputType with the attribute keys of the sid in lbLogicInputSid, leaving
        /// out keys according to isOutputAttr. Exceptions are swallowed, so a sid missing from
        /// SidLists leaves the combo box cleared.
        /// </summary>
        private void getOutputOrInputAttrs()
        {
            try
            {
                string SSID = lbLogicInputSid.Text;

                cbLogicInputType.Items.Clear();
                // Each pass looks the sid up again in SidLists. The key order in the combo box
                // follows the attribute order stored for that sid.
                for (int i = 0; i < myGateway.SidLists.objects.ToList().Find(p => p.sid == SSID).attributes.Count; i++)
                {
                    string sTmp = myGateway.SidLists.objects.ToList().Find(p => p.sid == SSID).attributes[i].key;

                    // Logic only output attribute, as select display
                    if (isOutputAttr == 2 &&
                        (sTmp == "room_temp" ||
                        sTmp == "value" || sTmp == "indoor_temp" || sTmp == "outdoor_temp"
                        || sTmp == "humidity" || sTmp == "playlist_name" || sTmp == "song_name"
                        || sTmp == "song_time" || sTmp == "playing_time" || sTmp == "lux"
                        || sTmp == "error_value" || sTmp == "precision" || sTmp == "temp"
                        || sTmp == "type" || sTmp == "status" || sTmp == "speed"))
                    {
                        // With isOutputAttr equal to 2, a key such as "humidity" or "lux" is
                        // skipped. Step keys are not in this list, so they are still shown in that
                        // mode.
                        continue;
                    }
                    // Logic only Input attribute, as select display
                    else if (isOutputAttr == 1 &&
                        (sTmp == "volume_step" || sTmp == "volume_level_step" || sTmp == "treble_step"
                        || sTmp == "set_temp_step" || sTmp == "bass_step" || sTmp == "song_step"))
                    {
                        // With isOutputAttr equal to 1, step keys such as "volume_step" are
                        // skipped. Any isOutputAttr value other than 1 or 2 applies neither
                        // filter, so every key is listed.
                        continue;
                    }

                    cbLogicInputType.Items.Add(
                        myGateway.SidLists.objects.ToList().Find(p => p.sid == SSID).attributes[i].key);
                }

                // Selecting the first remaining key keeps cbLogicInputType.Text valid for the next
                // press of the add button.
                if (cbLogicInputType.Items.Count > 0)
                {
                    cbLogicInputType.SelectedIndex = 0;
                }


            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds or updates a condition built from lbLogicInputSid, cbLogicInputType and
        /// cbLogicInputValue. The target depends on the selected tab: the selected logic entry on
        /// tabLogic, or the selected security zone on tabSecurity. Both tree views are then
        /// unchecked, unless the handler returned early or an exception ended it first.
        /// </summary>
        private void btnAddnewInput_Click(object sender, EventArgs e)
        {
            try
            {

                if (myGateway != null)
                {
                    // Tabs other than tabLogic and tabSecurity change nothing and only clear the
                    // tree checks below.
                    if (tabControl1.SelectedTab == tabLogic)
                    {

                        if (myGateway.LogicResponse != null)
                        {
                            if (myGateway.LogicResponse.objects != null)
                            {
                                // The logic sid comes from column 2 of dgvLogic's current row.
                                // With no current row this throws, and the outer catch ends the
                                // click.
                                string sSidSelectedNow = dgvLogic.Rows[dgvLogic.CurrentRow.Index].Cells[2].Value.
                                    ToString();

                                // Logic only Input attribute, as select display
                                string sWhichOneToShow = cbLogicInputType.Text;
                                // Step keys cannot be logic input conditions. Pressing add with
                                // one selected shows a message read from the INI defaults instead
                                // of adding anything.
                                if (sWhichOneToShow == "volume_step" || sWhichOneToShow == "volume_level_step" || sWhichOneToShow == "treble_step"
                                    || sWhichOneToShow == "set_temp_step" || sWhichOneToShow == "bass_step" || sWhichOneToShow == "song_step")
                                {
                                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("HDLLINKGateway", "00002", ""));
                                    // Attribute Config to determine select out attribues which not support Logic Input
                                    isOutputAttr = 1;
                                    // The combo box is refilled without step keys, and the handler
                                    // returns before the save mark and the tree clearing, so the
                                    // user picks again from the filtered list.
                                    getOutputOrInputAttrs();
                                    return;
                                }

                                // A logic entry whose input list is null gets no condition and no
                                // save mark. A logic sid that is not in the list makes Find return
                                // null and throws into the outer catch.
                                if (myGateway.LogicResponse.objects.Find(p => p.sid == sSidSelectedNow).input != null)
                                {
                                    // bIfExists becomes true when any input with the selected
                                    // device sid already has a condition with the selected key.
                                    // The break only leaves the inner loop, but the outer loop can
                                    // only set the flag to true again, so the result is the same.
                                    bool bIfExists = false;
                                    foreach (GateWay.LogicInput oInput in
                                        myGateway.LogicResponse.objects.Find(p => p.sid == sSidSelectedNow).input)
                                    {
                                        if (oInput != null)
                                        {
                                            

                                            if (oInput.condition != null && oInput.condition.Count > 0)
                                            {
                                                for (int i = 0; i < oInput.condition.Count; i++)
                                                {

                                                    if (oInput.sid == lbLogicInputSid.Text &&
                                                    oInput.condition[i].key == cbLogicInputType.Text)
                                                    {
                                                        bIfExists = true;
                                                        break;
                                                    }
                                                }
                                            }

                                        }
                                    }

                                    if (!bIfExists)
                                    {
                                        // Find returns the first input with this sid. The branch
                                        // below decides whether to append to it or to create a new
                                        // input.
                                        GateWay.LogicInput oInput = myGateway.LogicResponse.objects.Find(p => p.sid == sSidSelectedNow).input.Find(p => p.sid == lbLogicInputSid.Text);

                                        // An entry found with an empty or null condition list is
                                        // not reused. A second entry for the same sid is added;
                                        // a value update finds the entry by sid and key.
                                        if (oInput == null || oInput.condition == null || oInput.condition.Count == 0)
                                        {
                                            oInput = new GateWay.LogicInput();
                                            oInput.condition_type = "3"; // default, only available for multi condition.
                                            oInput.condition = new System.Collections.Generic.List<GateWay.InputFunction>();

                                            oInput.sid = lbLogicInputSid.Text;
                                            GateWay.InputFunction tempFunction = new GateWay.InputFunction();
                                            tempFunction.key = cbLogicInputType.Text;

                                            // The data type is copied from the device's attribute
                                            // with the same key. If that key is not among the
                                            // attributes, Find returns null, this line throws, and
                                            // the outer catch ends the click before anything is
                                            // added.
                                            if (myGateway.SidLists.objects.FirstOrDefault(P => P.sid == lbLogicInputSid.Text) != null)
                                            {
                                                if (myGateway.SidLists.objects.FirstOrDefault(P => P.sid == lbLogicInputSid.Text).attributes != null)
                                                {
                                                    if (myGateway.SidLists.objects.FirstOrDefault(P => P.sid == lbLogicInputSid.Text).attributes.Find(Q => Q.key == tempFunction.key).data_type != null)
                                                    {
                                                        tempFunction.data_type = myGateway.SidLists.objects.FirstOrDefault(P => P.sid == lbLogicInputSid.Text).attributes.Find(Q => Q.key == tempFunction.key).data_type;
                                                    }
                                                    }

                                                
                                            }

                                            // A missing or empty data type defaults to "string",
                                            // so each stored condition has a data type.
                                            if (tempFunction.data_type == null || tempFunction.data_type == "")
                                            {
                                                tempFunction.data_type = "string";
                                            }
                                            tempFunction.value = cbLogicInputValue.Text;

                                            // A comparator is stored only for "number", "integer"
                                            // or "float" keys, and only while the operator box is
                                            // visible. Otherwise it stays as the new InputFunction
                                            // left it.
                                            if (tempFunction.data_type == "number" || tempFunction.data_type == "integer" || tempFunction.data_type == "float")
                                            {
                                                if (cbComparisonOperator.Text != null && cbComparisonOperator.Visible)
                                                    tempFunction.comparator = cbComparisonOperator.Text;
                                            }
                                            // The condition goes into the new input, the input
                                            // into the logic entry, and a row into dgvLogicInput,
                                            // so the model and the grid each gain one entry.
                                            oInput.condition.Add(tempFunction);

                                            myGateway.LogicResponse.objects.Find(p => p.sid == sSidSelectedNow).input.Add(
                                                oInput);

                                            // The display name falls back to "" when the sid is
                                            // not in SidLists.
                                            string sInputName = "";
                                            if (myGateway.SidLists != null && myGateway.SidLists.objects != null)
                                            {
                                                GateWay.sidObject oInputObject =
                                                    myGateway.SidLists.objects.FirstOrDefault(
                                                        P => P.sid == lbLogicInputSid.Text);
                                                if (oInputObject != null)
                                                {
                                                    sInputName = oInputObject.name;
                                                }
                                            }

                                            // Grid columns are sid, name, key and value. A fifth
                                            // cell for the comparator is added only when a
                                            // comparator was stored above.
                                            object[] row = new object[] { lbLogicInputSid.Text, sInputName, cbLogicInputType.Text, cbLogicInputValue.Text };

                                            if (tempFunction.data_type == "number" || tempFunction.data_type == "integer" || tempFunction.data_type == "float")
                                            {
                                                if (cbComparisonOperator.Text != null && cbComparisonOperator.Visible)
                                                    row = new object[] { lbLogicInputSid.Text, sInputName, cbLogicInputType.Text, cbLogicInputValue.Text, cbComparisonOperator.Text };
                                            }

                                            dgvLogicInput.Rows.Add(row);
                                        }
                                        else
                                        {
                                            // In this branch an input for this sid already holds
                                            // conditions, so the new condition is appended to it
                                            // instead of creating a second input.
                                            GateWay.InputFunction tempFunction = new GateWay.InputFunction();
                                            tempFunction.key = cbLogicInputType.Text;
                                            tempFunction.value = cbLogicInputValue.Text;

                                            if (myGateway.SidLists.objects.FirstOrDefault(P => P.sid == lbLogicInputSid.Text) != null)
                                            {
                                                if (myGateway.SidLists.objects.FirstOrDefault(P => P.sid == lbLogicInputSid.Text).attributes != null)
                                                {
                                                    if (myGateway.SidLists.objects.FirstOrDefault(P => P.sid == lbLogicInputSid.Text).attributes.Find(Q => Q.key == tempFunction.key).data_type != null)
                                                    {
                                                        tempFunction.data_type = myGateway.SidLists.objects.FirstOrDefault(P => P.sid == lbLogicInputSid.Text).attributes.Find(Q => Q.key == tempFunction.key).data_type;
                                                    }
                                                }


                                            }

                                            if (tempFunction.data_type == null || tempFunction.data_type == "")
                                            {
                                                tempFunction.data_type = "string";
                                            }


                                            if (tempFunction.data_type == "number" || tempFunction.data_type == "integer" || tempFunction.data_type == "float")
                                            {
                                                if (cbComparisonOperator.Text != null && cbComparisonOperator.Visible)
                                                    tempFunction.comparator = cbComparisonOperator.Text;
                                            }

                                            // The lookup by sid returns the same first entry as
                                            // oInput, so the new condition joins that entry.
                                            myGateway.LogicResponse.objects.Find(p => p.sid == sSidSelectedNow).input.Find(
                                            p => p.sid == lbLogicInputSid.Text).condition.Add(tempFunction);

                                            string sInputName = "";
                                            if (myGateway.SidLists != null && myGateway.SidLists.objects != null)
                                            {
                                                GateWay.sidObject oInputObject =
                                                    myGateway.SidLists.objects.FirstOrDefault(
                                                        P => P.sid == lbLogicInputSid.Text);
                                                if (oInputObject != null)
                                                {
                                                    sInputName = oInputObject.name;
                                                }
                                            }

                                            object[] row = new object[] { lbLogicInputSid.Text, sInputName, cbLogicInputType.Text, cbLogicInputValue.Text };

                                            if (tempFunction.data_type == "number" || tempFunction.data_type == "integer" || tempFunction.data_type == "float")
                                            {
                                                if (cbComparisonOperator.Text != null && cbComparisonOperator.Visible)
                                                    row = new object[] { lbLogicInputSid.Text, sInputName, cbLogicInputType.Text, cbLogicInputValue.Text, cbComparisonOperator.Text };
                                            }

                                            dgvLogicInput.Rows.Add(row);

                                        }


                                    }
                                    else
                                    {
                                        // The existing-key path replaces the value of the first
                                        // input that has this sid and contains the key, and only
                                        // of the first condition with that key inside it.
                                        myGateway.LogicResponse.objects.Find(p => p.sid == sSidSelectedNow).input.Find(
                                            p => p.sid == lbLogicInputSid.Text && p.condition.Exists(q => q.key == cbLogicInputType.Text)).condition.Find(p => p.key == cbLogicInputType.Text).value = cbLogicInputValue.Text;

                                        bool bIfComparator = false;
                                        if (cbComparisonOperator.Text != null)
                                        {
                                            // The comparator is written only when that condition's
                                            // stored data type is "integer", "number" or "float".
                                            // Unlike the add path, visibility of the operator box
                                            // is not checked here.
                                            if (myGateway.LogicResponse.objects.Find(p => p.sid == sSidSelectedNow).input.Find(p => p.sid == lbLogicInputSid.Text && p.condition.Exists(q => q.key == cbLogicInputType.Text)).condition.Find(p => p.key == cbLogicInputType.Text).data_type == "integer" || myGateway.LogicResponse.objects.Find(p => p.sid == sSidSelectedNow).input.Find(p => p.sid == lbLogicInputSid.Text && p.condition.Exists(q => q.key == cbLogicInputType.Text)).condition.Find(p => p.key == cbLogicInputType.Text).data_type == "number" || myGateway.LogicResponse.objects.Find(p => p.sid == sSidSelectedNow).input.Find(p => p.sid == lbLogicInputSid.Text && p.condition.Exists(q => q.key == cbLogicInputType.Text)).condition.Find(p => p.key == cbLogicInputType.Text).data_type == "float")
                                            {
                                                myGateway.LogicResponse.objects.Find(p => p.sid == sSidSelectedNow).input.Find(p => p.sid == lbLogicInputSid.Text && p.condition.Exists(q => q.key == cbLogicInputType.Text)).condition.Find(p => p.key == cbLogicInputType.Text).comparator = cbComparisonOperator.Text;
                                                bIfComparator = true;
                                            }

                                        }


                                        // Update also DGV
                                        for (int i = 0; i < dgvLogicInput.Rows.Count; i++)
                                        {
                                            // Every dgvLogicInput row whose sid in column 0 and
                                            // key in column 2 both match gets the new value in
                                            // column 3, and the comparator in column 4 when one
                                            // was stored.
                                            if (dgvLogicInput.Rows[i].Cells[0].Value.ToString() == lbLogicInputSid.Text &&
                                                dgvLogicInput.Rows[i].Cells[2].Value.ToString() ==
                                                cbLogicInputType.Text)
                                            {
                                                dgvLogicInput.Rows[i].Cells[3].Value = cbLogicInputValue.Text;

                                                if (bIfComparator)
                                                {
                                                    dgvLogicInput.Rows[i].Cells[4].Value = cbComparisonOperator.Text;
                                                }
                                            }
                                        }
                                    }

                                    // All three logic paths, new input, appended condition and
                                    // updated value, end by marking the logic sid for saving. At
                                    // most one entry per sid is kept in the list.
                                    if (myGateway.LogicListWhichOneNeedSave == null)
                                        myGateway.LogicListWhichOneNeedSave = new System.Collections.Generic.List<GateWay.LogicListWhichNeedSave>();

                                    GateWay.LogicListWhichNeedSave obj = new GateWay.LogicListWhichNeedSave();
                                    obj.sid = sSidSelectedNow;
                                    obj.isSaveLogic = true;

                                    if (myGateway.LogicListWhichOneNeedSave.Find(p => p.sid == sSidSelectedNow) != null)
                                    {
                                        myGateway.LogicListWhichOneNeedSave.Find(p => p.sid == sSidSelectedNow).isSaveLogic = true;
                                    }
                                    else
                                    {
                                        myGateway.LogicListWhichOneNeedSave.Add(obj);
                                    }
                                }
                            }
                        }
                    }
                    else if (tabControl1.SelectedTab == tabSecurity)
                    {
                        // A security input must have a 28-character sid with "05" at index 16.
                        // Otherwise the handler returns after showing a message, or silently for a
                        // short sid, without changing anything.
                        if (lbLogicInputSid.Text.Length != 28) return;

                        string sTemp = lbLogicInputSid.Text.Substring(16, 2);

                        if (lbLogicInputSid.Text.Substring(16, 2) != "05")
                        {
                            MessageBox.Show("请选择传感器功能设备");
                            return;
                        }

                        if (lbLogicInputSid.Text.Length != 28) return;


                        string sType = "";

                        // The zone label in column 1 of the current security row selects the zone
                        // type.
                        string sSecurityType = dgvSecurityList.Rows[dgvSecurityList.CurrentRow.Index].Cells[1].Value.
                            ToString();

                        // Three fixed labels map to "mute", "all" and "all_day". Any other label
                        // maps to "normal".
                        if (sSecurityType == "静音防区")
                        {
                            sType = "mute";
                        }
                        else if (sSecurityType == "全宅布防")
                        {
                            sType = "all";
                        }
                        else if (sSecurityType == "24小时防区")
                        {
                            sType = "all_day";
                        }
                        else
                        {
                            sType = "normal";
                        }

                        // Column 0 holds the zone's security sid. An empty cell means the row has
                        // no zone object yet.
                        string sCurrentSecuritySid = dgvSecurityList.Rows[dgvSecurityList.CurrentRow.Index].Cells[0].
                            Value.ToString();

                        if (sCurrentSecuritySid == "")
                        {
                            // Generate Security id, and fill into dgv, and myGateway.SecurityLists
                            GateWay.SecurityListObj oSecurityListObj = new GateWay.SecurityListObj();

                            // The new sid is written back to the grid row so that the next click
                            // on the same row finds this zone instead of creating another.
                            oSecurityListObj.sid = FormingNewSecurityid();
                            sCurrentSecuritySid = oSecurityListObj.sid;

                            dgvSecurityList.Rows[dgvSecurityList.CurrentRow.Index].Cells[0].Value = oSecurityListObj.sid;

                            oSecurityListObj.type = sType;


                            // This line reads SecurityLists.objects without a null check on
                            // SecurityLists, so it assumes SecurityLists is already set.
                            if (myGateway.SecurityLists.objects == null)
                                myGateway.SecurityLists.objects = new System.Collections.Generic.List<GateWay.SecurityListObj>();

                            myGateway.SecurityLists.objects.Add(oSecurityListObj);

                        }

                        if (myGateway.SecurityLists != null)
                        {
                            if (myGateway.SecurityLists.objects != null)
                            {
                                // The zone is matched on both sid and type. Changing a row's zone
                                // label after its sid was assigned therefore finds no zone, and
                                // the branch below creates one.
                                GateWay.SecurityListObj oSecurityList =
                                    myGateway.SecurityLists.objects.Find(
                                        p => p.sid == sCurrentSecuritySid && p.type == sType);


                                // In that case a zone is created under a new sid. That sid becomes
                                // the current one and is written back to the grid, so the lookups
                                // below and the next click find the same zone.
                                if (oSecurityList == null)
                                {
                                    // Generate Security id, and fill into dgv, and myGateway.SecurityLists
                                    oSecurityList = new GateWay.SecurityListObj();

                                    oSecurityList.sid = FormingNewSecurityid();
                                    oSecurityList.type = sType;
                                    sCurrentSecuritySid = oSecurityList.sid;
                                    dgvSecurityList.Rows[dgvSecurityList.CurrentRow.Index].Cells[0].Value = oSecurityList.sid;
                                    myGateway.SecurityLists.objects.Add(oSecurityList);
                                }

                                // The zone's input list is created on first use before the device
                                // is searched for in it.
                                if (myGateway.SecurityLists.objects.Find(
                                        p => p.sid == sCurrentSecuritySid && p.type == sType).input == null)
                                    myGateway.SecurityLists.objects.Find(
                                        p => p.sid == sCurrentSecuritySid && p.type == sType).input = new System.Collections.Generic.List<GateWay.SecurityInputWithbyPass>();

                                // Each device sid has at most one input entry per zone, because a
                                // new entry is only added when this lookup finds none.
                                GateWay.SecurityInputWithbyPass oInput = myGateway.SecurityLists.objects.Find(
                                    p => p.sid == sCurrentSecuritySid && p.type == sType).input.Find(
                                    q => q.sid == lbLogicInputSid.Text);


                                if (oInput == null)
                                {
                                    oInput = new GateWay.SecurityInputWithbyPass();

                                    oInput.sid = lbLogicInputSid.Text;

                                    // Bypass is set to "true" or "false" only while the checkbox
                                    // is visible. Otherwise it keeps whatever value the new object
                                    // has.
                                    if (chkbBypass.Visible)
                                    {
                                        if (chkbBypass.Checked)
                                            oInput.bypass = "true";
                                        else oInput.bypass = "false";
                                    }

                                    oInput.condition = new System.Collections.Generic.List<GateWay.SecurityFunc>();
                                    GateWay.SecurityFunc funcByp = new GateWay.SecurityFunc();
                                    funcByp.key = cbLogicInputType.Text;
                                    // GetDataType falls back to "string" when the sid or key
                                    // cannot be resolved.
                                    funcByp.data_type = GetDataType(oInput.sid, funcByp.key);
                                    funcByp.value = cbLogicInputValue.Text;
                                    oInput.condition.Add(funcByp);

                                    myGateway.SecurityLists.objects.Find(p => p.sid == sCurrentSecuritySid && p.type == sType).
                                        input.Add(oInput);

                                    // Add button name information for reference
                                    string btnName = "";
                                    if (myGateway.SidLists != null)
                                    {
                                        if (myGateway.SidLists.objects != null)
                                        {
                                            GateWay.sidObject oInputObject =
                                                myGateway.SidLists.objects.FirstOrDefault(
                                                    P => P.sid == lbLogicInputSid.Text);
                                            if (oInputObject != null)
                                            {
                                                btnName = oInputObject.name;
                                            }
                                        }
                                    }

                                    // Grid columns are sid, name, key, value and bypass. One row
                                    // is added for the single condition of the new input.
                                    object[] row = new object[]
                                    {lbLogicInputSid.Text, btnName, cbLogicInputType.Text,
                                        cbLogicInputValue.Text, oInput.bypass };

                                    dgvInput.Rows.Add(row);


                                }
                                else
                                {
                                    // Re-adding to an existing input refreshes its bypass from the
                                    // checkbox, under the same visibility rule as above.
                                    if (chkbBypass.Visible)
                                    {
                                        if (chkbBypass.Checked)
                                            oInput.bypass = "true";
                                        else oInput.bypass = "false";
                                    }


                                    if (oInput.condition == null)
                                        oInput.condition = new System.Collections.Generic.List<GateWay.SecurityFunc>();

                                    // Conditions are keyed by attribute key: an existing key has
                                    // its value replaced, and a new key is appended.
                                    if (oInput.condition.Find(p => p.key == cbLogicInputType.Text) != null)
                                    {
                                        oInput.condition.Find(p => p.key == cbLogicInputType.Text).value =
                                            cbLogicInputValue.Text;
                                    }
                                    else
                                    {
                                        // Clauses or attribues in list, and then add into Function
                                        GateWay.SecurityFunc tempFunction = new GateWay.SecurityFunc();
                                            tempFunction.key = cbLogicInputType.Text;
                                            tempFunction.data_type = GetDataType(oInput.sid, tempFunction.key);
                                            tempFunction.value = cbLogicInputValue.Text;

                                        oInput.condition.Add(tempFunction);
                                    }


                                    // Remove from lists
                                    for (int i = 0; i < dgvInput.Rows.Count; i++)
                                    {
                                        // All rows for this sid are removed before being rebuilt.
                                        // RemoveAt shifts later rows down, so i is set to -1 and
                                        // the scan restarts at 0; for example, rows A, B, A become
                                        // B.
                                        if (dgvInput.Rows[i].Cells[0].Value.ToString() == oInput.sid)
                                        {
                                            dgvInput.Rows.RemoveAt(i);
                                            i = -1;

                                        }
                                    }

                                    // Add button name information for reference
                                    string btnName = "";
                                    if (myGateway.SidLists != null)
                                    {
                                        if (myGateway.SidLists.objects != null)
                                        {
                                            GateWay.sidObject oInputObject =
                                                myGateway.SidLists.objects.FirstOrDefault(
                                                    P => P.sid == lbLogicInputSid.Text);
                                            if (oInputObject != null)
                                            {
                                                btnName = oInputObject.name;
                                            }
                                        }
                                    }
                                    // Add new state to list
                                    for (int i = 0; i < oInput.condition.Count; i++)
                                    {
                                        // One row is rebuilt for each condition, and each row
                                        // repeats the input's single bypass value.
                                        object[] row = new object[]
                                        {lbLogicInputSid.Text, btnName, oInput.condition[i].key,
                                        oInput.condition[i].value, oInput.bypass };

                                        dgvInput.Rows.Add(row);
                                    }



                                }
                            }


                        }

                    }

                }




                // Both trees are unchecked with the flag set, so tvGWDevices_AfterCheck returns at
                // once and neither cascades nor relabels. Only the first two tree levels are
                // cleared.
                try
                {
                    bIsDealingProcess = true;
                    for (int i = 0; i < tvDevices.Nodes.Count; i++)
                    {
                        tvDevices.Nodes[i].Checked = false;
                        if (tvDevices.Nodes[i].Nodes != null)
                        {
                            for (int j = 0; j < tvDevices.Nodes[i].Nodes.Count; j++)
                            {
                                tvDevices.Nodes[i].Nodes[j].Checked = false;

                            }
                        }


                    }

                    for (int i = 0; i < tvGWDevices.Nodes.Count; i++)
                    {
                        tvGWDevices.Nodes[i].Checked = false;
                        if (tvGWDevices.Nodes[i].Nodes != null)
                        {
                            for (int j = 0; j < tvGWDevices.Nodes[i].Nodes.Count; j++)
                            {
                                tvGWDevices.Nodes[i].Nodes[j].Checked = false;

                            }
                        }
                    }
                    // The flag is cleared here and in the catch, so later user clicks on the trees
                    // are handled again.
                    bIsDealingProcess = false;
                }
                catch { bIsDealingProcess = false; }

            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Returns the data type stored for attribute sName of device sSid, or "string" when it
        /// cannot be resolved. For example, a found sid whose "lux" attribute has data_type
        /// "number" returns "number".
        /// </summary>
        private string GetDataType(string sSid, string sName)
        {
            string sReturn = "string";

            // A sid that is not 28 characters long is never looked up and yields "string".
            if (sSid.Length != 28) return (sReturn);

   

            if (myGateway.SidLists != null)
            {
                if (myGateway.SidLists.objects.FirstOrDefault(p => p.sid == sSid) != null)
                {
                    try
                    {
                        // When the key is missing, FindIndex returns -1 and the indexer throws.
                        // The catch then returns "string". A found attribute's data_type is
                        // returned as stored, even when it is null or empty.
                        sReturn = myGateway.SidLists.objects.FirstOrDefault(p => p.sid == sSid).attributes[myGateway.SidLists.objects.FirstOrDefault(p => p.sid == sSid).attributes.FindIndex(q => q.key == sName)].data_type;
                    }
                    catch
                    {
                        return (sReturn);
                    }
                }
            }
            return (sReturn);
        }



    }
}
