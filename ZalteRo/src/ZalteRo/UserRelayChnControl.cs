/*
 * Shows one relay device's channels in a grid, one row per channel in the order of
 * myRelayChn.Chans, and writes every edit back into that channel list; the Test column instead
 * queues a command to the device. The Load handler fills the load-type choices and sets which
 * columns and broadcast controls fit the DeviceType, and LoadBasicInformationToForm then fills the
 * rows. LoadBasicInformationToForm reads cbType.Items[0], so while cbType has no items, as before
 * the Load handler has filled it, that read throws, the catch swallows it and the grid stays
 * empty. The two delay columns, 4 and 6, are not typed into directly: one shared TimeText editor
 * is laid over the clicked cell, and its text is turned into the cell value. The isLoad flag keeps
 * the editor's change event from writing back while a click is still loading the editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class UserRelayChnControl : UserControl
    {
        private Byte SubnetID;
        private Byte DeviceID;
        private string DevicestrIP;
        private string MyDevName = null;
        public delegate void DoubleClickValueChanged(object sender, EventArgs e);
        /// <summary>
        /// The single time editor shared by the ON delay (4) and OFF delay (6) columns; it is added
        /// to the grid's own Controls in the Load handler and hidden on every cell click until the
        /// click shows it again.
        /// </summary>
        TimeText txtONDelay = new TimeText(".");
        /// <summary>
        /// Channel data that the grid shows and edits; row j of the grid is written to Chans[j].
        /// </summary>
        private Relay myRelayChn = null;
        /// <summary>
        /// Set for the span of a cell click so that setting txtONDelay.UserControlText there does
        /// not run txtONDelay_TextChanged.
        /// </summary>
        private bool isLoad = false;
        private int ONDelayIndex = 3;
        private int DeviceType;
        private int DIndex;
        
        private Color[] colorAry = new Color[10] {Color.LightCoral,Color.LightBlue,Color.LightCyan,
        Color.LightPink,Color.LightGoldenrodYellow,Color.LightSkyBlue,Color.LightSalmon,Color.LightGreen,Color.SteelBlue,Color.LightGray };

        /// <summary>
        /// Leaves myRelayChn null, so LoadBasicInformationToForm clears the grid and returns at
        /// once.
        /// </summary>
        public UserRelayChnControl()
        {
            InitializeComponent();
        }
      
        /// <summary>
        /// temp must be a Relay. Any other object makes the cast throw here.
        /// </summary>
        public UserRelayChnControl(object temp, int devicetype, int dindex, Byte bytSub, Byte bytDev, String strname, string DevicestrIP)
        {
            // The subnet, device and IP stored here are the target of the Test-column command
            // built in DgChns_CellValueChanged; DeviceType picks the column layout.
            InitializeComponent();
            myRelayChn = (Relay)temp;
            this.DevicestrIP = DevicestrIP;
            DeviceType = devicetype;
            DIndex = dindex;
            SubnetID = bytSub;
            DeviceID = bytDev;
            MyDevName = strname;
        }
        /// <summary>
        /// 根据不同的设备类型，不同控件是否可见
        /// </summary>
        private void SetCtrlsVisbleWithDifferentDeviceType()
        {
            // Every check tests DeviceType against RelayDeviceTypeList groups, and any exception
            // is swallowed, leaving the controls as they were at that point.
            try
            {
                bool IshasBroadcastFlag = RelayDeviceTypeList.RelayHasBroadcastFlag.Contains(DeviceType);

                bool IsRelayModuleV2StairGroup = RelayDeviceTypeList.RelayModuleV2StairGroup.Contains(DeviceType);
                bool IsRelayModuleWorkAsCurtainControlGroup = RelayDeviceTypeList.RelayModuleWorkAsCurtainControlGroup.Contains(DeviceType);
                bool isRelayModuleV2OffDelay = RelayDeviceTypeList.RelayModuleV2OffDelay.Contains(DeviceType);
                bool IsRelayWithoutSequences = RelayDeviceTypeList.RelayWithoutSequences.Contains(DeviceType);
                bool IsRelayThreeChnBaseWithACFunction = RelayDeviceTypeList.RelayThreeChnBaseWithACFunction.Contains(DeviceType);
                bool IsRelaySequenceHasExitFunction = RelayDeviceTypeList.RelaySequenceHasExitFunction.Contains(DeviceType);
                bool IsRelayWithoutZone = RelayDeviceTypeList.RelayWithoutZone.Contains(DeviceType);
                bool IsRelayWithDryContactDeviceType = RelayDeviceTypeList.RelayWithDryContactDeviceType.Contains(DeviceType);
                bool IsRelayWithLedDeviceType = RelayDeviceTypeList.RelayWithLedDeviceType.Contains(DeviceType);
        
                // The current button shows only for the current-detection group; for table-lamp
                // types, cell clicks and row loading later switch it on or off per row.
                btnCurrent.Visible = RelayDeviceTypeList.RelayDeviceTypeWithCurrentDetact.Contains(DeviceType);

                if (RelayDeviceTypeList.RelayWithTableLamp.Contains(DeviceType))
                {
                    btnCurrent.Text = CsConst.mstrINIDefault.IniReadValue("TableLampText", "00000", "");
                    this.cbType.HeaderText = CsConst.mstrINIDefault.IniReadValue("TableLampText", "00001", "");
                }
                if (RelayDeviceTypeList.RelayJustWithChannelRemark.Contains(DeviceType))
                {
                    cl4.Visible = false; cl5.Visible = false;
                }
                // The fixed-interval broadcast box is shown by flag, but the block below hides it
                // again for the newer broadcast types, which use the checkbox, seconds box and
                // unit label instead.
                this.chbBroadcast.Visible = IshasBroadcastFlag;

                if (RelayDeviceTypeList.RelayWithNewBroadCastDeviceType.Contains(DeviceType))
                {
                    this.chbBroadcast1.Visible = true;
                    this.chbBroadcast.Visible = false;
                    this.numBroadcastSeconds.Visible = true;
                    lblSecond.Visible = true;
                }
                else
                {
                    this.chbBroadcast1.Visible = false;
                    this.numBroadcastSeconds.Visible = false;
                    lblSecond.Visible = false;
                }
                // The OFF delay and OFF protect delay columns show only for the V2 off-delay
                // group.
                clOffDelay.Visible = isRelayModuleV2OffDelay;
                cl7.Visible = isRelayModuleV2OffDelay;
                this.clEnable.Visible = RelayDeviceTypeList.RelayModuleWithButtonEnableGroup.Contains(DeviceType);

                // Runs after the line that set clOffDelay, so table-lamp types always get the OFF
                // delay column and the load-type column, which the designer hides.
                if (RelayDeviceTypeList.RelayWithTableLamp.Contains(DeviceType))
                {
                    cbType.Visible = true;
                    clOffDelay.Visible = true;
                }
            }
            catch
            { }
        }
        private void UserDryContactControl_Load(object sender, EventArgs e)
        {
            // Runs once when the control is first shown; the editor is hooked and added here
            // because the grid must exist and the event must be wired before any cell click.
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            txtONDelay.Visible = false;
            txtONDelay.UserControlTextChanged += new TimeText.TextChangedEventHandler(this.txtONDelay_TextChanged);
            DgChns.Controls.Add(this.txtONDelay);

            this.cbType.Items.AddRange(CsConst.LoadType);

            // Table-lamp types replace the general load list with exactly two INI entries, keys
            // "00000" and "00001"; index 1 of this list is the load type that locks the delay
            // cells.
            if (RelayDeviceTypeList.RelayWithTableLamp.Contains(DeviceType))
            {
                cbType.Items.Clear();
                for (int i = 0; i < 2; i++)
                {
                    this.cbType.Items.Add(CsConst.mstrINIDefault.IniReadValue("TableLampLoads", "0000" + i.ToString(), ""));
                }
            }
            // Visibility is set last, after cbType has its items.
            SetCtrlsVisbleWithDifferentDeviceType();
        }
        private void setAllControlVisible(bool TF)
        {
            txtONDelay.Visible = TF;
        }
        private void DgChns_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Raised before the editor text is set and cleared at the end, so the editor
                // change does not overwrite the cell it was loaded from.
                isLoad = true;
                txtONDelay.Visible = false;
                if (e.RowIndex < 0) return;
                // Only the ON delay and OFF delay columns use the time editor; the cell text is
                // converted back with GetTimeFromString before it goes into the editor.
                if (e.ColumnIndex == 4 || e.ColumnIndex == 6)
                {
                    if (RelayDeviceTypeList.RelayWithTableLamp.Contains(DeviceType))
                    {
                        // For table-lamp types, cells locked by load type 1 stay read-only, so no
                        // editor is placed over them.
                        if (!DgChns.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
                        {
                            string SetTimeStr = HDLPF.GetTimeFromString(DgChns[e.ColumnIndex, e.RowIndex].Value.ToString(), '.');
                            txtONDelay.UserControlText = SetTimeStr;
                            RENVETOSysPF.addcontrols(e.ColumnIndex, e.RowIndex, txtONDelay, DgChns);
                        }
                    }
                    else
                    {
                        string SetTimeStr = HDLPF.GetTimeFromString(DgChns[e.ColumnIndex, e.RowIndex].Value.ToString(), '.');
                        txtONDelay.UserControlText = SetTimeStr;
                        RENVETOSysPF.addcontrols(e.ColumnIndex, e.RowIndex, txtONDelay, DgChns);

                    }
                }
                // For table-lamp types, the current button follows the clicked row: shown only
                // when that row's load type is item 1 of cbType.
                if (RelayDeviceTypeList.RelayWithTableLamp.Contains(DeviceType))
                {
                    if (cbType.Items.IndexOf(DgChns.Rows[e.RowIndex].Cells[3].Value.ToString()) == 1)
                    {                        
                        btnCurrent.Visible = true;
                    }
                    else
                    {
                        btnCurrent.Visible = false;
                    }
                }

                isLoad = false;

            }
            catch (Exception)
            { throw; }
        }

        private void txtONDelay_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Skips changes made while CellClick is loading the editor.
                if (isLoad) return;

                // Any exception here, such as no current cell, is swallowed and the change is
                // dropped.
                if (DgChns.CurrentCell.RowIndex == -1 || DgChns.CurrentCell.ColumnIndex == -1)
                    return;
                if (txtONDelay.Visible)
                {
                    if (DgChns.CurrentCell.ColumnIndex == 4 || DgChns.CurrentCell.ColumnIndex == 6)
                    {
                        // Setting the cell raises DgChns_CellValueChanged, which copies the value
                        // to the selected rows and stores it in the channel list.
                        DgChns[DgChns.CurrentCell.ColumnIndex, DgChns.CurrentCell.RowIndex].Value = HDLPF.GetStringFromTime(Convert.ToInt32(txtONDelay.UserControlText.ToString()), ".");
                        var curvalue = DgChns[DgChns.CurrentCell.ColumnIndex, DgChns.CurrentCell.RowIndex].Value.ToString();
                        // Only when the editor itself has focus, so the value set by code during a
                        // click is not passed on.
                        if (txtONDelay.Focused) RENVETOSysPF.ModifyMultilinesIfNeeds(curvalue, DgChns.CurrentCell.ColumnIndex, DgChns);
                    }
                }
            }
            catch
            {
            }
        }

        private void DgChns_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1 || e.ColumnIndex == -1) return;
                // A null cell becomes an empty string, so the ToString calls below have a value to
                // work on.
                if (DgChns[e.ColumnIndex, e.RowIndex].Value == null) DgChns[e.ColumnIndex, e.RowIndex].Value = "";
                string tempstr = "";

                // The new value is copied to every selected row, so one edit changes all selected
                // channels at once.
                for (int i = 0; i < DgChns.SelectedRows.Count; i++)
                {
                    DgChns.SelectedRows[i].Cells[e.ColumnIndex].Value = DgChns[e.ColumnIndex, e.RowIndex].Value;
                    // j is the grid row index and is used directly as the index into Chans, which
                    // holds because rows are added in Chans order.
                    int j = DgChns.SelectedRows[i].Index;
                    if (e.ColumnIndex == 1)
                    {
                        tempstr = DgChns[1, j].Value.ToString();
                        DgChns[1, j].Value = tempstr;
                        myRelayChn.Chans[j].Remark = tempstr;
                        myRelayChn.Chans[j].isSaveRemark = true;
                    }
                    else if (e.ColumnIndex == 2)
                    {
                        // The checkbox value is compared as lowercase text: "true" gives
                        // bEnableChn 1, anything else 0.
                        tempstr = DgChns[2, j].Value.ToString().ToLower();
                        DgChns[2, j].Value = tempstr;
                        if (tempstr == "true") myRelayChn.Chans[j].bEnableChn = 1;
                        else myRelayChn.Chans[j].bEnableChn = 0;
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        // The load type stored is the position of the chosen text in cbType.Items.
                        myRelayChn.Chans[j].LoadType = (byte)cbType.Items.IndexOf(DgChns[3, j].Value.ToString());

                        if (RelayDeviceTypeList.RelayWithTableLamp.Contains(DeviceType))
                        {
                            // For table-lamp types, load type 1 makes columns 4 to 7 read-only and
                            // grey; any other type makes them editable again with white and black.
                            if (myRelayChn.Chans[j].LoadType == 1)
                            {
                                DgChns.Rows[j].Cells[4].ReadOnly = true;
                                DgChns.Rows[j].Cells[4].Style.BackColor = Color.LightGray;
                                DgChns.Rows[j].Cells[4].Style.ForeColor = Color.Gray;

                                DgChns.Rows[j].Cells[5].ReadOnly = true;
                                DgChns.Rows[j].Cells[5].Style.BackColor = Color.LightGray;
                                DgChns.Rows[j].Cells[5].Style.ForeColor = Color.Gray;

                                DgChns.Rows[j].Cells[6].ReadOnly = true;
                                DgChns.Rows[j].Cells[6].Style.BackColor = Color.LightGray;
                                DgChns.Rows[j].Cells[6].Style.ForeColor = Color.Gray;

                                DgChns.Rows[j].Cells[7].ReadOnly = true;
                                DgChns.Rows[j].Cells[7].Style.BackColor = Color.LightGray;
                                DgChns.Rows[j].Cells[7].Style.ForeColor = Color.Gray;
                            }
                            else
                            {
                                DgChns.Rows[j].Cells[4].ReadOnly = false;
                                DgChns.Rows[j].Cells[4].Style.BackColor = Color.White;
                                DgChns.Rows[j].Cells[4].Style.ForeColor = Color.Black;

                                DgChns.Rows[j].Cells[5].ReadOnly = false;
                                DgChns.Rows[j].Cells[5].Style.BackColor = Color.White;
                                DgChns.Rows[j].Cells[5].Style.ForeColor = Color.Black;

                                DgChns.Rows[j].Cells[6].ReadOnly = false;
                                DgChns.Rows[j].Cells[6].Style.BackColor = Color.White;
                                DgChns.Rows[j].Cells[6].Style.ForeColor = Color.Black;

                                DgChns.Rows[j].Cells[7].ReadOnly = false;
                                DgChns.Rows[j].Cells[7].Style.BackColor = Color.White;
                                DgChns.Rows[j].Cells[7].Style.ForeColor = Color.Black;
                            }
                        }
                    }
                    else if (e.ColumnIndex == 4)
                    {
                        // The cell is rebuilt from the editor's integer text, not from the cell's
                        // own text, and that text is parsed back through GetTimeFromString into
                        // the byte OnDelay; column 6 does the same for OFFDelay.
                        DgChns[4, j].Value = HDLPF.GetStringFromTime(Convert.ToInt32(txtONDelay.UserControlText.ToString()), ".");
                        myRelayChn.Chans[j].OnDelay = (byte)int.Parse(HDLPF.GetTimeFromString(DgChns[4, j].Value.ToString(), '.'));
                    }
                    else if (e.ColumnIndex == 5)
                    {
                        tempstr = DgChns[5, j].Value.ToString();
                        // The typed text goes through IsNumStringMode with bounds 0 and 60 before
                        // it is parsed into the byte ProtectDelay; column 7 does the same for
                        // OFFProtectDelay.
                        DgChns[5, j].Value = HDLPF.IsNumStringMode(tempstr, 0, 60);
                        myRelayChn.Chans[j].ProtectDelay = (byte)int.Parse(DgChns[5, j].Value.ToString());
                    }
                    else if (e.ColumnIndex == 6)
                    {
                        DgChns[6, j].Value = HDLPF.GetStringFromTime(Convert.ToInt32(txtONDelay.UserControlText.ToString()), ".");
                        myRelayChn.Chans[j].OFFDelay = (byte)int.Parse(HDLPF.GetTimeFromString(DgChns[6, j].Value.ToString(), '.'));
                    }
                    else if (e.ColumnIndex == 7)
                    {
                        tempstr = DgChns[7, j].Value.ToString();
                        DgChns[7, j].Value = HDLPF.IsNumStringMode(tempstr, 0, 60);
                        myRelayChn.Chans[j].OFFProtectDelay = (byte)int.Parse(DgChns[7, j].Value.ToString());
                    }
                    else if (e.ColumnIndex == 8)
                    {
                        // The Test checkbox changes no stored setting; it sends a command only
                        // when CsConst.MyEditMode is 1.
                        if (CsConst.MyEditMode == 1)
                        {
                            byte[] bytSend = new byte[4];
                            // Payload is four bytes: the 1-based channel number (row 0 sends 1),
                            // 100 when checked or 0 when cleared, then two zero bytes.
                            bytSend[0] = (byte)(j + 1);
                            bytSend[2] = 0;
                            bytSend[3] = 0;
                            if (DgChns[8, j].Value.ToString().ToLower() == "true")
                                bytSend[1] = 100;
                            else bytSend[1] = 0;

                            // Queued with command 0x0031 to the stored subnet and device; the
                            // wireless flag is set when DeviceType is in
                            // CsConst.minAllWirelessDeviceType.
                            CsConst.mySends.AddBufToSndList(bytSend, 0x0031,
                                SubnetID, DeviceID, false, false, false,
                                CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP);
                            // Each queued send, one per selected row, is followed by a 20 ms
                            // spacing call.
                            HDLUDP.TimeBetwnNext(20);
                        }
                    }
                }
            }
            catch
            { }
        }

        public void LoadBasicInformationToForm()
        {
            try
            {
                // Rows are cleared first, so a null relay or an empty channel list leaves an empty
                // grid.
                DgChns.Rows.Clear();
                if (myRelayChn == null) return;
                if (myRelayChn.Chans == null || myRelayChn.Chans.Count == 0) return;

                foreach (LightBasic DryC in myRelayChn.Chans)
                {
                    // A LoadType at or past the item count shows item 0; for example LoadType 5
                    // with two items shows the first item.
                    string loadtype = cbType.Items[0].ToString();
                    if (DryC.LoadType < cbType.Items.Count)
                        loadtype = cbType.Items[DryC.LoadType].ToString();
                    // Values follow the nine column order; delays are formatted with
                    // GetStringFromTime and "." and the Test column always starts cleared.
                    object[] o = { DryC.ID, DryC.Remark, DryC.bEnableChn, loadtype,
                HDLPF.GetStringFromTime(DryC.OnDelay,"."), DryC.ProtectDelay, HDLPF.GetStringFromTime(DryC.OFFDelay,"."), DryC.OFFProtectDelay,false };
                    DgChns.Rows.Add(o);
                    if (RelayDeviceTypeList.RelayWithTableLamp.Contains(DeviceType))
                    {
                        if (DryC.LoadType == 1) 
                        {
                            // Rows are found by ID - 1, so this relies on channel IDs counting
                            // from 1 in the same order as Chans.
                            DgChns.Rows[DryC.ID - 1].Cells[4].ReadOnly = true;
                            DgChns.Rows[DryC.ID - 1].Cells[4].Style.BackColor = Color.LightGray;
                            DgChns.Rows[DryC.ID - 1].Cells[4].Style.ForeColor = Color.Gray;

                            DgChns.Rows[DryC.ID - 1].Cells[5].ReadOnly = true;
                            DgChns.Rows[DryC.ID - 1].Cells[5].Style.BackColor = Color.LightGray;
                            DgChns.Rows[DryC.ID - 1].Cells[5].Style.ForeColor = Color.Gray;

                            DgChns.Rows[DryC.ID - 1].Cells[6].ReadOnly = true;
                            DgChns.Rows[DryC.ID - 1].Cells[6].Style.BackColor = Color.LightGray;
                            DgChns.Rows[DryC.ID - 1].Cells[6].Style.ForeColor = Color.Gray;

                            DgChns.Rows[DryC.ID - 1].Cells[7].ReadOnly = true;
                            DgChns.Rows[DryC.ID - 1].Cells[7].Style.BackColor = Color.LightGray;
                            DgChns.Rows[DryC.ID - 1].Cells[7].Style.ForeColor = Color.Gray;
                        }
                        else 
                        {
                            DgChns.Rows[DryC.ID - 1].Cells[4].ReadOnly = false;
                            DgChns.Rows[DryC.ID - 1].Cells[4].Style.BackColor = Color.White;
                            DgChns.Rows[DryC.ID - 1].Cells[4].Style.ForeColor = Color.Black;

                            DgChns.Rows[DryC.ID - 1].Cells[5].ReadOnly = false;
                            DgChns.Rows[DryC.ID - 1].Cells[5].Style.BackColor = Color.White;
                            DgChns.Rows[DryC.ID - 1].Cells[5].Style.ForeColor = Color.Black;

                            DgChns.Rows[DryC.ID - 1].Cells[6].ReadOnly = false;
                            DgChns.Rows[DryC.ID - 1].Cells[6].Style.BackColor = Color.White;
                            DgChns.Rows[DryC.ID - 1].Cells[6].Style.ForeColor = Color.Black;

                            DgChns.Rows[DryC.ID - 1].Cells[7].ReadOnly = false;
                            DgChns.Rows[DryC.ID - 1].Cells[7].Style.BackColor = Color.White;
                            DgChns.Rows[DryC.ID - 1].Cells[7].Style.ForeColor = Color.Black;
                        }
                    }
                }

                // After loading, a table-lamp device shows the current button only when the first
                // row's load type is item 1.
                if (DgChns.RowCount > 0) 
                {
                    if (RelayDeviceTypeList.RelayWithTableLamp.Contains(DeviceType))
                    {
                        btnCurrent.Visible = cbType.Items.IndexOf(DgChns.Rows[0].Cells[3].Value.ToString()) == 1;
                    }
                }
            }
            catch
            { }
        }
        private void DgChns_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits each change to the current cell at once, so checkbox and combo edits raise
            // CellValueChanged without waiting for the user to leave the cell.
            DgChns.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        private void btnCurrent_Click(object sender, EventArgs e)
        {

        }
    }
}
