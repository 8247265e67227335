/*
 * Fills the sleep-mode logic page of the RCU form from the oHotelModule2nd model, and writes some
 * power-acquisition inputs back into that model. ShowIgnoreDryContact rebuilds the twelve
 * ignore-contact combos from the enabled MSKeys. It then loads sleep times, delays, the night-lamp
 * and sleep-button contacts and the energy-saving AC grid from mySleepModeCommonLogic, holding
 * isRead true while it does so. The radio and numeric handlers store their values on the model and
 * set isSaveObtainPower, but they do nothing while isLoading is true.
 * DisplaydgvShieldingRestoreSetting turns a packed bit mask into one checkbox row per enabled
 * output or switch, and shades rows for contacts used by the door sensor, card reader or PIR
 * sensors.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Management;
using System.Linq;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace ZalteRo
{
    public partial class frmHotelRCU2nd : Form
    {
        #region Logic mode 

        /// <summary>
        /// Loads the sleep logic page in this order: combo lists first, then values from the model
        /// when mySleepModeCommonLogic exists, then the two flags at the end.
        /// </summary>
        private void ShowIgnoreDryContact()
        {
            // All twelve lists are emptied first so that calling this again does not append
            // duplicate entries.
            cbIgnore1.Items.Clear();
            cbIgnore2.Items.Clear();
            cbIgnore3.Items.Clear();
            cbIgnore4.Items.Clear();
            cbIgnore5.Items.Clear();
            cbIgnore6.Items.Clear();
            cbIgnore7.Items.Clear();
            cbIgnore8.Items.Clear();
            cbIgnore9.Items.Clear();
            cbIgnore10.Items.Clear();
            cbIgnore11.Items.Clear();
            cbIgnore12.Items.Clear();

            #region 空调开关

            // The 208 MSKeys slots are scanned by zero-based index but labelled one-based. For
            // example, index 4 with bytEnable 1 becomes "5-<Remark>". Every ignore combo gets the
            // same list.
            for (int ac = 0; ac < 208; ac++)
            {
                if (oHotelModule2nd.MSKeys[ac].bytEnable == 1)
                {
                    cbIgnore1.Items.Add((ac + 1) + "-" + oHotelModule2nd.MSKeys[ac].Remark);
                    cbIgnore2.Items.Add((ac + 1) + "-" + oHotelModule2nd.MSKeys[ac].Remark);
                    cbIgnore3.Items.Add((ac + 1) + "-" + oHotelModule2nd.MSKeys[ac].Remark);
                    cbIgnore4.Items.Add((ac + 1) + "-" + oHotelModule2nd.MSKeys[ac].Remark);
                    cbIgnore5.Items.Add((ac + 1) + "-" + oHotelModule2nd.MSKeys[ac].Remark);
                    cbIgnore6.Items.Add((ac + 1) + "-" + oHotelModule2nd.MSKeys[ac].Remark);
                    cbIgnore7.Items.Add((ac + 1) + "-" + oHotelModule2nd.MSKeys[ac].Remark);
                    cbIgnore8.Items.Add((ac + 1) + "-" + oHotelModule2nd.MSKeys[ac].Remark);
                    cbIgnore9.Items.Add((ac + 1) + "-" + oHotelModule2nd.MSKeys[ac].Remark);
                    cbIgnore10.Items.Add((ac + 1) + "-" + oHotelModule2nd.MSKeys[ac].Remark);
                    cbIgnore11.Items.Add((ac + 1) + "-" + oHotelModule2nd.MSKeys[ac].Remark);
                    cbIgnore12.Items.Add((ac + 1) + "-" + oHotelModule2nd.MSKeys[ac].Remark);
                }
            }

            #endregion

            // When there is no sleep logic object, only the combo lists above are filled, but the
            // two flags at the end are still set.
            if (oHotelModule2nd.mySleepModeCommonLogic != null)
            {
                // isRead stays true while model values are pushed into the controls, and is
                // cleared at the end of the method.
                isRead = true;

                #region Sleep time
                //sleep 
                if (oHotelModule2nd.mySleepModeCommonLogic.startSleepHour >= 0 && oHotelModule2nd.mySleepModeCommonLogic.startSleepHour <= 23) numSleepStartHour.Value = oHotelModule2nd.mySleepModeCommonLogic.startSleepHour;
                // Hours outside 0..23 and minutes outside 0..59 are skipped, so the control keeps
                // its current value.
                if (oHotelModule2nd.mySleepModeCommonLogic.startSleepMin >= 0 && oHotelModule2nd.mySleepModeCommonLogic.startSleepMin <= 59) numSleepStartMinute.Value = oHotelModule2nd.mySleepModeCommonLogic.startSleepMin;

                if (oHotelModule2nd.mySleepModeCommonLogic.endSleepHour >= 0 && oHotelModule2nd.mySleepModeCommonLogic.endSleepHour <= 23) numSleepEndHour.Value = oHotelModule2nd.mySleepModeCommonLogic.endSleepHour;
                if (oHotelModule2nd.mySleepModeCommonLogic.endSleepMin >= 0 && oHotelModule2nd.mySleepModeCommonLogic.endSleepMin <= 59) numSleepEndMinute.Value = oHotelModule2nd.mySleepModeCommonLogic.endSleepMin;
                #endregion

                // sleep delay mode
                if (oHotelModule2nd.mySleepModeCommonLogic.DelayTimeForEcoMode >= 1) numDelayTimeForECOmode.Value = oHotelModule2nd.mySleepModeCommonLogic.DelayTimeForEcoMode;
                else
                {
                    // A delay below 1 is replaced in the model by 255 and flagged through
                    // isSaveInfo1. The numeric control is not updated in this branch.
                    oHotelModule2nd.mySleepModeCommonLogic.DelayTimeForEcoMode = 255;
                    oHotelModule2nd.mySleepModeCommonLogic.isSaveInfo1 = true;
                }

                // Delay deep sleep 
                if (oHotelModule2nd.mySleepModeCommonLogic.DelayTimeForDeepSleep >= 1) numDelayTimeForDeepSleep.Value = oHotelModule2nd.mySleepModeCommonLogic.DelayTimeForDeepSleep;
                else
                {
                    // Same rule as the ECO delay: a value below 1 becomes 255 in the model and
                    // isSaveInfo1 is set.
                    oHotelModule2nd.mySleepModeCommonLogic.DelayTimeForDeepSleep = 255;
                    oHotelModule2nd.mySleepModeCommonLogic.isSaveInfo1 = true;
                }

                // Only an enable value of exactly 1 checks the box; any other byte leaves it
                // unchecked.
                chkbSleepLogicEnable.Checked = (oHotelModule2nd.mySleepModeCommonLogic.enable == 1 ? true : false);

                // Ignore 
                chkbIgnore1.Checked = (oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[0].enable == 1 ? true : false); // 起效
                // Ignore slot 0 drives chkbIgnore1 and cbIgnore1. The contact number is one-based,
                // so 12 reads MSKeys[11] and shows "12-<Remark>", the same text as the list entry.
                // Numbers outside 1..208 leave the combo text unchanged.
                if (oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[0].dryDryContactNo >= 1 && oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[0].dryDryContactNo <= 208)
                {
                    string tempLogicContext = oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[0].dryDryContactNo + "-" + oHotelModule2nd.MSKeys[oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[0].dryDryContactNo - 1].Remark;
                    cbIgnore1.Text = tempLogicContext;
                }

                // Slots 1 to 11 repeat the slot-0 pattern, with slot n feeding the checkbox and
                // combo numbered n+1.
                chkbIgnore2.Checked = (oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[1].enable == 1 ? true : false); // 起效
                if (oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[1].dryDryContactNo >= 1 && oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[1].dryDryContactNo <= 208)
                {
                    string tempLogicContext = oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[1].dryDryContactNo + "-" + oHotelModule2nd.MSKeys[oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[1].dryDryContactNo - 1].Remark;
                    cbIgnore2.Text = tempLogicContext;
                }

                chkbIgnore3.Checked = (oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[2].enable == 1 ? true : false); // 起效
                if (oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[2].dryDryContactNo >= 1 && oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[2].dryDryContactNo <= 208)
                {
                    string tempLogicContext = oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[2].dryDryContactNo + "-" + oHotelModule2nd.MSKeys[oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[2].dryDryContactNo - 1].Remark;
                    cbIgnore3.Text = tempLogicContext;
                }

                chkbIgnore4.Checked = (oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[3].enable == 1 ? true : false); // 起效
                if (oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[3].dryDryContactNo >= 1 && oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[3].dryDryContactNo <= 208)
                {
                    string tempLogicContext = oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[3].dryDryContactNo + "-" + oHotelModule2nd.MSKeys[oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[3].dryDryContactNo - 1].Remark;
                    cbIgnore4.Text = tempLogicContext;
                }

                chkbIgnore5.Checked = (oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[4].enable == 1 ? true : false); // 起效
                if (oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[4].dryDryContactNo >= 1 && oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[4].dryDryContactNo <= 208)
                {
                    string tempLogicContext = oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[4].dryDryContactNo + "-" + oHotelModule2nd.MSKeys[oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[4].dryDryContactNo - 1].Remark;
                    cbIgnore5.Text = tempLogicContext;
                }

                chkbIgnore6.Checked = (oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[5].enable == 1 ? true : false); // 起效
                if (oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[5].dryDryContactNo >= 1 && oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[5].dryDryContactNo <= 208)
                {
                    string tempLogicContext = oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[5].dryDryContactNo + "-" + oHotelModule2nd.MSKeys[oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[5].dryDryContactNo - 1].Remark;
                    cbIgnore6.Text = tempLogicContext;
                }

                chkbIgnore7.Checked = (oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[6].enable == 1 ? true : false); // 起效
                if (oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[6].dryDryContactNo >= 1 && oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[6].dryDryContactNo <= 208)
                {
                    string tempLogicContext = oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[6].dryDryContactNo + "-" + oHotelModule2nd.MSKeys[oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[6].dryDryContactNo - 1].Remark;
                    cbIgnore7.Text = tempLogicContext;
                }

                chkbIgnore8.Checked = (oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[7].enable == 1 ? true : false); // 起效
                if (oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[7].dryDryContactNo >= 1 && oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[7].dryDryContactNo <= 208)
                {
                    string tempLogicContext = oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[7].dryDryContactNo + "-" + oHotelModule2nd.MSKeys[oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[7].dryDryContactNo - 1].Remark;
                    cbIgnore8.Text = tempLogicContext;
                }

                chkbIgnore9.Checked = (oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[8].enable == 1 ? true : false); // 起效
                if (oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[8].dryDryContactNo >= 1 && oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[8].dryDryContactNo <= 208)
                {
                    string tempLogicContext = oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[8].dryDryContactNo + "-" + oHotelModule2nd.MSKeys[oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[8].dryDryContactNo - 1].Remark;
                    cbIgnore9.Text = tempLogicContext;
                }

                chkbIgnore10.Checked = (oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[9].enable == 1 ? true : false); // 起效
                if (oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[9].dryDryContactNo >= 1 && oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[9].dryDryContactNo <= 208)
                {
                    string tempLogicContext = oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[9].dryDryContactNo + "-" + oHotelModule2nd.MSKeys[oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[9].dryDryContactNo - 1].Remark;
                    cbIgnore10.Text = tempLogicContext;
                }

                chkbIgnore11.Checked = (oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[10].enable == 1 ? true : false); // 起效
                if (oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[10].dryDryContactNo >= 1 && oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[10].dryDryContactNo <= 208)
                {
                    string tempLogicContext = oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[10].dryDryContactNo + "-" + oHotelModule2nd.MSKeys[oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[10].dryDryContactNo - 1].Remark;
                    cbIgnore11.Text = tempLogicContext;
                }

                chkbIgnore12.Checked = (oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[11].enable == 1 ? true : false); // 起效
                if (oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[11].dryDryContactNo >= 1 && oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[11].dryDryContactNo <= 208)
                {
                    string tempLogicContext = oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[11].dryDryContactNo + "-" + oHotelModule2nd.MSKeys[oHotelModule2nd.mySleepModeCommonLogic.igNoreDrycontacts[11].dryDryContactNo - 1].Remark;
                    cbIgnore12.Text = tempLogicContext;
                }

                // Both contact pickers are rebuilt from scratch below, because their contents
                // depend on which keys are already taken.
                cbNightLamp.Items.Clear();
                cbSleepButton.Items.Clear();

                // Runs before the two loops below, which read each key's isSelectedForRCULogicMode
                // flag.
                GetDryContactSelected();
                //夜灯干接点
                for (int i = 0; i < 208; i++)
                {
                    // An enabled key that is not yet taken is offered. A taken key is offered only
                    // when it is the current night-lamp contact, so the saved choice can still be
                    // found in the list. That else branch does not test bytEnable.
                    if (oHotelModule2nd.MSKeys[i].bytEnable == 1 && oHotelModule2nd.MSKeys[i].isSelectedForRCULogicMode == false)
                    {
                        cbNightLamp.Items.Add((i + 1) + "-" + oHotelModule2nd.MSKeys[i].Remark);
                    }
                    else
                    {
                        if(oHotelModule2nd.MSKeys[i].isSelectedForRCULogicMode)
                        {
                            if(oHotelModule2nd.mySleepModeCommonLogic.nightreadinglightDrycontact == i + 1)
                            {
                                cbNightLamp.Items.Add((i + 1) + "-" + oHotelModule2nd.MSKeys[i].Remark);
                            }
                        }
                    }
                }
                // The text is set whenever the stored number is in 1..208, even if no matching
                // entry was added to the list.
                if (oHotelModule2nd.mySleepModeCommonLogic.nightreadinglightDrycontact >= 1 && oHotelModule2nd.mySleepModeCommonLogic.nightreadinglightDrycontact <= 208)
                {
                    string tempLogicContext = oHotelModule2nd.mySleepModeCommonLogic.nightreadinglightDrycontact + "-" + oHotelModule2nd.MSKeys[oHotelModule2nd.mySleepModeCommonLogic.nightreadinglightDrycontact - 1].Remark;
                    cbNightLamp.Text = tempLogicContext;
                }

                //睡眠干接点
                for (int i = 0; i < 208; i++) 
                {
                    // Same filtering as the night-lamp list, except that the one exception is the
                    // contact stored as sleepmodebuttonDrycontact.
                    if (oHotelModule2nd.MSKeys[i].bytEnable == 1 && oHotelModule2nd.MSKeys[i].isSelectedForRCULogicMode == false)
                    {
                        cbSleepButton.Items.Add((i + 1) + "-" + oHotelModule2nd.MSKeys[i].Remark);
                    }
                    else
                    {
                        if (oHotelModule2nd.MSKeys[i].isSelectedForRCULogicMode)
                        {
                            if (oHotelModule2nd.mySleepModeCommonLogic.sleepmodebuttonDrycontact == i + 1)
                            {
                                cbSleepButton.Items.Add((i + 1) + "-" + oHotelModule2nd.MSKeys[i].Remark);
                            }
                        }
                    }
                }
                // A stored number of 0 or above 208 leaves the sleep-button text unchanged.
                if (oHotelModule2nd.mySleepModeCommonLogic.sleepmodebuttonDrycontact >= 1 && oHotelModule2nd.mySleepModeCommonLogic.sleepmodebuttonDrycontact <= 208)
                {
                    string tempLogicContext = oHotelModule2nd.mySleepModeCommonLogic.sleepmodebuttonDrycontact + "-" + oHotelModule2nd.MSKeys[oHotelModule2nd.mySleepModeCommonLogic.sleepmodebuttonDrycontact - 1].Remark;
                    cbSleepButton.Text = tempLogicContext;
                }

                // The AC grid is cleared even when the scene list or Acs is null, which then
                // leaves it empty.
                dgvSleepACList.Rows.Clear();
                if (oHotelModule2nd.mySleepModeCommonLogic.myEnergySavingOutputScene != null && oHotelModule2nd.Acs != null)
                {
                    for (int i = 0; i < oHotelModule2nd.mySleepModeCommonLogic.myEnergySavingOutputScene.Count; i++)
                    {
                        // The default label is read from INI section "APPControlDeviceType", key
                        // "20000", with an empty fallback. It is used for any scene whose acno is
                        // outside 1..8.
                        string tempLogicContextAC = (CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
                        // acno is one-based over eight ACs. For example, acno 3 reads Acs[2] and
                        // shows "3-<Remark>".
                        if (oHotelModule2nd.mySleepModeCommonLogic.myEnergySavingOutputScene[i].acno > 0 && oHotelModule2nd.mySleepModeCommonLogic.myEnergySavingOutputScene[i].acno <= 8) tempLogicContextAC = oHotelModule2nd.mySleepModeCommonLogic.myEnergySavingOutputScene[i].acno + "-" + oHotelModule2nd.Acs[oHotelModule2nd.mySleepModeCommonLogic.myEnergySavingOutputScene[i].acno - 1].Remark;
                        else
                        {
                            tempLogicContextAC = (CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
                        }

                        // The column order is the one-based row number, the enable flag (true only
                        // for 1), the AC label, the value reduced while saving energy, and the
                        // value added while saving energy.
                        object[] values = new object[]{ 
                        i+1,
                        oHotelModule2nd.mySleepModeCommonLogic.myEnergySavingOutputScene[i].enable == 1,
                        tempLogicContextAC,
                        oHotelModule2nd.mySleepModeCommonLogic.myEnergySavingOutputScene[i].ReducedValueWhenSavingEnergy,
                        oHotelModule2nd.mySleepModeCommonLogic.myEnergySavingOutputScene[i].AddValueWhenSavingEnergy
                         };

                        dgvSleepACList.Rows.Add(values);
                    }
                }
            }
                
            // Both flags are set on every call, whether or not a sleep logic object was present.
            isNeedShowSleepIgnoreDryContact = true;
            isRead = false;
                
        }

        /// <summary>
        /// Maps the power-acquisition radios onto bObtainPower. Via card stores 1 and hides the
        /// four time inputs; no card needed stores 2 and shows them. Any exception is swallowed.
        /// </summary>
        private void rbViaCard_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.oHotelModule2nd == null) return;

                // While isLoading is true, the control is being set from the model, so nothing is
                // written back.
                if (isLoading) return;

                if (rbViaCard.Checked)
                {
                    oHotelModule2nd.bObtainPower = 1;
                    // The chained assignment gives the same Visible value to all four labels and
                    // all four numeric inputs.
                    lbTime1.Visible = lbTime2.Visible = lbTime3.Visible = lbTime4.Visible = numTime1.Visible = numTime2.Visible = numTime3.Visible = numTime4.Visible = false;
                }
                else if (rbNoCardNeeded.Checked)
                {
                    oHotelModule2nd.bObtainPower = 2;
                    lbTime1.Visible = lbTime2.Visible = lbTime3.Visible = lbTime4.Visible = numTime1.Visible = numTime2.Visible = numTime3.Visible = numTime4.Visible = true;
                }

                // This flag is set even when neither radio is checked and bObtainPower was left as
                // it was.
                oHotelModule2nd.isSaveObtainPower = true;
            }
            catch { }
        }



        /// <summary>
        /// Copies the first time input into bytNoCardDetectionDelayTime and marks the power
        /// settings for saving.
        /// </summary>
        private void numTime1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.oHotelModule2nd == null) return;

                if (isLoading) return;

                // Convert.ToInt32 on the decimal Value rounds to the nearest integer, sending ties
                // to even.
                oHotelModule2nd.bytNoCardDetectionDelayTime = Convert.ToInt32(numTime1.Value);

                oHotelModule2nd.isSaveObtainPower = true;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Copies the second time input into bytContinuousUnattendedDetectionTime, with the same
        /// null and isLoading guards.
        /// </summary>
        private void numTime2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.oHotelModule2nd == null) return;

                if (isLoading) return;

                oHotelModule2nd.bytContinuousUnattendedDetectionTime = Convert.ToInt32(numTime2.Value);

                oHotelModule2nd.isSaveObtainPower = true;
            }
            catch { }
        }

        /// <summary>
        /// Copies the third time input into bytContinuousDetectionTime, with the same null and
        /// isLoading guards.
        /// </summary>
        private void numTime3_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.oHotelModule2nd == null) return;

                if (isLoading) return;

                oHotelModule2nd.bytContinuousDetectionTime = Convert.ToInt32(numTime3.Value);

                oHotelModule2nd.isSaveObtainPower = true;
            }
            catch { }
        }

        /// <summary>
        ///  Generate restoration shielding configuration
        /// </summary>
        /// <param name="tempShielidngRestoreSetting"> 屏蔽恢复掩码 </param>
        private void DisplaydgvShieldingRestoreSetting(byte[] tempShielidngRestoreSetting)
        {
            // Rows are rebuilt from the mask on every call, and isLoading is held true until the
            // method ends.
            dgvShieldingRestoreSetting.Rows.Clear();
            isLoading = true;

            // Assigned only in the branch that lists switch keys.
            int dimmerDRMaxCount;

            // 空调的屏蔽恢复
            for (int i = 0; i < 8; i++)
            {
                // The description is left empty when the AC entry or its Remark is null.
                string tempDescription = "";
                if (oHotelModule2nd.Acs[i] != null && oHotelModule2nd.Acs[i].Remark != null) tempDescription = oHotelModule2nd.Acs[i].Remark;
                // AC i is labelled with ControlTypeList[1] and reads bit i of mask byte 0. For
                // example, AC 3 reads bit 2.
                object[] values = new object[]{
                    string.Format("{0}-{1}", i + 1, ControlTypeList[1]),
                    tempDescription,
                    RENVETOSysPF.GetBit(tempShielidngRestoreSetting[0], i)==1,
                };
                // Disabled ACs produce no row, so row order skips them.
                if (oHotelModule2nd.Acs[i].Enable) dgvShieldingRestoreSetting.Rows.Add(values);
            }

            //调光与继电器
            for (int i = 0; i < 48; i++)
            {
                // Dimmers and relays use ControlTypeList[0] as their type label.
                string tempDescription = "";
                if (oHotelModule2nd.DimmersAndRelays[i] != null && oHotelModule2nd.DimmersAndRelays[i].Remark != null) tempDescription = oHotelModule2nd.DimmersAndRelays[i].Remark;
                byte tempEnable = 0;

                // The 48 dimmer and relay channels pack eight per byte into bytes 1..6. For
                // example, i = 19 reads byte 1 + 19/8 = 3, bit 19 % 8 = 3, with the label
                // "20-...".
                tempEnable = tempShielidngRestoreSetting[(1 + i / 8)];
                object[] values = new object[]{
                    string.Format("{0}-{1}", i + 1, ControlTypeList[0]),
                    tempDescription,
                    RENVETOSysPF.GetBit(tempEnable, i%8)==1,
                };
                if (oHotelModule2nd.DimmersAndRelays[i].Enable) dgvShieldingRestoreSetting.Rows.Add(values);
            }

            //风机
            for (int i = 0; i < 4; i++)
            {
                string tempDescription = "";
                if (oHotelModule2nd.Fans[i] != null && oHotelModule2nd.Fans[i].Remark != null) tempDescription = oHotelModule2nd.Fans[i].Remark;
                // The four fans take bits 0..3 of byte 7 and are labelled with ControlTypeList[3].
                object[] values = new object[]{
                    string.Format("{0}-{1}", i + 1, ControlTypeList[3]),
                    tempDescription,
                    RENVETOSysPF.GetBit(tempShielidngRestoreSetting[7], i)==1,
                };
                if (oHotelModule2nd.Fans[i].Enable) dgvShieldingRestoreSetting.Rows.Add(values);
            }

            //窗帘
            for (int i = 0; i < 8; i++)
            {
                string tempDescription = "";
                if (oHotelModule2nd.Curtains[i] != null && oHotelModule2nd.Curtains[i].Remark != null) tempDescription = oHotelModule2nd.Curtains[i].Remark;
                // The eight curtains take bits 0..7 of byte 8 and are labelled with
                // ControlTypeList[2].
                object[] values = new object[]{
                    string.Format("{0}-{1}", i + 1, ControlTypeList[2]),
                    tempDescription,
                    RENVETOSysPF.GetBit(tempShielidngRestoreSetting[8], i)==1,
                };
                if (oHotelModule2nd.Curtains[i].Enable) dgvShieldingRestoreSetting.Rows.Add(values);
            }

            //Judge model
            if (_2ndRCUDeviceTpyeList.RENVETO2nd51ChnHotelHostDeviceTypeLists.Contains(mywdDeviceType)) { }
            else
            {
                // Device types in RENVETO2nd51ChnHotelHostDeviceTypeLists get no switch rows;
                // every other type lists up to 208 keys.
                dimmerDRMaxCount = 208;

                // 开关屏蔽恢复设置
                for (int i = 0; i < dimmerDRMaxCount; i++)
                {
                    byte tempEnable = 0;
                    // Switch keys start at byte 9, so the 208 keys use bytes 9..34 and the mask
                    // must hold at least 35 bytes. For example, key 100 (i = 99) reads byte 21,
                    // bit 3.
                    tempEnable = tempShielidngRestoreSetting[(9 + i / 8)];
                    string tempDescription = "";
                    if (oHotelModule2nd.MSKeys[i] != null && oHotelModule2nd.MSKeys[i].Remark != null) tempDescription = oHotelModule2nd.MSKeys[i].Remark;
                    object[] values = new object[]{
                        string.Format("{0}-{1}", i + 1, ControlTypeList[4]),
                        tempDescription,
                        RENVETOSysPF.GetBit(tempEnable, i%8) == 1,
                    };
                    // Only keys with bytEnable 1 get a row.
                    if (oHotelModule2nd.MSKeys[i].bytEnable == 1) dgvShieldingRestoreSetting.Rows.Add(values);
                    
                }
                // Every row's first cell is compared with "number-<ControlTypeList[4]>" for each
                // contact used by the door sensor, card reader and PIR sensors. A matching row has
                // all its cells shaded gray; only the back colour changes.
                for (int i = 0; i < dgvShieldingRestoreSetting.Rows.Count; i++)
                {
                    // The door sensor's contact is shaded only while the sensor is enabled.
                    if (oHotelModule2nd.Doorsensor.Enable)
                    {
                        if (dgvShieldingRestoreSetting.Rows[i].Cells[0].Value.ToString() == string.Format("{0}-{1}", oHotelModule2nd.Doorsensor.DrycontactNo, ControlTypeList[4]))
                        {
                            for (int j = 0; j < dgvShieldingRestoreSetting.ColumnCount; j++)
                            {
                                dgvShieldingRestoreSetting.Rows[i].Cells[j].Style.BackColor = System.Drawing.Color.Gray;
                            }
                        }
                    }
                    // The card reader's contact is shaded only when it is enabled and its small
                    // type is CardReader.
                    if (oHotelModule2nd.CardReader.Enable && oHotelModule2nd.CardReader.iDeviceSmallType == (int)RS485HotelDeviceSmallType.CardReader)
                    {

                        if (dgvShieldingRestoreSetting.Rows[i].Cells[0].Value.ToString() == string.Format("{0}-{1}", oHotelModule2nd.CardReader.iCardReader.DrycontactNo, ControlTypeList[4]))
                        {
                            for (int j = 0; j < dgvShieldingRestoreSetting.ColumnCount; j++)
                            {
                                dgvShieldingRestoreSetting.Rows[i].Cells[j].Style.BackColor = System.Drawing.Color.Gray;
                            }
                        }
                    }
                    // Each enabled PIR sensor whose small type is PIRSensor shades its own
                    // contact's row, so several rows can be grayed.
                    for (int idx = 0; idx < oHotelModule2nd.PIRSensors.Count; idx++)
                    {
                        if (oHotelModule2nd.PIRSensors[idx].Enable && oHotelModule2nd.PIRSensors[idx].iDeviceSmallType == (int)RS485HotelDeviceSmallType.PIRSensor)
                        {
                            if (dgvShieldingRestoreSetting.Rows[i].Cells[0].Value.ToString() == string.Format("{0}-{1}", oHotelModule2nd.PIRSensors[idx].iPIRSensor.DrycontactNo, ControlTypeList[4]))
                            {
                                for (int j = 0; j < dgvShieldingRestoreSetting.ColumnCount; j++)
                                {
                                    dgvShieldingRestoreSetting.Rows[i].Cells[j].Style.BackColor = System.Drawing.Color.Gray;
                                }
                            }
                        }
                    }
                }

            }

            // Cleared only once every row has been added and shaded.
            isLoading = false;
        }
        #endregion

    }
}
