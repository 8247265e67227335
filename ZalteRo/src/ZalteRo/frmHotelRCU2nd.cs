/*
 * Fills the detail area of the RCU logic editor when a row of the RgLogicList grid is clicked. It
 * picks which panels to show from the row index and copies values from oHotelModule2nd into the
 * controls. Rows form fixed bands: 0–15 daytime and home recovery, 16–18 unmanned, 19–23 scroll
 * buttons, 24–27 sleep, 28 check-in timeout, 29–30 master switch and 31–32 balcony lights. Before
 * any dry-contact combo box is filled, GetDryContactSelected recomputes which MSKeys are already
 * claimed by a logic. The fill loops then use those flags to offer only free contacts plus the one
 * the current logic owns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ValdaRix;
using System.Collections.Concurrent;

namespace ZalteRo
{
    public partial class frmHotelRCU2nd : Form
    {
        /// <summary>
        /// Handles a click on a logic row. It hides every optional panel, then shows again only
        /// those that belong to the clicked row's band, so panels from a previously clicked row do
        /// not linger. Any exception inside is swallowed by the catch, which lowers isRead.
        /// </summary>
        private void RgLogicList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // isRead is raised while the controls below are assigned. It is lowered at the end
                // and in the catch; the early returns that follow leave it raised.
                this.isRead = true;
                // A header click reports RowIndex -1, and nothing is done for it.
                if (e.RowIndex < 0)
                {
                    return;
                }
                // Every optional panel and control starts hidden; each band below turns on only
                // its own.
                this.plLogicUnman.Visible = false;
                this.plLogicHomeRecovery.Visible = false;
                this.plLogicScrollButton.Visible = false;
                this.gbShieldingRestore.Visible = false;
                this.plLogicSleep.Visible = false;
                this.plLogic3.Visible = false; 
                this.plLogic8.Visible = false;
                this.lbBalconyLightCloseDelay.Visible = false;
                this.lbBalconyLightCloseDelay1.Visible = false;
                this.numBalconyLightCloseDelay.Visible = false;
                // The scroll-button ID selector is re-shown only for rows 19–23, so the
                // balcony-light rows, which reuse plLogicScrollButton, appear without it.
                this.label7.Visible = this.cbScrollButtonLogicID.Visible = false;

                // The clicked cell is made current and opened for editing before the priority
                // check below, so even rows skipped by that check still get their cell selected.
                RgLogicList.CurrentCell = RgLogicList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                RgLogicList.BeginEdit(true);

                //优先级相关的逻辑屏蔽操作
                if (oHotelModule2nd.bObtainPower == 1)
                {
                    // With bObtainPower 1, rows 16 and 17 stop here after the reset above. Their
                    // panels stay hidden and iCurrentFixedLogic keeps its earlier value.
                    if (e.RowIndex == 16 || e.RowIndex == 17)
                    {
                        return;
                    }
                }
                else if (oHotelModule2nd.bObtainPower == 2)
                {
                    // With bObtainPower 2, only row 18 is skipped in the same way.
                    if (e.RowIndex == 18)
                    {
                        return;
                    }
                }

                this.panel6.Visible = true;

                // The row is remembered in iCurrentFixedLogic, and the day/night shield-table
                // choice below reads it.
                iCurrentFixedLogic = e.RowIndex;

                // Rows 0–15 share the daytime panel, and rows 8–15 also get the home-recovery
                // panel.
                if (e.RowIndex >= 0 && e.RowIndex <= 15)
                {
                    this.plLogicDayTime.Visible = true;
                    if (oHotelModule2nd.myWeclomeLogic != null)
                    {
                        //白天回家模式
                        if (oHotelModule2nd.myWeclomeLogic.HomeRecoveryType == 1)
                        {
                            // HomeRecoveryType 1 selects the restore-status option. For rows 8–15
                            // the shield table is shown as well: rows 8–11 use the day table and
                            // rows 12–15 the night table, so row 13 shows
                            // RestoreShieldTableWhenBackAgainAtNight.
                            this.rbRevertStatus.Checked = true;
                            if (e.RowIndex >= 8 && e.RowIndex <= 15)
                            {
                                this.gbShieldingRestore.Visible = true;
                                if (iCurrentFixedLogic >= 8 && iCurrentFixedLogic <= 11)
                                {
                                    DisplaydgvShieldingRestoreSetting(oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtDay);
                                }
                                else if (iCurrentFixedLogic >= 12 && iCurrentFixedLogic <= 15)
                                {
                                    DisplaydgvShieldingRestoreSetting(oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtNight);
                                }
                            }
                        }
                        else if (oHotelModule2nd.myWeclomeLogic.HomeRecoveryType == 2)
                        {
                            // HomeRecoveryType 2 selects the scene option; any other value leaves
                            // both radio buttons as they were.
                            this.rbExecuteScene.Checked = true;
                        }
                    }
                    // The home-recovery panel is shown for rows 8–15 even when myWeclomeLogic is
                    // null, in which case it appears without loaded values.
                    if (e.RowIndex >= 8 && e.RowIndex <= 15)
                    {
                        this.plLogicHomeRecovery.Visible = true;                        
                    }
                }
                else
                {
                    this.plLogicDayTime.Visible = false;
                }


                //无人情况
                this.label8.Visible = this.label9.Visible = this.numTimeToShieldingRestore.Visible = true;
                // The shield-restore delay controls are switched on for every row just above. Rows
                // 16 and 17 hide them again, and row 18 shows them once more.
                if (e.RowIndex >= 16 && e.RowIndex <= 18)
                {
                    this.plLogicUnman.Visible = true;
                    this.label124.Visible = true;
                    this.label9.Visible = this.label8.Visible = this.numTimeToShieldingRestore.Visible = false;
                    this.numTimeToEnterSecondarySleepMode.Visible = true;
                    this.label55.Visible = true;
                    if (oHotelModule2nd.myUnMannedCommonLogic != null)
                    {
                        // For rows 16–18 alike, both numeric boxes take their values from
                        // myUnMannedCommonLogic: Continuousdetectiontime, and element 35 of
                        // RestoreShieldTableWhenBackAgain.
                        this.numTimeToEnterSecondarySleepMode.Value = oHotelModule2nd.myUnMannedCommonLogic.Continuousdetectiontime;
                        this.numTimeToShieldingRestore.Value = oHotelModule2nd.myUnMannedCommonLogic.RestoreShieldTableWhenBackAgain[35];
                    }
                    // Row 18 swaps the detection-time controls for the shield-restore controls and
                    // shows the shield table of myUnMannedCommonLogic.
                    if (e.RowIndex == 18)
                    {
                        this.label9.Visible = this.label8.Visible = this.numTimeToShieldingRestore.Visible = true;
                        this.label124.Visible = false;
                        this.numTimeToEnterSecondarySleepMode.Visible = false;
                        this.label55.Visible = false;
                        this.gbShieldingRestore.Visible = true;
                        DisplaydgvShieldingRestoreSetting(oHotelModule2nd.myUnMannedCommonLogic.RestoreShieldTableWhenBackAgain);
                    }
                }


                //情景按钮联动饱和
                if (e.RowIndex >= 19 && e.RowIndex <= 23)
                {
                    // Rows 19–23 all edit the scroll-button logic chosen by
                    // iCurrentScollButtonLogicID, not one picked from the row index.
                    this.plLogicScrollButton.Visible = true;
                    this.label7.Visible = this.cbScrollButtonLogicID.Visible = true; ;
                    if (oHotelModule2nd.myScrollButtonCommonLogics != null)
                    {
                        if (iCurrentScollButtonLogicID <= oHotelModule2nd.myScrollButtonCommonLogics.Count)
                        {
                            this.tbScrollButtonRemark.Text = oHotelModule2nd.myScrollButtonCommonLogics[iCurrentScollButtonLogicID].remark;
                            // Only an enable value of 1 checks the box; any other value leaves it
                            // unchecked.
                            this.chkbScrollButtonEnable.Checked = (oHotelModule2nd.myScrollButtonCommonLogics[iCurrentScollButtonLogicID].enable == 1) ? true : false;
                            this.cbAssociatedDryContact.Items.Clear();
                            // The claimed flags must be recomputed before the loop below reads
                            // isSelectedForRCULogicMode.
                            GetDryContactSelected();

                            #region
                            // Builds the list from the first 208 MSKeys, so MSKeys must hold at
                            // least 208 entries. A key is offered when it is enabled and
                            // unclaimed, or when this logic itself claims it; a key this logic
                            // claims is offered even if it is not enabled. Each entry is the
                            // 1-based number and the remark, so key index 4 with remark Door
                            // becomes "5-Door".
                            for (int i = 0; i < 208; i++)
                            {
                                if (oHotelModule2nd.MSKeys[i].bytEnable == 1 && oHotelModule2nd.MSKeys[i].isSelectedForRCULogicMode == false)
                                {
                                    this.cbAssociatedDryContact.Items.Add((i + 1).ToString() + "-" + oHotelModule2nd.MSKeys[i].Remark);
                                }
                                else
                                {
                                    if (oHotelModule2nd.MSKeys[i].isSelectedForRCULogicMode)
                                    {
                                        if (oHotelModule2nd.myScrollButtonCommonLogics[iCurrentScollButtonLogicID].drycontactNo == i + 1)
                                        {
                                            this.cbAssociatedDryContact.Items.Add((i + 1).ToString() + "-" + oHotelModule2nd.MSKeys[i].Remark);
                                        }
                                    }
                                }
                            }
                            #endregion                           


                            // drycontactNo is 1-based, and only values 1–208 set the box text; 0
                            // or anything above 208 leaves the text as it was. A value of 5, for
                            // example, builds its text from MSKeys[4].
                            if (208 >= oHotelModule2nd.myScrollButtonCommonLogics[iCurrentScollButtonLogicID].drycontactNo && oHotelModule2nd.myScrollButtonCommonLogics[iCurrentScollButtonLogicID].drycontactNo >= 1)
                            {
                                string dryListText = oHotelModule2nd.myScrollButtonCommonLogics[iCurrentScollButtonLogicID].drycontactNo + "-" + oHotelModule2nd.MSKeys[(oHotelModule2nd.myScrollButtonCommonLogics[iCurrentScollButtonLogicID].drycontactNo) - 1].Remark;
                                this.cbAssociatedDryContact.Text = dryListText;
                            }
                        }
                    }
                }

                if (e.RowIndex >= 24 && e.RowIndex <= 27)
                {
                    // Consecutive clicks on sleep rows call ShowIgnoreDryContact only while
                    // isNeedShowSleepIgnoreDryContact is false. Any other row clears the flag, so
                    // the next visit to a sleep row calls it again.
                    this.plLogicSleep.Visible = true;               

                    if (isNeedShowSleepIgnoreDryContact == false)
                    {
                        ShowIgnoreDryContact();
                    }
                }
                else
                {
                    isNeedShowSleepIgnoreDryContact = false;
                }
                //总控制
                if (e.RowIndex == 29 || e.RowIndex == 30)
                {
                    // Rows 29 and 30 both edit the single myMasterSwitchCommonLogic.
                    this.plLogic3.Visible = true;
                    // sceneOutputType 1 shows the shield-table group with the caption and column
                    // header read from the 2ndRCU section of the INI file under keys 20001 and
                    // 20000. Any other value selects the scene option instead.
                    if (oHotelModule2nd.myMasterSwitchCommonLogic.sceneOutputType == 1)
                    {
                        this.gbShieldingRestore.Visible = true;
                        this.gbShieldingRestore.Text = CsConst.mstrINIDefault.IniReadValue("2ndRCU", "20001", "");
                        this.dataGridViewCheckBoxColumn3.HeaderText = CsConst.mstrINIDefault.IniReadValue("2ndRCU", "20000", "");
                        DisplaydgvShieldingRestoreSetting(oHotelModule2nd.myMasterSwitchCommonLogic.RestoreShieldTable);
                        this.rbRevertStatusMasterSwitch.Checked = true;
                    }
                    else
                    {
                        this.rbExecuteSceneMasterSwitch.Checked = true;
                    }
                    // Each of the four boxes gets its own list, because a claimed contact is added
                    // only to the box whose slot owns it.
                    this.cbMasterSwitchDryContact1.Items.Clear(); this.cbMasterSwitchDryContact2.Items.Clear();
                    this.cbMasterSwitchDryContact3.Items.Clear(); this.cbMasterSwitchDryContact4.Items.Clear();

                    GetDryContactSelected();

                    #region
                    // Uses the same filtering as the scroll-button list, applied per slot. If
                    // drycontact2 holds 7 and key index 6 is claimed, "7-" plus its remark appears
                    // only in the second box, while free enabled keys appear in all four.
                    for (int i = 0; i < 208; i++)
                    {
                        if (oHotelModule2nd.MSKeys[i].bytEnable == 1 && oHotelModule2nd.MSKeys[i].isSelectedForRCULogicMode == false)
                        {
                            this.cbMasterSwitchDryContact1.Items.Add((i + 1).ToString() + "-" + oHotelModule2nd.MSKeys[i].Remark);
                            this.cbMasterSwitchDryContact2.Items.Add((i + 1).ToString() + "-" + oHotelModule2nd.MSKeys[i].Remark);
                            this.cbMasterSwitchDryContact3.Items.Add((i + 1).ToString() + "-" + oHotelModule2nd.MSKeys[i].Remark);
                            this.cbMasterSwitchDryContact4.Items.Add((i + 1).ToString() + "-" + oHotelModule2nd.MSKeys[i].Remark);
                        }
                        else
                        {
                            
                            if (oHotelModule2nd.MSKeys[i].isSelectedForRCULogicMode)
                            {
                                if (oHotelModule2nd.myMasterSwitchCommonLogic.drycontact1.dryDryContactNo == i + 1)
                                {
                                    this.cbMasterSwitchDryContact1.Items.Add((i + 1).ToString() + "-" + oHotelModule2nd.MSKeys[i].Remark);
                                }
                                if (oHotelModule2nd.myMasterSwitchCommonLogic.drycontact2.dryDryContactNo == i + 1)
                                {
                                    this.cbMasterSwitchDryContact2.Items.Add((i + 1).ToString() + "-" + oHotelModule2nd.MSKeys[i].Remark);
                                }
                                if (oHotelModule2nd.myMasterSwitchCommonLogic.drycontact3.dryDryContactNo == i + 1)
                                {
                                    this.cbMasterSwitchDryContact3.Items.Add((i + 1).ToString() + "-" + oHotelModule2nd.MSKeys[i].Remark);
                                }
                                if (oHotelModule2nd.myMasterSwitchCommonLogic.drycontact4.dryDryContactNo == i + 1)
                                    this.cbMasterSwitchDryContact4.Items.Add((i + 1).ToString() + "-" + oHotelModule2nd.MSKeys[i].Remark);
                            }
                        }
                    }
                    #endregion

                    // Each slot's text is set only when its number is in 1–208; other values leave
                    // that box's text unchanged.
                    if (208 >= oHotelModule2nd.myMasterSwitchCommonLogic.drycontact1.dryDryContactNo && oHotelModule2nd.myMasterSwitchCommonLogic.drycontact1.dryDryContactNo >= 1)
                    {
                        string dryListText = oHotelModule2nd.myMasterSwitchCommonLogic.drycontact1.dryDryContactNo + "-" + oHotelModule2nd.MSKeys[(oHotelModule2nd.myMasterSwitchCommonLogic.drycontact1.dryDryContactNo) - 1].Remark;
                        this.cbMasterSwitchDryContact1.Text = dryListText;
                    }
                    if (208 >= oHotelModule2nd.myMasterSwitchCommonLogic.drycontact2.dryDryContactNo && oHotelModule2nd.myMasterSwitchCommonLogic.drycontact2.dryDryContactNo >= 1)
                    {
                        string dryListText = oHotelModule2nd.myMasterSwitchCommonLogic.drycontact2.dryDryContactNo + "-" + oHotelModule2nd.MSKeys[(oHotelModule2nd.myMasterSwitchCommonLogic.drycontact2.dryDryContactNo) - 1].Remark;
                        this.cbMasterSwitchDryContact2.Text = dryListText;
                    }
                    if (208 >= oHotelModule2nd.myMasterSwitchCommonLogic.drycontact3.dryDryContactNo && oHotelModule2nd.myMasterSwitchCommonLogic.drycontact3.dryDryContactNo >= 1)
                    {
                        string dryListText = oHotelModule2nd.myMasterSwitchCommonLogic.drycontact3.dryDryContactNo + "-" + oHotelModule2nd.MSKeys[(oHotelModule2nd.myMasterSwitchCommonLogic.drycontact3.dryDryContactNo) - 1].Remark;
                        this.cbMasterSwitchDryContact3.Text = dryListText;
                    }
                    if (208 >= oHotelModule2nd.myMasterSwitchCommonLogic.drycontact4.dryDryContactNo && oHotelModule2nd.myMasterSwitchCommonLogic.drycontact4.dryDryContactNo >= 1)
                    {
                        string dryListText = oHotelModule2nd.myMasterSwitchCommonLogic.drycontact4.dryDryContactNo + "-" + oHotelModule2nd.MSKeys[(oHotelModule2nd.myMasterSwitchCommonLogic.drycontact4.dryDryContactNo) - 1].Remark;
                        this.cbMasterSwitchDryContact4.Text = dryListText;
                    }

                    // Only an enable value of 1 ticks the slot's check box.
                    this.chkbMasterSwitchDryContact1.Checked = (oHotelModule2nd.myMasterSwitchCommonLogic.drycontact1.enable == 1) ? true : false;
                    this.chkbMasterSwitchDryContact2.Checked = (oHotelModule2nd.myMasterSwitchCommonLogic.drycontact2.enable == 1) ? true : false;
                    this.chkbMasterSwitchDryContact3.Checked = (oHotelModule2nd.myMasterSwitchCommonLogic.drycontact3.enable == 1) ? true : false;
                    this.chkbMasterSwitchDryContact4.Checked = (oHotelModule2nd.myMasterSwitchCommonLogic.drycontact4.enable == 1) ? true : false;
                }
                else
                {
                    // For every row outside 29–30, the group caption and column header are set to
                    // the 20002 and 20003 INI texts, replacing the master-switch captions.
                    this.gbShieldingRestore.Text = CsConst.mstrINIDefault.IniReadValue("2ndRCU", "20002", "");
                    this.dataGridViewCheckBoxColumn3.HeaderText = CsConst.mstrINIDefault.IniReadValue("2ndRCU", "20003", "");
                }
                //阳台灯
                if (e.RowIndex == 31 || e.RowIndex == 32)
                {
                    // Rows 31 and 32 reuse the scroll-button panel for balcony lights. RowIndex −
                    // 31 maps row 31 to entry 0 and row 32 to entry 1, so
                    // myBalconyLightCommonLogics needs at least two entries.
                    this.plLogicScrollButton.Visible = true;
                    if (oHotelModule2nd.myBalconyLightCommonLogics != null)
                    {
                        this.tbScrollButtonRemark.Text = oHotelModule2nd.myBalconyLightCommonLogics[e.RowIndex - 31].remark;
                        this.chkbScrollButtonEnable.Checked = (oHotelModule2nd.myBalconyLightCommonLogics[e.RowIndex - 31].enable == 1) ? true : false;
                        this.cbAssociatedDryContact.Items.Clear();

                        GetDryContactSelected();

                        #region
                        lbBalconyLightCloseDelay.Visible = lbBalconyLightCloseDelay1.Visible = numBalconyLightCloseDelay.Visible = true;
                        // delayHour feeds the close-delay box, which is made visible only for
                        // these two rows.
                        numBalconyLightCloseDelay.Value = oHotelModule2nd.myBalconyLightCommonLogics[e.RowIndex - 31].delayHour;

                        // Uses the same contact filtering as the scroll-button list, keyed on this
                        // balcony entry's drycontactNo.
                        for (int i = 0; i < 208; i++)
                        {
                            if (oHotelModule2nd.MSKeys[i].bytEnable == 1 && oHotelModule2nd.MSKeys[i].isSelectedForRCULogicMode == false)
                            {
                                this.cbAssociatedDryContact.Items.Add((i + 1).ToString() + "-" + oHotelModule2nd.MSKeys[i].Remark);
                            }

                            else
                            {
                                if (oHotelModule2nd.MSKeys[i].isSelectedForRCULogicMode)
                                {
                                    if (oHotelModule2nd.myBalconyLightCommonLogics[e.RowIndex - 31].drycontactNo == i + 1)
                                    {
                                        this.cbAssociatedDryContact.Items.Add((i + 1).ToString() + "-" + oHotelModule2nd.MSKeys[i].Remark);
                                    }
                                }
                            }
                        }
                        #endregion

                        if (208 >= oHotelModule2nd.myBalconyLightCommonLogics[e.RowIndex - 31].drycontactNo && oHotelModule2nd.myBalconyLightCommonLogics[e.RowIndex - 31].drycontactNo >= 1)
                        {
                            string dryListText = oHotelModule2nd.myBalconyLightCommonLogics[e.RowIndex - 31].drycontactNo + "-" + oHotelModule2nd.MSKeys[(oHotelModule2nd.myBalconyLightCommonLogics[e.RowIndex - 31].drycontactNo) - 1].Remark;
                            this.cbAssociatedDryContact.Text = dryListText;
                        }
                    }
                }
                //入住超时回家
                if (e.RowIndex == 28)
                {
                    // Row 28 shows the check-in timeout panel and loads TimeOut when
                    // myCheckinTimeoutCommonLogic is present.
                    this.plLogic8.Visible = true;
                    if (oHotelModule2nd.myCheckinTimeoutCommonLogic != null)
                    {
                        this.numCheckInTimeOut.Value = oHotelModule2nd.myCheckinTimeoutCommonLogic.TimeOut;
                    }
                }
                // This point is reached only when no return or exception cut the fill short.
                this.isRead = false;

            }
            catch
            {
                this.isRead = false;
            }
        }

        /// <summary>
        /// Recomputes isSelectedForRCULogicMode for each MSKeys entry. All flags are cleared first,
        /// so a contact released by a logic becomes selectable again on the next call. A key is
        /// then flagged when its ID equals a contact number used by any scroll-button logic, any
        /// balcony-light logic, one of the four master-switch slots, or the sleep-mode button or
        /// night-reading-light contact. The click handler compares against i + 1, while this method
        /// compares against ID. A null or empty MSKeys changes nothing.
        /// </summary>
        private void GetDryContactSelected()
        {
            if (oHotelModule2nd.MSKeys != null && oHotelModule2nd.MSKeys.Count > 0)
            {
                for (int i = 0; i < oHotelModule2nd.MSKeys.Count; i++)
                {
                    oHotelModule2nd.MSKeys[i].isSelectedForRCULogicMode = false;
                }

                // Each key is checked against every logic. One match is enough, and later
                // non-matches never clear the flag. Null or empty logic lists are skipped.
                for (int i = 0; i < oHotelModule2nd.MSKeys.Count; i++)
                {
                    if (oHotelModule2nd.myScrollButtonCommonLogics != null && oHotelModule2nd.myScrollButtonCommonLogics.Count > 0)
                    {
                        for (int j = 0; j < oHotelModule2nd.myScrollButtonCommonLogics.Count; j++)
                        {
                            if (oHotelModule2nd.myScrollButtonCommonLogics[j].drycontactNo == oHotelModule2nd.MSKeys[i].ID)
                            {
                                oHotelModule2nd.MSKeys[i].isSelectedForRCULogicMode = true;
                            }
                        }
                    }

                    if (oHotelModule2nd.myBalconyLightCommonLogics != null && oHotelModule2nd.myBalconyLightCommonLogics.Count > 0)
                    {
                        for (int j = 0; j < oHotelModule2nd.myBalconyLightCommonLogics.Count; j++)
                        {
                            if (oHotelModule2nd.myBalconyLightCommonLogics[j].drycontactNo == oHotelModule2nd.MSKeys[i].ID)
                            {
                                oHotelModule2nd.MSKeys[i].isSelectedForRCULogicMode = true;
                            }
                        }
                    }

                    // The master-switch and sleep-mode logics are single objects, so their
                    // contacts are compared field by field.
                    if (oHotelModule2nd.myMasterSwitchCommonLogic != null)
                    {
                        if (oHotelModule2nd.myMasterSwitchCommonLogic.drycontact1.dryDryContactNo == oHotelModule2nd.MSKeys[i].ID)
                        {
                            oHotelModule2nd.MSKeys[i].isSelectedForRCULogicMode = true;
                        }
                        if (oHotelModule2nd.myMasterSwitchCommonLogic.drycontact2.dryDryContactNo == oHotelModule2nd.MSKeys[i].ID)
                        {
                            oHotelModule2nd.MSKeys[i].isSelectedForRCULogicMode = true;
                        }
                        if (oHotelModule2nd.myMasterSwitchCommonLogic.drycontact3.dryDryContactNo == oHotelModule2nd.MSKeys[i].ID)
                        {
                            oHotelModule2nd.MSKeys[i].isSelectedForRCULogicMode = true;
                        }
                        if (oHotelModule2nd.myMasterSwitchCommonLogic.drycontact4.dryDryContactNo == oHotelModule2nd.MSKeys[i].ID)
                        {
                            oHotelModule2nd.MSKeys[i].isSelectedForRCULogicMode = true;
                        }
                    }

                    if (oHotelModule2nd.mySleepModeCommonLogic != null)
                    {
                        if (oHotelModule2nd.mySleepModeCommonLogic.sleepmodebuttonDrycontact == oHotelModule2nd.MSKeys[i].ID)
                        {
                            oHotelModule2nd.MSKeys[i].isSelectedForRCULogicMode = true;
                        }
                        if (oHotelModule2nd.mySleepModeCommonLogic.nightreadinglightDrycontact == oHotelModule2nd.MSKeys[i].ID)
                        {
                            oHotelModule2nd.MSKeys[i].isSelectedForRCULogicMode = true;
                        }
                    }
                }
            }
        }
    }
}
