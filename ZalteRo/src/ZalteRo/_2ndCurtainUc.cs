/*
 * Edits one entry of HotelModule2nd.Curtains, chosen by iIndex, through a collapsible row whose
 * detail panel depends on the curtain type. Load copies the stored curtain into the controls while
 * isLoading holds back the change handlers. After that, each handler writes its control's value
 * back into the shared model and sets isSaveCurtainInfo so the entry is marked for saving.
 * Internal curtains pick open and close relays from rows of the shared DataGridView, where a gray
 * first cell marks a row as taken. Changes to the first 24 rows are also written into
 * oHotelModule2nd.Channels, so the caller sees every change at once.
 */
using System;
using System.Windows.Forms;
using System.Linq;

namespace ZalteRo
{
    public partial class _2ndCurtainUc : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Stores the model and grid before InitializeComponent. iIndex is a public field with
        /// default 0, so the caller must set it before the Load event to edit any other curtain
        /// entry.
        /// </summary>
        public _2ndCurtainUc(HotelModule2nd temp, DataGridView tempdgv)
        {
            oHotelModule2nd = temp;
            dgv = tempdgv;

            InitializeComponent();
        }
        #region 界面加载时
        /// <summary>
        /// Translates captions first, then refills the combo lists, and only then selects values,
        /// so every selection has items to refer to.
        /// </summary>
        private void _2ndCurtainUc_Load(object sender, EventArgs e)
        {
            try
            {
                //获取多语言文件并显示
                LoadControlsText.DisplayTextToFormWhenFirstShow(this);

                // Both detail panels start hidden. Only the one matching the stored type is shown
                // below, and btnShow later adds that panel's height when expanding.
                pnlInternal.Visible = false;
                pnlExternal.Visible = false;
                cbCurtainType.Items.Clear();
                // The item order fixes the mapping used throughout. Index 0 is type 1 and shows
                // pnlInternal, index 1 is type 2 and shows pnlExternal, and index 2 is the
                // disabled entry whose INI text btnShow_Click also checks.
                cbCurtainType.Items.Add(CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00031", ""));
                cbCurtainType.Items.Add(CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00032", ""));
                cbCurtainType.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleSwitchHint", "00000", ""));

                // Subtype index 0 and 1 map to eCurtain.SubType 1 and 2.
                cbSubtype.Items.Clear();
                cbSubtype.Items.Add(CsConst.mstrINIDefault.IniReadValue("2ndRCU", "10031", ""));
                cbSubtype.Items.Add(CsConst.mstrINIDefault.IniReadValue("2ndRCU", "10032", ""));

                // Setting SelectedIndex, Text and Value below raises the change handlers. This
                // flag makes each of them return before writing to the model or recoloring grid
                // rows.
                isLoading = true;

                // With no curtain list the controls stay empty. A list with fewer than iIndex + 1
                // entries throws, and the empty catch leaves the remaining controls unset.
                if (oHotelModule2nd.Curtains != null && oHotelModule2nd.Curtains.Count != 0)
                {
                    HotelModule2nd.CurtainProperty oCurtain = oHotelModule2nd.Curtains[iIndex];
                    if (oCurtain.iDeviceSmallType >= 1)
                    {
                        cbCurtainType.SelectedIndex = oCurtain.iDeviceSmallType - 1;
                    }
                    // Runs after the type selection so a disabled curtain shows the third entry,
                    // while its stored type stays as it was.
                    if (!oCurtain.Enable)
                    {
                        cbCurtainType.SelectedIndex = 2;
                    }
                    txtRemark.Text = oCurtain.Remark;
                    // Only types 1 and 2 fill a detail panel; any other value leaves both panels
                    // hidden.
                    if (oCurtain.iDeviceSmallType == 1)
                    {
                        pnlInternal.Visible = true;
                        // bytOpen is a 1-based row number into dgv, with 0 meaning none. For
                        // example, bytOpen 5 shows the name in row 4 and grays that row so the
                        // dropdowns treat it as taken. Values outside 1 to 48 show the no-channel
                        // INI text instead.
                        if (oCurtain.iCurtain.bytOpen >= 1 && oCurtain.iCurtain.bytOpen <= 48)
                        {
                            cbOpenChannel.Text = dgv.Rows[oCurtain.iCurtain.bytOpen - 1].Cells[0].Value.ToString();
                            dgv.Rows[oCurtain.iCurtain.bytOpen - 1].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
                        }
                        else
                        {
                            cbOpenChannel.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");
                        }
                        if (oCurtain.iCurtain.bytClose >= 1 && oCurtain.iCurtain.bytClose <= 48)
                        {
                            cbCloseChannel.Text = dgv.Rows[oCurtain.iCurtain.bytClose - 1].Cells[0].Value.ToString();
                            dgv.Rows[oCurtain.iCurtain.bytClose - 1].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
                        }
                        else
                        {
                            cbCloseChannel.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");
                        }
                        // NumericUpDown throws when a stored byte exceeds the Maximum set in the
                        // designer: 23 for both delays and 255 for run time. The throw ends the
                        // load at the empty catch, leaving later fields unset.
                        numOpenDelay.Value = oCurtain.iCurtain.bytOpenDelay;
                        numCloseDelay.Value = oCurtain.iCurtain.bytCloseDelay;
                        numRunTime.Value = oCurtain.iCurtain.bytRunTime;
                    }
                    else if (oCurtain.iDeviceSmallType == 2)
                    {
                        pnlExternal.Visible = true;
                        txtCurtainSub.Text = oCurtain.eCurtain.subnetID.ToString();
                        txtCurtainDev.Text = oCurtain.eCurtain.deviceID.ToString();
                        numCurtain.Value = oCurtain.eCurtain.curtainNo;
                        numQuery.Value = oCurtain.eCurtain.QueryInterval;
                        // Only subtypes 1 and 2 have an entry; any other value leaves cbSubtype
                        // with no selection.
                        if (oCurtain.eCurtain.SubType > 0 && oCurtain.eCurtain.SubType <= 2)
                        {
                            cbSubtype.SelectedIndex = oCurtain.eCurtain.SubType - 1;
                        }
                    }
                }
                isLoading = false;
            }
            catch { }
            finally
            {
                // Cleared again here because an exception inside the try skips the earlier reset,
                // and a flag left true would silence every handler.
                isLoading = false;
            }
        }
        #endregion

        public event ShowTargetDelegate ShowTargetEvent;
        public delegate void ShowTargetDelegate(object sender, EventArgs e);
        #region 展开和闭合面板
        /// <summary>
        /// Toggles the detail area. ImageIndex 0 means collapsed and 1 means expanded, and the
        /// control's own Height grows or shrinks by the visible panel's height, e.g. from 36 to 167
        /// when pnlInternal (131 high) is shown.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            // With no type, or with the disabled type, there is no panel to show, so the button
            // stays disabled until cbCurtainType_SelectedIndexChanged enables it again.
            if (cbCurtainType.Text == "" || cbCurtainType.Text == CsConst.mstrINIDefault.IniReadValue("FourCunPanleSwitchHint", "00000", ""))
            {
                btnShow.Enabled = false;
                return;
            }
            int tempType = Convert.ToInt32((sender as Button).Tag);
            // Load and the type handler each leave at most one panel visible, so only one of the
            // two height adjustments takes effect.
            if ((sender as Button).ImageIndex == 0)
            {
                (sender as Button).ImageIndex = 1;
                if (pnlInternal.Visible == true)
                    this.Height += pnlInternal.Height;
                if (pnlExternal.Visible == true)
                    this.Height += pnlExternal.Height;
            }
            else
            {
                (sender as Button).ImageIndex = 0;

                if (pnlInternal.Visible == true)
                    this.Height -= pnlInternal.Height;
                if (pnlExternal.Visible == true)
                    this.Height -= pnlExternal.Height;
            }
        }
        #endregion
        #region 窗帘类型选择时
        /// <summary>
        /// Swaps the detail panel for the new type and keeps the expanded height right. If the row
        /// is expanded, the old panel's height is removed first and the new one added afterwards:
        /// switching from internal to external goes from 167 to 36 and then to 106.
        /// </summary>
        private void cbCurtainType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;
            if (oHotelModule2nd == null)
                return;
            try
            {
                if (btnShow.ImageIndex == 1)
                {
                    if (pnlInternal.Visible == true)
                        this.Height -= pnlInternal.Height;
                    if (pnlExternal.Visible == true)
                        this.Height -= pnlExternal.Height;
                }
                pnlInternal.Visible = false;
                pnlExternal.Visible = false;
                // The panel is chosen by comparing the text with the same INI strings loaded into
                // the list, so the list contents and these keys must stay in step.
                if (cbCurtainType.Text == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00031", ""))
                {
                    pnlInternal.Visible = true;
                }
                else if (cbCurtainType.Text == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00032", ""))
                {
                    pnlExternal.Visible = true;
                }
                // Choosing the disabled entry keeps the previous iDeviceSmallType, so switching
                // back restores the same kind; only Enable records the disabled state.
                if (cbCurtainType.SelectedIndex != 2)
                {
                    oHotelModule2nd.Curtains[iIndex].iDeviceSmallType = cbCurtainType.SelectedIndex + 1;
                }


                // Enable is recomputed on every change, so only index 2 disables the curtain. The
                // entry is flagged for saving even when the same type is picked again.
                oHotelModule2nd.Curtains[iIndex].Enable = cbCurtainType.SelectedIndex != 2;
                oHotelModule2nd.Curtains[iIndex].isSaveCurtainInfo = true;

                btnShow.Enabled = true;

                if (btnShow.ImageIndex == 1)
                {
                    if (pnlInternal.Visible == true)
                        this.Height += pnlInternal.Height;
                    if (pnlExternal.Visible == true)
                        this.Height += pnlExternal.Height;
                }
            }
            catch { }
        }
        #endregion
        #region 窗帘开通道选择时
        /// <summary>
        /// Moves this curtain's open relay to the grid row whose first cell matches the chosen text
        /// and frees the row it used before. Choosing the no-channel text clears the relay instead.
        /// </summary>
        private void cbOpenChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading)
                    return;
                if (oHotelModule2nd == null)
                    return;
                // Rows are matched by display text and the loop stops at the first match, so two
                // rows with the same name always resolve to the earlier one.
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string sValue = dgv.Rows[i].Cells[0].Value.ToString();
                    if (sValue == cbOpenChannel.Text)
                    {
                        // Frees the old row first: it turns white again, and for rows 1 to 24 its
                        // Channels entry goes back to type 0 and is marked for saving.
                        if (oHotelModule2nd.Curtains[iIndex].iCurtain.bytOpen != 0 && oHotelModule2nd.Curtains[iIndex].iCurtain.bytOpen <= 48)
                        {
                            dgv.Rows[oHotelModule2nd.Curtains[iIndex].iCurtain.bytOpen - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
                            if (oHotelModule2nd.Curtains[iIndex].iCurtain.bytOpen <= 24)
                            {
                                oHotelModule2nd.Channels[oHotelModule2nd.Curtains[iIndex].iCurtain.bytOpen - 1].ChannelType = 0;
                                oHotelModule2nd.Channels[oHotelModule2nd.Curtains[iIndex].iCurtain.bytOpen - 1].isSaveChannelValue = true;
                            }
                        }

                        // Worked case: picking the fifth row (i = 4) grays it, stores bytOpen 5
                        // and sets Channels[4].ChannelType to 4. For rows 25 to 48 only the grid
                        // color and bytOpen change, because the code touches Channels only for the
                        // first 24 rows.
                        dgv.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
                        oHotelModule2nd.Curtains[iIndex].iCurtain.bytOpen = (byte)(i + 1);
                        oHotelModule2nd.Curtains[iIndex].isSaveCurtainInfo = true;

                        if (i < 24)
                        {
                            oHotelModule2nd.Channels[i].ChannelType = 4;
                            oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                        }
                        break;
                    }
                }
                // For the no-channel text, the current row is freed and bytOpen is set to 0. If
                // bytOpen is already 0, the row index works out to -1, the empty catch swallows
                // the exception, and the model is left as it was.
                if (cbOpenChannel.Text == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
                {
                    dgv.Rows[oHotelModule2nd.Curtains[iIndex].iCurtain.bytOpen - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
                    if (oHotelModule2nd.Curtains[iIndex].iCurtain.bytOpen <= 24)
                    {
                        oHotelModule2nd.Channels[oHotelModule2nd.Curtains[iIndex].iCurtain.bytOpen - 1].ChannelType = 0;
                        oHotelModule2nd.Channels[oHotelModule2nd.Curtains[iIndex].iCurtain.bytOpen - 1].isSaveChannelValue = true;
                    }
                    oHotelModule2nd.Curtains[iIndex].iCurtain.bytOpen = 0;
                    oHotelModule2nd.Curtains[iIndex].isSaveCurtainInfo = true;
                }
            }
            catch { }
        }
        #endregion
        #region 窗帘闭合通道选择时
        /// <summary>
        /// Mirrors cbOpenChannel_SelectedIndexChanged for bytClose, with the same 1-based rows, the
        /// same order of freeing the old row before claiming the new one, and the same 24-row limit
        /// on Channels.
        /// </summary>
        private void cbCloseChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading)
                    return;
                if (oHotelModule2nd == null)
                    return;
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string sValue = dgv.Rows[i].Cells[0].Value.ToString();
                    if (sValue == cbCloseChannel.Text)
                    {
                        if (oHotelModule2nd.Curtains[iIndex].iCurtain.bytClose != 0 && oHotelModule2nd.Curtains[iIndex].iCurtain.bytClose <= 48)
                        {
                            dgv.Rows[oHotelModule2nd.Curtains[iIndex].iCurtain.bytClose - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
                            if (oHotelModule2nd.Curtains[iIndex].iCurtain.bytClose <= 24)
                            {
                                oHotelModule2nd.Channels[oHotelModule2nd.Curtains[iIndex].iCurtain.bytClose - 1].ChannelType = 0;
                                oHotelModule2nd.Channels[oHotelModule2nd.Curtains[iIndex].iCurtain.bytClose - 1].isSaveChannelValue = true;
                            }
                        }
                        dgv.Rows[i].Cells[0].Style.BackColor = System.Drawing.Color.Gray;
                        oHotelModule2nd.Curtains[iIndex].iCurtain.bytClose = (byte)(i + 1);
                        oHotelModule2nd.Curtains[iIndex].isSaveCurtainInfo = true;

                        if (i < 24)
                        {
                            oHotelModule2nd.Channels[i].ChannelType = 4;
                            oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                        }
                        break;
                    }
                }
                if (cbCloseChannel.Text == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
                {
                    dgv.Rows[oHotelModule2nd.Curtains[iIndex].iCurtain.bytClose - 1].Cells[0].Style.BackColor = System.Drawing.Color.White;
                    if (oHotelModule2nd.Curtains[iIndex].iCurtain.bytClose <= 24)
                    {
                        oHotelModule2nd.Channels[oHotelModule2nd.Curtains[iIndex].iCurtain.bytClose - 1].ChannelType = 0;
                        oHotelModule2nd.Channels[oHotelModule2nd.Curtains[iIndex].iCurtain.bytClose - 1].isSaveChannelValue = true;
                    }
                    oHotelModule2nd.Curtains[iIndex].iCurtain.bytClose = 0;
                    oHotelModule2nd.Curtains[iIndex].isSaveCurtainInfo = true;
                }
            }
            catch { }
        }
        #endregion
        /// <summary>
        /// 标记窗帘已使用的通道
        /// </summary>
        private void GetsCurtainsUsed()
        {
            // Recomputes isSelectded for every channel from scratch. All flags are cleared first,
            // then each type-1 curtain marks the channels its open and close relays point to.
            try
            {
                foreach (var channel in oHotelModule2nd.Channels)
                {
                    channel.isSelectded = false;
                }

                if (oHotelModule2nd.Curtains != null && oHotelModule2nd.Curtains.Count > 0)
                {

                    for (int x = 0; x < oHotelModule2nd.Curtains.Count; x++)
                    {
                        HotelModule2nd.CurtainProperty tempCurtain = oHotelModule2nd.Curtains[x];
                        HotelModule2nd.RCU2ndChannel channel = null;

                        if (tempCurtain.iDeviceSmallType == 1)
                        {
                            // Channels are found by ID rather than by list position, unlike in the
                            // change handlers. A channel is marked only if its ChannelType is 4,
                            // the value those handlers give a claimed channel.
                            channel = oHotelModule2nd.Channels.Where(p => p.ID == tempCurtain.iCurtain.bytOpen).FirstOrDefault();
                            if (channel != null)
                            {
                                if (channel.ChannelType == 4)
                                {
                                    channel.isSelectded = true;
                                }
                            }
                            channel = null;
                            channel = oHotelModule2nd.Channels.Where(p => p.ID == tempCurtain.iCurtain.bytClose).FirstOrDefault();
                            if (channel != null)
                            {
                                if (channel.ChannelType == 4)
                                {
                                    channel.isSelectded = true;
                                }
                            }

                        }
                    }
                }
            }
            catch { }
        }
        #region 窗帘开通道下拉列表展开时
        /// <summary>
        /// Rebuilds the open list each time it drops down, so it reflects rows claimed since the
        /// last time. Free (non-gray) rows are listed, a gray row only if it is this curtain's own
        /// open relay, and the no-channel text comes last.
        /// </summary>
        private void cbOpenChannel_DropDown(object sender, EventArgs e)
        {
            try
            {
                cbOpenChannel.Items.Clear();
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string sValue = dgv.Rows[i].Cells[0].Value.ToString();
                    if (dgv.Rows[i].Cells[0].Style.BackColor != System.Drawing.Color.Gray)
                    {
                        // A row whose name contains this literal is never offered, even when it is
                        // free.
                        if (sValue.Contains("调光器"))
                        {
                            continue;
                        }
                        else
                        {
                            cbOpenChannel.Items.Add(sValue);
                        }
                    }
                    else
                    {
                        // A gray row that is this curtain's close relay is left out here, so the
                        // same row cannot be chosen as both the open and the close relay of one
                        // curtain.
                        if (i + 1 == oHotelModule2nd.Curtains[iIndex].iCurtain.bytOpen)
                        {
                            cbOpenChannel.Items.Add(sValue);
                        }
                    }
                }
                cbOpenChannel.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
            }
            catch { }
        }
        #endregion
        #region 窗帘闭合通道下拉列表展开时
        /// <summary>
        /// Same filtering as cbOpenChannel_DropDown, except that the gray row kept is the one
        /// matching bytClose.
        /// </summary>
        private void cbCloseChannel_DropDown(object sender, EventArgs e)
        {
            try
            {
                cbCloseChannel.Items.Clear();
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string sValue = dgv.Rows[i].Cells[0].Value.ToString();
                    if (dgv.Rows[i].Cells[0].Style.BackColor != System.Drawing.Color.Gray)
                    {
                        if (sValue.Contains("调光器"))
                        {
                            continue;
                        }
                        else
                        {
                            cbCloseChannel.Items.Add(sValue);
                        }
                    }
                    else
                    {
                        if (i + 1 == oHotelModule2nd.Curtains[iIndex].iCurtain.bytClose)
                        {
                            cbCloseChannel.Items.Add(sValue);
                        }
                    }
                }
                cbCloseChannel.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
            }
            catch { }
        }
        #endregion
        #region 备注选择改变
        /// <summary>
        /// The designer sets MaxLength to 20, so typing keeps Remark at 20 characters or fewer.
        /// Text assigned in code during Load is not limited by MaxLength.
        /// </summary>
        private void txtRemark_TextChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;
            if (oHotelModule2nd == null)
                return;
            try
            {
                oHotelModule2nd.Curtains[iIndex].Remark = txtRemark.Text;
                oHotelModule2nd.Curtains[iIndex].isSaveCurtainInfo = true;
            }
            catch { }
        }
        #endregion
        #region 延时
        /// <summary>
        /// The designer caps the delays at 23 and run time at 255, so Convert.ToByte cannot
        /// overflow on values from these controls.
        /// </summary>
        private void numOpenDelay_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading)
                    return;
                if (oHotelModule2nd == null)
                    return;
                oHotelModule2nd.Curtains[iIndex].iCurtain.bytOpenDelay = Convert.ToByte(numOpenDelay.Value);
                oHotelModule2nd.Curtains[iIndex].isSaveCurtainInfo = true;
            }
            catch { }
        }

        private void numCloseDelay_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading)
                    return;
                if (oHotelModule2nd == null)
                    return;
                oHotelModule2nd.Curtains[iIndex].iCurtain.bytCloseDelay = Convert.ToByte(numCloseDelay.Value);
                oHotelModule2nd.Curtains[iIndex].isSaveCurtainInfo = true;
            }
            catch { }
        }

        private void numRunTime_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading)
                    return;
                if (oHotelModule2nd == null)
                    return;
                oHotelModule2nd.Curtains[iIndex].iCurtain.bytRunTime = Convert.ToByte(numRunTime.Value);
                oHotelModule2nd.Curtains[iIndex].isSaveCurtainInfo = true;
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Every keystroke is converted. Empty or non-numeric text, or a value over 255, makes
        /// Convert.ToByte throw; the catch ignores it and the model keeps its last good value.
        /// Typing "3", "30", "300" stores 3, then 30, then leaves 30.
        /// </summary>
        private void txtCurtainSub_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading)
                    return;
                if (oHotelModule2nd == null)
                    return;
                oHotelModule2nd.Curtains[iIndex].eCurtain.subnetID = Convert.ToByte(txtCurtainSub.Text);
                oHotelModule2nd.Curtains[iIndex].isSaveCurtainInfo = true;
            }
            catch { }
        }

        private void txtCurtainDev_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading)
                    return;
                if (oHotelModule2nd == null)
                    return;
                oHotelModule2nd.Curtains[iIndex].eCurtain.deviceID = Convert.ToByte(txtCurtainDev.Text);
                oHotelModule2nd.Curtains[iIndex].isSaveCurtainInfo = true;
            }
            catch { }
        }

        /// <summary>
        /// Same write-back pattern for the external curtain's number, and below for its query
        /// interval. Both controls allow 0 to 255, so the byte conversion always fits.
        /// </summary>
        private void numCurtain_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading)
                    return;
                if (oHotelModule2nd == null)
                    return;
                oHotelModule2nd.Curtains[iIndex].eCurtain.curtainNo = Convert.ToByte(numCurtain.Value);
                oHotelModule2nd.Curtains[iIndex].isSaveCurtainInfo = true;
            }
            catch { }
        }

        private void numQuery_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading)
                    return;
                if (oHotelModule2nd == null)
                    return;
                oHotelModule2nd.Curtains[iIndex].eCurtain.QueryInterval = Convert.ToByte(numQuery.Value);
                oHotelModule2nd.Curtains[iIndex].isSaveCurtainInfo = true;
            }
            catch { }
        }

        private void cbSubtype_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading)
                    return;
                if (oHotelModule2nd == null)
                    return;
                // With no selection SelectedIndex is -1, which would store 0. A user's choice
                // stores 1 or 2, matching the order of the items loaded in _2ndCurtainUc_Load.
                oHotelModule2nd.Curtains[iIndex].eCurtain.SubType = Convert.ToByte(cbSubtype.SelectedIndex + 1);
                oHotelModule2nd.Curtains[iIndex].isSaveCurtainInfo = true;
            }
            catch { }
        }
    }
}
