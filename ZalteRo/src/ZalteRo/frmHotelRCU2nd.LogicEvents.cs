/*
 * Turns edits on the hotel room form's logic controls into changes on the oHotelModule2nd model.
 * Each handler reads one control, writes the matching field, byte or bit of a common-logic object,
 * and sets that object's isSaveInfoN (or isSaveObtainPower) flag to mark the block as changed. The
 * object that receives an edit is chosen by iCurrentFixedLogic and, for scroll-button logic, by
 * iCurrentScollButtonLogicID, so both must already point at the logic being shown. The isLoading
 * and isRead flags are tested first so that values pushed into controls while they are filled are
 * not read back as user edits. Most handlers run inside a try with an empty catch, so a failure
 * ends the handler quietly and keeps only the writes made before it.
 */
using System;
using System.Linq;
using System.Windows.Forms;


namespace ZalteRo
{
    public partial class frmHotelRCU2nd : Form
    {

        #region Variable Definition



        #endregion Variable Definition

        #region Events

        /// <summary>
        /// Mirrors one tick in the restore grid into the table that the current fixed logic owns,
        /// then marks the matching info block as changed. Logic 8-11 writes the day table, 12-15
        /// the night table, 18 the unmanned table and 29-30 the master-switch table; any other
        /// logic leaves every table unchanged.
        /// </summary>
        private void dgvShieldingRestoreSetting_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception below is swallowed by the empty catch, such as a column 0 label with
            // no dash or a number before the dash that does not parse. The tables then keep
            // whatever was written before the failure.
            try
            {
                // Skipped while the grid is being filled, because the cell values set during
                // loading would otherwise be written straight back into the tables as edits.
                if (isLoading) return;

                // An empty grid has no row for e.RowIndex to read, so the handler stops before
                // indexing it.
                if (dgvShieldingRestoreSetting.Rows.Count <= 0) return;

                for (int i = 0; i < dgvShieldingRestoreSetting.SelectedRows.Count; i++)
                {
                    // Copies the edited tick onto every selected row so that several devices can
                    // be changed at once. Each of those writes can raise this handler again for
                    // its own row, and every such call then updates that row's bit.
                    dgvShieldingRestoreSetting.SelectedRows[i].Cells[2].Value = dgvShieldingRestoreSetting[2, e.RowIndex].Value;
                }


                // Rows in column 0 are labelled "<number>-<control type>"; the number before the
                // dash is 1-based and selects the bit to set or clear, and the text after it
                // selects the group of bytes in the restore table.
                int index = Convert.ToInt16(dgvShieldingRestoreSetting.Rows[e.RowIndex].Cells[0].Value.ToString().Split('-')[0]);
                // Split('-')[1] takes only the text between the first and second dash. A type text
                // that itself held a dash would match no entry in ControlTypeList, and the edit
                // would change nothing.
                string controlType = dgvShieldingRestoreSetting.Rows[e.RowIndex].Cells[0].Value.ToString().Split('-')[1];

                // First control type: bits are packed eight per byte starting at byte 1. Example:
                // index 10 gives byte (10-1)/8+1 = 2 and bit (10-1)%8 = 1.
                if (controlType == ControlTypeList[0])
                {
                    // Convert.ToBoolean treats a null cell as false, so an empty checkbox clears
                    // the bit.
                    if (Convert.ToBoolean(dgvShieldingRestoreSetting.Rows[e.RowIndex].Cells[2].Value))
                    {
                        // Every branch below tests the same logic ranges in the same order. A
                        // logic number outside 8-15, 18, 29 and 30 fails every test, so the tick
                        // stays in the grid but no table or flag changes.
                        if (iCurrentFixedLogic >= 8 && iCurrentFixedLogic <= 11)
                        {
                            // Example: label "3-..." with logic 9 reads byte (3-1)/8+1 = 1 of the
                            // day table, passes it to SetBit with position 2, and stores the
                            // returned byte back into byte 1.
                            oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtDay[(index - 1) / 8 + 1] = RENVETOSysPF.SetBit(oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtDay[(index - 1) / 8 + 1], (index - 1) % 8);
                            // Day edits set isSaveInfo5 and night edits set isSaveInfo6 on the
                            // same welcome-logic object, so the two tables are flagged separately
                            // even though one object holds both.
                            oHotelModule2nd.myWeclomeLogic.isSaveInfo5 = true;
                        }
                        else if (iCurrentFixedLogic >= 12 && iCurrentFixedLogic <= 15)
                        {
                            // The night table uses exactly the same byte and position as the day
                            // table, so logic 12 and logic 8 edit the same spot in two different
                            // arrays.
                            oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtNight[(index - 1) / 8 + 1] = RENVETOSysPF.SetBit(oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtNight[(index - 1) / 8 + 1], (index - 1) % 8);
                            oHotelModule2nd.myWeclomeLogic.isSaveInfo6 = true;
                        }
                        else if (iCurrentFixedLogic == 18)
                        {
                            // The unmanned object's restore table is flagged through its own
                            // isSaveInfo6, which is a different field from the welcome logic's
                            // isSaveInfo6.
                            oHotelModule2nd.myUnMannedCommonLogic.RestoreShieldTableWhenBackAgain[(index - 1) / 8 + 1] = RENVETOSysPF.SetBit(oHotelModule2nd.myUnMannedCommonLogic.RestoreShieldTableWhenBackAgain[(index - 1) / 8 + 1], (index - 1) % 8);
                            oHotelModule2nd.myUnMannedCommonLogic.isSaveInfo6 = true;
                        }
                        else if (iCurrentFixedLogic == 29 || iCurrentFixedLogic == 30)
                        {
                            // The master-switch table is named RestoreShieldTable and is flagged
                            // through isSaveInfo1, and logic 29 and 30 both write this one table.
                            oHotelModule2nd.myMasterSwitchCommonLogic.RestoreShieldTable[(index - 1) / 8 + 1] = RENVETOSysPF.SetBit(oHotelModule2nd.myMasterSwitchCommonLogic.RestoreShieldTable[(index - 1) / 8 + 1], (index - 1) % 8);
                            oHotelModule2nd.myMasterSwitchCommonLogic.isSaveInfo1 = true;
                        }
                    }
                    else
                    {
                        // The unticked path mirrors the ticked one, with ClearBit in place of
                        // SetBit and the same byte and position. Ticking and then unticking a row
                        // therefore touches the same single position.
                        if (iCurrentFixedLogic >= 8 && iCurrentFixedLogic <= 11)
                        {
                            oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtDay[(index - 1) / 8 + 1] = RENVETOSysPF.ClearBit(oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtDay[(index - 1) / 8 + 1], (index - 1) % 8);
                            oHotelModule2nd.myWeclomeLogic.isSaveInfo5 = true;
                        }
                        else if (iCurrentFixedLogic >= 12 && iCurrentFixedLogic <= 15)
                        {
                            oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtNight[(index - 1) / 8 + 1] = RENVETOSysPF.ClearBit(oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtNight[(index - 1) / 8 + 1], (index - 1) % 8);
                            oHotelModule2nd.myWeclomeLogic.isSaveInfo6 = true;
                        }
                        else if (iCurrentFixedLogic == 18)
                        {
                            oHotelModule2nd.myUnMannedCommonLogic.RestoreShieldTableWhenBackAgain[(index - 1) / 8 + 1] = RENVETOSysPF.ClearBit(oHotelModule2nd.myUnMannedCommonLogic.RestoreShieldTableWhenBackAgain[(index - 1) / 8 + 1], (index - 1) % 8);
                            oHotelModule2nd.myUnMannedCommonLogic.isSaveInfo6 = true;
                        }
                        else if (iCurrentFixedLogic == 29 || iCurrentFixedLogic == 30)
                        {
                            oHotelModule2nd.myMasterSwitchCommonLogic.RestoreShieldTable[(index - 1) / 8 + 1] = RENVETOSysPF.ClearBit(oHotelModule2nd.myMasterSwitchCommonLogic.RestoreShieldTable[(index - 1) / 8 + 1], (index - 1) % 8);
                            oHotelModule2nd.myMasterSwitchCommonLogic.isSaveInfo1 = true;
                        }
                    }
                }
                else if (controlType == ControlTypeList[1])
                {
                    // This type keeps all its bits in byte 0 and uses index - 1 directly as the
                    // position: index 1 gives position 0 and index 8 gives position 7. An index
                    // above 8 is passed to SetBit as is rather than moving on to the next byte.
                    if (Convert.ToBoolean(dgvShieldingRestoreSetting.Rows[e.RowIndex].Cells[2].Value))
                    {
                        if (iCurrentFixedLogic >= 8 && iCurrentFixedLogic <= 11)
                        {
                            oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtDay[0] = RENVETOSysPF.SetBit(oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtDay[0], index - 1);
                            oHotelModule2nd.myWeclomeLogic.isSaveInfo5 = true;
                        }
                        else if (iCurrentFixedLogic >= 12 && iCurrentFixedLogic <= 15)
                        {
                            // As for the first type, the night table takes the same byte 0 and
                            // position as the day table.
                            oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtNight[0] = RENVETOSysPF.SetBit(oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtNight[0], index - 1);
                            oHotelModule2nd.myWeclomeLogic.isSaveInfo6 = true;
                        }
                        else if (iCurrentFixedLogic == 18)
                        {
                            oHotelModule2nd.myUnMannedCommonLogic.RestoreShieldTableWhenBackAgain[0] = RENVETOSysPF.SetBit(oHotelModule2nd.myUnMannedCommonLogic.RestoreShieldTableWhenBackAgain[0], index - 1);
                            oHotelModule2nd.myUnMannedCommonLogic.isSaveInfo6 = true;
                        }
                        else if (iCurrentFixedLogic == 29 || iCurrentFixedLogic == 30)
                        {
                            // Logic 29 and 30 both end up in byte 0 of the single master-switch
                            // table.
                            oHotelModule2nd.myMasterSwitchCommonLogic.RestoreShieldTable[0] = RENVETOSysPF.SetBit(oHotelModule2nd.myMasterSwitchCommonLogic.RestoreShieldTable[0], index - 1);
                            oHotelModule2nd.myMasterSwitchCommonLogic.isSaveInfo1 = true;
                        }
                    }
                    else
                    {

                        // Clearing uses the same byte 0 and position index - 1 as setting.
                        if (iCurrentFixedLogic >= 8 && iCurrentFixedLogic <= 11)
                        {
                            oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtDay[0] = RENVETOSysPF.ClearBit(oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtDay[0], index - 1);
                            oHotelModule2nd.myWeclomeLogic.isSaveInfo5 = true;
                        }
                        else if (iCurrentFixedLogic >= 12 && iCurrentFixedLogic <= 15)
                        {
                            oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtNight[0] = RENVETOSysPF.ClearBit(oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtNight[0], index - 1);
                            oHotelModule2nd.myWeclomeLogic.isSaveInfo6 = true;
                        }
                        else if (iCurrentFixedLogic == 18)
                        {
                            oHotelModule2nd.myUnMannedCommonLogic.RestoreShieldTableWhenBackAgain[0] = RENVETOSysPF.ClearBit(oHotelModule2nd.myUnMannedCommonLogic.RestoreShieldTableWhenBackAgain[0], index - 1);
                            oHotelModule2nd.myUnMannedCommonLogic.isSaveInfo6 = true;
                        }
                        else if (iCurrentFixedLogic == 29 || iCurrentFixedLogic == 30)
                        {
                            oHotelModule2nd.myMasterSwitchCommonLogic.RestoreShieldTable[0] = RENVETOSysPF.ClearBit(oHotelModule2nd.myMasterSwitchCommonLogic.RestoreShieldTable[0], index - 1);
                            oHotelModule2nd.myMasterSwitchCommonLogic.isSaveInfo1 = true;
                        }
                    }
                }
                else if (controlType == ControlTypeList[2])
                {
                    // This type is held in byte 8 with position index - 1, so indexes 1 to 8 cover
                    // positions 0 to 7 of that one byte.
                    if (Convert.ToBoolean(dgvShieldingRestoreSetting.Rows[e.RowIndex].Cells[2].Value))
                    {
                        if (iCurrentFixedLogic >= 8 && iCurrentFixedLogic <= 11)
                        {
                            oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtDay[8] = RENVETOSysPF.SetBit(oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtDay[8], index - 1);
                            oHotelModule2nd.myWeclomeLogic.isSaveInfo5 = true;
                        }
                        else if (iCurrentFixedLogic >= 12 && iCurrentFixedLogic <= 15)
                        {
                            // The night table again takes the same byte 8 and position as the day
                            // table.
                            oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtNight[8] = RENVETOSysPF.SetBit(oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtNight[8], index - 1);
                            oHotelModule2nd.myWeclomeLogic.isSaveInfo6 = true;
                        }
                        else if (iCurrentFixedLogic == 18)
                        {
                            oHotelModule2nd.myUnMannedCommonLogic.RestoreShieldTableWhenBackAgain[8] = RENVETOSysPF.SetBit(oHotelModule2nd.myUnMannedCommonLogic.RestoreShieldTableWhenBackAgain[8], index - 1);
                            oHotelModule2nd.myUnMannedCommonLogic.isSaveInfo6 = true;
                        }
                        else if (iCurrentFixedLogic == 29 || iCurrentFixedLogic == 30)
                        {
                            // For logic 29 or 30, byte 8 of the master-switch table is changed and
                            // its isSaveInfo1 is raised.
                            oHotelModule2nd.myMasterSwitchCommonLogic.RestoreShieldTable[8] = RENVETOSysPF.SetBit(oHotelModule2nd.myMasterSwitchCommonLogic.RestoreShieldTable[8], index - 1);
                            oHotelModule2nd.myMasterSwitchCommonLogic.isSaveInfo1 = true;
                        }
                    }
                    else
                    {
                        if (iCurrentFixedLogic >= 8 && iCurrentFixedLogic <= 11)
                        {
                            oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtDay[8] = RENVETOSysPF.ClearBit(oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtDay[8], index - 1);
                            oHotelModule2nd.myWeclomeLogic.isSaveInfo5 = true;
                        }
                        else if (iCurrentFixedLogic >= 12 && iCurrentFixedLogic <= 15)
                        {
                            oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtNight[8] = RENVETOSysPF.ClearBit(oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtNight[8], index - 1);
                            oHotelModule2nd.myWeclomeLogic.isSaveInfo6 = true;
                        }
                        else if (iCurrentFixedLogic == 18)
                        {
                            oHotelModule2nd.myUnMannedCommonLogic.RestoreShieldTableWhenBackAgain[8] = RENVETOSysPF.ClearBit(oHotelModule2nd.myUnMannedCommonLogic.RestoreShieldTableWhenBackAgain[8], index - 1);
                            oHotelModule2nd.myUnMannedCommonLogic.isSaveInfo6 = true;
                        }
                        else if (iCurrentFixedLogic == 29 || iCurrentFixedLogic == 30)
                        {
                            oHotelModule2nd.myMasterSwitchCommonLogic.RestoreShieldTable[8] = RENVETOSysPF.ClearBit(oHotelModule2nd.myMasterSwitchCommonLogic.RestoreShieldTable[8], index - 1);
                            oHotelModule2nd.myMasterSwitchCommonLogic.isSaveInfo1 = true;
                        }
                    }
                }
                else if (controlType == ControlTypeList[3])
                {
                    // This type uses byte 7 the same way. Index 4, for example, sets or clears
                    // position 3 of byte 7.
                    if (Convert.ToBoolean(dgvShieldingRestoreSetting.Rows[e.RowIndex].Cells[2].Value))
                    {
                        if (iCurrentFixedLogic >= 8 && iCurrentFixedLogic <= 11)
                        {
                            // For logic 8-11 the change lands in byte 7 of the day table and
                            // raises isSaveInfo5.
                            oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtDay[7] = RENVETOSysPF.SetBit(oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtDay[7], index - 1);
                            oHotelModule2nd.myWeclomeLogic.isSaveInfo5 = true;
                        }
                        else if (iCurrentFixedLogic >= 12 && iCurrentFixedLogic <= 15)
                        {
                            oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtNight[7] = RENVETOSysPF.SetBit(oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtNight[7], index - 1);
                            oHotelModule2nd.myWeclomeLogic.isSaveInfo6 = true;
                        }
                        else if (iCurrentFixedLogic == 18)
                        {
                            oHotelModule2nd.myUnMannedCommonLogic.RestoreShieldTableWhenBackAgain[7] = RENVETOSysPF.SetBit(oHotelModule2nd.myUnMannedCommonLogic.RestoreShieldTableWhenBackAgain[7], index - 1);
                            oHotelModule2nd.myUnMannedCommonLogic.isSaveInfo6 = true;
                        }
                        else if (iCurrentFixedLogic == 29 || iCurrentFixedLogic == 30)
                        {
                            // The master-switch table takes the same byte 7 and position as the
                            // three other tables.
                            oHotelModule2nd.myMasterSwitchCommonLogic.RestoreShieldTable[7] = RENVETOSysPF.SetBit(oHotelModule2nd.myMasterSwitchCommonLogic.RestoreShieldTable[7], index - 1);
                            oHotelModule2nd.myMasterSwitchCommonLogic.isSaveInfo1 = true;
                        }
                    }
                    else
                    {
                        if (iCurrentFixedLogic >= 8 && iCurrentFixedLogic <= 11)
                        {
                            oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtDay[7] = RENVETOSysPF.ClearBit(oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtDay[7], index - 1);
                            oHotelModule2nd.myWeclomeLogic.isSaveInfo5 = true;
                        }
                        else if (iCurrentFixedLogic >= 12 && iCurrentFixedLogic <= 15)
                        {
                            oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtNight[7] = RENVETOSysPF.ClearBit(oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtNight[7], index - 1);
                            oHotelModule2nd.myWeclomeLogic.isSaveInfo6 = true;
                        }
                        else if (iCurrentFixedLogic == 18)
                        {
                            oHotelModule2nd.myUnMannedCommonLogic.RestoreShieldTableWhenBackAgain[7] = RENVETOSysPF.ClearBit(oHotelModule2nd.myUnMannedCommonLogic.RestoreShieldTableWhenBackAgain[7], index - 1);
                            oHotelModule2nd.myUnMannedCommonLogic.isSaveInfo6 = true;
                        }
                        else if (iCurrentFixedLogic == 29 || iCurrentFixedLogic == 30)
                        {
                            oHotelModule2nd.myMasterSwitchCommonLogic.RestoreShieldTable[7] = RENVETOSysPF.ClearBit(oHotelModule2nd.myMasterSwitchCommonLogic.RestoreShieldTable[7], index - 1);
                            oHotelModule2nd.myMasterSwitchCommonLogic.isSaveInfo1 = true;
                        }
                    }
                }
                else if (controlType == ControlTypeList[4])
                {
                    // This type packs eight per byte from byte 9 on. Example: index 1 gives byte 9
                    // position 0, index 9 gives byte (9-1)/8+9 = 10 position 0, and index 17 gives
                    // byte 11 position 0.
                    if (Convert.ToBoolean(dgvShieldingRestoreSetting.Rows[e.RowIndex].Cells[2].Value))
                    {
                        if (iCurrentFixedLogic >= 8 && iCurrentFixedLogic <= 11)
                        {
                            // All four tables get the same byte and position for a given type and
                            // index, so they share one layout. Only the chosen array and the flag
                            // differ between branches.
                            oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtDay[(index - 1) / 8 + 9] = RENVETOSysPF.SetBit(oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtDay[(index - 1) / 8 + 9], (index - 1) % 8);
                            oHotelModule2nd.myWeclomeLogic.isSaveInfo5 = true;
                        }
                        else if (iCurrentFixedLogic >= 12 && iCurrentFixedLogic <= 15)
                        {
                            // The night table follows the same packing, so index 12 gives byte 10
                            // position 3 here as well.
                            oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtNight[(index - 1) / 8 + 9] = RENVETOSysPF.SetBit(oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtNight[(index - 1) / 8 + 9], (index - 1) % 8);
                            oHotelModule2nd.myWeclomeLogic.isSaveInfo6 = true;
                        }
                        else if (iCurrentFixedLogic == 18)
                        {
                            oHotelModule2nd.myUnMannedCommonLogic.RestoreShieldTableWhenBackAgain[(index - 1) / 8 + 9] = RENVETOSysPF.SetBit(oHotelModule2nd.myUnMannedCommonLogic.RestoreShieldTableWhenBackAgain[(index - 1) / 8 + 9], (index - 1) % 8);
                            oHotelModule2nd.myUnMannedCommonLogic.isSaveInfo6 = true;
                        }
                        else if (iCurrentFixedLogic == 29 || iCurrentFixedLogic == 30)
                        {
                            // Logic 29 and 30 use the same packing from byte 9 of the
                            // master-switch table.
                            oHotelModule2nd.myMasterSwitchCommonLogic.RestoreShieldTable[(index - 1) / 8 + 9] = RENVETOSysPF.SetBit(oHotelModule2nd.myMasterSwitchCommonLogic.RestoreShieldTable[(index - 1) / 8 + 9], (index - 1) % 8);
                            oHotelModule2nd.myMasterSwitchCommonLogic.isSaveInfo1 = true;
                        }
                    }
                    else
                    {
                        if (iCurrentFixedLogic >= 8 && iCurrentFixedLogic <= 11)
                        {
                            oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtDay[(index - 1) / 8 + 9] = RENVETOSysPF.ClearBit(oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtDay[(index - 1) / 8 + 9], (index - 1) % 8);
                            oHotelModule2nd.myWeclomeLogic.isSaveInfo5 = true;
                        }
                        else if (iCurrentFixedLogic >= 12 && iCurrentFixedLogic <= 15)
                        {
                            oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtNight[(index - 1) / 8 + 9] = RENVETOSysPF.ClearBit(oHotelModule2nd.myWeclomeLogic.RestoreShieldTableWhenBackAgainAtNight[(index - 1) / 8 + 9], (index - 1) % 8);
                            oHotelModule2nd.myWeclomeLogic.isSaveInfo6 = true;
                        }
                        else if (iCurrentFixedLogic == 18)
                        {
                            // Clearing for logic 18 reaches the same unmanned table and flag as
                            // setting does.
                            oHotelModule2nd.myUnMannedCommonLogic.RestoreShieldTableWhenBackAgain[(index - 1) / 8 + 9] = RENVETOSysPF.ClearBit(oHotelModule2nd.myUnMannedCommonLogic.RestoreShieldTableWhenBackAgain[(index - 1) / 8 + 9], (index - 1) % 8);
                            oHotelModule2nd.myUnMannedCommonLogic.isSaveInfo6 = true;
                        }
                        else if (iCurrentFixedLogic == 29 || iCurrentFixedLogic == 30)
                        {
                            oHotelModule2nd.myMasterSwitchCommonLogic.RestoreShieldTable[(index - 1) / 8 + 9] = RENVETOSysPF.ClearBit(oHotelModule2nd.myMasterSwitchCommonLogic.RestoreShieldTable[(index - 1) / 8 + 9], (index - 1) % 8);
                            oHotelModule2nd.myMasterSwitchCommonLogic.isSaveInfo1 = true;
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Switching the selected scroll-button logic only moves the current index and redraws; it
        /// writes nothing to any logic.
        /// </summary>
        private void cbScrollButtonLogicID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Failures from the redraw are swallowed too. If DisplayCommonLogicInformation throws,
            // the index has already been updated.
            try
            {
                // While the form is filling the combo box, its index changes are ignored, so
                // loading does not move the stored index.
                if (isLoading) return;

                // With nothing selected, SelectedIndex is -1 and that value is stored as is. The
                // enable and remark handlers then use it to index the scroll-button list.
                iCurrentScollButtonLogicID = cbScrollButtonLogicID.SelectedIndex;
                // The redraw runs after the index is stored, so anything it reads from
                // iCurrentScollButtonLogicID sees the newly chosen logic.
                DisplayCommonLogicInformation();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Locks rows of the logic list according to the power mode, and always locks rows 31 and
        /// 32 completely. In rows 29 and 30 only columns 0, 3 and 5 can be edited.
        /// </summary>
        private void RgLogicList_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Each test below can only set e.Cancel to true and none resets it. Their order
            // therefore does not matter, and a cell is locked if any rule matches.
            try
            {
                // With power mode 1, rows 16 and 17 are read-only; with power mode 2, row 18 is.
                if (oHotelModule2nd.bObtainPower == 1)
                {
                    // Example: with power mode 1, every column of rows 16 and 17 is cancelled.
                    // With power mode 2 those rows stay editable and row 18 is locked instead. Any
                    // other power mode locks none of rows 16 to 18.
                    if (e.RowIndex == 16 || e.RowIndex == 17)
                    {
                        e.Cancel = true;
                    }
                }
                else if (oHotelModule2nd.bObtainPower == 2)
                {
                    if (e.RowIndex == 18)
                    {
                        e.Cancel = true;
                    }
                }

                if (e.RowIndex == 31 || e.RowIndex == 32)
                {
                    e.Cancel = true;
                }

                if (e.RowIndex == 29 || e.RowIndex == 30)
                {
                    // Example: row 29 column 3 opens for editing, while row 29 column 1 or 4 is
                    // cancelled.
                    if (e.ColumnIndex != 0 && e.ColumnIndex != 3 && e.ColumnIndex != 5) e.Cancel = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// A grey background marks a cell that must not be edited, so the colour itself serves as
        /// the lock. If those cells are painted another colour, this check no longer blocks their
        /// edits.
        /// </summary>
        private void dgvShieldingRestoreSetting_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // An exception in the lookup is swallowed and leaves e.Cancel false, so the edit goes
            // ahead.
            try
            {
                // Color equality compares the colour's stored identity, not only its channels. A
                // cell painted with Color.FromArgb(128, 128, 128) does not match Color.Gray and
                // stays editable; only cells given Color.Gray itself are locked.
                if (dgvShieldingRestoreSetting.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor == System.Drawing.Color.Gray)
                {
                    e.Cancel = true;
                }
            }
            catch
            {

            }
        }

        private void numTimeToEnterSecondarySleepMode_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Both references are tested so that nothing is written while the module or its
                // unmanned logic is absent. There is no isLoading check, so a value set while the
                // form is filling is also written and raises isSaveInfo2. Convert.ToByte rounds a
                // fractional value to the nearest whole number, with halves going to the even one,
                // so 2.5 is stored as 2.
                if (oHotelModule2nd == null) return;
                if (oHotelModule2nd.myUnMannedCommonLogic == null) return;

                // The numeric value must fit in a byte; a larger value throws and the change is
                // lost without any message.
                oHotelModule2nd.myUnMannedCommonLogic.Continuousdetectiontime = Convert.ToByte(numTimeToEnterSecondarySleepMode.Value);
                // isSaveInfo2 marks this time, while the restore-time handler below marks
                // isSaveInfo6 on the same object, so the two values are flagged separately.
                oHotelModule2nd.myUnMannedCommonLogic.isSaveInfo2 = true;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Writes the restore time straight into byte 35 of the unmanned restore table, the same
        /// array whose bits the restore grid handler edits.
        /// </summary>
        private void numTimeToShieldingRestore_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // As with the detection time, there is no isLoading check here, so filling the box
                // also writes byte 35 and raises the flag.
                if (oHotelModule2nd == null) return;
                if (oHotelModule2nd.myUnMannedCommonLogic == null) return;

                // Byte 35 of the unmanned restore table stores this time, not a device bit, so the
                // restore bits must never reach that byte. Convert.ToByte throws for values above
                // 255, and the empty catch then drops the edit silently.
                oHotelModule2nd.myUnMannedCommonLogic.RestoreShieldTableWhenBackAgain[35] = Convert.ToByte(numTimeToShieldingRestore.Value);
                // isSaveInfo6 is the same flag the restore grid sets for logic 18, so a time
                // change and a bit change both mark the one table block.
                oHotelModule2nd.myUnMannedCommonLogic.isSaveInfo6 = true;
            }
            catch
            {

            }
        }

        /// <summary>
        /// One checkbox serves two kinds of logic. Logic 19-23 writes to the selected scroll-button
        /// logic, while logic 31-32 writes to balcony light 0 or 1 (iCurrentFixedLogic - 31).
        /// </summary>
        private void chkbScrollButtonEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Any failure ends the handler with nothing further written, including an index
            // outside either list.
            try
            {
                if (oHotelModule2nd == null) return;

                // A logic number outside 19-23 and 31-32 leaves both lists untouched and sets no
                // flag.
                if (iCurrentFixedLogic >= 19 && iCurrentFixedLogic <= 23)
                {
                    // A null list ends the handler before the index test, so the checkbox state is
                    // not stored anywhere.
                    if (oHotelModule2nd.myScrollButtonCommonLogics == null) return;
                    // This check still lets through an index equal to Count; that case throws, and
                    // the empty catch swallows it.
                    if (iCurrentScollButtonLogicID <= oHotelModule2nd.myScrollButtonCommonLogics.Count)
                    {

                        // Convert.ToByte turns Checked into 1 and unchecked into 0, so enable only
                        // ever receives 1 or 0 from here.
                        oHotelModule2nd.myScrollButtonCommonLogics[iCurrentScollButtonLogicID].enable = Convert.ToByte(chkbScrollButtonEnable.Checked);
                        oHotelModule2nd.myScrollButtonCommonLogics[iCurrentScollButtonLogicID].isSaveInfo1 = true;
                    }
                }
                else if (iCurrentFixedLogic == 31 || iCurrentFixedLogic == 32)
                {
                    // With no balcony list the handler returns without writing, even for logic 31
                    // or 32.
                    if (oHotelModule2nd.myBalconyLightCommonLogics == null) return;

                    // The balcony list is indexed by position, so it must hold at least two
                    // entries for logic 32.
                    oHotelModule2nd.myBalconyLightCommonLogics[iCurrentFixedLogic - 31].enable = Convert.ToByte(chkbScrollButtonEnable.Checked);
                    // Logic 31 flags entry 0 and logic 32 flags entry 1, each through that entry's
                    // own isSaveInfo1.
                    oHotelModule2nd.myBalconyLightCommonLogics[iCurrentFixedLogic - 31].isSaveInfo1 = true;
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// The remark box uses the same routing as the enable checkbox, and the text is stored as
        /// typed on every keystroke.
        /// </summary>
        private void tbScrollButtonRemark_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // With no module the handler returns at once, whatever the current logic.
                if (oHotelModule2nd == null) return;
                if (iCurrentFixedLogic >= 19 && iCurrentFixedLogic <= 23)
                {
                    if (oHotelModule2nd.myScrollButtonCommonLogics == null) return;
                    if (iCurrentScollButtonLogicID <= oHotelModule2nd.myScrollButtonCommonLogics.Count)
                    {
                        // The whole box text replaces the remark on each change. Typing five
                        // characters therefore writes the field five times and sets the flag each
                        // time.
                        oHotelModule2nd.myScrollButtonCommonLogics[iCurrentScollButtonLogicID].remark = tbScrollButtonRemark.Text;
                        oHotelModule2nd.myScrollButtonCommonLogics[iCurrentScollButtonLogicID].isSaveInfo1 = true;
                    }
                }
                else if (iCurrentFixedLogic == 31 || iCurrentFixedLogic == 32)
                {
                    // A null balcony list stops the handler before either balcony entry is
                    // touched.
                    if (oHotelModule2nd.myBalconyLightCommonLogics == null) return;

                    oHotelModule2nd.myBalconyLightCommonLogics[iCurrentFixedLogic - 31].remark = tbScrollButtonRemark.Text;
                    // The flag is raised on the same balcony entry whose remark was just replaced.
                    oHotelModule2nd.myBalconyLightCommonLogics[iCurrentFixedLogic - 31].isSaveInfo1 = true;
                }


            }
            catch
            {

            }
        }

        private void numTime4_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (oHotelModule2nd == null) return;
                // This handler checks isLoading only after the null test, and unlike the
                // unmanned-time handlers it ignores changes made while loading.
                if (isLoading) return;

                // The door delay is saved under the obtain-power block rather than under a common
                // logic.
                oHotelModule2nd.bytOutDoorDelayTime = Convert.ToInt32(numTime4.Value);
                // Convert.ToInt32 above rounds a fractional value to the nearest whole number,
                // with halves going to the even one, before it is stored.
                oHotelModule2nd.isSaveObtainPower = true;
            }
            catch
            {

            }
        }

        #endregion Events

        /// <summary>
        /// The sleep start and end fields are each stored as a separate byte. Nothing here checks
        /// that the end comes after the start, so a period that crosses midnight, such as 22:00 to
        /// 06:00, is accepted as entered.
        /// </summary>
        private void numSleepStartHour_ValueChanged(object sender, EventArgs e)
        {
            // All four sleep-time handlers check isLoading first and have no try block. A value
            // Convert.ToByte cannot hold, such as one above 255, therefore throws out of the
            // handler.
            if (isLoading)
                return;
            if (oHotelModule2nd == null)
                return;
            if (oHotelModule2nd.mySleepModeCommonLogic == null) return;

            // Convert.ToByte rounds a fractional box value to the nearest whole number before it
            // is stored as the start hour.
            oHotelModule2nd.mySleepModeCommonLogic.startSleepHour = Convert.ToByte(numSleepStartHour.Value);
            // The four sleep times, the ignore checkboxes and the ignore combo boxes all share
            // isSaveInfo1 on the sleep-mode object, so any one of these edits marks that whole
            // block.
            oHotelModule2nd.mySleepModeCommonLogic.isSaveInfo1 = true;
        }

        private void numericUpDown7_ValueChanged(object sender, EventArgs e)
        {

        }

        private void numSleepStartMinute_ValueChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;
            if (oHotelModule2nd == null)
                return;
            if (oHotelModule2nd.mySleepModeCommonLogic == null) return;

            // The minute is stored apart from the hour, so the minute box can be changed without
            // rewriting startSleepHour.
            oHotelModule2nd.mySleepModeCommonLogic.startSleepMin = Convert.ToByte(numSleepStartMinute.Value);
            oHotelModule2nd.mySleepModeCommonLogic.isSaveInfo1 = true;
        }

        private void numSleepEndHour_ValueChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;
            if (oHotelModule2nd == null)
                return;
            if (oHotelModule2nd.mySleepModeCommonLogic == null) return;

            // The end hour goes to its own byte; nothing compares it with startSleepHour.
            oHotelModule2nd.mySleepModeCommonLogic.endSleepHour = Convert.ToByte(numSleepEndHour.Value);
            oHotelModule2nd.mySleepModeCommonLogic.isSaveInfo1 = true;
        }

