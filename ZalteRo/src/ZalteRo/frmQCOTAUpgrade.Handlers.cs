/*
 * Loads rooms and the device addresses to upgrade in each from an Excel sheet into
 * CsConst.myRoomListWithNeedUpgradeDevicesList, shows them in dgvBulkUpgrade one page of rooms and
 * one device position at a time, and watches a running upgrade. btnImport_Click fills the shared
 * list, then numUpgradeCount_ValueChanged works out the page count and addToDgv fills the grid;
 * button1_Click first steps through device positions and then through pages. btnStart_Click
 * collects the IPs of ticked rows, starts a one-second timer and calls ReadThread.
 * TimerToCloseUpgrade_Tick reads each row's status column and raises per-row retry stages for the
 * first ten rows, and declares the run finished once no status has changed for more than 30 ticks.
 * Paging counters and retry counters are static fields, so they carry over between calls and
 * instances, and upgrade records are exported to Excel or saved as a binary file when the form
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmQCOTAUpgrade : Form
    {
        /// <summary>
        /// Resets shared connection state, deletes UpgradeRecord.xls from the base directory, stops
        /// the upgrade worker and disposes the form, then writes myUpgradeRecordObjs to
        /// UpgradeHistory.dat. The records are serialized after base.Dispose(), reading the field
        /// directly.
        /// </summary>
        private void frmUpgrade_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                // The inner try keeps a failure in this cleanup from skipping the stop flag, the
                // worker cancel and the saving of the history file below.
                try
                {
                    CsConst.myDestIps.Clear();
                    CsConst.mySSLConnectObjs = new List<CsConst.SSLConnectObj>();
                    string text = AppDomain.CurrentDomain.BaseDirectory + "UpgradeRecord.xls";
                    if (File.Exists(text))
                    {
                        File.Delete(text);
                    }
                    if (this.WaitFor15FEBackground != null)
                    {
                        this.WaitFor15FEBackground.Dispose();
                    }
                }
                catch (Exception)
                {
                }
                // Setting the stop flag here is undone by btnStart_Click, which clears it at the
                // next start. bIsStartQC is also cleared in frmQCOTAUpgrade_FormClosed.
                CsConst.isStopDealUogradeBackground = true;
                frmQCOTAUpgrade.bIsStartQC = false;
                // CancelAsync only requests cancellation and does not wait. Clearing the field
                // drops this form's reference to the worker.
                if (this.UpgradeBackground != null && this.UpgradeBackground.IsBusy)
                {
                    this.UpgradeBackground.CancelAsync();
                    this.UpgradeBackground = null;
                }
                base.Dispose();
                try
                {
                    // The whole record list replaces the previous file contents, so records
                    // cleared by btnClear_Click are gone from the file after the next close.
                    string text2 = Application.StartupPath + "\\" + "UpgradeHistory.dat";
                    if (File.Exists(text2))
                    {
                        File.Delete(text2);
                    }
                    FileStream fileStream = new FileStream(text2, FileMode.Create);
                    new BinaryFormatter().Serialize(fileStream, this.myUpgradeRecordObjs);
                    fileStream.Close();
                }
                catch (Exception ex2)
                {
                    // A failure to save the history is shown to the user with the full exception
                    // text. Every other failure in this handler is swallowed.
                    MessageBox.Show(ex2.ToString());
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// For remote type 2, closes the stream and then the client of every entry in
        /// CsConst.mySSLConnectObjs, replaces the list and empties CMD_E54DQueue. For every type it
        /// then rebuilds updateDeviceList from the grid. Any exception ends the method silently and
        /// leaves updateDeviceList partly built.
        /// </summary>
        private void AddDeviceWaitForBulkUpdating()
        {
            try
            {
                if (this.cboType.SelectedIndex == 2)
                {
                    if (CsConst.mySSLConnectObjs != null && CsConst.mySSLConnectObjs.Count > 0)
                    {
                        for (int i = 0; i < CsConst.mySSLConnectObjs.Count; i++)
                        {
                            // Stream and client are closed in separate try blocks, so a failing
                            // stream close still lets the client close, and one bad entry does not
                            // stop the loop over the rest.
                            try
                            {
                                if (CsConst.mySSLConnectObjs[i] != null && CsConst.mySSLConnectObjs[i].sslStream != null)
                                {
                                    CsConst.mySSLConnectObjs[i].sslStream.Close();
                                    CsConst.mySSLConnectObjs[i].sslStream.Dispose();
                                }
                            }
                            catch
                            {
                            }
                            try
                            {
                                if (CsConst.mySSLConnectObjs[i] != null && CsConst.mySSLConnectObjs[i].client != null)
                                {
                                    CsConst.mySSLConnectObjs[i].client.Close();
                                    CsConst.mySSLConnectObjs[i].client.Dispose();
                                }
                            }
                            catch
                            {
                            }
                            // HDLUDP.TimeBetwnNext(200) runs after each entry, null or not, so the
                            // pause grows with the number of connection objects.
                            HDLUDP.TimeBetwnNext(200);
                        }
                    }
                    // The next run starts with an empty connection list, and nothing queued before
                    // this reset is left in CMD_E54DQueue.
                    CsConst.mySSLConnectObjs = new List<CsConst.SSLConnectObj>();
                    UDPReceive.CMD_E54DQueue.Clear();
                    UDPReceive.CMD_E54DQueue.Clear();
                    UDPReceive.CMD_E54DQueue.Clear();
                    UDPReceive.CMD_E54DQueue.Clear();
                    UDPReceive.CMD_E54DQueue.Clear();
                    UDPReceive.CMD_E54DQueue.Clear();
                    UDPReceive.CMD_E54DQueue.Clear();
                    UDPReceive.CMD_E54DQueue.Clear();
                    UDPReceive.CMD_E54DQueue.Clear();
                    UDPReceive.CMD_E54DQueue.Clear();
                }
                this.updateDeviceList.Clear();
                // Column 0 is the tick box and is compared as upper-case text, so a bool true and
                // a string "true" both match. A null Value throws, and the outer catch ends the
                // scan there.
                for (int j = 0; j < this.dgvBulkUpgrade.Rows.Count; j++)
                {
                    if (this.dgvBulkUpgrade.Rows[j].Cells[0].Value.ToString().ToUpper() == "TRUE")
                    {
                        // Column 2 holds the room IP written by addToDgv, so updateDeviceList gets
                        // one IP per ticked row. Two ticked rows with the same IP add it twice.
                        string item = this.dgvBulkUpgrade.Rows[j].Cells[2].Value.ToString();
                        this.updateDeviceList.Add(item);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void frmQCOTAUpgrade_Shown(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void lbTotalRoomsCount_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads one .xls file chosen by the user into a DataTable and turns each usable row into a
        /// room entry. Columns are read by position: 0 room name, 1 user name, 2 IP, 3 password, 4
        /// device list. This is the same order btnExportDemo_Click writes. num counts every device
        /// address parsed across all rooms, for lbTotalDevicesCount.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                int num = 0;
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "Excel(*.xls)|*.xls";
                openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                openFileDialog.Multiselect = false;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string text = openFileDialog.FileName;
                    string extension = Path.GetExtension(text);
                    // This only rejects a chosen name with no extension; the dialog filter already
                    // limits the choice to .xls files.
                    if (!string.IsNullOrEmpty(extension))
                    {
                        // The shared list is replaced before reading. If the table comes back
                        // null, the method returns with the list empty and the labels and grid not
                        // yet refreshed.
                        CsConst.myRoomListWithNeedUpgradeDevicesList = new List<HotelSystem.RoomListWithNeedUpgradeDevicesList>();
                        DataTable dataTable = ExcelUtility.ExcelToDataTable(text, true);
                        if (dataTable == null) return;
                        for (int i = 0; i < dataTable.Rows.Count; i++)
                        {
                            HotelSystem.RoomListWithNeedUpgradeDevicesList item = new HotelSystem.RoomListWithNeedUpgradeDevicesList();
                            // A row is kept only when both the IP cell and the device-list cell
                            // are non-empty. Blank Excel cells come back as DBNull, whose
                            // ToString() is an empty string, so they fail this test and the row is
                            // skipped without notice.
                            if ((dataTable.Rows[i][2] != null && !(dataTable.Rows[i][2].ToString() == "")) && (dataTable.Rows[i][4] != null && !(dataTable.Rows[i][4].ToString() == "")))
                            {
                                item.sRoomName = dataTable.Rows[i][0].ToString();
                                item.sUserName = dataTable.Rows[i][1].ToString();
                                item.sIp = dataTable.Rows[i][2].ToString();
                                item.sPassword = dataTable.Rows[i][3].ToString();
                                item.arayNeedUpgradeDevices.Clear();
                                string text2 = dataTable.Rows[i][4].ToString();
                                // Column 4 holds space-separated "subnet-device" pairs. For
                                // example, "1-20 1-21" yields DeviceBasic (1,20) and (1,21), and
                                // num grows by 2. Tokens without '-', such as the empty ones left
                                // by double spaces, are ignored. "1-2-3" uses only 1 and 2.
                                string[] array = text2.Split(new char[]
                                {
                                    ' '
                                });
                                if (array.Length != 0)
                                {
                                    for (int j = 0; j < array.Length; j++)
                                    {
                                        if (array[j] != null && array[j].Contains("-"))
                                        {
                                            // Convert.ToByte throws for parts that are not numbers
                                            // or are above 255, as in "1-300". The outer catch
                                            // then abandons the whole import, keeping only the
                                            // rooms already added and leaving the labels
                                            // unchanged.
                                            byte bytSubnetID = Convert.ToByte(array[j].Split(new char[]
                                            {
                                                '-'
                                            })[0]);
                                            byte bytDeviceID = Convert.ToByte(array[j].Split(new char[]
                                            {
                                                '-'
                                            })[1]);
                                            item.arayNeedUpgradeDevices.Add(new DeviceBasic
                                            {
                                                SubnetID = bytSubnetID,
                                                DeviceID = bytDeviceID
                                            });
                                            num++;
                                        }
                                    }
                                }
                                // A room is kept even when none of its tokens parse, and it ends
                                // up with an empty device list.
                                CsConst.myRoomListWithNeedUpgradeDevicesList.Add(item);
                            }
                        }
                        // The paging state is cleared here. The call to
                        // numUpgradeCount_ValueChanged below then sets the current page to 1,
                        // recomputes the total pages and fills the grid without advancing the
                        // device position.
                        frmQCOTAUpgrade.iTotalRoomsPage = 0;
                        frmQCOTAUpgrade.iCurrenteRoomsPage = 0;
                        frmQCOTAUpgrade.iMaxDevicesCount = 0;
                        frmQCOTAUpgrade.iCurrentIndexOfDeviceListsOfMaxDevciesCount = 0;
                        this.lbCurrentRoomsPage.Text = "1";
                        this.lbTotalRoomsCount.Text = CsConst.myRoomListWithNeedUpgradeDevicesList.Count.ToString();
                        this.lbTotalDevicesCount.Text = num.ToString();
                        this.numUpgradeCount_ValueChanged(null, null);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Prepares a new run: clears the retry counter and the finish flag, records the start time
        /// in the full date/time "F" pattern, and stores the remote type in ini\Default.ini when it
        /// is above 0. Setting the device position to 1 makes the next addToDgv call show each
        /// room's second device, because the grid filled after import shows position 0.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            frmQCOTAUpgrade.bytReUpgradeTime = 0;
            CsConst.MyQCUpgradeBlnFinish = false;
            this.strStartUpgradeTime = DateTime.Now.ToString("F");
            if (this.cboType.SelectedIndex > 0)
            {
                IniFile iniFile = new IniFile(Application.StartupPath + "\\ini\\Default.ini");
                iniFile.IniWriteValue("Upgrade", "RemoteType", this.cboType.SelectedIndex.ToString());
            }
            frmQCOTAUpgrade.iCurrentIndexOfDeviceListsOfMaxDevciesCount = 1;
            // This runs before the isUpgrading guard, so a click during a running upgrade also
            // rebuilds updateDeviceList and, for type 2, closes the connection objects.
            this.AddDeviceWaitForBulkUpdating();
            frmQCOTAUpgrade.isHKGWSpecialUpgrade = false;
            // The guard keeps a second click from creating another timer and calling ReadThread
            // again while a run is active.
            if (this.isUpgrading) return;
            this.isHandExitUpgrade = false;
            // A closed upgrade window leaves the stop flag set; a new start clears it.
            CsConst.isStopDealUogradeBackground = false;
            this.btnStart.Enabled = false;
            this.numUpgradeCount.Enabled = false;
            // button3 is the control that only sets isHandExitUpgrade, and it becomes clickable
            // once a run starts.
            this.button3.Enabled = true;
            this.HintBar.Visible = false;
            this.tslHint.Visible = true;
            this.tsbHint1.Visible = true;
            // A new WinForms timer with a 1000 ms interval is created on each start, so one tick
            // of TimerToCloseUpgrade_Tick is about one second. The stall counters and the 30-tick
            // finish limit are counted in these ticks.
            this.timerToCloseUpgrade = new System.Windows.Forms.Timer();
            this.timerToCloseUpgrade.Interval = 1000;
            this.timerToCloseUpgrade.Tick += new System.EventHandler(this.TimerToCloseUpgrade_Tick);
            this.timerToCloseUpgrade.Enabled = true;
            this.isUpgrading = true;
            this.HintBar.Value = 0;
            this.ReadThread();
        }

        /// <summary>
        /// Runs each second until MyQCUpgradeBlnFinish is true, reading the status text in column 6
        /// of every row. For rows 0 to 9 it tracks a per-row stall count with three retry stages,
        /// and across all rows it detects when no status has changed for a while. Any exception,
        /// such as a null status cell, ends the current tick silently, and the next tick starts
        /// over.
        /// </summary>
        private void TimerToCloseUpgrade_Tick(object sender, EventArgs e)
        {
            try
            {
                // The finish flag is cleared by btnStart_Click and set at the end of this method.
                // Once it is set, later ticks do nothing, though the timer keeps running.
                if (!CsConst.MyQCUpgradeBlnFinish)
                {
                    if (this.dgvBulkUpgrade.Rows != null)
                    {
                        if (this.dgvBulkUpgrade.Rows.Count > 0)
                        {
                            List<string> list = new List<string>();
                            for (int i = 0; i < this.dgvBulkUpgrade.Rows.Count; i++)
                            {
                                string text = this.dgvBulkUpgrade.Rows[i].Cells[6].Value.ToString();
                                // A row counts as stalled-capable when its status equals the INI
                                // text for key 00000 or shows a percentage other than "100 %". A
                                // row with any other text leaves its counter untouched rather than
                                // resetting it. The INI value is read again for every row on every
                                // tick.
                                if (text == CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00000", "") || (text.Contains("%") && text != "100 %"))
                                {
                                    // Each of the first ten rows has its own last-text and counter
                                    // pair, and rows from index 10 on are not tracked. For
                                    // example, row 0 showing "45 %" on four ticks in a row gives
                                    // counts 0, 1, 2, 3, while a change to "46 %" sets the count
                                    // back to 0.
                                    if (i == 0)
                                    {
                                        if (text != frmQCOTAUpgrade.strFailText1)
                                        {
                                            frmQCOTAUpgrade.strFailText1 = text;
                                            frmQCOTAUpgrade.iFaileTimeSecondOfRow1 = 0;
                                        }
                                        else
                                        {
                                            frmQCOTAUpgrade.iFaileTimeSecondOfRow1++;
                                        }
                                    }
                                    else if (i == 1)
                                    {
                                        if (text != frmQCOTAUpgrade.strFailText2)
                                        {
                                            frmQCOTAUpgrade.strFailText2 = text;
                                            frmQCOTAUpgrade.iFaileTimeSecondOfRow2 = 0;
                                        }
                                        else
                                        {
                                            frmQCOTAUpgrade.iFaileTimeSecondOfRow2++;
                                        }
                                    }
                                    else if (i == 2)
                                    {
                                        if (text != frmQCOTAUpgrade.strFailText3)
                                        {
                                            frmQCOTAUpgrade.strFailText3 = text;
                                            frmQCOTAUpgrade.iFaileTimeSecondOfRow3 = 0;
                                        }
                                        else
                                        {
                                            frmQCOTAUpgrade.iFaileTimeSecondOfRow3++;
                                        }
                                    }
                                    else if (i == 3)
                                    {
                                        if (text != frmQCOTAUpgrade.strFailText4)
                                        {
                                            frmQCOTAUpgrade.strFailText4 = text;
                                            frmQCOTAUpgrade.iFaileTimeSecondOfRow4 = 0;
                                        }
                                        else
                                        {
                                            frmQCOTAUpgrade.iFaileTimeSecondOfRow4++;
                                        }
                                    }
                                    else if (i == 4)
                                    {
                                        if (text != frmQCOTAUpgrade.strFailText5)
                                        {
                                            frmQCOTAUpgrade.strFailText5 = text;
                                            frmQCOTAUpgrade.iFaileTimeSecondOfRow5 = 0;
                                        }
                                        else
                                        {
                                            frmQCOTAUpgrade.iFaileTimeSecondOfRow5++;
                                        }
                                    }
                                    else if (i == 5)
                                    {
                                        if (text != frmQCOTAUpgrade.strFailText6)
                                        {
                                            frmQCOTAUpgrade.strFailText6 = text;
                                            frmQCOTAUpgrade.iFaileTimeSecondOfRow6 = 0;
                                        }
                                        else
                                        {
                                            frmQCOTAUpgrade.iFaileTimeSecondOfRow6++;
                                        }
                                    }
                                    else if (i == 6)
                                    {
                                        if (text != frmQCOTAUpgrade.strFailText7)
                                        {
                                            frmQCOTAUpgrade.strFailText7 = text;
                                            frmQCOTAUpgrade.iFaileTimeSecondOfRow7 = 0;
                                        }
                                        else
                                        {
                                            frmQCOTAUpgrade.iFaileTimeSecondOfRow7++;
                                        }
                                    }
                                    else if (i == 7)
                                    {
                                        if (text != frmQCOTAUpgrade.strFailText8)
                                        {
                                            frmQCOTAUpgrade.strFailText8 = text;
                                            frmQCOTAUpgrade.iFaileTimeSecondOfRow8 = 0;
                                        }
                                        else
                                        {
                                            frmQCOTAUpgrade.iFaileTimeSecondOfRow8++;
                                        }
                                    }
                                    else if (i == 8)
                                    {
                                        if (text != frmQCOTAUpgrade.strFailText9)
                                        {
                                            frmQCOTAUpgrade.strFailText9 = text;
                                            frmQCOTAUpgrade.iFaileTimeSecondOfRow9 = 0;
                                        }
                                        else
                                        {
                                            frmQCOTAUpgrade.iFaileTimeSecondOfRow9++;
                                        }
                                    }
                                    else if (i == 9)
                                    {
                                        if (text != frmQCOTAUpgrade.strFailText10)
                                        {
                                            frmQCOTAUpgrade.strFailText10 = text;
                                            frmQCOTAUpgrade.iFaileTimeSecondOfRow10 = 0;
                                        }
                                        else
                                        {
                                            frmQCOTAUpgrade.iFaileTimeSecondOfRow10++;
                                        }
                                    }
                                }
                                // The snapshot holds the status of every row, not just the first
                                // ten, so any row changing delays the finish check below.
                                list.Add(this.dgvBulkUpgrade.Rows[i].Cells[6].Value.ToString());
                            }
                            // An unchanged snapshot adds 1 to iCheckValueChangeCount. A changed
                            // one is stored and resets the count. A mismatch at row 0 leaves the
                            // count at 0, but a mismatch at a later row follows a match, so flag
                            // is already true and the count ends at 1. A snapshot of a different
                            // length, as on the first tick, is stored and also adds 1.
                            if (this.arrayStrValueOfSelectedRows.Count == list.Count)
                            {
                                bool flag = false;
                                for (int j = 0; j < this.arrayStrValueOfSelectedRows.Count; j++)
                                {
                                    if (this.arrayStrValueOfSelectedRows[j] != list[j])
                                    {
                                        this.iCheckValueChangeCount = 0;
                                        this.arrayStrValueOfSelectedRows = list;
                                        break;
                                    }
                                    flag = true;
                                }
                                if (flag)
                                {
                                    this.iCheckValueChangeCount++;
                                }
                            }
                            else
                            {
                                this.arrayStrValueOfSelectedRows = list;
                                this.iCheckValueChangeCount++;
                            }
                            // The counter must pass 15, meaning 16 ticks with the same stalled
                            // text, to move stage 0 to 1 and then 1 to 2, with the counter reset
                            // each time. At stage 2 a further 16 ticks set isneed1, which stays
                            // set because the counter is no longer reset. That is about 48 seconds
                            // after the text first appeared. Rows 2 to 10 below follow the same
                            // steps with their own fields.
                            if (frmQCOTAUpgrade.iFaileTimeSecondOfRow1 > 15)
                            {
                                if (frmQCOTAUpgrade.bytNeedReTryUpgrade1 == 0)
                                {
                                    frmQCOTAUpgrade.iFaileTimeSecondOfRow1 = 0;
                                    frmQCOTAUpgrade.bytNeedReTryUpgrade1 = 1;
                                }
                                else if (frmQCOTAUpgrade.bytNeedReTryUpgrade1 == 1)
                                {
                                    frmQCOTAUpgrade.iFaileTimeSecondOfRow1 = 0;
                                    frmQCOTAUpgrade.bytNeedReTryUpgrade1 = 2;
                                }
                                else if (frmQCOTAUpgrade.bytNeedReTryUpgrade1 == 2)
                                {
                                    this.isneed1 = true;
                                }
                            }
                            if (frmQCOTAUpgrade.iFaileTimeSecondOfRow2 > 15)
                            {
                                if (frmQCOTAUpgrade.bytNeedReTryUpgrade2 == 0)
                                {
                                    frmQCOTAUpgrade.iFaileTimeSecondOfRow2 = 0;
                                    frmQCOTAUpgrade.bytNeedReTryUpgrade2 = 1;
                                }
                                else if (frmQCOTAUpgrade.bytNeedReTryUpgrade2 == 1)
                                {
                                    frmQCOTAUpgrade.iFaileTimeSecondOfRow2 = 0;
                                    frmQCOTAUpgrade.bytNeedReTryUpgrade2 = 2;
                                }
                                else if (frmQCOTAUpgrade.bytNeedReTryUpgrade2 == 2)
                                {
                                    this.isneed2 = true;
                                }
                            }
                            if (frmQCOTAUpgrade.iFaileTimeSecondOfRow3 > 15)
                            {
                                if (frmQCOTAUpgrade.bytNeedReTryUpgrade3 == 0)
                                {
                                    frmQCOTAUpgrade.iFaileTimeSecondOfRow3 = 0;
                                    frmQCOTAUpgrade.bytNeedReTryUpgrade3 = 1;
                                }
                                else if (frmQCOTAUpgrade.bytNeedReTryUpgrade3 == 1)
                                {
                                    frmQCOTAUpgrade.iFaileTimeSecondOfRow3 = 0;
                                    frmQCOTAUpgrade.bytNeedReTryUpgrade3 = 2;
                                }
                                else if (frmQCOTAUpgrade.bytNeedReTryUpgrade3 == 2)
                                {
                                    this.isneed3 = true;
                                }
                            }
                            if (frmQCOTAUpgrade.iFaileTimeSecondOfRow4 > 15)
                            {
                                if (frmQCOTAUpgrade.bytNeedReTryUpgrade4 == 0)
                                {
                                    frmQCOTAUpgrade.iFaileTimeSecondOfRow4 = 0;
                                    frmQCOTAUpgrade.bytNeedReTryUpgrade4 = 1;
                                }
                                else if (frmQCOTAUpgrade.bytNeedReTryUpgrade4 == 1)
                                {
                                    frmQCOTAUpgrade.iFaileTimeSecondOfRow4 = 0;
                                    frmQCOTAUpgrade.bytNeedReTryUpgrade4 = 2;
                                }
                                else if (frmQCOTAUpgrade.bytNeedReTryUpgrade4 == 2)
                                {
                                    this.isneed4 = true;
                                }
                            }
                            if (frmQCOTAUpgrade.iFaileTimeSecondOfRow5 > 15)
                            {
                                if (frmQCOTAUpgrade.bytNeedReTryUpgrade5 == 0)
                                {
                                    frmQCOTAUpgrade.iFaileTimeSecondOfRow5 = 0;
                                    frmQCOTAUpgrade.bytNeedReTryUpgrade5 = 1;
                                }
                                else if (frmQCOTAUpgrade.bytNeedReTryUpgrade5 == 1)
                                {
                                    frmQCOTAUpgrade.iFaileTimeSecondOfRow5 = 0;
                                    frmQCOTAUpgrade.bytNeedReTryUpgrade5 = 2;
                                }
                                else if (frmQCOTAUpgrade.bytNeedReTryUpgrade5 == 2)
                                {
                                    this.isneed5 = true;
                                }
                            }
                            if (frmQCOTAUpgrade.iFaileTimeSecondOfRow6 > 15)
                            {
                                if (frmQCOTAUpgrade.bytNeedReTryUpgrade6 == 0)
                                {
                                    frmQCOTAUpgrade.iFaileTimeSecondOfRow6 = 0;
                                    frmQCOTAUpgrade.bytNeedReTryUpgrade6 = 1;
                                }
                                else if (frmQCOTAUpgrade.bytNeedReTryUpgrade6 == 1)
                                {
                                    frmQCOTAUpgrade.iFaileTimeSecondOfRow6 = 0;
                                    frmQCOTAUpgrade.bytNeedReTryUpgrade6 = 2;
                                }
                                else if (frmQCOTAUpgrade.bytNeedReTryUpgrade6 == 2)
                                {
                                    this.isneed6 = true;
                                }
                            }
                            if (frmQCOTAUpgrade.iFaileTimeSecondOfRow7 > 15)
                            {
                                if (frmQCOTAUpgrade.bytNeedReTryUpgrade7 == 0)
                                {
                                    frmQCOTAUpgrade.iFaileTimeSecondOfRow7 = 0;
                                    frmQCOTAUpgrade.bytNeedReTryUpgrade7 = 1;
                                }
                                else if (frmQCOTAUpgrade.bytNeedReTryUpgrade7 == 1)
                                {
                                    frmQCOTAUpgrade.iFaileTimeSecondOfRow7 = 0;
                                    frmQCOTAUpgrade.bytNeedReTryUpgrade7 = 2;
                                }
                                else if (frmQCOTAUpgrade.bytNeedReTryUpgrade7 == 2)
                                {
                                    this.isneed7 = true;
                                }
                            }
                            if (frmQCOTAUpgrade.iFaileTimeSecondOfRow8 > 15)
                            {
                                if (frmQCOTAUpgrade.bytNeedReTryUpgrade8 == 0)
                                {
                                    frmQCOTAUpgrade.iFaileTimeSecondOfRow8 = 0;
                                    frmQCOTAUpgrade.bytNeedReTryUpgrade8 = 1;
                                }
                                else if (frmQCOTAUpgrade.bytNeedReTryUpgrade8 == 1)
                                {
                                    frmQCOTAUpgrade.iFaileTimeSecondOfRow8 = 0;
                                    frmQCOTAUpgrade.bytNeedReTryUpgrade8 = 2;
                                }
                                else if (frmQCOTAUpgrade.bytNeedReTryUpgrade8 == 2)
                                {
                                    this.isneed8 = true;
                                }
                            }
                            if (frmQCOTAUpgrade.iFaileTimeSecondOfRow9 > 15)
                            {
                                if (frmQCOTAUpgrade.bytNeedReTryUpgrade9 == 0)
                                {
                                    frmQCOTAUpgrade.iFaileTimeSecondOfRow9 = 0;
                                    frmQCOTAUpgrade.bytNeedReTryUpgrade9 = 1;
                                }
                                else if (frmQCOTAUpgrade.bytNeedReTryUpgrade9 == 1)
                                {
                                    frmQCOTAUpgrade.iFaileTimeSecondOfRow9 = 0;
                                    frmQCOTAUpgrade.bytNeedReTryUpgrade9 = 2;
                                }
                                else if (frmQCOTAUpgrade.bytNeedReTryUpgrade9 == 2)
                                {
                                    this.isneed9 = true;
                                }
                            }
                            if (frmQCOTAUpgrade.iFaileTimeSecondOfRow10 > 15)
                            {
                                if (frmQCOTAUpgrade.bytNeedReTryUpgrade10 == 0)
                                {
                                    frmQCOTAUpgrade.iFaileTimeSecondOfRow10 = 0;
                                    frmQCOTAUpgrade.bytNeedReTryUpgrade10 = 1;
                                }
                                else if (frmQCOTAUpgrade.bytNeedReTryUpgrade10 == 1)
                                {
                                    frmQCOTAUpgrade.iFaileTimeSecondOfRow10 = 0;
                                    frmQCOTAUpgrade.bytNeedReTryUpgrade10 = 2;
                                }
                                else if (frmQCOTAUpgrade.bytNeedReTryUpgrade10 == 2)
                                {
                                    this.isneed10 = true;
                                }
                            }
                            // More than 30 ticks in a row with no change in any row's status,
                            // about 31 seconds, ends the watch by setting MyQCUpgradeBlnFinish.
                            // The count is reset so a later run starts from 0.
                            if (this.iCheckValueChangeCount > 30)
                            {
                                this.iCheckValueChangeCount = 0;
                                CsConst.MyQCUpgradeBlnFinish = true;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stores the chosen file's name without its folder in strFileName. The grid is filled from
        /// the room list only when it has no rows yet; existing rows are left as they are.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                if (DialogResult.OK == this.openFileDialog1.ShowDialog())
                {
                    this.strFileName = this.openFileDialog1.SafeFileName;
                    if (this.dgvBulkUpgrade.Rows != null && this.dgvBulkUpgrade.Rows.Count > 0)
                    {
                        for (int i = 0; i < this.dgvBulkUpgrade.Rows.Count; i++)
                        {
                        }
                    }
                    else
                    {
                        this.addToDgv();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the grid for the current room page and device position. It makes
        /// numUpgradeCount.Value rows, and row i of page p (1-based) shows room i + (p - 1) * n.
        /// For example, with n = 10 on page 2, row 3 shows room 13, filled only if the list holds
        /// at least 14 rooms. Rows past the end of the list keep the placeholder with an unticked
        /// box.
        /// </summary>
        private void addToDgv()
        {
            try
            {
                // CsConst.isQCUpgradeFormShow is cleared in frmQCOTAUpgrade_FormClosed, so after
                // closing this method does nothing and does not advance the position.
                if (CsConst.isQCUpgradeFormShow)
                {
                    this.ReSetNeedRetry();
                    this.dgvBulkUpgrade.Rows.Clear();
                    // iMaxDevicesCount is recomputed only from rooms on the current page.
                    // button1_Click compares the device position against it to decide when to move
                    // to the next page.
                    frmQCOTAUpgrade.iMaxDevicesCount = 0;
                    frmQCOTAUpgrade.ipAddressAndSubDevs = new System.Collections.Generic.List<frmQCOTAUpgrade.IPAddressAndSubDev>();
                    for (int i = 0; i < this.numUpgradeCount.Value; i++)
                    {
                        string value = "";
                        object[] array = new object[]
                        {
                        false,
                        "",
                        "",
                        "",
                        "",
                        "",
                        CsConst.mstrINIDefault.IniReadValue("public", "99927", ""),
                        "",
                        CsConst.mstrUnRead
                        };
                        if (CsConst.myRoomListWithNeedUpgradeDevicesList.Count >= i + 1 + (frmQCOTAUpgrade.iCurrenteRoomsPage - 1) * this.numUpgradeCount.Value)
                        {
                            // The arithmetic is in decimal because NumericUpDown.Value is decimal,
                            // and the result is then turned back into a list index.
                            int num = Convert.ToInt32(i + (iCurrenteRoomsPage - 1m) * this.numUpgradeCount.Value);
                            if (CsConst.myRoomListWithNeedUpgradeDevicesList[num].arayNeedUpgradeDevices.Count > 0 && CsConst.myRoomListWithNeedUpgradeDevicesList[num].arayNeedUpgradeDevices.Count > frmQCOTAUpgrade.iMaxDevicesCount)
                            {
                                frmQCOTAUpgrade.iMaxDevicesCount = CsConst.myRoomListWithNeedUpgradeDevicesList[num].arayNeedUpgradeDevices.Count;
                            }
                            // A room that has a device at the current position gets a row ticked
                            // unless the room is marked isError, showing that device's subnet and
                            // device ID. Otherwise the row is unticked and its address cells stay
                            // empty.
                            if (CsConst.myRoomListWithNeedUpgradeDevicesList[num].arayNeedUpgradeDevices.Count >= frmQCOTAUpgrade.iCurrentIndexOfDeviceListsOfMaxDevciesCount + 1)
                            {
                                array = new object[]
                                {
                                !CsConst.myRoomListWithNeedUpgradeDevicesList[num].isError,
                                CsConst.myRoomListWithNeedUpgradeDevicesList[num].sRoomName,
                                CsConst.myRoomListWithNeedUpgradeDevicesList[num].sIp,
                                CsConst.myRoomListWithNeedUpgradeDevicesList[num].arayNeedUpgradeDevices[frmQCOTAUpgrade.iCurrentIndexOfDeviceListsOfMaxDevciesCount].SubnetID,
                                CsConst.myRoomListWithNeedUpgradeDevicesList[num].arayNeedUpgradeDevices[frmQCOTAUpgrade.iCurrentIndexOfDeviceListsOfMaxDevciesCount].DeviceID,
                                "",
                                CsConst.mstrINIDefault.IniReadValue("public", "99927", ""),
                                value,
                                CsConst.mstrUnRead
                                };
                                // Each shown room also adds an entry to the static
                                // ipAddressAndSubDevs, with "subnet-device" as its address. For a
                                // room lacking the device at this position, the address is just
                                // "-".
                                frmQCOTAUpgrade.ipAddressAndSubDevs.Add(new frmQCOTAUpgrade.IPAddressAndSubDev
                                {
                                    strAddress = string.Concat(new string[]
                                    {
                                    array[3].ToString(),
                                    "-",
                                    array[4].ToString()
                                    }),
                                    strIpAddress = array[2].ToString()
                                });
                            }
                            else
                            {
                                array = new object[]
                                {
                                false,
                                CsConst.myRoomListWithNeedUpgradeDevicesList[num].sRoomName,
                                CsConst.myRoomListWithNeedUpgradeDevicesList[num].sIp,
                                "",
                                "",
                                "",
                                CsConst.mstrINIDefault.IniReadValue("public", "99927", ""),
                                value,
                                CsConst.mstrUnRead
                                };
                                frmQCOTAUpgrade.ipAddressAndSubDevs.Add(new frmQCOTAUpgrade.IPAddressAndSubDev
                                {
                                    strAddress = string.Concat(new string[]
                                    {
                                    array[3].ToString(),
                                    "-",
                                    array[4].ToString()
                                    }),
                                    strIpAddress = array[2].ToString()
                                });
                            }
                        }
                        this.dgvBulkUpgrade.Rows.Add(array);
                    }
                    // The position just shown is advanced so the next call shows each room's next
                    // device. The redraw from numUpgradeCount_ValueChanged sets isHand so it shows
                    // the position without moving it, and isHand is cleared afterwards in both
                    // paths.
                    if (!this.isHand)
                    {
                        frmQCOTAUpgrade.iCurrentIndexOfDeviceListsOfMaxDevciesCount++;
                    }
                    this.isHand = false;
                }
            }
            catch (Exception)
            {
                // Clearing isHand on failure keeps a failed redraw from making the next ordinary
                // call skip its advance.
                this.isHand = false;
            }
        }

        /// <summary>
        /// Computes total pages as the ceiling of rooms divided by rows per page. For example, 23
        /// rooms at 10 per page gives DivRem 2 with remainder 3, so 3 pages. With no rooms the
        /// count is 0 but the label shows "1". It then goes back to page 1 and redraws without
        /// moving the device position.
        /// </summary>
        private void numUpgradeCount_ValueChanged(object sender, EventArgs e)
        {
            int num;
            frmQCOTAUpgrade.iTotalRoomsPage = Math.DivRem(CsConst.myRoomListWithNeedUpgradeDevicesList.Count, Convert.ToInt32(this.numUpgradeCount.Value), out num);
            if (num > 0)
            {
                frmQCOTAUpgrade.iTotalRoomsPage++;
            }
            if (frmQCOTAUpgrade.iTotalRoomsPage == 0)
            {
                this.lbTotalRoomsPage.Text = "1";
            }
            else
            {
                this.lbTotalRoomsPage.Text = frmQCOTAUpgrade.iTotalRoomsPage.ToString();
            }
            frmQCOTAUpgrade.iCurrenteRoomsPage = 1;
            this.isHand = true;
            this.addToDgv();
        }

        /// <summary>
        /// Moves on to the next device position on the current page while positions remain, then to
        /// the next page starting at position 0. For example, on a page whose largest room has 3
        /// devices, positions 1 and 2 are shown in turn. Once the position reaches 3, the page
        /// advances and position 0 is shown. On the last page, when every position has been shown,
        /// nothing happens.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (frmQCOTAUpgrade.iCurrentIndexOfDeviceListsOfMaxDevciesCount < frmQCOTAUpgrade.iMaxDevicesCount)
            {
                this.addToDgv();
                return;
            }
            if (frmQCOTAUpgrade.iCurrenteRoomsPage < frmQCOTAUpgrade.iTotalRoomsPage)
            {
                frmQCOTAUpgrade.iCurrenteRoomsPage++;
                frmQCOTAUpgrade.iCurrentIndexOfDeviceListsOfMaxDevciesCount = 0;
                this.lbCurrentRoomsPage.Text = frmQCOTAUpgrade.iCurrenteRoomsPage.ToString();
                this.addToDgv();
            }
        }

        /// <summary>
        /// Clears the upgrade records in memory only after confirmation, with Cancel as the default
        /// button. The saved history file is overwritten with the empty list when the form closes.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Sure to clear local records?", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dialogResult == DialogResult.OK)
            {
                this.myUpgradeRecordObjs = new System.Collections.Generic.List<frmQCOTAUpgrade.UpgradeRecordObj>();
                this.rbError.Text = "";
                this.rbSuccess.Text = "";
            }
        }

        /// <summary>
        /// Restores the project entry mode kept in iCurrentRemoteType and marks the form as not
        /// shown, which also makes addToDgv a no-op.
        /// </summary>
        private void frmQCOTAUpgrade_FormClosed(object sender, FormClosedEventArgs e)
        {
            CsConst.isQCUpgradeFormShow = false;
            CsConst.MyEnterProjectWay = this.iCurrentRemoteType;
            frmQCOTAUpgrade.bIsStartQC = false;
        }

        /// <summary>
        /// Writes myUpgradeRecordObjs to an Excel file, one row per record, in the eight columns
        /// named below. With no records, a single empty row is written under the headers. The
        /// success or failure message text is read from the INI file.
        /// </summary>
        private void btnOutputRecord_Click(object sender, EventArgs e)
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("StartUpgradeTime");
            dataTable.Columns.Add("RoomName");
            dataTable.Columns.Add("RoomIpaddress");
            dataTable.Columns.Add("DeviceAddress");
            dataTable.Columns.Add("DeviceModel");
            dataTable.Columns.Add("FwFilename");
            dataTable.Columns.Add("SuccessRecord");
            dataTable.Columns.Add("FailureRecord");
            if (this.myUpgradeRecordObjs.Count > 0)
            {
                for (int i = 0; i < this.myUpgradeRecordObjs.Count; i++)
                {
                    object[] values = new object[]
                    {
                    this.myUpgradeRecordObjs[i].strStartUpgradeDate,
                    this.myUpgradeRecordObjs[i].strRoomName,
                    this.myUpgradeRecordObjs[i].strIpAddress,
                    this.myUpgradeRecordObjs[i].strDeviceAddress,
                    this.myUpgradeRecordObjs[i].strDeviceModel,
                    this.myUpgradeRecordObjs[i].strFwFilename,
                    this.myUpgradeRecordObjs[i].strSuccessRecord,
                    this.myUpgradeRecordObjs[i].strFailureRecord
                    };
                    dataTable.Rows.Add(values);
                }
            }
            else
            {
                dataTable.Rows.Add(new object[0]);
            }
            string strFile = "";
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.DefaultExt = "xls";
            saveFileDialog.Filter = "Excel文件|*.xls";
            saveFileDialog.FileName = "UpgradeRecord.xls";
            // The dialog result is not checked. The rooted-path test below decides whether
            // anything is written.
            saveFileDialog.ShowDialog();
            strFile = saveFileDialog.FileName;
            // A cancelled dialog leaves FileName empty or without a folder, and the export is
            // skipped.
            if (!Path.IsPathRooted(strFile)) return;
            if (ExcelUtility.DataTableToExcel(dataTable, strFile))
            {
                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00007", ""));
            }
            else
            {
                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00008", ""));
            }
        }

        /// <summary>
        /// Writes a blank template whose five column names match, in order, the columns
        /// btnImport_Click reads by position. Reordering these columns here would break the import
        /// of filled-in templates. A single empty row is added under the headers.
        /// </summary>
        private void btnExportDemo_Click(object sender, EventArgs e)
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("RoomName");
            dataTable.Columns.Add("P2Pusername");
            dataTable.Columns.Add("RoomIpaddress");
            dataTable.Columns.Add("RoomPassword");
            dataTable.Columns.Add("NeedUpgradeDeviceAddress");
            dataTable.Rows.Add(new object[0]);
            string strFile = "";
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.DefaultExt = "xls";
            saveFileDialog.Filter = "Excel文件|*.xls";
            saveFileDialog.ShowDialog();
            strFile = saveFileDialog.FileName;
            if (!Path.IsPathRooted(strFile)) return;
            if (ExcelUtility.DataTableToExcel(dataTable, strFile))
            {
                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00009", ""));
            }
            else
            {
                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00010", ""));
            }
        }

        /// <summary>
        /// Only sets isHandExitUpgrade; nothing else in these handlers reads or clears it except
        /// btnStart_Click at the next start.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            this.isHandExitUpgrade = true;
        }

        /// <summary>
        /// Commits an edit as soon as the cell becomes dirty, so a click on the column 0 tick box
        /// updates its Value at once. Without this, AddDeviceWaitForBulkUpdating would read the
        /// previous value for a box still being edited.
        /// </summary>
        private void dgvBulkUpgrade_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            this.dgvBulkUpgrade.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
    }
}
