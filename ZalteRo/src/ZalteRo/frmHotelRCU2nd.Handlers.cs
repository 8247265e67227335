/*
 * Reads and writes the hotel room controller's pages and keeps this window's edits in the module
 * object oHotelModule2nd. The selected tab picks a page number from TabPages. tbDown packs that
 * page into a single request for FrmDownloadShow, and after a read the dialog's closing runs
 * UpdateDisplayInformationAccordingly, which redraws the page from the module. The change handlers
 * copy control values into the module and set its isSave flags. They return early while isLoading
 * or isRead is raised, which the redraw does so that its own control updates aren't written back;
 * handlers with no effect here only put their control's name in the status line.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// The window's load, read/save and the handlers its layout wires that no piece writes. Each page reads and
    /// writes through FrmDownloadShow (HotelModule2nd.DownloadRCUInfosFrmDevice / UploadRCUInfosToDevice) with the
    /// page number the module's upload gives it; handlers whose purpose the code doesn't show say so in the status line.
    /// </summary>
    public partial class frmHotelRCU2nd : Form
    {
        /// <summary>
        /// The upload's page of each tab, in tab order: basic (1), basic devices (3: the hardware objects), keys (5),
        /// doorbell (4), scenes (6), common logic (7), room status (8), custom logic (9), IR keys (11), IR codes (10).
        /// </summary>
        private static readonly byte[] TabPages = { 1, 3, 5, 4, 6, 7, 8, 9, 11, 10 };
        /// <summary>
        /// Pages already read in this window. tbDown adds a page when its read starts, not when the
        /// read ends, so switching back to that tab never reads it again; only btnRefreshInfo reads
        /// it again.
        /// </summary>
        private readonly HashSet<byte> ReadPages = new HashSet<byte>();
        /// <summary>
        /// Page number of the selected tab, taken from TabPages. It starts at 1, the basic page,
        /// and it is the page byte tbDown sends.
        /// </summary>
        private byte MyActivePage = 1;

        private void frmHotelRCU2nd_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            // SelectedIndex is -1 when no tab is selected; Math.Max turns that into 0, so the
            // index into TabPages stays valid and page 1 is chosen.
            MyActivePage = TabPages[Math.Max(0, tabControl.SelectedIndex)];
            // In edit mode 1 the active page is read from the device at once, and tbDown records
            // it in ReadPages; in any other mode the window only draws what the module already
            // holds.
            if (CsConst.MyEditMode == 1)
                tbDown(0);
            else
                UpdateDisplayInformationAccordingly(null, null);
        }

        private void tabRelay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A -1 index occurs while the tab control has no selection and would fall outside
            // TabPages.
            if (tabControl.SelectedIndex < 0) return;
            // The index picks the page from TabPages, so the third tab gives page 5. A page
            // already in ReadPages, or any page outside edit mode, is only redrawn.
            MyActivePage = TabPages[tabControl.SelectedIndex];
            // Each page is read from the device once; later switches only redraw it.
            if (CsConst.MyEditMode == 1 && !ReadPages.Contains(MyActivePage))
                tbDown(0);
            else
                UpdateDisplayInformationAccordingly(null, null);
        }

        private void btnRefreshInfo_Click(object sender, EventArgs e)
        {
            // Always reads again, whether or not ReadPages already holds the page.
            tbDown(0);
        }

        private void btnSaveInfo_Click(object sender, EventArgs e)
        {
            tbDown(1);
        }

        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            // Outside edit mode the write does nothing and the window closes at once. In edit mode
            // the write dialog is modal, so the window closes only after that dialog has closed.
            tbDown(1);
            this.Close();
        }

        /// <summary>
        /// Reads (0) or writes (1) the active page through FrmDownloadShow; a read redraws the page when it ends.
        /// </summary>
        private void tbDown(byte bytTag)
        {
            // Outside edit mode 1 the device is never reached: a read only redraws, and a write
            // does nothing.
            if (CsConst.MyEditMode == 1)
            {
                // A new list replaces the old one, so the dialog sees exactly this one request.
                CsConst.MyUPload2DownLists = new List<byte[]>();
                // The request bytes are subnet, device, device type high byte, device type low
                // byte, page, mintIDIndex high byte and mintIDIndex low byte. For example, a
                // device type of 300 becomes 1 and 44.
                byte[] byts = new byte[7] { SubNetID, DeviceID, (byte)(mywdDeviceType / 256), (byte)(mywdDeviceType % 256), MyActivePage, (byte)(mintIDIndex / 256), (byte)(mintIDIndex % 256) };
                CsConst.MyUPload2DownLists.Add(byts);
                // 0 asks FrmDownloadShow to read and 1 to write. It reaches the dialog through
                // CsConst together with MyUPload2DownLists, so both must be set before the dialog
                // is shown.
                CsConst.MyUpload2Down = bytTag;
                FrmDownloadShow MyFormDownload = new FrmDownloadShow();
                if (bytTag == 0)
                {
                    // Recorded before the dialog runs, so the page counts as read however the
                    // transfer ends.
                    ReadPages.Add(MyActivePage);
                    // Only a read redraws when the dialog closes. The handler's signature fits
                    // FormClosingEventHandler, so it can be hooked here and also called directly
                    // with nulls.
                    MyFormDownload.FormClosing += new FormClosingEventHandler(UpdateDisplayInformationAccordingly);
                }
                // Modal: the call returns only after the transfer dialog closes, so a read's
                // closing handler has already redrawn the page.
                MyFormDownload.ShowDialog();
            }
            else if (bytTag == 0)
                UpdateDisplayInformationAccordingly(null, null);
        }

        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            // Nothing is drawn until a module is attached, and this includes the call from Load.
            if (oHotelModule2nd == null) return;
            // Both flags stay raised while controls are filled, so the change handlers don't copy
            // the shown values back or set save flags. The finally block lowers them even if a
            // Show method throws.
            isLoading = true;
            isRead = true;
            try
            {
                // Only these three tabs are redrawn from the module here; any other selected tab
                // keeps its controls as they are.
                if (tabControl.SelectedTab == tabBasic)
                    ShowBasicInformation();
                else if (tabControl.SelectedTab == tabDoorbell)
                    ShowDoorbellInformation();
                else if (tabControl.SelectedTab == tabCustomLogic)
                    ShowLogicTables();
            }
            finally
            {
                isLoading = false;
                isRead = false;
            }
        }

        /// <summary>
        /// The basic page: seasons, how the room gets power (card or not, and the four times), the channel
        /// extra setting (sub-module start address) and the two 485 ports (function, enabled third-party devices).
        /// </summary>
        private void ShowBasicInformation()
        {
            ShowSeason(oHotelModule2nd.spring, dtSpringStart, dtSpringEnd);
            ShowSeason(oHotelModule2nd.summer, dtSummerStart, dtSummerEnd);
            ShowSeason(oHotelModule2nd.autumn, dtAutumnStart, dtAutumnEnd);
            ShowSeason(oHotelModule2nd.winter, dtWinterStart, dtWinterEnd);
            // A value of 1 checks "via card" and 2 checks "no card needed"; any other value leaves
            // both radio buttons unchecked.
            rbViaCard.Checked = oHotelModule2nd.bObtainPower == 1;
            rbNoCardNeeded.Checked = oHotelModule2nd.bObtainPower == 2;
            // Each stored time is clamped into its box's range, so a byte outside that range can't
            // throw.
            SetNumeric(numTime1, oHotelModule2nd.bytNoCardDetectionDelayTime);
            SetNumeric(numTime2, oHotelModule2nd.bytContinuousUnattendedDetectionTime);
            SetNumeric(numTime3, oHotelModule2nd.bytContinuousDetectionTime);
            SetNumeric(numTime4, oHotelModule2nd.bytOutDoorDelayTime);
            tbStartAddress.Text = oHotelModule2nd.bStartAddress.ToString();
            // The ports are drawn only when the 485 list exists, and at most its first two entries
            // are shown, because there are two sets of port controls.
            if (oHotelModule2nd.thirdPartConfig != null && oHotelModule2nd.thirdPartConfig.my485 != null)
            {
                // Each row holds one port's boxes in the bit order of bitEnable, so box index and
                // bit index match.
                CheckBox[][] boxes = {
                    new[] { chkbThirdPartPort1Panel, chkbThirdPartPort1Curtain, chkbThirdPartPort1DoorLock, chkbThirdPartPort1HVAC },
                    new[] { chkbThirdPartPort2Panel, chkbThirdPartPort2Curtain, chkbThirdPartPort2DoorLock, chkbThirdPartPort2HVAC } };
                ComboBox[] ports = { cbPort1, cbPort2 };
                for (int i = 0; i < oHotelModule2nd.thirdPartConfig.my485.Count && i < 2; i++)
                {
                    HotelModule2nd.port485Config port = oHotelModule2nd.thirdPartConfig.my485[i];
                    // A function value beyond the combo's items is skipped, which leaves the
                    // earlier selection in place instead of throwing.
                    if (port.function < ports[i].Items.Count) ports[i].SelectedIndex = port.function;
                    // Box bit is checked when GetBit reports 1 for that bit of the port's
                    // bitEnable.
                    for (int bit = 0; bit < 4; bit++)
                        boxes[i][bit].Checked = RENVETOSysPF.GetBit(port.bitEnable, bit) == 1;
                }
            }
        }

        /// <summary>
        /// Puts a stored month and day into a picker using the year 2000, a leap year, so 29
        /// February is accepted. An invalid date, such as month 13 or 31 April, leaves that picker
        /// unchanged. The assignment raises the picker's ValueChanged, which SetSeason ignores
        /// while isLoading is raised.
        /// </summary>
        private static void ShowSeason(HotelModule2nd.SeasonStartAndEnd season, DateTimePicker start, DateTimePicker end)
        {
            if (season == null) return;
            if (season.StartMonth >= 1 && season.StartMonth <= 12 && season.StartDay >= 1 && season.StartDay <= DateTime.DaysInMonth(2000, season.StartMonth))
                start.Value = new DateTime(2000, season.StartMonth, season.StartDay);
            if (season.EndMonth >= 1 && season.EndMonth <= 12 && season.EndDay >= 1 && season.EndDay <= DateTime.DaysInMonth(2000, season.EndMonth))
                end.Value = new DateTime(2000, season.EndMonth, season.EndDay);
        }

        /// <summary>
        /// NumericUpDown.Value throws outside Minimum..Maximum, so the value is clamped first; for
        /// example, 300 put into a box whose maximum is 255 becomes 255.
        /// </summary>
        private static void SetNumeric(NumericUpDown num, int value)
        {
            num.Value = Math.Max(num.Minimum, Math.Min(num.Maximum, value));
        }

        /// <summary>
        /// The doorbell page: the doorbell control module (subnet, device, enable: DoorbellInformation), the
        /// doorbell relay (enable, close delay, relay number) and the indicator states of the ten dry contacts.
        /// </summary>
        private void ShowDoorbellInformation()
        {
            // Only the first three bytes are used: subnet, device and the enable flag (1 means
            // enabled). A missing or shorter array leaves these boxes as they were.
            if (oHotelModule2nd.DoorbellInformation != null && oHotelModule2nd.DoorbellInformation.Length >= 3)
            {
                tbBellSub.Text = oHotelModule2nd.DoorbellInformation[0].ToString();
                tbBellDev.Text = oHotelModule2nd.DoorbellInformation[1].ToString();
                chbBellEnable.Checked = oHotelModule2nd.DoorbellInformation[2] == 1;
            }
            HotelModule2nd.DoorBellProperty bell = oHotelModule2nd.Doorbell;
            // If there is no Doorbell, or below it no DryContact, the remaining controls keep
            // their earlier text.
            if (bell == null) return;
            chbDoolbell.Checked = bell.Enable;
            txtDelay.Text = bell.CloseDelay.ToString();
            txtDoorbellRelayNo.Text = bell.DoorbellRelayNo.ToString();
            HotelModule2nd.DoorBellLEDDryContact leds = bell.DryContact;
            if (leds == null) return;
            // Both arrays list contacts 1 to 10 in the same order, so index i pairs state i with
            // box i.
            byte[] states = { leds.ledDryContact1, leds.ledDryContact2, leds.ledDryContact3, leds.ledDryContact4, leds.ledDryContact5,
                leds.ledDryContact6, leds.ledDryContact7, leds.ledDryContact8, leds.ledDryContact9, leds.ledDryContact10 };
            TextBox[] boxes = { tbDoorBellDryContact1, tbDoorBellDryContact2, tbDoorBellDryContact3, tbDoorBellDryContact4, tbDoorBellDryContact5,
                tbDoorBellDryContact6, tbDoorBellDryContact7, tbDoorBellDryContact8, tbDoorBellDryContact9, tbDoorBellDryContact10 };
            for (int i = 0; i < boxes.Length; i++)
                boxes[i].Text = states[i].ToString();
        }

        /// <summary>
        /// Says in the status line that what this control does can't be told from the program's code.
        /// </summary>
        private void ShowPurposeUnknown(object sender)
        {
            // A ToolStripItem, such as a menu item, isn't a Control, so its name is read
            // separately; any other sender gives an empty name.
            string name = sender is Control ? ((Control)sender).Name : sender is ToolStripItem ? ((ToolStripItem)sender).Name : "";
            tsl1.Text = name + ": what this does can't be told from the program's code; it does nothing here.";
        }

        #region 通道附加设置(子模块起始地址)
        /// <summary>
        /// Reads the sub-module start address straight from the module's own call, outside the page
        /// read. The box changes only when that call returns true.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            if (oHotelModule2nd == null) return;
            Cursor.Current = Cursors.WaitCursor;
            if (oHotelModule2nd.ReadSubModuleStartAddressInformation())
                tbStartAddress.Text = oHotelModule2nd.bStartAddress.ToString();
            Cursor.Current = Cursors.Default;
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            if (oHotelModule2nd == null) return;
            byte bStart;
            // Text that isn't a whole number from 0 to 255 sends nothing; for example, "256" or an
            // empty box fails the parse.
            if (!byte.TryParse(tbStartAddress.Text, out bStart)) return;
            Cursor.Current = Cursors.WaitCursor;
            // Stored in the module before the modify call, which takes no argument.
            oHotelModule2nd.bStartAddress = bStart;
            oHotelModule2nd.ModifySubModuleStartAddressInformation();
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region 季节
        /// <summary>
        /// The season is taken by ref, so a missing season object can be created and stored back
        /// into the module. Both pickers are copied on every call, so changing either end rewrites
        /// the whole season. Returns while isLoading is raised, so the assignments made by
        /// ShowSeason aren't copied back.
        /// </summary>
        private void SetSeason(ref HotelModule2nd.SeasonStartAndEnd season, DateTimePicker start, DateTimePicker end)
        {
            if (isLoading || oHotelModule2nd == null) return;
            if (season == null) season = new HotelModule2nd.SeasonStartAndEnd();
            // Only the month and the day are kept; the picker's year is dropped.
            season.StartMonth = (byte)start.Value.Month;
            season.StartDay = (byte)start.Value.Day;
            season.EndMonth = (byte)end.Value.Month;
            season.EndDay = (byte)end.Value.Day;
        }

        /// <summary>
        /// The null test must come before SetSeason, because taking ref to a field of a null module
        /// throws before SetSeason's own check can run.
        /// </summary>
        private void dtSpringStart_ValueChanged(object sender, EventArgs e) { if (oHotelModule2nd != null) SetSeason(ref oHotelModule2nd.spring, dtSpringStart, dtSpringEnd); }
        private void dtSpringEnd_ValueChanged(object sender, EventArgs e) { if (oHotelModule2nd != null) SetSeason(ref oHotelModule2nd.spring, dtSpringStart, dtSpringEnd); }
        private void dtSummerStart_ValueChanged(object sender, EventArgs e) { if (oHotelModule2nd != null) SetSeason(ref oHotelModule2nd.summer, dtSummerStart, dtSummerEnd); }
        private void dtSummerEnd_ValueChanged(object sender, EventArgs e) { if (oHotelModule2nd != null) SetSeason(ref oHotelModule2nd.summer, dtSummerStart, dtSummerEnd); }
        private void dtAutumnStart_ValueChanged(object sender, EventArgs e) { if (oHotelModule2nd != null) SetSeason(ref oHotelModule2nd.autumn, dtAutumnStart, dtAutumnEnd); }
        private void dtAutumnEnd_ValueChanged(object sender, EventArgs e) { if (oHotelModule2nd != null) SetSeason(ref oHotelModule2nd.autumn, dtAutumnStart, dtAutumnEnd); }
        private void dtWinterStart_ValueChanged(object sender, EventArgs e) { if (oHotelModule2nd != null) SetSeason(ref oHotelModule2nd.winter, dtWinterStart, dtWinterEnd); }
        private void dtWinterEnd_ValueChanged(object sender, EventArgs e) { if (oHotelModule2nd != null) SetSeason(ref oHotelModule2nd.winter, dtWinterStart, dtWinterEnd); }
        #endregion

        #region 时间
        /// <summary>
        /// "PC Time": puts the computer's date and time into the date picker and the hour/minute/second boxes.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            // A single DateTime.Now value feeds all four controls, so the date and the time come
            // from the same instant.
            DateTime now = DateTime.Now;
            numPicker.Value = now;
            // Setting each Value raises that box's ValueChanged; for numLogicTime1 this only
            // reports in the status line.
            numLogicTime1.Value = now.Hour;
            numLogicTime2.Value = now.Minute;
            numLogicTime3.Value = now.Second;
        }

        /// <summary>
        /// The weekday of the picked date, beside it.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            // DayOfWeek.ToString gives the English name, such as "Monday".
            lbLogicWeek.Text = numPicker.Value.DayOfWeek.ToString();
        }

        /// <summary>
        /// These handlers change no data; each one only names its control in the status line.
        /// </summary>
        private void numLogicTime1_ValueChanged(object sender, EventArgs e) { ShowPurposeUnknown(sender); }
        private void chbTime_CheckedChanged(object sender, EventArgs e) { ShowPurposeUnknown(sender); }
        private void button4_Click(object sender, EventArgs e) { ShowPurposeUnknown(sender); }
        private void button6_Click(object sender, EventArgs e) { ShowPurposeUnknown(sender); }
        #endregion

        #region 常用逻辑
        /// <summary>
        /// Redraws the common-logic settings of the selected logic row (as a click on it does).
        /// </summary>
        private void DisplayCommonLogicInformation()
        {
            // With no current cell there is no row to show.
            if (RgLogicList.CurrentCell == null) return;
            // Event arguments built from the current cell make the click handler run as if that
            // cell had been clicked.
            RgLogicList_CellClick(RgLogicList, new DataGridViewCellEventArgs(RgLogicList.CurrentCell.ColumnIndex, RgLogicList.CurrentCell.RowIndex));
        }

        private void numDayTimeStart_ValueChanged(object sender, EventArgs e)
        {
            // isRead is raised while the page is drawn, so values shown from the module aren't
            // written back.
            if (isRead || oHotelModule2nd == null || oHotelModule2nd.myWeclomeLogic == null) return;
            // Convert.ToByte rounds the box's decimal value and throws above 255, so the box's
            // range has to stay within 0 to 255.
            oHotelModule2nd.myWeclomeLogic.DayStartHour = Convert.ToByte(numDayTimeStart.Value);
            oHotelModule2nd.myWeclomeLogic.isSaveInfo1 = true;
        }

        private void numDayTimeEnd_ValueChanged(object sender, EventArgs e)
        {
            if (isRead || oHotelModule2nd == null || oHotelModule2nd.myWeclomeLogic == null) return;
            oHotelModule2nd.myWeclomeLogic.DayEndHour = Convert.ToByte(numDayTimeEnd.Value);
            oHotelModule2nd.myWeclomeLogic.isSaveInfo1 = true;
        }

        /// <summary>
        /// Home recovery of the welcome logic: 1 reverts to the last status (with its shielding-restore table),
        /// 2 executes the given scene (as the master switch's sceneOutputType).
        /// </summary>
        private void rbRevertStatus_CheckedChanged(object sender, EventArgs e)
        {
            if (isRead || oHotelModule2nd == null || oHotelModule2nd.myWeclomeLogic == null) return;
            // Checked gives 1 (revert to last status) and unchecked gives 2 (execute scene).
            oHotelModule2nd.myWeclomeLogic.HomeRecoveryType = (byte)(rbRevertStatus.Checked ? 1 : 2);
            oHotelModule2nd.myWeclomeLogic.isSaveInfo4 = true;
            // The shielding-restore table is shown only for "revert status" while
            // iCurrentFixedLogic is from 8 to 15; for example, 7 hides it even when "revert
            // status" is chosen.
            gbShieldingRestore.Visible = rbRevertStatus.Checked && iCurrentFixedLogic >= 8 && iCurrentFixedLogic <= 15;
        }

        private void rbExecuteScene_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons raise a change when the choice flips, and both paths read
            // rbRevertStatus, so either one sets the same value.
            rbRevertStatus_CheckedChanged(sender, e);
        }

        private void chkbSleepLogicEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (isRead || oHotelModule2nd == null || oHotelModule2nd.mySleepModeCommonLogic == null) return;
            // Convert.ToByte of a bool stores 1 for checked and 0 for unchecked.
            oHotelModule2nd.mySleepModeCommonLogic.enable = Convert.ToByte(chkbSleepLogicEnable.Checked);
            oHotelModule2nd.mySleepModeCommonLogic.isSaveInfo1 = true;
        }

        private void numDelayTimeForDeepSleep_ValueChanged(object sender, EventArgs e)
        {
            if (isRead || oHotelModule2nd == null || oHotelModule2nd.mySleepModeCommonLogic == null) return;
            oHotelModule2nd.mySleepModeCommonLogic.DelayTimeForDeepSleep = Convert.ToByte(numDelayTimeForDeepSleep.Value);
            oHotelModule2nd.mySleepModeCommonLogic.isSaveInfo1 = true;
        }

        /// <summary>
        /// These two only report while neither flag is raised, so filling the grid doesn't keep
        /// writing to the status line.
        /// </summary>
        private void RgLogicList_CellValueChanged(object sender, DataGridViewCellEventArgs e) { if (!isRead && !isLoading) ShowPurposeUnknown(sender); }
        private void RgLogicList_CellEnter(object sender, DataGridViewCellEventArgs e) { if (!isRead && !isLoading) ShowPurposeUnknown(sender); }
        private void dgRecovery_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) { ShowPurposeUnknown(sender); }
        private void dgRecovery_CellValueChanged(object sender, DataGridViewCellEventArgs e) { if (!isLoading) ShowPurposeUnknown(sender); }
        private void dgvShieldingRestoreSetting_KeyUp(object sender, KeyEventArgs e) { ShowPurposeUnknown(sender); }
        private void dgvShieldingRestoreSetting_MouseClick(object sender, MouseEventArgs e) { ShowPurposeUnknown(sender); }
        private void dgSceneRoomStatus_CellEnter(object sender, DataGridViewCellEventArgs e) { if (!isRead) ShowPurposeUnknown(sender); }

        /// <summary>
        /// Which room-status scene a row of dgSceneRoomStatus stands for is written nowhere (its filling code is
        /// missing), so an edit there can't be put into the module.
        /// </summary>
        private void UpdateClassWithItsColomnAndDataRoomStatus(int selectrow, byte bytEnable, byte bytProgramId, byte bytDelay, byte bytColumn, string strAreaname)
        {
            ShowPurposeUnknown(dgSceneRoomStatus);
        }
        #endregion

        #region 场景
        private void tbZoneRemark_TextChanged(object sender, EventArgs e)
        {
            // Only the first area is edited; a missing or empty area list makes the change a
            // no-op.
            if (isLoading || oHotelModule2nd == null || oHotelModule2nd.myArea == null || oHotelModule2nd.myArea.Count == 0) return;
            oHotelModule2nd.myArea[0].remark = tbZoneRemark.Text;
            oHotelModule2nd.myArea[0].isSaveRemark = true;
        }

        private void numSumOfScenes_ValueChanged(object sender, EventArgs e)
        {
            if (isLoading || oHotelModule2nd == null || oHotelModule2nd.myArea == null || oHotelModule2nd.myArea.Count == 0) return;
            oHotelModule2nd.myArea[0].ScenesCount = Convert.ToByte(numSumOfScenes.Value);
            oHotelModule2nd.myArea[0].isSaveScenesCount = true;
        }

        private void numSumOfTargets_ValueChanged(object sender, EventArgs e)
        {
            if (isLoading || oHotelModule2nd == null || oHotelModule2nd.myArea == null || oHotelModule2nd.myArea.Count == 0) return;
            // The selected grid row's index is used as the scene index; with no selected row, or a
            // row beyond the scene list, nothing changes.
            if (oHotelModule2nd.myArea[0].myScenes == null || dgvScenes.CurrentRow == null || dgvScenes.CurrentRow.Index >= oHotelModule2nd.myArea[0].myScenes.Count) return;
            HotelModule2nd.Scenes scene = oHotelModule2nd.myArea[0].myScenes[dgvScenes.CurrentRow.Index];
            scene.TargetsCount = Convert.ToByte(numSumOfTargets.Value);
            scene.isSaveSceneTargetCount = true;
        }

        private void dgvScenes_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits the edit at once, so a checkbox click raises CellValueChanged straight away
            // and not only when the cell loses focus.
            dgvScenes.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Column 1 is the scene's name, column 2 whether it is enabled.
        /// </summary>
        private void dgvScenes_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isLoading || e.RowIndex < 0 || oHotelModule2nd == null || oHotelModule2nd.myArea == null || oHotelModule2nd.myArea.Count == 0) return;
            if (oHotelModule2nd.myArea[0].myScenes == null || e.RowIndex >= oHotelModule2nd.myArea[0].myScenes.Count) return;
            HotelModule2nd.Scenes scene = oHotelModule2nd.myArea[0].myScenes[e.RowIndex];
            // A column-1 edit stores the remark and sets isSaveSceneRemark, and an empty cell
            // gives an empty string, not null. A column-2 edit sets only scene.enable and raises
            // no save flag.
            if (e.ColumnIndex == 1)
            {
                scene.remark = dgvScenes[1, e.RowIndex].Value == null ? "" : dgvScenes[1, e.RowIndex].Value.ToString();
                scene.isSaveSceneRemark = true;
            }
            else if (e.ColumnIndex == 2)
                scene.enable = Convert.ToBoolean(dgvScenes[2, e.RowIndex].Value);
        }

        private void dgvScenes_CellClick(object sender, DataGridViewCellEventArgs e) { ShowPurposeUnknown(sender); }
        private void btnSetSumOfScenes_Click(object sender, EventArgs e) { ShowPurposeUnknown(sender); }
        private void btnSetSumOfTargets_Click(object sender, EventArgs e) { ShowPurposeUnknown(sender); }
        private void btnAddScene_Click(object sender, EventArgs e) { ShowPurposeUnknown(sender); }
        private void btnAddTarget_Click(object sender, EventArgs e) { ShowPurposeUnknown(sender); }
        private void startTestingToolStripMenuItem_Click(object sender, EventArgs e) { ShowPurposeUnknown(sender); }
        #endregion

        #region 门铃
        private void chbDoolbell_CheckedChanged(object sender, EventArgs e)
        {
            // The handler is skipped while the page is drawn; otherwise the check box becomes the
            // doorbell's Enable value and is marked for saving.
            if (isLoading || oHotelModule2nd == null || oHotelModule2nd.Doorbell == null) return;
            oHotelModule2nd.Doorbell.Enable = chbDoolbell.Checked;
            oHotelModule2nd.Doorbell.isSaveDoorBellInfo = true;
        }

        private void txtDelay_TextChanged(object sender, EventArgs e)
        {
            byte value;
            // Text that doesn't parse as 0 to 255, such as empty text, letters or "300", leaves
            // CloseDelay as it was.
            if (isLoading || oHotelModule2nd == null || oHotelModule2nd.Doorbell == null || !byte.TryParse(txtDelay.Text, out value)) return;
            oHotelModule2nd.Doorbell.CloseDelay = value;
            oHotelModule2nd.Doorbell.isSaveDoorBellInfo = true;
        }

        private void txtDelay_Leave(object sender, EventArgs e)
        {
            // On leaving, the box is filled again from the module, so invalid text goes back to
            // the last accepted value.
            if (oHotelModule2nd != null && oHotelModule2nd.Doorbell != null)
                txtDelay.Text = oHotelModule2nd.Doorbell.CloseDelay.ToString();
        }

        private void txtDoorbellRelayNo_TextChanged(object sender, EventArgs e)
        {
            byte value;
            // The same parse rule as the close delay: only text from 0 to 255 replaces the relay
            // number.
            if (isLoading || oHotelModule2nd == null || oHotelModule2nd.Doorbell == null || !byte.TryParse(txtDoorbellRelayNo.Text, out value)) return;
            oHotelModule2nd.Doorbell.DoorbellRelayNo = value;
            oHotelModule2nd.Doorbell.isSaveDoorBellInfo = true;
        }

        private void txtDoorbellRelayNo_Leave(object sender, EventArgs e)
        {
            // Puts the stored relay number back into the box, which drops any text that didn't
            // parse.
            if (oHotelModule2nd != null && oHotelModule2nd.Doorbell != null)
                txtDoorbellRelayNo.Text = oHotelModule2nd.Doorbell.DoorbellRelayNo.ToString();
        }

        /// <summary>
        /// The indicator state of dry contact Tag (1-10).
        /// </summary>
        private void tbDoorBellDryContact1_TextChanged(object sender, EventArgs e)
        {
            byte value;
            // All ten dry-contact boxes share this handler, and each tells which contact it edits
            // through its Tag; the cast takes every sender to be a TextBox.
            TextBox box = (TextBox)sender;
            if (isLoading || oHotelModule2nd == null || oHotelModule2nd.Doorbell == null || !byte.TryParse(box.Text, out value)) return;
            HotelModule2nd.DoorBellLEDDryContact leds = oHotelModule2nd.Doorbell.DryContact;
            // Tag 3 writes ledDryContact3; a Tag outside 1 to 10 writes no contact.
            switch (Convert.ToInt32(box.Tag))
            {
                case 1: leds.ledDryContact1 = value; break;
                case 2: leds.ledDryContact2 = value; break;
                case 3: leds.ledDryContact3 = value; break;
                case 4: leds.ledDryContact4 = value; break;
                case 5: leds.ledDryContact5 = value; break;
                case 6: leds.ledDryContact6 = value; break;
                case 7: leds.ledDryContact7 = value; break;
                case 8: leds.ledDryContact8 = value; break;
                case 9: leds.ledDryContact9 = value; break;
                case 10: leds.ledDryContact10 = value; break;
            }
            leds.isSaveledDryContact = true;
        }
        #endregion

        #region 485 口
        private void SetPortFunction(int port, ComboBox cb)
        {
            if (isLoading || oHotelModule2nd == null || oHotelModule2nd.thirdPartConfig == null || oHotelModule2nd.thirdPartConfig.my485 == null) return;
            // A port index beyond the configured list, or no selection (-1), changes nothing. The
            // combo index itself is stored as the function number, which is how
            // ShowBasicInformation reads it back.
            if (port >= oHotelModule2nd.thirdPartConfig.my485.Count || cb.SelectedIndex < 0) return;
            oHotelModule2nd.thirdPartConfig.my485[port].function = (byte)cb.SelectedIndex;
        }

        /// <summary>
        /// Index 0 in the 485 list is port 1 and index 1 is port 2.
        /// </summary>
        private void cbPort1_SelectedIndexChanged(object sender, EventArgs e) { SetPortFunction(0, cbPort1); }
        private void cbPort2_SelectedIndexChanged(object sender, EventArgs e) { SetPortFunction(1, cbPort2); }

        /// <summary>
        /// Sets or clears bit bit of the port's enabled third-party devices (0 panel, 1 curtain, 2 door lock, 3 HVAC).
        /// </summary>
        private void SetPortDevice(int port, int bit, bool isEnable)
        {
            if (isLoading || oHotelModule2nd == null || oHotelModule2nd.thirdPartConfig == null || oHotelModule2nd.thirdPartConfig.my485 == null) return;
            // A port beyond the configured list is ignored.
            if (port >= oHotelModule2nd.thirdPartConfig.my485.Count) return;
            HotelModule2nd.port485Config config = oHotelModule2nd.thirdPartConfig.my485[port];
            config.bitEnable = isEnable ? RENVETOSysPF.SetBit(config.bitEnable, bit) : RENVETOSysPF.ClearBit(config.bitEnable, bit);
        }

        private void chkbThirdPartPort1HVAC_CheckedChanged(object sender, EventArgs e)
        {
            // The HVAC selector is usable only while the HVAC box is checked. This line runs even
            // while loading, because only SetPortDevice checks isLoading.
            cbHVAC1.Enabled = chkbThirdPartPort1HVAC.Checked;
            SetPortDevice(0, 3, chkbThirdPartPort1HVAC.Checked);
        }

        private void chkbThirdPartPort2Ac_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to the port 2 curtain box, as chkbThirdPartPort1Ac_CheckedChanged is to port 1's.
            cbCurtain2.Enabled = chkbThirdPartPort2Curtain.Checked;
            // Bit 1 is the curtain position in the checkbox rows that ShowBasicInformation fills.
            SetPortDevice(1, 1, chkbThirdPartPort2Curtain.Checked);
        }

        private void chkbThirdPartPort2Curtain_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to the port 2 door lock box, as chkbThirdPartPort1Curtain_CheckedChanged is to port 1's.
            chDoorlock2.Enabled = chkbThirdPartPort2DoorLock.Checked;
            // Bit 2 is the door lock position in the same rows.
            SetPortDevice(1, 2, chkbThirdPartPort2DoorLock.Checked);
        }

        private void chkbThirdPartPort2HVAC_CheckedChanged(object sender, EventArgs e)
        {
            // The same pairing for port 2: the selector follows the box, and bit 3 holds HVAC.
            cbHVAC2.Enabled = chkbThirdPartPort2HVAC.Checked;
            SetPortDevice(1, 3, chkbThirdPartPort2HVAC.Checked);
        }

        /// <summary>
        /// These selectors change no data; each one only names itself in the status line.
        /// </summary>
        private void chPanel1_SelectedIndexChanged(object sender, EventArgs e) { ShowPurposeUnknown(sender); }
        private void chPanel2_SelectedIndexChanged(object sender, EventArgs e) { ShowPurposeUnknown(sender); }
        private void chDoorlock2_SelectedIndexChanged(object sender, EventArgs e) { ShowPurposeUnknown(sender); }
        private void cbBrandModel1_SelectedIndexChanged(object sender, EventArgs e) { ShowPurposeUnknown(sender); }
        private void cbBrandModel2_SelectedIndexChanged(object sender, EventArgs e) { ShowPurposeUnknown(sender); }
        #endregion

        #region 红外
        /// <summary>
        /// Sends the IR codes picked in tvIR to the keys from the selected row of dgvKey on (calculationWorker_DoWork).
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            // A click while the worker is still running is ignored. Otherwise the stop flag is
            // lowered and the upload starts on the worker thread.
            if (MyBackGroup.IsBusy) return;
            isStopDownloadCodes = false;
            MyBackGroup.RunWorkerAsync();
        }

        private void dgvKey_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits at once so that checkbox edits in the key grid raise CellValueChanged
            // straight away.
            dgvKey.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgvIR_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // The same immediate commit for the IR grid.
            dgvIR.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// These IR controls change no data; each one only names itself in the status line.
        /// </summary>
        private void btnLearner_Click(object sender, EventArgs e) { ShowPurposeUnknown(sender); }
        private void btnAutoT_Click(object sender, EventArgs e) { ShowPurposeUnknown(sender); }
        private void btnReadKey_Click(object sender, EventArgs e) { ShowPurposeUnknown(sender); }
        private void dgvKey_CellContentClick(object sender, DataGridViewCellEventArgs e) { ShowPurposeUnknown(sender); }
        private void dgvKey_CellValueChanged(object sender, DataGridViewCellEventArgs e) { if (!isLoading) ShowPurposeUnknown(sender); }
        private void dgvKey_KeyUp(object sender, KeyEventArgs e) { ShowPurposeUnknown(sender); }
        private void dgvIR_CellContentClick(object sender, DataGridViewCellEventArgs e) { ShowPurposeUnknown(sender); }
        private void dgvIR_CellValueChanged(object sender, DataGridViewCellEventArgs e) { if (!isLoading) ShowPurposeUnknown(sender); }
        // what the IR grid paints beside the default, the logic canvas draws beside its tables (the links between them) and
        // the device panel does on a scroll or resize can't be told from the code, so these draw and move nothing more.
        private void dgvIR_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) { }
        private void txtKeyFrm_KeyDown(object sender, KeyEventArgs e) { ShowPurposeUnknown(sender); }
        private void txtKeyFrm_KeyPress(object sender, KeyPressEventArgs e) { ShowPurposeUnknown(sender); }
        private void txtKeyFrm_Leave(object sender, EventArgs e) { ShowPurposeUnknown(sender); }
        private void txtKeyTo_Leave(object sender, EventArgs e) { ShowPurposeUnknown(sender); }
        private void txtKeyTo_TextChanged(object sender, EventArgs e) { ShowPurposeUnknown(sender); }
        #endregion

        #region 逻辑设计(新逻辑 myNewLogic 的第一个块：DeviceCommon.Logic 的表格)
        /// <summary>
        /// "Confirm start point" 选的表格(表格号 - 1)，没选时 -1
        /// </summary>
        private int iStartTable = -1;

        /// <summary>
        /// 新建 或/与/与非/或非 表：逻辑块里加一个表格(Logic.CreatTableStruct)，表格类型是按钮的 Tag(或 0、与 1、与非 3、或非 4)
        /// </summary>
        private void btnOR_Click(object sender, EventArgs e)
        {
            // Tables always go into the first logic block, which is created with LoopID 1 if the
            // list is empty; this is the only block that ShowLogicTables draws.
            DeviceCommon.Logic logic = oHotelModule2nd.myNewLogic;
            if (logic.myLogicBlock.Count == 0) logic.myLogicBlock.Add(new DeviceCommon.Logic.LogicBlock { LoopID = 1 });
            DeviceCommon.Logic.LogicBlock block = logic.myLogicBlock[0];
            // The clicked button's Tag gives the table type. When CreatTableStruct returns null,
            // no table is added and the canvas isn't redrawn.
            DeviceCommon.Logic.LogicTableInfo table = DeviceCommon.Logic.CreatTableStruct(logic, Convert.ToByte(((Button)sender).Tag), block);
            if (table == null) return;
            block.TableList.Add(table);
            // Marks the block's table count to be saved.
            block.isSaveTableCount = true;
            ShowLogicTables();
        }

        /// <summary>
        /// Each button carries its own Tag, so this one handler creates every table type.
        /// </summary>
        private void btnAND_Click(object sender, EventArgs e) { btnOR_Click(sender, e); }
        private void btnNAND_Click(object sender, EventArgs e) { btnOR_Click(sender, e); }
        private void btnNOR_Click(object sender, EventArgs e) { btnOR_Click(sender, e); }

        /// <summary>
        /// 逻辑设计区：块里每个表格一个按钮(表格号)，放在表格记下的位置(TableInfo 第 2-3 字节上、4-5 字节左)，右键菜单是 CmsCopy
        /// </summary>
        private void ShowLogicTables()
        {
            // Clears every control on the canvas, not only the table buttons, and then builds one
            // button for each table.
            gbLogic.Controls.Clear();
            if (oHotelModule2nd.myNewLogic.myLogicBlock.Count == 0) return;
            foreach (DeviceCommon.Logic.LogicTableInfo table in oHotelModule2nd.myNewLogic.myLogicBlock[0].TableList)
            {
                Button btnTable = new Button();
                btnTable.Name = "btnTable" + table.LoopID.ToString();
                btnTable.Text = table.LoopID.ToString();
                // Tag holds the zero-based index LoopID - 1; for example, table 3 gets Tag 2,
                // which the start and end menu items then pass on.
                btnTable.Tag = table.LoopID - 1;
                // Each position is a two-byte value with the high byte first: bytes 1 and 44 place
                // the button 300 pixels down.
                btnTable.Top = table.TableInfo[2] * 256 + table.TableInfo[3];
                btnTable.Left = table.TableInfo[4] * 256 + table.TableInfo[5];
                // All table buttons share CmsCopy, and its SourceControl tells the menu handlers
                // which table was right-clicked.
                btnTable.ContextMenuStrip = CmsCopy;
                gbLogic.Controls.Add(btnTable);
            }
        }

        /// <summary>
        /// "Confirm start point"：右键所在的表格作起点
        /// </summary>
        private void tsmStart_Click(object sender, EventArgs e)
        {
            // Only an int Tag counts, so a right-click on a control without a table index leaves
            // the start as it was.
            if (CmsCopy.SourceControl != null && CmsCopy.SourceControl.Tag is int) iStartTable = (int)CmsCopy.SourceControl.Tag;
        }

        /// <summary>
        /// "Confirm end point"：右键所在的表格作终点，连接表格窗口选起点表格连到它的输出端(它写进主机：0xDA1A)
        /// </summary>
        private void tsmEnd_Click(object sender, EventArgs e)
        {
            // A start point has to be chosen first; without one, or without a table under the
            // menu, the end click does nothing.
            if (iStartTable < 0 || CmsCopy.SourceControl == null || !(CmsCopy.SourceControl.Tag is int)) return;
            // Block 0 is passed because it is the block that ShowLogicTables draws.
            FrmConnectLogicTable frmConnect = new FrmConnectLogicTable(oHotelModule2nd.myNewLogic, myDevName, 0, iStartTable, (int)CmsCopy.SourceControl.Tag);
            frmConnect.ShowDialog();
            // Cleared after the dialog, so each new link needs a new start point.
            iStartTable = -1;
        }

        /// <summary>
        /// These menu items change no data; each one only names itself in the status line.
        /// </summary>
        private void tsmPin_Click(object sender, EventArgs e) { ShowPurposeUnknown(sender); }
        private void tsmAuto_Click(object sender, EventArgs e) { ShowPurposeUnknown(sender); }
        private void gbLogic_Paint(object sender, PaintEventArgs e) { }
        #endregion

        #region 复制/粘贴
        /// <summary>
        /// The copy, paste and delete items change no data; each one only names itself in the
        /// status line.
        /// </summary>
        private void tmiCopy_Click(object sender, EventArgs e) { ShowPurposeUnknown(sender); }
        private void tmiPaste_Click(object sender, EventArgs e) { ShowPurposeUnknown(sender); }
        private void tmiDel_Click(object sender, EventArgs e) { ShowPurposeUnknown(sender); }
        private void toolStripSeparator2_Click(object sender, EventArgs e) { ShowPurposeUnknown(sender); }
        #endregion

        #region 基本设备
        private void PBasicDevice3_Scroll(object sender, ScrollEventArgs e) { }
        private void PBasicDevice3_SizeChanged(object sender, EventArgs e) { }
        #endregion
    }
}
