/*
 * A UserControl that edits one CommonLight entry: a remark row (P2) and a target row (P3) with
 * subnet, device, channel, light type, an optional running time and an optional icon. On Load it
 * fills the combo lists according to DeviceType, then showCommonLight copies the model into the
 * controls while isSetValue is raised, so the change handlers ignore those writes. Each later user
 * edit goes through GetLightControlValue, which writes the visible rows back into CommonLightTmp,
 * and then raises UserControlChannged. Delete raises UserControlRemove, and CommonLightTmp must be
 * assigned before the control loads, because Load and the handlers dereference it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;



namespace ZalteRo
{
    public partial class UserLightControl : UserControl
    {
        /// <summary>
        /// With this constructor, DeviceType stays 0 and CommonLightTmp stays null, so the
        /// CommonLightTmp property must be set before the control is shown, because Load calls
        /// showCommonLight, which reads it.
        /// </summary>
        public UserLightControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DeviceType is fixed here and decides which light types, icon lists and the running-time
        /// row appear, and how long the remark may be.
        /// </summary>
        public UserLightControl(int devicetype,CommonLight temp)
        {
            InitializeComponent();
            DeviceType = devicetype;
            CommonLightTmp = temp;
        }

        public CommonLight CommonLightTmp { get; set; }
        private int DeviceType;
        /// <summary>
        /// True only while showCommonLight fills the controls; every change handler returns at once
        /// while it is set, so filling from the model neither sets save flags nor raises
        /// UserControlChannged.
        /// </summary>
        private bool isSetValue = false;

        /// <summary>
        /// Asks for confirmation with an INI message template formatted with the remark text. On OK
        /// it sets Enable to 0, marks the channel settings for saving and raises UserControlRemove;
        /// taking this control off the parent is left to the subscriber.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(string.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99333", ""), tbremark.Text), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.OK)
            {
                CommonLightTmp.myTargetChannelPropetie.Enable = 0;
                CommonLightTmp.isSaveChannelPropetie = true;

                if (UserControlRemove != null)
                    this.UserControlRemove(this, CommonLightTmp);//执行委托方法
            }
        }

        /// <summary>
        /// Copies only the rows that are visible into CommonLightTmp, so a hidden row never
        /// overwrites model data.
        /// </summary>
        private void GetLightControlValue()
        {
            if (P2.Visible)
            {
                // The remark buffer is 20 bytes, or 25 for the AddMoreFunction device types. A new
                // array is all zeros, so for a device outside intFourCunTouchPanleDeviceType the
                // remark is reset to zeros whatever the box shows.
                int b = 20;
                if (FourCunTouchPanleDeviceType.TorrivioMutiFunctionDeviceAddMoreFunction.Contains(DeviceType))
                {
                    b = 25;
                }
                CommonLightTmp.aryRemark = new byte[b];
                if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
                {
                    byte[] bytData = System.Text.Encoding.UTF8.GetBytes(tbremark.Text);

                    // The UTF-8 bytes are cut at the buffer length, and shorter text is zero
                    // padded; e.g. "Kitchen" gives 7 bytes, followed by 13 zeros in a 20-byte
                    // buffer.
                    if (bytData.Length > b)
                        Array.Copy(bytData, 0, CommonLightTmp.aryRemark, 0, b);
                    else
                        Array.Copy(bytData, 0, CommonLightTmp.aryRemark, 0, bytData.Length);

                }
            }
            if (P3.Visible)
            {
                // Convert.ToByte rejects any value outside 0–255, so the bounds passed to the
                // helper must stay within that range.
                CommonLightTmp.myTargetChannelPropetie.SubnetID = Convert.ToByte(HDLPF.IsNumStringMode(tbsub.Text, 0, 255));
                CommonLightTmp.myTargetChannelPropetie.DeviceID = Convert.ToByte(HDLPF.IsNumStringMode(tbdev.Text, 0, 255));
                CommonLightTmp.myTargetChannelPropetie.Channel = Convert.ToByte(HDLPF.IsNumStringMode(tbchannel.Text, 0, 255));

                if (pnlRuntime.Visible)
                {
                    // Running time is read only when its row is visible, with bounds 0–3600.
                    CommonLightTmp.iRuntime = Convert.ToInt32(HDLPF.IsNumStringMode(tbRuntime.Text, 0, 3600));
                }
                // The type is matched by its localized text against INI keys 00000–00003, not by
                // SelectedIndex, because Load can leave out entry 00002, which moves 00003 to
                // index 2. If no text matches, SmallType keeps its old value.
                if (cbSmallType.Text == CsConst.mstrINIDefault.IniReadValue("LightSamllType","00000",""))
                {
                    CommonLightTmp.myTargetChannelPropetie.SmallType = 0;
                }
                else if (cbSmallType.Text == CsConst.mstrINIDefault.IniReadValue("LightSamllType", "00001", ""))
                {
                    CommonLightTmp.myTargetChannelPropetie.SmallType = 1; 
                }
                else if (cbSmallType.Text == CsConst.mstrINIDefault.IniReadValue("LightSamllType", "00002", ""))
                {
                    CommonLightTmp.myTargetChannelPropetie.SmallType = 2;
                }
                else if (cbSmallType.Text == CsConst.mstrINIDefault.IniReadValue("LightSamllType", "00003", ""))
                {
                    CommonLightTmp.myTargetChannelPropetie.SmallType = 3;
                }
                if (CommonLightTmp.isShowIconType)
                {
                    // The icon number is the list position; -1 (nothing selected) leaves bytIcon
                    // unchanged.
                    if (cbIconType.SelectedIndex >= 0)
                        CommonLightTmp.bytIcon = Convert.ToByte(cbIconType.SelectedIndex);
                }
            }
        }

        /// <summary>
        /// Always lists types 0 and 1. Devices 2204 and 2224 get nothing more; other devices get
        /// type 2 only when they are FangYue or panel-with-CCT devices, and type 3 otherwise.
        /// Subnet, device and channel boxes get the shared numeric key handlers. showCommonLight
        /// must run last, because it selects entries from the lists built here.
        /// </summary>
        private void UserLightControl_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            cbSmallType.Items.Clear();
            cbSmallType.Items.Add(CsConst.mstrINIDefault.IniReadValue("LightSamllType", "00000", ""));
            cbSmallType.Items.Add(CsConst.mstrINIDefault.IniReadValue("LightSamllType", "00001", ""));
            if(DeviceType!=2204 && DeviceType!=2224)
            {
                if (FourCunTouchPanleDeviceType.intFangYueDeviceType.Contains(DeviceType) || FourCunTouchPanleDeviceType.intPanelLightWithCCT.Contains(DeviceType))
                {
                    cbSmallType.Items.Add(CsConst.mstrINIDefault.IniReadValue("LightSamllType", "00002", ""));
                }
                cbSmallType.Items.Add(CsConst.mstrINIDefault.IniReadValue("LightSamllType", "00003", ""));
            }
            tbsub.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            tbsub.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            tbdev.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            tbdev.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            tbchannel.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            tbchannel.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            if (FourCunTouchPanleDeviceType.intPanelWithLightIconCountIs12.Contains(DeviceType))
            {
                lbIconType.Visible = true;
                cbIconType.Visible = true;
                cbIconType.Items.Clear();

                cbIconType.Items.Clear();
                int iCount = 12;
                if (FourCunTouchPanleDeviceType.TorrivioMutiFuncitonDeviceWithLightIconFan.Contains(DeviceType))
                {
                    iCount = 13;
                }
                // Keys are "000" plus the two-digit index, so i = 7 reads "00007" and i = 13 reads
                // "00013".
                for (int i = 1; i <= iCount; i++)
                    cbIconType.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunTouchPanelLightIconType", "000" + i.ToString("D2"), ""));
            }
            if (FourCunTouchPanleDeviceType.TorrivioMutiFunctionDeviceAddMoreFunction.Contains(DeviceType))
            {
                // GetLightControlValue reads tbRuntime only when this row is visible, so hiding it
                // also stops running-time updates.
                pnlRuntime.Visible = true;
            }
            else
            {
                pnlRuntime.Visible = false;
            }
            
            showCommonLight();
        }

        /// <summary>
        /// Pushes the model into the controls and shows the rows that the model's flags ask for;
        /// isSetValue covers the whole body.
        /// </summary>
        private void showCommonLight()
        {
            isSetValue = true;
            if (CommonLightTmp.ShowTargetChannelPropetie == true)
            {
                P3.Visible = true;
                tbsub.Text = CommonLightTmp.myTargetChannelPropetie.SubnetID.ToString();
                tbdev.Text = CommonLightTmp.myTargetChannelPropetie.DeviceID.ToString();
                tbchannel.Text = CommonLightTmp.myTargetChannelPropetie.Channel.ToString();
                // Looks up the localized text for the stored type, e.g. SmallType 3 gives key
                // "00003", then selects that text's position, which can differ from the number.
                cbSmallType.SelectedIndex = cbSmallType.Items.IndexOf(CsConst.mstrINIDefault.IniReadValue("LightSamllType", "000" + CommonLightTmp.myTargetChannelPropetie.SmallType.ToString("D2"), ""));
                // A type missing from this device's list falls back to entry 0, and the model is
                // changed to 0 and marked for saving just by being displayed.
                if (cbSmallType.SelectedIndex< 0 )
                {
                    cbSmallType.SelectedIndex = 0;
                    CommonLightTmp.myTargetChannelPropetie.SmallType = 0;
                    CommonLightTmp.isSaveChannelPropetie = true;
                }
                if (FourCunTouchPanleDeviceType.TorrivioMutiFunctionDeviceAddMoreFunction.Contains(DeviceType))
                {
                    tbRuntime.Text = CommonLightTmp.iRuntime.ToString();
                }
            }
            if (CommonLightTmp.ShowRemark == true)
            {
                P2.Visible = true;
                // Bytes that are all 255 count as unset and leave the box empty; only
                // intFourCunTouchPanleDeviceType devices show a stored remark.
                if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
                    if (!CommonFunction.isArrayAll255(CommonLightTmp.aryRemark))
                        tbremark.Text = System.Text.Encoding.UTF8.GetString(CommonLightTmp.aryRemark);

            }

            // First builds a six-entry icon list and selects bytIcon if it is 0–5. For 12-icon
            // panels it then rebuilds the list with 12 entries, or 13 for the fan variant,
            // replacing the one built in Load, and selects bytIcon only if it is below that count;
            // otherwise nothing is selected.
            if (CommonLightTmp.isShowIconType || (FourCunTouchPanleDeviceType.intFangYueDeviceType.Contains(DeviceType) && !FourCunTouchPanleDeviceType.intFangZeDeviceType.Contains(DeviceType)))
            {
                lbIconType.Visible = true;
                cbIconType.Visible = true;
                cbIconType.Items.Clear();
                for(int i=1;i<=6;i++)
                    cbIconType.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunTouchPanelLightIconType", "000" + i.ToString("D2"), ""));
                if (CommonLightTmp.bytIcon <= 5)
                    cbIconType.SelectedIndex = CommonLightTmp.bytIcon;
                if (FourCunTouchPanleDeviceType.intPanelWithLightIconCountIs12.Contains(DeviceType))
                {
                    cbIconType.Items.Clear();
                    int iCount = 12;
                    if (FourCunTouchPanleDeviceType.TorrivioMutiFuncitonDeviceWithLightIconFan.Contains(DeviceType))
                    {
                        iCount = 13;
                    }
                    for (int i = 1; i <= iCount; i++)
                        cbIconType.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunTouchPanelLightIconType", "000" + i.ToString("D2"), ""));
                    if (CommonLightTmp.bytIcon <= (iCount - 1))
                        cbIconType.SelectedIndex = CommonLightTmp.bytIcon;
                }
            }
            isSetValue = false;
        }
        /// <summary>
        /// Bound to both rows: the height becomes the sum of the visible rows, e.g. 30 + 99 = 129
        /// when both show, or 99 with only P3.
        /// </summary>
        private void P3_VisibleChanged(object sender, EventArgs e)
        {
            this.Height = 0;
            if (P2.Visible)
                this.Height = this.Height + P2.Height;
            if (P3.Visible)
                this.Height = P3.Height + this.Height;
        }



        //输入Remark
        private void tbremark_TextChanged(object sender, EventArgs e)
        {
            // Marks the remark for saving and passes the text through GetRightString with 24 for
            // AddMoreFunction devices or 13 otherwise.
            if (isSetValue) return;
            CommonLightTmp.isSaveRemark = true;
            if (FourCunTouchPanleDeviceType.TorrivioMutiFunctionDeviceAddMoreFunction.Contains(DeviceType))
            {
                tbremark.Text = CommonFunction.GetRightString(tbremark.Text, 1, null, 24);
            }
            else
            {
                tbremark.Text = CommonFunction.GetRightString(tbremark.Text, 1, null, 13);
            }
            // Assigning Text moves the caret to the start, so it is put back at the end to let
            // typing continue.
            tbremark.SelectionStart = tbremark.Text.Length;
            GetLightControlValue();
            if (UserControlChannged != null)
                this.UserControlChannged(this, CommonLightTmp);//执行委托方法
        }


        //输入Subnet ID
        private void tbsub_Leave(object sender, EventArgs e)
        {
            // Leaving a box writes the values and notifies, but does not set
            // isSaveChannelPropetie; tbsub_TextChanged, which all three boxes share, sets it on
            // each edit.
            if (isSetValue) return;
            GetLightControlValue();
            if (UserControlChannged != null)
                this.UserControlChannged(this, CommonLightTmp);//执行委托方法
        }
        //输入Dev ID
        private void tbdev_Leave(object sender, EventArgs e)
        {
            if (isSetValue) return;
            GetLightControlValue();
            if (UserControlChannged != null)
                this.UserControlChannged(this, CommonLightTmp);//执行委托方法
        }
        //输入Channel
        private void tbchannel_Leave(object sender, EventArgs e)
        {
            if (isSetValue) return;
            GetLightControlValue();
            if (UserControlChannged != null)
                this.UserControlChannged(this, CommonLightTmp);//执行委托方法
        }


        private void cbSmallType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            // A type change marks the channel settings for saving before they are written.
            CommonLightTmp.isSaveChannelPropetie = true;
            GetLightControlValue();
            if (UserControlChannged != null)
                this.UserControlChannged(this, CommonLightTmp);//执行委托方法
        }


        /// <summary>
        /// Hover colours for the delete button: LightBlue while the mouse moves over it, and back
        /// to the control's own BackColor on leave.
        /// </summary>
        public void setGoldenrodYellowColor(Control temp)
        {
            temp.BackColor = Color.LightBlue;
        }
        public void setYellowColor(Control temp)
        {
            temp.BackColor = Color.Orange;
        }
        public void setNormalColor(Control temp)
        {
            temp.BackColor = this.BackColor;
        }
        private void btnDelete_MouseMove(object sender, MouseEventArgs e)
        {
            setGoldenrodYellowColor((Control)sender);
        }
        private void btnDelete_MouseLeave(object sender, EventArgs e)
        {
            setNormalColor((Control)sender);
        }

        /// <summary>
        /// Shared by the subnet, device and channel boxes. Any edit marks the channel for saving,
        /// but an empty box is not written or announced until it has text again or focus leaves it.
        /// </summary>
        private void tbsub_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            CommonLightTmp.isSaveChannelPropetie = true;
            if ((sender as TextBox).TextLength > 0)
            {
                GetLightControlValue();
                if (UserControlChannged != null)
                    this.UserControlChannged(this, CommonLightTmp);//执行委托方法
            }
        }

        //画图标示
        private void cbIconType_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Owner draw: the image comes from imageList2 for 12-icon panels and from imageList1
            // otherwise, and the text starts one image width to the right.
            Graphics g = e.Graphics;
            Rectangle rect = e.Bounds;
            Size size = imageList1.ImageSize;
            if (FourCunTouchPanleDeviceType.intPanelWithLightIconCountIs12.Contains(DeviceType))
                size = imageList2.ImageSize;
            Font font = null;
            if (e.Index >= 0)
            {
                font = cbIconType.Font;
                string itemText = (string)cbIconType.Items[e.Index];
                StringFormat stringformat = new StringFormat();
                stringformat.Alignment = StringAlignment.Near;
                // Items from index 12 on are not drawn unless the device is the fan variant, whose
                // thirteenth icon exists only in imageList2.
                if (!FourCunTouchPanleDeviceType.TorrivioMutiFuncitonDeviceWithLightIconFan.Contains(DeviceType))
                {
                    if (e.Index >= 12)
                    {
                        return;
                    }
                }
                // States are compared for exact equality, so the listed Selected combinations get
                // a LightBlue background and every other state falls through to white.
                if (e.State == (DrawItemState.NoAccelerator | DrawItemState.NoFocusRect))
                {
                    e.Graphics.FillRectangle(new SolidBrush(Color.White), rect);
                    if (FourCunTouchPanleDeviceType.intPanelWithLightIconCountIs12.Contains(DeviceType))
                    {
                        imageList2.Draw(e.Graphics, rect.Left, rect.Top, e.Index);
                    }
                    else
                    {
                        imageList1.Draw(e.Graphics, rect.Left, rect.Top, e.Index);
                    }
                    e.Graphics.DrawString(itemText, font, new SolidBrush(Color.Black), rect.Left + size.Width, rect.Top + 1);
                    e.DrawFocusRectangle();
                }
                else if ((e.State == (DrawItemState.NoAccelerator | DrawItemState.NoFocusRect | DrawItemState.Selected)) ||
                  (e.State == (DrawItemState.Focus | DrawItemState.NoAccelerator | DrawItemState.NoFocusRect | DrawItemState.Selected)) ||
                  (e.State == (DrawItemState.ComboBoxEdit | DrawItemState.Focus | DrawItemState.NoAccelerator | DrawItemState.NoFocusRect | DrawItemState.Selected)) ||
                  (e.State == (DrawItemState.Focus | DrawItemState.NoFocusRect | DrawItemState.Selected)) ||
                  (e.State == (DrawItemState.NoFocusRect | DrawItemState.Selected)))
                {
                    e.Graphics.FillRectangle(new SolidBrush(Color.LightBlue), rect);
                    if (FourCunTouchPanleDeviceType.intPanelWithLightIconCountIs12.Contains(DeviceType))
                    {
                        imageList2.Draw(e.Graphics, rect.Left, rect.Top, e.Index);
                    }
                    else
                    {
                        imageList1.Draw(e.Graphics, rect.Left, rect.Top, e.Index);
                    }
                    e.Graphics.DrawString(itemText, font, new SolidBrush(Color.Black), rect.Left + size.Width, rect.Top + 1);
                    e.DrawFocusRectangle();
                }
                else
                {
                    e.Graphics.FillRectangle(new SolidBrush(Color.White), rect);
                    if (FourCunTouchPanleDeviceType.intPanelWithLightIconCountIs12.Contains(DeviceType))
                    {
                        imageList2.Draw(e.Graphics, rect.Left, rect.Top, e.Index);
                    }
                    else
                    {
                        imageList1.Draw(e.Graphics, rect.Left, rect.Top, e.Index);
                    }
                    e.Graphics.DrawString(itemText, font, new SolidBrush(Color.Black), rect.Left + size.Width, rect.Top + 1);
                    e.DrawFocusRectangle();
                }
            }
        }

        /// <summary>
        /// Also sets isShowIconType, so that GetLightControlValue stores the index even when the
        /// list appeared only because of the FangYue device check.
        /// </summary>
        private void cbIconType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if (CommonLightTmp == null) return;
            CommonLightTmp.isSaveIconType = true;
            CommonLightTmp.isShowIconType = true;
            GetLightControlValue();
            if (UserControlChannged != null)
                this.UserControlChannged(this, CommonLightTmp);//执行委托方法
        }

        /// <summary>
        /// Both events pass this control and the CommonLight it edits: UserControlRemove after a
        /// confirmed delete, UserControlChannged after each accepted edit.
        /// </summary>
        public delegate void LightvalueChanged(object sender, CommonLight e);
        public event LightvalueChanged UserControlRemove;
        public event LightvalueChanged UserControlChannged;

        /// <summary>
        /// Works like tbsub_TextChanged: every edit marks the channel for saving, and only
        /// non-empty text is written and announced.
        /// </summary>
        private void tbRuntime_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            CommonLightTmp.isSaveChannelPropetie = true;
            if ((sender as TextBox).TextLength > 0)
            {
                GetLightControlValue();
                if (UserControlChannged != null)
                    this.UserControlChannged(this, CommonLightTmp);//执行委托方法
            }
        }
    }
}
