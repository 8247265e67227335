/*
 * Handles three parts of the monitoring form: a right-click context menu on the device grid,
 * refreshing the address and data-type editors from the currently selected function, and passing
 * check marks through the device tree. DisplayGroupAddressAccordingToSelectedFunction reads the
 * shared fields selectFunction and myGvpProject and branches on cbFunction.SelectedIndex, so
 * cbFunction must already hold the selected function's kind before it runs. Each two-byte address
 * pair becomes display text through RENVETOSysPF.EIBArrayGroupAddressConvertToString. The tree
 * handler uses the shared flag bIsDealingProcess to ignore the AfterCheck events it raises itself.
 * All three methods swallow exceptions, so a failure leaves controls partly updated instead of
 * stopping the form.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Web;

using ValdaRix;
namespace ZalteRo
{
    public partial class frmGraphicalMonitoring : Form
    {
        /// <summary>
        /// Opens cmsDgvChannel for a right click on a data cell in the first two columns. Before it
        /// opens, the clicked row becomes the only selected row and the clicked cell becomes the
        /// current cell, so the grid's selection points at the row under the pointer. Left clicks,
        /// header clicks and clicks in other columns do nothing here.
        /// </summary>
        private void dgvBusFuncitonDevice_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Any exception is swallowed, for example from setting CurrentCell on a cell that
            // cannot take focus. If it happens before Show, no menu appears.
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // RowIndex is -1 for the column header row, which has no entry in Rows to
                    // select.
                    if (e.RowIndex < 0)
                        return;
                    // A right click on any other column leaves the current selection as it was and
                    // shows no menu.
                    if (e.ColumnIndex != 0 && e.ColumnIndex != 1)
                        return;
                    // Clearing first makes the clicked row the single selection even when the grid
                    // allows several selected rows.
                    dgvBusFuncitonDevice.ClearSelection();
                    dgvBusFuncitonDevice.Rows[e.RowIndex].Selected = true;
                    // Setting CurrentCell moves the focus cell too, so the current cell and the
                    // highlighted row do not point at different rows.
                    dgvBusFuncitonDevice.CurrentCell = dgvBusFuncitonDevice.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    // MousePosition is in screen coordinates, which this Show overload expects, so
                    // the menu opens at the pointer wherever the grid sits on the form.
                    cmsDgvChannel.Show(MousePosition.X, MousePosition.Y);
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// Copies the selected function's heartbeat, data types and group addresses into the form's
        /// check boxes, combo boxes and address boxes. The module lookup runs first. Then the
        /// layout depends on cbFunction.SelectedIndex: 8 and 9 read addresses only from
        /// KNX_FeedbackAddress, while 15, 5 and 4 use fixed byte positions. Every other index uses
        /// the number of KNX_DataType entries to decide which optional rows are present. Controls
        /// that a branch does not touch keep their previous contents.
        /// </summary>
        private void DisplayGroupAddressAccordingToSelectedFunction()
        {
            // Without a selected function there is nothing to show, so every control keeps its
            // current value.
            if (selectFunction == null)
                return;

            // Indexing past the end of an address array throws IndexOutOfRangeException, and a
            // null array throws NullReferenceException. The empty catch at the end swallows both,
            // so boxes filled before the failing line are updated and boxes after it keep stale
            // values.
            try
            {
                // Heartbeat controls change only when the project, its module list and a module
                // matching the function's ModuleGuid all exist; otherwise they keep their old
                // state.
                if (myGvpProject != null)
                {
                    if (myGvpProject.responeObjBackModules != null)
                    {
                        // Find returns the first module whose ModuleGuid equals the function's.
                        // With duplicate GUIDs only the first module's heartbeat is shown, and
                        // with no match the heartbeat controls are left alone.
                        ValdaRix.DevicesEntity.ModuleInfo md = myGvpProject.responeObjBackModules.Find(p => p.ModuleGuid == selectFunction.ModuleGuid);
                        if (md != null)
                        {
                            if (md.HeartBeat != null)
                            {
                                // A heartbeat is shown, and its box checked, only when it is held
                                // as exactly two bytes, the pair the conversion call takes.
                                if (md.HeartBeat.Length == 2)
                                {
                                    chbHeartBeat.Checked = true;
                                    eibHeartBeat.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(md.HeartBeat[0], md.HeartBeat[1]);
                                }
                                else
                                {

                                    // For any other non-null length the box is unchecked, but
                                    // eibHeartBeat keeps whatever text it had.
                                    chbHeartBeat.Checked = false;
                                }
                            }
                            else
                            {

                                // A missing heartbeat unchecks the box and shows the pair (0, 0)
                                // in the address box.
                                chbHeartBeat.Checked = false;
                                eibHeartBeat.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(0, 0);
                            }
                        }
                    }
                }

                // Index 8 reads KNX_FeedbackAddress as consecutive two-byte pairs. Eight pairs in
                // bytes 0 to 15 are read unconditionally, two lower warning pairs come from bytes
                // 16 to 19, and two upper warning pairs come from bytes 20 to 23.
                if (cbFunction.SelectedIndex == 8)
                {
                    // Data-type values map to combo items by value: 1, 2, 4, 8, 16, 24 and 32
                    // select items 0 to 6, and any other value leaves that combo's selection
                    // unchanged. For example, KNX_DataType[0] = 16 selects item 4 of cbdataType.
                    if (selectFunction.KNX_DataType != null)
                    {
                        if (selectFunction.KNX_DataType.Length > 0)
                        {
                            if (selectFunction.KNX_DataType[0] == 1)
                                cbdataType.SelectedIndex = 0;
                            else if (selectFunction.KNX_DataType[0] == 2)
                                cbdataType.SelectedIndex = 1;
                            else if (selectFunction.KNX_DataType[0] == 4)
                                cbdataType.SelectedIndex = 2;
                            else if (selectFunction.KNX_DataType[0] == 8)
                                cbdataType.SelectedIndex = 3;
                            else if (selectFunction.KNX_DataType[0] == 16)
                                cbdataType.SelectedIndex = 4;
                            else if (selectFunction.KNX_DataType[0] == 24)
                                cbdataType.SelectedIndex = 5;
                            else if (selectFunction.KNX_DataType[0] == 32)
                                cbdataType.SelectedIndex = 6;
                            // Entries 0 to 4 go to cbdataType, cbdataType2, cbdataType1,
                            // cbdataType3 and cbdataType4 in that order, so entry 1 fills
                            // cbdataType2 and entry 2 fills cbdataType1. Each entry is read only
                            // when the array is long enough to hold it.
                            if (selectFunction.KNX_DataType.Length > 1)
                            {
                                if (selectFunction.KNX_DataType[1] == 1)
                                    cbdataType2.SelectedIndex = 0;
                                else if (selectFunction.KNX_DataType[1] == 2)
                                    cbdataType2.SelectedIndex = 1;
                                else if (selectFunction.KNX_DataType[1] == 4)
                                    cbdataType2.SelectedIndex = 2;
                                else if (selectFunction.KNX_DataType[1] == 8)
                                    cbdataType2.SelectedIndex = 3;
                                else if (selectFunction.KNX_DataType[1] == 16)
                                    cbdataType2.SelectedIndex = 4;
                                else if (selectFunction.KNX_DataType[1] == 24)
                                    cbdataType2.SelectedIndex = 5;
                                else if (selectFunction.KNX_DataType[1] == 32)
                                    cbdataType2.SelectedIndex = 6;
                            }
                            if (selectFunction.KNX_DataType.Length > 2)
                            {
                                if (selectFunction.KNX_DataType[2] == 1)
                                    cbdataType1.SelectedIndex = 0;
                                else if (selectFunction.KNX_DataType[2] == 2)
                                    cbdataType1.SelectedIndex = 1;
                                else if (selectFunction.KNX_DataType[2] == 4)
                                    cbdataType1.SelectedIndex = 2;
                                else if (selectFunction.KNX_DataType[2] == 8)
                                    cbdataType1.SelectedIndex = 3;
                                else if (selectFunction.KNX_DataType[2] == 16)
                                    cbdataType1.SelectedIndex = 4;
                                else if (selectFunction.KNX_DataType[2] == 24)
                                    cbdataType1.SelectedIndex = 5;
                                else if (selectFunction.KNX_DataType[2] == 32)
                                    cbdataType1.SelectedIndex = 6;
                            }
                            if (selectFunction.KNX_DataType.Length > 3)
                            {
                                if (selectFunction.KNX_DataType[3] == 1)
                                    cbdataType3.SelectedIndex = 0;
                                else if (selectFunction.KNX_DataType[3] == 2)
                                    cbdataType3.SelectedIndex = 1;
                                else if (selectFunction.KNX_DataType[3] == 4)
                                    cbdataType3.SelectedIndex = 2;
                                else if (selectFunction.KNX_DataType[3] == 8)
                                    cbdataType3.SelectedIndex = 3;
                                else if (selectFunction.KNX_DataType[3] == 16)
                                    cbdataType3.SelectedIndex = 4;
                                else if (selectFunction.KNX_DataType[3] == 24)
                                    cbdataType3.SelectedIndex = 5;
                                else if (selectFunction.KNX_DataType[3] == 32)
                                    cbdataType3.SelectedIndex = 6;
                            }
                            // Entry 4 is the last one read; any further entries are ignored.
                            if (selectFunction.KNX_DataType.Length > 4)
                            {
                                if (selectFunction.KNX_DataType[4] == 1)
                                    cbdataType4.SelectedIndex = 0;
                                else if (selectFunction.KNX_DataType[4] == 2)
                                    cbdataType4.SelectedIndex = 1;
                                else if (selectFunction.KNX_DataType[4] == 4)
                                    cbdataType4.SelectedIndex = 2;
                                else if (selectFunction.KNX_DataType[4] == 8)
                                    cbdataType4.SelectedIndex = 3;
                                else if (selectFunction.KNX_DataType[4] == 16)
                                    cbdataType4.SelectedIndex = 4;
                                else if (selectFunction.KNX_DataType[4] == 24)
                                    cbdataType4.SelectedIndex = 5;
                                else if (selectFunction.KNX_DataType[4] == 32)
                                    cbdataType4.SelectedIndex = 6;
                            }
                        }
                    }
                    // These eight pairs are read without a length check. A KNX_FeedbackAddress
                    // shorter than 16 bytes, or a null one, throws here, and the catch ends the
                    // refresh with the remaining boxes unchanged.
                    eibControl.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[0], selectFunction.KNX_FeedbackAddress[1]);
                    eibFeedback.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[2], selectFunction.KNX_FeedbackAddress[3]);
                    eibCurrent.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[4], selectFunction.KNX_FeedbackAddress[5]);
                    eibRunTime.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[6], selectFunction.KNX_FeedbackAddress[7]);
                    eibView.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[8], selectFunction.KNX_FeedbackAddress[9]);
                    eibFactor.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[10], selectFunction.KNX_FeedbackAddress[11]);
                    eibMeterOn.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[12], selectFunction.KNX_FeedbackAddress[13]);
                    eibAllStatus.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[14], selectFunction.KNX_FeedbackAddress[15]);

                    // Both lower warning boxes are checked together once the array reaches 20
                    // bytes. Shorter arrays uncheck both and show (0, 0). An 18-byte array
                    // therefore counts as having no warnings, and its bytes 16 and 17 are not
                    // shown.
                    if (selectFunction.KNX_FeedbackAddress.Length >= 20)
                    {
                        chbWarningAddress.Checked = true;
                        chbWarningVAddress.Checked = true;
                        eibWarningAddress.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[16], selectFunction.KNX_FeedbackAddress[17]);
                        eibWarningVAddress.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[18], selectFunction.KNX_FeedbackAddress[19]);
                    }
                    else
                    {
                        chbWarningAddress.Checked = false;
                        chbWarningVAddress.Checked = false;
                        eibWarningAddress.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(0, 0);
                        eibWarningVAddress.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(0, 0);
                    }
                    // The upper warning pairs need 24 bytes. With 20 to 23 bytes only the lower
                    // warnings are shown and the upper ones are reset to (0, 0).
                    if (selectFunction.KNX_FeedbackAddress.Length >= 24)
                    {
                        chbWarningAddressUp.Checked = true;
                        chbWarningVAddressUp.Checked = true;
                        eibWarningAddressUp.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[20], selectFunction.KNX_FeedbackAddress[21]);
                        eibWarningVAddressUp.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[22], selectFunction.KNX_FeedbackAddress[23]);
                    }
                    else
                    {
                        chbWarningAddressUp.Checked = false;
                        chbWarningVAddressUp.Checked = false;
                        eibWarningAddressUp.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(0, 0);
                        eibWarningVAddressUp.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(0, 0);
                    }
                }
                else if (cbFunction.SelectedIndex == 9)
                {
                    // Index 9 fills the data-type combos exactly as index 8 does but shows far
                    // fewer addresses.
                    if (selectFunction.KNX_DataType != null)
                    {
                        if (selectFunction.KNX_DataType.Length > 0)
                        {
                            if (selectFunction.KNX_DataType[0] == 1)
                                cbdataType.SelectedIndex = 0;
                            else if (selectFunction.KNX_DataType[0] == 2)
                                cbdataType.SelectedIndex = 1;
                            else if (selectFunction.KNX_DataType[0] == 4)
                                cbdataType.SelectedIndex = 2;
                            else if (selectFunction.KNX_DataType[0] == 8)
                                cbdataType.SelectedIndex = 3;
                            else if (selectFunction.KNX_DataType[0] == 16)
                                cbdataType.SelectedIndex = 4;
                            else if (selectFunction.KNX_DataType[0] == 24)
                                cbdataType.SelectedIndex = 5;
                            else if (selectFunction.KNX_DataType[0] == 32)
                                cbdataType.SelectedIndex = 6;
                            if (selectFunction.KNX_DataType.Length > 1)
                            {
                                if (selectFunction.KNX_DataType[1] == 1)
                                    cbdataType2.SelectedIndex = 0;
                                else if (selectFunction.KNX_DataType[1] == 2)
                                    cbdataType2.SelectedIndex = 1;
                                else if (selectFunction.KNX_DataType[1] == 4)
                                    cbdataType2.SelectedIndex = 2;
                                else if (selectFunction.KNX_DataType[1] == 8)
                                    cbdataType2.SelectedIndex = 3;
                                else if (selectFunction.KNX_DataType[1] == 16)
                                    cbdataType2.SelectedIndex = 4;
                                else if (selectFunction.KNX_DataType[1] == 24)
                                    cbdataType2.SelectedIndex = 5;
                                else if (selectFunction.KNX_DataType[1] == 32)
                                    cbdataType2.SelectedIndex = 6;
                            }
                            if (selectFunction.KNX_DataType.Length > 2)
                            {
                                if (selectFunction.KNX_DataType[2] == 1)
                                    cbdataType1.SelectedIndex = 0;
                                else if (selectFunction.KNX_DataType[2] == 2)
                                    cbdataType1.SelectedIndex = 1;
                                else if (selectFunction.KNX_DataType[2] == 4)
                                    cbdataType1.SelectedIndex = 2;
                                else if (selectFunction.KNX_DataType[2] == 8)
                                    cbdataType1.SelectedIndex = 3;
                                else if (selectFunction.KNX_DataType[2] == 16)
                                    cbdataType1.SelectedIndex = 4;
                                else if (selectFunction.KNX_DataType[2] == 24)
                                    cbdataType1.SelectedIndex = 5;
                                else if (selectFunction.KNX_DataType[2] == 32)
                                    cbdataType1.SelectedIndex = 6;
                            }
                            if (selectFunction.KNX_DataType.Length > 3)
                            {
                                if (selectFunction.KNX_DataType[3] == 1)
                                    cbdataType3.SelectedIndex = 0;
                                else if (selectFunction.KNX_DataType[3] == 2)
                                    cbdataType3.SelectedIndex = 1;
                                else if (selectFunction.KNX_DataType[3] == 4)
                                    cbdataType3.SelectedIndex = 2;
                                else if (selectFunction.KNX_DataType[3] == 8)
                                    cbdataType3.SelectedIndex = 3;
                                else if (selectFunction.KNX_DataType[3] == 16)
                                    cbdataType3.SelectedIndex = 4;
                                else if (selectFunction.KNX_DataType[3] == 24)
                                    cbdataType3.SelectedIndex = 5;
                                else if (selectFunction.KNX_DataType[3] == 32)
                                    cbdataType3.SelectedIndex = 6;
                            }
                            if (selectFunction.KNX_DataType.Length > 4)
                            {
                                if (selectFunction.KNX_DataType[4] == 1)
                                    cbdataType4.SelectedIndex = 0;
                                else if (selectFunction.KNX_DataType[4] == 2)
                                    cbdataType4.SelectedIndex = 1;
                                else if (selectFunction.KNX_DataType[4] == 4)
                                    cbdataType4.SelectedIndex = 2;
                                else if (selectFunction.KNX_DataType[4] == 8)
                                    cbdataType4.SelectedIndex = 3;
                                else if (selectFunction.KNX_DataType[4] == 16)
                                    cbdataType4.SelectedIndex = 4;
                                else if (selectFunction.KNX_DataType[4] == 24)
                                    cbdataType4.SelectedIndex = 5;
                                else if (selectFunction.KNX_DataType[4] == 32)
                                    cbdataType4.SelectedIndex = 6;
                            }
                        }
                    }
                    // Both the control box and the feedback box show bytes 0 and 1 of
                    // KNX_FeedbackAddress. The other address boxes and all check boxes keep their
                    // earlier contents.
                    eibControl.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[0], selectFunction.KNX_FeedbackAddress[1]);
                    eibFeedback.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[0], selectFunction.KNX_FeedbackAddress[1]);
                }

                else if (cbFunction.SelectedIndex == 15)
                {
                    // Index 15 ignores KNX_DataType and the check boxes and reads eleven pairs,
                    // bytes 0 to 21, from KNX_GroupAddress. Its order differs from index 8: the
                    // four warning boxes take bytes 8 to 15, ahead of view, factor and meter. A
                    // KNX_GroupAddress shorter than 22 bytes throws partway, leaving the remaining
                    // boxes unchanged.
                    eibControl.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_GroupAddress[0], selectFunction.KNX_GroupAddress[1]);
                    eibFeedback.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_GroupAddress[2], selectFunction.KNX_GroupAddress[3]);
                    eibCurrent.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_GroupAddress[4], selectFunction.KNX_GroupAddress[5]);
                    eibRunTime.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_GroupAddress[6], selectFunction.KNX_GroupAddress[7]);
                    eibWarningAddress.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_GroupAddress[8], selectFunction.KNX_GroupAddress[9]);
                    eibWarningVAddress.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_GroupAddress[10], selectFunction.KNX_GroupAddress[11]);
                    eibWarningAddressUp.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_GroupAddress[12], selectFunction.KNX_GroupAddress[13]);
                    eibWarningVAddressUp.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_GroupAddress[14], selectFunction.KNX_GroupAddress[15]);
                    eibView.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_GroupAddress[16], selectFunction.KNX_GroupAddress[17]);
                    eibFactor.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_GroupAddress[18], selectFunction.KNX_GroupAddress[19]);
                    eibMeterOn.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_GroupAddress[20], selectFunction.KNX_GroupAddress[21]);
                    // eibAllStatus is the only box in this branch taken from KNX_FeedbackAddress,
                    // using its first pair.
                    eibAllStatus.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[0], selectFunction.KNX_FeedbackAddress[1]);

                }
                else if (cbFunction.SelectedIndex == 5)
                {
                    // Index 5 interleaves the two arrays. Control, current and warning come from
                    // KNX_GroupAddress bytes 0-1, 2-3 and 4-5. Feedback, run time and warning
                    // value come from KNX_FeedbackAddress at those same bytes. The upper warnings
                    // and view then take KNX_GroupAddress bytes 6 to 11, so this layout needs 12
                    // group bytes and 6 feedback bytes.
                    eibControl.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_GroupAddress[0], selectFunction.KNX_GroupAddress[1]);
                    eibFeedback.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[0], selectFunction.KNX_FeedbackAddress[1]);
                    eibCurrent.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_GroupAddress[2], selectFunction.KNX_GroupAddress[3]);
                    eibRunTime.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[2], selectFunction.KNX_FeedbackAddress[3]);
                    eibWarningAddress.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_GroupAddress[4], selectFunction.KNX_GroupAddress[5]);
                    eibWarningVAddress.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[4], selectFunction.KNX_FeedbackAddress[5]);
                    eibWarningAddressUp.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_GroupAddress[6], selectFunction.KNX_GroupAddress[7]);
                    eibWarningVAddressUp.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_GroupAddress[8], selectFunction.KNX_GroupAddress[9]);
                    eibView.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_GroupAddress[10], selectFunction.KNX_GroupAddress[11]);
                }
                else if (cbFunction.SelectedIndex == 4)
                {
                    // Index 4 alternates the arrays through byte 7. KNX_GroupAddress pairs at 0,
                    // 2, 4 and 6 fill control, current, warning and view. KNX_FeedbackAddress
                    // pairs at the same offsets fill feedback, run time, warning value and factor.
                    // Meter comes from group bytes 8 and 9, so this layout needs 10 group bytes
                    // and 8 feedback bytes.
                    eibControl.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_GroupAddress[0], selectFunction.KNX_GroupAddress[1]);
                    eibFeedback.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[0], selectFunction.KNX_FeedbackAddress[1]);
                    eibCurrent.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_GroupAddress[2], selectFunction.KNX_GroupAddress[3]);
                    eibRunTime.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[2], selectFunction.KNX_FeedbackAddress[3]);
                    eibWarningAddress.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_GroupAddress[4], selectFunction.KNX_GroupAddress[5]);
                    eibWarningVAddress.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[4], selectFunction.KNX_FeedbackAddress[5]);
                    eibView.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_GroupAddress[6], selectFunction.KNX_GroupAddress[7]);
                    eibFactor.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[6], selectFunction.KNX_FeedbackAddress[7]);
                    eibMeterOn.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_GroupAddress[8], selectFunction.KNX_GroupAddress[9]);
                }
                else
                {

                    // Every index not handled above lands here, including 12, 13 and 14. The scene
                    // number is loaded only for 12.
                    if (cbFunction.SelectedIndex == 12)
                    {
                        sceneNumber.Value = selectFunction.SceneNumber;
                    }
                    // Uses the same value-to-item mapping as the branches above, except for entry
                    // 3.
                    if (selectFunction.KNX_DataType != null)
                    {
                        if (selectFunction.KNX_DataType.Length > 0)
                        {
                            if (selectFunction.KNX_DataType[0] == 1)
                                cbdataType.SelectedIndex = 0;
                            else if (selectFunction.KNX_DataType[0] == 2)
                                cbdataType.SelectedIndex = 1;
                            else if (selectFunction.KNX_DataType[0] == 4)
                                cbdataType.SelectedIndex = 2;
                            else if (selectFunction.KNX_DataType[0] == 8)
                                cbdataType.SelectedIndex = 3;
                            else if (selectFunction.KNX_DataType[0] == 16)
                                cbdataType.SelectedIndex = 4;
                            else if (selectFunction.KNX_DataType[0] == 24)
                                cbdataType.SelectedIndex = 5;
                            else if (selectFunction.KNX_DataType[0] == 32)
                                cbdataType.SelectedIndex = 6;
                            if (selectFunction.KNX_DataType.Length > 1)
                            {
                                if (selectFunction.KNX_DataType[1] == 1)
                                    cbdataType2.SelectedIndex = 0;
                                else if (selectFunction.KNX_DataType[1] == 2)
                                    cbdataType2.SelectedIndex = 1;
                                else if (selectFunction.KNX_DataType[1] == 4)
                                    cbdataType2.SelectedIndex = 2;
                                else if (selectFunction.KNX_DataType[1] == 8)
                                    cbdataType2.SelectedIndex = 3;
                                else if (selectFunction.KNX_DataType[1] == 16)
                                    cbdataType2.SelectedIndex = 4;
                                else if (selectFunction.KNX_DataType[1] == 24)
                                    cbdataType2.SelectedIndex = 5;
                                else if (selectFunction.KNX_DataType[1] == 32)
                                    cbdataType2.SelectedIndex = 6;
                            }
                            if (selectFunction.KNX_DataType.Length > 2)
                            {
                                if (selectFunction.KNX_DataType[2] == 1)
                                    cbdataType1.SelectedIndex = 0;
                                else if (selectFunction.KNX_DataType[2] == 2)
                                    cbdataType1.SelectedIndex = 1;
                                else if (selectFunction.KNX_DataType[2] == 4)
                                    cbdataType1.SelectedIndex = 2;
                                else if (selectFunction.KNX_DataType[2] == 8)
                                    cbdataType1.SelectedIndex = 3;
                                else if (selectFunction.KNX_DataType[2] == 16)
                                    cbdataType1.SelectedIndex = 4;
                                else if (selectFunction.KNX_DataType[2] == 24)
                                    cbdataType1.SelectedIndex = 5;
                                else if (selectFunction.KNX_DataType[2] == 32)
                                    cbdataType1.SelectedIndex = 6;
                            }
                            if (selectFunction.KNX_DataType.Length > 3)
                            {
                                // Here entry 3 sets both cbdataType3 and cbdataType1. With four or
                                // more entries, cbdataType1 therefore ends up showing entry 3
                                // rather than entry 2. For [1, 2, 4, 8], cbdataType1 first gets
                                // item 2 from the value 4, then item 3 from the value 8.
                                if (selectFunction.KNX_DataType[3] == 1)
                                {
                                    cbdataType3.SelectedIndex = 0;
                                    cbdataType1.SelectedIndex = 0;
                                }
                                else if (selectFunction.KNX_DataType[3] == 2)
                                {
                                    cbdataType3.SelectedIndex = 1;
                                    cbdataType1.SelectedIndex = 1;
                                }
                                else if (selectFunction.KNX_DataType[3] == 4)
                                {
                                    cbdataType3.SelectedIndex = 2;
                                    cbdataType1.SelectedIndex = 2;
                                }
                                else if (selectFunction.KNX_DataType[3] == 8)
                                {
                                    cbdataType3.SelectedIndex = 3;
                                    cbdataType1.SelectedIndex = 3;
                                }
                                else if (selectFunction.KNX_DataType[3] == 16)
                                {
                                    cbdataType3.SelectedIndex = 4;
                                    cbdataType1.SelectedIndex = 4;
                                }
                                else if (selectFunction.KNX_DataType[3] == 24)
                                {
                                    cbdataType3.SelectedIndex = 5;
                                    cbdataType1.SelectedIndex = 5;
                                }
                                else if (selectFunction.KNX_DataType[3] == 32)
                                {
                                    cbdataType3.SelectedIndex = 6;
                                    cbdataType1.SelectedIndex = 6;
                                }
                            }
                            if (selectFunction.KNX_DataType.Length > 4)
                            {
                                if (selectFunction.KNX_DataType[4] == 1)
                                    cbdataType4.SelectedIndex = 0;
                                else if (selectFunction.KNX_DataType[4] == 2)
                                    cbdataType4.SelectedIndex = 1;
                                else if (selectFunction.KNX_DataType[4] == 4)
                                    cbdataType4.SelectedIndex = 2;
                                else if (selectFunction.KNX_DataType[4] == 8)
                                    cbdataType4.SelectedIndex = 3;
                                else if (selectFunction.KNX_DataType[4] == 16)
                                    cbdataType4.SelectedIndex = 4;
                                else if (selectFunction.KNX_DataType[4] == 24)
                                    cbdataType4.SelectedIndex = 5;
                                else if (selectFunction.KNX_DataType[4] == 32)
                                    cbdataType4.SelectedIndex = 6;
                            }
                        }
                    }
                    // Control and feedback always come from the first pair of each array, whatever
                    // the number of data-type entries.
                    eibControl.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_GroupAddress[0], selectFunction.KNX_GroupAddress[1]);
                    eibFeedback.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[0], selectFunction.KNX_FeedbackAddress[1]);
                    // The number of KNX_DataType entries decides which optional rows are shown:
                    // two or more for current and run time, three or more for warnings, four or
                    // more for view and factor, five or more for meter. A null KNX_DataType throws
                    // here, and the catch ends the refresh.
                    if (selectFunction.KNX_DataType.Length >= 2)
                    {
                        chbCurrent.Checked = true;
                        eibCurrent.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_GroupAddress[2], selectFunction.KNX_GroupAddress[3]);
                        eibRunTime.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[2], selectFunction.KNX_FeedbackAddress[3]);
                        // For indices 1 and 2, when at least 6 feedback bytes exist, current and
                        // run time are overwritten with the feedback pairs at bytes 2-3 and 4-5.
                        // Otherwise they keep one pair from each array.
                        if (cbFunction.SelectedIndex == 1 || cbFunction.SelectedIndex == 2)
                        {
                            if (selectFunction.KNX_FeedbackAddress.Length >= 6)
                            {
                                eibCurrent.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[2], selectFunction.KNX_FeedbackAddress[3]);
                                eibRunTime.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[4], selectFunction.KNX_FeedbackAddress[5]);
                            }
                        }

                        // With fewer than three entries, only chbWarningAddress and
                        // eibWarningAddress are reset; eibWarningVAddress keeps its previous text.
                        if (selectFunction.KNX_DataType.Length >= 3)
                        {
                            chbWarningAddress.Checked = true;
                            // Indices 13 and 14 take the warning pairs from bytes 4 and 5 of each
                            // array. All other indices take bytes 6 and 7, the same pairs that
                            // view and factor read below when there are four or more entries.
                            if (cbFunction.SelectedIndex == 14 || cbFunction.SelectedIndex == 13)
                            {
                                eibWarningAddress.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_GroupAddress[4], selectFunction.KNX_GroupAddress[5]);
                                eibWarningVAddress.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[4], selectFunction.KNX_FeedbackAddress[5]);
                            }
                            else
                            {
                                eibWarningAddress.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_GroupAddress[6], selectFunction.KNX_GroupAddress[7]);
                                eibWarningVAddress.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[6], selectFunction.KNX_FeedbackAddress[7]);
                            }
                        }
                        else
                        {
                            chbWarningAddress.Checked = false;
                            eibWarningAddress.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(0, 0);
                        }

                        if (selectFunction.KNX_DataType.Length >= 4)
                        {
                            // Only KNX_GroupAddress is length-checked here. A feedback array
                            // shorter than 8 bytes throws on the factor line, and the catch ends
                            // the refresh.
                            if (selectFunction.KNX_GroupAddress.Length >= 8)
                            {
                                eibView.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_GroupAddress[6], selectFunction.KNX_GroupAddress[7]);
                                eibFactor.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[6], selectFunction.KNX_FeedbackAddress[7]);
                            }

                        }
                        if (selectFunction.KNX_DataType.Length >= 5)
                        {
                            if (selectFunction.KNX_GroupAddress.Length >= 10)
                            {
                                // A group pair of (0, 0) at bytes 8 and 9 counts as empty. The
                                // meter box then falls back to the feedback pair at the same
                                // bytes, but only if the feedback array has 10 bytes. For example,
                                // group bytes 0,0 with feedback bytes 1,5 shows the pair (1, 5);
                                // any non-zero group pair is shown directly.
                                if (selectFunction.KNX_GroupAddress[8] == 0 && selectFunction.KNX_GroupAddress[9] == 0)
                                {
                                    if (selectFunction.KNX_FeedbackAddress.Length >= 10)
                                        eibMeterOn.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[8], selectFunction.KNX_FeedbackAddress[9]);
                                }
                                else
                                {
                                    eibMeterOn.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_GroupAddress[8], selectFunction.KNX_GroupAddress[9]);
                                }
                            }
                        }
                    }
                    else
                    {
                        // With fewer than two entries, the current box is unchecked and current
                        // and run time show (0, 0). The warning, view and meter boxes are not
                        // touched.
                        chbCurrent.Checked = false;
                        eibCurrent.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(0, 0);
                        eibRunTime.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(0, 0);
                    }

                    // For index 13 with at least 10 feedback bytes, the meter box ends on the
                    // feedback pair at bytes 8 and 9. This overrides whatever the group-pair
                    // choice above wrote.
                    if (cbFunction.SelectedIndex == 13)
                    {
                        if (selectFunction.KNX_FeedbackAddress.Length >= 10)
                            eibMeterOn.Text = RENVETOSysPF.EIBArrayGroupAddressConvertToString(selectFunction.KNX_FeedbackAddress[8], selectFunction.KNX_FeedbackAddress[9]);
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Keeps tree check marks consistent one level at a time. Checking or unchecking a parent
        /// applies the same state to its direct children, and checking a leaf checks its parent.
        /// </summary>
        private void tvDevices_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Setting Checked inside this handler raises AfterCheck again, and the flag makes
            // those nested calls return at once. That is why changes stop after one level:
            // grandchildren, grandparents and a checked leaf's siblings are not updated.
            if (bIsDealingProcess)
                return;
            try
            {
                bIsDealingProcess = true;

                // A node with children is treated as a group, and each direct child copies the
                // node's new state.
                if (e.Node.Nodes != null && e.Node.Nodes.Count > 0)
                {
                    for (int i = 0; i < e.Node.Nodes.Count; i++)
                        e.Node.Nodes[i].Checked = e.Node.Checked;
                }
                else
                {
                    // A leaf passes only a checked state upward. Unchecking it leaves the parent
                    // checked even when every sibling is unchecked.
                    if (e.Node.Checked)
                    {
                        if (e.Node.Parent != null)
                            e.Node.Parent.Checked = true;
                    }
                }
                // The flag must be cleared on both the normal path and the catch path. If it
                // stayed set, every later AfterCheck would return early and the tree would stop
                // cascading for good.
                bIsDealingProcess = false;
            }
            catch
            {
                bIsDealingProcess = false;
            }
        }
    }
}
