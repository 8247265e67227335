/*
 * Handles row deletion from the two device grids and keeps the function-settings panel in step
 * with the chosen function type. A delete finds each selected row's entry in the project's
 * back-end lists by the GUID held in a grid column. It removes that entry, queues GUIDs for
 * gateway deletion in deleteGuidList or deleteGuidModuleList, and sets bIsNeedUpdate[4] for
 * functions or bIsNeedUpdate[5] for modules. Choosing a function first resets labels, check boxes
 * and panels to a base layout, then a switch on the combo index reshows and relabels the fields
 * that type uses, with captions read from the INI file or the shared text list. The function
 * switch sets chbCurrent.Checked in code, so chbCurrent_CheckedChanged runs as part of it, and the
 * working handlers end in empty catch blocks that leave state as far as it got.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmGraphicalMonitoring : Form
    {
        /// <summary>
        /// dgv删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Any exception, such as a null value in a GUID cell, ends the handler silently, and
            // rows and list entries already removed stay removed.
            try
            {
                // Function-tab deletes: each grid row is tied to an entry of
                // responeObjBackFunction through the device GUID in column 15.
                if (tabControl1.SelectedTab == tabFunction)
                {
                    if (bIsDealingProcess)
                        return;    //处理中

                    if (dgvBusFuncitonDevice.SelectedRows == null || dgvBusFuncitonDevice.SelectedRows.Count == 0)
                        return;

                    // Indices are copied out first because removing rows changes SelectedRows
                    // while it would still be read.
                    List<int> deleteList = new List<int>();
                    for (int i = 0; i < dgvBusFuncitonDevice.SelectedRows.Count; i++)
                    {
                        deleteList.Add(dgvBusFuncitonDevice.SelectedRows[i].Index);
                    }
                    // Sorted descending so later rows go first and the indices still waiting keep
                    // pointing at the same rows; selections 2, 5, 3 become 5, 3, 2, and removing
                    // row 5 leaves rows 3 and 2 where they were.
                    deleteList.Sort((x, y) => y.CompareTo(x));
                    for (int i = 0; i < deleteList.Count; i++)
                    {
                        int index = deleteList[i];
                        string sDeviceGuid = dgvBusFuncitonDevice[15, index].Value.ToString();
                        GraphicalMonitoringDevicesUpload deviceDataObj = myGvpProject.responeObjBackFunction.Find(P => P.DeviceGuid == sDeviceGuid);
                        // A row whose GUID has no entry in the list stays in the grid, and nothing
                        // is queued for it.
                        if (deviceDataObj != null)
                        {
                            if (deviceDataObj.NewAddOrNeedDelete == 0)//0是project原本数据 1是用户在增加行的时候默认加的行数据
                            {
                                // Rows flagged 1 are never queued here, because the gateway has no
                                // copy of them to delete.
                                myGvpProject.deleteGuidList.Add(sDeviceGuid);//需要上传网关删除的设备
                            }
                            // The list entry and the grid row are removed together, so the grid
                            // keeps one row per list entry.
                            myGvpProject.responeObjBackFunction.Remove(deviceDataObj);
                            dgvBusFuncitonDevice.Rows.RemoveAt(index);
                        }

                        // After each removal, column 11 of every remaining row is rewritten with
                        // its GUID's current position in responeObjBackFunction, because removing
                        // an entry shifts later ones down; removing entry 1 of entries 0..3 turns
                        // old entry 3 into 2. A row whose GUID is not found keeps its old column
                        // 11 value.
                        for (int j = 0; j < dgvBusFuncitonDevice.Rows.Count; j++)
                        {
                            string sDeviceGUID = dgvBusFuncitonDevice[15, j].Value.ToString();
                            int indexDB = 0;
                            bool bIsFind = false;
                            for (int h = 0; h < myGvpProject.responeObjBackFunction.Count; h++)
                            {
                                if (myGvpProject.responeObjBackFunction[h].DeviceGuid == sDeviceGUID)
                                {
                                    indexDB = h;
                                    bIsFind = true;
                                    break;
                                }
                            }
                            if (bIsFind)
                            {
                                dgvBusFuncitonDevice.Rows[j].Cells[11].Value = indexDB.ToString();
                            }
                        }
                        // Set once per processed index, found or not, so any delete on this tab
                        // leaves flag 4 true.
                        myGvpProject.bIsNeedUpdate[4] = true;
                    }
                }
                else if (tabControl1.SelectedTab == tabDevice)
                {
                    // Module-tab deletes: column 6 holds the module GUID.
                    if (dgvBusOtherModule.SelectedRows == null || dgvBusOtherModule.SelectedRows.Count == 0)
                        return;
                    int count = dgvBusOtherModule.SelectedRows.Count;
                    // Walks SelectedRows from its last entry to its first, so when a removed row
                    // leaves the selection, the collection only shrinks past entries already
                    // handled.
                    for (int index = count; index >= 1; index--)
                    {
                        string sModuleGuid = dgvBusOtherModule[6, dgvBusOtherModule.SelectedRows[index - 1].Index].Value.ToString();
                        //从project里清理掉该数据
                        ValdaRix.DevicesEntity.ModuleInfo deviceModuleDataOfBack = myGvpProject.responeObjBackModules.Find(P => P.ModuleGuid == sModuleGuid);
                        // A GUID missing from responeObjBackModules is skipped here but still
                        // queued below.
                        if (deviceModuleDataOfBack != null) myGvpProject.responeObjBackModules.Remove(deviceModuleDataOfBack);

                        // The queue list is created on first use.
                        if (myGvpProject.deleteGuidModuleList == null)
                            myGvpProject.deleteGuidModuleList = new List<string>();
                        // Unlike the function tab, every selected module GUID is queued, with no
                        // check for newly added rows.
                        myGvpProject.deleteGuidModuleList.Add(sModuleGuid);                   //需要上传网关删除的设备


                        //界面上将设备数据清理掉
                        dgvBusOtherModule.Rows.RemoveAt(dgvBusOtherModule.SelectedRows[index - 1].Index);
                        // Flag 5 tracks module changes, apart from flag 4 for functions.
                        myGvpProject.bIsNeedUpdate[5] = true;
                    }

                }
            }
            catch
            {

            }
        }


        private void eibGroupAddress1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The enabled state of the current, run-time and data-type inputs follows the box.
        /// cbFunction_SelectedIndexChanged sets Checked to true for cases 4, 5, 13, 14 and 15. When
        /// that changes the state, this handler runs and enables those inputs even though the box
        /// is hidden.
        /// </summary>
        private void chbCurrent_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                eibCurrent.Enabled = chbCurrent.Checked;
                eibRunTime.Enabled = chbCurrent.Checked;
                cbdataType2.Enabled = chbCurrent.Checked;
                // For function index 1, unchecking also clears chbWarningAddress; checking the box
                // again does not restore it.
                if (cbFunction.SelectedIndex == 1)
                {//如果是新风
                    if (!chbCurrent.Checked)
                    {//取消勾选
                        chbWarningAddress.Checked = false;
                    }
                }
            }
            catch { }
        }
        private void cbFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 means no selection, for example after the items are cleared, and the panel is
            // then left as it is.
            if (cbFunction.SelectedIndex == -1) return;
            try
            {
                // Base layout that every selection restores first, so most fields a case changes
                // are reset for the next choice. Some settings, such as chbCurrent.Checked,
                // eibView.Visible and the Enabled flags of eibCurrent and eibRunTime, are not
                // reset here and keep what an earlier case set.
                cbdataType2.Visible = cbdataType.Visible = true;
                cbdataType1.Visible = false;
                lbView.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00002");
                lbFactor.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00003");
                lbFactor.Visible = eibFactor.Visible = true;
                lbCurrent.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00004");
                lbRunTime.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00005");

                cbdataType3.Visible = cbdataType4.Visible = false;
                lbMeterOn.Visible = lbAllStatus.Visible = eibMeterOn.Visible = eibAllStatus.Visible = false;
                lbMeterOn.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00040");

                // Warning boxes start unchecked, enabled and hidden; cases that use them show them
                // again.
                chbWarningVAddress.Checked = chbWarningAddress.Checked = false;
                chbWarningAddress.Enabled = chbWarningVAddress.Enabled = true;
                chbWarningVAddress.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00006");
                chbWarningAddress.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00007");
                eibWarningAddress.Visible = eibWarningVAddress.Visible = false;
                chbWarningVAddress.Visible = false;
                chbWarningAddress.Visible = false;
                int iSelectFuntion = cbFunction.SelectedIndex;

                chbCurrent.Visible = !(iSelectFuntion == 8);
                // sceneNumber is shown only for index 12, and pnLight for every other index.
                sceneNumber.Visible = iSelectFuntion == 12;  //冷暖调节器
                pnLight.Visible = iSelectFuntion != 12; //灯光设备

                // The meter panel is shown for indices 4, 5, 8 and 15, the cases below that fill
                // meter and warning fields.
                pnMeter.Visible = iSelectFuntion == 8 || iSelectFuntion == 4 || iSelectFuntion == 15 || iSelectFuntion == 5;
                cbSmallType.Visible = iSelectFuntion == 3; //窗帘选择小类型

                // Replaces the visibility set a few lines above, so the check box starts shown for
                // every index, 8 included; cases 4, 5, 9, 13, 14 and 15 hide it below.
                chbCurrent.Visible = true;

                labelTemp.Visible = labelTemp1.Visible = labelTemp3.Visible = labelTemp4.Visible = false;
                lbFeedback.Visible = eibFeedback.Visible = true;
                lbControl.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00008");
                lbCurrent.Visible = eibCurrent.Visible = lbRunTime.Visible = eibRunTime.Visible = cbdataType2.Visible = true;
                chbWarningVAddressUp.Visible = chbWarningAddressUp.Visible = eibWarningVAddressUp.Visible = eibWarningAddressUp.Visible = false;
                // Default warning captions come from the shared text list; case 8 replaces them
                // with its own four entries.
                chbWarningAddress.Text = ControlCommonCscont.WholeTextsList[4786].sDisplayName;//告警地址
                chbWarningVAddress.Text = ControlCommonCscont.WholeTextsList[4787].sDisplayName;//告警返回地址


                // Indices with no case, such as 0, 6, 7, 10 and 12, keep the base layout.
                switch (iSelectFuntion)
                {
                    // Cases 1 and 2 share one layout: the warning address is shown, and
                    // cbdataType1 gets item 0 when it has no selection.
                    case 1:   //新风
                    case 2:   //地热
                        cbdataType1.Visible = false;
                        lbFeedback.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00009");
                        chbCurrent.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00010");
                        lbCurrent.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00004");
                        lbRunTime.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00005");

                        eibWarningAddress.Visible = true;
                        chbWarningAddress.Visible = true;
                        cbdataType1.Visible = true;
                        if (cbdataType1.SelectedIndex < 0)
                        {
                            cbdataType1.SelectedIndex = 0;
                        }
                        break;
                    case 3:   //窗帘
                        // The previous small-type index is kept only if it lies in 0..2, the range
                        // of the three-item list built here; otherwise it becomes 0, so index 5
                        // from the seven-item motor list falls back to 0.
                        int iSelectIndex = 0;
                        if (cbSmallType.SelectedIndex >= 0 && cbSmallType.SelectedIndex < 3)
                        {
                            iSelectIndex = cbSmallType.SelectedIndex;
                        }
                        // Clearing the items drops the selection, so the saved index is applied
                        // again after refilling.
                        cbSmallType.Items.Clear();
                        cbSmallType.Items.Add(CsConst.mstrINIDefault.IniReadValue("CurtainSamllType", "00002"));
                        cbSmallType.Items.Add(CsConst.mstrINIDefault.IniReadValue("CurtainSamllType", "00000"));
                        cbSmallType.Items.Add(CsConst.mstrINIDefault.IniReadValue("CurtainSamllType", "00001"));
                        cbSmallType.SelectedIndex = iSelectIndex;

                        lbFeedback.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00009");
                        chbCurrent.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00011");
                        lbCurrent.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00012");
                        lbRunTime.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00013");
                        // Called directly with null sender and e, so that handler must not rely on
                        // either.
                        cbSmallType_SelectedIndexChanged(null, null);
                        break;
                    case 4:   //空气质量检测器
                        // cbdataType3, cbdataType1 and cbdataType4 each get item 0 when they have
                        // no selection, so every combo shown here has a value.
                        cbdataType3.Visible = true;
                        if (cbdataType3.SelectedIndex < 0)
                        {
                            cbdataType3.SelectedIndex = 0;
                        }
                        cbdataType1.Visible = true;
                        if (cbdataType1.SelectedIndex < 0)
                        {
                            cbdataType1.SelectedIndex = 0;
                        }
                        lbCurrent.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00014");
                        lbRunTime.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00015");
                        // The current box is hidden but checked, and when that changes its state,
                        // chbCurrent_CheckedChanged enables the current and run-time inputs.
                        chbCurrent.Visible = false;
                        chbCurrent.Checked = true;
                        chbWarningAddress.Visible = false;
                        chbWarningVAddress.Visible = false;
                        labelTemp.Visible = labelTemp1.Visible = true;
                        lbView.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00016");
                        lbFactor.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00017");
                        labelTemp.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00018");
                        labelTemp1.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00019");//通讯成功次数
                        eibWarningVAddress.Visible = eibWarningAddress.Visible = true;
                        // Both warning boxes are checked while staying hidden, replacing the
                        // unchecked base state; only their address inputs are visible.
                        chbWarningAddress.Checked = chbWarningVAddress.Checked = true;
                        lbMeterOn.Visible = eibMeterOn.Visible = true;
                        // This caption is read from the public section of the INI file rather than
                        // GVP.
                        lbMeterOn.Text = CsConst.mstrINIDefault.IniReadValue("public", "02864");
                        cbdataType4.Visible = true;
                        if (cbdataType4.SelectedIndex < 0)
                        {
                            cbdataType4.SelectedIndex = 0;
                        }
                        break;
                    case 5:   //室内外温差控制器
                        // The checked, hidden current box works as in case 4; the factor input and
                        // both data-type combos are hidden.
                        chbCurrent.Visible = false;
                        chbCurrent.Checked = true;
                        labelTemp.Visible = labelTemp1.Visible = true;
                        eibWarningAddress.Visible = eibWarningVAddress.Visible = true;
                        eibWarningVAddress.Enabled = eibWarningAddress.Enabled = true;
                        cbdataType2.Visible = cbdataType.Visible = false;
                        lbControl.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00040");
                        lbFeedback.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00046");
                        lbCurrent.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00057");
                        lbRunTime.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00062");
                        labelTemp.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00058");
                        labelTemp1.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00015");
                        eibView.Visible = true;
                        lbView.Visible = true;
                        labelTemp4.Visible = true;
                        chbWarningVAddressUp.Visible = false;
                        // The upper warning address pair is shown without its check boxes and is
                        // captioned through labelTemp3 and labelTemp4.
                        eibWarningVAddressUp.Visible = eibWarningAddressUp.Visible = true;
                        eibWarningVAddressUp.Enabled = eibWarningAddressUp.Enabled = true;
                        labelTemp3.Visible = true;
                        lbFactor.Visible = eibFactor.Visible = false;
                        labelTemp3.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00059");
                        labelTemp4.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00060");
                        lbView.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00061");
                        break;
                    case 15:   //楼层供暖控制器

                        // Uses all four temperature labels, both warning address pairs without
                        // their boxes, the meter-on field and the all-status field, with captions
                        // from GVP keys 00046 to 00056.
                        eibCurrent.Enabled = eibRunTime.Enabled = true;
                        lbControl.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00040");
                        lbFeedback.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00047");
                        lbCurrent.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00048");
                        lbRunTime.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00049");
                        eibWarningAddress.Visible = true;
                        chbWarningAddress.Visible = false;
                        eibWarningVAddress.Visible = true;
                        chbWarningVAddress.Visible = false;
                        labelTemp.Visible = labelTemp1.Visible = labelTemp3.Visible = labelTemp4.Visible = true;
                        eibWarningAddress.Enabled = eibWarningVAddress.Enabled = eibWarningAddressUp.Enabled = eibWarningVAddressUp.Enabled = true;
                        chbCurrent.Visible = false;
                        chbCurrent.Checked = true;
                        labelTemp.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00050");
                        labelTemp1.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00051");
                        labelTemp3.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00052");
                        labelTemp4.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00053");
                        chbWarningVAddressUp.Visible = false;
                        chbWarningAddressUp.Visible = false;
                        eibWarningAddressUp.Visible = eibWarningVAddressUp.Visible = true;
                        lbView.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00054");
                        lbFactor.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00055");
                        lbFactor.Visible = eibFactor.Visible = true;
                        lbMeterOn.Visible = eibMeterOn.Visible = true;
                        lbMeterOn.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00056");
                        cbdataType2.Visible = cbdataType.Visible = false;
                        lbAllStatus.Visible = true;
                        lbAllStatus.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00046");
                        eibAllStatus.Visible = true;

                        break;
                    case 8:   //暖通控制器

                        // Both warning pairs keep their check boxes, and the current box stays
                        // shown from the base layout.
                        eibCurrent.Enabled = eibRunTime.Enabled = true;
                        lbControl.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00020");
                        lbFeedback.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00021");
                        lbCurrent.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00004");
                        lbRunTime.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00022");
                        eibWarningAddress.Visible = true;
                        chbWarningAddress.Visible = true;
                        eibWarningVAddress.Visible = true;
                        chbWarningVAddress.Visible = true;
                        // These four captions replace the default text-list entries set before the
                        // switch.
                        chbWarningAddress.Text = ControlCommonCscont.WholeTextsList[4846].sDisplayName;//   冬天余热告警地址
                        chbWarningVAddress.Text = ControlCommonCscont.WholeTextsList[4847].sDisplayName;// 冬天余热告警返回地址
                        chbWarningAddressUp.Text = ControlCommonCscont.WholeTextsList[4848].sDisplayName;//  夏天冷量告警地址
                        chbWarningVAddressUp.Text = ControlCommonCscont.WholeTextsList[4849].sDisplayName;//  夏天冷量告警返回地址
                        chbWarningVAddressUp.Visible = chbWarningAddressUp.Visible = eibWarningAddressUp.Visible = eibWarningVAddressUp.Visible = true;
                        break;
                    case 9:   //窗帘电机
                        cbdataType1.Visible = false;
                        chbCurrent.Visible = false;
                        cbSmallType.Visible = true;
                        // iSelectIndex is the variable declared under case 3; C# treats the switch
                        // block as one scope, and the variable is assigned here before use. Any
                        // previous index is kept with no upper check, and the seven-item list
                        // built next covers 0..6.
                        iSelectIndex = 0;
                        if (cbSmallType.SelectedIndex >= 0)
                        {
                            iSelectIndex = cbSmallType.SelectedIndex;
                        }
                        cbSmallType.Items.Clear();
                        // Keys are built as 005 plus a two-digit number: i = 1 gives 00501, and i
                        // = 7 gives 00507.
                        for (int i = 1; i <= 7; i++)
                        {
                            cbSmallType.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "005" + i.ToString("D2")));
                        }

                        cbSmallType.SelectedIndex = iSelectIndex;

                        lbControl.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00041");
                        // The motor layout shows only the control address; feedback, current, run
                        // time and its data type are hidden.
                        lbFeedback.Visible = eibFeedback.Visible = false;
                        lbCurrent.Visible = eibCurrent.Visible = lbRunTime.Visible = eibRunTime.Visible = cbdataType2.Visible = false;
                        break;
                    case 11:   //照明单控开关
                        lbFeedback.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00009");
                        chbCurrent.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00010");
                        lbCurrent.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00004");
                        lbRunTime.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00005");
                        break;
                    case 13:   //红外对射感应器
                        // Same layout as case 14 with other caption keys: data type defaulted,
                        // both warning addresses shown, their hidden boxes checked, and the
                        // current box hidden and checked.
                        cbdataType1.Visible = true;
                        if (cbdataType1.SelectedIndex < 0)
                        {
                            cbdataType1.SelectedIndex = 0;
                        }
                        eibWarningVAddress.Visible = eibWarningAddress.Visible = true;
                        chbCurrent.Visible = false;
                        chbCurrent.Checked = true;
                        chbWarningAddress.Visible = chbWarningVAddress.Visible = false;
                        chbWarningAddress.Checked = chbWarningVAddress.Checked = true;
                        lbCurrent.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00036");
                        lbRunTime.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00037");
                        labelTemp.Visible = labelTemp1.Visible = true;
                        labelTemp.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00038");
                        labelTemp1.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00039");
                        break;
                    case 14:  //几何图形传感器
                        // cbdataType1 gets item 0 when it has no selection, as in case 13.
                        cbdataType1.Visible = true;
                        if (cbdataType1.SelectedIndex < 0)
                        {
                            cbdataType1.SelectedIndex = 0;
                        }
                        eibWarningVAddress.Visible = eibWarningAddress.Visible = true;
                        chbCurrent.Visible = false;
                        chbCurrent.Checked = true;
                        chbWarningAddress.Visible = chbWarningVAddress.Visible = false;
                        chbWarningAddress.Checked = chbWarningVAddress.Checked = true;
                        lbCurrent.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00044");
                        lbRunTime.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00045");
                        labelTemp.Visible = labelTemp1.Visible = true;
                        labelTemp.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00042");
                        // Both temperature labels read the same key, 00042.
                        labelTemp1.Text = CsConst.mstrINIDefault.IniReadValue("GVP", "00042");
                        break;

                    // Other indices fall through with the base layout unchanged.
                    default:
                        break;
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
