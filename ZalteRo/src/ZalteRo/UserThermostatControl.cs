/*
 * Edits one thermostat's settings, which live in a shared CommonThermostat object. Load fills the
 * two source drop-downs from INI text and then calls shwoAC. shwoAC shows only the sections the
 * object flags, repairs missing or out-of-range stored values (setting the matching isSave flag)
 * and copies the values into the controls while isSetValue is true. After that, each control
 * handler writes the user's change back into the same object, sets that group's isSave flag and
 * raises UserControlChannged with the object. Dropping a selected grid row fills the address boxes
 * of the AC or temperature-source section.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class UserThermostatControl : UserControl
    {
        /// <summary>
        /// Device type code given by the creator. The remark is read and written only when this
        /// code is in FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.
        /// </summary>
        int DeviceType;
        /// <summary>
        /// Settings object that every handler edits in place and passes to UserControlChannged. It
        /// must be set, through the two-argument constructor, before Load runs shwoAC, which reads
        /// it.
        /// </summary>
        CommonThermostat CommonThermostatTmp;
        public UserThermostatControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the device type and the settings object. The controls are filled later, in Load,
        /// once the drop-down items exist.
        /// </summary>
        public UserThermostatControl(int devicetype, CommonThermostat temp)
        {
            InitializeComponent();

            DeviceType = devicetype;

            CommonThermostatTmp = temp;
        }

        /// <summary>
        /// Copies the settings object into the controls. isSetValue is true for the whole method,
        /// so handlers fired by these assignments only refresh labels and enable states; they
        /// neither write back nor raise UserControlChannged. The flag is cleared at the end.
        /// </summary>
        void shwoAC()
        {
            isSetValue = true;
            pnlEnable.Visible = CommonThermostatTmp.isShowPropetie;
            pnlCapillaryAC.Visible = CommonThermostatTmp.isShowPropetie;

            pnlRemark.Visible = CommonThermostatTmp.ShowRemark;

            pnlHmidityCompensate.Visible = CommonThermostatTmp.isShowCompensateH;
            pnlTempCompen.Visible = CommonThermostatTmp.isShowCompensateT;
            pnlRange.Visible = CommonThermostatTmp.isShowLimit;
            pnlTemperatureSource.Visible = CommonThermostatTmp.isShowTemperatureSource;
            pnlHumiditySource.Visible = CommonThermostatTmp.isShowHumiditySource;
            pnlDisplayEnable.Visible = CommonThermostatTmp.isShowDisplayEnable;


            // A row container is hidden when none of its sections is shown, so the Top-docked rows
            // close up instead of leaving empty space.
            P1.Visible = pnlEnable.Visible || pnlRemark.Visible;
            P2.Visible = pnlRange.Visible || pnlCapillaryAC.Visible;
            P4.Visible = pnlHmidityCompensate.Visible || pnlHumiditySource.Visible;
            P3.Visible = pnlTemperatureSource.Visible || P4.Visible;


            if (CommonThermostatTmp.isShowPropetie)
            {
                chbEnable.Checked = CommonThermostatTmp.myTargetChannelPropetie.Enable == 1 ?true:false;
                txtHvacSub.Text = CommonThermostatTmp.myTargetChannelPropetie.SubnetID.ToString();
                txtHvacDev.Text = CommonThermostatTmp.myTargetChannelPropetie.DeviceID.ToString();

                // NumAC accepts 1..127. A stored channel outside that range, such as 0 or 200, is
                // shown as 1, written back as 1 and flagged for saving.
                if (NumAC.Minimum <= CommonThermostatTmp.myTargetChannelPropetie.Channel && CommonThermostatTmp.myTargetChannelPropetie.Channel <= NumAC.Maximum)
                {
                    NumAC.Value = CommonThermostatTmp.myTargetChannelPropetie.Channel;
                }
                else
                {
                    NumAC.Value = 1;
                    CommonThermostatTmp.myTargetChannelPropetie.Channel = 1;
                    CommonThermostatTmp.isSavepropetie = true;
                }
            }


            if (CommonThermostatTmp.ShowRemark)
            {
                // The remark is loaded only for these device types. An all-255 array counts as
                // unset and leaves the box empty; any other array is decoded as UTF-8.
                if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
                {
                    if (CommonFunction.isArrayAll255(CommonThermostatTmp.aryRemark) == false)
                        txtRemark.Text = System.Text.Encoding.UTF8.GetString(CommonThermostatTmp.aryRemark);
                }

            }


            if (CommonThermostatTmp.isShowLimit)
            {
                // A missing or short limit array is replaced by the bar extremes and flagged for
                // saving. sbL1 and sbH1 keep the HScrollBar defaults of 0..100, so the new array
                // is {0, 100}.
                if (CommonThermostatTmp.araLimit == null || CommonThermostatTmp.araLimit.Length < 2)
                {
                    CommonThermostatTmp.araLimit = new byte[] { (byte)sbL1.Minimum, (byte)sbH1.Maximum };
                    CommonThermostatTmp.isSaveLimit =true;
                }

                // Each limit byte is range-checked first because ScrollBar.Value throws outside
                // Minimum..Maximum. For example, a stored maximum of 150 is shown and stored as
                // 100.
                if (sbL1.Minimum <= CommonThermostatTmp.araLimit[0] && CommonThermostatTmp.araLimit[0] <= sbL1.Maximum)
                {
                    sbL1.Value = CommonThermostatTmp.araLimit[0];
                }
                else
                {
                    sbL1.Value = (byte)sbL1.Minimum;
                    CommonThermostatTmp.araLimit[0] = (byte)sbL1.Minimum;
                    CommonThermostatTmp.isSaveLimit = true;
                }

                if (sbH1.Minimum <= CommonThermostatTmp.araLimit[1] && CommonThermostatTmp.araLimit[1] <= sbH1.Maximum)
                {
                    sbH1.Value = CommonThermostatTmp.araLimit[1];
                }
                else
                {
                    sbH1.Value = (byte)sbH1.Maximum;
                    CommonThermostatTmp.araLimit[1] = (byte)sbH1.Maximum;
                    CommonThermostatTmp.isSaveLimit = true;
                }

                // These run while isSetValue is still true, so they only put the numbers into the
                // value labels.
                sbH1_ValueChanged(null, null);
                sbL1_ValueChanged(null, null);

            }


            if (CommonThermostatTmp.isShowCompensateT)
            {
                // The stored byte must lie in 92..108, the bar's range, because ScrollBar.Value
                // rejects anything else. The label shows the value as an offset from 100.
                sbCompensateT.Value = CommonThermostatTmp.bytCompensateT;
            }

            if (CommonThermostatTmp.isShowCompensateH)
            {
                sbCompensateH.Value = CommonThermostatTmp.bytCompensateH;
            }

            if (CommonThermostatTmp.isShowTemperatureSource)
            {
                // Five bytes are expected: index 0 is the source type, and 1..3 are the subnet ID,
                // device ID and channel. A missing or short array is replaced by zeros and flagged
                // for saving.
                if (CommonThermostatTmp.arayTemperatureSource == null || CommonThermostatTmp.arayTemperatureSource.Length < 5)
                {
                    CommonThermostatTmp.arayTemperatureSource = new byte[5];
                    CommonThermostatTmp.isSaveTemperatureSource = true;
                }
                // This check needs Load to have added the five items first. An index beyond them
                // falls back to 0 and is flagged for saving.
                if (0 <= CommonThermostatTmp.arayTemperatureSource[0] && CommonThermostatTmp.arayTemperatureSource[0] < cbSourceT.Items.Count)
                    cbSourceT.SelectedIndex = CommonThermostatTmp.arayTemperatureSource[0];
                else
                {
                    cbSourceT.SelectedIndex = 0;
                    CommonThermostatTmp.arayTemperatureSource[0] = 0;
                    CommonThermostatTmp.isSaveTemperatureSource = true;
                }

                txtTempSource1.Text = CommonThermostatTmp.arayTemperatureSource[1].ToString();
                txtTempSource2.Text = CommonThermostatTmp.arayTemperatureSource[2].ToString();
                txtTempSource3.Text = CommonThermostatTmp.arayTemperatureSource[3].ToString();
            }

            if (CommonThermostatTmp.isShowHumiditySource)
            {
                if (CommonThermostatTmp.arayHumiditySource == null || CommonThermostatTmp.arayHumiditySource.Length < 5)
                {
                    CommonThermostatTmp.arayHumiditySource = new byte[5];
                    CommonThermostatTmp.isSaveHumiditySource = true;
                }
                // The humidity list has only three items, so stored types 3 and above fall back to
                // 0.
                if (0 <= CommonThermostatTmp.arayHumiditySource[0] && CommonThermostatTmp.arayHumiditySource[0] < cbSourceH.Items.Count)
                    cbSourceH.SelectedIndex = CommonThermostatTmp.arayHumiditySource[0];
                else
                {
                    cbSourceH.SelectedIndex = 0;
                    CommonThermostatTmp.arayHumiditySource[0] = 0;
                    CommonThermostatTmp.isSaveHumiditySource = true;
                }

                txtHumiditySource1.Text = CommonThermostatTmp.arayHumiditySource[1].ToString();
                txtHumiditySource2.Text = CommonThermostatTmp.arayHumiditySource[2].ToString();
                txtHumiditySource3.Text = CommonThermostatTmp.arayHumiditySource[3].ToString();
            }

            chbH.Checked = CommonThermostatTmp.bitHumidity;
            chbT.Checked = CommonThermostatTmp.bitTemperature;

            // Applies the enable checkbox to the other sections once all values are loaded.
            // Because isSetValue is still true, Enable is not written back.
            chbEnable_CheckedChanged(chbEnable, null);
            isSetValue = false;
        }
        /// <summary>
        /// Raised after every user edit with the same settings object; its isSave flags show which
        /// groups changed.
        /// </summary>
        public event ThermostatvalueChanged UserControlChannged;
        public delegate void ThermostatvalueChanged(object sender, CommonThermostat e);
        /// <summary>
        /// The item order defines the byte stored at index 0 of the source arrays. Both lists must
        /// be filled before shwoAC selects by index.
        /// </summary>
        private void UserAcControl_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);

            cbSourceT.Items.Clear();
            cbSourceT.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03670"));
            cbSourceT.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleEnviroment", "00001"));
            cbSourceT.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleEnviroment", "00002"));
            cbSourceT.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03671"));
            cbSourceT.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03672"));

            cbSourceH.Items.Clear();
            cbSourceH.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03670"));
            cbSourceH.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleEnviroment", "00001"));
            cbSourceH.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunPanleEnviroment", "00002"));

            shwoAC();
        }

        /// <summary>
        /// True while shwoAC copies values into the controls. Every handler checks it so that
        /// loading never counts as a user edit.
        /// </summary>
        bool isSetValue = false;



        /// <summary>
        /// The label is always updated, but araLimit[0] is written and the event raised only for
        /// user changes. shwoAC calls this directly with null arguments.
        /// </summary>
        private void sbL1_ValueChanged(object sender, EventArgs e)
        {
            lbLValue1.Text = sbL1.Value.ToString();
            if (isSetValue) return;

            CommonThermostatTmp.araLimit[0] = Convert.ToByte(sbL1.Value);
            CommonThermostatTmp.isSaveLimit = true;

            if (UserControlChannged != null)
                UserControlChannged(this, CommonThermostatTmp);
        }

        private void sbH1_ValueChanged(object sender, EventArgs e)
        {
            lbHValue1.Text = sbH1.Value.ToString() ;
            if (isSetValue) return;

            CommonThermostatTmp.araLimit[1] = Convert.ToByte(sbH1.Value);
            CommonThermostatTmp.isSaveLimit = true;

            if (UserControlChannged != null)
                UserControlChannged(this, CommonThermostatTmp);
        }

        /// <summary>
        /// Acts only while the checkbox is visible. When pnlEnable is hidden (isShowPropetie
        /// false), the other sections stay enabled and Enable is left as it is. Unchecking greys
        /// out every section except P1, so the box itself can be checked again.
        /// </summary>
        private void chbEnable_CheckedChanged(object sender, EventArgs e)
        {
            if(chbEnable.Visible)
            {
                pnlRemark.Enabled = chbEnable.Checked;
                P2.Enabled =chbEnable.Checked;
                P3.Enabled = chbEnable.Checked;
                pnlDisplayEnable.Enabled = chbEnable.Checked;

                if (isSetValue) return;

                if (chbEnable.Checked)
                    CommonThermostatTmp.myTargetChannelPropetie.Enable = 1;
                else
                    CommonThermostatTmp.myTargetChannelPropetie.Enable = 0;
                CommonThermostatTmp.isSavepropetie = true;

                if (UserControlChannged != null)
                    UserControlChannged(this, CommonThermostatTmp);
            }
        }

        /// <summary>
        /// GetRightString is applied before storing, and the caret is moved to the end because
        /// replacing Text would otherwise leave it at the start. The remark is always rebuilt as a
        /// new 20-byte array. For listed device types the UTF-8 bytes fill the front and the rest
        /// stay 0; for example, "Hall" gives 4 bytes and 16 zeros. For other device types the array
        /// stays all zeros.
        /// </summary>
        private void txtRemark_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;

            txtRemark.Text = CommonFunction.GetRightString(txtRemark.Text, 1, null, 13);

            txtRemark.SelectionStart = txtRemark.Text.Length;

            CommonThermostatTmp.aryRemark = new byte[20];
            if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
            {
                Byte[] temp = System.Text.Encoding.UTF8.GetBytes(txtRemark.Text);
                if (temp.Length < 20)
                    Array.Copy(temp, 0, CommonThermostatTmp.aryRemark, 0, temp.Length);
                else
                    Array.Copy(temp, 0, CommonThermostatTmp.aryRemark, 0, 20);
            }
            CommonThermostatTmp.isSaveRemark = true;

            if (UserControlChannged != null)
                UserControlChannged(this, CommonThermostatTmp);
        }

        private void txtHvacSub_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;

            // Empty text leaves the stored subnet ID unchanged but still sets the save flag and
            // raises the event. Non-empty text is passed through IsNumStringMode with bounds 0 and
            // 255 before Convert.ToByte.
            if ((sender as TextBox).TextLength > 0)
            {
                CommonThermostatTmp.myTargetChannelPropetie.SubnetID = Convert.ToByte(HDLPF.IsNumStringMode(txtHvacSub.Text, 0, 255));
            }
            CommonThermostatTmp.isSavepropetie = true;

            if (UserControlChannged != null)
                UserControlChannged(this, CommonThermostatTmp);
        }

        private void txtHvacDev_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;

            // Same rule as the subnet box: an empty box keeps the previous device ID.
            if ((sender as TextBox).TextLength > 0)
            {
                CommonThermostatTmp.myTargetChannelPropetie.DeviceID = Convert.ToByte(HDLPF.IsNumStringMode(txtHvacDev.Text, 0, 255));
            }

            CommonThermostatTmp.isSavepropetie = true;
            if (UserControlChannged != null)
                UserControlChannged(this, CommonThermostatTmp);
        }

        private void NumAC_ValueChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;

            // NumAC is limited to 1..127, so its decimal value always fits in a byte.
            CommonThermostatTmp.myTargetChannelPropetie.Channel = Convert.ToByte(NumAC.Value);

            CommonThermostatTmp.isSavepropetie = true;
            
            if (UserControlChannged != null)
                UserControlChannged(this, CommonThermostatTmp);
        }

        /// <summary>
        /// Source type 0 disables the three address boxes, and any other type enables them. This
        /// happens before the isSetValue check, so the enable states also follow values set during
        /// loading.
        /// </summary>
        private void cbHeatSensor1_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtTempSource1.Enabled = cbSourceT.SelectedIndex != 0 ? true : false;
            txtTempSource2.Enabled = cbSourceT.SelectedIndex != 0 ? true : false;
            txtTempSource3.Enabled = cbSourceT.SelectedIndex != 0 ? true : false;
            if (isSetValue) return;

            CommonThermostatTmp.arayTemperatureSource[0] = Convert.ToByte(cbSourceT.SelectedIndex);
            CommonThermostatTmp.isSaveTemperatureSource = true;

            if (UserControlChannged != null)
                UserControlChannged(this, CommonThermostatTmp);
        }

        private void txtTempSource1_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;

            // Index 1 holds the temperature source's subnet ID; empty text keeps the old byte.
            if ((sender as TextBox).TextLength > 0)
            {
                CommonThermostatTmp.arayTemperatureSource[1] = Convert.ToByte(HDLPF.IsNumStringMode(txtTempSource1.Text, 0, 255));
            }
            CommonThermostatTmp.isSaveTemperatureSource = true;

            if (UserControlChannged != null)
                UserControlChannged(this, CommonThermostatTmp);
        }

        private void txtTempSource2_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;

            // Index 2 holds the temperature source's device ID; empty text keeps the old byte.
            if ((sender as TextBox).TextLength > 0)
            {
                CommonThermostatTmp.arayTemperatureSource[2] = Convert.ToByte(HDLPF.IsNumStringMode(txtTempSource2.Text, 0, 255));
            }
            CommonThermostatTmp.isSaveTemperatureSource = true;
            
            if (UserControlChannged != null)
                UserControlChannged(this, CommonThermostatTmp);
        }

        private void txtTempSource3_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;

            // Index 3 holds the temperature source's channel; empty text keeps the old byte.
            if ((sender as TextBox).TextLength > 0)
            {
                CommonThermostatTmp.arayTemperatureSource[3] = Convert.ToByte(HDLPF.IsNumStringMode(txtTempSource3.Text, 0, 255));
            }
            CommonThermostatTmp.isSaveTemperatureSource = true;
            
            if (UserControlChannged != null)
                UserControlChannged(this, CommonThermostatTmp);
        }

        /// <summary>
        /// Shared Leave handler for all six address boxes. It rewrites the text through
        /// IsNumStringMode with bounds 0 and 255 and puts the caret at the end. The rewrite fires
        /// the box's TextChanged handler, which stores the value.
        /// </summary>
        private void txtHvacSub_Leave(object sender, EventArgs e)
        {
            if (isSetValue) return;

            (sender as TextBox).Text = HDLPF.IsNumStringMode((sender as TextBox).Text, 0, 255);
            (sender as TextBox).SelectionStart = (sender as TextBox).TextLength;
        }

        private void P1_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Accepts only drags carrying a DataGridView or RowMergeView. The panel turns orange as a
        /// drop cue, and DragLeave or DragDrop resets it.
        /// </summary>
        private void pnlHvac_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(DataGridView)) || e.Data.GetDataPresent(typeof(RowMergeView)))
            {
                e.Effect = DragDropEffects.Copy;
                (sender as Panel).BackColor = Color.Orange;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void pnlHvac_DragDrop(object sender, DragEventArgs e)
        {
            // The panel Tag picks the target: "1" is the capillary AC address and "2" is the
            // temperature source address.
            int indexChanged = Convert.ToInt32((sender as Panel).Tag);
            if (e.Data.GetDataPresent(typeof(DataGridView)) || e.Data.GetDataPresent(typeof(RowMergeView)))
            {
                DataGridView dataGridView = (DataGridView)e.Data.GetData(typeof(DataGridView));
                // A RowMergeView payload is read as a DataGridView, so both payload types share
                // the row loop below.
                if (dataGridView == null) dataGridView = e.Data.GetData(typeof(RowMergeView)) as DataGridView;
                if (dataGridView != null)
                {
                    // Only the first selected row is used; the break after the switch ends the
                    // loop. That row needs SubnetID, DeviceID, ChannelID and DeviceType cells
                    // whose text parses, or Convert throws.
                    for (int i = 0; i < dataGridView.RowCount; i++)
                    {
                        if (dataGridView.Rows[i].Selected == true)
                        {
                            byte subnetID = Convert.ToByte(dataGridView.Rows[i].Cells["SubnetID"].Value.ToString());
                            byte deviceID = Convert.ToByte(dataGridView.Rows[i].Cells["DeviceID"].Value.ToString());
                            int channel = Convert.ToByte(dataGridView.Rows[i].Cells["ChannelID"].Value.ToString());
                            int deviceType = Convert.ToInt32(dataGridView.Rows[i].Cells["DeviceType"].Value.ToString());

                            switch (indexChanged)
                            {
                                case 1:
                                    {
                                        // Setting Text fires the TextChanged handlers, which store
                                        // the new address and raise UserControlChannged. The AC
                                        // number in NumAC is not changed.
                                        txtHvacSub.Text = subnetID.ToString();
                                        txtHvacDev.Text = deviceID.ToString();
                                    }
                                    break;
                                case 2:
                                    {
                                        txtTempSource1.Text = subnetID.ToString();
                                        txtTempSource2.Text = deviceID.ToString();
                                        // The channel text goes through IsNumStringMode with a
                                        // lower bound of 1, unlike the 0 used for subnet and
                                        // device IDs.
                                        txtTempSource3.Text = HDLPF.IsNumStringMode(channel.ToString(), 1, 255);
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                        }
                    }
                }
            }
            (sender as Panel).BackColor = BackColor;
        }


        /// <summary>
        /// Restores the control's own background, undoing the orange cue set in DragEnter.
        /// </summary>
        private void pnlHvac_DragLeave(object sender, EventArgs e)
        {
            (sender as Panel).BackColor = BackColor;
        }

        /// <summary>
        /// The bar range 92..108 is shown as -8..+8 by subtracting 100. For example, value 97 shows
        /// "-3", while the raw 97 is what goes into bytCompensateT.
        /// </summary>
        private void sbCompensateT_ValueChanged(object sender, EventArgs e)
        {
            lbCompenValueT.Text = (sbCompensateT.Value - 100).ToString();
            if (isSetValue) return;

            CommonThermostatTmp.bytCompensateT = Convert.ToByte(sbCompensateT.Value);
            CommonThermostatTmp.isSaveCompensateT = true;
            if (UserControlChannged != null)
                UserControlChannged(this, CommonThermostatTmp);
        }

        /// <summary>
        /// Uses the same encoding as temperature: the bar value is stored as is, and the label
        /// shows it minus 100.
        /// </summary>
        private void sbCompensateH_ValueChanged(object sender, EventArgs e)
        {
            lbCompenValueH.Text = (sbCompensateH.Value-100).ToString();
            if (isSetValue) return;

            CommonThermostatTmp.bytCompensateH = Convert.ToByte(sbCompensateH.Value);
            CommonThermostatTmp.isSaveCompensateH = true;
            if (UserControlChannged != null)
                UserControlChannged(this, CommonThermostatTmp);
        }

        /// <summary>
        /// The temperature and humidity display flags share one save flag, isSaveDisplayEnable.
        /// </summary>
        private void chbH_CheckedChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;

            if (chbH.Checked) CommonThermostatTmp.bitHumidity =true;
            else CommonThermostatTmp.bitHumidity = false;
            CommonThermostatTmp.isSaveDisplayEnable = true;

            if (UserControlChannged != null)
                UserControlChannged(this, CommonThermostatTmp);
        }

        /// <summary>
        /// Sets only bitTemperature; the shared isSaveDisplayEnable flag covers both display
        /// checkboxes.
        /// </summary>
        private void chbT_CheckedChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;

            if (chbT.Checked) CommonThermostatTmp.bitTemperature = true;
            else CommonThermostatTmp.bitTemperature = false;
            CommonThermostatTmp.isSaveDisplayEnable = true;

            if (UserControlChannged != null)
                UserControlChannged(this, CommonThermostatTmp);
        }

        /// <summary>
        /// The designer attaches this handler to sbL1. It does the same work as sbL1_ValueChanged,
        /// which shwoAC calls directly.
        /// </summary>
        private void sbL1_ValueChanged_1(object sender, EventArgs e)
        {
            lbLValue1.Text = sbL1.Value.ToString();
            if (isSetValue) return;

            CommonThermostatTmp.araLimit[0] = Convert.ToByte(sbL1.Value);
            CommonThermostatTmp.isSaveLimit = true;

            if (UserControlChannged != null)
                UserControlChannged(this, CommonThermostatTmp);
        }

        /// <summary>
        /// The designer attaches this handler to sbH1. It does the same work as sbH1_ValueChanged,
        /// which shwoAC calls directly.
        /// </summary>
        private void sbH1_ValueChanged_1(object sender, EventArgs e)
        {
            lbHValue1.Text = sbH1.Value.ToString();
            if (isSetValue) return;

            CommonThermostatTmp.araLimit[1] = Convert.ToByte(sbH1.Value);
            CommonThermostatTmp.isSaveLimit = true;

            if (UserControlChannged != null)
                UserControlChannged(this, CommonThermostatTmp);
        }

        /// <summary>
        /// Same rule as the temperature source: type 0 disables the address boxes. This also runs
        /// during loading.
        /// </summary>
        private void cbSourceH_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtHumiditySource1.Enabled = cbSourceH.SelectedIndex != 0 ? true : false;
            txtHumiditySource2.Enabled = cbSourceH.SelectedIndex != 0 ? true : false;
            txtHumiditySource3.Enabled = cbSourceH.SelectedIndex != 0 ? true : false;
            if (isSetValue) return;

            CommonThermostatTmp.arayHumiditySource[0] = Convert.ToByte(cbSourceH.SelectedIndex);
            CommonThermostatTmp.isSaveHumiditySource = true;

            if (UserControlChannged != null)
                UserControlChannged(this, CommonThermostatTmp);
        }

        private void txtHumiditySource1_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;

            // Index 1 of arayHumiditySource holds the humidity source's subnet ID; empty text
            // keeps the old value.
            if ((sender as TextBox).TextLength > 0)
            {
                CommonThermostatTmp.arayHumiditySource[1] = Convert.ToByte(HDLPF.IsNumStringMode(txtHumiditySource1.Text, 0, 255));
            }
            CommonThermostatTmp.isSaveHumiditySource = true;

            if (UserControlChannged != null)
                UserControlChannged(this, CommonThermostatTmp);
        }

        private void txtHumiditySource2_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;

            if ((sender as TextBox).TextLength > 0)
            {
                // Index 2 holds the humidity source's device ID; empty text keeps the old value.
                CommonThermostatTmp.arayHumiditySource[2] = Convert.ToByte(HDLPF.IsNumStringMode(txtHumiditySource2.Text, 0, 255));
            }
            CommonThermostatTmp.isSaveHumiditySource = true;

            if (UserControlChannged != null)
                UserControlChannged(this, CommonThermostatTmp);
        }

        private void txtHumiditySource3_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;

            if ((sender as TextBox).TextLength > 0)
            {
                // Index 3 holds the humidity source's channel; empty text keeps the old value.
                CommonThermostatTmp.arayHumiditySource[3] = Convert.ToByte(HDLPF.IsNumStringMode(txtHumiditySource3.Text, 0, 255));
            }
            CommonThermostatTmp.isSaveHumiditySource = true;

            if (UserControlChannged != null)
                UserControlChannged(this, CommonThermostatTmp);
        }
    }
}
