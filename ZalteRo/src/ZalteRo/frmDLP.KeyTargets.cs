/*
 * Shows the control targets stored on the key selected in dgvKey. They come either from the
 * targets already held on the panel's RENVETOButton or from a read request sent to the device. A
 * cell click picks the button by page offset plus row, shows only the sub-option radios that fit
 * its mode and sets maxcount, the size of the first target-ID range. The radio handlers then
 * filter the same button's targets again for the chosen range. When a wanted range has nothing
 * cached, BackGroundReadTargets resets shared CsConst state, starts a worker that moves frames
 * from CsConst.TargetsBuf into dgvTarget, queues one request and shows FrmDownloadShow modally;
 * the isRead flag keeps the radio handlers quiet while the click handler sets radios itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmDLP : Form
    {
        #region Method

        /// <summary>
        /// Shows the targets of the clicked key. The button index is (CurrentSelLightPage - 1) * md
        /// + row, where md is the per-page key count for this device type; for example page 2, md
        /// 4, row 1 gives PanelKey[5]. Only a click in column 0 on a key with no cached targets
        /// reads from the device; any other click only displays cached targets.
        /// </summary>
        public void dgvKey_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // While set, the CheckedChanged handlers return at once, so the radios this method
                // checks below cause no reload. It is cleared after the catch, so an exception
                // cannot leave it set.
                isRead = true;
                dgvTarget.Rows.Clear();
                int md = DeviceTypeList.GetMaxValueFromPublicModeGroup(mywdDevicerType);

                // A header click has RowIndex -1, so these indexers throw, and the catch ends the
                // method with an empty target grid.
                lbCurSelkeyValue.Text = dgvKey[0, e.RowIndex].Value.ToString();
                lbCurModeValue.Text = dgvKey[2, e.RowIndex].Value.ToString();

                // All option controls are hidden first and the mode branch below shows only the
                // group that applies. Later branches and the handlers test these Visible flags to
                // tell which group is active.
                rbLongPress.Visible = false;
                rbSwitch.Visible = false;
                rbDouble.Visible = false;
                btnClock.Visible = false;
                rbOff.Visible = false;
                rbOn.Visible = false;

                rbL1.Visible = false;
                rbL2.Visible = false;
                rbR1.Visible = false;
                rbR2.Visible = false;

                rbShort.Visible = false;
                rbLong.Visible = false;

                rbCombinationON.Visible = false;
                rbCombinationOFF.Visible = false;


                // Must use the same page formula as BackGroundReadTargets and the radio handlers,
                // or the grid and the device request would refer to different keys.
                RENVETOButton button = oPanel.PanelKey[((CurrentSelLightPage - 1) * md) + e.RowIndex];
                // maxcount is the size of the first ID range: 1 for single-target modes, 99 for
                // dimmer, curtain and timer, 49 where a second half with IDs 50–98 exists, and 24
                // for the four-quarter modes. A mode that matches no branch keeps the maxcount
                // left by the previous click.
                if (button.Mode == (int)RENVETO_MODE.MODE_UNABLE || button.Mode == (int)RENVETO_MODE.MODE_PROGRAMMABLE ||
                    button.Mode == (int)RENVETO_MODE.MODE_PAIR_DIMMER_CONTROL || button.Mode == (int)RENVETO_MODE.MODE_PAIR_CURTAIN_CONTROL ||
                    button.Mode == (int)RENVETO_MODE.MODE_MDDEL_SPECILA || button.Mode == (int)RENVETO_MODE.MODE_TEMP ||
                    button.Mode == (int)RENVETO_MODE.MODE_RGB_CONTROL)
                {
                    //Single
                    maxcount = 1;
                }
                else if (button.Mode == (int)RENVETO_MODE.MODE_DIMMER || button.Mode == (int)RENVETO_MODE.MODE_CURTAIN ||
                         button.Mode == (int)RENVETO_MODE.MODE_LIVOLO_CURTAIN)
                {
                    //Dimmer , Curtain , Livolo Curtain 
                    maxcount = 99;
                }
                else if (button.Mode == (int)RENVETO_MODE.MODE_DOUBLE)
                {
                    //Double Control
                    if (!rbOn.Checked && !rbOff.Checked)
                        rbOn.Checked = true;
                    rbOff.Visible = true;
                    rbOn.Visible = true;
                    // 49 per half: On covers IDs 1–49 and Off covers IDs 50–98, as filtered below
                    // and requested in BackGroundReadTargets.
                    maxcount = 49;
                }
                else if (button.Mode == (int)RENVETO_MODE.MODE_SWITCH_SINGLE)
                {
                    //Switch Single
                    if (!rbSwitch.Checked && !rbDouble.Checked)
                        rbSwitch.Checked = true;
                    rbSwitch.Visible = true;
                    rbDouble.Visible = true;
                    // The radio state carries over from earlier clicks, so a checked Double gives
                    // 49 targets and Switch gives only 1.
                    if (rbSwitch.Checked)
                        maxcount = 1;
                    else if (rbDouble.Checked)
                        maxcount = 49;
                }
                else if (button.Mode == (int)RENVETO_MODE.MODE_SWITCH_DOUBLE)
                {
                    //Switch Double
                    if (!rbSwitch.Checked && !rbDouble.Checked)
                        rbSwitch.Checked = true;
                    rbSwitch.Visible = true;
                    rbDouble.Visible = true;
                    maxcount = 49;
                }
                else if (button.Mode == (int)RENVETO_MODE.MODE_TIMER)
                {
                    //Timer Control
                    btnClock.Visible = true;
                    maxcount = 99;
                }
                else if (button.Mode == (int)RENVETO_MODE.MODE_LIGHTING_SCENE)
                {
                    //Lighting Scene
                    if (!rbShort.Checked && !rbLong.Checked)
                        rbShort.Checked = true;
                    rbShort.Visible = true;
                    rbLong.Visible = true;
                    maxcount = 49;
                }
                else if (button.Mode == (int)RENVETO_MODE.MODE_HVAC_CAR)
                {
                    //HVAC CAR
                    if (!rbShort.Checked && !rbLongPress.Checked)
                        rbShort.Checked = true;
                    rbShort.Visible = true;
                    rbLongPress.Visible = true;
                    maxcount = 49;
                }
                else if (button.Mode == (int)RENVETO_MODE.MODE_SWITCH_DOUBLE_SENCE || button.Mode == (int)RENVETO_MODE.MODE_TIMER_SCENE)
                {
                    //Switch Double Sence , Timer Scene
                    if (!rbL1.Checked && !rbL2.Checked && !rbR1.Checked && !rbR2.Checked)
                        rbR1.Checked = true;
                    rbL1.Visible = true;
                    rbL2.Visible = true;
                    rbR1.Visible = true;
                    rbR2.Visible = true;
                    // Four quarters of 24 IDs each: R1 is 1–24, L1 is 25–48, R2 is 49–72 and L2 is
                    // 73–96, matching both the filters below and the request bounds.
                    maxcount = 24;
                }
                else if (button.Mode == (int)RENVETO_MODE.MODE_COMBINATION_SIMULATION)
                {
                    //Combination Simulation
                    if (!rbCombinationON.Checked && !rbCombinationOFF.Checked)
                        rbCombinationON.Checked = true;
                    rbCombinationON.Visible = true;
                    rbCombinationOFF.Visible = true;
                    maxcount = 49;
                }

                // A device read happens only when column 0 was clicked and nothing is cached;
                // otherwise cached targets are filtered for the active option.
                if (e.ColumnIndex == 0 && (button.KeyTargets == null || button.KeyTargets.Count == 0))
                {
                    BackGroundReadTargets();
                }
                else
                {
                    // These are the second-half options: Double, Off, Long, LongPress and
                    // CombinationOFF. Each test also needs both radios of its group visible, so a
                    // checked radio still hidden from an earlier key does not count.
                    if (((rbSwitch.Visible && rbDouble.Visible && rbDouble.Checked) ||
                        (rbOn.Visible && rbOff.Visible && rbOff.Checked) ||
                        (rbShort.Visible && rbLong.Visible && rbLong.Checked) ||
                        (rbShort.Visible && rbLongPress.Visible && rbLongPress.Checked) ||
                        (rbCombinationON.Visible && rbCombinationOFF.Visible && rbCombinationOFF.Checked)
                       ))
                    {
                        // Only IDs above 49 are shown. Second-half and later-quarter calls pass
                        // true with the range's lower bound, while first-range calls pass false
                        // and 0. With no match the grid stays cleared.
                        if (button.KeyTargets.Where(P => P.ID > 49).Count()
                            > (int)COMMON.NUMBER_ZERO)
                        {
                            List<UVCMD.ControlTargets> targets = button.KeyTargets.Where(P => P.ID > 49)
                                   .OrderBy(P => P.ID).ToList();

                            RENVETOSysPF.ShowTargetInfo(targets, false, true, maxcount, dgvTarget, mywdDevicerType);
                        }
                    }
                    else if ((rbR1.Visible && rbL1.Visible && rbR2.Visible && rbL2.Visible && rbR1.Checked))
                    {
                        // R1 quarter: IDs 1 to 24, shown with false and 0 like the other first
                        // ranges.
                        if (button.KeyTargets.Where(P => P.ID >= 1 && P.ID <= 24).Count()
                            > (int)COMMON.NUMBER_ZERO)
                        {
                            List<UVCMD.ControlTargets> targets = button.KeyTargets.Where(P => P.ID >= 1 && P.ID <= 24)
                                   .OrderBy(P => P.ID).ToList();
                            RENVETOSysPF.ShowTargetInfo(targets, false, false, 0, dgvTarget, mywdDevicerType);
                        }
                    }
                    else if ((rbR1.Visible && rbL1.Visible && rbR2.Visible && rbL2.Visible && rbL1.Checked))
                    {
                        // L1 quarter: IDs 25 to 48, with 24 as the lower bound passed on.
                        if (button.KeyTargets.Where(P => P.ID > 24 && P.ID <= 48).Count()
                            > (int)COMMON.NUMBER_ZERO)
                        {
                            List<UVCMD.ControlTargets> targets = button.KeyTargets.Where(P => P.ID > 24 && P.ID <= 48)
                                   .OrderBy(P => P.ID).ToList();
                            RENVETOSysPF.ShowTargetInfo(targets, false, true, 24, dgvTarget, mywdDevicerType);
                        }
                    }
                    else if ((rbR1.Visible && rbL1.Visible && rbR2.Visible && rbL2.Visible && rbR2.Checked))
                    {
                        // R2 quarter: IDs 49 to 72, with bound 48.
                        if (button.KeyTargets.Where(P => P.ID > 48 && P.ID <= 72).Count()
                            > (int)COMMON.NUMBER_ZERO)
                        {
                            List<UVCMD.ControlTargets> targets = button.KeyTargets.Where(P => P.ID > 48 && P.ID <= 72)
                                   .OrderBy(P => P.ID).ToList();
                            RENVETOSysPF.ShowTargetInfo(targets, false, true, 48, dgvTarget, mywdDevicerType);
                        }
                    }
                    else if ((rbR1.Visible && rbL1.Visible && rbR2.Visible && rbL2.Visible && rbL2.Checked))
                    {
                        // L2 quarter: IDs 73 to 96, with bound 72.
                        if (button.KeyTargets.Where(P => P.ID > 72 && P.ID <= 96).Count()
                            > (int)COMMON.NUMBER_ZERO)
                        {
                            List<UVCMD.ControlTargets> targets = button.KeyTargets.Where(P => P.ID > 72 && P.ID <= 96)
                                   .OrderBy(P => P.ID).ToList();
                            RENVETOSysPF.ShowTargetInfo(targets, false, true, 72, dgvTarget, mywdDevicerType);
                        }
                    }
                    else
                    {
                        // Fallback for single-range modes and first halves: every cached ID up to
                        // maxcount. For example, a dimmer with maxcount 99 shows IDs up to 99.
                        if (button.KeyTargets.Where(P => P.ID <= maxcount).Count() > (int)COMMON.NUMBER_ZERO)
                        {
                            List<UVCMD.ControlTargets> targets = button.KeyTargets.Where(P => P.ID <= maxcount)
                                   .OrderBy(P => P.ID).ToList();
                            RENVETOSysPF.ShowTargetInfo(targets, false, false, 0, dgvTarget, mywdDevicerType);
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                // Errors are only written to debug output; the grid keeps whatever was added
                // before the failure.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            // Reached after the catch as well, so the handlers work again after a failed click.
            isRead = false;
        }

        /// <summary>
        /// Sends one read request for the current key's targets, and only in comm edit mode. Shared
        /// state is reset first, then the consuming worker is started, the request is built, and
        /// the modal download dialog runs.
        /// </summary>
        private void BackGroundReadTargets()
        {
            try
            {
                if (CsConst.MyEditMode == (int)MODE.MODE_COMM)
                {
                    int md = DeviceTypeList.GetMaxValueFromPublicModeGroup(mywdDevicerType);
                    dgvTarget.Rows.Clear();
                    // These shared flags and the queue are what the worker reads. A new empty
                    // queue drops any frames left from an earlier read before the worker starts.
                    CsConst.bIsSmartReadCommands = true;
                    CsConst.isEndDealTargetsBackground = false;
                    CsConst.CmdInvalidSum = 0;
                    CsConst.isCheckInvalidTargetsCount = true;
                    CsConst.isStopDealReadTargets = false;
                    CsConst.TargetsBuf = new Queue<byte[]>();
                    this.setAllVisible(false);

                    // These returns come after the reset, so the shared state is cleared even when
                    // no request is sent.
                    if (dgvKey.RowCount <= 0)
                        return;
                    if (dgvKey.CurrentRow.Index < 0)
                        return;

                    // Started before ShowDialog, which blocks this thread until the dialog closes.
                    // Meanwhile the worker adds rows to dgvTarget through Invoke.
                    TargetBackgroundworker = new BackgroundWorker();
                    TargetBackgroundworker.DoWork += calculationWorker_DoWork;
                    TargetBackgroundworker.WorkerReportsProgress = true;
                    TargetBackgroundworker.WorkerSupportsCancellation = true;
                    TargetBackgroundworker.RunWorkerAsync();
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                    CsConst.MyUPload2DownLists = new System.Collections.Generic.List<byte[]>();
                    // Request layout: bytes 0–1 hold the address, 2–3 hold 57344 split high/low
                    // (224, 0), 4–5 the device type, 6–7 mintIDIndex, 8–9 the first and last
                    // target ID, 10–11 fixed values, and 12 the key number. The other bytes stay
                    // zero.
                    byte[] bufSend = new byte[30];
                    bufSend[0] = SubNetID;
                    bufSend[1] = DeviceID;
                    int uu = 57344;
                    bufSend[2] = System.Convert.ToByte(uu / 256);
                    bufSend[3] = System.Convert.ToByte(uu % 256);
                    bufSend[4] = System.Convert.ToByte(mywdDevicerType / 256);
                    bufSend[5] = System.Convert.ToByte(mywdDevicerType % 256);

                    bufSend[6] = System.Convert.ToByte(mintIDIndex / 256);
                    bufSend[7] = System.Convert.ToByte(mintIDIndex % 256);
                    // The default range is 1..maxcount, which R1, On, Short, Switch and
                    // CombinationON keep. Convert.ToByte throws OverflowException for values above
                    // 255, which ends in the catch.
                    bufSend[8] = 1;
                    bufSend[9] = System.Convert.ToByte(maxcount);
                    // Only the first matching branch applies, and each one tests Visible so
                    // leftover checked radios are ignored.
                    if (rbDouble.Visible && rbDouble.Checked)
                    {
                        bufSend[8] = 50;
                        bufSend[9] = 98;
                    }
                    else if (rbOff.Visible && rbOff.Checked)
                    {
                        bufSend[8] = 50;
                        bufSend[9] = 98;
                    }
                    else if (rbL1.Visible && rbL1.Checked)
                    {
                        bufSend[8] = 25;
                        bufSend[9] = 48;
                    }
                    else if (rbR2.Visible && rbR2.Checked)
                    {
                        bufSend[8] = 49;
                        bufSend[9] = 72;
                    }
                    else if (rbL2.Visible && rbL2.Checked)
                    {
                        bufSend[8] = 73;
                        bufSend[9] = 96;
                    }
                    else if (rbLong.Checked && rbLong.Visible)
                    {
                        // Shifts the default range by 49; for example, a lighting scene with
                        // maxcount 49 turns 1..49 into 50..98.
                        bufSend[8] = System.Convert.ToByte(bufSend[8] + 49);
                        bufSend[9] = System.Convert.ToByte(bufSend[9] + 49);
                    }
                    else if (rbLongPress.Visible && rbLongPress.Checked)
                    {
                        bufSend[8] = System.Convert.ToByte(bufSend[8] + 49);
                        bufSend[9] = System.Convert.ToByte(bufSend[9] + 49);
                    }
                    else if(rbCombinationOFF.Visible && rbCombinationOFF.Checked)
                    {
                        bufSend[8] = System.Convert.ToByte(bufSend[8] + 49);
                        bufSend[9] = System.Convert.ToByte(bufSend[9] + 49);
                    }
                    bufSend[10] = 27;
                    bufSend[11] = 2;
                    // The key number is column 0 plus the page offset; for example, key "3" on
                    // page 2 with md 4 gives 7. Text that is not numeric throws FormatException.
                    bufSend[12] = System.Convert.ToByte(System.Convert.ToInt32(dgvKey[0, dgvKey.CurrentRow.Index].Value.ToString()) + ((CurrentSelLightPage - 1) * md));
                    CsConst.MyUPload2DownLists.Add(bufSend);
                    // Hands the single request to the download dialog through these shared CsConst
                    // fields.
                    CsConst.MyUpload2Down = 4;

                    if (CsConst.MyEditMode == (int)MODE.MODE_COMM)
                    {
                        FrmDownloadShow f = new FrmDownloadShow();
                        f.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Worker loop that turns queued frames into target rows. It runs until
        /// isStopDealReadTargets is set or the grid holds maxcount rows. When the queue is empty it
        /// polls again without waiting, and any exception ends it silently.
        /// </summary>
        private void calculationWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                int md = DeviceTypeList.GetMaxValueFromPublicModeGroup(mywdDevicerType);
                while (true)
                {
                    if (CsConst.isStopDealReadTargets)
                    {
                        break;
                    }
                    // For example, with maxcount 24 the loop stops once one quarter's 24 rows are
                    // shown.
                    if (dgvTarget.RowCount >= maxcount)
                    {
                        break;
                    }
                    // Every queued frame is drained before the stop conditions are checked again,
                    // so a burst can add more than maxcount rows.
                    while (CsConst.TargetsBuf.Count > 0)
                    {
                        byte[] newbuf = CsConst.TargetsBuf.Dequeue();
                        if (newbuf != null)
                        {
                            string StrFunType = "";
                            // Byte 1 picks the function type text, bytes 2 and 3 are shown as they
                            // are, and bytes 4–7 are the four parameters; byte 0 is not used here.
                            StrFunType = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToInt32(newbuf[1]));

                            string params1 = "0";
                            string params2 = "0";
                            string params3 = "0";
                            string params4 = "0";

                            params1 = newbuf[4].ToString();
                            params2 = newbuf[5].ToString();
                            params3 = newbuf[6].ToString();
                            params4 = newbuf[7].ToString();

                            // The type text and all four parameters may be rewritten by reference
                            // for this device type before display.
                            RENVETOSysPF.SetParams(ref StrFunType, ref params1, ref params2, ref params3, ref params4, mywdDevicerType);

                            // The first cell is a running row number taken from the grid's row
                            // count, not an ID read from the frame.
                            object[] obj = new object[]
                            {
							dgvTarget.RowCount+1,
							newbuf[2].ToString(),
							newbuf[3].ToString(),
							StrFunType,
							params1,
							params2,
							params3,
							params4
                            };

                            // The grid belongs to the UI thread. Invoke blocks the worker until
                            // ThreadFunction has added the row there.
                            if (dgvTarget.InvokeRequired)
                            {
                                FlushClient fc = new FlushClient(ThreadFunction);
                                this.dgvTarget.Invoke(fc, new object[] { obj });
                            }
                            else
                            {
                                dgvTarget.Rows.Add(obj);
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Invoke target for the worker; it runs on the UI thread.
        /// </summary>
        private void ThreadFunction(object[] obj)
        {
            dgvTarget.Rows.Add(obj);
        }

        #endregion

        #region Event

        /// <summary>
        /// Shows the targets for the chosen quarter of a four-quarter key, and reads from the
        /// device when that quarter has nothing cached. The key comes from dgvKey.CurrentRow, not
        /// from an event row. It does nothing during CellClick (isRead) or when the quarter radios
        /// are hidden.
        /// </summary>
        private void rbL1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (isRead) return;
                if (rbL1.Visible && rbR1.Visible && rbL2.Visible && rbR2.Visible)
                {
                    dgvTarget.Rows.Clear();
                    int md = DeviceTypeList.GetMaxValueFromPublicModeGroup(mywdDevicerType);
                    // Uses the same page formula as dgvKey_CellClick, so it resolves to the same
                    // button.
                    RENVETOButton button = oPanel.PanelKey[((CurrentSelLightPage - 1) * md) + dgvKey.CurrentRow.Index];

                    if (rbR1.Visible && rbL1.Visible && rbR2.Visible && rbL2.Visible && rbL1.Checked)
                    {
                        if (button.KeyTargets.Where(P => P.ID > 24 && P.ID <= 48).Count()
                       > (int)COMMON.NUMBER_ZERO)
                        {
                            List<UVCMD.ControlTargets> targets = button.KeyTargets.Where(P => P.ID > 24 && P.ID <= 48)
                                   .OrderBy(P => P.ID).ToList();
                            RENVETOSysPF.ShowTargetInfo(targets, false, true, 24, dgvTarget, mywdDevicerType);
                        }
                        else
                        {
                            //Auto refersh
                            BackGroundReadTargets();
                        }
                    }
                    else if ((rbR1.Visible && rbL1.Visible && rbR2.Visible && rbL2.Visible && rbR2.Checked))
                    {
                        if (button.KeyTargets.Where(P => P.ID > 48 && P.ID <= 72).Count()
                       > (int)COMMON.NUMBER_ZERO)
                        {
                            List<UVCMD.ControlTargets> targets = button.KeyTargets.Where(P => P.ID > 48 && P.ID <= 72)
                                   .OrderBy(P => P.ID).ToList();
                            RENVETOSysPF.ShowTargetInfo(targets, false, true, 48, dgvTarget, mywdDevicerType);
                        }
                        else
                        {
                            //Auto refersh
                            BackGroundReadTargets();
                        }
                    }
                    else if ((rbR1.Visible && rbL1.Visible && rbR2.Visible && rbL2.Visible && rbL2.Checked))
                    {
                        if (button.KeyTargets.Where(P => P.ID > 72 && P.ID <= 96).Count()
                       > (int)COMMON.NUMBER_ZERO)
                        {
                            List<UVCMD.ControlTargets> targets = button.KeyTargets.Where(P => P.ID > 72 && P.ID <= 96)
                                   .OrderBy(P => P.ID).ToList();
                            RENVETOSysPF.ShowTargetInfo(targets, false, true, 72, dgvTarget, mywdDevicerType);
                        }
                        else
                        {
                            //Auto refersh
                            BackGroundReadTargets();
                        }
                    }
                    else
                    {
                        // R1, or no quarter checked: IDs 1 to 24. Unlike the other branches, this
                        // one carries no auto-refresh comment, yet it still reads when nothing is
                        // cached.
                        if (button.KeyTargets.Where(P => P.ID <= 24).Count() > (int)COMMON.NUMBER_ZERO)
                        {
                            List<UVCMD.ControlTargets> targets = button.KeyTargets.Where(P => P.ID <= 24)
                                   .OrderBy(P => P.ID).ToList();
                            RENVETOSysPF.ShowTargetInfo(targets, false, false, 0, dgvTarget, mywdDevicerType);
                        }
                        else
                        {
                            BackGroundReadTargets();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged to debug output.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }


        }

        /// <summary>
        /// Shows the On or Off half of a combination key, reading from the device when that half
        /// has nothing cached. Off shows IDs above maxcount with maxcount as the lower bound; On
        /// shows IDs up to maxcount. The click set maxcount to 49 for this mode. This handler has
        /// no try/catch, so exceptions reach the event caller.
        /// </summary>
        private void rbCombinationOFF_CheckedChanged(object sender, EventArgs e)
        {

            if (isRead) return;
            if (rbCombinationON.Visible && rbCombinationOFF.Visible)
            {
                dgvTarget.Rows.Clear();
                int md = DeviceTypeList.GetMaxValueFromPublicModeGroup(mywdDevicerType);
                // The same page formula as the click handler, with the key taken from
                // dgvKey.CurrentRow.
                RENVETOButton button = oPanel.PanelKey[((CurrentSelLightPage - 1) * md) + dgvKey.CurrentRow.Index];

                if (rbCombinationON.Visible && rbCombinationOFF.Visible && rbCombinationOFF.Checked)
                {
                    if (button.KeyTargets.Where(P => P.ID > maxcount).Count()
                     > (int)COMMON.NUMBER_ZERO)
                    {
                        List<UVCMD.ControlTargets> targets = button.KeyTargets.Where(P => P.ID > maxcount)
                               .OrderBy(P => P.ID).ToList();
                        RENVETOSysPF.ShowTargetInfo(targets, false, true, maxcount, dgvTarget, mywdDevicerType);
                    }
                    else
                    {
                        //Auto refersh
                        BackGroundReadTargets();
                    }
                }
                else
                {
                    if (button.KeyTargets.Where(P => P.ID <= maxcount).Count()
                       > (int)COMMON.NUMBER_ZERO)
                    {
                        List<UVCMD.ControlTargets> targets = button.KeyTargets.Where(P => P.ID <= maxcount)
                               .OrderBy(P => P.ID).ToList();
                        RENVETOSysPF.ShowTargetInfo(targets, false, false, 0, dgvTarget, mywdDevicerType);
                    }
                    else
                    {
                        //Auto refersh
                        BackGroundReadTargets();
                    }
                }
            }
        }

        /// <summary>
        /// Does the same for double-control keys: Off shows IDs above maxcount (49 for this mode),
        /// and On shows IDs up to maxcount. It falls back to a device read when the chosen half is
        /// empty, and it is silent while isRead is set or the On/Off radios are hidden.
        /// </summary>
        private void rbOff_CheckedChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            if (rbOn.Visible && rbOff.Visible)
            {
                dgvTarget.Rows.Clear();
                int md = DeviceTypeList.GetMaxValueFromPublicModeGroup(mywdDevicerType);
                // Resolves the button with the same page offset as the other handlers so that
                // display and request agree.
                RENVETOButton button = oPanel.PanelKey[((CurrentSelLightPage - 1) * md) + dgvKey.CurrentRow.Index];

                if (rbOn.Visible && rbOff.Visible && rbOff.Checked)
                {
                    if (button.KeyTargets.Where(P => P.ID > maxcount).Count()
                     > (int)COMMON.NUMBER_ZERO)
                    {
                        List<UVCMD.ControlTargets> targets = button.KeyTargets.Where(P => P.ID > maxcount)
                               .OrderBy(P => P.ID).ToList();
                        RENVETOSysPF.ShowTargetInfo(targets, false, true, maxcount, dgvTarget, mywdDevicerType);
                    }
                    else
                    {
                        //Auto refersh
                        BackGroundReadTargets();
                    }
                }
                else
                {
                    if (button.KeyTargets.Where(P => P.ID <= maxcount).Count()
                       > (int)COMMON.NUMBER_ZERO)
                    {
                        List<UVCMD.ControlTargets> targets = button.KeyTargets.Where(P => P.ID <= maxcount)
                               .OrderBy(P => P.ID).ToList();
                        RENVETOSysPF.ShowTargetInfo(targets, false, false, 0, dgvTarget, mywdDevicerType);
                    }
                    else
                    {
                        //Auto refersh
                        BackGroundReadTargets();
                    }
                }
            }
        }

        #endregion
    }
}