        private void numSleepEndMinute_ValueChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;
            if (oHotelModule2nd == null)
                return;
            if (oHotelModule2nd.mySleepModeCommonLogic == null) return;

            // As with the other three times, this write raises the shared isSaveInfo1.
            oHotelModule2nd.mySleepModeCommonLogic.endSleepMin = Convert.ToByte(numSleepEndMinute.Value);
            oHotelModule2nd.mySleepModeCommonLogic.isSaveInfo1 = true;
        }

        /// <summary>
        /// Rewrites the enable flag of all twelve ignore slots from their checkboxes, whichever
        /// checkbox changed, so the handler can be shared by every box. The list must hold at least
        /// twelve entries, or the write fails part-way and leaves the earlier slots updated.
        /// </summary>
        private void chkbIgnore1_CheckedChanged(object sender, EventArgs e)
        {
            // All twelve writes sit in one try block. If a slot is missing part-way, the remaining
            // writes are skipped along with the flag at the end, so earlier slots change with no
            // flag set.
            try
            {

                // The ignore controls use isRead as their guard, not isLoading, so a fill that
                // sets only isLoading still writes into the model here.
                if (isRead)
                    return;
                if (oHotelModule2nd == null)
                    return;
                if (oHotelModule2nd.mySleepModeCommonLogic == null) return;

                // Slot k takes checkbox k+1, and Convert.ToByte stores 1 for checked and 0 for
                // unchecked. Example: ticking only boxes 1 and 3 leaves slots 0 and 2 at 1 and the
                // other ten at 0.
                oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[0].enable = Convert.ToByte(chkbIgnore1.Checked);
                oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[1].enable = Convert.ToByte(chkbIgnore2.Checked);
                oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[2].enable = Convert.ToByte(chkbIgnore3.Checked);
                oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[3].enable = Convert.ToByte(chkbIgnore4.Checked);
                oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[4].enable = Convert.ToByte(chkbIgnore5.Checked);
                oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[5].enable = Convert.ToByte(chkbIgnore6.Checked);
                oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[6].enable = Convert.ToByte(chkbIgnore7.Checked);
                oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[7].enable = Convert.ToByte(chkbIgnore8.Checked);
                oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[8].enable = Convert.ToByte(chkbIgnore9.Checked);
                oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[9].enable = Convert.ToByte(chkbIgnore10.Checked);
                oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[10].enable = Convert.ToByte(chkbIgnore11.Checked);
                oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[11].enable = Convert.ToByte(chkbIgnore12.Checked);

                oHotelModule2nd.mySleepModeCommonLogic.isSaveInfo1 = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each ignore combo box updates only its own slot: box N writes slot N-1.
        /// </summary>
        private void cbIgnore1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // These guards return before any parsing, so while isRead is set the combo text is not
            // read at all.
            if (isRead)
                return;
            if (oHotelModule2nd == null)
                return;
            if (oHotelModule2nd.mySleepModeCommonLogic == null) return;
            // Combo items read "<number>-<text>", and only the number before the dash is stored.
            // Text with no leading number throws, and because this handler has no try block, that
            // exception reaches the caller.
            oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[0].dryDryContactNo = Convert.ToByte(cbIgnore1.Text.Split('-')[0]);

            // The flag is set only after the parse succeeds, so a failed parse leaves both the
            // slot and the flag unchanged.
            oHotelModule2nd.mySleepModeCommonLogic.isSaveInfo1 = true;
        }
        /// <summary>
        /// Works like box 1 but for slot 1: an item reading "7-..." stores 7 in slot 1's
        /// dryDryContactNo.
        /// </summary>
        private void cbIgnore2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;
            if (oHotelModule2nd == null)
                return;
            if (oHotelModule2nd.mySleepModeCommonLogic == null) return;
            // The same isRead and null guards as box 1 run first, so loading never reaches this
            // parse.
            oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[1].dryDryContactNo = Convert.ToByte(cbIgnore2.Text.Split('-')[0]);
            oHotelModule2nd.mySleepModeCommonLogic.isSaveInfo1 = true;
        }
        /// <summary>
        /// Box 3 writes slot 2. A number above 255 before the dash makes Convert.ToByte throw,
        /// which leaves slot 2 and the flag unchanged.
        /// </summary>
        private void cbIgnore3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;
            if (oHotelModule2nd == null)
                return;
            if (oHotelModule2nd.mySleepModeCommonLogic == null) return;
            oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[2].dryDryContactNo = Convert.ToByte(cbIgnore3.Text.Split('-')[0]);
            oHotelModule2nd.mySleepModeCommonLogic.isSaveInfo1 = true;
        }

    }
}
