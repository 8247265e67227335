/*
 * Edits the per-area settings held in mySecurity, spread over the tabs of tabSecurity, and moves
 * command targets between the model and the target grids (myTagetsView1 to myTagetsView7).
 * Choosing a tab or subtab sets MyActivePage to a number from 1 to 9. In edit mode 1, a page whose
 * MyRead2UpFlags entry is still false is fetched with tsbDown_Click(0); otherwise the display is
 * redrawn from memory. Type-grid clicks fill a target grid from the matching area entry, and edit
 * handlers write straight into the area objects and set their save flags. The isRead flag stops
 * programmatic filling of controls from writing back into the model. Saving copies the active
 * tab's target grid into the model with SetTargets, then calls tsbDown_Click(1).
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Diagnostics;
using DeviceCommon;


namespace ZalteRo
{
    public partial class FrmSecurity : Form
    {
        #region Button Funciton

        /// <summary>
        /// Save Form Control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Any exception in the save path is only written to debug output. Examples are a null
            // CurrentRow or an area index of -1. Because tsbDown_Click(1) sits inside this try, an
            // exception also skips it.
            try
            {
                // The Basic Information tab has no target grid, so nothing is copied and control
                // goes straight to tsbDown_Click(1).
                if (tabSecurity.SelectedTab != tabBasicInformation)
                {
                    // Shows the wait cursor while the active grid is read into the model.
                    Cursor.Current = Cursors.WaitCursor;

                    // Calls setAllControlVisible(false) before the grid is read, as the display
                    // methods below also do before they fill a grid.
                    setAllControlVisible(false);

                    // Collects the rows of the active tab's target grid. Each branch fills it from
                    // its own grid and hands it to SetTargets for one selected model entry.
                    List<ControlTargets> tempCMD = new System.Collections.Generic.List<ControlTargets>();

                    if (tabSecurity.SelectedTab == tabBasicSetting)
                    {
                        // Fills tempCMD by ref from the target grid of the basic setting tab.
                        // Later steps use it only if a matching entry is found.
                        ConvertorCommandListFromDatagridviewToPublicList(ref tempCMD, myTagetsView1.dgvTarget);
                        // Row index 13 of the type grid is handled apart from the others. Its
                        // targets go into the myBeepTone list, chosen by the checked beep mode
                        // radio button, and not into mySecurityBasicAlarm.
                        if (dgvBasicSettingType.CurrentRow.Index == 13)
                        {
                            // Maps the checked beep mode radio button to a TypeID from 0 to 4.
                            // When no button is checked it stays 0, the same as the default
                            // button.
                            int beepModeTemp = 0;
                            if (rdoBeepModeDefault.Checked)
                                beepModeTemp = 0;
                            else if (rdoBeepModeOne.Checked)
                                beepModeTemp = 1;
                            else if (rdoBeepModeTwo.Checked)
                                beepModeTemp = 2;
                            else if (rdoBeepModeThree.Checked)
                                beepModeTemp = 3;
                            else if (rdoBeepModeFour.Checked)
                                beepModeTemp = 4;

                            // Finds the first beep tone entry of the selected area whose TypeID
                            // equals beepModeTemp. If none matches, the grid contents are not
                            // stored anywhere.
                            for (int i = 0; i < mySecurity.mySecurityArea[cmbBasicSettingSelectArea.SelectedIndex].myBeepTone.Count; i++)
                            {
                                if (mySecurity.mySecurityArea[cmbBasicSettingSelectArea.SelectedIndex].myBeepTone[i].TypeID == beepModeTemp)
                                {
                                    SetTargets(mySecurity.mySecurityArea[cmbBasicSettingSelectArea.SelectedIndex].myBeepTone[i].Target, tempCMD);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // When the area has no basic alarm list, the copied targets are
                            // dropped.
                            if (mySecurity.mySecurityArea[cmbBasicSettingSelectArea.SelectedIndex].mySecurityBasicAlarm != null)
                            {
                                for (int i = 0; i < mySecurity.mySecurityArea[cmbBasicSettingSelectArea.SelectedIndex].mySecurityBasicAlarm.Count; i++)
                                {
                                    // AlarmType is one-based against the grid row, so row 0
                                    // matches AlarmType 1 and row 12 matches AlarmType 13. Only
                                    // the first match is updated, because of the break.
                                    if (mySecurity.mySecurityArea[cmbBasicSettingSelectArea.SelectedIndex].mySecurityBasicAlarm[i].AlarmType == Convert.ToInt32(dgvBasicSettingType.CurrentRow.Index + 1))
                                    {
                                        SetTargets(mySecurity.mySecurityArea[cmbBasicSettingSelectArea.SelectedIndex].mySecurityBasicAlarm[i].Target, tempCMD);
                                        break;
                                    }
                                }
                            }
                        }

                    }
                    else if (tabSecurity.SelectedTab == tabArmingSetting)
                    {
                        // Arming setting entries are matched by ArmingType, which equals the grid
                        // row plus one. For example, row 4 matches ArmingType 5.
                        ConvertorCommandListFromDatagridviewToPublicList(ref tempCMD, myTagetsView2.dgvTarget);
                        for (int i = 0; i < mySecurity.mySecurityArea[cmbArmingSettingSelectArea.SelectedIndex].mySecurityArmingSetting.Count; i++)
                        {
                            if (mySecurity.mySecurityArea[cmbArmingSettingSelectArea.SelectedIndex].mySecurityArmingSetting[i].ArmingType == Convert.ToInt32(dgvArmingSettingType.CurrentRow.Index + 1))
                            {
                                SetTargets(mySecurity.mySecurityArea[cmbArmingSettingSelectArea.SelectedIndex].mySecurityArmingSetting[i].Target, tempCMD);
                                break;
                            }
                        }
                    }
                    else if (tabSecurity.SelectedTab == tabAlarmCommands)
                    {
                        // Alarm command entries are matched by TypeID, which is the grid row plus
                        // one. For example, row 2 of dgvAlarmCommandsType matches TypeID 3.
                        ConvertorCommandListFromDatagridviewToPublicList(ref tempCMD, myTagetsView3.dgvTarget);
                        for (int i = 0; i < mySecurity.mySecurityArea[cmbAlarmCommandsSelectArea.SelectedIndex].mySecurityAlarmingSetting.Count; i++)
                        {
                            if (mySecurity.mySecurityArea[cmbAlarmCommandsSelectArea.SelectedIndex].mySecurityAlarmingSetting[i].TypeID == Convert.ToInt32(dgvAlarmCommandsType.CurrentRow.Index)+ 1)
                            {
                                SetTargets(mySecurity.mySecurityArea[cmbAlarmCommandsSelectArea.SelectedIndex].mySecurityAlarmingSetting[i].Target, tempCMD);
                                break;
                            }
                        }
                    }
                    else if (tabSecurity.SelectedTab == tabVacationSetting)
                    {
                        ConvertorCommandListFromDatagridviewToPublicList(ref tempCMD, myTagetsView4.dgvTarget);
                        // Vacation targets are indexed by grid row directly, not by TypeID.
                        // OnTarget holds the ON list and OffTarget the OFF list. With
                        // neither radio button checked, the grid is read and then thrown away.
                        if (rdoVacationSettingTargetsON.Checked)
                            SetTargets(mySecurity.mySecurityArea[cmbVacationSettingSelectArea.SelectedIndex].mySecurityVacationAlarmSetting[dgvVacationSettingType.CurrentRow.Index].OnTarget, tempCMD);
                        else if (rdoVacationSettingTargetsOFF.Checked)
                            SetTargets(mySecurity.mySecurityArea[cmbVacationSettingSelectArea.SelectedIndex].mySecurityVacationAlarmSetting[dgvVacationSettingType.CurrentRow.Index].OffTarget, tempCMD);
                    }
                    else if (tabSecurity.SelectedTab == tabByPassSetting)
                    {
                        // Only the alarm bypass subtab stores targets. On the arming settings
                        // subtab nothing is copied, but tsbDown_Click(1) still runs.
                        if (tabByPassSettingType.SelectedTab == tabAlarmByPass)
                        {
                            // Column 0 of the bypass grid holds a type number starting at 1, so
                            // type 1 maps to slot 0 of myAlarmByPassParameters.
                            int AlarmByPassType = Convert.ToInt32(dgvAlarmPassType[0, dgvAlarmPassType.CurrentRow.Index].Value.ToString());
                            // The type number read from column 0 is used as a direct slot index
                            // after subtracting one. A grid value of 0 or one above the list
                            // length would throw, and the catch below would swallow it.
                            ConvertorCommandListFromDatagridviewToPublicList(ref tempCMD, myTagetsView5.dgvTarget);
                            // SetTargets marks the new targets of this bypass slot as edited.
                            SetTargets(mySecurity.mySecurityArea[cmbByPassSettingSelectArea.SelectedIndex].myAlarmByPassParameters[AlarmByPassType - 1].Target, tempCMD);
                        }
                    }
                    else if (tabSecurity.SelectedTab == tabAutoDialOut)
                    {
                        // Auto dial-out has a single Target list per area and no type grid, so
                        // only the area combo box selects the destination.
                        ConvertorCommandListFromDatagridviewToPublicList(ref tempCMD, myTagetsView6.dgvTarget);
                        SetTargets(mySecurity.mySecurityArea[cmbAutoDialOutSelectArea.SelectedIndex].myAutoDialOut.Target, tempCMD);
                    }
                    else if (tabSecurity.SelectedTab == tabAdvancedSecurity)
                    {
                        // Both advanced entries share one target grid. The radio buttons decide
                        // which of the two entries receives it.
                        ConvertorCommandListFromDatagridviewToPublicList(ref tempCMD, myTagetsView7.dgvTarget);
                        // Entry 0 is used when rdo9th is checked, or when neither button is
                        // checked. Entry 1 is used when rdo10th is checked; because that test
                        // comes second, it would win if both were set.
                        int indextemp = 0;
                        if (rdo9th.Checked)
                            indextemp = 0;
                        if (rdo10th.Checked)
                            indextemp = 1;
                        SetTargets(mySecurity.mySecurityArea[cmbAdvancedSelectArea.SelectedIndex].mySecurityAdvanceAlarmingSetting[indextemp].Target, tempCMD);
                    }

                }
                // Runs for every tab, Basic Information included, and only after the targets above
                // have been stored in the model.
                tsbDown_Click(1);
            }
            catch (Exception Ex)
            {
                // Errors are logged to the debug output only. The user sees no message, and the
                // wait cursor set above is not reset in this path.
                Debug.WriteLine(Ex.ToString());
            }
        }

        #endregion

        # region TabSecurity-->SeletectTabChangedEvent

        /// <summary>
        /// Maps the selected tab to a page number: 1 Basic Information, 2 Basic Setting, 3 Arming,
        /// 4 Alarm Commands, 5 Vacation, 6 or 7 for the bypass subtabs, 8 Auto Dial Out, 9
        /// Advanced. It then either fetches that page or redraws it.
        /// </summary>
        private void tabSecurity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This test stands apart from the else-if chain below. A tab can equal only one of
            // these pages, so the result is the same as if it were chained.
            if (tabSecurity.SelectedTab == tabBasicInformation)
            {
                MyActivePage = 1;
            }
            if (tabSecurity.SelectedTab == tabBasicSetting)
            {
                MyActivePage = 2;
            }
            else if (tabSecurity.SelectedTab == tabArmingSetting)
            {
                MyActivePage = 3;
            }
            else if (tabSecurity.SelectedTab == tabAlarmCommands)
            {
                MyActivePage = 4;
            }
            else if (tabSecurity.SelectedTab == tabVacationSetting)
            {
                MyActivePage = 5;
            }
            else if (tabSecurity.SelectedTab == tabByPassSetting)
            {
                // On the bypass tab the inner subtab picks page 6 or 7. If neither subtab matches,
                // MyActivePage keeps its previous value.
                if (tabByPassSettingType.SelectedTab == tabAlarmByPass)
                {
                    MyActivePage = 6;
                }
                else if (tabByPassSettingType.SelectedTab == tabArmingSettings)
                {
                    MyActivePage = 7;
                }
            }
            else if (tabSecurity.SelectedTab == tabAutoDialOut)
            {
                MyActivePage = 8;
            }
            else if (tabSecurity.SelectedTab == tabAdvancedSecurity)
            {
                MyActivePage = 9;
            }

            // MyRead2UpFlags is indexed by page minus one, so page 3 uses flag 2. A page that has
            // not been read yet is fetched in edit mode 1. In any other case, including pages
            // already read, the display is rebuilt from memory.
            if (CsConst.MyEditMode == 1 && !mySecurity.MyRead2UpFlags[MyActivePage - 1])
            {
                tsbDown_Click(0);
            }
            else
            {
                UpdateDisplayInformationAccordingly(null,null);
            }
        }

        #endregion

        #region tabBasicSetting

        #region EventFunctions

        /// <summary>
        /// SelectedArea SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbBasicSettingSelectArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            // isRead is true while controls are being filled from data. Selection changes raised
            // during that filling must not start another read.
            if (isRead)
                return;

            // Outside edit mode 1, changing the area only changes the combo box. No read happens
            // and iCurrentAreaID is left as it was.
            if (CsConst.MyEditMode == 1)
            {
                // The page number here comes from the tab position plus one, not from the tab
                // mapping in tabSecurity_SelectedIndexChanged. The second tab gives page 2.
                MyActivePage = tabSecurity.SelectedIndex + 1;
                // iCurrentAreaID is shared state. The delay handlers and the Show*TypeInfo methods
                // below index mySecurityArea with it.
                iCurrentAreaID = cmbBasicSettingSelectArea.SelectedIndex;
                // SelectedIndex is -1 when the combo box has no selection, so the index is clamped
                // to area 0 so it can still be used to index mySecurityArea.
                if (iCurrentAreaID < 0)
                    iCurrentAreaID = 0;
                // Fetches the newly selected area's data for the active page.
                tsbDown_Click(0);
            }
        } 

        #endregion

        #endregion

        #region tabArmingSetting

        #region EventFunctions

        /// <summary>
        /// Value Changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAreaDelayParameters_TextChanged(object sender, EventArgs e)
        {
            // Skipped while the form fills the text boxes itself, so loaded values are not marked
            // as edited.
            if (isRead)
                return;

            // Each delay text box carries its slot in DelayParameters as its Tag.
            int TagId = Convert.ToInt32((sender as TextBox).Tag.ToString());
            // Text that is not a whole number leaves the model unchanged. This includes an empty
            // box while typing.
            int inputValue;
            if (!int.TryParse((sender as TextBox).Text, out inputValue))
                return;
            // Slot 4 is clamped to 1..30 and every other slot to 10..180. Typing 200 sets the text
            // to "180". That raises this handler again, which stores 180, and then the outer call
            // stores 180 too.
            if (TagId == 4)
            {
                if (Convert.ToInt32((sender as TextBox).Text.ToString()) > 30)
                {
                    (sender as TextBox).Text = "30";
                }
                if (Convert.ToInt32((sender as TextBox).Text.ToString()) < 1)
                {
                    (sender as TextBox).Text = "1";
                }
            }
            else
            {
                if (Convert.ToInt32((sender as TextBox).Text.ToString()) > 180)
                {
                    (sender as TextBox).Text = "180";
                }
                if (Convert.ToInt32((sender as TextBox).Text.ToString()) < 10)
                {
                    (sender as TextBox).Text = "10";
                }
            }

            // The clamps keep the value within 1..180, so Convert.ToByte cannot overflow here.
            mySecurity.mySecurityArea[iCurrentAreaID].DelayParameters[TagId] = Convert.ToByte((sender as TextBox).Text);
            // Marks the area's delay parameters as changed. The same flag is set by
            // chkSirenDelay_CheckedChanged.
            mySecurity.mySecurityArea[iCurrentAreaID].isSaveDelayParameters = true;
        }

        /// <summary>
        /// Checked Changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSirenDelay_CheckedChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;

            // The check box Tag is its slot in DelayParameters, which is stored as 1 for
            // checked and 0 for unchecked.
            int TagId = Convert.ToInt32((sender as CheckBox).Tag.ToString());

            // Writes into the same DelayParameters array as the delay text boxes, using a slot
            // chosen by the Tag.
            if ((sender as CheckBox).Checked)
                mySecurity.mySecurityArea[iCurrentAreaID].DelayParameters[TagId] = 1;
            else
                mySecurity.mySecurityArea[iCurrentAreaID].DelayParameters[TagId] = 0;
            mySecurity.mySecurityArea[iCurrentAreaID].isSaveDelayParameters = true;
        }

        /// <summary>
        /// ArmingMode Changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbArmingSettingMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mode index 0 shows the auto-arming panel and any other index shows the
            // auto-disarming panel. Each panel is filled from mySecurityArmingModeParameters: entries 0 to 2
            // hold arming schedules and entries 3 to 5 hold disarming schedules.
            if (isRead)
                return;

            // Held true while the panel's check boxes, time fields and radio buttons are set.
            // Their change handlers then return early instead of writing the loaded values back as
            // edits. It is cleared at the end of the method.
            isRead = true;

            // Index 0 fills the arming panel from schedule entries 0 to 2. Any other index fills
            // the disarming panel from entries 3 to 5.
            if (cmbArmingSettingMode.SelectedIndex == 0)
            {
                pnlAutoArming.Visible = true;
                // The visible panel is docked to fill the space that the hidden one leaves.
                pnlAutoArming.Dock = DockStyle.Fill;
                pnlAutoDisArming.Visible = false;
                // The area comes from cmbArmingSettingSelectArea, not from iCurrentAreaID. The two
                // can differ when the combo changes outside edit mode.
                SecurityArea myTempArea = mySecurity.mySecurityArea[cmbArmingSettingSelectArea.SelectedIndex];
                #region Check Area

                #region Area Mode Parameters
                // Each entry holds the enabled flag, the hour and minute, and the mode.
                if (myTempArea.mySecurityArmingModeParameters[0].Enable == 1)
                    chkAutoArming1.Checked = true;
                else
                    chkAutoArming1.Checked = false;

                if (myTempArea.mySecurityArmingModeParameters[1].Enable == 1)
                    chkAutoArming2.Checked = true;
                else
                    chkAutoArming2.Checked = false;

                if (myTempArea.mySecurityArmingModeParameters[2].Enable == 1)
                    chkAutoArming3.Checked = true;
                else
                    chkAutoArming3.Checked = false;

                // A stored hour or minute is shown only when it is at or below the control's
                // Maximum. NumericUpDown.Value throws for values outside its range, so an
                // out-of-range value leaves the previous display in place.
                if (myTempArea.mySecurityArmingModeParameters[0].Hour <= numA11.Maximum)
                    numA11.Value = Convert.ToDecimal(myTempArea.mySecurityArmingModeParameters[0].Hour);
                if (myTempArea.mySecurityArmingModeParameters[0].Minute <= numA12.Maximum)
                    numA12.Value = Convert.ToDecimal(myTempArea.mySecurityArmingModeParameters[0].Minute);
                if (myTempArea.mySecurityArmingModeParameters[1].Hour <= numA21.Maximum)
                    numA21.Value = Convert.ToDecimal(myTempArea.mySecurityArmingModeParameters[1].Hour);
                if (myTempArea.mySecurityArmingModeParameters[1].Minute <= numA22.Maximum)
                    numA22.Value = Convert.ToDecimal(myTempArea.mySecurityArmingModeParameters[1].Minute);
                if (myTempArea.mySecurityArmingModeParameters[2].Hour <= numA31.Maximum)
                    numA31.Value = Convert.ToDecimal(myTempArea.mySecurityArmingModeParameters[2].Hour);
                if (myTempArea.mySecurityArmingModeParameters[2].Minute <= numA32.Maximum)
                    numA32.Value = Convert.ToDecimal(myTempArea.mySecurityArmingModeParameters[2].Minute);

                // For arming, ModeChoose holds one value: 1 Away, 2 Night, 4 Night with guests, 8
                // Day. Values below 1 or above 8 fall back to Away. The values 3, 5, 6 and 7 check
                // no button, so the earlier choice stays.
                int tempArea1Mode = myTempArea.mySecurityArmingModeParameters[0].ModeChoose;
                if (tempArea1Mode == 1)
                    rdoAutoArming1Away.Checked = true;
                if (tempArea1Mode == 2)
                    rdoAutoArming1Night.Checked = true;
                if (tempArea1Mode == 4)
                    rdoAutoArming1NightWithGuests.Checked = true;
                if (tempArea1Mode == 8)
                    rdoAutoArming1Day.Checked = true;
                if (tempArea1Mode > 8 || tempArea1Mode < 1)
                    rdoAutoArming1Away.Checked = true;

                // The second arming schedule uses the same value mapping as the first.
                int tempArea2Mode = myTempArea.mySecurityArmingModeParameters[1].ModeChoose;
                if (tempArea2Mode == 1)
                    rdoAutoArming2Away.Checked = true;
                if (tempArea2Mode == 2)
                    rdoAutoArming2Night.Checked = true;
                if (tempArea2Mode == 4)
                    rdoAutoArming2NightWithGuests.Checked = true;
                if (tempArea2Mode == 8)
                    rdoAutoArming2Day.Checked = true;
                if (tempArea2Mode > 8 || tempArea2Mode < 1)
                    rdoAutoArming2Away.Checked = true;

                // The third arming schedule uses the same value mapping as the first.
                int tempArea3Mode = myTempArea.mySecurityArmingModeParameters[2].ModeChoose;
                if (tempArea3Mode == 1)
                    rdoAutoArming3Away.Checked = true;
                if (tempArea3Mode == 2)
                    rdoAutoArming3Night.Checked = true;
                if (tempArea3Mode == 4)
                    rdoAutoArming3NightWithGuests.Checked = true;
                if (tempArea3Mode == 8)
                    rdoAutoArming3Day.Checked = true;
                if (tempArea3Mode > 8 || tempArea3Mode < 1)
                    rdoAutoArming3Away.Checked = true;

                #endregion
                #endregion
            }
            else
            {
                pnlAutoDisArming.Visible = true;
                pnlAutoDisArming.Dock = DockStyle.Fill;
                pnlAutoArming.Visible = false;
                SecurityArea myTempArea = mySecurity.mySecurityArea[cmbArmingSettingSelectArea.SelectedIndex];
                #region Check Area

                #region Area Mode Parameters
                // The disarm schedules are entries 3 to 5, shown by the second set of check boxes
                // and time controls.
                if (myTempArea.mySecurityArmingModeParameters[3].Enable == 1)
                    chkAutoDisArming1.Checked = true;
                else
                    chkAutoDisArming1.Checked = false;

                if (myTempArea.mySecurityArmingModeParameters[4].Enable == 1)
                    chkAutoDisArming2.Checked = true;
                else
                    chkAutoDisArming2.Checked = false;

                if (myTempArea.mySecurityArmingModeParameters[5].Enable == 1)
                    chkAutoDisArming3.Checked = true;
                else
                    chkAutoDisArming3.Checked = false;

                // The same range guard as the arming panel applies to the disarm hour and minute
                // controls.
                if (myTempArea.mySecurityArmingModeParameters[3].Hour <= numD11.Maximum)
                    numD11.Value = Convert.ToDecimal(myTempArea.mySecurityArmingModeParameters[3].Hour);
                if (myTempArea.mySecurityArmingModeParameters[3].Minute <= numD12.Maximum)
                    numD12.Value = Convert.ToDecimal(myTempArea.mySecurityArmingModeParameters[3].Minute);
                if (myTempArea.mySecurityArmingModeParameters[4].Hour <= numD21.Maximum)
                    numD21.Value = Convert.ToDecimal(myTempArea.mySecurityArmingModeParameters[4].Hour);
                if (myTempArea.mySecurityArmingModeParameters[4].Minute <= numD22.Maximum)
                    numD22.Value = Convert.ToDecimal(myTempArea.mySecurityArmingModeParameters[4].Minute);
                if (myTempArea.mySecurityArmingModeParameters[5].Hour <= numD31.Maximum)
                    numD31.Value = Convert.ToDecimal(myTempArea.mySecurityArmingModeParameters[5].Hour);
                if (myTempArea.mySecurityArmingModeParameters[5].Minute <= numD32.Maximum)
                    numD32.Value = Convert.ToDecimal(myTempArea.mySecurityArmingModeParameters[5].Minute);
                // For disarming, ModeChoose is a bit mask: bit 0 Away, bit 1 Night, bit 2 Night
                // with guests, bit 3 Day. Several modes can be set at once, so each bit drives its
                // own check box.
                byte tempArea1Mode = myTempArea.mySecurityArmingModeParameters[3].ModeChoose;
                byte tempArea2Mode = myTempArea.mySecurityArmingModeParameters[4].ModeChoose;
                byte tempArea3Mode = myTempArea.mySecurityArmingModeParameters[5].ModeChoose;
                if (RENVETOSysPF.GetBit(tempArea1Mode, 0) == 1)
                    chkAutoDisArming1Away.Checked = true;
                else
                    chkAutoDisArming1Away.Checked = false;
                if (RENVETOSysPF.GetBit(tempArea1Mode, 1) == 1)
                    chkAutoDisArming1Night.Checked = true;
                else
                    chkAutoDisArming1Night.Checked = false;
                if (RENVETOSysPF.GetBit(tempArea1Mode, 2) == 1)
                    chkAutoDisArming1NightWithGuests.Checked = true;
                else
                    chkAutoDisArming1NightWithGuests.Checked = false;
                if (RENVETOSysPF.GetBit(tempArea1Mode, 3) == 1)
                    chkAutoDisArming1Day.Checked = true;
                else
                    chkAutoDisArming1Day.Checked = false;

                if (RENVETOSysPF.GetBit(tempArea2Mode, 0) == 1)
                    chkAutoDisArming2Away.Checked = true;
                else
                    chkAutoDisArming2Away.Checked = false;
                if (RENVETOSysPF.GetBit(tempArea2Mode, 1) == 1)
                    chkAutoDisArming2Night.Checked = true;
                else
                    chkAutoDisArming2Night.Checked = false;
                if (RENVETOSysPF.GetBit(tempArea2Mode, 2) == 1)
                    chkAutoDisArming2NightWithGuests.Checked = true;
                else
                    chkAutoDisArming2NightWithGuests.Checked = false;
                if (RENVETOSysPF.GetBit(tempArea2Mode, 3) == 1)
                    chkAutoDisArming2Day.Checked = true;
                else
                    chkAutoDisArming2Day.Checked = false;

                if (RENVETOSysPF.GetBit(tempArea3Mode, 0) == 1)
                    chkAutoDisArming3Away.Checked = true;
                else
                    chkAutoDisArming3Away.Checked = false;
                if (RENVETOSysPF.GetBit(tempArea3Mode, 1) == 1)
                    chkAutoDisArming3Night.Checked = true;
                else
                    chkAutoDisArming3Night.Checked = false;
                if (RENVETOSysPF.GetBit(tempArea3Mode, 2) == 1)
                    chkAutoDisArming3NightWithGuests.Checked = true;
                else
                    chkAutoDisArming3NightWithGuests.Checked = false;
                if (RENVETOSysPF.GetBit(tempArea3Mode, 3) == 1)
                    chkAutoDisArming3Day.Checked = true;
                else
                    chkAutoDisArming3Day.Checked = false;

                #endregion
                #endregion
            }
            // Re-enables the change handlers once every control on the chosen panel reflects the
            // model.
            isRead = false;
        }

        /// <summary>
        /// SelectedArea SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbArmingSettingSelectArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The same guard and edit-mode read as the basic setting area combo, applied to the
            // arming tab.
            if (isRead)
                return;

            if (CsConst.MyEditMode == 1)
            {
                MyActivePage = tabSecurity.SelectedIndex + 1;
                iCurrentAreaID = cmbArmingSettingSelectArea.SelectedIndex;
                // A SelectedIndex of -1 (no selection) is clamped to area 0 before it is used as
                // an index.
                if (iCurrentAreaID < 0)
                    iCurrentAreaID = 0;
                tsbDown_Click(0);
            }
        }

        /// <summary>
        /// ArmingSettingType CellClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvArmingSettingType_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            
            // Header row and row-header clicks have negative indexes and are ignored.
            if (e.RowIndex < 0)
                return;
            if (e.ColumnIndex < 0)
                return;

            // Redraws myTagetsView2 from the arming entry whose ArmingType is the clicked row plus
            // one.
            ShowArmingSettingTypeInfo(e.RowIndex);

            // Flag 2 is page 3, the arming tab. If that page was read but the entry shows no
            // targets, only the targets are fetched again. IsOnlyReadTargets is then cleared
            // whether or not a read happened.
            if (mySecurity.MyRead2UpFlags[2] && myTagetsView2.dgvTarget.RowCount == 0)
            {
                CsConst.IsOnlyReadTargets = true;
                tsbDown_Click(0);
            }
            CsConst.IsOnlyReadTargets = false;
        }

        /// <summary>
        /// AlarmCommandsType CellClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvAlarmCommandsType_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            if (e.ColumnIndex < 0)
                return;

            // ShowAlarmCommandsTypeInfo also clears this grid. The clear here also empties it when
            // that method returns early.
            myTagetsView3.dgvTarget.Rows.Clear();

            ShowAlarmCommandsTypeInfo(e.RowIndex);

            // Flag 3 is page 4, the alarm commands tab. A page already read that still shows no
            // targets for this type is fetched again in full.
            if (mySecurity.MyRead2UpFlags[3] && myTagetsView3.dgvTarget.RowCount == 0)
                tsbDown_Click(0);
        }

        /// <summary>
        /// SelectedArea SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbAlarmCommandsSelectArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;

            if (CsConst.MyEditMode == 1)
            {
                MyActivePage = tabSecurity.SelectedIndex + 1;
                iCurrentAreaID = cmbAlarmCommandsSelectArea.SelectedIndex;

                if (iCurrentAreaID < 0)
                    iCurrentAreaID = 0;

                // Reloads the alarm commands page for the chosen area, which becomes the shared
                // iCurrentAreaID.
                tsbDown_Click(0);
            }
        }

        #endregion

        #region tempFunctions

        /// <summary>
        /// tempFunctions
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnArmingSettingRead_Click(object sender, EventArgs e)
        {
            // Fetches the page first, so the row redrawn next shows the freshly read targets.
            tsbDown_Click(0);
            ShowArmingSettingTypeInfo(dgvArmingSettingType.CurrentRow.Index);
        }

        /// <summary>
        /// ArmingSettingType_CellClick
        /// </summary>
        /// <param name="index"></param>
        private void ShowArmingSettingTypeInfo(int index)
        {
            // Every error while filling the grid is swallowed silently by the empty catch. The
            // grid may then be left partly filled.
            try
            {
                myTagetsView2.dgvTarget.Rows.Clear();
                setAllControlVisible(false);
                // The trigger-when-leaving check box is hidden for row 5 (ArmingType 6) and shown
                // for every other row.
                chkAlarmCommandsTriggerWhenLeaving.Visible = (index != 5);
                // A stored 0x00 means checked, which is the reverse of the other flags on this
                // form. This runs before the mySecurityArea emptiness check below, so an empty area list
                // throws here and is caught.
                chkAlarmCommandsTriggerWhenLeaving.Checked = mySecurity.mySecurityArea[iCurrentAreaID].mySecurityArmingSetting[index].ArmingTriggerEnableWhenLeaving == 0x00;
                if (mySecurity.mySecurityArea == null || mySecurity.mySecurityArea.Count == 0)
                    return;
                if (mySecurity.mySecurityArea[iCurrentAreaID].mySecurityArmingSetting == null || mySecurity.mySecurityArea[iCurrentAreaID].mySecurityArmingSetting.Count == 0)
                    return;


                // Finds the first arming entry whose ArmingType is index plus one. Row 0 maps to
                // ArmingType 1.
                SecurityArea.SecurityArmingSetting temp = null;
                System.Collections.ObjectModel.ObservableCollection<SecurityArea.SecurityArmingSetting> tempSecuritys = mySecurity.mySecurityArea[iCurrentAreaID].mySecurityArmingSetting;
                for (int i = 0; i < tempSecuritys.Count; i++)
                {
                    if (tempSecuritys[i].ArmingType == Convert.ToByte(index + 1))
                    {
                        temp = tempSecuritys[i];
                        break;

                    }
                }
                if (temp != null)
                {
                    // The loop counts from 1 and reads item i - 1, so it visits each target once
                    // in list order.
                    for (int i = 1; i <= temp.Target.Count; i++)
                    {
                        ControlTargets tempAlarmparameters = temp.Target[i - 1];

                        #region Parameters

                        string ctrl_Target_ParamsType = "";
                        // The type name is looked up from the numeric Type. The name and four
                        // parameter strings are then passed by ref to SetParams with
                        // mywdDevicerType, and whatever SetParams leaves in them is what the row
                        // shows.
                        ctrl_Target_ParamsType = RENVETOSysPF.InquireKeyFunTypeStringFromDB(tempAlarmparameters.Type);
                        String param1Str = tempAlarmparameters.Param1.ToString();
                        String param2Str = tempAlarmparameters.Param2.ToString();
                        String param3Str = tempAlarmparameters.Param3.ToString();
                        String param4Str = tempAlarmparameters.Param4.ToString();
                        RENVETOSysPF.SetParams(ref ctrl_Target_ParamsType, ref param1Str, ref param2Str, ref param3Str, ref param4Str,mywdDevicerType);
                        // The column order is ID, subnet, device, type, and parameters 1 to 4. The
                        // save path reads the same grid back with
                        // ConvertorCommandListFromDatagridviewToPublicList, so the two must agree.
                        object[] objRowValue = new object[] {
                        tempAlarmparameters.ID.ToString(),
                        tempAlarmparameters.SubnetID.ToString(),
                        tempAlarmparameters.DeviceID.ToString(),
                        ctrl_Target_ParamsType,//Ctrl_Target_ParamsType
                        param1Str,//param1Str
                        param2Str,//param2Str
                        param3Str,//param3Str 
                        param4Str };//param4Str
                        myTagetsView2.dgvTarget.Rows.Add(objRowValue);

                        #endregion
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// ShowAlarmCommandsTypeInfo
        /// </summary>
        /// <param name="index"></param>
        private void ShowAlarmCommandsTypeInfo(int index)
        {
            try
            {
                myTagetsView3.dgvTarget.Rows.Clear();
                // The guards run in dereference order, so each null or empty check comes before
                // the access that needs it.
                if (mySecurity == null) return;
                if (mySecurity.mySecurityArea == null || mySecurity.mySecurityArea.Count == 0)
                    return;
                if (mySecurity.mySecurityArea[iCurrentAreaID].mySecurityAlarmingSetting == null || mySecurity.mySecurityArea[iCurrentAreaID].mySecurityAlarmingSetting.Count == 0)
                    return;

                // Holds the alarm command entry whose TypeID equals index plus one, or stays null
                // when none matches.
                SecurityArea.SecurityTypeTargets temp = null;

                for (int i = 0; i < mySecurity.mySecurityArea[iCurrentAreaID].mySecurityAlarmingSetting.Count; i++)
                {
                    if (mySecurity.mySecurityArea[iCurrentAreaID].mySecurityAlarmingSetting[i].TypeID == Convert.ToInt32(index + 1))
                    {
                        temp = mySecurity.mySecurityArea[iCurrentAreaID].mySecurityAlarmingSetting[i];
                        break;
                    }
                }
                if (temp != null)
                {
                    // The controls are hidden only when a matching entry exists. A row with no
                    // entry leaves their visibility as it was.
                    setAllControlVisible(false);
                    for (int i = 0; i < temp.Target.Count; i++)
                    {
                        ControlTargets tempAlarmparameters = temp.Target[i];
                        #region Parameters

                        string ctrl_Target_ParamsType = "";
                        ctrl_Target_ParamsType = RENVETOSysPF.InquireKeyFunTypeStringFromDB(tempAlarmparameters.Type);
                        String param1Str = tempAlarmparameters.Param1.ToString();
                        String param2Str = tempAlarmparameters.Param2.ToString();
                        String param3Str = tempAlarmparameters.Param3.ToString();
                        String param4Str = tempAlarmparameters.Param4.ToString();
                        RENVETOSysPF.SetParams(ref ctrl_Target_ParamsType, ref param1Str, ref param2Str, ref param3Str, ref param4Str, mywdDevicerType);
                        object[] objRowValue = new object[] {
                        tempAlarmparameters.ID.ToString(),
                        tempAlarmparameters.SubnetID.ToString(),
                        tempAlarmparameters.DeviceID.ToString(),
                        ctrl_Target_ParamsType,//Ctrl_Target_ParamsType
                        param1Str,//param1Str
                        param2Str,//param2Str
                        param3Str,//param3Str 
                        param4Str };//param4Str
                        myTagetsView3.dgvTarget.Rows.Add(objRowValue);

                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged to debug output, and the grid keeps whatever rows were added
                // before the failure.
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// btnAlarmCommandsRead_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAlarmCommandsRead_Click(object sender, EventArgs e)
        {
            // Reads the page and then redraws the targets of the row currently selected in
            // dgvAlarmCommandsType.
            tsbDown_Click(0);
            ShowAlarmCommandsTypeInfo(dgvAlarmCommandsType.CurrentRow.Index);
        }

        /// <summary>
        /// Auto Arming1 CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAutoArming1_CheckedChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;

            // The Tag selects the schedule entry, whose Enable is the enabled flag.
            int TagId = Convert.ToInt32((sender as CheckBox).Tag.ToString());
            // Enable is stored as 1 for checked and 0 for unchecked.
            if ((sender as CheckBox).Checked)
            {
                mySecurity.mySecurityArea[cmbArmingSettingSelectArea.SelectedIndex].mySecurityArmingModeParameters[TagId].Enable = 1;
            }
            else
            {
                mySecurity.mySecurityArea[cmbArmingSettingSelectArea.SelectedIndex].mySecurityArmingModeParameters[TagId].Enable = 0;
            }
            // isSaveInfo marks only this schedule entry as changed.
            mySecurity.mySecurityArea[cmbArmingSettingSelectArea.SelectedIndex].mySecurityArmingModeParameters[TagId].isSaveInfo = true;
        }
        /// <summary>
        /// Auto Arming Time TextChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timeMsAutoArming1_TextChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;
            // The Tag picks the schedule entry; arming entries are 0 to 2 and disarming entries 3
            // to 5.
            int TagId = Convert.ToInt32((sender as TimeText).Tag.ToString());
            // UserControlText is read as a total count of minutes and split into hour and minute.
            // For example, 1290 gives Hour 21 and Minute 30.
            int time = Convert.ToInt32((sender as TimeText).UserControlText);
            mySecurity.mySecurityArea[cmbArmingSettingSelectArea.SelectedIndex].mySecurityArmingModeParameters[TagId].Hour = (byte)(time/60);
            mySecurity.mySecurityArea[cmbArmingSettingSelectArea.SelectedIndex].mySecurityArmingModeParameters[TagId].Minute = (byte)(time % 60);
            mySecurity.mySecurityArea[cmbArmingSettingSelectArea.SelectedIndex].mySecurityArmingModeParameters[TagId].isSaveInfo = true;

        }

        /// <summary>
        /// Auto Arming1 Mode RadioButton CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoAutoArming1Away_CheckedChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;

            // The radio Tag packs two numbers: the tens digit is the schedule entry and the units
            // digit is the mode value. Tag 12 sets entry 1 to mode 2, and Tag 28 sets entry 2 to
            // mode 8.
            int armingmode = Convert.ToInt32((sender as RadioButton).Tag.ToString());
            mySecurity.mySecurityArea[cmbArmingSettingSelectArea.SelectedIndex].mySecurityArmingModeParameters[armingmode / 10].ModeChoose = (byte)(armingmode % 10);
            mySecurity.mySecurityArea[cmbArmingSettingSelectArea.SelectedIndex].mySecurityArmingModeParameters[armingmode / 10].isSaveInfo = true;
        }

        /// <summary>
        /// Auto DisArming1 CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAutoDisArming1Away_CheckedChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;
            // Each reference is checked before it is used below. An area index of -1 from an empty
            // combo box is not checked here.
            if (mySecurity == null) return;
            if (mySecurity.mySecurityArea == null) return;
            if (mySecurity.mySecurityArea[cmbArmingSettingSelectArea.SelectedIndex].mySecurityArmingModeParameters == null) return;

            // ModeChoose for entry 3 is rebuilt from zero using all four check boxes, whichever
            // one raised the event. The bit mask then always matches the boxes. The bit positions
            // 0 to 3 match the ones GetBit reads when the disarm panel is filled.
            mySecurity.mySecurityArea[cmbArmingSettingSelectArea.SelectedIndex].mySecurityArmingModeParameters[3].ModeChoose = 0x00;

            if (chkAutoDisArming1Away.Checked)
                mySecurity.mySecurityArea[cmbArmingSettingSelectArea.SelectedIndex].mySecurityArmingModeParameters[3].ModeChoose =
                    RENVETOSysPF.SetBit(mySecurity.mySecurityArea[cmbArmingSettingSelectArea.SelectedIndex].mySecurityArmingModeParameters[3].ModeChoose, 0);
            if (chkAutoDisArming1Night.Checked)
                mySecurity.mySecurityArea[cmbArmingSettingSelectArea.SelectedIndex].mySecurityArmingModeParameters[3].ModeChoose =
                    RENVETOSysPF.SetBit(mySecurity.mySecurityArea[cmbArmingSettingSelectArea.SelectedIndex].mySecurityArmingModeParameters[3].ModeChoose, 1);
            if (chkAutoDisArming1NightWithGuests.Checked)
                mySecurity.mySecurityArea[cmbArmingSettingSelectArea.SelectedIndex].mySecurityArmingModeParameters[3].ModeChoose =
                    RENVETOSysPF.SetBit(mySecurity.mySecurityArea[cmbArmingSettingSelectArea.SelectedIndex].mySecurityArmingModeParameters[3].ModeChoose, 2);
            if (chkAutoDisArming1Day.Checked)
                mySecurity.mySecurityArea[cmbArmingSettingSelectArea.SelectedIndex].mySecurityArmingModeParameters[3].ModeChoose =
                    RENVETOSysPF.SetBit(mySecurity.mySecurityArea[cmbArmingSettingSelectArea.SelectedIndex].mySecurityArmingModeParameters[3].ModeChoose, 3);
            // Only the first disarm schedule, entry 3, is updated here, because it is built from
            // the chkAutoDisArming1 boxes.
            mySecurity.mySecurityArea[cmbArmingSettingSelectArea.SelectedIndex].mySecurityArmingModeParameters[3].isSaveInfo = true;
        }

        #endregion

        #endregion

        #region tabVacationSetting

        #region EventFunctions

        /// <summary>
        /// VacationSettingType CellClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvVacationSettingType_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have RowIndex -1 and are ignored. Any column of a data row is
            // accepted.
            if (e.RowIndex < 0)
                return;

            // Set for the duration of the click. A read started from ShowVacationSettingTypeInfo
            // then fetches targets only. It is cleared at the end of this handler.
            CsConst.IsOnlyReadTargets = true;
            
            // Places the start and end time editors over columns 2 and 3 of the clicked row.
            // Header clicks with RowIndex -1 are ignored above.
            RENVETOSysPF.addcontrols(2, e.RowIndex, timeStartTime, dgvVacationSettingType);
            RENVETOSysPF.addcontrols(3, e.RowIndex, timeEndTime, dgvVacationSettingType);

            // The editors start from the clicked row's cell text in columns 2 and 3.
            timeStartTime.Text = dgvVacationSettingType[2, e.RowIndex].Value.ToString();
            timeEndTime.Text = dgvVacationSettingType[3, e.RowIndex].Value.ToString();


            // Targets are reloaded only when a different row is clicked or the target grid is
            // empty. Clicking the same row again keeps the current grid.
            if (intVacationSettingType != e.RowIndex || myTagetsView4.dgvTarget.RowCount <= 0)
            {
                setAllControlVisible(false);
                intVacationSettingType = e.RowIndex;
                ShowVacationSettingTypeInfo(e.RowIndex);
            }

            CsConst.IsOnlyReadTargets = false;
        }

        /// <summary>
        /// ONOrOFF
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoVacationSettingTargetsONOrOFF_CheckedChanged(object sender, EventArgs e)
        {
            // Loading the radio buttons from data must not redraw the target grid.
            if (isRead)
                return;

            // Redraws the targets for the current vacation row from the list, ON or OFF, that is
            // now checked.
            ShowVacationSettingTypeInfo(dgvVacationSettingType.CurrentRow.Index);
        }

        #endregion

        #region tempFunctions

        /// <summary>
        /// ShowVacationSettingTypeInfo
        /// </summary>
        /// <param name="index"></param>
        private void ShowVacationSettingTypeInfo(int index)
        {
            // Clears the grid first so that the rows always belong to one vacation entry and one
            // of its lists.
            myTagetsView4.dgvTarget.Rows.Clear();

            // The count comes from the ON list unless OFF is checked. With neither radio button
            // checked, the loop still runs to that count, but each tempQCT stays null and no row
            // is added.
            int count = mySecurity.mySecurityArea[iCurrentAreaID].mySecurityVacationAlarmSetting[index].OnTarget.Count;
            if (rdoVacationSettingTargetsOFF.Checked)
            {
                count = mySecurity.mySecurityArea[iCurrentAreaID].mySecurityVacationAlarmSetting[index].OffTarget.Count;
            }

            // Each target becomes one grid row, in the same column layout as the other target
            // grids on this form.
            for (int j = 0; j < count; j++)
            {
                ControlTargets tempQCT = null;

                if (rdoVacationSettingTargetsON.Checked)
                    tempQCT = mySecurity.mySecurityArea[iCurrentAreaID].mySecurityVacationAlarmSetting[index].OnTarget[j];
                else if (rdoVacationSettingTargetsOFF.Checked)
                    tempQCT = mySecurity.mySecurityArea[iCurrentAreaID].mySecurityVacationAlarmSetting[index].OffTarget[j];

                if (tempQCT != null)
                {
                    #region Parameters

                    string ctrl_Target_ParamsType = "";
                    ctrl_Target_ParamsType = RENVETOSysPF.InquireKeyFunTypeStringFromDB(tempQCT.Type);
                    // These "0" defaults are overwritten right below by the target's own
                    // parameters.
                    string param1Str = "0";
                    string param2Str = "0";
                    string param3Str = "0";
                    string param4Str = "0";

                    param1Str = tempQCT.Param1.ToString();
                    param2Str = tempQCT.Param2.ToString();
                    param3Str = tempQCT.Param3.ToString();
                    param4Str = tempQCT.Param4.ToString();

                    RENVETOSysPF.SetParams(ref ctrl_Target_ParamsType, ref param1Str, ref param2Str, ref param3Str, ref param4Str,mywdDevicerType);
                    
                    object[] objRowValue = new object[]{
                    tempQCT.ID.ToString(),
                    tempQCT.SubnetID.ToString(),
                    tempQCT.DeviceID.ToString(),
                    ctrl_Target_ParamsType,//Ctrl_Target_ParamsType
                    param1Str,//param1Str
                    param2Str,//param2Str
                    param3Str,//param3Str
                    param4Str};
                    myTagetsView4.dgvTarget.Rows.Add(objRowValue);

                    #endregion
                }
            }
            // Flag 4 is page 5, the vacation tab. A page already read that shows no targets for
            // this entry is fetched again.
            if (mySecurity.MyRead2UpFlags[4] && myTagetsView4.dgvTarget.RowCount == 0)
                tsbDown_Click(0);
        }

        /// <summary>
        /// btnVacationSettingRead_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVacationSettingRead_Click(object sender, EventArgs e)
        {
            // Re-reads the vacation page. Redrawing is left to tsbDown_Click and any handlers it
            // triggers.
            tsbDown_Click(0);
        }

        #endregion

        #endregion

        #region tabByPassSetting

        #region EventFunctions

        /// <summary>
        /// SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabByPassSettingType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the same mapping as tabSecurity_SelectedIndexChanged: alarm bypass is page 6
            // and arming settings is page 7. Any other subtab leaves MyActivePage unchanged.
            if (tabByPassSettingType.SelectedTab == tabAlarmByPass)
            {
                MyActivePage = 6;
            }
            else if (tabByPassSettingType.SelectedTab == tabArmingSettings)
            {
                MyActivePage = 7;
            }

            // In edit mode 1, a bypass page not yet read is fetched. Otherwise the display is
            // redrawn from memory.
            if (CsConst.MyEditMode == 1 && !mySecurity.MyRead2UpFlags[MyActivePage - 1])
            {
                tsbDown_Click(0);
            }
            else
            {
                UpdateDisplayInformationAccordingly(null, null);
            }
        }
        #endregion

        #endregion
    }
}
