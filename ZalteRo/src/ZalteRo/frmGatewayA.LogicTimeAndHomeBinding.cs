/*
 * Event handlers for the gateway form that edit the timing rules of logic entries and bind devices
 * to homes and spaces. button5_Click reads the logic sid from the selected row of dgvLogic. It
 * writes a cycle type, cycle values and a time or sun condition into the matching LogicObject
 * under myGateway.LogicResponse, rebuilds the cycle and input grids, and flags that sid in
 * LogicListWhichOneNeedSave. The device-grid handlers fill the test-attribute combo, show
 * relay-type menu items and open an image picker for light devices. The binding methods add the
 * selected device sids to the HomeBind of CsConst.sCurrentSelectedHomeGuid; one of them also moves
 * sids out of other homes and writes the space name into the grid. Most handlers catch every
 * exception, so a failure ends the handler silently and keeps the changes already made.
 */
using ZalteRo.Properties;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Net.NetworkInformation;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmGatewayA : Form
    {
        /// <summary>
        /// Adds the form's cycle and condition settings to the logic selected in dgvLogic. Each
        /// step repeats the Find by sid rather than keeping a reference. Find returns the first
        /// object with that sid, so every step works on the same object.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            try
            {
                // If the gateway, the logic response or its object list is missing, the handler
                // ends with nothing changed.
                if (myGateway != null)
                {
                    if (myGateway.LogicResponse != null)
                    {
                        if (myGateway.LogicResponse.objects != null)
                        {
                            // Column 2 of the current logic row holds the sid that every lookup
                            // below uses. With no current row this line throws, and the catch ends
                            // the handler.
                            string sSidSelectedNow = dgvLogic.Rows[dgvLogic.CurrentRow.Index].Cells[2].Value.ToString();

                            // A logic without a cycle gets an empty CycleObj so the type and value
                            // writes below have a target. If no object has this sid, Find returns
                            // null and the resulting exception stops the handler.
                            if (myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle == null) myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle = new GateWay.CycleObj();

                            if (myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle != null)
                            {
                                // One-shot flag. When it is true, this click starts from an empty
                                // value list instead of appending. Clearing it at once means the
                                // next clicks append again.
                                if (isNeedClearCycleValue)
                                {
                                    myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle.value = new List<string>();
                                    isNeedClearCycleValue = false;
                                }

                                // cbType index selects the cycle type: 0 once, 1 year, 2 mon, 3
                                // day, 4 week, 5 date_to_date. Once and day keep a null value
                                // list.
                                if ((cbType.SelectedIndex == 0))
                                {
                                    //单次任务
                                    myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle.value = null;
                                    myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle.type = "once";
                                }
                                else if ((cbType.SelectedIndex == 1))
                                {
                                    //year
                                    myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle.type = "year";
                                    // Year values accumulate. The list is created if null, and a
                                    // value is added only when it is not already present, so
                                    // repeated clicks build a list of distinct dates.
                                    if (myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle.value == null) myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle.value = new List<string>();
                                    // "MM-DD" from the month in cbY1 and the day in cbY2, each
                                    // padded to two digits; for example, "3" and "7" give "03-07".
                                    // Non-numeric combo text throws in Convert.ToInt16 and the
                                    // catch ends the handler.
                                    string sValue = string.Format("{0:00}", Convert.ToInt16(cbY1.Text)) + "-" + string.Format("{0:00}", Convert.ToInt16(cbY2.Text));
                                    if (myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle.value.Find(delegate(string p) { return p == sValue; }) == null)
                                    {
                                        myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle.value.Add(sValue);
                                    }
                                }
                                else if ((cbType.SelectedIndex == 2))
                                {
                                    //month
                                    myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle.type = "mon";
                                    if (myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle.value == null) myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle.value = new List<string>();
                                    // A month cycle stores only the day of the month, padded; for
                                    // example, "5" becomes "05". The same no-duplicate rule as the
                                    // year branch applies.
                                    string sValue = string.Format("{0:00}", Convert.ToInt16(cbM1.Text));
                                    if (myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle.value.Find(delegate(string p) { return p == sValue; }) == null)
                                    {
                                        myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle.value.Add(sValue);
                                    }
                                }
                                else if ((cbType.SelectedIndex == 3))
                                {
                                    //day
                                    myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle.type = "day";
                                    // A daily cycle keeps no value list, so any entries stored
                                    // earlier are discarded.
                                    myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle.value = null;
                                }
                                else if ((cbType.SelectedIndex == 4))
                                {
                                    //week
                                    myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle.type = "week";
                                    // Unlike the year, month and date lists, the week list is
                                    // rebuilt from scratch on every click, so it mirrors the
                                    // current check state exactly.
                                    myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle.value = new List<string>();

                                    // One slot per chbList item, in list order. The value stored
                                    // later is the item index as a string; for example, first and
                                    // third items checked give "0" and "2".
                                    bool[] isCheckChecked = new bool[7];
                                    for (int sw = 0; sw < chbList.Items.Count; sw++)
                                    {
                                        if (chbList.GetItemChecked(sw))
                                        {
                                            isCheckChecked[sw] = true;
                                        }
                                    }

                                    // Indices are added in ascending order, so the grid rows below
                                    // follow the chbList order whatever order the boxes were
                                    // checked in.
                                    for (int wwe = 0; wwe < isCheckChecked.Length; wwe++)
                                    {
                                        if (isCheckChecked[wwe])
                                        {
                                            myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle.value.Add(wwe.ToString());
                                        }
                                    }
                                }
                                else if ((cbType.SelectedIndex == 5))
                                {
                                    //date to date
                                    myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle.type = "date_to_date";
                                    if (myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle.value == null) myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle.value = new List<string>();
                                    // An empty year box, or one that is not exactly four
                                    // characters, is overwritten with "2020" in the text box
                                    // itself, so the user sees the substituted year.
                                    if ((tbY1.Text == "") || (tbY1.Text.Length != 4))
                                    {
                                        tbY1.Text = "2020";
                                    }
                                    if ((tbY2.Text == "") || (tbY2.Text.Length != 4))
                                    {
                                        tbY2.Text = "2020";
                                    }

                                    // Unselected month and day combos are moved to their first
                                    // item so the formatting below has text to convert.
                                    if (cbY1.SelectedIndex < 0)
                                    {
                                        cbY1.SelectedIndex = 0;
                                    }
                                    if (cbY2.SelectedIndex < 0)
                                    {
                                        cbY2.SelectedIndex = 0;
                                    }
                                    if (cbY3.SelectedIndex < 0)
                                    {
                                        cbY3.SelectedIndex = 0;
                                    }
                                    if (cbY4.SelectedIndex < 0)
                                    {
                                        cbY4.SelectedIndex = 0;
                                    }
                                    // Builds "YYYY-MM-DD~YYYY-MM-DD". For example, tbY1 "2021",
                                    // cbY1 "3", cbY2 "7", tbY2 "2021", cbY3 "12", cbY4 "1" give
                                    // "2021-03-07~2021-12-01". Years are used as typed, not
                                    // parsed. cbY3 and cbY4 are read here even when
                                    // cbY_SelectedIndexChanged has hidden them.
                                    string sValue = tbY1.Text + "-" + string.Format("{0:00}", Convert.ToInt16(cbY1.Text)) + "-" + string.Format("{0:00}", Convert.ToInt16(cbY2.Text)) + "~" + tbY2.Text + "-" + string.Format("{0:00}", Convert.ToInt16(cbY3.Text)) + "-" + string.Format("{0:00}", Convert.ToInt16(cbY4.Text));
                                    if (myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle.value.Find(delegate(string P) { return P == sValue; }) == null)
                                    {
                                        myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle.value.Add(sValue);
                                    }
                                }

                                // After every change the cycle grid is rebuilt from the stored
                                // list, one row per value. Once and day cycles leave it empty
                                // because their list is null.
                                dgvCycle.Rows.Clear();
                                if (myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle != null)
                                {
                                    if (myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle.value != null)
                                    {
                                        for (int ss = 0; ss < myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle.value.Count; ss++)
                                        {
                                            string sSingleRowValue = myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).cycle.value[ss];

                                            // For week cycles the stored indices are shown as
                                            // texts read from the "public" section of the default
                                            // INI. "0" uses key 00236, and "1" to "6" use 00230 to
                                            // 00235. The model keeps the index, not the text.
                                            if (cbType.SelectedIndex == 4)
                                            {
                                                //Convert show
                                                if (sSingleRowValue == "0")
                                                    sSingleRowValue = CsConst.mstrINIDefault.IniReadValue("public", "00236");
                                                else if (sSingleRowValue == "1")
                                                    sSingleRowValue = CsConst.mstrINIDefault.IniReadValue("public", "00230");
                                                else if (sSingleRowValue == "2")
                                                    sSingleRowValue = CsConst.mstrINIDefault.IniReadValue("public", "00231");
                                                else if (sSingleRowValue == "3")
                                                    sSingleRowValue = CsConst.mstrINIDefault.IniReadValue("public", "00232");
                                                else if (sSingleRowValue == "4")
                                                    sSingleRowValue = CsConst.mstrINIDefault.IniReadValue("public", "00233");
                                                else if (sSingleRowValue == "5")
                                                    sSingleRowValue = CsConst.mstrINIDefault.IniReadValue("public", "00234");
                                                else if (sSingleRowValue == "6")
                                                    sSingleRowValue = CsConst.mstrINIDefault.IniReadValue("public", "00235");
                                            }


                                            // Each row has one cell, so a single-element object
                                            // array is passed to Rows.Add.
                                            object[] obj2 = new object[1] { sSingleRowValue };
                                            dgvCycle.Rows.Add(obj2);
                                        }
                                    }
                                }
                            }

                            // The input list must exist before the duplicate scan and the Add
                            // below.
                            if (myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).input == null) myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).input = new List<GateWay.LogicInput>();
                            // cbSunrise index 6 builds a time-section condition with
                            // condition_type "2". Every other index builds a single-point
                            // condition with condition_type "1".
                            if (cbSunrise.SelectedIndex != 6)
                            {
                                GateWay.LogicInput logicInput = new GateWay.LogicInput();
                                logicInput.condition_type = "1";
                                // FormingNewLogicid supplies the sid of the new input. It is
                                // called even when index 0 later adds nothing.
                                logicInput.sid = FormingNewLogicid();
                                logicInput.condition = new List<GateWay.InputFunction>();
                                GateWay.InputFunction inputFunction = new GateWay.InputFunction();
                                inputFunction.data_type = "string";
                                // Indices 1 to 4 are sun offsets. The before-events compare with
                                // "<" and the after-events with ">".
                                if (cbSunrise.SelectedIndex == 1)
                                {
                                    // Offset in minutes from hours in numSun1 and minutes in
                                    // numSun2; for example, 1 and 30 give "90".
                                    inputFunction.value = (Convert.ToInt16(numSun1.Value) * 60 + Convert.ToInt16(numSun2.Value)).ToString();
                                    inputFunction.comparator = "<";
                                    inputFunction.key = "before_sunrise";
                                }
                                else if (cbSunrise.SelectedIndex == 2)
                                {
                                    inputFunction.value = (Convert.ToInt16(numSun1.Value) * 60 + Convert.ToInt16(numSun2.Value)).ToString();
                                    inputFunction.comparator = ">";
                                    inputFunction.key = "after_sunrise";
                                }
                                else if (cbSunrise.SelectedIndex == 3)
                                {
                                    inputFunction.value = (Convert.ToInt16(numSun1.Value) * 60 + Convert.ToInt16(numSun2.Value)).ToString();
                                    inputFunction.comparator = "<";
                                    inputFunction.key = "before_sunset";
                                }
                                else if (cbSunrise.SelectedIndex == 4)
                                {
                                    inputFunction.value = (Convert.ToInt16(numSun1.Value) * 60 + Convert.ToInt16(numSun2.Value)).ToString();
                                    inputFunction.comparator = ">";
                                    inputFunction.key = "after_sunset";
                                }
                                else if (cbSunrise.SelectedIndex == 5)
                                {
                                    // Fixed clock time "HH:mm" from numHour1 and numMin1; for
                                    // example, 7 and 5 give "07:05", matched with "=".
                                    inputFunction.value = numHour1.Value.ToString("00") + ":" + numMin1.Value.ToString("00");
                                    inputFunction.comparator = "=";
                                    inputFunction.key = "timepoint";
                                }

                                // At index 0 the input is built but never stored, so no condition
                                // is added and no row appears.
                                if (cbSunrise.SelectedIndex != 0)
                                {
                                    logicInput.condition.Add(inputFunction);

                                    // Duplicate rule: if an existing input of the same
                                    // condition_type has a first condition with equal comparator,
                                    // key and value, the new input is skipped. Only the first
                                    // condition of each existing input is compared.
                                    bool isUnderSameParam = false;

                                    foreach (GateWay.LogicInput tt in myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).input)
                                    {
                                        if (tt.condition_type == logicInput.condition_type)
                                        {
                                            if (tt.condition != null)
                                            {
                                                if (tt.condition.Count != 0)
                                                {
                                                    if ((tt.condition[0].comparator == inputFunction.comparator) && (tt.condition[0].key == inputFunction.key) && (tt.condition[0].value == inputFunction.value))
                                                    {
                                                        isUnderSameParam = true;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    if (!isUnderSameParam)
                            {
                                // The model and the grid are updated together. The grid row holds
                                // the input sid, an empty second cell, then key, value and
                                // comparator.
                                myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).input.Add(logicInput);

                                object[] obj = new object[5] { logicInput.sid, "", inputFunction.key, inputFunction.value, inputFunction.comparator };
                                dgvLogicInput.Rows.Add(obj);
                            }
                                }
                            }
                            else if (cbSunrise.SelectedIndex == 6)
                            {
                                GateWay.LogicInput logicInput = new GateWay.LogicInput();
                                // Time sections use condition_type "2", so the duplicate scan
                                // below compares only against other time sections.
                                logicInput.condition_type = "2";
                                logicInput.sid = FormingNewLogicid();
                                logicInput.condition = new List<GateWay.InputFunction>();
                                GateWay.InputFunction inputFunction = new GateWay.InputFunction();
                                inputFunction.data_type = "string";
                                // "HH:mm-HH:mm" from the two hour and minute pairs; for example,
                                // 8:00 to 17:30 gives "08:00-17:30".
                                inputFunction.value = numHour1.Value.ToString("00") + ":" + numMin1.Value.ToString("00") + "-" + numHour2.Value.ToString("00") + ":" + numMin2.Value.ToString("00");
                                inputFunction.comparator = "=";
                                inputFunction.key = "timesection";

                                logicInput.condition.Add(inputFunction);

                                // Same duplicate rule as the single-point branch, applied to
                                // condition_type "2" inputs.
                                bool isUnderSameParam = false;
                                
                                foreach (GateWay.LogicInput tt in myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).input)
                                {
                                    if (tt.condition_type == logicInput.condition_type)
                                    {
                                        if (tt.condition != null)
                                        {
                                            if (tt.condition.Count > 0)
                                            {
                                                if ((tt.condition[0].comparator == inputFunction.comparator) && (tt.condition[0].key == inputFunction.key) && (tt.condition[0].value == inputFunction.value))
                                                {
                                                    isUnderSameParam = true;
                                                    break;
                                                }
                                            }
                                        }

                                        
                                    }
                                }

                                if (!isUnderSameParam)
                                {
                                    // Added only when no equal time section exists, so clicking
                                    // twice with the same range leaves one row.
                                    myGateway.LogicResponse.objects.Find(delegate(GateWay.LogicObject p) { return p.sid == sSidSelectedNow; }).input.Add(logicInput);
                                    object[] obj = new object[5] { logicInput.sid, "", inputFunction.key, inputFunction.value, inputFunction.comparator };
                                    dgvLogicInput.Rows.Add(obj);
                                }
                            }

                            // Marks this logic sid for saving. The handler reaches this point even
                            // when the condition was a duplicate, so the flag is set on every
                            // click that gets this far.
                            if (myGateway.LogicListWhichOneNeedSave == null) myGateway.LogicListWhichOneNeedSave = new List<GateWay.LogicListWhichNeedSave>();
                            GateWay.LogicListWhichNeedSave logicf = new GateWay.LogicListWhichNeedSave();
                            logicf.sid = sSidSelectedNow;
                            logicf.isSaveLogic = true;

                            // If an entry already exists, only its isSaveLogic is set back to
                            // true, so each sid appears once in the list.
                            if (myGateway.LogicListWhichOneNeedSave.Find(delegate(GateWay.LogicListWhichNeedSave p) { return p.sid == sSidSelectedNow; }) != null)
                            {
                                myGateway.LogicListWhichOneNeedSave.Find(delegate(GateWay.LogicListWhichNeedSave p) { return p.sid == sSidSelectedNow; }).isSaveLogic = true;
                            }
                            else
                            {
                                myGateway.LogicListWhichOneNeedSave.Add(logicf);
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
        /// lb8, lb9 and the second month and day combos, cbY3 and cbY4, are visible only while cbY
        /// index is 1.
        /// </summary>
        private void cbY_SelectedIndexChanged(object sender, EventArgs e)
        {
            lb8.Visible = (cbY.SelectedIndex == 1);
            lb9.Visible = (cbY.SelectedIndex == 1);
            cbY3.Visible = (cbY.SelectedIndex == 1);
            cbY4.Visible = (cbY.SelectedIndex == 1);
        }

        /// <summary>
        /// When the hour box numSun1 reads 2, a positive minute value is reset to 0. A two-hour
        /// offset computed by button5_Click is therefore exactly 120 minutes.
        /// </summary>
        private void numSun1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToInt16(numSun1.Value) == 2)
                {
                    if (Convert.ToInt16(numSun2.Value) > 0)
                    {
                        numSun2.Value = 0;
                    }
                }
            }
            catch (Exception mEx)
            {
                // The exception text is built and then discarded, so a failure here has no visible
                // effect.
                mEx.ToString();
            }
        }

        /// <summary>
        /// Pastes clipboard text into dgvDevices. An empty or missing clipboard text returns
        /// without doing anything.
        /// </summary>
        private void importRemarkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string strClip = Clipboard.GetText();
                if (string.IsNullOrEmpty(strClip)) return;
                // Text containing a tab is treated as tabular grid data and goes to the general
                // paste helper. Text without tabs goes to the remark-specific helper.
                if (strClip.Contains("\t"))
                {
                    RENVETOSysPF.PasteFromClipboardToDataGridView(dgvDevices, 1, true, 1);
                }
                else
                {
                    RENVETOSysPF.PasteRemarkFromClipboardToDataGridView(dgvDevices, 1, true);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Prepares the test panel, test-attribute combo and relay-type menu for the clicked device
        /// row, and opens the image picker from the icon column.
        /// </summary>
        private void dgvDevices_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Both relay-type menu items are hidden on every click. They are shown again below
                // only for matching spk values.
                tsmiCurrentRelayType.Visible = false;
                tsmiRelayTypeWillChange.Visible = false;
                // The rest of the handler runs only when isOidOrSid equals 1.
                if (isOidOrSid == 1)
                {
                    try
                    {
                        // The remark column is made editable on each click in this mode.
                        if (remark.ReadOnly) remark.ReadOnly = false;
                        // An empty grid returns before panel9 is shown.
                        if (!(dgvDevices.Rows.Count > 0)) return;
                        panel9.Visible = true;
                        // Column 12 holds the device sid. A header click has RowIndex -1, so this
                        // line throws and the catch ends the handler.
                        string sSid = dgvDevices.Rows[e.RowIndex].Cells[12].Value.ToString();
                        lbTestSid.Text = sSid;
                        cbTestType.Items.Clear();
                        // Every pass repeats the Find over a fresh ToList copy of objects. If no
                        // object has this sid, Find returns null and the exception ends the
                        // handler before the combo is filled.
                        for (int i = 0; i < myGateway.SidLists.objects.ToList().Find(delegate(GateWay.sidObject p) { return p.sid == sSid; }).attributes.Count; i++)
                        {
                            string sKey = myGateway.SidLists.objects.ToList().Find(delegate(GateWay.sidObject p) { return p.sid == sSid; }).attributes[i].key;
                            // Attribute keys in this list are left out of cbTestType. Every other
                            // key is offered, with humidity handled separately below.
                            if (sKey == "room_temp" || sKey == "value" || sKey == "indoor_temp" || sKey == "outdoor_temp" || sKey == "playlist_name" || sKey == "song_name" || sKey == "song_time" || sKey == "playing_time" || sKey == "lux" || sKey == "error_value" || sKey == "precision" || sKey == "temp" || sKey == "type" || sKey == "status" || sKey == "speed" || sKey == "indoor_humidity" || sKey == "filter_remain" || sKey == "filter_timeout")
                            {
                            }
                            else
                            {
                                // humidity is offered only when the object's spk contains
                                // "airFresh". Otherwise continue skips it.
                                if (sKey == "humidity")
                                {
                                    if (myGateway.SidLists.objects.ToList().Find(delegate(GateWay.sidObject p) { return p.sid == sSid; }).spk.Contains("airFresh"))
                                    {

                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }

                                cbTestType.Items.Add((myGateway.SidLists.objects.ToList().Find(delegate(GateWay.sidObject p) { return p.sid == sSid; }).attributes[i].key));
                            }
                        }

                        // The first key is selected when any exists. Otherwise the text is
                        // cleared, so no key from the previously clicked device stays visible.
                        if (cbTestType.Items.Count > 0)
                        {
                            cbTestType.SelectedIndex = 0;
                        }
                        else
                        {
                            cbTestType.Text = "";
                        }

                        if (myGateway.SidLists.objects.ToList().Find(delegate(GateWay.sidObject p) { return p.sid == sSid; }) != null)
                        {
                            // light.switch and light.dimming show both relay-type items, and
                            // electrical.socket shows only the current-type item. Any other spk
                            // leaves both items hidden.
                            if (myGateway.SidLists.objects.ToList().Find(delegate(GateWay.sidObject p) { return p.sid == sSid; }).spk == "light.switch")
                            {
                                tsmiCurrentRelayType.Visible = true;
                                tsmiRelayTypeWillChange.Visible = true;
                                // The menu text shows the raw spk string after the "Current Type:"
                                // prefix.
                                tsmiCurrentRelayType.Text = "Current Type:" + myGateway.SidLists.objects.ToList().Find(delegate(GateWay.sidObject p) { return p.sid == sSid; }).spk;
                            }
                            else if (myGateway.SidLists.objects.ToList().Find(delegate(GateWay.sidObject p) { return p.sid == sSid; }).spk == "electrical.socket")
                            {
                                tsmiCurrentRelayType.Visible = true;
                                tsmiRelayTypeWillChange.Visible = false;
                                tsmiCurrentRelayType.Text = "Current Type:" + myGateway.SidLists.objects.ToList().Find(delegate(GateWay.sidObject p) { return p.sid == sSid; }).spk;
                            }
                            else if (myGateway.SidLists.objects.ToList().Find(delegate(GateWay.sidObject p) { return p.sid == sSid; }).spk == "light.dimming")
                            {
                                tsmiCurrentRelayType.Visible = true;
                                tsmiRelayTypeWillChange.Visible = true;
                                tsmiCurrentRelayType.Text = "Current Type:" + myGateway.SidLists.objects.ToList().Find(delegate(GateWay.sidObject p) { return p.sid == sSid; }).spk;
                            }
                        }

                        // Only clicks in the icon column open the picker, and only for a device
                        // whose spk, uppercased, contains "LIGHT"; for example, both
                        // "light.switch" and "light.dimming" match.
                        if (e.ColumnIndex == clIcon.Index)
                        {
                            try
                            {
                                if (myGateway.SidLists != null)
                                {
                                    if (myGateway.SidLists.objects != null)
                                    {
                                        if (myGateway.SidLists.objects.Count > 0)
                                        {
                                            if (myGateway.SidLists.objects.ToList().Find(delegate(GateWay.sidObject p) { return p.sid == sSid; }) != null)
                                            {
                                                if (myGateway.SidLists.objects.ToList().Find(delegate(GateWay.sidObject p) { return p.sid == sSid; }).spk.ToUpper().Contains("LIGHT"))
                                                {
                                                    GateWay.sidObject sidObj = myGateway.SidLists.objects.ToList().Find(delegate(GateWay.sidObject p) { return p.sid == sSid; });
                                                    // The picker receives the sidObject and the gateway.
                                                    // Its btnSure click goes to BtnImageSure_Click,
                                                    // which closes the host window.
                                                    ucSelectImage cc = new ucSelectImage(sidObj, myGateway);
                                                    cc.btnSure.Click += new EventHandler(BtnImageSure_Click);

                                                    // The picker sits in a new non-modal Form, 5 pixels
                                                    // larger than the control in each direction, with no
                                                    // control box, centered on screen. Show returns at
                                                    // once, so this handler finishes while the picker
                                                    // stays open. Deactivate is routed to
                                                    // TmpSpace_Deactivate.
                                                    Form tmpSpace = new Form();
                                                    tmpSpace.ControlBox = false;
                                                    tmpSpace.Controls.Add(cc);
                                                    tmpSpace.Width = cc.Width + 5;
                                                    tmpSpace.Height = cc.Height + 5;
                                                    cc.Dock = DockStyle.Fill;
                                                    tmpSpace.Deactivate += TmpSpace_Deactivate;
                                                    tmpSpace.StartPosition = FormStartPosition.CenterScreen;
                                                    tmpSpace.Show();
                                                    tmpSpace.BringToFront();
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
                    }
                    catch
                    {

                    }
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Called directly by BtnSure_Click and TvSpace_NodeMouseDoubleClick despite its name. It
        /// moves each selected device into the functions list of the current home and writes the
        /// space name into the grid. Nothing is bound when sCurrentSelectedHomeGuid is empty.
        /// </summary>
        private void TmpSpace_VisibleChanged()
        {
            try
            {
                // The bind list and its objects list are created on first use so the lookups below
                // cannot hit null.
                if (myGateway.myHomeBindList == null) myGateway.myHomeBindList = new GateWay.HomeBindList();
                if (myGateway.myHomeBindList.objects == null) myGateway.myHomeBindList.objects = new List<GateWay.HomeBind>();

                if (CsConst.sCurrentSelectedHomeGuid != "")
                {
                    // A HomeBind for the current home is created on first use, with empty function
                    // and scene lists.
                    if (myGateway.myHomeBindList.objects.Find(delegate (GateWay.HomeBind p) { return p.uid == CsConst.sCurrentSelectedHomeGuid; }) == null)
                    {
                        GateWay.HomeBind mh = new GateWay.HomeBind();
                        mh.uid = CsConst.sCurrentSelectedHomeGuid;
                        mh.functions = new List<GateWay.SidS>();
                        mh.scenes = new List<GateWay.SidS>();
                        myGateway.myHomeBindList.objects.Add(mh);
                    }

                    for (int i = 0; i < dgvDevices.SelectedRows.Count; i++)
                    {
                        // The sid is read from the colSid column of each selected row, in
                        // SelectedRows order.
                        string sSid = dgvDevices.Rows[dgvDevices.SelectedRows[i].Index].Cells[(int)EnumRenvetoDevicesId.colSid].Value.ToString();

                        // The sid is removed from the first home whose functions contain it, then
                        // the scan stops, so a bound device is moved rather than copied. The
                        // current home is part of the scan, so a sid already bound there is
                        // removed and re-added at the end of its list.
                        for (int k = 0; k < myGateway.myHomeBindList.objects.Count; k++)
                        {
                            if (myGateway.myHomeBindList.objects[k].functions != null)
                            {
                                if (myGateway.myHomeBindList.objects[k].functions.Find(delegate (GateWay.SidS P) { return P.sid == sSid; }) != null)
                                {
                                    myGateway.myHomeBindList.objects[k].functions.Remove(myGateway.myHomeBindList.objects[k].functions.Find(delegate (GateWay.SidS P) { return P.sid == sSid; }));
                                    break;
                                }
                            }
                        }

                        // An existing HomeBind may have a null functions list, so it is created
                        // before the membership check.
                        if (myGateway.myHomeBindList.objects.Find(delegate (GateWay.HomeBind P) { return P.uid == CsConst.sCurrentSelectedHomeGuid; }).functions == null) myGateway.myHomeBindList.objects.Find(delegate (GateWay.HomeBind P) { return P.uid == CsConst.sCurrentSelectedHomeGuid; }).functions = new List<GateWay.SidS>();
                        if (myGateway.myHomeBindList.objects.Find(delegate (GateWay.HomeBind P) { return P.uid == CsConst.sCurrentSelectedHomeGuid; }).functions.Find(delegate (GateWay.SidS Q) { return Q.sid == sSid; }) == null)
                        {
                            GateWay.SidS ss = new GateWay.SidS();
                            ss.sid = sSid;
                            myGateway.myHomeBindList.objects.Find(delegate (GateWay.HomeBind P) { return P.uid == CsConst.sCurrentSelectedHomeGuid; }).functions.Add(ss);
                        }

                        // This default label stays in the variable when no space uid matches, but
                        // in that case the cell is never written, because the assignment sits
                        // inside the match branch.
                        string sSpaceName = "无区域";
                        if(myGateway != null)
                        {
                            if (myGateway.spacesInfo != null)
                            {
                                if (myGateway.spacesInfo.objects != null)
                                {
                                    if (myGateway.spacesInfo.objects.Find(delegate(GateWay.Spaces p) { return p.uid == CsConst.sCurrentSelectedHomeGuid; }) != null)
                                    {
                                        sSpaceName = myGateway.spacesInfo.objects.Find(delegate(GateWay.Spaces p) { return p.uid == CsConst.sCurrentSelectedHomeGuid; }).name;
                                        // A space with a parentId gets the parent's name appended
                                        // in parentheses; for example, "Kitchen" under "Floor 1"
                                        // gives "Kitchen(Floor 1)". If no space has that parent
                                        // uid, the exception ends the loop and the remaining
                                        // selected rows are skipped.
                                        if (myGateway.spacesInfo.objects.Find(delegate (GateWay.Spaces p) { return p.uid == CsConst.sCurrentSelectedHomeGuid; }).parentId != null)
                                        {
                                            string sSpaceNameP = myGateway.spacesInfo.objects.Find(delegate (GateWay.Spaces p) { return p.uid == myGateway.spacesInfo.objects.Find(delegate (GateWay.Spaces qp) { return qp.uid == CsConst.sCurrentSelectedHomeGuid; }).parentId; }).name;
                                            sSpaceName = sSpaceName + "(" + sSpaceNameP + ")";
                                        }

                                        // The space cell is written per row after the model
                                        // change, so a failure in the name lookup leaves the
                                        // binding changed but the cell unchanged.
                                        dgvDevices.Rows[dgvDevices.SelectedRows[i].Index].Cells[(int)EnumRenvetoDevicesId.colSpace].Value = sSpaceName;
                                    }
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
        /// Applies the home binding and then closes the form that hosts the clicked button.
        /// </summary>
        private void BtnSure_Click(object sender, EventArgs e)
        {
            TmpSpace_VisibleChanged();
            // FindForm returns null when the control is not on a form; in that case nothing is
            // closed.
            if ((sender as Control).FindForm() != null)
                (sender as Control).FindForm().Close();
        }

        /// <summary>
        /// Only closes the form hosting the button. No home binding is done on this path.
        /// </summary>
        private void BtnImageSure_Click(object sender, EventArgs e)
        {
            if ((sender as Control).FindForm() != null)
                (sender as Control).FindForm().Close();
        }
        /// <summary>
        /// Double-clicking a tree node does the same as BtnSure_Click: it applies the binding, then
        /// closes the form that holds the tree.
        /// </summary>
        private void TvSpace_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TmpSpace_VisibleChanged();
            if ((sender as Control).FindForm() != null)
                (sender as Control).FindForm().Close();
        }
        /// <summary>
        /// Does the same add step as TmpSpace_VisibleChanged but does not remove sids from other
        /// homes or update the space column. Through this path a device can end up in the functions
        /// lists of more than one home.
        /// </summary>
        private void Tmp_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (myGateway.myHomeBindList == null) myGateway.myHomeBindList = new GateWay.HomeBindList();
                if (myGateway.myHomeBindList.objects == null) myGateway.myHomeBindList.objects = new List<GateWay.HomeBind>();
                if (CsConst.sCurrentSelectedHomeGuid != "")
                {
                    if (myGateway.myHomeBindList.objects.Find(delegate (GateWay.HomeBind p) { return p.uid == CsConst.sCurrentSelectedHomeGuid; }) == null)
                    {
                        GateWay.HomeBind mh = new GateWay.HomeBind();
                        mh.uid = CsConst.sCurrentSelectedHomeGuid;
                        mh.functions = new List<GateWay.SidS>();
                        mh.scenes = new List<GateWay.SidS>();
                        myGateway.myHomeBindList.objects.Add(mh);
                    }

                    for (int i = 0; i < dgvDevices.SelectedRows.Count; i++)
                    {
                        string sSid = dgvDevices.Rows[dgvDevices.SelectedRows[i].Index].Cells[(int)EnumRenvetoDevicesId.colSid].Value.ToString();

                        if (myGateway.myHomeBindList.objects.Find(delegate (GateWay.HomeBind P) { return P.uid == CsConst.sCurrentSelectedHomeGuid; }).functions == null) myGateway.myHomeBindList.objects.Find(delegate (GateWay.HomeBind P) { return P.uid == CsConst.sCurrentSelectedHomeGuid; }).functions = new List<GateWay.SidS>();
                        // A sid already in the current home is left in place, so this step is safe
                        // to repeat after TmpSpace_VisibleChanged has run.
                        if (myGateway.myHomeBindList.objects.Find(delegate (GateWay.HomeBind P) { return P.uid == CsConst.sCurrentSelectedHomeGuid; }).functions.Find(delegate (GateWay.SidS Q) { return Q.sid == sSid; }) == null)
                        {
                            GateWay.SidS ss = new GateWay.SidS();
                            ss.sid = sSid;
                            myGateway.myHomeBindList.objects.Find(delegate (GateWay.HomeBind P) { return P.uid == CsConst.sCurrentSelectedHomeGuid; }).functions.Add(ss);
                        }
                    }
                }
            }
            catch
            {

            }
        }
    }
}
