/*
 * Edits one CommonCurtain object through two panels: P2 holds the remark and P3 holds the target
 * subnet, device, channel and type. Load fills the type list according to DeviceType, attaches
 * numeric key handlers and calls showCommonCurtain, which copies the object's values into the
 * controls while isSetValue makes the change handlers return early. After that, each user edit
 * sets a save flag on the object, copies every visible field back through GetLightControlValue and
 * raises UserControlChannged. Delete clears Enable and raises UserControlRemove. Every handler
 * dereferences CommonCurtainTmp, so it has to be supplied through the two-argument constructor.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class UserCurtainControl : UserControl
    {
        /// <summary>
        /// Compared against the FourCunTouchPanleDeviceType lists to decide which type entries are
        /// offered and whether the remark is read and written.
        /// </summary>
        int DeviceType = 0;
        /// <summary>
        /// 公共的窗帘参数
        /// </summary>
        CommonCurtain CommonCurtainTmp;
        /// <summary>
        /// Handlers of both events receive this control and CommonCurtainTmp.
        /// </summary>
        public delegate void CurtainvalueChanged(object sender, CommonCurtain e);
        /// <summary>
        /// Raised only after the user confirms the delete prompt.
        /// </summary>
        public event CurtainvalueChanged UserControlRemove;
        /// <summary>
        /// Raised after an edit, once the visible fields have been copied back into
        /// CommonCurtainTmp.
        /// </summary>
        public event CurtainvalueChanged UserControlChannged;
        /// <summary>
        /// 是否是界面数据设置中(用于过滤数据变化事件处理)
        /// </summary>
        bool isSetValue = false;
        /// <summary>
        /// Leaves DeviceType at 0 and CommonCurtainTmp unassigned.
        /// </summary>
        public UserCurtainControl()
        {
            InitializeComponent();
        }
        public UserCurtainControl(int devicetype, CommonCurtain temp)
        {
            InitializeComponent();
            DeviceType = devicetype;
            CommonCurtainTmp = temp;
        }
        /// <summary>
        /// 删除当前窗帘设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The prompt text is read from INI key 99333 under Public, with the current remark as
            // the format argument; only OK continues.
            if (MessageBox.Show(string.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99333", ""), tbremark.Text), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                //公共的设置为false,该设置关闭后,在其他的地方修改值时候,不需要是设置为true,再缺省赋值
                CommonCurtainTmp.myTargetChannelPropetie.Enable = 0;
                // Flags the channel properties for saving so the cleared Enable is written.
                CommonCurtainTmp.isSaveChannelPropetie = true;
                if (UserControlRemove != null) UserControlRemove(this, CommonCurtainTmp);
            }
        }
        /// <summary>
        /// 获取所有界面数据
        /// </summary>
        private void GetLightControlValue()
        {
            // Only visible panels are read back, so fields on a hidden panel keep their stored
            // values.
            if (P2.Visible)
            {
                // A fresh 20-byte zero buffer each time; for device types outside the list the
                // remark stays all zeros.
                CommonCurtainTmp.aryRemark = new byte[20];
                if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
                {
                    // Example: text that encodes to 24 UTF-8 bytes copies only its first 20; a
                    // 5-byte text leaves bytes 5 to 19 as zero.
                    byte[] remarkArray = System.Text.Encoding.UTF8.GetBytes(tbremark.Text);
                    if (remarkArray.Length <= 20)
                        Array.Copy(remarkArray, 0, CommonCurtainTmp.aryRemark, 0, remarkArray.Length);
                    else
                        Array.Copy(remarkArray, 0, CommonCurtainTmp.aryRemark, 0, 20);
                }
            }
            if (P3.Visible)
            {
                CommonCurtainTmp.myTargetChannelPropetie.SubnetID = Convert.ToByte(HDLPF.IsNumStringMode(tbsub.Text, 0, 255));
                CommonCurtainTmp.myTargetChannelPropetie.DeviceID = Convert.ToByte(HDLPF.IsNumStringMode(tbdev.Text, 0, 255));
                CommonCurtainTmp.myTargetChannelPropetie.Channel = Convert.ToByte(HDLPF.IsNumStringMode(tbchannel.Text, 0, 255));
                // The type is found by matching the shown text against the same INI entries that
                // filled the list, keys 00000 to 00004 giving 0 to 4; with no match SmallType
                // keeps its old value.
                if (cbSmallType.Text == CsConst.mstrINIDefault.IniReadValue("CurtainSamllType", "00000", ""))
                {
                    CommonCurtainTmp.myTargetChannelPropetie.SmallType = 0;
                }
                else if (cbSmallType.Text == CsConst.mstrINIDefault.IniReadValue("CurtainSamllType", "00001", ""))
                {
                    CommonCurtainTmp.myTargetChannelPropetie.SmallType = 1;
                }
                else if (cbSmallType.Text == CsConst.mstrINIDefault.IniReadValue("CurtainSamllType", "00002", ""))
                {
                    CommonCurtainTmp.myTargetChannelPropetie.SmallType = 2;
                }
                else if (cbSmallType.Text == CsConst.mstrINIDefault.IniReadValue("CurtainSamllType", "00003", ""))
                {
                    CommonCurtainTmp.myTargetChannelPropetie.SmallType = 3;
                }
                else if (cbSmallType.Text == CsConst.mstrINIDefault.IniReadValue("CurtainSamllType", "00004", ""))
                {
                    CommonCurtainTmp.myTargetChannelPropetie.SmallType = 4;
                }
            }
        }

        private void tbremark_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            // The returned string replaces the text, and the caret moves to the end so typing
            // continues after the last character.
            tbremark.Text = CommonFunction.GetRightString(tbremark.Text, 1, null, 13);
            tbremark.SelectionStart = tbremark.Text.Length;
            /*公共的设置为false,该设置关闭后,在其他的地方修改值时候,不需要是设置为true,再缺省赋值*/
            CommonCurtainTmp.isSaveRemark = true;
            GetLightControlValue();
            if (UserControlChannged != null) UserControlChannged(this, CommonCurtainTmp);
        }

        private void UserCurtainControl_Load(object sender, EventArgs e)
        {
            // Control texts are localized before the list is filled.
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            // The first three types are always offered; 00003 and 00004 are added only for device
            // types in their lists.
            cbSmallType.Items.Clear();
            cbSmallType.Items.Add(CsConst.mstrINIDefault.IniReadValue("CurtainSamllType", "00000", ""));
            cbSmallType.Items.Add(CsConst.mstrINIDefault.IniReadValue("CurtainSamllType", "00001", ""));
            cbSmallType.Items.Add(CsConst.mstrINIDefault.IniReadValue("CurtainSamllType", "00002", ""));
            if (FourCunTouchPanleDeviceType.intPanelCurtainWithShutter.Contains(DeviceType))
            {
                cbSmallType.Items.Add(CsConst.mstrINIDefault.IniReadValue("CurtainSamllType", "00003", ""));
            }
            if (FourCunTouchPanleDeviceType.TorrivioMutiFunctionDeviceAddMoreFunction.Contains(DeviceType))
            {
                cbSmallType.Items.Add(CsConst.mstrINIDefault.IniReadValue("CurtainSamllType", "00004", ""));
            }
            tbsub.KeyPress += HDLPF.txt_KeyPress;//无以后的文字（数值文字类型的不允许输入中文）
            tbsub.KeyUp += HDLPF.txt_KeyUp;
            tbdev.KeyPress += HDLPF.txt_KeyPress;//无以后的文字（数值文字类型的不允许输入中文）
            tbdev.KeyUp += HDLPF.txt_KeyUp;
            tbchannel.KeyPress += HDLPF.txt_KeyPress;//无以后的文字（数值文字类型的不允许输入中文）
            tbchannel.KeyUp += HDLPF.txt_KeyUp;
            // Runs after the list is filled, because it selects the type by its item text.
            showCommonCurtain();
        }
        private void showCommonCurtain()
        {
            // Raised so the change handlers ignore the assignments below.
            isSetValue = true;
            if (CommonCurtainTmp.ShowTargetChannelPropetie)
            {
                P3.Visible = true;
                tbsub.Text = CommonCurtainTmp.myTargetChannelPropetie.SubnetID.ToString();
                tbdev.Text = CommonCurtainTmp.myTargetChannelPropetie.DeviceID.ToString();
                tbchannel.Text = CommonCurtainTmp.myTargetChannelPropetie.Channel.ToString();
                // Builds the key from SmallType, e.g. 3 gives "00003"; IndexOf returns -1 when
                // that entry was not added for this DeviceType.
                cbSmallType.SelectedIndex = cbSmallType.Items.IndexOf(CsConst.mstrINIDefault.IniReadValue("CurtainSamllType", "000" + CommonCurtainTmp.myTargetChannelPropetie.SmallType.ToString("D2"), ""));
                if (cbSmallType.SelectedIndex < 0)
                {
                    // Falls back to the first type and flags the change so it gets saved.
                    cbSmallType.SelectedIndex = 0;
                    CommonCurtainTmp.myTargetChannelPropetie.SmallType = 0;
                    CommonCurtainTmp.isSaveChannelPropetie = true;
                }
            }
            if (CommonCurtainTmp.ShowRemark)
            {
                P2.Visible = true;
                // The remark is shown only for listed device types, and is skipped when every byte
                // is 255.
                if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
                    if (!CommonFunction.isArrayAll255(CommonCurtainTmp.aryRemark))
                        tbremark.Text = System.Text.Encoding.UTF8.GetString(CommonCurtainTmp.aryRemark);
            }
            isSetValue = false;
        }

        /// <summary>
        /// Shared by the subnet, device and channel boxes.
        /// </summary>
        private void tbsub_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            /*公共的设置为false,该设置关闭后,在其他的地方修改值时候,不需要是设置为true,再缺省赋值*/
            CommonCurtainTmp.isSaveChannelPropetie = true;
            // An empty box still sets the save flag, but nothing is converted or reported until it
            // has text.
            if ((sender as TextBox).TextLength > 0)
            {
                GetLightControlValue();
                if (UserControlChannged != null) UserControlChannged(this, CommonCurtainTmp);
            }
        }

        /// <summary>
        /// Shared by both panels: the height becomes the sum of the visible panels, e.g. 30 + 60 =
        /// 90 with both shown, or 0 with neither.
        /// </summary>
        private void P2_VisibleChanged(object sender, EventArgs e)
        {
            this.Height = 0;
            if (P2.Visible) this.Height += P2.Height;
            if (P3.Visible) this.Height = this.Height + P3.Height;
        }

        /// <summary>
        /// Only user selections get here, since programmatic ones happen while isSetValue is
        /// raised.
        /// </summary>
        private void cbSmallType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            /*公共的设置为false,该设置关闭后,在其他的地方修改值时候,不需要是设置为true,再缺省赋值*/
            CommonCurtainTmp.isSaveChannelPropetie = true;
            GetLightControlValue();
            if (UserControlChannged != null) UserControlChannged(this, CommonCurtainTmp);
        }
    }
}
