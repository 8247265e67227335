/*
 * Loads one logic rule from the gateway's cached LogicResponse into the rule editor when a row of
 * the dgvLogic grid is clicked, using the sid held in the third column of the grid's current row.
 * If the cached rule has no relation yet, the handler asks the gateway to read that rule again,
 * pauses and retries before it fills anything. It then fills four sections in a fixed order: input
 * conditions into dgvLogicInput, output commands into dgvLogicOutput, the repeat cycle into cbType
 * and dgvCycle, and the notice options into the mail, app and message controls. Target names come
 * from the gateway's SidLists, then SceneLists, then the logic rules themselves. Collections that
 * are null in the cached rule are replaced with empty lists there, and isLoadingLogic stays true
 * for the whole load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using static ZalteRo.GateWay;

namespace ZalteRo
{
    public partial class frmGatewayA : Form
    {
        /// <summary>
        /// Every lookup below re-runs List.Find on the cached objects by sSidNow, so it always gets
        /// the first rule with that sid; with duplicate sids, later ones are never shown.
        /// </summary>
        private void dgvLogic_CellClick(object sender, DataGridViewCellEventArgs e)  // 選中該範圍內容
        {
            try
            {
                // The flag is reset on each way out of this handler: the retry give-up return, the
                // normal end and the catch block.
                isLoadingLogic = true;
                if (myGateway != null)
                {
                    if (myGateway.LogicResponse != null)
                    {
                        // An empty list is stored in the cache rather than only tested here, so
                        // the Find calls below work on a list even when the gateway has sent none.
                        if (myGateway.LogicResponse.objects == null) myGateway.LogicResponse.objects = new List<LogicObject>();
                        // The sid comes from column index 2 of the current row, not from
                        // e.RowIndex. A null cell value or no current row throws, and the outer
                        // catch ends the load with nothing changed.
                        string sSidNow = dgvLogic.Rows[dgvLogic.CurrentRow.Index].Cells[2].Value.ToString();
                        // Counts the re-reads asked of the gateway while the cached rule has no
                        // relation.
                        int iRetry = 0;
                        // Each pass either finishes the load and breaks, continues after a
                        // re-read, or returns once the retries run out. When no cached rule has
                        // this sid, the pass goes straight to the break below, so nothing is
                        // cleared or retried.
                        while (true)
                        {
                            if (myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow) != null)
                            {
                                // Both grids are cleared and the delay reset on every pass, so
                                // stale rows from the last rule never remain. If the retries run
                                // out, the editor is left with empty grids and a delay of "0".
                                dgvLogicInput.Rows.Clear();
                                dgvLogicOutput.Rows.Clear();
                                // Reset here so a rule whose output_delay is null still shows "0"
                                // after the load.
                                outputDelay.UserControlText = "0";
                                // A null relation marks the cached rule as not yet fully read,
                                // which is what triggers the re-read branch.
                                if (myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).relation != null)
                                {
                                    // Only "and" and "or" change the radio buttons; any other
                                    // relation text leaves them as they were.
                                    if (myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).relation == "and") rbAnd.Checked = true;
                                    else if (myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).relation == "or") rbOr.Checked = true;
                                }
                                else
                                {
                                    // Asks the gateway to read this single rule again, then pauses
                                    // through HDLUDP.TimeBetwnNext(150) before the cache is
                                    // checked on the next pass.
                                    myGateway.ReadSingleLogicbySid(sSidNow);
                                    HDLUDP.TimeBetwnNext(150);

                                    // Trace: the first through third failed reads raise iRetry to
                                    // 1, 2 and 3 and continue; the fourth makes it 4, which is
                                    // over 3, so four re-reads are sent before the handler gives
                                    // up.
                                    iRetry++;
                                    if (iRetry > 3)   // 重試3次後，離開函數
                                    {
                                        isLoadingLogic = false;
                                        return;
                                    }
                                    else continue;
                                }
                                ////////////////////////////////////////////////////////////////////////////////////////////////////////輸入條件
                                if (myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input == null)
                                {
                                    // A rule without inputs adds no rows, and cbSunrise is not
                                    // touched in this case.
                                    myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input = new List<LogicInput>();
                                }
                                else
                                {
                                    // cbSunrise is reset to index 0 and only moved to index 6
                                    // below when some input has condition_type 2, so the last such
                                    // input decides it.
                                    cbSunrise.SelectedIndex = 0;

                                    // Inputs are read in list order and their rows are appended in
                                    // that order, so the grid order matches the cached input list.
                                    for (int iInput = 0; iInput < myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input.Count; iInput++)
                                    {
                                        // Null entries in the input list are skipped and add no
                                        // row.
                                        if (myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input[iInput] == null) continue;

                                        // condition_type is converted with Convert.ToInt16; a null
                                        // value converts to 0 and falls through to the last
                                        // branch, while text that is not a number throws into the
                                        // outer catch.
                                        if (Convert.ToInt16(myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input[iInput].condition_type) == 1)     // on-off
                                        {
                                            if (myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input[iInput].condition != null)
                                            {
                                                // Type 1 rows hold five columns: the input's sid, an
                                                // empty target name, the condition key, its value
                                                // and its comparator. No name lookup is done for
                                                // this type.
                                                List<InputFunction> myConditionLeft = myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input[iInput].condition;
                                                {
                                                    for (int i = 0; i < myConditionLeft.Count; i++)
                                                    {
                                                        object[] row = {
                                                                         myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input[iInput].sid,   // 目標
                                                                          "",   // 目標名稱
                                                                         myConditionLeft[i].key,     // 類型
                                                                         myConditionLeft[i].value,
                                                                         myConditionLeft[i].comparator,     // ==
                                                                         };

                                                        dgvLogicInput.Rows.Add(row);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // A type 1 input with a null condition list gets an
                                                // empty list in the cache and adds no rows.
                                                myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input[iInput].condition = new List<InputFunction>();
                                            }
                                        }
                                        else if (Convert.ToInt16(myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input[iInput].condition_type) == 2)   // timesection, date, week
                                        {
                                            // Index 6 is set as soon as a type 2 input is met,
                                            // even if none of its conditions turns out to be a
                                            // timesection.
                                            cbSunrise.SelectedIndex = 6;

                                            // The null test sits in the loop condition, so a type
                                            // 2 or other input whose condition list is null simply
                                            // adds no rows.
                                            for (int i = 0; myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input[iInput].condition != null && i < myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input[iInput].condition.Count; i++)
                                            {
                                                // Only conditions keyed "timesection" are shown for
                                                // type 2; any other key in the same input adds no
                                                // row and sets no control.
                                                if (myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input[iInput].condition[i].key == "timesection")
                                                {
                                                    string sValueTemp = myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input[iInput].condition[i].value;
                                                    // Without a '-' the time pickers are left unchanged,
                                                    // but the row below is still added with the raw
                                                    // value.
                                                    if (sValueTemp.Contains("-"))
                                                    {
                                                        // Format errors, a missing ':' and values outside a
                                                        // picker's range are all swallowed here. Any picker
                                                        // set before the failing step keeps its new value,
                                                        // and the row is still added.
                                                        try
                                                        {
                                                            // Example: "06:00-18:20" splits on '-' into "06:00"
                                                            // and "18:20"; the first part splits on ':' into
                                                            // "06" and "00", giving numHour1 = 6 and numMin1 =
                                                            // 0.
                                                            numHour1.Value = Convert.ToInt16(sValueTemp.Split('-')[0].Split(':')[0]);
                                                            numMin1.Value = Convert.ToInt16(sValueTemp.Split('-')[0].Split(':')[1]);

                                                            // The second part of the same example, "18:20",
                                                            // gives numHour2 = 18 and numMin2 = 20. When an
                                                            // input has several timesection conditions, the last
                                                            // parsed one is what the pickers show.
                                                            numHour2.Value = Convert.ToInt16(sValueTemp.Split('-')[1].Split(':')[0]);
                                                            numMin2.Value = Convert.ToInt16(sValueTemp.Split('-')[1].Split(':')[1]);
                                                        }
                                                        catch
                                                        {
                                                        }
                                                    }

                                                    // The row has the same five-column layout as the
                                                    // type 1 rows, with an empty target name.
                                                    object[] row = {
                                                                     myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input[iInput].sid,   // 目標
                                                                      "",   // 目標名稱
                                                                     myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input[iInput].condition[i].key,    // timesection
                                                                     myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input[iInput].condition[i].value,   // 06:00-18:20
                                                                     myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input[iInput].condition[i].comparator,     // ==
                                                                     };

                                                    dgvLogicInput.Rows.Add(row);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Covers every condition_type other than 1 and 2,
                                            // including the 0 that a null type converts to.
                                            for (int i = 0; myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input[iInput].condition != null && i < myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input[iInput].condition.Count; i++)
                                            {
                                                // The name is looked up for every condition, though
                                                // it depends only on the input's sid, not on the
                                                // condition.
                                                string sName = "";
                                                if (myGateway.SidLists != null)
                                                {
                                                    if (myGateway.SidLists.objects != null)
                                                    {
                                                        // The first lookup source is the gateway's device
                                                        // sid list; the first entry whose sid matches the
                                                        // input's target sid gives the name.
                                                        sidObject myObject = myGateway.SidLists.objects.ToList().Find(x => x.sid == myGateway.LogicResponse.objects.Find(z => z.sid == sSidNow).input[iInput].sid);
                                                        if (myObject != null)
                                                        {
                                                            sName = myObject.name;
                                                        }
                                                    }
                                                }
                                                // Scenes are searched only when the device list gave
                                                // no name, or gave an empty one.
                                                if (sName == "")
                                                {
                                                    if (myGateway.SceneLists != null)
                                                    {
                                                        if (myGateway.SceneLists.objects != null)
                                                        {
                                                            sceneObj myObject = myGateway.SceneLists.objects.ToList().Find(x => x.sid == myGateway.LogicResponse.objects.Find(z => z.sid == sSidNow).input[iInput].sid);
                                                            if (myObject != null)
                                                            {
                                                                sName = myObject.name;
                                                            }
                                                        }
                                                    }
                                                }
                                                // The last source is the logic rules themselves, so
                                                // an input that points at another rule shows that
                                                // rule's name. If all three searches fail, the name
                                                // column stays empty.
                                                if (sName == "")
                                                {
                                                    if (myGateway.LogicResponse != null)
                                                    {
                                                        if (myGateway.LogicResponse.objects != null)
                                                        {
                                                            LogicObject myObject = myGateway.LogicResponse.objects.ToList().Find(x => x.sid == myGateway.LogicResponse.objects.Find(z => z.sid == sSidNow).input[iInput].sid);
                                                            if (myObject != null)
                                                            {
                                                                sName = myObject.name;
                                                            }
                                                        }
                                                    }
                                                }

                                                // The default row has only four values, so the
                                                // comparator column is left empty for conditions
                                                // that are not numeric.
                                                object[] row = {
                                                                 myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input[iInput].sid,   // 目標
                                                                  sName,   // 目標名稱
                                                                 myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input[iInput].condition[i].key,     // 類型
                                                                 myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input[iInput].condition[i].value
                                                                 };

                                                // Only the data types "number", "integer" and
                                                // "float" carry a comparator. Any other data_type,
                                                // including null, keeps the four-value row.
                                                if ((myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input[iInput].condition[i].data_type == "number")
                                                || (myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input[iInput].condition[i].data_type == "integer")
                                                || (myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input[iInput].condition[i].data_type == "float"))
                                                {
                                                    // Same values as the row above plus the comparator
                                                    // as a fifth column.
                                                    object[] row2 = {
                                                                 myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input[iInput].sid,
                                                                 sName,
                                                                 myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input[iInput].condition[i].key,
                                                                 myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input[iInput].condition[i].value,
                                                                 myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).input[iInput].condition[i].comparator,
                                                                 };

                                                    // The numeric row replaces the default one, so
                                                    // exactly one row is added per condition either way.
                                                    row = row2;
                                                }

                                                dgvLogicInput.Rows.Add(row);
                                            }
                                        }
                                    }
                                }

                                ////////////////////////////////////////////////////////////////////////////////////////////////////////輸出命令
                                if (myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).output == null)
                                {
                                    // A rule without outputs gets an empty list in the cache, and
                                    // the output grid stays empty from the clear at the top.
                                    myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).output = new List<LogicOutput>();
                                }
                                else
                                {
                                    // Each output can add several rows, one per status entry, all
                                    // sharing the output's sid and looked-up name.
                                    for (int iOutput = 0; iOutput < myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).output.Count; iOutput++)
                                    {
                                        // Outputs with a null status list add nothing, and their
                                        // status is left null in the cache.
                                        if (myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).output[iOutput].status != null)
                                        {
                                            for (int i = 0; i < myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).output[iOutput].status.Count; i++)
                                            {
                                                // The target name is found the same way as for
                                                // inputs: device list first, then scenes, then logic
                                                // rules, else empty.
                                                string sName = "";
                                                if (myGateway.SidLists != null)
                                                {
                                                    if (myGateway.SidLists.objects != null)
                                                    {
                                                        sidObject myObject = myGateway.SidLists.objects.ToList().Find(x => x.sid == myGateway.LogicResponse.objects.Find(z => z.sid == sSidNow).output[iOutput].sid);
                                                        if (myObject != null)
                                                        {
                                                            sName = myObject.name;
                                                        }
                                                    }
                                                }
                                                if (sName == "")
                                                {
                                                    if (myGateway.SceneLists != null)
                                                    {
                                                        if (myGateway.SceneLists.objects != null)
                                                        {
                                                            sceneObj myObject = myGateway.SceneLists.objects.ToList().Find(x => x.sid == myGateway.LogicResponse.objects.Find(z => z.sid == sSidNow).output[iOutput].sid);
                                                            if (myObject != null)
                                                            {
                                                                sName = myObject.name;
                                                            }
                                                        }
                                                    }
                                                }
                                                if (sName == "")
                                                {
                                                    if (myGateway.LogicResponse != null)
                                                    {
                                                        if (myGateway.LogicResponse.objects != null)
                                                        {
                                                            LogicObject myObject = myGateway.LogicResponse.objects.ToList().Find(x => x.sid == myGateway.LogicResponse.objects.Find(z => z.sid == sSidNow).output[iOutput].sid);
                                                            if (myObject != null)
                                                            {
                                                                sName = myObject.name;
                                                            }
                                                        }
                                                    }
                                                }

                                                // Output rows hold four columns: target sid, name,
                                                // status key and status value; there is no
                                                // comparator column here.
                                                object[] row = {
                                                                 myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).output[iOutput].sid,     // 執行內容
                                                                 sName,      // 目標名稱
                                                                 myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).output[iOutput].status[i].key,
                                                                 myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).output[iOutput].status[i].value
                                                                     };

                                                dgvLogicOutput.Rows.Add(row);
                                            }
                                        }
                                    }
                                }

                                ////////////////////////////////////////////////////////////////////////////////////////////////////////循環週期
                                if (myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).cycle == null)
                                {
                                    // When cycle is null, a new empty CycleObj is stored in the
                                    // cached rule. cbType is reset to index 0 and dgvCycle is
                                    // cleared.
                                    myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).cycle = new CycleObj();
                                    cbType.SelectedIndex = 0;
                                    isNeedClearCycleValue = false;
                                    dgvCycle.Rows.Clear();
                                }
                                else
                                {
                                    // Maps the cycle type text to a cbType index: "once" 0, "year"
                                    // 1, "mon" 2, "day" 3, "week" 4, "date_to_date" 5. Any other
                                    // text, including null, falls back to 0, the same index used
                                    // when there is no cycle at all.
                                    if (myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).cycle.type == "once") cbType.SelectedIndex = 0;
                                    else if (myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).cycle.type == "year") cbType.SelectedIndex = 1;
                                    else if (myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).cycle.type == "mon") cbType.SelectedIndex = 2;
                                    else if (myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).cycle.type == "day") cbType.SelectedIndex = 3;
                                    else if (myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).cycle.type == "week") cbType.SelectedIndex = 4;
                                    else if (myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).cycle.type == "date_to_date") cbType.SelectedIndex = 5;
                                    else cbType.SelectedIndex = 0;

                                    // The flag is cleared after cbType is set and before the cycle
                                    // grid is refilled, the same order used in the null-cycle
                                    // branch above.
                                    isNeedClearCycleValue = false;
                                    dgvCycle.Rows.Clear();
                                    if (myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).cycle != null)
                                    {
                                        if (myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).cycle.value != null)
                                        {
                                            // One dgvCycle row is added per stored cycle value, in
                                            // stored order.
                                            for (int i = 0; i < myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).cycle.value.Count; i++)
                                            {
                                                string value = myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).cycle.value[i];
                                                // The index set just above is tested, so the weekday
                                                // mapping applies only when the type was exactly
                                                // "week".
                                                if (cbType.SelectedIndex == 4)
                                                {
                                                    // For a weekly cycle, the day codes "0" to "6" are
                                                    // shown as text read from the "public" section of
                                                    // the default INI file: "0" uses key 00236 and "1"
                                                    // to "6" use 00230 to 00235 in order. Any other
                                                    // value is shown as stored.
                                                    if (value == "0") value = CsConst.mstrINIDefault.IniReadValue("public", "00236", "");
                                                    else if (value == "1") value = CsConst.mstrINIDefault.IniReadValue("public", "00230", "");
                                                    else if (value == "2") value = CsConst.mstrINIDefault.IniReadValue("public", "00231", "");
                                                    else if (value == "3") value = CsConst.mstrINIDefault.IniReadValue("public", "00232", "");
                                                    else if (value == "4") value = CsConst.mstrINIDefault.IniReadValue("public", "00233", "");
                                                    else if (value == "5") value = CsConst.mstrINIDefault.IniReadValue("public", "00234", "");
                                                    else if (value == "6") value = CsConst.mstrINIDefault.IniReadValue("public", "00235", "");
                                                }
                                                // The cycle grid has a single column holding the
                                                // value or its day text.
                                                object[] row = {
                                                            value,
                                                };
                                                dgvCycle.Rows.Add(row);
                                            }
                                        }
                                    }
                                }

                                ////////////////////////////////////////////////////////////////////////////////////////////////////////其他條件
                                if (myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).notice == null)
                                {
                                    // With a null notice list, an empty list is stored, and the
                                    // mail, app and message controls are not reset here.
                                    myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).notice = new List<NoticeLogicType>();
                                }
                                else
                                {
                                    // Each of the three notice keys is handled alone: a matching
                                    // entry ticks its checkbox and copies its value into the text
                                    // box, and a missing one unticks the box and clears the text.
                                    // Only the first entry for each key is used.
                                    if (myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).notice.Find(x => x.key == "mail") != null)
                                    {
                                        chbMail.Checked = true;
                                        tbMail.Text = myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).notice.Find(x => x.key == "mail").value;
                                    }
                                    else
                                    {
                                        chbMail.Checked = false;
                                        tbMail.Text = "";
                                    }
                                    if (myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).notice.Find(x => x.key == "app") != null)
                                    {
                                        chbApp.Checked = true;
                                        tbApp.Text = myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).notice.Find(x => x.key == "app").value;
                                    }
                                    else
                                    {
                                        chbApp.Checked = false;
                                        tbApp.Text = "";
                                    }
                                    if (myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).notice.Find(x => x.key == "message") != null)
                                    {
                                        chbMessage.Checked = true;
                                        tbMessage.Text = myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).notice.Find(x => x.key == "message").value;
                                    }
                                    else
                                    {
                                        chbMessage.Checked = false;
                                        tbMessage.Text = "";
                                    }
                                }

                                // A null output_delay keeps the "0" set at the start of this pass;
                                // any other value is shown through ToString.
                                if (myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).output_delay != null)
                                    outputDelay.UserControlText = myGateway.LogicResponse.objects.Find(x => x.sid == sSidNow).output_delay.ToString();
                            }
                            // Reached after a full load, or at once when no cached rule has the
                            // sid; the loop never runs a second time except through the continue
                            // after a re-read.
                            break;
                        }
                    }
                }
                // Also reached when myGateway or its LogicResponse is null, in which case no
                // controls were changed.
                isLoadingLogic = false;
            }
            catch
            {
                // Any exception, such as a null entry in the output list or a null timesection
                // value, ends the load silently. Controls filled before the failure keep what was
                // written to them.
                isLoadingLogic = false;
            }
        }
    }
}
