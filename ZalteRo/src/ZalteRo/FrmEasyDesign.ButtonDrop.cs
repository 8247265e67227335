/*
 * Handles a drop onto the dgvButton grid. It turns the commands carried by the dragged grid, or by
 * the chosen template, into key-target records for the button in the row under the pointer, then
 * hands them to a download dialog. The row supplies the device index, type, address and 1-based
 * button number. The button's mode, read from the matching opened device, sets how many targets it
 * can take and which slot range and base are used. Records go into the shared CsConst.TargetsBuf
 * queue, and a 30-byte job header goes into CsConst.MyUPload2DownLists, before FrmDownloadShow
 * opens and RENVETOSysPF.sysKeyTargetInfo runs. The form fields isRemaid1, isRemaid2 and dl carry
 * hint state from one drop to the next.
 */
using ValdaRix;
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Management;
using System.ServiceModel;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmEasyDesign : Form
    {
        /// <summary>
        /// Any exception from parsing a cell, indexing a button list or building a record ends the
        /// drop through the catch at the end. Records already queued stay in CsConst.TargetsBuf,
        /// but no header is built and no download dialog opens.
        /// </summary>
        private void dgvButton_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Both shared values are reset before any early return. A drop that ends early
                // therefore leaves an empty queue rather than records left over from an earlier
                // drop.
                CsConst.isEndDealTargetsBackground = false;
                CsConst.TargetsBuf = new Queue<byte[]>();

                DataGridView.HitTestInfo ht;
                // e.X and e.Y are screen coordinates, so they are converted to the grid's client
                // space before hit-testing. A drop on the header or below the last row gives
                // RowIndex -1, and the check that follows ends the drop.
                Point p = dgvButton.PointToClient(new Point(e.X, e.Y));
                ht = this.dgvButton.HitTest(p.X, p.Y);

                int rowIndex = ht.RowIndex;
                if (rowIndex < 0) return;
                // Column 7 holds the device index, 9 the device type, 1 and 2 the subnet and
                // device IDs of the key's device, 0 the 1-based button number and 5 the load name.
                // A null cell, non-numeric text or a byte value above 255 throws here, and the
                // catch absorbs it.
                int mintDeviceIndex = Convert.ToInt32(dgvButton[7, rowIndex].Value.ToString());
                int mintDeviceType = Convert.ToInt32(dgvButton[9, rowIndex].Value.ToString());
                byte mintSubIDOfKey = Convert.ToByte(dgvButton[1, rowIndex].Value.ToString());
                byte mintDeviceIDOfKey = Convert.ToByte(dgvButton[2, rowIndex].Value.ToString());
                int mintChannelNum = Convert.ToInt32(dgvButton[0, rowIndex].Value.ToString());
                string mstrLoadName = dgvButton[5, rowIndex].Value.ToString();

                // The last '['-separated part is cut off along with its bracket. For "Hall [3]"
                // the split gives "Hall " and "3]". Removing "3]" leaves "Hall [", and dropping
                // the last character and trimming gives "Hall". Replace removes every occurrence
                // of that text, not only the trailing one.
                string[] chan = mstrLoadName.Split('[');
                mstrLoadName = mstrLoadName.Replace(chan[chan.Length - 1], "");
                mstrLoadName = mstrLoadName.Substring(0, mstrLoadName.Length - 1).Trim();
                // For subnet 1, device 2 and the name "Hall" this gives "1-2\Hall". The same
                // string is passed to FrmEditPanelMode and to sysKeyTargetInfo.
                string mstrLoadInfo = mintSubIDOfKey.ToString() + "-" + mintDeviceIDOfKey.ToString() + @"\" + mstrLoadName;


                // bytMode stays 0 when no opened device matches the type families below. The drop
                // then takes the mode-0 path with neither panel set.
                byte bytMode = 0;

                // At most one of these is set, because the family branches below are exclusive:
                // tempPanel for the PanelBasic families and tempEnviroPanel for the Enviro family.
                PanelBasic tempPanel = null;
                EnviroPanel tempEnviroPanel = null;

                if (e.Data.GetDataPresent(typeof(DataGridView)) || e.Data.GetDataPresent(typeof(RowMergeView)))
                {
                    // A device type of 0 in column 9 ignores the drop entirely.
                    if (mintDeviceType != 0)
                    {
                        DataGridView g = null;
                        // A RowMergeView payload is cast to DataGridView, so it must derive from
                        // it. Otherwise the cast throws and the catch ends the drop.
                        if (e.Data.GetDataPresent(typeof(DataGridView)))
                            g = (DataGridView)e.Data.GetData(typeof(DataGridView));
                        else if (e.Data.GetDataPresent(typeof(RowMergeView)))
                            g = (DataGridView)e.Data.GetData(typeof(RowMergeView));

                        // For drags from the lighting, relay, DMX, curtain or music grids, the
                        // matching menu handler is called first. The commands are then read from
                        // dgvTargetTmp rather than from the source grid. Grids are matched by
                        // Name, not by reference.
                        if (g != null && (g.Name == dgvLighting.Name || g.Name == dgvRelay.Name || g.Name == dgvDMX.Name || g.Name == dgvCurtain.Name || g.Name == dgvMusic.Name))
                        {
                            if (g.Name == dgvLighting.Name || g.Name == dgvRelay.Name || g.Name == dgvDMX.Name)
                            {
                                creatTargetInformationToolStripMenuItem_Click(null, null);
                            }
                            else if (g.Name == dgvCurtain.Name)
                            {
                                tsmC1_Click(null, null);
                            }
                            else if (g.Name == dgvMusic.Name)
                            {
                                tsmM1_Click(null, null);
                            }

                            g = dgvTargetTmp;
                        }
                        else if (g != null && g.Name == dgvButton.Name)
                        {
                            // Dropping a dgvButton row onto dgvButton itself does nothing.
                            return;
                        }

                        // isNotTmpChoice picks the record source. True reads the rows of g; false
                        // reads the GpCMD list of the template selected in g. intGpCMDRow is the
                        // command count, used in the hint texts and in the more-than-one check.
                        bool isNotTmpChoice = true;
                        int intGpCMDRow = 0;
                        int indexOfSelectedTmp = 0;
                        // The first slot ID to write. Later branches overwrite it, and the queue
                        // loops advance it by one per queued record.
                        byte maxKeyTMPID = 1;
                        if (g != null)
                        {
                            // A grid with at least 8 columns is taken as a command list. One with
                            // fewer is taken as a template list whose current row indexes
                            // CsConst.myTemplates.
                            if (g.ColumnCount >= 8)
                            {
                                isNotTmpChoice = true;
                                // An empty command grid ends the drop with nothing queued and no
                                // dialog shown.
                                if (g.RowCount > 0)
                                    intGpCMDRow = g.RowCount;
                                else
                                    return;
                            }
                            else
                            {
                                isNotTmpChoice = false;

                                // Template mode needs a non-empty grid and a non-empty template
                                // list, and returns silently otherwise.
                                if (g.RowCount == 0) return;
                                if (g.SelectedRows == null) return;
                                if (CsConst.myTemplates == null || CsConst.myTemplates.Count == 0) return;

                                // CurrentRow, not the selection, picks the template. Its row index
                                // must match the template's position in CsConst.myTemplates, or
                                // the index throws.
                                indexOfSelectedTmp = g.CurrentRow.Index;
                                intGpCMDRow = CsConst.myTemplates[indexOfSelectedTmp].GpCMD.Count;
                            }
                        }

                        // SetCMDTargetType and oldValue1 end up in header bytes 10 and 11, and
                        // oldValue1 is also the base the queue loops subtract from each slot ID.
                        // oldValue1 stays 0 unless one of the group branches below sets it.
                        // SaveMaxCount keeps 99 for modes the switch does not list.
                        byte SetCMDTargetType = 1;
                        int SaveMaxCount = 99;
                        byte oldValue1 = 0;

                        // Each family branch takes the first non-null opened device at
                        // mintDeviceIndex and reads its button modes if none are cached. It then
                        // takes the mode of button mintChannelNum - 1. All families except Enviro
                        // are handled as PanelBasic, and these branches differ only in which type
                        // list matches.
                        if (NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(mintDeviceType) || DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(mintDeviceType))
                        {
                            if (RENVETOSysPF.myPublicDevices != null)
                            {
                                foreach (var tmpPanel in OpenedDevices<PanelBasic>(mintDeviceIndex))
                                {
                                    if (tmpPanel != null)
                                    {
                                        // ReadButtonMode runs only when the cached list is missing
                                        // or empty, so modes read on an earlier drop are reused.
                                        if (tmpPanel.myButtonList == null || tmpPanel.myButtonList.Count == 0)
                                            tmpPanel.ReadButtonMode();
                                        // The button number from column 0 is 1-based, so button 1
                                        // is list index 0. A button number beyond the list throws
                                        // and the catch ends the drop.
                                        bytMode = tmpPanel.myButtonList[mintChannelNum - 1].Mode;
                                        tempPanel = tmpPanel;
                                        break;
                                    }
                                }
                            }
                        }
                        else if (DoorbellDeviceTypeList.minDoorBellDeviceType.Contains(mintDeviceType))
                        {
                            if (RENVETOSysPF.myPublicDevices != null)
                            {
                                foreach (var tmpDoorbell in OpenedDevices<PanelBasic>(mintDeviceIndex))
                                {
                                    if (tmpDoorbell != null)
                                    {
                                        if (tmpDoorbell.myButtonList == null || tmpDoorbell.myButtonList.Count == 0)
                                            tmpDoorbell.ReadButtonMode();
                                        bytMode = tmpDoorbell.myButtonList[mintChannelNum - 1].Mode;
                                        tempPanel = tmpDoorbell;
                                        break;
                                    }
                                }
                            }
                        }
                        else if (HotelCardReaderDeviceTypeList.RENVETOCardReaderDeviceType.Contains(mintDeviceType))
                        {
                            if (RENVETOSysPF.myPublicDevices != null)
                            {
                                foreach (var tmpCardReader in OpenedDevices<PanelBasic>(mintDeviceIndex))
                                {
                                    if (tmpCardReader != null)
                                    {
                                        if (tmpCardReader.myButtonList == null || tmpCardReader.myButtonList.Count == 0)
                                            tmpCardReader.ReadButtonMode();
                                        bytMode = tmpCardReader.myButtonList[mintChannelNum - 1].Mode;
                                        tempPanel = tmpCardReader;
                                        break;
                                    }
                                }
                            }
                        }
                        else if (NormalPanelDeviceTypeList.mintHotelACPanelWithKey.Contains(mintDeviceType))
                        {
                            if (RENVETOSysPF.myPublicDevices != null)
                            {
                                foreach (var tmpHotelACPanel in OpenedDevices<PanelBasic>(mintDeviceIndex))
                                {
                                    if (tmpHotelACPanel != null)
                                    {
                                        if (tmpHotelACPanel.myButtonList == null || tmpHotelACPanel.myButtonList.Count == 0)
                                            tmpHotelACPanel.ReadButtonMode();
                                        bytMode = tmpHotelACPanel.myButtonList[mintChannelNum - 1].Mode;
                                        tempPanel = tmpHotelACPanel;
                                        break;
                                    }
                                }
                            }
                        }
                        else if (VingcardDeviceTypeList.mintVindcardDviceType.Contains(mintDeviceType))
                        {
                            if (RENVETOSysPF.myPublicDevices != null)
                            {
                                foreach (var tmpVingcard in OpenedDevices<PanelBasic>(mintDeviceIndex))
                                {
                                    if (tmpVingcard != null)
                                    {
                                        if (tmpVingcard.myButtonList == null || tmpVingcard.myButtonList.Count == 0)
                                            tmpVingcard.ReadButtonMode();
                                        bytMode = tmpVingcard.myButtonList[mintChannelNum - 1].Mode;
                                        tempPanel = tmpVingcard;
                                        break;
                                    }
                                }
                            }
                        }
                        else if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(mintDeviceType))
                        {
                            // Enviro panels are looked up as EnviroPanel and fill tempEnviroPanel
                            // instead. Everything after this uses whichever of the two panel
                            // variables is set.
                            if (RENVETOSysPF.myPublicDevices != null)
                            {
                                foreach (var tmpEnviroPanel in OpenedDevices<EnviroPanel>(mintDeviceIndex))
                                {
                                    if (tmpEnviroPanel != null)
                                    {
                                        if (tmpEnviroPanel.myButtonList == null || tmpEnviroPanel.myButtonList.Count == 0)
                                            tmpEnviroPanel.ReadButtonMode();
                                        bytMode = tmpEnviroPanel.myButtonList[mintChannelNum - 1].Mode;
                                        tempEnviroPanel = tmpEnviroPanel;
                                        break;
                                    }
                                }
                            }
                        }

                        // Only these modes open the group-choice dialog below. Modes 18 and 19
                        // have four groups, and the others here have the split handled by the
                        // second-group branch.
                        bool is4ButtonPanel = new byte[] { 9, 10, 11, 14, 16, 17, 18, 19, 21 }.Contains(bytMode);
                        // KeyTargets is taken once from the cached button. The later ReadTargets
                        // calls act on the button, while every slot search works on this
                        // reference.
                        IList<ControlTargets> KeyTargets = null;
                        if (tempPanel != null)
                        {
                            KeyTargets = tempPanel.myButtonList[mintChannelNum - 1].KeyTargets;
                        }
                        else if (tempEnviroPanel != null)
                        {
                            KeyTargets = tempEnviroPanel.myButtonList[mintChannelNum - 1].KeyTargets;
                        }
                        // An empty list replaces null, so the searches and Max calls always have a
                        // list. Nothing after this sets it back to null.
                        if (KeyTargets == null)
                            KeyTargets = new List<ControlTargets>();

                        // SaveMaxCount is how many targets the mode accepts, and it bounds the
                        // queue loops. For example, mode 18 gives 24, so one group takes at most
                        // 24 records, while modes 4, 5, 7 and 13 take up to 99.
                        switch (bytMode)
                        {
                            case 0:
                                SaveMaxCount = 0;
                                break;
                            case 1:
                            case 2:
                            case 3:
                            case 6:
                            case 8:
                            case 15:
                            case 20:
                                SaveMaxCount = 1;
                                break;
                            case 4:
                            case 5:
                            case 7:
                            case 13:
                                SaveMaxCount = 99;
                                break;
                            case 9:
                            case 10:
                            case 11:
                            case 14:
                            case 16:
                            case 17:
                                SaveMaxCount = 49;
                                break;
                            case 18:
                            case 19:
                                SaveMaxCount = 24;
                                break;
                            case 21:
                                SaveMaxCount = 48;
                                break;
                            default:
                                break;
                        }

                        // Mode 0 accepts no targets. A hint is shown and the mode editor opens for
                        // whichever panel matched. bytMode is not read again afterwards, so with
                        // SaveMaxCount 0 both loops queue nothing. The header with a count of 0 is
                        // still built and the download dialog still opens.
                        if (bytMode == 0)
                        {
                            string strPublicHint1 = CsConst.mstrINIDefault.IniReadValue("Public", "99387", "");
                            MessageBox.Show(strPublicHint1, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                            if (tempPanel != null)
                            {
                                FrmEditPanelMode f = new FrmEditPanelMode(mstrLoadInfo, tempPanel, mintDeviceType);
                                f.ShowDialog();
                            }
                            else if (tempEnviroPanel != null)
                            {
                                FrmEditPanelMode f = new FrmEditPanelMode(mstrLoadInfo, tempEnviroPanel, mintDeviceType);
                                f.ShowDialog();
                            }
                        }
                        else
                        {
                            // In single-target modes the loop starts at slot 1 with base 0 and
                            // limit 1. Slot 1 passes since 1 < 2; slot 2 then fails. So exactly
                            // one record is queued, whatever the command count.
                            if (SaveMaxCount == 1)
                            {
                                if (intGpCMDRow > 1)
                                {
                                    if (!isRemaid1)
                                    {
                                        // The arguments are the mode's name, read under a key
                                        // built from "000" plus the two-digit mode (for example
                                        // "00006" for mode 6), then the limit and the command
                                        // count.
                                        string strHint = string.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99385", ""), CsConst.mstrINIDefault.IniReadValue("keyMode", "000" + bytMode.ToString("D2"), ""), SaveMaxCount.ToString(), intGpCMDRow.ToString());
                                        CommonUserControl.FrmHint dlgHintTmp = new CommonUserControl.FrmHint(strHint, true);
                                        dlgHintTmp.ShowDialog();
                                        // This method never clears isRemaid1, so once the hint has
                                        // been shown it stays suppressed for later single-target
                                        // drops.
                                        isRemaid1 = true;
                                    }
                                }

                                maxKeyTMPID = 1;
                                SetCMDTargetType = 1;
                            }
                            else if (SaveMaxCount > 1)
                            {
                                // MustDo4SetMore sends the drop to the general slot search further
                                // down. That search is used when no group-specific branch applies.
                                bool MustDo4SetMore = false;
                                if (is4ButtonPanel)
                                {
                                    // The user picks which group of this button to fill, and the
                                    // choice comes back in CsConst.bl1 to bl4. The button is the
                                    // Enviro panel's when there is no tempPanel.
                                    FrmChooseKeyTargetType f = new FrmChooseKeyTargetType((tempPanel != null ? tempPanel : tempEnviroPanel).myButtonList[mintChannelNum - 1]);
                                    f.ShowDialog();

                                    // Mode 10 with the first group chosen starts at slot 1 with
                                    // base 0. With its limit of 49, the loop condition admits
                                    // slots 1 to 49.
                                    if (bytMode == 10 && CsConst.bl1)
                                    {
                                        if (intGpCMDRow > 1)
                                        {
                                            if (!isRemaid1)
                                            {
                                                string strHint = string.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99385", ""), CsConst.mstrINIDefault.IniReadValue("keyMode", "000" + bytMode.ToString("D2"), ""), SaveMaxCount.ToString(), intGpCMDRow.ToString());
                                                CommonUserControl.FrmHint dlgHintTmp = new CommonUserControl.FrmHint(strHint, true);
                                                dlgHintTmp.ShowDialog();
                                                isRemaid1 = true;
                                            }
                                        }

                                        maxKeyTMPID = 1;
                                        SetCMDTargetType = 1;
                                    }
                                    else
                                    {
                                        // isRemaid2 mirrors the hint's "don't show again" box. The
                                        // check event stores the inverse of isShowAgain in
                                        // CsConst.isNoHintAnyMore, which is copied back after the
                                        // dialog closes.
                                        if (!isRemaid2)
                                        {
                                            string strHint = string.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99384", ""), CsConst.mstrINIDefault.IniReadValue("keyMode", "000" + bytMode.ToString("D2"), ""), SaveMaxCount.ToString(), intGpCMDRow.ToString());
                                            CommonUserControl.FrmHint dlgHintTmp = new CommonUserControl.FrmHint(strHint, true);
                                            dlgHintTmp.CheckChangeEvent += isShowAgain => CsConst.isNoHintAnyMore = !isShowAgain;

                                            // dl is a form field, not a local. When the hint is
                                            // skipped because isRemaid2 is set, dl keeps the
                                            // answer from the last drop that showed it, and that
                                            // old answer decides whether ReadTargets runs.
                                            dl = dlgHintTmp.ShowDialog();
                                            isRemaid2 = CsConst.isNoHintAnyMore;
                                        }
                                        // && binds before ||, so this matches any listed mode with
                                        // the second group chosen. The group uses base 49, slots
                                        // 50 to 98 and target type 2.
                                        if (bytMode == 9 && CsConst.bl2
                                            || bytMode == 10 && CsConst.bl2
                                            || bytMode == 11 && CsConst.bl2
                                            || bytMode == 14 && CsConst.bl2
                                            || bytMode == 16 && CsConst.bl2
                                            || bytMode == 17 && CsConst.bl2
                                            || bytMode == 20 && CsConst.bl2)
                                        {
                                            oldValue1 = 49;
                                            // If the button has no cached targets and the user
                                            // confirmed, the button's targets are checked in the
                                            // background. Otherwise the slot search starts just after
                                            // the group base.
                                            if (KeyTargets == null || KeyTargets.Count == 0)
                                            {
                                                if (dl == DialogResult.OK)
                                                {
                                                    if (tempPanel != null) tempPanel.myButtonList[mintChannelNum - 1].ReadTargets(tempPanel);
                                                    if (tempEnviroPanel != null) tempEnviroPanel.myButtonList[mintChannelNum - 1].ReadTargets(tempEnviroPanel);

                                                    if (KeyTargets != null)
                                                    {
                                                        bool NotFoundRight = true;
                                                        // The first empty slot in 50 to 98, of type 0 or 255, is reused.
                                                        // If there is none, the next ID after the highest
                                                        // one in 50 to 98 is used. Max() throws on an empty
                                                        // range, and 98 + 1 gives 99, which stays below the
                                                        // byte limit.
                                                        for (int j = 0; j < KeyTargets.Count; j++)
                                                        {
                                                            // For IDs 50 (type 3), 51 (type 0) and 52 (type 3),
                                                            // slot 51 is reused. If 51 had type 4 instead, the
                                                            // highest ID, 52, plus one gives 53.
                                                            if (KeyTargets[j].ID >= 50 && KeyTargets[j].ID <= 98 && (KeyTargets[j].Type == 0 || KeyTargets[j].Type == 255))
                                                            {
                                                                maxKeyTMPID = Convert.ToByte(KeyTargets[j].ID);
                                                                NotFoundRight = false;
                                                                break;
                                                            }
                                                        }
                                                        if (NotFoundRight)
                                                        {
                                                            maxKeyTMPID = Convert.ToByte(KeyTargets.Where(P => P.ID >= 50 && P.ID <= 98).Select(P => P.ID).Max() + 1);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // The search starts one past the base, so slot minus
                                                    // base is 1 and the first record still passes the
                                                    // SaveMaxCount check.
                                                    maxKeyTMPID = (byte)(oldValue1 + 1);
                                                }
                                            }
                                            else
                                            {
                                                // With targets already cached, the same search runs
                                                // without asking the user or reading from the
                                                // device.
                                                if (KeyTargets != null)
                                                {
                                                    bool NotFoundRight = true;
                                                    for (int j = 0; j < KeyTargets.Count; j++)
                                                    {
                                                        if (KeyTargets[j].ID >= 50 && KeyTargets[j].ID <= 98 && (KeyTargets[j].Type == 0 || KeyTargets[j].Type == 255))
                                                        {
                                                            maxKeyTMPID = Convert.ToByte(KeyTargets[j].ID);
                                                            NotFoundRight = false;
                                                            break;
                                                        }
                                                    }
                                                    if (NotFoundRight)
                                                    {
                                                        maxKeyTMPID = Convert.ToByte(KeyTargets.Where(P => P.ID >= 50 && P.ID <= 98).Select(P => P.ID).Max() + 1);
                                                    }
                                                }
                                            }
                                            // Header byte 10 gets 2 for this group, and byte 11
                                            // gets the base 49.
                                            SetCMDTargetType = 2;
                                        }
                                        else if (bytMode == 18 && CsConst.bl1 || bytMode == 19 && CsConst.bl1)
                                        {
                                            // Modes 18 and 19 split their slots into four ranges
                                            // of 24, each using its first slot as base: 1 to 24
                                            // (type 1), 25 to 48 (2), 49 to 72 (3) and 73 to 96
                                            // (4). The loop limit for these has no +1, so each
                                            // range holds exactly 24.
                                            oldValue1 = 1;
                                            if (KeyTargets == null || KeyTargets.Count == 0)
                                            {
                                                // Same confirm rule as the second-group branch
                                                // above, except that a decline starts at the base
                                                // itself rather than one past it.
                                                if (dl == DialogResult.OK)
                                                {
                                                    if (tempPanel != null) tempPanel.myButtonList[mintChannelNum - 1].ReadTargets(tempPanel);
                                                    else if (tempEnviroPanel != null) tempEnviroPanel.myButtonList[mintChannelNum - 1].ReadTargets(tempEnviroPanel);

                                                    if (KeyTargets != null)
                                                    {
                                                        bool NotFoundRight = true;
                                                        for (int j = 0; j < KeyTargets.Count; j++)
                                                        {
                                                            if (KeyTargets[j].ID >= 1 && KeyTargets[j].ID <= 24)
                                                            {
                                                                if (KeyTargets[j].Type == 0 || KeyTargets[j].Type == 255)
                                                                {
                                                                    maxKeyTMPID = Convert.ToByte(KeyTargets[j].ID);
                                                                    NotFoundRight = false;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                        if (NotFoundRight)
                                                        {
                                                            // If slots 1 to 24 all hold a type other than 0 or
                                                            // 255, Max is 24 and the start becomes 25. Since 25
                                                            // minus base 1 is 24, which fails the limit of 24,
                                                            // nothing is queued for a full group.
                                                            maxKeyTMPID = Convert.ToByte(KeyTargets.Where(P => P.ID >= 1 && P.ID <= 24).Select(P => P.ID).Max() + 1);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Starting at base 1, the loop admits slots 1 to 24:
                                                    // 24 minus 1 is 23, which is below 24, and 25 fails.
                                                    maxKeyTMPID = oldValue1;
                                                }
                                            }
                                            else
                                            {
                                                if (KeyTargets != null)
                                                {
                                                    bool NotFoundRight = true;
                                                    for (int j = 0; j < KeyTargets.Count; j++)
                                                    {
                                                        if (KeyTargets[j].ID >= 1 && KeyTargets[j].ID <= 24)
                                                        {
                                                            if (KeyTargets[j].Type == 0 || KeyTargets[j].Type == 255)
                                                            {
                                                                maxKeyTMPID = Convert.ToByte(KeyTargets[j].ID);
                                                                NotFoundRight = false;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    if (NotFoundRight)
                                                    {
                                                        maxKeyTMPID = Convert.ToByte(KeyTargets.Where(P => P.ID >= 1 && P.ID <= 24).Select(P => P.ID).Max() + 1);
                                                    }
                                                }
                                            }
                                            SetCMDTargetType = 1;
                                        }
                                        else if (bytMode == 18 && CsConst.bl2 || bytMode == 19 && CsConst.bl2)
                                        {
                                            // Second range: base 25, so slots 25 to 48 pass the
                                            // loop check and header byte 11 carries 25.
                                            oldValue1 = 25;
                                            if (KeyTargets == null || KeyTargets.Count == 0)
                                            {
                                                if (dl == DialogResult.OK)
                                                {
                                                    if (tempPanel != null) tempPanel.myButtonList[mintChannelNum - 1].ReadTargets(tempPanel);
                                                    else if (tempEnviroPanel != null) tempEnviroPanel.myButtonList[mintChannelNum - 1].ReadTargets(tempEnviroPanel);

                                                    if (KeyTargets != null)
                                                    {
                                                        bool NotFoundRight = true;
                                                        for (int j = 0; j < KeyTargets.Count; j++)
                                                        {
                                                            if (KeyTargets[j].ID >= 25 && KeyTargets[j].ID <= 48)
                                                            {
                                                                if (KeyTargets[j].Type == 0 || KeyTargets[j].Type == 255)
                                                                {
                                                                    maxKeyTMPID = Convert.ToByte(KeyTargets[j].ID);
                                                                    NotFoundRight = false;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                        if (NotFoundRight)
                                                        {
                                                            maxKeyTMPID = Convert.ToByte(KeyTargets.Where(P => P.ID >= 25 && P.ID <= 48).Select(P => P.ID).Max() + 1);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    maxKeyTMPID = oldValue1;
                                                }
                                            }
                                            else
                                            {
                                                if (KeyTargets != null)
                                                {
                                                    bool NotFoundRight = true;
                                                    for (int j = 0; j < KeyTargets.Count; j++)
                                                    {
                                                        if (KeyTargets[j].ID >= 25 && KeyTargets[j].ID <= 48)
                                                        {
                                                            if (KeyTargets[j].Type == 0 || KeyTargets[j].Type == 255)
                                                            {
                                                                maxKeyTMPID = Convert.ToByte(KeyTargets[j].ID);
                                                                NotFoundRight = false;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    if (NotFoundRight)
                                                    {
                                                        maxKeyTMPID = Convert.ToByte(KeyTargets.Where(P => P.ID >= 25 && P.ID <= 48).Select(P => P.ID).Max() + 1);
                                                    }
                                                }
                                            }
                                            SetCMDTargetType = 2;
                                        }
                                        else if (bytMode == 18 && CsConst.bl3 || bytMode == 19 && CsConst.bl3)
                                        {
                                            // Third range: base 49, slots 49 to 72, header type 3.
                                            oldValue1 = 49;
                                            if (KeyTargets == null || KeyTargets.Count == 0)
                                            {
                                                if (dl == DialogResult.OK)
                                                {
                                                    if (tempPanel != null) tempPanel.myButtonList[mintChannelNum - 1].ReadTargets(tempPanel);
                                                    else if (tempEnviroPanel != null) tempEnviroPanel.myButtonList[mintChannelNum - 1].ReadTargets(tempEnviroPanel);

                                                    if (KeyTargets != null)
                                                    {
                                                        bool NotFoundRight = true;
                                                        for (int j = 0; j < KeyTargets.Count; j++)
                                                        {
                                                            if (KeyTargets[j].ID >= 49 && KeyTargets[j].ID <= 72)
                                                            {
                                                                if (KeyTargets[j].Type == 0 || KeyTargets[j].Type == 255)
                                                                {
                                                                    maxKeyTMPID = Convert.ToByte(KeyTargets[j].ID);
                                                                    NotFoundRight = false;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                        if (NotFoundRight)
                                                        {
                                                            maxKeyTMPID = Convert.ToByte(KeyTargets.Where(P => P.ID >= 49 && P.ID <= 72).Select(P => P.ID).Max() + 1);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    maxKeyTMPID = oldValue1;
                                                }
                                            }
                                            else
                                            {
                                                if (KeyTargets != null)
                                                {
                                                    bool NotFoundRight = true;
                                                    for (int j = 0; j < KeyTargets.Count; j++)
                                                    {
                                                        if (KeyTargets[j].ID >= 49 && KeyTargets[j].ID <= 72)
                                                        {
                                                            if (KeyTargets[j].Type == 0 || KeyTargets[j].Type == 255)
                                                            {
                                                                maxKeyTMPID = Convert.ToByte(KeyTargets[j].ID);
                                                                NotFoundRight = false;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    if (NotFoundRight)
                                                    {
                                                        maxKeyTMPID = Convert.ToByte(KeyTargets.Where(P => P.ID >= 49 && P.ID <= 72).Select(P => P.ID).Max() + 1);
                                                    }
                                                }
                                            }
                                            SetCMDTargetType = 3;
                                        }
                                        else if (bytMode == 18 && CsConst.bl4 || bytMode == 19 && CsConst.bl4)
                                        {
                                            // Fourth range: base 73, slots 73 to 96, header type
                                            // 4. A full range gives 97, and 97 minus 73 is 24,
                                            // which fails the limit.
                                            oldValue1 = 73;
                                            if (KeyTargets == null || KeyTargets.Count == 0)
                                            {
                                                if (dl == DialogResult.OK)
                                                {
                                                    if (tempPanel != null) tempPanel.myButtonList[mintChannelNum - 1].ReadTargets(tempPanel);
                                                    else if (tempEnviroPanel != null) tempEnviroPanel.myButtonList[mintChannelNum - 1].ReadTargets(tempEnviroPanel);

                                                    if (KeyTargets != null)
                                                    {
                                                        bool NotFoundRight = true;
                                                        for (int j = 0; j < KeyTargets.Count; j++)
                                                        {
                                                            if (KeyTargets[j].ID >= 73 && KeyTargets[j].ID <= 96)
                                                            {
                                                                if (KeyTargets[j].Type == 0 || KeyTargets[j].Type == 255)
                                                                {
                                                                    maxKeyTMPID = Convert.ToByte(KeyTargets[j].ID);
                                                                    NotFoundRight = false;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                        if (NotFoundRight)
                                                        {
                                                            maxKeyTMPID = Convert.ToByte(KeyTargets.Where(P => P.ID >= 73 && P.ID <= 96).Select(P => P.ID).Max() + 1);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    maxKeyTMPID = oldValue1;
                                                }
                                            }
                                            else
                                            {
                                                if (KeyTargets != null)
                                                {
                                                    bool NotFoundRight = true;
                                                    for (int j = 0; j < KeyTargets.Count; j++)
                                                    {
                                                        if (KeyTargets[j].ID >= 73 && KeyTargets[j].ID <= 96)
                                                        {
                                                            if (KeyTargets[j].Type == 0 || KeyTargets[j].Type == 255)
                                                            {
                                                                maxKeyTMPID = Convert.ToByte(KeyTargets[j].ID);
                                                                NotFoundRight = false;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    if (NotFoundRight)
                                                    {
                                                        maxKeyTMPID = Convert.ToByte(KeyTargets.Where(P => P.ID >= 73 && P.ID <= 96).Select(P => P.ID).Max() + 1);
                                                    }
                                                }
                                            }
                                            SetCMDTargetType = 4;
                                        }
                                        else
                                        {
                                            // A chosen group that no branch above matches falls
                                            // back to the general search with type 1 and base 0.
                                            // This covers every choice in mode 21, and the first,
                                            // third or fourth group in modes such as 9.
                                            MustDo4SetMore = true;
                                            SetCMDTargetType = 1;
                                        }
                                    }
                                }
                                else
                                {
                                    // Multi-target modes outside is4ButtonPanel, such as 4, 5, 7,
                                    // 13 and any unlisted mode, go straight to the general search.
                                    MustDo4SetMore = true;
                                    SetCMDTargetType = 1;
                                }

                                // The general search treats every ID up to SaveMaxCount as one
                                // range with base 0. With limit 99 and a start at 1, the loop
                                // admits slots 1 to 99, because 99 is below 99 + 1.
                                if (MustDo4SetMore)
                                {
                                    if (KeyTargets == null || KeyTargets.Count == 0)
                                    {
                                        // The hint and the ReadTargets call happen only when no
                                        // targets are cached. With cached targets the search below
                                        // runs directly.
                                        if (!isRemaid2)
                                        {
                                            string strHint = string.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99384", ""), CsConst.mstrINIDefault.IniReadValue("keyMode", "000" + bytMode.ToString("D2"), ""), SaveMaxCount.ToString(), intGpCMDRow.ToString());
                                            CommonUserControl.FrmHint dlgHintTmp = new CommonUserControl.FrmHint(strHint, true);
                                            dlgHintTmp.CheckChangeEvent += isShowAgain => CsConst.isNoHintAnyMore = !isShowAgain;

                                            dl = dlgHintTmp.ShowDialog();
                                            isRemaid2 = CsConst.isNoHintAnyMore;
                                        }
                                        // A decline, or a skipped hint whose stored dl is not OK,
                                        // starts at slot 1 without reading targets.
                                        if (dl == DialogResult.OK)
                                        {
                                            if (tempPanel != null) tempPanel.myButtonList[mintChannelNum - 1].ReadTargets(tempPanel);
                                            else if (tempEnviroPanel != null) tempEnviroPanel.myButtonList[mintChannelNum - 1].ReadTargets(tempEnviroPanel);

                                            if (KeyTargets != null)
                                            {
                                                bool NotFoundRight = true;
                                                for (int j = 0; j < KeyTargets.Count; j++)
                                                {
                                                    if (KeyTargets[j].ID <= SaveMaxCount)
                                                    {
                                                        if (KeyTargets[j].Type == 0 || KeyTargets[j].Type == 255)
                                                        {
                                                            maxKeyTMPID = Convert.ToByte(KeyTargets[j].ID);
                                                            NotFoundRight = false;
                                                            break;
                                                        }
                                                    }
                                                }
                                                if (NotFoundRight)
                                                {
                                                    // For example, with limit 99 and IDs 1 to 3 all
                                                    // holding types other than 0 or 255, the start
                                                    // becomes 4.
                                                    maxKeyTMPID = Convert.ToByte(KeyTargets.Where(P => P.ID <= SaveMaxCount).Select(P => P.ID).Max() + 1);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            maxKeyTMPID = 1;
                                        }
                                    }
                                    else
                                    {
                                        if (KeyTargets != null)
                                        {
                                            bool NotFoundRight = true;
                                            for (int j = 0; j < KeyTargets.Count; j++)
                                            {
                                                if (KeyTargets[j].ID <= SaveMaxCount)
                                                {
                                                    if (KeyTargets[j].Type == 0 || KeyTargets[j].Type == 255)
                                                    {
                                                        maxKeyTMPID = Convert.ToByte(KeyTargets[j].ID);
                                                        NotFoundRight = false;
                                                        break;
                                                    }
                                                }
                                            }
                                            if (NotFoundRight)
                                            {
                                                maxKeyTMPID = Convert.ToByte(KeyTargets.Where(P => P.ID <= SaveMaxCount).Select(P => P.ID).Max() + 1);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Commands beyond the limit are silently dropped. A record is queued only
                        // while its slot offset from the base, maxKeyTMPID minus oldValue1, is at
                        // most SaveMaxCount, or below it where the base is the group's first slot.
                        // For example, with base 25, limit 24 and a start at slot 30, slots 30 to
                        // 48 pass. maxKeyTMPID is a byte, so it wraps after 255.
                        if (isNotTmpChoice)
                        {
                            // Every row is visited, but a row is queued only while its slot is
                            // within range. maxKeyTMPID grows only when a record is queued, so
                            // once one row fails, every later row fails too.
                            for (int j = 0; j < g.RowCount; j++)
                            {
                                if (maxKeyTMPID - oldValue1 < SaveMaxCount + ((bytMode == 18 || bytMode == 19) && oldValue1 > 0 ? 0 : 1))
                                {
                                    byte[] BytBufOfTarget = new byte[9];
                                    // Byte 0 is the button number from the same cell as
                                    // mintChannelNum, and byte 1 is the slot ID.
                                    BytBufOfTarget[0] = Convert.ToByte(dgvButton[0, rowIndex].Value.ToString());
                                    BytBufOfTarget[1] = maxKeyTMPID;
                                    // Bytes 2 to 8 are copied from positions 2 to 8 of the command
                                    // built for row j. Its first two bytes are not used, because
                                    // the button and slot replace them.
                                    byte[] buf = RENVETOSysPF.GetReadyCMDDataFromDataGrid(g, j, mintDeviceType);
                                    Array.Copy(buf, 2, BytBufOfTarget, 2, 7);

                                    // Enviro panels take 12-byte records. Array.Resize keeps the 9
                                    // bytes and zero-fills the rest, so byte 10 stays 0. Bytes 9
                                    // and 11 get a pair chosen by whether the model is in
                                    // EnviroPanelHas36Buttons.
                                    if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(mintDeviceType))
                                    {
                                        Array.Resize(ref BytBufOfTarget, 12);
                                        if (EnviroNewDeviceTypeList.EnviroPanelHas36Buttons.Contains(mintDeviceType))
                                        {
                                            BytBufOfTarget[9] = 4;
                                            BytBufOfTarget[11] = 36;
                                        }
                                        else
                                        {
                                            BytBufOfTarget[9] = 5;
                                            BytBufOfTarget[11] = 60;
                                        }
                                    }

                                    CsConst.TargetsBuf.Enqueue(BytBufOfTarget);
                                    maxKeyTMPID++;
                                }
                            }
                        }
                        else
                        {
                            // Template commands are copied field by field in the order Type,
                            // SubnetID, DeviceID, then Param1 to Param4, under the same slot limit
                            // as the grid loop.
                            foreach (UVCMD.ControlTargets templist in CsConst.myTemplates[indexOfSelectedTmp].GpCMD)
                            {
                                if (maxKeyTMPID - oldValue1 < SaveMaxCount + ((bytMode == 18 || bytMode == 19) && oldValue1 > 0 ? 0 : 1))
                                {
                                    byte[] BytBufOfTarget = new byte[9];
                                    BytBufOfTarget[0] = Convert.ToByte(dgvButton[0, rowIndex].Value.ToString());
                                    BytBufOfTarget[1] = maxKeyTMPID;
                                    // Convert.ToByte throws on any value outside 0 to 255. The
                                    // catch then ends the drop before the header is built, leaving
                                    // earlier records in the queue.
                                    BytBufOfTarget[2] = Convert.ToByte(templist.Type);
                                    BytBufOfTarget[3] = Convert.ToByte(templist.SubnetID);
                                    BytBufOfTarget[4] = Convert.ToByte(templist.DeviceID);
                                    BytBufOfTarget[5] = Convert.ToByte(templist.Param1);
                                    BytBufOfTarget[6] = Convert.ToByte(templist.Param2);
                                    BytBufOfTarget[7] = Convert.ToByte(templist.Param3);
                                    BytBufOfTarget[8] = Convert.ToByte(templist.Param4);

                                    // Same 12-byte extension as in the grid loop, with the pair
                                    // again chosen by EnviroPanelHas36Buttons.
                                    if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(mintDeviceType))
                                    {
                                        Array.Resize(ref BytBufOfTarget, 12);
                                        if (EnviroNewDeviceTypeList.EnviroPanelHas36Buttons.Contains(mintDeviceType))
                                        {
                                            BytBufOfTarget[9] = 4;
                                            BytBufOfTarget[11] = 36;
                                        }
                                        else
                                        {
                                            BytBufOfTarget[9] = 5;
                                            BytBufOfTarget[11] = 60;
                                        }
                                    }

                                    CsConst.TargetsBuf.Enqueue(BytBufOfTarget);
                                    maxKeyTMPID++;
                                }
                            }
                        }

                        // A new list replaces any earlier one, so it holds only this job's header.
                        CsConst.MyUPload2DownLists = new List<byte[]>();
                        // Layout: bytes 0 and 1 are the key device's subnet and device IDs, and 2
                        // and 3 the command. Bytes 4 to 7 are the device type and device index,
                        // each high byte first. Byte 8 is 1, 9 the queued record count, 10
                        // SetCMDTargetType, 11 the base slot and 12 the button number. Bytes 13 to
                        // 29 stay 0.
                        byte[] BytBufOfPro = new byte[30];
                        BytBufOfPro[0] = mintSubIDOfKey;
                        BytBufOfPro[1] = mintDeviceIDOfKey;
                        int SND_DOWN_PROGRAM = 0xe002;
                        // 0xE002 is 57346. Dividing by 256 gives 224 (0xE0) with remainder 2, so
                        // the two bytes are E0 then 02.
                        BytBufOfPro[2] = Convert.ToByte(SND_DOWN_PROGRAM / 256);
                        BytBufOfPro[3] = Convert.ToByte(SND_DOWN_PROGRAM % 256);
                        // A device type or index above 65535 makes ToByte throw on the high byte.
                        BytBufOfPro[4] = Convert.ToByte(mintDeviceType / 256);
                        BytBufOfPro[5] = Convert.ToByte(mintDeviceType % 256);
                        BytBufOfPro[6] = Convert.ToByte(mintDeviceIndex / 256);
                        BytBufOfPro[7] = Convert.ToByte(mintDeviceIndex % 256);

                        BytBufOfPro[8] = 1;
                        // The count is taken after both loops, so it matches what TargetsBuf
                        // holds. It can be 0, for example in mode 0 or for a full 24-slot range.
                        BytBufOfPro[9] = Convert.ToByte(CsConst.TargetsBuf.Count);

                        BytBufOfPro[10] = SetCMDTargetType;
                        BytBufOfPro[11] = oldValue1;
                        BytBufOfPro[12] = Convert.ToByte(mintChannelNum);

                        CsConst.MyUPload2DownLists.Add(BytBufOfPro);

                        // TargetsBuf, MyUPload2DownLists and MyUpload2Down are shared CsConst
                        // values, all set before the modal dialog opens. ShowDialog blocks until
                        // the dialog closes.
                        CsConst.MyUpload2Down = 5;

                        FrmDownloadShow f2 = new FrmDownloadShow();

                        f2.ShowDialog();

                        // Runs only after the download dialog has closed, with the same load info
                        // and device index built at the start.
                        RENVETOSysPF.sysKeyTargetInfo(mstrLoadInfo, mintDeviceIndex);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure ends the drop with only a debug trace, and the user sees no message.
                // Debug.WriteLine is compiled only into builds with DEBUG defined.
                Debug.WriteLine(ex.ToString());
            }
        }
    }
}
