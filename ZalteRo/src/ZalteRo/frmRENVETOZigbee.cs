/*
 * Edits one Zigbee-to-Buspro converter: its channel grid, join/leave and device-removal switches,
 * radio channel, per-channel status, battery and find commands, and the device clock. The
 * constructor takes the subnet and device IDs from the converter's name. Reads go through
 * tsbDown_Click, which queues a request for the active page and shows FrmDownloadShow; when that
 * dialog closes, UpdateDisplayInformationAccordingly redraws the page from the converter object.
 * The isLoad flag is raised while the form writes its own controls, so the change handlers that
 * copy control values back into the converter skip those writes. For types that report status,
 * Load subscribes to a UDP reply event that fills the Status and Battery columns, and FormClosing
 * unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class frmRENVETOZigbee : Form
    {
        /// <summary>
        /// Parsed from the device name in the constructor. These are the destination of the clock
        /// command sent by btnSaveSysTime_Click_1.
        /// </summary>
        private byte SubNetID = 0;
        private byte DeviceID = 0;
        /// <summary>
        /// Shared model: every handler reads and writes its channels, switches and clock directly,
        /// and the grid rows mirror its myFunctionList.
        /// </summary>
        private ZigbeeToBusproConverter myRENVETOZigbee = null;
        private string myDevName = null;
        private int mywdDevicerType = 0;
        public int mintIDIndex = -1;
        /// <summary>
        /// True while the form fills controls or grid cells itself. CellValueChanged,
        /// tbChannel_TextChanged and the clock handlers return early while it is set.
        /// </summary>
        public bool isLoad = false;
        private byte LockID = 1;
        /// <summary>
        /// One-based channel number of the clicked row, set by dgvKey_CellClick.
        /// </summary>
        public byte iCurrentRow = 0;
        /// <summary>
        /// Page id of the selected tab. It is sent as byte 4 of the read request and decides what
        /// UpdateDisplayInformationAccordingly redraws.
        /// </summary>
        private int MyActivePage = 0;
        private string[] strList1 = new string[100];
        private string[] strList2 = new string[100];
        private string[] strList3 = new string[100];
        private string[] strList4 = new string[100];

        /// <summary>
        /// The name's part before the first backslash must be "subnet-device", for example
        /// "1-25\Room" giving SubNetID 1 and DeviceID 25. A missing dash or a part outside 0..255
        /// throws here, so the form is not built.
        /// </summary>
        public frmRENVETOZigbee(ZigbeeToBusproConverter oRENVETOZigbee)
        {
            
            myDevName = oRENVETOZigbee.DeviceName;
            mintIDIndex = oRENVETOZigbee.DIndex;
            mywdDevicerType = oRENVETOZigbee.DeviceType;
            string strSubNetDevID = oRENVETOZigbee.DeviceName.Split('\\')[0].ToString();
            SubNetID = System.Convert.ToByte(strSubNetDevID.Split('-')[0]);
            DeviceID = System.Convert.ToByte(strSubNetDevID.Split('-')[1]);
            myRENVETOZigbee = oRENVETOZigbee;

            InitializeComponent();
        }

        private void frmRENVETOZigbee_Load(object sender, EventArgs e)
        {
            // Only types in the status-capable list subscribe to replies and show the Status and
            // Battery columns with the read-status, battery and find panels. They also hide the
            // Targets setting panel.
            if (RENVETOZigbeeDeviceType.RENVETOZigbeeDeviceWithReadDeviceStatusTypeList.Contains(mywdDevicerType))
            {
                UDPReceive.mySpecialCommand3388ResponseEventHandler += new UDPReceive.SpecialReceiveBufferEventHandler(UDPReceive_mySpecialCommand3388ResponseEventHandler);
                pnlReadStatus.Visible = true;
                clStatus.Visible = true;
                clPercent.Visible = true;
                pnlBattery.Visible = true;

                pnlFindDevice.Visible = true;
                P1.Visible = false;
            }
            else
            {
                pnlReadStatus.Visible = false;
            }
        }

        /// <summary>
        /// Receives reply bytes: T[0] is the kind (64 status, 65 battery), T[1] the one-based
        /// channel, T[2] the value. For example {65, 3, 80} writes "80 %" into the Battery cell of
        /// row 2. isLoad is raised so CellValueChanged ignores these writes.
        /// </summary>
        private void UDPReceive_mySpecialCommand3388ResponseEventHandler(Byte[] T)
        {
            try
            {
                // Replies that arrive before the grid has rows are dropped.
                if (dgvKey.Rows == null || dgvKey.Rows.Count <= 0) return;
                this.isLoad = true;
                if (T[0] == 64)
                {
                    // Channels beyond the grid's row count are ignored. A T[1] of 0 indexes row
                    // -1, which throws and ends in the catch below.
                    if (dgvKey.Rows.Count >= T[1])
                    {
                        // Status values other than 0 and 1 keep this fallback text.
                        string strStatus = CsConst.mstrINIDefault.IniReadValue("Public", "99553", "");

                        if (T[2] == 0)
                        {
                            strStatus = CsConst.mstrINIDefault.IniReadValue("Public", "00670", "");
                        }
                        else if (T[2] == 1)
                        {
                            strStatus = CsConst.mstrINIDefault.IniReadValue("Public", "00671", "");
                        }

                        dgvKey.Rows[T[1] - 1].Cells[this.clStatus.Index].Value = strStatus;
                    }
                }
                else if (T[0] == 65)
                {
                    if (dgvKey.Rows.Count >= T[1])
                    {
                        dgvKey.Rows[T[1] - 1].Cells[this.clPercent.Index].Value = T[2].ToString() + " %";
                        System.Diagnostics.Debug.WriteLine((T[1] - 1).ToString() + "   " + T[2].ToString());
                    }
                }
                this.isLoad = false;
            }
            catch
            {
                // The catch clears isLoad too, so a bad reply cannot leave the grid's edit
                // handling switched off.
                this.isLoad = false;

            }
        }

        /// <summary>
        /// Redraws the channel page and clears isLoad even if ShowKeyInfo throws.
        /// </summary>
        private void ShowKeysInformationPanel()
        {
            try
            {
                ShowKeyInfo();
            }
            catch
            {
            }
            isLoad = false;
        }

        private void btnSave1_Click(object sender, EventArgs e)
        {
            // Tag 1 is the save path. It does not redraw the page afterwards.
            tsbDown_Click(1);
        }

        private void btnRef1_Click(object sender, EventArgs e)
        {
            // Tag 0 is the read path. Only this tag redraws the page, after the download dialog
            // closes or at once outside edit mode.
            tsbDown_Click(0);

        }

        private void btnSaveAndClose1_Click(object sender, EventArgs e)
        {
            // Saves first, then closes the window two parents up: the form is hosted inside
            // another form, and closing that host closes this one.
            tsbDown_Click(1);
            (this.Parent.Parent as Form).Close();
        }

        /// <summary>
        /// In edit mode this queues exactly one 11-byte request and shows the download dialog
        /// modally. Outside edit mode no request is sent, and a read only redraws from memory.
        /// </summary>
        private void tsbDown_Click(byte bytTag)
        {
            try
            {
                if (CsConst.MyEditMode == 1)
                {
                    Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    // The shared list is replaced on each call, so only this request is pending
                    // when the dialog opens.
                    CsConst.MyUPload2DownLists = new List<byte[]>();
                    string strSubNetDevID = myRENVETOZigbee.DeviceName.Split('\\')[0].ToString();
                    byte bytSubID = byte.Parse(strSubNetDevID.Split('-')[0]);
                    byte bytDevID = byte.Parse(strSubNetDevID.Split('-')[1]);
                    int iBas = 1;
                    int iCount = 1;
                    // Layout: subnet, device, device type high/low, active page, DIndex high/low,
                    // start 1 high/low, count 1 high/low. Values are split as n / 256 and n % 256,
                    // so a DeviceType of 4660 gives 18 and 52.
                    byte[] oByte = { bytSubID, bytDevID, (byte)(myRENVETOZigbee.DeviceType / 256), (byte)(myRENVETOZigbee.DeviceType % 256), 
                                     (byte)MyActivePage, (byte)(myRENVETOZigbee.DIndex / 256), (byte)(myRENVETOZigbee.DIndex % 256), Convert.ToByte(iBas / 256), Convert.ToByte(iBas % 256), Convert.ToByte(iCount / 256), Convert.ToByte(iCount % 256) };
                    CsConst.MyUPload2DownLists.Add(oByte);
                    CsConst.MyUpload2Down = bytTag;

                    FrmDownloadShow oFrmDownloadShow = new FrmDownloadShow();
                    // The redraw hook is attached only for reads, so saved data is not redrawn
                    // from memory.
                    if (bytTag == 0) oFrmDownloadShow.FormClosing += new FormClosingEventHandler(UpdateDisplayInformationAccordingly);
                    oFrmDownloadShow.ShowDialog();
                }
                else
                {
                    if (bytTag == 0) UpdateDisplayInformationAccordingly(null, null);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Redraws only the active page. The time page is filled from the PC clock by
        /// btnPC_Click_1, not from data read from the device.
        /// </summary>
        private void UpdateDisplayInformationAccordingly(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                if (MyActivePage == (int)DeviceBasic.DeviceReadPageDefine.ZigbeeToBusproConvertsBasic)
                {
                    ShowKeysInformationPanel();
                }
                if (MyActivePage == (int)DeviceBasic.DeviceReadPageDefine.READ_DEVPAGESYSTIME)
                {
                    btnPC_Click_1(null, null);
                }
            }
            catch
            {
            }
        }

        private void btnCMD_Click(object sender, EventArgs e)
        {
            try
            {
                bool bl = true;
                // Opens the target editor only if no form of that name is open. It passes the
                // current row index, and with no current row the call throws and is swallowed.
                bl = RENVETOSysPF.IsAlreadyOpenedForm("FrmPanelKeyTarget");
                if (!bl)
                {
                    FrmPanelKeyTarget target = new FrmPanelKeyTarget(myDevName, myRENVETOZigbee, 0, dgvKey.CurrentRow.Index, mywdDevicerType, 0);
                    target.Show();
                }
            }
            catch
            {
            }
        }

        private void dgvKey_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Grid writes made by ShowKeyInfo or the UDP reply handler are ignored here.
                if (this.isLoad) return;
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
                // Only the Remark column (index 1) may be cleared; an empty remark is stored as
                // "".
                if (dgvKey[e.ColumnIndex, e.RowIndex].Value == null && e.ColumnIndex != 1) return;
                if (dgvKey[e.ColumnIndex, e.RowIndex].Value == null)
                {
                    dgvKey[e.ColumnIndex, e.RowIndex].Value = "";
                }
                // Copies the edited value to every selected row, since the grid selects whole
                // rows.
                for (int i = 0; i < dgvKey.SelectedRows.Count; i++)
                {
                    dgvKey.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvKey[e.ColumnIndex, e.RowIndex].Value;
                }
                string strValue = dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString();

                if (e.ColumnIndex == 1)
                {
                    // Row index equals the myFunctionList index because ShowKeyInfo adds rows in
                    // myFunctionList order. isSaveName marks the name to be written on the next save.
                    myRENVETOZigbee.myFunctionList[e.RowIndex].Name = strValue;
                    myRENVETOZigbee.myFunctionList[e.RowIndex].isSaveName = true;
                }
            }
            catch
            {
            }
        }

        public void ShowKeyInfo()
        {
            try
            {
                // Raised for the whole redraw so setting tbChannel.Text and adding rows does not
                // write back into the converter.
                isLoad = true;
                //Join / OutNet
                if (myRENVETOZigbee.ZigbeeDeviceAccessStatus == 0)
                {
                    pbStatus.BackColor = Color.Red;
                    // Types in the Z-wave list use other text keys for the same two join/leave
                    // states. btnInOutNet_Click uses the same keys.
                    if (RENVETOZigbeeDeviceType.RENVETOZaveDeviceTypeList.Contains(mywdDevicerType))
                    {
                        btnInOutNet.Text = CsConst.mstrINIDefault.IniReadValue("HDLzigbee", "00005", "");
                    }
                    else
                    {
                        btnInOutNet.Text = CsConst.mstrINIDefault.IniReadValue("HDLzigbee", "00000", "");
                    }
                }
                else if (myRENVETOZigbee.ZigbeeDeviceAccessStatus == 1)
                {
                    pbStatus.BackColor = Color.Green;
                    if (RENVETOZigbeeDeviceType.RENVETOZaveDeviceTypeList.Contains(mywdDevicerType))
                    {
                        btnInOutNet.Text = CsConst.mstrINIDefault.IniReadValue("HDLzigbee", "00006", "");
                    }
                    else
                    {
                        btnInOutNet.Text = CsConst.mstrINIDefault.IniReadValue("HDLzigbee", "00001", "");
                    }
                }

                // Types in the Z-wave list have no channel field but do get the device-removal
                // switch with its own on/off colours and texts.
                if (RENVETOZigbeeDeviceType.RENVETOZaveDeviceTypeList.Contains(mywdDevicerType))
                {
                    pnlChannel.Visible = false;

                    pnlStartRemove.Visible = true;
                    if (myRENVETOZigbee.EnableDeleteDeviceStatus == 0)
                    {
                        pbRemoval.BackColor = Color.Red;
                        btnTurnOnDeviceRemoval.Text = CsConst.mstrINIDefault.IniReadValue("HDLzigbee", "00003", "");
                    }
                    else if (myRENVETOZigbee.EnableDeleteDeviceStatus == 1)
                    {
                        pbRemoval.BackColor = Color.Green;
                        btnTurnOnDeviceRemoval.Text = CsConst.mstrINIDefault.IniReadValue("HDLzigbee", "00004", "");
                    }
                }
                else
                {
                    pnlStartRemove.Visible = false;
                }

                btnChannelChange.Text = CsConst.mstrINIDefault.IniReadValue("HDLzigbee", "00002", "");
                // Shows the stored RouteValue. isLoad keeps tbChannel_TextChanged from writing it
                // back.
                tbChannel.Text = myRENVETOZigbee.RouteValue.ToString();
                // Rows are rebuilt in myFunctionList order, so row i always matches
                // myFunctionList[i]. Other handlers rely on this.
                dgvKey.Rows.Clear();
                IList<FunctionBasic> oRENVETOZigbeeKeys = null;
                oRENVETOZigbeeKeys = myRENVETOZigbee.myFunctionList;
                for (int i = 0; i < oRENVETOZigbeeKeys.Count; i++)
                {
                    FunctionBasic ms04KeyI = oRENVETOZigbeeKeys[i];
                    // The channel's function type holds the large type in its high byte and the
                    // small type in its low byte.
                    int intFunctionType = (int)ms04KeyI.Type;
                    // Three hex digits of the high byte followed by two decimal digits of the low
                    // byte: Type 3588 gives 14 → "00E" and 4 → "04", that is "00E04". The same key
                    // finds the door-lock name in dgvKey_CellDoubleClick.
                    string strSmallType = (intFunctionType / 256).ToString("X3") + (intFunctionType % 256).ToString("D2");
                    string strButton = ms04KeyI.LoopID.ToString();
                    string strIsExistDevice = CsConst.mstrInvalid;
                    string strIsOnAbsent = CsConst.mstrInvalid;
                    // Looks up the type's display name; when there is no entry the generic
                    // fallback text is shown.
                    string strDeviceType = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", strSmallType, "");
                    if (strDeviceType == "")
                    {
                        strDeviceType = CsConst.mstrINIDefault.IniReadValue("Public", "99553", "");
                    }
                    if (RENVETOZigbeeDeviceType.RENVETOZigbeeDeviceTypeList.Contains(mywdDevicerType))
                    {
                        if (ms04KeyI.Type == CommonEnum.FunctionList.UnKown)
                        {
                            strIsExistDevice = CsConst.mstrInvalid;
                            strIsOnAbsent = CsConst.mstrInvalid;
                        }
                    }
                    object[] ooDatas = { strButton, ms04KeyI.Name, strDeviceType };
                    // Status-capable types get five cells, with Status and Battery set to the
                    // fallback text until replies overwrite them.
                    if (RENVETOZigbeeDeviceType.RENVETOZigbeeDeviceWithReadDeviceStatusTypeList.Contains(mywdDevicerType))
                    {
                        object[] ooDatas2 = { strButton, ms04KeyI.Name, strDeviceType, CsConst.mstrINIDefault.IniReadValue("Public", "99553", ""), CsConst.mstrINIDefault.IniReadValue("Public", "99553", "") };
                        ooDatas = ooDatas2;
                    }

                    dgvKey.Rows.Add(ooDatas);

                    // The first "00E06" channel ends the list: it gets a row, Targets setting is
                    // hidden, and no later channel gets a row.
                    if (strSmallType == "00E06")
                    {
                        P1.Visible = false;
                        break;
                    }
                }


                // No channel (sent as 255) asks for every sub-device at once. The replies arrive
                // through UDPReceive_mySpecialCommand3388ResponseEventHandler and fill the Status
                // and Battery columns.
                if (RENVETOZigbeeDeviceType.RENVETOZigbeeDeviceWithReadDeviceStatusTypeList.Contains(mywdDevicerType))
                {
                    myRENVETOZigbee.ReadDeviceStatus(null);
                    // Pauses between the status and battery requests.
                    HDLUDP.TimeBetwnNext(100);
                    myRENVETOZigbee.ReadDeviceBatteryStatus(null);
                }
            }
            catch
            {
            }
            isLoad = false;
        }

        private void dgvKey_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits each keystroke at once, so CellValueChanged runs while the user types
            // instead of only when the cell is left.
            this.dgvKey.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void btnInOutNet_Click(object sender, EventArgs e)//开/关Join/Leave命令
        {
            // SaveZigbeeDeviceAccessStatus sends the inverse of the current state and stores it
            // when sent; the state is rolled back if the call returns false.
            if (myRENVETOZigbee.ZigbeeDeviceAccessStatus == 0)
            {
                if (myRENVETOZigbee.SaveZigbeeDeviceAccessStatus())
                {
                    myRENVETOZigbee.ZigbeeDeviceAccessStatus = 1;
                    pbStatus.BackColor = Color.Green;
                    if (RENVETOZigbeeDeviceType.RENVETOZaveDeviceTypeList.Contains(mywdDevicerType))
                    {
                        btnInOutNet.Text = CsConst.mstrINIDefault.IniReadValue("HDLzigbee", "00006", "");
                    }
                    else
                    {
                        btnInOutNet.Text = CsConst.mstrINIDefault.IniReadValue("HDLzigbee", "00001", "");
                    }
                }
                else
                { 
                    myRENVETOZigbee.ZigbeeDeviceAccessStatus = 0; 
                    MessageBox.Show("Modify failed"); 
                }
            }
            else if (myRENVETOZigbee.ZigbeeDeviceAccessStatus == 1)
            {
                if (myRENVETOZigbee.SaveZigbeeDeviceAccessStatus())
                {
                    myRENVETOZigbee.ZigbeeDeviceAccessStatus = 0;
                    pbStatus.BackColor = Color.Red;
                    if (RENVETOZigbeeDeviceType.RENVETOZaveDeviceTypeList.Contains(mywdDevicerType))
                    {
                        btnInOutNet.Text = CsConst.mstrINIDefault.IniReadValue("HDLzigbee", "00005", "");
                    }
                    else
                    {
                        btnInOutNet.Text = CsConst.mstrINIDefault.IniReadValue("HDLzigbee", "00000", "");
                    }
                }
                else
                { 
                    myRENVETOZigbee.ZigbeeDeviceAccessStatus = 1; 
                    MessageBox.Show("Modify failed"); 
                }
            }
        }

        private void btnChannelChange_Click(object sender, EventArgs e)
        {
            // Sends the RouteValue already stored by tbChannel_TextChanged, then shows the value
            // the converter now holds.
            if (myRENVETOZigbee.SaveRouteValue())
            {
                tbChannel.Text = myRENVETOZigbee.RouteValue.ToString();
            }
            else
            {
                MessageBox.Show("Modify failed");
            }
        }

        /// <summary>
        /// Copies the typed channel into the converter while typing, outside isLoad. Empty text or
        /// text that is not a byte leaves RouteValue unchanged.
        /// </summary>
        private void tbChannel_TextChanged(object sender, EventArgs e)
        {
            if (tbChannel.Text != null && tbChannel.Text != "")
            {
                if (this.isLoad) return;

                byte bytChannel;
                if (byte.TryParse(this.tbChannel.Text, out bytChannel))
                {
                    myRENVETOZigbee.RouteValue = bytChannel;
                }
            }
        }

        /// <summary>
        /// Lets through only backspace (char 8) and digits.
        /// </summary>
        private void tbChannel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!((e.KeyChar == (char)8) || (Char.IsDigit(e.KeyChar))))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clamps the channel to 11..26 when the box loses focus: "30" becomes "26" and "5" becomes
        /// "11". Setting Text raises TextChanged, which stores the clamped value. Non-numeric text
        /// is left as it is.
        /// </summary>
        private void tbChannel_Leave(object sender, EventArgs e)
        {
            int maxChannel = 26;
            int minChannel = 11;
            int iChannel;
            if (!int.TryParse(this.tbChannel.Text, out iChannel)) return;
            if (iChannel > maxChannel)
            {
                this.tbChannel.Text = maxChannel.ToString();
            }
            if (iChannel < minChannel)
            {
                this.tbChannel.Text = minChannel.ToString();
            }
        }

        /// <summary>
        /// Fills the time fields and the date picker's text from the PC clock.
        /// </summary>
        private void txtH2_Leave(object sender, EventArgs e)
        {
            try
            {
                DateTime now = DateTime.Now;
                this.numTime1.Value = Convert.ToDecimal(now.Hour);
                this.numTime2.Value = Convert.ToDecimal(now.Minute);
                this.numTime3.Value = Convert.ToDecimal(now.Second);
                this.DatePicker.Text = now.ToString();

            }
            catch
            {
            }
        }

        private void txtH1_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills the time controls from the PC clock. Outside isLoad, their ValueChanged handlers
        /// copy the new date and time into mySystemTime.
        /// </summary>
        private void btnPC_Click_1(object sender, EventArgs e)
        {
            try
            {
                DateTime now = DateTime.Now;
                this.numTime1.Value = Convert.ToDecimal(now.Hour);
                this.numTime2.Value = Convert.ToDecimal(now.Minute);
                this.numTime3.Value = Convert.ToDecimal(now.Second);
                this.DatePicker.Value = now;
            }
            catch
            {
            }
        }

        private void btnSaveSysTime_Click_1(object sender, EventArgs e)
        {

            try
            {
                // The clock is sent only in edit mode; with no converter or no clock object
                // nothing is sent.
                if (CsConst.MyEditMode == 1)
                {
                    Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    // Six bytes: year minus 2000, month, day, hour, minute, second.
                    byte[] ScenesTime = new byte[6];

                    if (myRENVETOZigbee == null) return;
                    if (myRENVETOZigbee.mySystemTime == null) return;

                    Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                    // When the converter's clock exists, its time is sent. It is kept in step
                    // with the controls by the ValueChanged handlers. Otherwise the controls are
                    // read directly.
                    if (myRENVETOZigbee.mySystemTime != null)
                    {
                        SystemTime oTime = myRENVETOZigbee.mySystemTime;
                        new byte[] { oTime.Year, oTime.Month, oTime.Day, oTime.Hour, oTime.Minute, oTime.Second }.CopyTo(ScenesTime, 0);
                    }
                    else
                    {
                        ScenesTime[0] = System.Convert.ToByte(this.DatePicker.Value.Year - 2000);
                        ScenesTime[1] = System.Convert.ToByte(this.DatePicker.Value.Month);
                        ScenesTime[2] = System.Convert.ToByte(this.DatePicker.Value.Day);
                        ScenesTime[3] = System.Convert.ToByte(this.numTime1.Value);
                        ScenesTime[4] = System.Convert.ToByte(this.numTime2.Value);
                        ScenesTime[5] = System.Convert.ToByte(this.numTime3.Value);
                    }

                    // Command 0xDA02 goes to the parsed subnet and device. The wireless flag is
                    // true when the device type is in CsConst.minAllWirelessDeviceType, and the
                    // result is not checked.
                    if (CsConst.mySends.AddBufToSndList(ScenesTime, 0xDA02, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(mywdDevicerType), myRENVETOZigbee.DeviceIP, 0))
                    {
                    }
                }
            }
            catch
            {
            }
            // Restores the normal cursor whether the send succeeded, threw or was skipped.
            Cursor.Current = System.Windows.Forms.Cursors.Default; 
        }

        private void DatePicker_ValueChanged_1(object sender, EventArgs e)
        {
            try
            {
                DayOfWeek week = this.DatePicker.Value.DayOfWeek;
                // The weekday label updates even during isLoad. The key is "0075" followed by the
                // day number, so Sunday (0) reads "00750" and Saturday (6) reads "00756".
                lbWeek.Text = CsConst.mstrINIDefault.IniReadValue("Public", "0075" + week.GetHashCode() + "", "");

                if (isLoad) return;
                if (myRENVETOZigbee == null) return;
                if (myRENVETOZigbee.mySystemTime == null) return;
                if (myRENVETOZigbee.mySystemTime != null)
                {
                    // The date picker writes only the date; the time comes from
                    // numTime1_ValueChanged.
                    myRENVETOZigbee.mySystemTime.Year = System.Convert.ToByte(this.DatePicker.Value.Year - 2000);
                    myRENVETOZigbee.mySystemTime.Month = System.Convert.ToByte(this.DatePicker.Value.Month);
                    myRENVETOZigbee.mySystemTime.Day = System.Convert.ToByte(this.DatePicker.Value.Day);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// All three time fields share this handler, and each call copies all three. Their ranges
        /// are 0..23 and 0..59, so each value fits in a byte.
        /// </summary>
        private void numTime1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoad) return;
                if (myRENVETOZigbee == null) return;
                if (myRENVETOZigbee.mySystemTime == null) return;
                if (myRENVETOZigbee.mySystemTime != null)
                {
                    myRENVETOZigbee.mySystemTime.Hour = System.Convert.ToByte(this.numTime1.Value);
                    myRENVETOZigbee.mySystemTime.Minute = System.Convert.ToByte(this.numTime2.Value);
                    myRENVETOZigbee.mySystemTime.Second = System.Convert.ToByte(this.numTime3.Value);
                }
            }
            catch
            {
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clears the smart-read flag on each tab switch, before any read it may start.
                CsConst.bIsSmartReadCommands = false;
                if (tabControl1.SelectedTab == this.tabChannel)
                    this.MyActivePage = (byte)DeviceBasic.DeviceReadPageDefine.ZigbeeToBusproConvertsBasic;
                else if (tabControl1.SelectedTab == this.tabBasic)
                    this.MyActivePage = (byte)DeviceBasic.DeviceReadPageDefine.READ_DEVPAGESYSTIME;

                // Outside edit mode a tab switch only updates MyActivePage; nothing is read or
                // redrawn.
                if (CsConst.MyEditMode == 1)
                {
                    // A page is read from the device only while it is not among the converter's
                    // read pages; after that it is only redrawn.
                    if (!myRENVETOZigbee.ReadedPages.Contains(MyActivePage)) { tsbDown_Click(0); }
                    else UpdateDisplayInformationAccordingly(null, null);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The first read is started here, after Load has subscribed to the UDP replies, so the
        /// status requests sent by ShowKeyInfo have a listener. MyActivePage is set explicitly
        /// here, not by SelectedIndexChanged.
        /// </summary>
        private void frmRENVETOZigbee_Shown(object sender, EventArgs e)
        {
            this.MyActivePage = (byte)DeviceBasic.DeviceReadPageDefine.ZigbeeToBusproConvertsBasic;
            tsbDown_Click(0);
        }

        private void dgvKey_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The Type column (index 2) text chooses the editor: the door-lock name ("00E04")
                // or the floor-heating name ("00800"). Other types do nothing, and a header
                // double-click (row -1) throws and is swallowed.
                if (dgvKey.Rows[e.RowIndex].Cells[2].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "00E04", ""))
                {
                    bool bl = false;
                    foreach (Form fc in Application.OpenForms)
                    {
                        // An open door-lock editor is not duplicated. Its host window is restored
                        // and brought to the front by setting TopMost on and then off.
                        if (fc.Name == "frmRENVETOZigbeeDoorLock")
                        {
                            bl = true;
                            (fc.Parent.Parent as Form).TopMost = true;
                            (fc.Parent.Parent as Form).WindowState = FormWindowState.Normal;
                            (fc.Parent.Parent as Form).Activate();
                            (fc.Parent.Parent as Form).TopMost = false;
                        }
                    }
                    if (!bl)
                    {
                        // The zero-based row index is passed as the channel index, and the editor
                        // is shown inside a FrmBorder host.
                        frmRENVETOZigbeeDoorLock oFrmRENVETOZigbeeDoorLock = new frmRENVETOZigbeeDoorLock((byte)e.RowIndex, myRENVETOZigbee);
                        FrmBorder formBorder = new FrmBorder(oFrmRENVETOZigbeeDoorLock);
                        formBorder.Show();
                    }
                }
                else if (dgvKey.Rows[e.RowIndex].Cells[2].Value.ToString() == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "00800", ""))
                {
                    bool bl = false;
                    foreach (Form fc in Application.OpenForms)
                    {
                        if (fc.Name == "frmRENVETOZigbeeFloorHeating")
                        {
                            bl = true;
                            (fc.Parent.Parent as Form).TopMost = true;
                            (fc.Parent.Parent as Form).WindowState = FormWindowState.Normal;
                            (fc.Parent.Parent as Form).Activate();
                            (fc.Parent.Parent as Form).TopMost = false;
                        }
                    }
                    if (!bl)
                    {
                        // Floor heating opens as a modal dialog without a FrmBorder host.
                        frmRENVETOZigbeeFloorHeating oFrmRENVETOZigbeeFloorHeating = new frmRENVETOZigbeeFloorHeating((byte)e.RowIndex, myRENVETOZigbee);
                        oFrmRENVETOZigbeeFloorHeating.ShowDialog();
                    }

                }

            }
            catch
            {
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Grid row i is the converter's channel i + 1 (myFunctionList[i]). The same row to
            // channel mapping is used for status, battery and find.
            if (myRENVETOZigbee.DeleteAccessDevice(myRENVETOZigbee.myFunctionList[dgvKey.CurrentRow.Index]))
            {
                // Shows one message text on success and another on failure.
                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99465", ""));
            }
            else
            {
                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("public", "99249", ""));
            }
        }

        private void dgvKey_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Stored one-based, as a byte.
                iCurrentRow = (byte)(this.dgvKey.CurrentRow.Index + 1);
            }
            catch
            {
            }
        }

        private void btnUpdateMcu_Click(object sender, EventArgs e)
        {
            try
            {
                bool bl = true;
                bl = RENVETOSysPF.IsAlreadyOpenedForm("frmQCUpgrade");
                if (!bl)
                {
                    // Opens the MCU upgrade form only if none is open.
                    frmQCUpgrade oFrmUpgradeMcu = new frmQCUpgrade();
                    oFrmUpgradeMcu.Show();
                }
            }
            catch
            {
            }
        }

        private void btnTurnOnDeviceRemoval_Click(object sender, EventArgs e)
        {
            try
            {
                // The same converter call turns removal both on and off. Its success alone decides
                // whether the stored state, colour and text flip; on failure the state keeps its
                // value.
                if (myRENVETOZigbee.EnableDeleteDeviceStatus == 0)
                {
                    if (myRENVETOZigbee.EnableExitAccessMode())
                    {
                        pbRemoval.BackColor = Color.Green;
                        myRENVETOZigbee.EnableDeleteDeviceStatus = 1;
                        btnTurnOnDeviceRemoval.Text = CsConst.mstrINIDefault.IniReadValue("HDLzigbee", "00004", "");
                    }
                    else
                    { 
                        myRENVETOZigbee.EnableDeleteDeviceStatus = 0; 
                        MessageBox.Show("Modify failed"); 
                    }
                }
                else if (myRENVETOZigbee.EnableDeleteDeviceStatus == 1)
                {
                    if (myRENVETOZigbee.EnableExitAccessMode())
                    {
                        pbRemoval.BackColor = Color.Red;
                        myRENVETOZigbee.EnableDeleteDeviceStatus = 0;
                        btnTurnOnDeviceRemoval.Text = CsConst.mstrINIDefault.IniReadValue("HDLzigbee", "00003", "");
                    }
                    else
                    {
                        myRENVETOZigbee.EnableDeleteDeviceStatus = 1;
                        MessageBox.Show("Modify failed");
                    }
                }
            }
            catch
            {
            }
        }

        private void btnReadDeviceStatus_Click(object sender, EventArgs e)
        {
            try
            {
                // Requests status for the selected channel only. The reply fills that row through
                // UDPReceive_mySpecialCommand3388ResponseEventHandler.
                myRENVETOZigbee.ReadDeviceStatus(myRENVETOZigbee.myFunctionList[dgvKey.CurrentRow.Index]);
            }
            catch
            {
            }
        }

        private void frmRENVETOZigbee_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (RENVETOZigbeeDeviceType.RENVETOZigbeeDeviceWithReadDeviceStatusTypeList.Contains(mywdDevicerType))
            {
                // Mirrors the condition in Load, so only a handler that was added is removed. A
                // new delegate for the same method and instance matches the one added.
                UDPReceive.mySpecialCommand3388ResponseEventHandler -= new UDPReceive.SpecialReceiveBufferEventHandler(UDPReceive_mySpecialCommand3388ResponseEventHandler);
            }
        }

        private void btnReadBattery_Click(object sender, EventArgs e)
        {
            try
            {
                // Requests battery for the selected channel; the reply fills that row's Battery
                // cell.
                myRENVETOZigbee.ReadDeviceBatteryStatus(myRENVETOZigbee.myFunctionList[dgvKey.CurrentRow.Index]);
            }
            catch
            {
            }
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            try
            {
                // Needs rows and a selection. The channel is still taken from CurrentRow, and the
                // command is sent only in edit mode.
                if (dgvKey.RowCount == 0)
                {
                    return;
                }

                if (dgvKey.SelectedRows == null)
                {
                    return;
                }

                if (dgvKey.SelectedRows.Count == 0)
                {
                    return;
                }
                if (CsConst.MyEditMode == 1)
                {
                    // The converter sends the find command followed by the channel number.
                    myRENVETOZigbee.FindDeviceByChannel(myRENVETOZigbee.myFunctionList[dgvKey.CurrentRow.Index]);
                }
            }
            catch
            {
            }
        }
    }
}
