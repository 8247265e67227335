/*
 * Edits one floor-heating entry of a HotelModule2nd, the entry at Fhs[iIndex], and writes each
 * user change straight back into that shared model, setting isSaveFhInfo so the entry is marked
 * for saving. On Load the control fills its fields from the model while isLoading is set, then
 * shows either the internal panel (six channel pickers and two delays) or the external panel
 * (subnet, device, number and query interval), depending on iDeviceSmallType. The channel pickers
 * share the DataGridView dgv with other editors: cell 0 of row n-1 names channel n, and a gray
 * back color marks that channel as taken. Each drop-down therefore rebuilds its list from the
 * non-gray rows plus its own current row, and each selection whitens the old row and grays the new
 * one, resetting or setting the model's Channels entry for channels 1 to 24. btnShow expands and
 * collapses the control by adding or removing the height of whichever panel is visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class _2ndFHUc : UserControl
    {
        #region Fields
        /// <summary>
        /// Set while Load copies model values into the controls. The change handlers that check it
        /// return early, so the values being displayed are not written back and the entry is not
        /// marked for saving during loading.
        /// </summary>
        public bool isLoading = false;
        /// <summary>
        /// Shared model being edited. Every handler reads and writes its Fhs[iIndex] entry, and the
        /// channel pickers also change its Channels array for channels 1 to 24.
        /// </summary>
        public HotelModule2nd oHotelModule2nd;
        /// <summary>
        /// Position of the edited entry in oHotelModule2nd.Fhs. The constructor does not set it, so
        /// the caller must assign it before the control's Load event runs, because Load reads
        /// Fhs[iIndex].
        /// </summary>
        public int iIndex;
        /// <summary>
        /// Channel grid shared with other editors. Cell 0 of row i holds the name of channel i+1,
        /// and a Color.Gray back color on that cell is the only record here that the channel is
        /// already assigned.
        /// </summary>
        public DataGridView dgv;

        public string[] sAcUsed = new string[22];

        #endregion



        public delegate void ShowTargetDelegate(object sender, EventArgs e);
        public event ShowTargetDelegate ShowTargetEvent;



        #region Construction & Destruction

        /// <summary>
        /// Stores the shared model and grid before building the controls. iIndex stays 0 until the
        /// caller sets it.
        /// </summary>
        public _2ndFHUc(HotelModule2nd temp, DataGridView tempdgv)
        {
            oHotelModule2nd = temp;
            dgv = tempdgv;
            InitializeComponent();
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Rebuilds the type list and copies Fhs[iIndex] into the controls. Both detail panels
        /// start hidden, and only the one matching iDeviceSmallType is shown. Any exception clears
        /// isLoading and is swallowed, which can leave the control partly filled.
        /// </summary>
        private void _2ndACUc_Load(object sender, EventArgs e)
        {
            try
            {
                LoadControlsText.DisplayTextToFormWhenFirstShow(this); //通过配置文件改变控件的英文显示为其它语言
                pnl22.Visible = false;
                pnlExternal.Visible = false;
                // The designer's placeholder items are replaced. Indexes 0 and 1 take the INI
                // texts under 2ndRCU keys 00111 and 00112, and index 2 takes the text under
                // FourCunPanleSwitchHint key 00000, which the handlers treat as the disabled
                // choice.
                cbACType.Items.Clear();
                isLoading = true;
                // i = 1 and 2 build the keys 00111 and 00112, in that order.
                for (int i = 1; i <= 2; i++)
                {
                    cbACType.Items.Add(CsConst.mstrINIDefault.IniReadValue("2ndRCU", "0011" + Convert.ToString(i), ""));
                }
                cbACType.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleSwitchHint", "00000", ""));
                // With a null or empty Fhs, nothing is copied and both detail panels stay hidden.
                if (oHotelModule2nd.Fhs != null && oHotelModule2nd.Fhs.Count != 0)
                {

                    HotelModule2nd.FHProperty sf = oHotelModule2nd.Fhs[iIndex];
                    if (sf.iDeviceSmallType >= 1)
                    {
                        // Type 1 selects index 0 and type 2 selects index 1. A type of 0 leaves no
                        // selection.
                        cbACType.SelectedIndex = sf.iDeviceSmallType - 1;

                    }

                    //显示使能
                    if (sf.Enable == false)
                    {
                        // Runs after the type selection, so a disabled entry shows index 2
                        // whatever its type, while the model keeps iDeviceSmallType unchanged.
                        cbACType.SelectedIndex = 2;
                    }

                    txtRemark.Text = sf.Remark;
                    // Internal entries show one picker per role. A stored channel number n from 1
                    // to 48 displays the name in dgv row n-1 and grays that row; 0 or anything
                    // above 48 shows the placeholder text under APPControlDeviceType key 20000.
                    // For example, NormalModeChannelNo 5 shows row 4's name in cbLS22.
                    if (sf.iDeviceSmallType == 1)
                    {
                        pnl22.Visible = true;

                        if (sf.InternalFh.NormalModeChannelNo >= 1 && sf.InternalFh.NormalModeChannelNo <= 48)
                        {
                            cbLS22.Text = dgv.Rows[sf.InternalFh.NormalModeChannelNo - 1].Cells[0].Value.ToString();
                            dgv.Rows[sf.InternalFh.NormalModeChannelNo - 1].Cells[0].Style.BackColor = Color.Gray;
                        }
                        else
                        {
                            cbLS22.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");
                        }


                        // Same mapping for the switch channel. Graying here is what keeps this
                        // channel out of the other pickers' lists.
                        if (sf.InternalFh.SwitchChannelNo >= 1 && sf.InternalFh.SwitchChannelNo <= 48)
                        {
                            cbMS22.Text = dgv.Rows[sf.InternalFh.SwitchChannelNo - 1].Cells[0].Value.ToString();
                            dgv.Rows[sf.InternalFh.SwitchChannelNo - 1].Cells[0].Style.BackColor = Color.Gray;
                        }
                        else
                        {
                            cbMS22.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");
                        }


                        // Same mapping for the cooling/heating channel.
                        if (sf.InternalFh.CoolingOrHeatingChannelNo >= 1 && sf.InternalFh.CoolingOrHeatingChannelNo <= 48)
                        {
                            cbHS22.Text = dgv.Rows[sf.InternalFh.CoolingOrHeatingChannelNo - 1].Cells[0].Value.ToString();
                            dgv.Rows[sf.InternalFh.CoolingOrHeatingChannelNo - 1].Cells[0].Style.BackColor = Color.Gray;
                        }
                        else
                        {
                            cbHS22.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");
                        }



                        // Same mapping for the night mode channel, shown in cbOpen22.
                        if (sf.InternalFh.NightModeChannelNo >= 1 && sf.InternalFh.NightModeChannelNo <= 48)
                        {
                            cbOpen22.Text = dgv.Rows[sf.InternalFh.NightModeChannelNo - 1].Cells[0].Value.ToString();
                            dgv.Rows[sf.InternalFh.NightModeChannelNo - 1].Cells[0].Style.BackColor = Color.Gray;
                        }
                        else
                        {
                            cbOpen22.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");
                        }


                        // Same mapping for the out home mode channel, shown in cbClose22.
                        if (sf.InternalFh.OutModeChannelNo >= 1 && sf.InternalFh.OutModeChannelNo <= 48)
                        {
                            cbClose22.Text = dgv.Rows[sf.InternalFh.OutModeChannelNo - 1].Cells[0].Value.ToString();
                            dgv.Rows[sf.InternalFh.OutModeChannelNo - 1].Cells[0].Style.BackColor = Color.Gray;
                        }
                        else
                        {
                            cbClose22.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");
                        }

                        // Same mapping for the day mode channel.
                        if (sf.InternalFh.DayModeChannelNo >= 1 && sf.InternalFh.DayModeChannelNo <= 48)
                        {
                            cbDayMode.Text = dgv.Rows[sf.InternalFh.DayModeChannelNo - 1].Cells[0].Value.ToString();
                            dgv.Rows[sf.InternalFh.DayModeChannelNo - 1].Cells[0].Style.BackColor = Color.Gray;
                        }
                        else
                        {
                            cbDayMode.Text = CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", "");
                        }

                        // The designer caps both NumericUpDown maxima at 255, so any stored byte
                        // fits in the control. Because isLoading is set, setting Value here does
                        // not write back to the model.
                        numSwitchDelay22.Value = sf.InternalFh.SwitchDelay;
                        numWindSpeedOnDelay22.Value = sf.InternalFh.Modedelay;
                    }
                    else if (sf.iDeviceSmallType == 2)
                    {
                        // External entries show the target's subnet and device IDs, its number and
                        // the query interval. The internal pickers stay hidden, and their grid
                        // rows are not grayed.
                        pnlExternal.Visible = true;
                        txtHvacSub.Text = sf.ExternalFh.subnetID.ToString(); //HVAC子网号
                        txtHvacDev.Text = sf.ExternalFh.deviceID.ToString(); //HVAC设备号
                        NumAC.Value = sf.ExternalFh.fhNo;
                        numQuery.Value = sf.ExternalFh.QueryInterval;
                    }

                    isLoading = false;
                }

            }
            catch
            {
                isLoading = false;
            }
        }



        #region AC
        /// <summary>
        /// Shows the panel that matches the chosen type and stores the choice. If the control is
        /// expanded (btnShow image 1), the old panel's height is removed first and the new panel's
        /// height is added afterwards. For example, switching from internal to external while
        /// expanded takes the height from 190 to 35 and then to 75.
        /// </summary>
        private void cbACType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoading) return;
            if (oHotelModule2nd == null) return;

            try
            {
                if (btnShow.ImageIndex == 1)
                {
                    if (pnl22.Visible)
                        this.Height = this.Height - pnl22.Height;
                    if (pnlExternal.Visible)
                        this.Height = this.Height - pnlExternal.Height;
                }

                pnl22.Visible = false;
                pnlExternal.Visible = false;
                // Panels are chosen by comparing the shown text with the same INI texts that Load
                // placed at indexes 0 and 1. The disabled entry matches neither, so both panels
                // stay hidden.
                if (cbACType.Text == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00111", ""))
                {
                    pnl22.Visible = true;
                }
                else if (cbACType.Text == CsConst.mstrINIDefault.IniReadValue("2ndRCU", "00112", ""))
                {
                    pnlExternal.Visible = true;
                }

                // Indexes 0 and 1 store types 1 and 2. The disabled entry only clears Enable and
                // keeps the previous type in the model.
                if (cbACType.SelectedIndex != 2)
                {
                    oHotelModule2nd.Fhs[iIndex].iDeviceSmallType = cbACType.SelectedIndex + 1;
                }
                
                // Index 2 is the disabled entry, so Enable is true for the two real types only.
                oHotelModule2nd.Fhs[iIndex].Enable = cbACType.SelectedIndex != 2;
                oHotelModule2nd.Fhs[iIndex].isSaveFhInfo = true;
                // Turns the expand button back on, because btnTarget_Click disables it while no
                // usable type is selected.
                btnShow.Enabled = true;

                if (btnShow.ImageIndex == 1)
                {
                    if (pnl22.Visible)
                        this.Height = this.Height + pnl22.Height;
                    if (pnlExternal.Visible)
                        this.Height = this.Height + pnlExternal.Height;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Toggles the expanded state, which is kept in btnShow.ImageIndex: 0 is collapsed and 1 is
        /// expanded. The click adds or subtracts the height of whichever detail panel is visible.
        /// With no type, or with the disabled type, selected, the click disables the button
        /// instead.
        /// </summary>
        private void btnTarget_Click(object sender, EventArgs e)
        {
            if (cbACType.Text == "" || cbACType.Text == CsConst.mstrINIDefault.IniReadValue("FourCunPanleSwitchHint", "00000", ""))
            {
                // Stays disabled until cbACType_SelectedIndexChanged enables it again.
                btnShow.Enabled = false;
            }
            else
            {
                int index = Convert.ToInt32((sender as Button).Tag);
                // Example: collapsed at the designer height of 35 with the internal panel visible,
                // a click sets image 1 and grows the control to 190. A second click returns it to
                // 35.
                if ((sender as Button).ImageIndex == 0)
                {
                    (sender as Button).ImageIndex = 1;
                    if (pnl22.Visible)
                        this.Height = this.Height + pnl22.Height;
                    if (pnlExternal.Visible)
                        this.Height = this.Height + pnlExternal.Height;
                }
                else
                {
                    (sender as Button).ImageIndex = 0;
                    if (pnl22.Visible)
                        this.Height = this.Height - pnl22.Height;
                    if (pnlExternal.Visible)
                        this.Height = this.Height - pnlExternal.Height;
                }
            }
        }
       //22channels
        private void cbHS22_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Assigns the cooling/heating role to the dgv row whose name equals the picked text.
            // The row held before is whitened, and if it is channel 1 to 24 its Channels entry is
            // reset to type 0. The new row is then grayed and stored as i+1, and when i is below
            // 24 Channels[i] gets type 6.
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;

                // The search stops at the first matching name, so duplicate names in dgv resolve
                // to the lowest row.
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string str = dgv.Rows[i].Cells[0].Value.ToString();
                    if (str == cbHS22.Text)
                    {
                        // The old row is released before the new row is grayed. Reselecting the
                        // same channel therefore still ends with that row gray.
                        if (oHotelModule2nd.Fhs[iIndex].InternalFh.CoolingOrHeatingChannelNo != 0 && oHotelModule2nd.Fhs[iIndex].InternalFh.CoolingOrHeatingChannelNo <= 48)
                        {
                            dgv.Rows[oHotelModule2nd.Fhs[iIndex].InternalFh.CoolingOrHeatingChannelNo - 1].Cells[0].Style.BackColor = Color.White;
                            if (oHotelModule2nd.Fhs[iIndex].InternalFh.CoolingOrHeatingChannelNo <= 24)//时控
                            {
                                oHotelModule2nd.Channels[oHotelModule2nd.Fhs[iIndex].InternalFh.CoolingOrHeatingChannelNo - 1].ChannelType = 0;
                                oHotelModule2nd.Channels[oHotelModule2nd.Fhs[iIndex].InternalFh.CoolingOrHeatingChannelNo - 1].isSaveChannelValue = true;
                            }
                        }
                        dgv.Rows[i].Cells[0].Style.BackColor = Color.Gray;
                        // Example: picking the name in row index 7 stores channel 8 and sets
                        // Channels[7] to type 6.
                        oHotelModule2nd.Fhs[iIndex].InternalFh.CoolingOrHeatingChannelNo = Convert.ToByte(i + 1);
                        oHotelModule2nd.Fhs[iIndex].isSaveFhInfo = true;

                        if (i < 24) //是时控的话需要保存起来
                        {
                            oHotelModule2nd.Channels[i].ChannelType = 6;
                            oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                        }
                        break;
                    }
                }
                // Picking the placeholder text releases the channel held before and stores 0,
                // which every handler here reads as no channel.
                if (cbHS22.Text == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
                {
                    if (oHotelModule2nd.Fhs[iIndex].InternalFh.CoolingOrHeatingChannelNo != 0 && oHotelModule2nd.Fhs[iIndex].InternalFh.CoolingOrHeatingChannelNo <= 48)
                    {
                        dgv.Rows[oHotelModule2nd.Fhs[iIndex].InternalFh.CoolingOrHeatingChannelNo - 1].Cells[0].Style.BackColor = Color.White;
                    }
                    if (oHotelModule2nd.Fhs[iIndex].InternalFh.CoolingOrHeatingChannelNo <= 24)
                    {
                        oHotelModule2nd.Channels[oHotelModule2nd.Fhs[iIndex].InternalFh.CoolingOrHeatingChannelNo - 1].ChannelType = 0;
                        oHotelModule2nd.Channels[oHotelModule2nd.Fhs[iIndex].InternalFh.CoolingOrHeatingChannelNo - 1].isSaveChannelValue = true;
                    }
                    oHotelModule2nd.Fhs[iIndex].InternalFh.CoolingOrHeatingChannelNo = 0;
                    oHotelModule2nd.Fhs[iIndex].isSaveFhInfo = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same release-then-claim steps as the cooling/heating picker, applied to SwitchChannelNo.
        /// </summary>
        private void cbMS22_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;

                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string str = dgv.Rows[i].Cells[0].Value.ToString();
                    if (str == cbMS22.Text)
                    {
                        // Only a held channel from 1 to 48 is whitened, matching the 48 grid rows
                        // that Load maps.
                        if (oHotelModule2nd.Fhs[iIndex].InternalFh.SwitchChannelNo != 0 && oHotelModule2nd.Fhs[iIndex].InternalFh.SwitchChannelNo <= 48)
                        {
                            dgv.Rows[oHotelModule2nd.Fhs[iIndex].InternalFh.SwitchChannelNo - 1].Cells[0].Style.BackColor = Color.White;
                            if (oHotelModule2nd.Fhs[iIndex].InternalFh.SwitchChannelNo <= 24)//时控
                            {
                                oHotelModule2nd.Channels[oHotelModule2nd.Fhs[iIndex].InternalFh.SwitchChannelNo - 1].ChannelType = 0;
                                oHotelModule2nd.Channels[oHotelModule2nd.Fhs[iIndex].InternalFh.SwitchChannelNo - 1].isSaveChannelValue = true;
                            }
                        }
                        dgv.Rows[i].Cells[0].Style.BackColor = Color.Gray;
                        oHotelModule2nd.Fhs[iIndex].InternalFh.SwitchChannelNo = Convert.ToByte(i + 1);
                        oHotelModule2nd.Fhs[iIndex].isSaveFhInfo = true;

                        // Type 6 marks channels 1 to 24 as claimed in the model. Releasing a
                        // channel in this or another picker writes type 0 back.
                        if (i < 24) //是时控的话需要保存起来
                        {
                            oHotelModule2nd.Channels[i].ChannelType = 6;
                            oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                        }
                        break;
                    }
                }
                if (cbMS22.Text == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
                {
                    if (oHotelModule2nd.Fhs[iIndex].InternalFh.SwitchChannelNo != 0 && oHotelModule2nd.Fhs[iIndex].InternalFh.SwitchChannelNo <= 48)
                    {
                        dgv.Rows[oHotelModule2nd.Fhs[iIndex].InternalFh.SwitchChannelNo - 1].Cells[0].Style.BackColor = Color.White;
                    }
                    if (oHotelModule2nd.Fhs[iIndex].InternalFh.SwitchChannelNo <= 24)
                    {
                        oHotelModule2nd.Channels[oHotelModule2nd.Fhs[iIndex].InternalFh.SwitchChannelNo - 1].ChannelType = 0;
                        oHotelModule2nd.Channels[oHotelModule2nd.Fhs[iIndex].InternalFh.SwitchChannelNo - 1].isSaveChannelValue = true;
                    }
                    oHotelModule2nd.Fhs[iIndex].InternalFh.SwitchChannelNo = 0;
                    oHotelModule2nd.Fhs[iIndex].isSaveFhInfo = true;
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Backs the Normal Mode field and writes NormalModeChannelNo with the same release and
        /// claim rules.
        /// </summary>
        private void cbLS22_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string str = dgv.Rows[i].Cells[0].Value.ToString();
                    if (str == cbLS22.Text)
                    {
                        if (oHotelModule2nd.Fhs[iIndex].InternalFh.NormalModeChannelNo != 0 && oHotelModule2nd.Fhs[iIndex].InternalFh.NormalModeChannelNo <= 48)
                        {
                            dgv.Rows[oHotelModule2nd.Fhs[iIndex].InternalFh.NormalModeChannelNo - 1].Cells[0].Style.BackColor = Color.White;
                            if (oHotelModule2nd.Fhs[iIndex].InternalFh.NormalModeChannelNo <= 24)//时控
                            {
                                oHotelModule2nd.Channels[oHotelModule2nd.Fhs[iIndex].InternalFh.NormalModeChannelNo - 1].ChannelType = 0;
                                oHotelModule2nd.Channels[oHotelModule2nd.Fhs[iIndex].InternalFh.NormalModeChannelNo - 1].isSaveChannelValue = true;
                            }
                        }
                        dgv.Rows[i].Cells[0].Style.BackColor = Color.Gray;
                        oHotelModule2nd.Fhs[iIndex].InternalFh.NormalModeChannelNo = Convert.ToByte(i + 1);
                        oHotelModule2nd.Fhs[iIndex].isSaveFhInfo = true;

                        // Only channels 1 to 24 have a Channels entry changed here. Channels 25 to
                        // 48 are tracked only by the gray row and the stored number.
                        if (i < 24) //是时控的话需要保存起来
                        {
                            oHotelModule2nd.Channels[i].ChannelType = 6;
                            oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                        }

                        break;
                    }
                }
                if (cbLS22.Text == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
                {
                    if (oHotelModule2nd.Fhs[iIndex].InternalFh.NormalModeChannelNo != 0 && oHotelModule2nd.Fhs[iIndex].InternalFh.NormalModeChannelNo <= 48)
                    {
                        dgv.Rows[oHotelModule2nd.Fhs[iIndex].InternalFh.NormalModeChannelNo - 1].Cells[0].Style.BackColor = Color.White;
                    }
                    if (oHotelModule2nd.Fhs[iIndex].InternalFh.NormalModeChannelNo <= 24)
                    {
                        oHotelModule2nd.Channels[oHotelModule2nd.Fhs[iIndex].InternalFh.NormalModeChannelNo - 1].ChannelType = 0;
                        oHotelModule2nd.Channels[oHotelModule2nd.Fhs[iIndex].InternalFh.NormalModeChannelNo - 1].isSaveChannelValue = true;
                    }
                    oHotelModule2nd.Fhs[iIndex].InternalFh.NormalModeChannelNo = 0;
                    oHotelModule2nd.Fhs[iIndex].isSaveFhInfo = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Backs the Night Mode field and writes NightModeChannelNo with the same release and claim
        /// rules.
        /// </summary>
        private void cbOpen22_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string str = dgv.Rows[i].Cells[0].Value.ToString();
                    if (str == cbOpen22.Text)
                    {

                        if (oHotelModule2nd.Fhs[iIndex].InternalFh.NightModeChannelNo != 0 && oHotelModule2nd.Fhs[iIndex].InternalFh.NightModeChannelNo <= 48)
                        {
                            dgv.Rows[oHotelModule2nd.Fhs[iIndex].InternalFh.NightModeChannelNo - 1].Cells[0].Style.BackColor = Color.White;
                            if (oHotelModule2nd.Fhs[iIndex].InternalFh.NightModeChannelNo <= 24)//时控
                            {
                                oHotelModule2nd.Channels[oHotelModule2nd.Fhs[iIndex].InternalFh.NightModeChannelNo - 1].ChannelType = 0;
                                oHotelModule2nd.Channels[oHotelModule2nd.Fhs[iIndex].InternalFh.NightModeChannelNo - 1].isSaveChannelValue = true;
                            }
                        }
                        // Graying the new row immediately hides it from every other picker's next
                        // drop-down list.
                        dgv.Rows[i].Cells[0].Style.BackColor = Color.Gray;
                        oHotelModule2nd.Fhs[iIndex].InternalFh.NightModeChannelNo = Convert.ToByte(i + 1);
                        oHotelModule2nd.Fhs[iIndex].isSaveFhInfo = true;

                        if (i < 24) //是时控的话需要保存起来
                        {
                            oHotelModule2nd.Channels[i].ChannelType = 6;
                            oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                        }

                        break;
                    }
                }
                if (cbOpen22.Text == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
                {
                    if (oHotelModule2nd.Fhs[iIndex].InternalFh.NightModeChannelNo != 0 && oHotelModule2nd.Fhs[iIndex].InternalFh.NightModeChannelNo <= 48)
                    {
                        dgv.Rows[oHotelModule2nd.Fhs[iIndex].InternalFh.NightModeChannelNo - 1].Cells[0].Style.BackColor = Color.White;
                    }
                    if (oHotelModule2nd.Fhs[iIndex].InternalFh.NightModeChannelNo <= 24)
                    {
                        oHotelModule2nd.Channels[oHotelModule2nd.Fhs[iIndex].InternalFh.NightModeChannelNo - 1].ChannelType = 0;
                        oHotelModule2nd.Channels[oHotelModule2nd.Fhs[iIndex].InternalFh.NightModeChannelNo - 1].isSaveChannelValue = true;
                    }
                    oHotelModule2nd.Fhs[iIndex].InternalFh.NightModeChannelNo = 0;
                    oHotelModule2nd.Fhs[iIndex].isSaveFhInfo = true;
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Backs the Out Home Mode field and writes OutModeChannelNo with the same release and
        /// claim rules.
        /// </summary>
        private void cbClose22_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string str = dgv.Rows[i].Cells[0].Value.ToString();
                    if (str == cbClose22.Text)
                    {
                        if (oHotelModule2nd.Fhs[iIndex].InternalFh.OutModeChannelNo != 0 && oHotelModule2nd.Fhs[iIndex].InternalFh.OutModeChannelNo <= 48)
                        {
                            dgv.Rows[oHotelModule2nd.Fhs[iIndex].InternalFh.OutModeChannelNo - 1].Cells[0].Style.BackColor = Color.White;
                            if (oHotelModule2nd.Fhs[iIndex].InternalFh.OutModeChannelNo <= 24)//时控
                            {
                                oHotelModule2nd.Channels[oHotelModule2nd.Fhs[iIndex].InternalFh.OutModeChannelNo - 1].ChannelType = 0;
                                oHotelModule2nd.Channels[oHotelModule2nd.Fhs[iIndex].InternalFh.OutModeChannelNo - 1].isSaveChannelValue = true;
                            }
                        }

                        dgv.Rows[i].Cells[0].Style.BackColor = Color.Gray;
                        oHotelModule2nd.Fhs[iIndex].InternalFh.OutModeChannelNo = Convert.ToByte(i + 1);
                        oHotelModule2nd.Fhs[iIndex].isSaveFhInfo = true;

                        if (i < 24) //是时控的话需要保存起来
                        {
                            oHotelModule2nd.Channels[i].ChannelType = 6;
                            oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                        }

                        break;
                    }
                }
                if (cbClose22.Text == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
                {
                    if (oHotelModule2nd.Fhs[iIndex].InternalFh.OutModeChannelNo != 0 && oHotelModule2nd.Fhs[iIndex].InternalFh.OutModeChannelNo <= 48)
                    {
                        dgv.Rows[oHotelModule2nd.Fhs[iIndex].InternalFh.OutModeChannelNo - 1].Cells[0].Style.BackColor = Color.White;
                    }
                    if (oHotelModule2nd.Fhs[iIndex].InternalFh.OutModeChannelNo <= 24)
                    {
                        oHotelModule2nd.Channels[oHotelModule2nd.Fhs[iIndex].InternalFh.OutModeChannelNo - 1].ChannelType = 0;
                        oHotelModule2nd.Channels[oHotelModule2nd.Fhs[iIndex].InternalFh.OutModeChannelNo - 1].isSaveChannelValue = true;
                    }
                    oHotelModule2nd.Fhs[iIndex].InternalFh.OutModeChannelNo = 0;
                    oHotelModule2nd.Fhs[iIndex].isSaveFhInfo = true;
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// The designer range of 0 to 255 means Convert.ToByte always succeeds. The value is stored
        /// as SwitchDelay, which the label shows in seconds.
        /// </summary>
        private void numSwitchDelay22_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;
                oHotelModule2nd.Fhs[iIndex].InternalFh.SwitchDelay = Convert.ToByte(numSwitchDelay22.Value);
                oHotelModule2nd.Fhs[iIndex].isSaveFhInfo = true;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Backs the Mode Delay field and stores its value in Modedelay. The same 0 to 255 range
        /// applies.
        /// </summary>
        private void numWindSpeedOnDelay22_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;

                oHotelModule2nd.Fhs[iIndex].InternalFh.Modedelay = Convert.ToByte(numWindSpeedOnDelay22.Value);
                oHotelModule2nd.Fhs[iIndex].isSaveFhInfo = true;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Rebuilds the list each time it opens, so it reflects rows that other pickers have
        /// claimed since. Free rows are offered unless their name contains 调光器 (dimmer); a gray row
        /// is offered only if it holds this picker's own channel; and the placeholder entry comes
        /// last.
        /// </summary>
        private void cbHS22_DropDown(object sender, EventArgs e)
        {
            try
            {
                cbHS22.Items.Clear();
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string str = dgv.Rows[i].Cells[0].Value.ToString();
                    // A row counts as taken only when its back color equals Color.Gray. The
                    // handlers here set that value on claim and set Color.White on release.
                    if (dgv.Rows[i].Cells[0].Style.BackColor != Color.Gray)
                    {
                        if (str.Contains("调光器"))
                        { }
                        else
                            cbHS22.Items.Add(str);
                    }
                    else
                    {
                        // Keeps the current choice in the list. The selected channel's row is
                        // gray, so without this check it would be missing from its own picker.
                        if ((i + 1) == oHotelModule2nd.Fhs[iIndex].InternalFh.CoolingOrHeatingChannelNo)
                        {
                            cbHS22.Items.Add(str);//留下自己的值
                        }
                    }
                }
                // The placeholder is always the final entry, which gives the user a way to release
                // the channel.
                cbHS22.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
            }
            catch
            { }
        }

        /// <summary>
        /// Same list rules as the other pickers, keyed to SwitchChannelNo.
        /// </summary>
        private void cbMS22_DropDown(object sender, EventArgs e)
        {
            try
            {
                cbMS22.Items.Clear();
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string str = dgv.Rows[i].Cells[0].Value.ToString();
                    if (dgv.Rows[i].Cells[0].Style.BackColor != Color.Gray)
                    {
                        if (str.Contains("调光器"))
                        { }
                        else
                            cbMS22.Items.Add(str);
                    }
                    else
                    {
                        if ((i + 1) == oHotelModule2nd.Fhs[iIndex].InternalFh.SwitchChannelNo)
                        {
                            cbMS22.Items.Add(str);//留下自己的值
                        }
                    }
                }
                cbMS22.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
            }
            catch
            { }

        }

        /// <summary>
        /// Same list rules as the other pickers, keyed to NormalModeChannelNo.
        /// </summary>
        private void cbLS22_DropDown(object sender, EventArgs e)
        {
            try
            {
                cbLS22.Items.Clear();
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string str = dgv.Rows[i].Cells[0].Value.ToString();
                    if (dgv.Rows[i].Cells[0].Style.BackColor != Color.Gray)
                    {
                        if (str.Contains("调光器"))
                        { }
                        else
                            cbLS22.Items.Add(str);
                    }
                    else
                    {
                        if ((i + 1) == oHotelModule2nd.Fhs[iIndex].InternalFh.NormalModeChannelNo)
                        {
                            cbLS22.Items.Add(str);//留下自己的值
                        }
                    }
                }
                cbLS22.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
            }
            catch
            { }
        }
        /// <summary>
        /// Same list rules as the other pickers, keyed to NightModeChannelNo.
        /// </summary>
        private void cbOpen22_DropDown(object sender, EventArgs e)
        {
            try
            {
                cbOpen22.Items.Clear();
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string str = dgv.Rows[i].Cells[0].Value.ToString();
                    if (dgv.Rows[i].Cells[0].Style.BackColor != Color.Gray)
                    {
                        if (str.Contains("调光器"))
                        { }
                        else
                            cbOpen22.Items.Add(str);
                    }
                    else
                    {
                        if ((i + 1) == oHotelModule2nd.Fhs[iIndex].InternalFh.NightModeChannelNo)
                        {
                            cbOpen22.Items.Add(str);//留下自己的值
                        }
                    }
                }
                cbOpen22.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
            }
            catch
            { }
        }
        /// <summary>
        /// Same list rules as the other pickers, keyed to OutModeChannelNo.
        /// </summary>
        private void cbClose22_DropDown(object sender, EventArgs e)
        {
            try
            {
                cbClose22.Items.Clear();
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string str = dgv.Rows[i].Cells[0].Value.ToString();
                    if (dgv.Rows[i].Cells[0].Style.BackColor != Color.Gray)
                    {
                        if (str.Contains("调光器"))
                        { }
                        else
                            cbClose22.Items.Add(str);
                    }
                    else
                    {
                        if ((i + 1) == oHotelModule2nd.Fhs[iIndex].InternalFh.OutModeChannelNo)
                        {
                            cbClose22.Items.Add(str);//留下自己的值
                        }
                    }
                }
                cbClose22.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
            }
            catch
            { }
        }

        /// <summary>
        /// Stores the remark as typed. The designer limits the box to 20 characters.
        /// </summary>
        private void txtRemark_TextChanged(object sender, EventArgs e)
        {
            if (isLoading) return;
            if (oHotelModule2nd == null) return;

            try
            {
                oHotelModule2nd.Fhs[iIndex].Remark = txtRemark.Text;
                oHotelModule2nd.Fhs[iIndex].isSaveFhInfo = true;
            }
            catch
            {
            }
        }
        private void txtRemark_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        //22 channels end

        #endregion

        #region AC

        #region External AC  子网和设备号

        private void numQuery_ValueChanged(object sender, EventArgs e)
        {
            // Query interval for the external entry, limited by the designer to 0 to 255 so the
            // byte conversion succeeds. The label shows the unit as seconds.
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;
                oHotelModule2nd.Fhs[iIndex].ExternalFh.QueryInterval = Convert.ToByte(numQuery.Value);
                oHotelModule2nd.Fhs[iIndex].isSaveFhInfo = true;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Stores the external entry's number, labelled Floor Heating No., within the 0 to 255
        /// range.
        /// </summary>
        private void NumAC_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;
                oHotelModule2nd.Fhs[iIndex].ExternalFh.fhNo = Convert.ToByte(NumAC.Value);
                oHotelModule2nd.Fhs[iIndex].isSaveFhInfo = true;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Convert.ToByte throws on empty, non-numeric or over-255 text, and the catch then leaves
        /// subnetID at its last valid value. An intermediate keystroke such as an empty box is
        /// therefore not stored, while "12" is stored as 12.
        /// </summary>
        private void txtHvacSub_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;
                oHotelModule2nd.Fhs[iIndex].ExternalFh.subnetID = Convert.ToByte(txtHvacSub.Text);
                oHotelModule2nd.Fhs[iIndex].isSaveFhInfo = true; //保存空调参数
            }
            catch
            {

            }
        }

        /// <summary>
        /// Uses the same parsing as the subnet box, so only text that converts to a byte reaches
        /// deviceID.
        /// </summary>
        private void txtHvacDev_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;
                oHotelModule2nd.Fhs[iIndex].ExternalFh.deviceID = Convert.ToByte(txtHvacDev.Text);
                oHotelModule2nd.Fhs[iIndex].isSaveFhInfo = true; //保存空调参数
            }
            catch
            {

            }
        }

        #endregion

        #endregion

        #endregion

        private void label10_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the Day Mode list with the same rules as the other pickers, keyed to
        /// DayModeChannelNo.
        /// </summary>
        private void comboBox1_DropDown(object sender, EventArgs e)
        {
            try
            {
                cbDayMode.Items.Clear();
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string str = dgv.Rows[i].Cells[0].Value.ToString();
                    if (dgv.Rows[i].Cells[0].Style.BackColor != Color.Gray)
                    {
                        if (str.Contains("调光器"))
                        { }
                        else
                            cbDayMode.Items.Add(str);
                    }
                    else
                    {
                        if ((i + 1) == oHotelModule2nd.Fhs[iIndex].InternalFh.DayModeChannelNo)
                        {
                            cbDayMode.Items.Add(str);//留下自己的值
                        }
                    }
                }
                cbDayMode.Items.Add(CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""));
            }
            catch
            { }
        }

        /// <summary>
        /// Day Mode picker. It releases the old row and claims the new one, or stores 0 when the
        /// placeholder is chosen.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isLoading) return;
                if (oHotelModule2nd == null) return;
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    string str = dgv.Rows[i].Cells[0].Value.ToString();
                    if (str == cbDayMode.Text)
                    {
                        if (oHotelModule2nd.Fhs[iIndex].InternalFh.DayModeChannelNo != 0 && oHotelModule2nd.Fhs[iIndex].InternalFh.DayModeChannelNo <= 48)
                        {
                            dgv.Rows[oHotelModule2nd.Fhs[iIndex].InternalFh.DayModeChannelNo - 1].Cells[0].Style.BackColor = Color.White;
                            if (oHotelModule2nd.Fhs[iIndex].InternalFh.DayModeChannelNo <= 24)//时控
                            {
                                oHotelModule2nd.Channels[oHotelModule2nd.Fhs[iIndex].InternalFh.DayModeChannelNo - 1].ChannelType = 0;
                                oHotelModule2nd.Channels[oHotelModule2nd.Fhs[iIndex].InternalFh.DayModeChannelNo - 1].isSaveChannelValue = true;
                            }
                        }
                        dgv.Rows[i].Cells[0].Style.BackColor = Color.Gray;
                        oHotelModule2nd.Fhs[iIndex].InternalFh.DayModeChannelNo = Convert.ToByte(i + 1);
                        oHotelModule2nd.Fhs[iIndex].isSaveFhInfo = true;

                        // Example: choosing row index 29 stores channel 30 and leaves Channels
                        // untouched, because 29 is not below 24.
                        if (i < 24) //是时控的话需要保存起来
                        {
                            oHotelModule2nd.Channels[i].ChannelType = 6;
                            oHotelModule2nd.Channels[i].isSaveChannelValue = true;
                        }

                        break;
                    }
                }
                // The placeholder branch runs after the search, so the held channel ends released
                // and DayModeChannelNo ends at 0.
                if (cbDayMode.Text == CsConst.mstrINIDefault.IniReadValue("APPControlDeviceType", "20000", ""))
                {
                    if (oHotelModule2nd.Fhs[iIndex].InternalFh.DayModeChannelNo != 0 && oHotelModule2nd.Fhs[iIndex].InternalFh.DayModeChannelNo <= 48)
                    {
                        dgv.Rows[oHotelModule2nd.Fhs[iIndex].InternalFh.DayModeChannelNo - 1].Cells[0].Style.BackColor = Color.White;
                    }
                    if (oHotelModule2nd.Fhs[iIndex].InternalFh.DayModeChannelNo <= 24)
                    {
                        oHotelModule2nd.Channels[oHotelModule2nd.Fhs[iIndex].InternalFh.DayModeChannelNo - 1].ChannelType = 0;
                        oHotelModule2nd.Channels[oHotelModule2nd.Fhs[iIndex].InternalFh.DayModeChannelNo - 1].isSaveChannelValue = true;
                    }
                    oHotelModule2nd.Fhs[iIndex].InternalFh.DayModeChannelNo = 0;
                    oHotelModule2nd.Fhs[iIndex].isSaveFhInfo = true;
                }
            }
            catch
            {

            }
        }
    }
}
