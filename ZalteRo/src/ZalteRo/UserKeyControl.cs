/*
 * A Windows Forms control that edits one key, dry-contact input or logic-block slot of a device:
 * its mode, its remark and its list of control targets. Load fills the mode combo from the model
 * object in Myobj while isLoad mutes the change handlers. cbMode_SelectedIndexChanged writes a
 * changed mode to the device through SetKeyMode, shows the option radios and target range that
 * mode needs, and fills the grid from the targets cached in the model; when none match, it starts
 * a device read instead. Reads and saves both build a 30-byte header in CsConst.MyUPload2DownLists
 * and open the modal FrmDownloadShow, and during a read a BackgroundWorker drains
 * CsConst.TargetsBuf into the grid. Remark edits are debounced by txtTimer and resent by
 * SendRemakTimer, and expanding one control collapses its siblings while ShowTargetEvent tells the
 * host which grid to show.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;

namespace ZalteRo
{
    /// <summary>
    /// 开关控制界面，
    /// </summary>
    public class UserKeyControl : UserControl
    {
        /// <summary>
        /// 设备类型
        /// </summary>
        public int DeviceType;
        /// <summary>
        /// 品牌对象编号
        /// </summary>
        public byte SubnetID;
        /// <summary>
        /// 品牌对象编号
        /// </summary>
        public byte DeviceID;
        /// <summary>
        /// 设备索引
        /// </summary>
        public int DIndex;
        /// <summary>
        /// 品牌对象IP
        /// </summary>
        public string DevicestrIP;
        /// <summary>
        /// 对象（Logic.LogicBlock or ButtonBasic）
        /// </summary>
        public object Myobj;
        /// <summary>
        /// 目标查看对象：包含Dgv add modify delete
        /// </summary>
        public TargetsView myTagetsView;
        /// <summary>
        /// 展开目标时，是否有其它控件是展开的，如果有就先设置为收起目标
        /// </summary>
        public bool isExtend = false;
        /// <summary>
        /// 显示目标的委托
        /// </summary>
        /// <param name="Dgv"></param>
        /// <param name="isLoadTarget"></param>
        public delegate void ShowTargetDelegate(DataGridView Dgv,bool isLoadTarget);
        /// <summary>
        /// 显示目标的事件
        /// </summary>
        public event ShowTargetDelegate ShowTargetEvent;
        /// <summary>
        /// 设置状态：是否获取备注的请求，由前提示消息是否写入到数据库中
        /// </summary>
        bool isGetRemarkRequest = false;
        /// <summary>
        /// 当前状态的模式
        /// </summary>
        string strCurModeText = "";
        /// <summary>
        /// 重新发送备注信息计数
        /// </summary>
        int SendRemarkCount = 0;
        /// <summary>
        /// 加载中
        /// </summary>
        public bool isLoad = false;
        /// <summary>
        /// 正在读目标
        /// </summary>
        public bool isReadTarget = false;
        /// <summary>
        /// 后台读取目标的对象
        /// </summary>
        static System.ComponentModel.BackgroundWorker SearchDevices = null;//搜索线程
        /// <summary>
        /// KEY 开ID 从1开始
        /// </summary>
        public byte ButtonID = 0;
        /// <summary>
        /// Highest target number allowed for the current mode and option, recomputed by
        /// cbMode_SelectedIndexChanged. It bounds the From/To boxes, sets the "(1-n)" suffix of
        /// lbTarget and limits the ID window used to pick cached targets. As a field it keeps its
        /// value between passes, so a mode whose branch does not assign it keeps the previous
        /// number.
        /// </summary>
        private int MaxCount = 0;
        /// <summary>
        /// Height used when btnTarget_Click expands the control; the collapsed height is P5.Height,
        /// so only the header row with ID, remark, mode and the target button stays visible.
        /// </summary>
        private int UserControlHeight = 420;
        /// <summary>
        /// 默认构造
        /// </summary>
        public UserKeyControl()
        {
            // Only the designer setup runs here. The IDs stay 0 and Myobj and myTagetsView stay
            // null, so the handlers that touch myTagetsView.dgvTarget expect the parameterised
            // constructor to have been used.
            InitializeComponent();
        }
        /// <summary>
        /// 带参构造函数
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="subnetID"></param>
        /// <param name="deviceid"></param>
        /// <param name="devicetype"></param>
        /// <param name="devicestrip"></param>
        /// <param name="buttonid"></param>
        public UserKeyControl(object obj, byte subnetID, byte deviceid, int devicetype, string devicestrip, byte buttonid)
        {
            // InitializeComponent has to run first, because the lines below hand txtFrm, txtTo,
            // lbMaxCount and pnlTarget to TargetsView, and those fields are null until the
            // designer code creates them.
            InitializeComponent();
            SubnetID = subnetID;
            DeviceID = deviceid;
            DeviceType = devicetype;
            DevicestrIP = devicestrip;
            ButtonID = buttonid;
            Myobj = obj;
            // DIndex is found in CsConst.myOnlines by the subnet and device pair. It later keys
            // the lookups in myDrys, myPanels and myEnviroPanels and fills bytes 6 and 7 of every
            // read and save header. If no online entry matches, FirstOrDefault yields null and
            // reading intDIndex throws, so construction fails.
            DIndex = CsConst.myOnlines.Where(P => P.bytSub == SubnetID && P.bytDev == DeviceID).FirstOrDefault().intDIndex;

            // 目标
            myTagetsView = new TargetsView(DeviceType, txtFrm, txtTo, lbMaxCount);
            myTagetsView.Dock = DockStyle.Fill;
            pnlTarget.Controls.Add(myTagetsView);
        }

        private void P1_VisibleChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 加载
        /// </summary>
        private void UserKeyControl_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            // isLoad stays true until the end of Load. The SelectedIndex assignments below raise
            // SelectedIndexChanged, and without the flag the handler would write the mode to the
            // device and load targets while the combo is still being filled.
            isLoad = true;
            // Key types show ButtonID as stored. The logic-block branch below overwrites this with
            // ButtonID + 1, so for logic slots the stored ID counts from 0.
            lbID.Text = "ID:" + ButtonID.ToString();
            // 只能输入数字
            this.txtFrm.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            this.txtFrm.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            this.txtTo.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            this.txtTo.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);

            // The caption comes from the default INI under key 99274. ResetStatus and the collapse
            // path of btnTarget_Click use the same key, and the expand path uses 99273.
            btnTarget.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99274");
            // logic 按键模式
            if (Myobj is Logic.LogicBlock)
            {
                // For a logic block the combo does not list key modes. It lists the slots of the
                // block, and the selected index later chooses which ArmCmds list is shown and
                // saved.
                lbMode.Text = CsConst.mstrINIDefault.IniReadValue("public", "99523");//逻辑组 按键数默认20
                cbMode.Items.Clear();
                // The block has 20 slots by default and 32 when the device type is in the special
                // list tested on the next line. The count also fixes the length expected of the
                // Remarks array.
                int Buttoncount = 20;
                if (HotelMixModuleDeviceType.HDLRCUDeviceTypeSpecial3527.Contains(DeviceType))
                    Buttoncount = 32;
                // The Remarks array is replaced by an empty array of the right size when it is
                // null or its length differs, for example a 20-entry array on a 32-slot device. In
                // that case the remarks it held are dropped.
                if ((Myobj as Logic.LogicBlock).Remarks == null || (!((Myobj as Logic.LogicBlock).Remarks.Length == Buttoncount)))
                    (Myobj as Logic.LogicBlock).Remarks = new string[Buttoncount];

                for (int i = 0; i < Buttoncount; i++)
                {
                    // Null entries become "" so that every item reads "n(remark)". Slot 3 with no
                    // remark, for example, shows as "3()".
                    if ((Myobj as Logic.LogicBlock).Remarks[i] == null)
                        (Myobj as Logic.LogicBlock).Remarks[i] = "";
                    cbMode.Items.Add((i + 1).ToString() + "(" + (Myobj as Logic.LogicBlock).Remarks[i] + ")");
                }
                // Selecting index 0 raises SelectedIndexChanged, which returns at once because
                // isLoad is still true. No targets are loaded at this point.
                cbMode.SelectedIndex = 0;
                lbID.Text = "ID:" + (ButtonID + 1).ToString();
            }
            // 加载key模式
            else if (Myobj is ButtonBasic)
            {

                // Dry contacts are tested first because a DryContactKey also passes the
                // ButtonBasic test above, and dry contacts use their own mode list and converter.
                if (Myobj is DryContactKey)//干节点
                {
                    // The helper fills cbMode for this device type. The items are copied into a
                    // string array so that the converter can turn the stored numeric Mode into one
                    // of those texts. If the text is not among the items, IndexOf returns -1 and
                    // the combo shows no selection.
                    RENVETOSysPF.LoadDrynModeWithDifferentDeviceType(cbMode, DeviceType);
                    string[] cbModeItems = new string[cbMode.Items.Count];
                    cbMode.Items.CopyTo(cbModeItems, 0);
                    string mode = DryMode.ConvertorKeyModeToPublicModeGroup((Myobj as DryContactKey).Mode, true, cbModeItems);
                    cbMode.SelectedIndex = cbMode.Items.IndexOf(mode);
                    txtRemark.Text = (Myobj as DryContactKey).Remark;
                }
                else
                {
                    RENVETOSysPF.LoadButtonModeWithDifferentDeviceType(cbMode, DeviceType);
                    // The stored numeric Mode is turned into the text used by the mode list, so it
                    // can be located among the combo items.
                    string mode = ButtonMode.ConvertorKeyModeToPublicModeGroup((Myobj as ButtonBasic).Mode);
                    // 若在特殊情况下
                    if (!cbMode.Items.Contains(mode))
                    {
                        // When the device's list lacks the stored mode's text, the first item is
                        // shown instead. The handler is muted, so the model's Mode keeps its old
                        // number until the user picks a mode.
                        mode = cbMode.Items[0].ToString();
                    }
                    cbMode.SelectedIndex = cbMode.Items.IndexOf(mode);
                    txtRemark.Text = (Myobj as ButtonBasic).Remark;
                }
            }
            // This text is remembered so that a failed SetKeyMode in the change handler can put
            // the combo back to it.
            strCurModeText = cbMode.Text;
            isLoad = false;
            // This is called directly so that P1 gets the height matching P4's current visibility,
            // 30 or 60 pixels.
            P4_VisibleChanged(null, null);
            // The control starts collapsed to the header row; btnTarget_Click is what expands it.
            this.Height = P5.Height;
        }
        /// <summary>
        /// 模式更改时，显示不同的目标模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // This returns while Load or an earlier pass is running. The handler raises isLoad
                // itself, so the radio Checked changes and the revert of SelectedIndex below
                // cannot re-enter it. A return inside this try leaves the whole method and skips
                // the grid fill that follows the try.
                if (isLoad)
                    return;
                // SelectedIndex is -1 when Load found no matching item; with nothing selected
                // there is no mode to apply.
                if (cbMode.SelectedIndex < 0)
                    return;
                isLoad = true;
                // 清空目标
                myTagetsView.dgvTarget.Rows.Clear();
                // 仅保存HDLButton mode改变
                if (Myobj is ButtonBasic || Myobj is DryContactKey)
                {
                    // The previous text is kept so that the combo, strCurModeText and the model's
                    // Mode can all be restored together if the device refuses the change.
                    string strPrevModeText = strCurModeText;
                    strCurModeText = cbMode.Text;
                    // 针对不同mode的单独特殊处理 如针对干节点
                    bool isSet = false;
                    // The combo text is converted back to a numeric Mode and compared with the
                    // model. Only a real difference sets isSet, so re-running this handler for a
                    // radio switch does not resend the mode.
                    if (Myobj is DryContactKey)
                    {
                        if ((Myobj as DryContactKey).Mode != DryMode.ConvertorKeyModesToPublicModeGroup(cbMode.Text))
                        {
                            isSet = true;
                            (Myobj as DryContactKey).Mode = DryMode.ConvertorKeyModesToPublicModeGroup(cbMode.Text);
                        }
                    }
                    else if (Myobj is ButtonBasic)
                    {
                        if ((Myobj as ButtonBasic).Mode != ButtonMode.ConvertorKeyModesToPublicModeGroup(cbMode.Text))
                        {
                            isSet = true;
                            (Myobj as ButtonBasic).Mode = ButtonMode.ConvertorKeyModesToPublicModeGroup(cbMode.Text);//确保按键模式正确
                        }
                    }
                    // 若开关模式改变，这就设置
                    if (isSet)
                    {
                        // On failure the previous selection is restored. Setting SelectedIndex
                        // raises this handler again, but isLoad is still true, so that call
                        // returns at once. The model's Mode is then recomputed from the restored
                        // text, and the method returns with the grid still cleared.
                        if (!SetKeyMode())//设置开关模式
                        {
                            strCurModeText = strPrevModeText;
                            cbMode.SelectedIndex = cbMode.Items.IndexOf(strCurModeText);
                            if (Myobj is ButtonBasic)
                                (Myobj as ButtonBasic).Mode = ButtonMode.ConvertorKeyModesToPublicModeGroup(cbMode.Text);//确保按键模式正确
                            else if (Myobj is DryContactKey)
                                (Myobj as DryContactKey).Mode = DryMode.ConvertorKeyModesToPublicModeGroup(cbMode.Text);
                            isLoad = false;
                            return;
                        }
                    }
                }
                // 清0切换
                P4.Visible = false;
                // Every option radio and the clock button are hidden, and both range boxes are
                // enabled. The mode branches below show only what the new mode needs. Checked
                // states are not reset, so a hidden radio can still be checked, and the later
                // tests therefore pair Checked with Visible.
                rbDryON.Visible = false;
                rbDryOFF.Visible = false;
                rb1.Visible = false;
                rb2.Visible = false;
                btnClock.Visible = false;
                txtFrm.Enabled = true;
                txtTo.Enabled = true;
                rbLong.Visible = false;
                rbShort.Visible = false;
                rbLongPress.Visible = false;
                rbOn.Visible = false;
                rbOff.Visible = false;
                rbLow.Visible = false;
                rbHigh.Visible = false;
                rbCombinationOFF.Visible = false;
                rbCombinationON.Visible = false;
                btnClock.Visible = false;
                rbL1.Visible = false;
                rbL2.Visible = false;
                rbR1.Visible = false;
                rbR2.Visible = false;


                strCurModeText = cbMode.Text;
                // 如果是开关按键,显示上下左右目标
                if (Myobj is ButtonBasic)
                {
                    // DryContactKey is tested inside the ButtonBasic branch, so dry contacts are
                    // handled by this first block and never reach the generic button code.
                    if (Myobj is DryContactKey)
                    {
                        // Dry modes 0 and 9 offer ON/OFF, mode 10 offers Low/High and mode 11
                        // offers Short/Long press. Each branch checks the first radio of its pair
                        // only when neither radio is checked, so a choice made earlier survives a
                        // reload. Each branch also shows the P4 option row.
                        if ((Myobj as DryContactKey).Mode == 0)
                        {
                            if (!rbDryON.Checked && !rbDryOFF.Checked)
                                rbDryON.Checked = true;
                            rbDryON.Visible = true;
                            rbDryOFF.Visible = true;
                            P4.Visible = true;
                        }
                        else if ((Myobj as DryContactKey).Mode == 9)
                        {
                            if (!rbDryON.Checked && !rbDryOFF.Checked)
                                rbDryON.Checked = true;
                            rbDryON.Visible = true;
                            rbDryOFF.Visible = true;
                            P4.Visible = true;
                        }
                        else if ((Myobj as DryContactKey).Mode == 10)
                        {
                            if (!rbLow.Checked && !rbHigh.Checked)
                                rbLow.Checked = true;
                            rbLow.Visible = true;
                            rbHigh.Visible = true;
                            P4.Visible = true;
                        }
                        else if ((Myobj as DryContactKey).Mode == 11)
                        {
                            if (!rbShort.Checked && !rbLongPress.Checked)
                                rbShort.Checked = true;
                            rbShort.Visible = true;
                            rbLongPress.Visible = true;
                            P4.Visible = true;
                        }
                        else if ((Myobj as DryContactKey).Mode == 4 || (Myobj as DryContactKey).Mode == 5 || (Myobj as DryContactKey).Mode == 6 || (Myobj as DryContactKey).Mode == 7)
                        {
                            // Dry modes 4 to 7 keep the range editable. Any other dry mode without
                            // an option row locks the range to 1..1.
                            txtFrm.Enabled = true;
                            txtTo.Enabled = true;
                        }
                        else//输入框置灰
                        {
                            txtFrm.Enabled = false;
                            txtFrm.Text = "1";
                            txtTo.Enabled = false;
                            txtTo.Text = "1";
                        }
                        // The dry-contact limit is 99 by default and 49 on
                        // RENVETOJustRcuDeviceTypeList. The list checks below override it, taking
                        // the first matching list; a wireless small device gets 20 in mode 0 and
                        // 40 otherwise.
                        MaxCount = 99;
                        if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(DeviceType))
                        {
                            MaxCount = 49;
                        }
                        if (DryContactDeviceType.MS04WirelessSmallDevicesDeviceTypeList.Contains(DeviceType))
                        {
                            if ((Myobj as DryContactKey).Mode == 0)
                            {
                                MaxCount = 20;
                            }
                            else
                            {
                                MaxCount = 40;
                            }
                        }
                        else if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType))
                        {
                            MaxCount = 48;
                        }
                        else if (DryContactDeviceType.MS04DryContactMS38DryType.Contains(DeviceType))
                        {
                            MaxCount = 49;
                        }
                        else if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType))
                        {
                            MaxCount = 20;
                        }
                        else if (DryContactDeviceType.MS04DryContactWithMax49TargetsCountDeviceType.Contains(DeviceType))
                        {
                            MaxCount = 49;
                        }
                    }
                    else
                    {
                        ButtonBasic obj = Myobj as ButtonBasic;
                        // Key modes 0, 1, 2, 3, 6, 8, 15 and 20 take exactly one target. The range
                        // is locked to 1..1 and MaxCount is 1; the tail chain below does not
                        // change it for these modes.
                        if (obj.Mode == 0 || obj.Mode == 1 || obj.Mode == 2 || obj.Mode == 3 || obj.Mode == 6 || obj.Mode == 15 || obj.Mode == 8 || obj.Mode == 20)
                        {
                            txtFrm.Enabled = false;
                            txtFrm.Text = "1";
                            txtTo.Enabled = false;
                            txtTo.Text = "1";
                            MaxCount = 1;
                        }
                        else if (obj.Mode == 9)
                        {
                            // Mode 9 shows the ON/OFF pair, with ON as the default. The tail chain
                            // below sets MaxCount to 49, so each side covers targets 1..49.
                            if (!rbOn.Checked && !rbOff.Checked)
                                rbOn.Checked = true;
                            rbOff.Visible = true;
                            rbOn.Visible = true;
                            P4.Visible = true;
                        }
                        else if (obj.Mode == 10)
                        {
                            // In mode 10, rb1 locks the range to one target and rb2 unlocks it
                            // with a cap of 49. The range decision reads rb1.Checked after the
                            // default has been applied, so a first pass with neither radio checked
                            // ends up locked.
                            if (!rb1.Checked && !rb2.Checked)
                                rb1.Checked = true;
                            rb1.Visible = true;
                            rb2.Visible = true;
                            P4.Visible = true;
                            if (rb1.Checked)
                            {
                                txtFrm.Enabled = false;
                                txtFrm.Text = "1";
                                txtTo.Enabled = false;
                                txtTo.Text = "1";
                                MaxCount = 1;
                            }
                            else if (rb2.Checked)
                            {
                                txtFrm.Enabled = true;
                                txtTo.Enabled = true;
                            }
                        }
                        else if (obj.Mode == 11)
                        {
                            // Mode 11 shows the same rb1/rb2 pair but keeps the range editable.
                            // Its cap of 49 comes from the tail chain below.
                            if (!rb1.Checked && !rb2.Checked)
                                rb1.Checked = true;
                            rb1.Visible = true;
                            rb2.Visible = true;
                            P4.Visible = true;
                        }
                        else if (obj.Mode == 13)
                        {
                            // Mode 13 shows only the clock button and no option row. MaxCount is
                            // not assigned for this mode in this pass.
                            btnClock.Visible = true;
                        }
                        else if (obj.Mode == 14)
                        {
                            // Mode 14 reuses the dry-contact ON/OFF radios for a normal key and
                            // caps the range at 49, lowering txtTo if it is higher.
                            // Convert.ToInt32 throws on empty text, which the catch below only
                            // logs.
                            MaxCount = 49;
                            if (Convert.ToInt32(txtTo.Text) > 49)
                                txtTo.Text = "49";
                            if (!rbDryON.Checked && !rbDryOFF.Checked)
                                rbDryON.Checked = true;
                            rbDryON.Visible = true;
                            rbDryOFF.Visible = true;
                            P4.Visible = true;
                        }
                        else if (obj.Mode == 16)
                        {
                            // Mode 16 pairs Short press with rbLong, and mode 17 pairs Short press
                            // with rbLongPress. Both put the second option at offset 49 with a cap
                            // of 49.
                            if (!rbShort.Checked && !rbLong.Checked)
                                rbShort.Checked = true;
                            rbShort.Visible = true;
                            rbLong.Visible = true;
                            P4.Visible = true;
                        }
                        else if (obj.Mode == 17)
                        {
                            if (!rbShort.Checked && !rbLongPress.Checked)
                                rbShort.Checked = true;
                            rbShort.Visible = true;
                            rbLongPress.Visible = true;
                            P4.Visible = true;
                        }
                        else if (obj.Mode == 18 || obj.Mode == 19)
                        {
                            // Modes 18 and 19 show four radios and check rbR1 when none is set.
                            // Each radio covers 24 targets, at offsets 0, 24, 48 and 72 as set up
                            // in the Bias chain below.
                            if (!rbL1.Checked && !rbL2.Checked && !rbR1.Checked && !rbR2.Checked)
                                rbR1.Checked = true;
                            rbL1.Visible = true;
                            rbL2.Visible = true;
                            rbR1.Visible = true;
                            rbR2.Visible = true;
                            P4.Visible = true;
                        }
                        else if (obj.Mode == 21)
                        {
                            // Mode 21 shows the combination ON/OFF pair. Only rbCombinationOFF has
                            // a handler and a 49 offset.
                            if (!rbCombinationON.Checked && !rbCombinationOFF.Checked)
                                rbCombinationON.Checked = true;
                            rbCombinationON.Visible = true;
                            rbCombinationOFF.Visible = true;
                            P4.Visible = true;
                        }
                        else
                        {
                            // Any other key mode keeps the range editable. MaxCount is then
                            // decided only by the tail chain below.
                            txtFrm.Enabled = true;
                            txtTo.Enabled = true;
                        }
                        // This second chain sets the cap per mode: 99 for modes 4, 5 and 7; 49 for
                        // 9, 11, 16, 17 and 21 and for 10 with rb2; 24 for 18 and 19. Modes not
                        // named here keep the 1 set above or the value from the previous pass.
                        if (obj.Mode == 4 || obj.Mode == 5 || obj.Mode == 7)
                            MaxCount = 99;
                        else if (obj.Mode == 10)
                        {
                            if (rb2.Checked)
                                MaxCount = 49;
                        }
                        else if (obj.Mode == 9 || obj.Mode == 11 || obj.Mode == 16 || obj.Mode == 17)
                            MaxCount = 49;
                        else if (obj.Mode == 18 || obj.Mode == 19)
                            MaxCount = 24;
                        else if (obj.Mode == 21)
                            MaxCount = 49;
                    }
                }
                // 如果是逻辑组按键
                else if (Myobj is Logic.LogicBlock)
                {
                    // A logic slot is always capped at 20 targets.
                    MaxCount = 20;
                }
                // The hidden label is refreshed here; it was also handed to TargetsView in the
                // constructor.
                lbMaxCount.Text = MaxCount.ToString();

                // When both boxes are locked, the suffix of lbTarget shows "-1)" and MaxCount is
                // forced to 1. The cached-target window below then spans only Bias..Bias+1.
                if (!txtFrm.Enabled && !txtTo.Enabled)
                {
                    if (lbTarget.Text.Contains("-"))
                    {
                        // Example: "Input target number(1-99):" is split at its first '-' into
                        // "Input target number(1", which becomes "Input target number(1-1)". The
                        // trailing colon is lost, and only the text before the first '-' is kept.
                        lbTarget.Text = lbTarget.Text.Split('-')[0].ToString() + "-1)";
                    }
                    else
                    {
                        lbTarget.Text += "(1-1)";
                    }
                    MaxCount = 1;
                }
                else
                {
                    if (lbTarget.Text.Contains("-"))
                    {
                        // In the editable case the suffix becomes "-" plus the cap, so the
                        // designer text turns into "Input target number(1-49)" when MaxCount is
                        // 49. Text without a '-' gets "(1-49)" appended.
                        lbTarget.Text = lbTarget.Text.Split('-')[0].ToString() + "-" + MaxCount.ToString() + ")";
                    }
                    else
                    {
                        lbTarget.Text += "(1-" + MaxCount.ToString() + ")";
                    }
                    // If either bound exceeds the new cap, the range is reset to 1..MaxCount; for
                    // example "1".."99" with a cap of 24 becomes "1".."24". Convert.ToByte throws
                    // on empty or non-numeric text. The catch below only logs that, and the grid
                    // fill after it still runs.
                    if (Convert.ToByte(txtFrm.Text) > MaxCount || Convert.ToByte(txtTo.Text) > MaxCount)
                    {
                        txtFrm.Text = "1";
                        txtTo.Text = MaxCount.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            // Key
            if (Myobj is ButtonBasic)
            {
                // Bias is the offset of the selected option's targets inside the key's single
                // KeyTargets list. It is 49 for the second option of a pair, 24, 48 or 72 for
                // rbL1, rbR2 or rbL2, and 0 for a first option. Visible is tested with Checked
                // because hidden radios keep their Checked state.
                byte Bias = 0;
                IList<ControlTargets> mytagetList = (Myobj as ButtonBasic).KeyTargets;
                if (rb2.Visible && rb2.Checked)
                    Bias = 49;
                else if (rbOn.Visible && rbOn.Checked)
                    Bias = 49;
                else if (rbL1.Visible && rbL1.Checked)
                    Bias = 24;
                else if (rbR2.Visible && rbR2.Checked)
                    Bias = 48;
                else if (rbL2.Visible && rbL2.Checked)
                    Bias = 72;
                else if (rbLong.Checked && rbLong.Visible)//干节点
                    Bias = 49;
                else if (rbDryOFF.Visible && rbDryOFF.Checked)//干节点
                {
                    // Dry contacts whose type is in the E000 list put their second option at 100,
                    // or at 50 for IOU types, instead of at 49.
                    Bias = 49;
                    if (Myobj is DryContactKey)
                    {
                        mytagetList = (Myobj as DryContactKey).KeyTargets;
                        if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                        {
                            byte Add = 100;
                            if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType))
                            {
                                Add = 50;
                            }
                            Bias = Add;
                        }
                    }
                }
                else if (rbLongPress.Visible && rbLongPress.Checked)//干节点
                {
                    Bias = 49;
                    if (Myobj is DryContactKey)
                    {
                        mytagetList = (Myobj as DryContactKey).KeyTargets;
                        if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                        {
                            byte Add = 100;
                            if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType))
                            {
                                Add = 50;
                            }
                            Bias = Add;
                        }
                    }
                }
                // low
                else if (rbLow.Visible && rbLow.Checked)//干节点
                {
                    // rbLow is the first radio of the Low/High pair. Only E000 dry contacts give
                    // it the 100 or 50 offset; in every other case Bias stays 0.
                    if (Myobj is DryContactKey)
                    {
                        mytagetList = (Myobj as DryContactKey).KeyTargets;
                        if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                        {
                            byte Add = 100;
                            if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType))
                            {
                                Add = 50;
                            }
                            Bias = Add;
                        }
                    }
                }
                else if (rbCombinationOFF.Visible && rbCombinationOFF.Checked)
                {
                    Bias = 49;
                    if (Myobj is DryContactKey)
                    {
                        mytagetList = (Myobj as DryContactKey).KeyTargets;
                    }
                }
                // 当前方向显示目标
                if (mytagetList != null && mytagetList.Count > 0)
                {
                    // The window Bias..Bias+MaxCount is inclusive at both ends. For example, rbL1
                    // in mode 18 (Bias 24, MaxCount 24) picks IDs 24 to 48.
                    var mytmptargets = mytagetList.Where(P => P.ID >= Bias && P.ID <= Bias + MaxCount).ToList();
                    if (mytmptargets != null && mytmptargets.Count > 0)
                    {
                        for (int i = 0; i < mytmptargets.Count; i++)
                        {
                            ControlTargets tmpTarget = mytmptargets[i];
                            string strFun = "";
                            // The function text is looked up from the target's Type. Dry contacts
                            // outside the IO, E000 and MS04WithNewTargetTypeButOldCMD lists first
                            // map Type through GetIDAccordinglyRightControlType, which replaces
                            // the text looked up here.
                            strFun = RENVETOSysPF.InquireKeyFunTypeStringFromDB(tmpTarget.Type);
                            if (Myobj is DryContactKey)
                            {
                                if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType))//MS04IO模块系列
                                {
                                }
                                else if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))//干节点  DL系列
                                {
                                }
                                else if (MS04DeviceTypeList.MS04WithNewTargetTypeButOldCMD.Contains(DeviceType))//18 19 23 24 25 26
                                {
                                }
                                else
                                {
                                    strFun = RENVETOSysPF.InquireKeyFunTypeStringFromDB(RENVETOSysPF.GetIDAccordinglyRightControlType(tmpTarget.Type));
                                }
                            }
                            string param1 = "0";
                            string param2 = "0";
                            string param3 = "0";
                            string param4 = "0";
                            param1 = tmpTarget.Param1.ToString();
                            param2 = tmpTarget.Param2.ToString();
                            param3 = tmpTarget.Param3.ToString();
                            param4 = tmpTarget.Param4.ToString();
                            // SetParams receives the function text and all four parameters by ref,
                            // so it may rewrite any of them for this device type before they are
                            // shown.
                            RENVETOSysPF.SetParams(ref strFun, ref param1, ref param2, ref param3, ref param4, DeviceType);
                            // The shown number is the raw ID, or the ID minus Bias when an offset
                            // option is selected. With rbL1, for example, ID 30 is shown as 6.
                            var FromF = tmpTarget.ID.ToString();
                            if (rb2.Visible && rb2.Checked)
                            {
                                FromF = (tmpTarget.ID - Bias).ToString();
                            }
                            else if (rbOn.Visible && rbOn.Checked)
                            {
                                FromF = (tmpTarget.ID - Bias).ToString();
                            }
                            else if (rbL1.Visible && rbL1.Checked)
                            {
                                FromF = (tmpTarget.ID - Bias).ToString();
                            }
                            else if (rbR2.Visible && rbR2.Checked)
                            {
                                FromF = (tmpTarget.ID - Bias).ToString();
                            }
                            else if (rbL2.Visible && rbL2.Checked)
                            {
                                FromF = (tmpTarget.ID - Bias).ToString();
                            }
                            else if (rbLong.Checked && rbLong.Visible)//干节点
                            {
                                FromF = (tmpTarget.ID - Bias).ToString();
                            }
                            else if (rbLongPress.Visible && rbLongPress.Checked)//干节点
                            {
                                FromF = (tmpTarget.ID - Bias).ToString();
                            }
                            else if (rbCombinationOFF.Visible && rbCombinationOFF.Checked)
                            {
                                FromF = (tmpTarget.ID - Bias).ToString();
                            }
                            else if (rbDryOFF.Visible && rbDryOFF.Checked)//LOW
                            {
                                FromF = (tmpTarget.ID - Bias).ToString();
                            }
                            // For DryContactKey the last assignment wins. IO modules and the generic
                            // dry-contact types store 0-based IDs and show ID + 1, replacing the
                            // bias subtraction above. Only the E000 family keeps the value
                            // computed above.
                            if (Myobj is DryContactKey)
                            {
                                if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType))//MS04IO模块系列
                                {
                                    FromF = (tmpTarget.ID + 1).ToString();
                                }
                                else if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))//干节点  DL系列
                                {
                                }
                                else
                                {
                                    FromF = (tmpTarget.ID + 1).ToString();
                                }
                            }
                            // A row holds eight columns in grid order: number, subnet, device,
                            // function and parameters 1 to 4. btnSave_Click reads column 0 back as
                            // the target number.
                            object[] objarr = { FromF, tmpTarget.SubnetID.ToString(), tmpTarget.DeviceID.ToString(),
                                                 strFun, param1, param2, param3, param4 };
                            myTagetsView.dgvTarget.Rows.Add(objarr);
                        }
                    }
                }
            }
            // Logic
            else if (Myobj is Logic.LogicBlock)
            {
                // For a logic block the selected combo index chooses the ArmCmds slot. A null slot
                // is replaced by an empty list in the model itself.
                if (cbMode.SelectedIndex >= 0)
                {
                    if ((Myobj as Logic.LogicBlock).ArmCmds != null && (Myobj as Logic.LogicBlock).ArmCmds.Length > cbMode.SelectedIndex)
                    {
                        if ((Myobj as Logic.LogicBlock).ArmCmds[cbMode.SelectedIndex] == null)
                            (Myobj as Logic.LogicBlock).ArmCmds[cbMode.SelectedIndex] = new List<ControlTargets>();
                        if ((Myobj as Logic.LogicBlock).ArmCmds[cbMode.SelectedIndex].Count > 0)
                        {
                            var mytmplist = (Myobj as Logic.LogicBlock).ArmCmds[cbMode.SelectedIndex];
                            // OrderBy builds a sorted copy for display, so the model's list keeps
                            // its own order. Logic rows show the raw ID with no bias.
                            mytmplist = mytmplist.OrderBy(P => P.ID).ToList();
                            for (int i = 0; i < mytmplist.Count; i++)
                            {
                                ControlTargets tmpTarget = mytmplist[i];
                                // Logic target types always pass through
                                // GetIDAccordinglyRightControlType before the function text is
                                // looked up.
                                string strFun = RENVETOSysPF.InquireKeyFunTypeStringFromDB(RENVETOSysPF.GetIDAccordinglyRightControlType(tmpTarget.Type));
                                string param1 = "0";
                                string param2 = "0";
                                string param3 = "0";
                                string param4 = "0";
                                param1 = tmpTarget.Param1.ToString();
                                param2 = tmpTarget.Param2.ToString();
                                param3 = tmpTarget.Param3.ToString();
                                param4 = tmpTarget.Param4.ToString();
                                RENVETOSysPF.SetParams(ref strFun, ref param1, ref param2, ref param3, ref param4, DeviceType);
                                var FromF = tmpTarget.ID.ToString();
                                object[] objarr = { FromF, tmpTarget.SubnetID.ToString(), tmpTarget.DeviceID.ToString(),
                                                 strFun, param1, param2, param3, param4 };
                                myTagetsView.dgvTarget.Rows.Add(objarr);
                            }
                        }
                    }
                }
            }
            // isLoad is released only after the grid has been filled.
            isLoad = false;
            // When no cached target matched, btnSure_Click starts a device read and opens the
            // modal download dialog. Switching to a mode or option with no cached targets
            // therefore reads from the device.
            if (myTagetsView.dgvTarget.RowCount <= 0)
                btnSure_Click(btnSure, null);
            // 控件不可见
            myTagetsView.setAllControlVisible(false);//取得不可编辑
        }

        /// <summary>
        /// 设置按钮模式
        /// </summary>
        /// <returns></returns>
        private bool SetKeyMode()
        {
            try
            {
                // Returns false only when the dry-contact send is refused or a panel save reports
                // failure. Anything thrown is logged and the method still returns true, as it also
                // does for objects that are not ButtonBasic, which send nothing.
                if (Myobj is ButtonBasic)//常规按键
                {
                    if (Myobj is DryContactKey)
                    {

                        // The dry-contact device is found by DIndex in myDrys first. If it is not
                        // there, the public device at that index is used when it is an MHRCU.
                        DryContact dry = null;
                        MHRCU rcu = null;
                        if (CsConst.myDrys.Where(P => P.DIndex == DIndex).Count() > 0)
                            dry = CsConst.myDrys.Where(P => P.DIndex == DIndex).FirstOrDefault();
                        else if (RENVETOSysPF.GetPublicDevice(DIndex) is MHRCU)
                            rcu = RENVETOSysPF.GetPublicDevice(DIndex) as MHRCU;
                        byte[] arr = null;
                        if (dry != null)
                        {
                            // The packet holds the Mode of each of the device's MSKeys in list
                            // order, so one write carries the modes of all its keys. The value
                            // sent for this key is whatever that list holds.
                            arr = new byte[dry.MSKeys.Count];
                            for (int i = 0; i < dry.MSKeys.Count; i++)
                            {
                                arr[i] = dry.MSKeys[i].Mode;
                            }
                        }
                        else if (rcu != null)
                        {
                            arr = new byte[rcu.MSKeys.Count];
                            for (int i = 0; i < rcu.MSKeys.Count; i++)
                            {
                                arr[i] = rcu.MSKeys[i].Mode;
                            }
                        }
                        // The flag is raised before queuing and dropped again if AddBufToSndList
                        // returns false. On success it stays set, and TimeBetwnNext(70) spaces out
                        // the next send. The wireless argument depends on whether the type is in
                        // minAllWirelessDeviceType.
                        CsConst.isCheckF5orF8 = true;
                        if (CsConst.mySends.AddBufToSndList(arr, 0xD207, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                            HDLUDP.TimeBetwnNext(70);
                        else
                        {
                            CsConst.isCheckF5orF8 = false;
                            return false;
                        }
                    }
                    else
                    {
                        // Enviro panel types are looked up in myEnviroPanels and other panels in
                        // myPanels. The found panel writes from its own buffers through
                        // SaveButtonModeToDeviceFrmBuf. If no panel matches, nothing is sent and
                        // the method returns true.
                        EnviroPanel EnviroPanel = null;
                        PanelBasic Panel = null;
                        if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
                            EnviroPanel = CsConst.myEnviroPanels.Where(P => P.DIndex == DIndex).FirstOrDefault();
                        else
                            Panel = CsConst.myPanels.Where(P => P.DIndex == DIndex).FirstOrDefault();
                        if (Panel != null)
                        {
                            if (!Panel.SaveButtonModeToDeviceFrmBuf())
                                return false;
                        }
                        else if (EnviroPanel != null)
                        {
                            if (!EnviroPanel.SaveButtonModeToDeviceFrmBuf())
                                return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            return true;
        }
        /// <summary>
        /// txt备注文本更改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtRemark_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Text set during Load is not treated as an edit.
                if (isLoad)
                    return;
                // A new edit cancels any retry run in progress and zeroes its counter, so old text
                // is not resent.
                if (SendRemakTimer.Enabled)
                {
                    SendRemarkCount = 0;
                    SendRemakTimer.Enabled = false;
                }
                // Stopping and restarting txtTimer resets its 2000 ms interval. Only the text left
                // 2 s after the last keystroke gets sent.
                if (txtTimer.Enabled)
                    txtTimer.Enabled = false;
                txtTimer.Enabled = true;
                // The model's remark is updated on every keystroke, before the delayed send.
                UpdataChannelInfo();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        private void txtTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Fires once after typing pauses. It zeroes the retry counter, sends, and then
                // stops itself so that it does not repeat.
                SendRemarkCount = 0;
                SendChannelRemark();
                txtTimer.Enabled = false;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// 发送备注信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendRemakTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Every 2000 ms, while isGetRemarkRequest is false, this resends up to four times.
                // Counting the first send from txtTimer, that makes at most five sends about 2 s
                // apart. The tick after the fourth resend stops the timer, and so does any tick
                // once the flag is true.
                if (!isGetRemarkRequest)
                {
                    if (SendRemarkCount >= 4)
                    {
                        SendRemakTimer.Enabled = false;
                        return;
                    }
                    SendRemarkCount++;
                    SendChannelRemark();
                }
                else
                {
                    SendRemakTimer.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// 发送备注信息
        /// </summary>
        private void SendChannelRemark()
        {
            try
            {
                // 设置开关备注
                isGetRemarkRequest = false;
                // Each send clears the flag and makes sure the retry timer runs, so retries
                // continue until the flag is set or the count reaches four.
                if (!SendRemakTimer.Enabled)
                    SendRemakTimer.Enabled = true;
                // key
                if (Myobj is ButtonBasic)
                {
                    // 干节点
                    if (Myobj is DryContactKey)
                    {
                        // The dry-contact payload has 22 bytes: the key number counted from 0, a
                        // zero byte, and the remark from byte 2 onward, sent with command 0xD220.
                        // With ButtonID 0, Convert.ToByte(-1) throws OverflowException; the catch
                        // logs it and nothing is sent.
                        byte[] arr = new byte[22];
                        arr[0] = Convert.ToByte(ButtonID - 1);  //Key ID
                        arr[1] = 0;
                        byte[] Remark = new byte[20];
                        Remark = HDLUDP.StringToByte(txtRemark.Text);
                        RENVETOSysPF.CopyRemarkBufferToSendBuffer(Remark, arr, 2);
                        CsConst.mySends.AddBufToSndList(arr, 0xD220, SubnetID, DeviceID, false, false, false, false, DevicestrIP);
                    }
                    // 其它正常的按键
                    else
                    {
                        byte[] arr = null;
                        // Other keys send the key number as stored with command 0xE006; only the
                        // payload layout differs between panel kinds.
                        int Command = 0xE006;
                        if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
                        {
                            // Enviro panels get 24 bytes: the ID, the remark in bytes 1 to 20 (cut
                            // to 20 bytes and zero-padded, since new arrays start zeroed), and
                            // then 4, 0, 36. Types in EnviroPanelHas60Buttons end with 8, 0, 60
                            // instead.
                            arr = new byte[24];
                            arr[0] = ButtonID;
                            byte[] BRemark = HDLUDP.StringToByte(txtRemark.Text);
                            if (BRemark.Length > 20)
                                System.Array.Copy(BRemark, 0, arr, 1, 20);
                            else
                                System.Array.Copy(BRemark, 0, arr, 1, BRemark.Length);
                            arr[21] = 4;
                            arr[22] = 0;
                            arr[23] = 36;
                            if (EnviroNewDeviceTypeList.EnviroPanelHas60Buttons.Contains(DeviceType))
                            {
                                arr[21] = 8;
                                arr[22] = 0;
                                arr[23] = 60;
                            }
                        }
                        else
                        {
                            // Other panels get 21 bytes: the ID, then up to 20 remark bytes, with
                            // unused bytes left as zero.
                            arr = new byte[21];
                            arr[0] = ButtonID;
                            byte[] Remark = HDLUDP.StringToByte(txtRemark.Text);
                            if (Remark.Length > 20)
                                System.Array.Copy(Remark, 0, arr, 1, 20);
                            else
                                System.Array.Copy(Remark, 0, arr, 1, Remark.Length);
                        }
                        CsConst.mySends.AddBufToSndList(arr, Command, SubnetID, DeviceID, false, false, false, false, DevicestrIP);
                    }
                }
                // logic
                else if (Myobj is Logic.LogicBlock)
                {
                    // A logic slot sends 22 bytes: a zero, ButtonID, and the remark from byte 2,
                    // using command 0xDA2E.
                    byte[] arr = new byte[22];
                    arr[0] = 0;
                    arr[1] = ButtonID;
                    byte[] Remark = HDLUDP.StringToByte(txtRemark.Text);
                    if (Remark.Length > 20)
                        System.Array.Copy(Remark, 0, arr, 2, 20);
                    else
                        System.Array.Copy(Remark, 0, arr, 2, Remark.Length);
                    CsConst.mySends.AddBufToSndList(arr, 0xDA2E, SubnetID, DeviceID, false, false, false, false, DevicestrIP);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// 设置当前开关的模式
        /// </summary>
        private void UpdataChannelInfo()
        {
            try
            {
                // The text is copied into the model's Remark. For logic blocks this is the single
                // Remark property, not the Remarks array shown in the combo items. A null Myobj is
                // left alone.
                if (Myobj != null)
                {
                    if (Myobj is ButtonBasic)
                    {
                        (Myobj as ButtonBasic).Remark = txtRemark.Text;
                    }
                    else if (Myobj is Logic.LogicBlock)
                    {
                        (Myobj as Logic.LogicBlock).Remark = txtRemark.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// 展开、收起目标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTarget_Click(object sender, EventArgs e)
        {
            // Sibling controls are collapsed first, so at most one control on the parent stays
            // expanded after this click.
            ResetStatus();
            isExtend = true;
            // Tag switches between 0 and 1. The designer stores the string "0" and this method
            // later stores ints, and Convert.ToInt32 accepts both forms.
            int state = Convert.ToInt32((sender as Button).Tag);
            if (state == 0)
            {
                (sender as Button).Tag = 1;
                (sender as Button).Text = CsConst.mstrINIDefault.IniReadValue("Public", "99273");
                // Expanding sets the fixed 420-pixel height; collapsing goes back to the
                // header-row height.
                this.Height = UserControlHeight;//包含index mode备注
            }
            else
            {
                (sender as Button).Tag = 0;
                (sender as Button).Text = CsConst.mstrINIDefault.IniReadValue("Public", "99274");
                this.Height = P5.Height;
            }
            // 控件不可见
            myTagetsView.setAllControlVisible(false);
            // An empty grid is filled through the mode handler. That fills it from the cache, or
            // starts a device read when the cache has nothing for this mode.
            if (myTagetsView.dgvTarget.RowCount <= 0)
            {
                cbMode_SelectedIndexChanged(cbMode, null);
            }

            // The second argument is true only when this click left the control expanded.
            if (ShowTargetEvent != null)
                ShowTargetEvent(myTagetsView.dgvTarget, Convert.ToInt32((sender as Button).Tag) == 1);
        }
        /// <summary>
        /// 重置状态
        /// </summary>
        private void ResetStatus()
        {
            try
            {
                // Walks the controls on the parent and collapses each UserKeyControl whose
                // ButtonID differs, using this control's P5 height. Because the test is by
                // ButtonID, this control and any sibling with the same ID are left as they are.
                // With no parent the loop throws, and the catch logs it.
                for (int i = 0; i < this.Parent.Controls.Count; i++)
                {
                    if (this.Parent.Controls[i] is UserKeyControl)
                    {
                        if ((this.Parent.Controls[i] as UserKeyControl).ButtonID != ButtonID)
                        {
                            (this.Parent.Controls[i] as UserKeyControl).btnTarget.Tag = 0;
                            (this.Parent.Controls[i] as UserKeyControl).btnTarget.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99274");
                            (this.Parent.Controls[i] as UserKeyControl).Height = P5.Height;
                            (this.Parent.Controls[i] as UserKeyControl).isExtend = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// 后台读目标
        /// </summary>
        private void BackGroundReadTargets()
        {
            try
            {
                // The shared CsConst state is reset before the worker starts: a false stop flag
                // keeps its loop alive, and a fresh queue receives the rows read from the device.
                // The grid is cleared for those rows.
                isReadTarget = true;
                CsConst.isStopDealReadTargets = false;
                CsConst.isEndDealTargetsBackground = false;
                CsConst.TargetsBuf = new Queue<byte[]>();
                myTagetsView.dgvTarget.Rows.Clear();
                // 控件不可见
                myTagetsView.setAllControlVisible(false);
                // SearchDevices is static and so shared by every instance; each read replaces it
                // with a new worker. The worker starts before the request is built and the dialog
                // opens, and it keeps draining CsConst.TargetsBuf until
                // CsConst.isStopDealReadTargets becomes true.
                SearchDevices = new System.ComponentModel.BackgroundWorker();
                SearchDevices.DoWork += new System.ComponentModel.DoWorkEventHandler(
                   calculationWorker_DoWork);
                SearchDevices.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(
                   calculationWorker_ProgressChanged);
                SearchDevices.WorkerReportsProgress = true;
                SearchDevices.WorkerSupportsCancellation = true;
                SearchDevices.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(
                   calculationWorker_RunWorkerCompleted);
                SearchDevices.RunWorkerAsync();
                Cursor.Current = Cursors.Default;
                CsConst.MyUPload2DownLists = new List<byte[]>();
                // The 30-byte header holds subnet and device in bytes 0 and 1, the command high
                // and low in bytes 2 and 3, the device type in bytes 4 and 5, DIndex in bytes 6
                // and 7, and the range in bytes 8 and 9. Command 0xE000, for example, becomes 224
                // and 0.
                byte[] MyTmpCmds = new byte[30];
                MyTmpCmds[0] = SubnetID;
                MyTmpCmds[1] = DeviceID;
                // The read command is 0xE000 for keys, 0xDA1C for logic blocks and 0xD21C for dry
                // contacts. IO modules use 0x1CEE, and E000-list dry contacts go back to 0xE000.
                int Command = 0xE000;
                if (Myobj is Logic.LogicBlock)
                {
                    Command = 0xDA1C;
                }
                if (Myobj is DryContactKey)
                {
                    Command = 0xD21C;
                    if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType))//MS04IO模块系列
                    {
                        Command = 0x1CEE;
                    }
                    else if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))//干节点  DL系列
                    {
                        Command = 0xE000;
                    }
                }
                MyTmpCmds[2] = Convert.ToByte(Command / 256);
                MyTmpCmds[3] = Convert.ToByte(Command % 256);
                MyTmpCmds[4] = Convert.ToByte(DeviceType / 256);
                MyTmpCmds[5] = Convert.ToByte(DeviceType % 256);
                MyTmpCmds[6] = Convert.ToByte(DIndex / 256);
                MyTmpCmds[7] = Convert.ToByte(DIndex % 256);
                // The range comes from the boxes and then gets the same offset as Bias for the
                // selected option; rbL2 with 1..24, for example, requests 73..96. With at most two
                // digits and an offset of at most 72, the sum stays below 256.
                MyTmpCmds[8] = Convert.ToByte(txtFrm.Text);
                MyTmpCmds[9] = Convert.ToByte(txtTo.Text);
                if (rb2.Visible && rb2.Checked)
                {
                    MyTmpCmds[8] = Convert.ToByte(MyTmpCmds[8] + 49);
                    MyTmpCmds[9] = Convert.ToByte(MyTmpCmds[9] + 49);
                }
                else if (rbOn.Visible && rbOn.Checked)
                {
                    MyTmpCmds[8] = Convert.ToByte(MyTmpCmds[8] + 49);
                    MyTmpCmds[9] = Convert.ToByte(MyTmpCmds[9] + 49);
                }
                else if (rbL1.Visible && rbL1.Checked)
                {
                    MyTmpCmds[8] = Convert.ToByte(MyTmpCmds[8] + 24);
                    MyTmpCmds[9] = Convert.ToByte(MyTmpCmds[9] + 24);
                }
                else if (rbR2.Visible && rbR2.Checked)
                {
                    MyTmpCmds[8] = Convert.ToByte(MyTmpCmds[8] + 48);
                    MyTmpCmds[9] = Convert.ToByte(MyTmpCmds[9] + 48);
                }
                else if (rbL2.Visible && rbL2.Checked)
                {
                    MyTmpCmds[8] = Convert.ToByte(MyTmpCmds[8] + 72);
                    MyTmpCmds[9] = Convert.ToByte(MyTmpCmds[9] + 72);
                }
                else if (rbLong.Checked && rbLong.Visible)//干节点
                {
                    MyTmpCmds[8] = Convert.ToByte(MyTmpCmds[8] + 49);
                    MyTmpCmds[9] = Convert.ToByte(MyTmpCmds[9] + 49);
                }
                else if (rbLongPress.Visible && rbLongPress.Checked)//干节点
                {
                    MyTmpCmds[8] = Convert.ToByte(MyTmpCmds[8] + 49);
                    MyTmpCmds[9] = Convert.ToByte(MyTmpCmds[9] + 49);
                }
                else if (rbCombinationOFF.Visible && rbCombinationOFF.Checked)
                {
                    MyTmpCmds[8] = Convert.ToByte(MyTmpCmds[8] + 49);
                    MyTmpCmds[9] = Convert.ToByte(MyTmpCmds[9] + 49);
                }
                else if (rbDryOFF.Visible && rbDryOFF.Checked)//干节点
                {
                    MyTmpCmds[8] = Convert.ToByte(MyTmpCmds[8] + 49);
                    MyTmpCmds[9] = Convert.ToByte(MyTmpCmds[9] + 49);
                }
                // Keys use 27, 2 and ButtonID in bytes 10 to 12.
                MyTmpCmds[10] = 27;
                MyTmpCmds[11] = 2;
                MyTmpCmds[12] = ButtonID;
                if (Myobj is Logic.LogicBlock)
                {
                    // A logic slot uses 29, 3 and 0, and byte 13 is ButtonID*20 + slot index + 1,
                    // the same slot number btnSave_Click writes. ButtonID 2 with slot index 4, for
                    // example, gives 45.
                    MyTmpCmds[10] = 29;
                    MyTmpCmds[11] = 3;
                    MyTmpCmds[12] = 0;
                    MyTmpCmds[13] = Convert.ToByte(ButtonID * 20 + cbMode.SelectedIndex + 1);
                    MyTmpCmds[15] = 0;
                }
                else if (Myobj is DryContactKey)
                {
                    // DryContactKey rebuilds the range from the raw text, so the offsets added at
                    // 1079-1122 do not apply to it. IO modules and generic dry contacts send the
                    // range 0-based: an entered "1" goes out as 0, and an entered 0 throws an
                    // OverflowException that the catch logs without opening the dialog.
                    MyTmpCmds[8] = Convert.ToByte(txtFrm.Text);
                    MyTmpCmds[9] = Convert.ToByte(txtTo.Text);
                    // IO modules send the range counted from 0 with 28, 3 and ButtonID. Byte 13 is
                    // 1 for OFF and otherwise 0.
                    if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType))//MS04IO模块系列
                    {
                        MyTmpCmds[8] = Convert.ToByte(MyTmpCmds[8] - 1);
                        MyTmpCmds[9] = Convert.ToByte(MyTmpCmds[9] - 1);
                        MyTmpCmds[10] = 28;
                        MyTmpCmds[11] = 3;
                        MyTmpCmds[12] = ButtonID;
                        MyTmpCmds[13] = 0;
                        if (rbDryOFF.Visible && rbDryOFF.Checked)
                        {
                            MyTmpCmds[13] = 1;
                        }
                        else if (rbDryON.Visible && rbDryON.Checked)
                        {
                            MyTmpCmds[13] = 0;
                        }
                    }
                    else if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))//干节点
                    {
                        // E000 dry contacts keep the entered range and add 100, or 50 for IOU
                        // types, when the second radio of the shown pair is checked. For example,
                        // 1..10 with OFF on an IOU type becomes 51..60. Bytes 10 to 12 are 27, 2
                        // and ButtonID.
                        int Add = 100;
                        if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType))
                        {
                            Add = 50;
                        }
                        if (rbDryON.Visible && rbDryOFF.Visible)//干节点
                        {
                            if (rbDryOFF.Visible && rbDryOFF.Checked)
                            {
                                MyTmpCmds[8] = Convert.ToByte(MyTmpCmds[8] + Add);
                                MyTmpCmds[9] = Convert.ToByte(MyTmpCmds[9] + Add);
                            }

                        }
                        if (rbShort.Visible && rbLongPress.Visible)//干节点
                        {
                            if (rbLongPress.Visible && rbLongPress.Checked)
                            {
                                MyTmpCmds[8] = Convert.ToByte(MyTmpCmds[8] + Add);
                                MyTmpCmds[9] = Convert.ToByte(MyTmpCmds[9] + Add);
                            }
                        }
                        if (rbLow.Visible && rbHigh.Visible)//干节点
                        {
                            if (rbLow.Visible && rbLow.Checked)
                            {
                                MyTmpCmds[8] = Convert.ToByte(MyTmpCmds[8] + Add);
                                MyTmpCmds[9] = Convert.ToByte(MyTmpCmds[9] + Add);
                            }
                        }
                        MyTmpCmds[10] = 27;
                        MyTmpCmds[11] = 2;
                        MyTmpCmds[12] = ButtonID;
                    }
                    else//非干节点
                    {
                        // Other dry contacts send the range counted from 0 with 29, 3 and ButtonID
                        // - 1. Byte 13 starts at 1 and becomes 0 for OFF, Long press or Low, and 1
                        // for ON, Short or High.
                        MyTmpCmds[8] = Convert.ToByte(MyTmpCmds[8] - 1);
                        MyTmpCmds[9] = Convert.ToByte(MyTmpCmds[9] - 1);
                        MyTmpCmds[10] = 29;
                        MyTmpCmds[11] = 3;
                        MyTmpCmds[12] = Convert.ToByte(ButtonID - 1);
                        MyTmpCmds[13] = 1;
                        if (rbDryON.Visible && rbDryOFF.Visible)//干节点
                        {
                            if (rbDryOFF.Visible && rbDryOFF.Checked)
                            {
                                MyTmpCmds[13] = 0;
                            }
                            else if (rbDryON.Visible && rbDryON.Checked)
                            {
                                MyTmpCmds[13] = 1;
                            }

                        }
                        if (rbShort.Visible && rbLongPress.Visible)//干节点
                        {
                            if (rbLongPress.Visible && rbLongPress.Checked)
                            {
                                MyTmpCmds[13] = 0;
                            }
                            else if (rbShort.Visible && rbShort.Checked)
                            {
                                MyTmpCmds[13] = 1;
                            }
                        }
                        if (rbLow.Visible && rbHigh.Visible)//干节点
                        {
                            if (rbLow.Visible && rbLow.Checked)
                            {
                                MyTmpCmds[13] = 0;
                            }
                            else if (rbHigh.Visible && rbHigh.Checked)
                            {
                                MyTmpCmds[13] = 1;
                            }
                        }
                    }
                }
                else
                {
                    // A plain key on an Enviro panel adds bytes 14 to 17: 3, the button count (4
                    // for EnviroPanelHas36Buttons types, otherwise 5), ButtonID, and 36 or 60 to
                    // match that count.
                    if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))
                    {
                        byte ButtonCount = 5;
                        if (EnviroNewDeviceTypeList.EnviroPanelHas36Buttons.Contains(DeviceType))
                            ButtonCount = 4;
                        MyTmpCmds[14] = 3;
                        MyTmpCmds[15] = Convert.ToByte(ButtonCount);
                        MyTmpCmds[16] = ButtonID;
                        MyTmpCmds[17] = 60;
                        if (ButtonCount == 4)
                            MyTmpCmds[17] = 36;
                    }
                }
                // The header is placed in the shared list and MyUpload2Down is set to 4 before the
                // modal FrmDownloadShow opens. ShowDialog blocks here until that dialog closes.
                CsConst.MyUPload2DownLists.Add(MyTmpCmds);
                CsConst.MyUpload2Down = 4;//查看
                FrmDownloadShow frmdowns = new FrmDownloadShow();
                frmdowns.ShowDialog();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// 读目标线程，发送读目标指示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void calculationWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // Bias is worked out the same way as for cached targets, so device rows are
                // numbered the same as cached ones. This runs on the worker thread and reads the
                // radio states there.
                byte Bias = 0;
                if (rb2.Visible && rb2.Checked)
                    Bias = 49;
                else if (rbOn.Visible && rbOn.Checked)
                    Bias = 49;
                else if (rbL1.Visible && rbL1.Checked)
                    Bias = 24;
                else if (rbR2.Visible && rbR2.Checked)
                    Bias = 48;
                else if (rbL2.Visible && rbL2.Checked)
                    Bias = 72;
                else if (rbLong.Checked && rbLong.Visible)//干节点
                    Bias = 49;
                else if (rbDryOFF.Visible && rbDryOFF.Checked)//干节点
                {
                    Bias = 49;
                    if (Myobj is DryContactKey)
                    {
                        if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                        {
                            byte Add = 100;
                            if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType))
                            {
                                Add = 50;
                            }
                            Bias = Add;
                        }
                    }
                }
                else if (rbLongPress.Visible && rbLongPress.Checked)//干节点
                {
                    Bias = 49;
                    if (Myobj is DryContactKey)
                    {
                        if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                        {
                            byte Add = 100;
                            if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType))
                            {
                                Add = 50;
                            }
                            Bias = Add;
                        }
                    }
                }
                // low
                else if (rbLow.Visible && rbLow.Checked)//干节点
                {
                    if (Myobj is DryContactKey)
                    {
                        if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                        {
                            byte Add = 100;
                            if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType))
                            {
                                Add = 50;
                            }
                            Bias = Add;
                        }
                    }
                }
                else if (rbCombinationOFF.Visible && rbCombinationOFF.Checked)
                {
                    Bias = 49;
                }
                // The outer loop keeps polling until the shared stop flag is set, and the inner
                // loop drains whatever is queued. Each array holds the ID in byte 0, the type in
                // byte 1, subnet and device in bytes 2 and 3, and parameters in bytes 4 to 7.
                while (!CsConst.isStopDealReadTargets)
                {
                    while (CsConst.TargetsBuf.Count > 0)
                    {
                        byte[] arr = CsConst.TargetsBuf.Dequeue();
                        if (arr != null)
                        {
                            string strFun = "";
                            // For logic blocks, the type is mapped through
                            // GetIDAccordinglyRightControlType and the function text is looked up
                            // again.
                            strFun = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToInt32(arr[1]));
                            if (Myobj is Logic.LogicBlock)
                                strFun = RENVETOSysPF.InquireKeyFunTypeStringFromDB(RENVETOSysPF.GetIDAccordinglyRightControlType(arr[1]));
                            if (Myobj is DryContactKey)
                            {
                                if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType))//MS04IO模块系列
                                {
                                }
                                else if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))//干节点  DL系列
                                {
                                }
                                else if (MS04DeviceTypeList.MS04WithNewTargetTypeButOldCMD.Contains(DeviceType))//18 19 23 24 25 26
                                {
                                }
                                else
                                {
                                    strFun = RENVETOSysPF.InquireKeyFunTypeStringFromDB(RENVETOSysPF.GetIDAccordinglyRightControlType(arr[1]));
                                }
                            }
                            string param1 = "0";
                            string param2 = "0";
                            string param3 = "0";
                            string param4 = "0";
                            param1 = arr[4].ToString();
                            param2 = arr[5].ToString();
                            param3 = arr[6].ToString();
                            param4 = arr[7].ToString();
                            RENVETOSysPF.SetParams(ref strFun, ref param1, ref param2, ref param3, ref param4, DeviceType);
                            // The shown number follows the same bias and ID + 1 rules as the
                            // cached rows, so reading and reloading show identical numbers.
                            var FromF = arr[0].ToString();
                            if (rb2.Visible && rb2.Checked)
                            {
                                FromF = (arr[0] - Bias).ToString();
                            }
                            else if (rbOn.Visible && rbOn.Checked)
                            {
                                FromF = (arr[0] - Bias).ToString();
                            }
                            else if (rbL1.Visible && rbL1.Checked)
                            {
                                FromF = (arr[0] - Bias).ToString();
                            }
                            else if (rbR2.Visible && rbR2.Checked)
                            {
                                FromF = (arr[0] - Bias).ToString();
                            }
                            else if (rbL2.Visible && rbL2.Checked)
                            {
                                FromF = (arr[0] - Bias).ToString();
                            }
                            else if (rbLong.Checked && rbLong.Visible)//干节点
                            {
                                FromF = (arr[0] - Bias).ToString();
                            }
                            else if (rbLongPress.Visible && rbLongPress.Checked)//干节点
                            {
                                FromF = (arr[0] - Bias).ToString();
                            }
                            else if (rbCombinationOFF.Visible && rbCombinationOFF.Checked)
                            {
                                FromF = (arr[0] - Bias).ToString();
                            }
                            else if (rbDryOFF.Visible && rbDryOFF.Checked)//干节点
                            {
                                FromF = (arr[0] - Bias).ToString();
                            }
                            // This follows the same rule as 659: for DryContactKey outside the E000
                            // family the shown number is ID + 1, replacing the bias subtraction.
                            if (Myobj is DryContactKey)
                            {
                                if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType))//MS04IO模块系列
                                {
                                    FromF = (arr[0] + 1).ToString();
                                }
                                else if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))//干节点  DL系列
                                {
                                }
                                else
                                {
                                    FromF = (arr[0] + 1).ToString();
                                }
                            }
                            object[] objarr = new object[] { FromF, arr[2].ToString(), arr[3].ToString(),
                                                 strFun, param1, param2, param3, param4 };
                            // The grid belongs to the UI thread, so the row is added by Invoke
                            // through the FlushClient delegate. Invoke blocks the worker until
                            // ThreadFunction has added the row.
                            FlushClient dgvFlushCH = new FlushClient(ThreadFunction);
                            myTagetsView.dgvTarget.Invoke(dgvFlushCH, new object[] { objarr });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// 添加一行到datagridview
        /// </summary>
        /// <param name="obj"></param>
        private void ThreadFunction(object[] obj)
        {
            // Runs on the UI thread through Invoke from DoWork; the array already has the eight
            // grid columns in order.
            myTagetsView.dgvTarget.Rows.Add(obj);
        }
        private void calculationWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Clears the reading flag once DoWork returns, whether it ended on the stop flag
                // or through the caught exception.
                isReadTarget = false;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        private void calculationWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// 备注行是否被施加到
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void P4_VisibleChanged(object sender, EventArgs e)
        {
            // P1 is 60 pixels tall when the option row is shown and 30 pixels without it; Load
            // also calls this directly.
            if (P4.Visible)
                P1.Height = 60;
            else
                P1.Height = 30;
        }
        /// <summary>
        /// 打开目标(包含刷新读目标)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSure_Click(object sender, EventArgs e)
        {
            // 清空目标
            BackGroundReadTargets();
            // Runs after the modal read dialog has closed, and tells the host to show this
            // control's grid.
            if (ShowTargetEvent != null)
                ShowTargetEvent(myTagetsView.dgvTarget, true);
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnSave_Click(object sender, EventArgs e)
        {
            // An empty grid has nothing to save.
            if (myTagetsView.dgvTarget.RowCount == 0)
                return;
            try
            {
                // Saving happens only when CsConst.MyEditMode is 1. Otherwise the method just
                // re-enables the button and raises the event.
                if (CsConst.MyEditMode == 1)//编辑模式
                {
                    // A fresh queue collects one byte array per changed row, and
                    // BackGroundSaveTargets then writes the queue to the device.
                    CsConst.isEndDealTargetsBackground = false;
                    CsConst.TargetsBuf = new Queue<byte[]>();
                    btnSave.Enabled = false;
                    myTagetsView.setAllControlVisible(false);
                    for (int row = 0; row < myTagetsView.dgvTarget.RowCount; row++)
                    {
                        // The grid helper returns the row as device bytes: the number in byte 1,
                        // the type in byte 2, subnet and device in bytes 3 and 4, and parameters
                        // in bytes 5 to 8. The comparisons below rely on that layout.
                        byte[] arayTmp = RENVETOSysPF.GetReadyCMDDataFromDataGrid(myTagetsView.dgvTarget, row, DeviceType);
                        if (Myobj is Logic.LogicBlock)
                        {
                            var Targets = (Myobj as Logic.LogicBlock).ArmCmds[cbMode.SelectedIndex];
                            // A row whose values all equal the stored target with the same ID is
                            // skipped, so only changed or new rows are queued.
                            if (Targets != null && Targets.Count > 0 && Targets.Where(P => P.ID == arayTmp[1]).Count() > 0)//找到
                            {
                                var myTarget = Targets.Where(P => P.ID == arayTmp[1]).FirstOrDefault();
                                if (myTarget.Type == arayTmp[2] &&
                                   myTarget.SubnetID == arayTmp[3] &&
                                   myTarget.DeviceID == arayTmp[4] &&
                                   myTarget.Param1 == arayTmp[5] &&
                                   myTarget.Param2 == arayTmp[6] &&
                                   myTarget.Param3 == arayTmp[7] &&
                                   myTarget.Param4 == arayTmp[8])
                                {
                                    continue;
                                }
                            }
                            // The logic payload is repacked into 10 bytes. Bytes 2 to 8 move to
                            // bytes 3 to 9, byte 0 is 0, byte 1 is the slot number ButtonID*20 +
                            // index + 1, byte 2 is the number from column 0, and the type in byte
                            // 3 is converted by GetValueAfterChangeType.
                            byte[] arayTmp1 = new byte[7];
                            System.Array.Copy(arayTmp, 2, arayTmp1, 0, arayTmp1.Length);
                            arayTmp = new byte[10];
                            System.Array.Copy(arayTmp1, 0, arayTmp, 3, arayTmp1.Length);
                            arayTmp[0] = 0;
                            arayTmp[1] = Convert.ToByte(ButtonID * 20 + cbMode.SelectedIndex + 1);
                            arayTmp[2] = Convert.ToByte(myTagetsView.dgvTarget[0, row].Value.ToString());
                            arayTmp[3] = RENVETOSysPF.GetValueAfterChangeType(arayTmp[3]);
                        }
                        else if (Myobj is ButtonBasic)
                        {
                            if (Myobj is DryContactKey)
                            {
                                IList<ControlTargets> mytagetList = (Myobj as DryContactKey).KeyTargets;
                                if (rbDryOFF.Visible && rbDryOFF.Checked)
                                    mytagetList = (Myobj as DryContactKey).KeyTargets;
                                else if (rbLow.Visible && rbLow.Checked)
                                    mytagetList = (Myobj as DryContactKey).KeyTargets;
                                else if (rbCombinationOFF.Visible && rbCombinationOFF.Checked)
                                    mytagetList = (Myobj as DryContactKey).KeyTargets;
                                else if (rbLongPress.Visible && rbLongPress.Checked)
                                    mytagetList = (Myobj as DryContactKey).KeyTargets;

                                if (mytagetList != null && mytagetList.Count > 0 && mytagetList.Where(P => P.ID == arayTmp[1]).Count() > 0)//找到
                                {
                                    var myTarget = mytagetList.Where(P => P.ID == arayTmp[1]).FirstOrDefault();
                                    if (myTarget.Type == arayTmp[2] &&
                                       myTarget.SubnetID == arayTmp[3] &&
                                       myTarget.DeviceID == arayTmp[4] &&
                                       myTarget.Param1 == arayTmp[5] &&
                                       myTarget.Param2 == arayTmp[6] &&
                                       myTarget.Param3 == arayTmp[7] &&
                                       myTarget.Param4 == arayTmp[8])
                                    {
                                        continue;
                                    }
                                }
                                // The key byte is ButtonID for IO modules and E000 dry contacts
                                // and ButtonID - 1 for other dry contacts, matching the read
                                // request.
                                if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType))//MS04IO模块系列
                                {
                                    arayTmp[0] = ButtonID;
                                }
                                else if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))//干节点  DL系列
                                {
                                    arayTmp[0] = ButtonID;
                                }
                                else
                                {
                                    arayTmp[0] = Convert.ToByte(ButtonID - 1);
                                }
                                // The row number is made to count from 0, so row "3" becomes 2.
                                // E000 dry contacts keep the number as shown.
                                arayTmp[1] = Convert.ToByte(Convert.ToInt32(myTagetsView.dgvTarget[0, row].Value.ToString()) - 1);
                                if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))//干节点  DL系列
                                {
                                    arayTmp[1] = Convert.ToByte(myTagetsView.dgvTarget[0, row].Value.ToString());
                                }
                                // Offsets are added by option: +49 for rb2 and rbLong; for Long
                                // press and OFF, Add (100, or 50 for IOU types) on E000 devices
                                // and +49 otherwise; Add on E000 devices for Low; +49 for
                                // combination OFF. OFF on row 3 gives 53 on an IOU E000 device and
                                // 51 on another dry contact.
                                byte Add = 100;
                                if (IOUDeviceTypeList.RENVETOIouDeviceType.Contains(DeviceType))
                                {
                                    Add = 50;
                                }
                                if (rb2.Visible && rb2.Checked)
                                    arayTmp[1] = Convert.ToByte(arayTmp[1] + 49);
                                else if (rbLong.Checked && rbLong.Visible)//干节点
                                {
                                    arayTmp[1] = Convert.ToByte(arayTmp[1] + 49);
                                }
                                else if (rbLongPress.Visible && rbLongPress.Checked)//干节点
                                {
                                    if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                                        arayTmp[1] = Convert.ToByte(arayTmp[1] + Add);
                                    else
                                        arayTmp[1] = Convert.ToByte(arayTmp[1] + 49);
                                }
                                else if (rbDryOFF.Visible && rbDryOFF.Checked)//干节点
                                {
                                    if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))
                                        arayTmp[1] = Convert.ToByte(arayTmp[1] + Add);
                                    else
                                        arayTmp[1] = Convert.ToByte(arayTmp[1] + 49);
                                }
                                else if (rbLow.Visible && rbLow.Checked)
                                {
                                    if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))//干节点  DL系列
                                    {
                                        arayTmp[1] = Convert.ToByte(arayTmp[1] + Add);
                                    }
                                }
                                else if (rbCombinationOFF.Visible && rbCombinationOFF.Checked)
                                    arayTmp[1] = Convert.ToByte(arayTmp[1] + 49);

                                // The payload is copied before its layout is rebuilt, because the
                                // new arrays take their bytes from this copy.
                                byte[] arayTmpTmp = new byte[arayTmp.Length];
                                System.Array.Copy(arayTmp, 0, arayTmpTmp, 0, arayTmpTmp.Length);
                                if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType))//MS04IO模块系列
                                {
                                    // The IO-module layout has 10 bytes: key, a state byte (0 for
                                    // ON, 1 for OFF, 0 when neither is shown), then number, type,
                                    // subnet, device and four parameters.
                                    arayTmp = new byte[10];
                                    arayTmp[0] = arayTmpTmp[0];
                                    if (rbDryON.Visible && rbDryON.Checked)
                                        arayTmp[1] = 0;
                                    else if (rbDryOFF.Visible && rbDryOFF.Checked)
                                        arayTmp[1] = 1;
                                    else
                                        arayTmp[1] = 0;
                                    System.Array.Copy(arayTmpTmp, 1, arayTmp, 2, 8);
                                }
                                else if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))//干节点  DL系列
                                {
                                }
                                else
                                {
                                    // The layout for other dry contacts is key, state, number,
                                    // type, then subnet, device and four parameters. The state is
                                    // 1 for ON, Short or High, 0 for OFF, Long press or Low, and 1
                                    // when no pair is shown. If a pair is shown but neither radio
                                    // is checked, it stays 0 from the new array.
                                    arayTmp = new byte[10];
                                    arayTmp[0] = arayTmpTmp[0];
                                    if (rbDryON.Visible && rbDryOFF.Visible)
                                    {
                                        if (rbDryON.Visible && rbDryON.Checked)
                                            arayTmp[1] = 1;
                                        else if (rbDryOFF.Visible && rbDryOFF.Checked)
                                            arayTmp[1] = 0;
                                    }
                                    else if (rbShort.Visible && rbLongPress.Visible)//干节点
                                    {
                                        if (rbShort.Visible && rbShort.Checked)
                                            arayTmp[1] = 1;
                                        else if (rbLongPress.Visible && rbLongPress.Checked)
                                            arayTmp[1] = 0;
                                    }
                                    else if (rbLow.Visible && rbHigh.Visible)
                                    {
                                        if (rbHigh.Visible && rbHigh.Checked)
                                            arayTmp[1] = 1;
                                        else if (rbLow.Visible && rbLow.Checked)
                                            arayTmp[1] = 0;
                                    }
                                    else
                                        arayTmp[1] = 1;
                                    arayTmp[2] = arayTmpTmp[1];
                                    if (MS04DeviceTypeList.MS04WithNewTargetTypeButOldCMD.Contains(DeviceType))
                                    {//18 19 23 24 25 26
                                        arayTmp[3] = arayTmpTmp[2];
                                    }
                                    else
                                    {
                                        arayTmp[3] = RENVETOSysPF.GetValueAfterChangeType(arayTmpTmp[2]);
                                    }
                                    System.Array.Copy(arayTmpTmp, 3, arayTmp, 4, 6);
                                }
                            }
                            else
                            {
                                // A plain key skips unchanged rows, puts ButtonID in byte 0 and
                                // adds the same option offset as the read request to the number.
                                // Row 5 with rbR2, for example, becomes 53.
                                IList<ControlTargets> mytagetList = (Myobj as ButtonBasic).KeyTargets;
                                if (mytagetList != null && mytagetList.Count > 0 && mytagetList.Where(P => P.ID == arayTmp[1]).Count() > 0)//找到
                                {
                                    var myTarget = mytagetList.Where(P => P.ID == arayTmp[1]).FirstOrDefault();
                                    if (myTarget.Type == arayTmp[2] &&
                                       myTarget.SubnetID == arayTmp[3] &&
                                       myTarget.DeviceID == arayTmp[4] &&
                                       myTarget.Param1 == arayTmp[5] &&
                                       myTarget.Param2 == arayTmp[6] &&
                                       myTarget.Param3 == arayTmp[7] &&
                                       myTarget.Param4 == arayTmp[8])
                                    {
                                        continue;
                                    }
                                }
                                arayTmp[0] = ButtonID;
                                arayTmp[1] = Convert.ToByte(myTagetsView.dgvTarget[0, row].Value.ToString());
                                if (rb2.Visible && rb2.Checked)
                                {
                                    arayTmp[1] = Convert.ToByte(arayTmp[1] + 49);
                                }
                                else if (rbOn.Visible && rbOn.Checked)
                                {
                                    arayTmp[1] = Convert.ToByte(arayTmp[1] + 49);
                                }
                                else if (rbL1.Visible && rbL1.Checked)
                                {
                                    arayTmp[1] = Convert.ToByte(arayTmp[1] + 24);
                                }
                                else if (rbR2.Visible && rbR2.Checked)
                                {
                                    arayTmp[1] = Convert.ToByte(arayTmp[1] + 48);
                                }
                                else if (rbL2.Visible && rbL2.Checked)
                                {
                                    arayTmp[1] = Convert.ToByte(arayTmp[1] + 72);
                                }
                                else if (rbLong.Checked && rbLong.Visible)//干节点
                                {
                                    arayTmp[1] = Convert.ToByte(arayTmp[1] + 49);
                                }
                                else if (rbLongPress.Visible && rbLongPress.Checked)//干节点
                                {
                                    arayTmp[1] = Convert.ToByte(arayTmp[1] + 49);
                                }
                                else if (rbCombinationOFF.Visible && rbCombinationOFF.Checked)
                                {
                                    arayTmp[1] = Convert.ToByte(arayTmp[1] + 49);
                                }
                                else if (rbDryOFF.Visible && rbDryOFF.Checked)
                                {
                                    arayTmp[1] = Convert.ToByte(arayTmp[1] + 49);
                                }
                            }
                        }
                        // Arrays are queued in grid row order.
                        CsConst.TargetsBuf.Enqueue(arayTmp);
                    }
                    // Runs once after every row has been checked, even when no row was queued.
                    BackGroundSaveTargets();
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
            // Re-enabled whether or not saving ran or threw, and the host is then told to show the
            // grid.
            btnSave.Enabled = true;
            Cursor.Current = Cursors.Default;
            if (ShowTargetEvent != null)
                ShowTargetEvent(myTagetsView.dgvTarget, true);
        }
        /// <summary>
        /// 后台保存目标
        /// </summary>
        private void BackGroundSaveTargets()
        {
            try
            {
                // 线程写入数据
                CsConst.MyUPload2DownLists = new List<byte[]>();
                // The header uses the same bytes 0 to 7 as the read request. Its command is 0xE002
                // for keys, 0xDA1E for logic blocks and 0xD21E for dry contacts; IO modules use
                // 0x1CEC, and E000 dry contacts go back to 0xE002.
                byte[] MyTmpCmds = new byte[30];
                MyTmpCmds[0] = SubnetID;
                MyTmpCmds[1] = DeviceID;
                int Command = 0xE002;
                if (Myobj is Logic.LogicBlock)
                {
                    Command = 0xDA1E;
                }
                else if (Myobj is DryContactKey)
                {
                    Command = 0xD21E;
                    if (DryContactDeviceType.MS04IOModuleDeviceTypeList.Contains(DeviceType))//MS04IO模块系列
                    {
                        Command = 0x1CEC;
                    }
                    else if (DryContactDeviceType.MS04DryContactWithE000PublicCMD.Contains(DeviceType))//干节点  DL系列
                    {
                        Command = 0xE002;
                    }
                }
                MyTmpCmds[2] = Convert.ToByte(Command / 256);
                MyTmpCmds[3] = Convert.ToByte(Command % 256);
                MyTmpCmds[4] = Convert.ToByte(DeviceType / 256);
                MyTmpCmds[5] = Convert.ToByte(DeviceType % 256);
                MyTmpCmds[6] = Convert.ToByte(DIndex / 256);
                MyTmpCmds[7] = Convert.ToByte(DIndex % 256);
                // Byte 8 is 1 and byte 9 is the number of queued rows. That number is 0 when every
                // row matched, and the dialog still opens. More than 255 rows make Convert.ToByte
                // throw, which the catch logs. MyUpload2Down 5 is set before the dialog.
                MyTmpCmds[8] = 1;
                MyTmpCmds[9] = Convert.ToByte(CsConst.TargetsBuf.Count);
                CsConst.MyUPload2DownLists.Add(MyTmpCmds);
                CsConst.MyUpload2Down = 5;
                FrmDownloadShow frmdowns = new FrmDownloadShow();
                frmdowns.ShowDialog();
                btnSave.Enabled = true;
                Cursor.Current = Cursors.Default;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// 切换选中项后，取得及时目标(Combination时及时显示)
        /// Combination OFF
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbCombinationOFF_CheckedChanged(object sender, EventArgs e)
        {
            // Muted during a mode pass. The list is reloaded only while this radio is shown,
            // because the handler then runs for the option pair the current mode uses; the host is
            // told to show the grid either way.
            if (isLoad)
                return;
            if (rbCombinationOFF.Visible)
                cbMode_SelectedIndexChanged(cbMode, null);
            // 触发后，主界面立马显示
            if (ShowTargetEvent != null)
                ShowTargetEvent(myTagetsView.dgvTarget, true);
        }
        /// <summary>
        /// 切换选中项后，取得及时目标(干节点时及时显示)
        /// 干节点->long press
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbLongPress_CheckedChanged(object sender, EventArgs e)
        {
            // Only the Long press radio has a handler, so its own checked change covers switching
            // in both directions of the Short/Long press pair.
            if (isLoad)
                return;
            if (rbLongPress.Visible)
                cbMode_SelectedIndexChanged(cbMode, null);
            // 触发后，主界面立马显示
            if (ShowTargetEvent != null)
                ShowTargetEvent(myTagetsView.dgvTarget, true);
        }

        private void rbLow_CheckedChanged(object sender, EventArgs e)
        {
            // rbHigh has no handler; Low's checked change covers switches both to and from High.
            if (isLoad)
                return;
            if (rbLow.Visible)
                cbMode_SelectedIndexChanged(cbMode, null);
            // 触发后，主界面立马显示
            if (ShowTargetEvent != null)
                ShowTargetEvent(myTagetsView.dgvTarget, true);
        }
        /// <summary>
        /// 切换选中项后，取得及时目标(干节点时及时显示)
        /// 干节点->long jog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbLong_CheckedChanged(object sender, EventArgs e)
        {
            // rbLong is the second option of mode 16; its checked change covers switching both
            // ways with rbShort.
            if (isLoad)
                return;
            if (rbLong.Visible)
                cbMode_SelectedIndexChanged(cbMode, null);
            // 触发后，主界面立马显示
            if (ShowTargetEvent != null)
                ShowTargetEvent(myTagetsView.dgvTarget, true);
        }
        /// <summary>
        /// 切换选中项后，取得及时目标(干节点时及时显示)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbDryOFF_CheckedChanged(object sender, EventArgs e)
        {
            // The pair partner rbDryON has no handler, so this one covers both directions of the
            // ON/OFF choice.
            if (isLoad)
                return;
            if (rbDryOFF.Visible)
                cbMode_SelectedIndexChanged(cbMode, null);
            // 触发后，主界面立马显示
            if (ShowTargetEvent != null)
                ShowTargetEvent(myTagetsView.dgvTarget, true);
        }
        /// <summary>
        /// 切换选中项后，取得及时目标(逻辑组外被选中，要及时显示)
        /// R1->L1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbR1_CheckedChanged(object sender, EventArgs e)
        {
            // rbR1, rbR2, rbL1 and rbL2 share this handler, and the reload runs only while all
            // four are shown. A switch changes the Checked state of two radios, so the reload,
            // which clears and refills the grid, runs twice.
            if (isLoad)
                return;
            if (rbR1.Visible && rbL1.Visible && rbR2.Visible && rbL2.Visible)
                cbMode_SelectedIndexChanged(cbMode, null);
            // 触发后，主界面立马显示
            if (ShowTargetEvent != null)
                ShowTargetEvent(myTagetsView.dgvTarget, true);
        }

        private void rbOff_CheckedChanged(object sender, EventArgs e)
        {
            // rbOn has no handler, so OFF's checked change reloads the list for either side of
            // mode 9.
            if (isLoad)
                return;
            if (rbOff.Visible)
                cbMode_SelectedIndexChanged(cbMode, null);
            // 触发后，主界面立马显示
            if (ShowTargetEvent != null)
                ShowTargetEvent(myTagetsView.dgvTarget, true);
        }

        private void rb2_CheckedChanged(object sender, EventArgs e)
        {
            // rb1 has no handler, so rb2's checked change reloads the list for either option of
            // modes 10 and 11; in mode 10 this also relocks or unlocks the range.
            if (isLoad)
                return;
            if (rb2.Visible)
                cbMode_SelectedIndexChanged(cbMode, null);
            // 触发后，主界面立马显示
            if (ShowTargetEvent != null)
                ShowTargetEvent(myTagetsView.dgvTarget, true);
        }

        private void btnClock_Click(object sender, EventArgs e)
        {
            try
            {
                // The panel name comes from myPanels by DIndex. If no panel matches, the null
                // lookup throws, the empty catch swallows it, and no dialog opens.
                FrmEditClock frmclock = new FrmEditClock(CsConst.myPanels.Where(P => P.DIndex == DIndex).FirstOrDefault().DeviceName, (ButtonBasic)Myobj, DeviceType, ButtonID, DevicestrIP);
                frmclock.ShowDialog();
            }
            catch { }
        }


        #region 组件设计器生成的代码

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; it owns the two timers.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.P1 = new System.Windows.Forms.Panel();
            this.P4 = new System.Windows.Forms.Panel();
            this.rbLong = new System.Windows.Forms.RadioButton();
            this.rbHigh = new System.Windows.Forms.RadioButton();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.btnClock = new System.Windows.Forms.Button();
            this.rbOn = new System.Windows.Forms.RadioButton();
            this.rbOff = new System.Windows.Forms.RadioButton();
            this.rbR1 = new System.Windows.Forms.RadioButton();
            this.rbLow = new System.Windows.Forms.RadioButton();
            this.rbLongPress = new System.Windows.Forms.RadioButton();
            this.rbDryON = new System.Windows.Forms.RadioButton();
            this.rbDryOFF = new System.Windows.Forms.RadioButton();
            this.rbL2 = new System.Windows.Forms.RadioButton();
            this.rbR2 = new System.Windows.Forms.RadioButton();
            this.rbShort = new System.Windows.Forms.RadioButton();
            this.rbL1 = new System.Windows.Forms.RadioButton();
            this.rbCombinationON = new System.Windows.Forms.RadioButton();
            this.rbCombinationOFF = new System.Windows.Forms.RadioButton();
            this.P5 = new System.Windows.Forms.Panel();
            this.lbID = new System.Windows.Forms.Label();
            this.lbMaxCount = new System.Windows.Forms.Label();
            this.lbRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.btnTarget = new System.Windows.Forms.Button();
            this.lbMode = new System.Windows.Forms.Label();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.P2 = new System.Windows.Forms.Panel();
            this.pnlTarget = new System.Windows.Forms.Panel();
            this.P3 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnSure = new System.Windows.Forms.Button();
            this.txtTo = new System.Windows.Forms.TextBox();
            this.txtFrm = new System.Windows.Forms.TextBox();
            this.lbTo = new System.Windows.Forms.Label();
            this.lbFrm = new System.Windows.Forms.Label();
            this.lbTarget = new System.Windows.Forms.Label();
            this.txtTimer = new System.Windows.Forms.Timer(this.components);
            this.SendRemakTimer = new System.Windows.Forms.Timer(this.components);
            this.P1.SuspendLayout();
            this.P4.SuspendLayout();
            this.P5.SuspendLayout();
            this.P2.SuspendLayout();
            this.P3.SuspendLayout();
            this.SuspendLayout();
            // 
            // P1
            // 
            this.P1.Controls.Add(this.P4);
            this.P1.Controls.Add(this.P5);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(0, 0);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(890, 60);
            this.P1.TabIndex = 0;
            this.P1.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // P4
            // 
            this.P4.Controls.Add(this.rbLong);
            this.P4.Controls.Add(this.rbHigh);
            this.P4.Controls.Add(this.rb1);
            this.P4.Controls.Add(this.rb2);
            this.P4.Controls.Add(this.btnClock);
            this.P4.Controls.Add(this.rbOn);
            this.P4.Controls.Add(this.rbOff);
            this.P4.Controls.Add(this.rbR1);
            this.P4.Controls.Add(this.rbLow);
            this.P4.Controls.Add(this.rbLongPress);
            this.P4.Controls.Add(this.rbDryON);
            this.P4.Controls.Add(this.rbDryOFF);
            this.P4.Controls.Add(this.rbL2);
            this.P4.Controls.Add(this.rbR2);
            this.P4.Controls.Add(this.rbShort);
            this.P4.Controls.Add(this.rbL1);
            this.P4.Controls.Add(this.rbCombinationON);
            this.P4.Controls.Add(this.rbCombinationOFF);
            this.P4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P4.Location = new System.Drawing.Point(0, 30);
            this.P4.Name = "P4";
            this.P4.Size = new System.Drawing.Size(890, 30);
            this.P4.TabIndex = 58;
            this.P4.Visible = false;
            this.P4.VisibleChanged += new System.EventHandler(this.P4_VisibleChanged);
            // 
            // rbLong
            // 
            this.rbLong.AutoSize = true;
            this.rbLong.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbLong.Location = new System.Drawing.Point(370, 3);
            this.rbLong.Name = "rbLong";
            this.rbLong.Size = new System.Drawing.Size(73, 21);
            this.rbLong.TabIndex = 52;
            this.rbLong.TabStop = true;
            this.rbLong.Text = "Long jog";
            this.rbLong.UseVisualStyleBackColor = true;
            this.rbLong.Visible = false;
            this.rbLong.CheckedChanged += new System.EventHandler(this.rbLong_CheckedChanged);
            // 
            // rbHigh
            // 
            this.rbHigh.AutoSize = true;
            this.rbHigh.Location = new System.Drawing.Point(370, 3);
            this.rbHigh.Name = "rbHigh";
            this.rbHigh.Size = new System.Drawing.Size(52, 21);
            this.rbHigh.TabIndex = 57;
            this.rbHigh.TabStop = true;
            this.rbHigh.Text = "High";
            this.rbHigh.UseVisualStyleBackColor = true;
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.Font = new System.Drawing.Font("Calibri", 10F);
            this.rb1.Location = new System.Drawing.Point(197, 3);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(63, 21);
            this.rb1.TabIndex = 43;
            this.rb1.TabStop = true;
            this.rb1.Text = "Switch";
            this.rb1.UseVisualStyleBackColor = true;
            this.rb1.Visible = false;
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.Font = new System.Drawing.Font("Calibri", 10F);
            this.rb2.Location = new System.Drawing.Point(370, 4);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(94, 21);
            this.rb2.TabIndex = 44;
            this.rb2.TabStop = true;
            this.rb2.Text = "Double Click";
            this.rb2.UseVisualStyleBackColor = true;
            this.rb2.Visible = false;
            this.rb2.CheckedChanged += new System.EventHandler(this.rb2_CheckedChanged);
            // 
            // btnClock
            // 
            this.btnClock.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnClock.Location = new System.Drawing.Point(572, 2);
            this.btnClock.Name = "btnClock";
            this.btnClock.Size = new System.Drawing.Size(110, 25);
            this.btnClock.TabIndex = 56;
            this.btnClock.Text = "Set clock";
            this.btnClock.UseVisualStyleBackColor = true;
            this.btnClock.Click += new System.EventHandler(this.btnClock_Click);
            // 
            // rbOn
            // 
            this.rbOn.AutoSize = true;
            this.rbOn.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbOn.Location = new System.Drawing.Point(197, 4);
            this.rbOn.Name = "rbOn";
            this.rbOn.Size = new System.Drawing.Size(44, 21);
            this.rbOn.TabIndex = 46;
            this.rbOn.TabStop = true;
            this.rbOn.Text = "ON";
            this.rbOn.UseVisualStyleBackColor = true;
            this.rbOn.Visible = false;
            // 
            // rbOff
            // 
            this.rbOff.AutoSize = true;
            this.rbOff.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbOff.Location = new System.Drawing.Point(370, 2);
            this.rbOff.Name = "rbOff";
            this.rbOff.Size = new System.Drawing.Size(47, 21);
            this.rbOff.TabIndex = 45;
            this.rbOff.TabStop = true;
            this.rbOff.Text = "OFF";
            this.rbOff.UseVisualStyleBackColor = true;
            this.rbOff.Visible = false;
            this.rbOff.CheckedChanged += new System.EventHandler(this.rbOff_CheckedChanged);
            // 
            // rbR1
            // 
            this.rbR1.AutoSize = true;
            this.rbR1.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbR1.Location = new System.Drawing.Point(38, 4);
            this.rbR1.Name = "rbR1";
            this.rbR1.Size = new System.Drawing.Size(112, 21);
            this.rbR1.TabIndex = 49;
            this.rbR1.TabStop = true;
            this.rbR1.Text = "Left short press";
            this.rbR1.UseVisualStyleBackColor = true;
            this.rbR1.Visible = false;
            this.rbR1.CheckedChanged += new System.EventHandler(this.rbR1_CheckedChanged);
            // 
            // rbLow
            // 
            this.rbLow.AutoSize = true;
            this.rbLow.Location = new System.Drawing.Point(197, 4);
            this.rbLow.Name = "rbLow";
            this.rbLow.Size = new System.Drawing.Size(49, 21);
            this.rbLow.TabIndex = 58;
            this.rbLow.TabStop = true;
            this.rbLow.Text = "Low";
            this.rbLow.UseVisualStyleBackColor = true;
            this.rbLow.CheckedChanged += new System.EventHandler(this.rbLow_CheckedChanged);
            // 
            // rbLongPress
            // 
            this.rbLongPress.AutoSize = true;
            this.rbLongPress.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbLongPress.Location = new System.Drawing.Point(370, 3);
            this.rbLongPress.Name = "rbLongPress";
            this.rbLongPress.Size = new System.Drawing.Size(85, 21);
            this.rbLongPress.TabIndex = 53;
            this.rbLongPress.TabStop = true;
            this.rbLongPress.Text = "Long press";
            this.rbLongPress.UseVisualStyleBackColor = true;
            this.rbLongPress.Visible = false;
            this.rbLongPress.CheckedChanged += new System.EventHandler(this.rbLongPress_CheckedChanged);
            // 
            // rbDryON
            // 
            this.rbDryON.AutoSize = true;
            this.rbDryON.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbDryON.Location = new System.Drawing.Point(197, 3);
            this.rbDryON.Name = "rbDryON";
            this.rbDryON.Size = new System.Drawing.Size(44, 21);
            this.rbDryON.TabIndex = 60;
            this.rbDryON.TabStop = true;
            this.rbDryON.Text = "ON";
            this.rbDryON.UseVisualStyleBackColor = true;
            this.rbDryON.Visible = false;
            // 
            // rbDryOFF
            // 
            this.rbDryOFF.AutoSize = true;
            this.rbDryOFF.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbDryOFF.Location = new System.Drawing.Point(370, 2);
            this.rbDryOFF.Name = "rbDryOFF";
            this.rbDryOFF.Size = new System.Drawing.Size(47, 21);
            this.rbDryOFF.TabIndex = 59;
            this.rbDryOFF.TabStop = true;
            this.rbDryOFF.Text = "OFF";
            this.rbDryOFF.UseVisualStyleBackColor = true;
            this.rbDryOFF.Visible = false;
            this.rbDryOFF.CheckedChanged += new System.EventHandler(this.rbDryOFF_CheckedChanged);
            // 
            // rbL2
            // 
            this.rbL2.AutoSize = true;
            this.rbL2.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbL2.Location = new System.Drawing.Point(543, 4);
            this.rbL2.Name = "rbL2";
            this.rbL2.Size = new System.Drawing.Size(115, 21);
            this.rbL2.TabIndex = 48;
            this.rbL2.TabStop = true;
            this.rbL2.Text = "Right long press";
            this.rbL2.UseVisualStyleBackColor = true;
            this.rbL2.Visible = false;
            this.rbL2.CheckedChanged += new System.EventHandler(this.rbR1_CheckedChanged);
            // 
            // rbR2
            // 
            this.rbR2.AutoSize = true;
            this.rbR2.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbR2.Location = new System.Drawing.Point(370, 4);
            this.rbR2.Name = "rbR2";
            this.rbR2.Size = new System.Drawing.Size(120, 21);
            this.rbR2.TabIndex = 50;
            this.rbR2.TabStop = true;
            this.rbR2.Text = "Right short press";
            this.rbR2.UseVisualStyleBackColor = true;
            this.rbR2.Visible = false;
            this.rbR2.CheckedChanged += new System.EventHandler(this.rbR1_CheckedChanged);
            // 
            // rbShort
            // 
            this.rbShort.AutoSize = true;
            this.rbShort.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbShort.Location = new System.Drawing.Point(197, 3);
            this.rbShort.Name = "rbShort";
            this.rbShort.Size = new System.Drawing.Size(88, 21);
            this.rbShort.TabIndex = 51;
            this.rbShort.TabStop = true;
            this.rbShort.Text = "Short press";
            this.rbShort.UseVisualStyleBackColor = true;
            this.rbShort.Visible = false;
            // 
            // rbL1
            // 
            this.rbL1.AutoSize = true;
            this.rbL1.Font = new System.Drawing.Font("Calibri", 10F);
            this.rbL1.Location = new System.Drawing.Point(197, 3);
            this.rbL1.Name = "rbL1";
            this.rbL1.Size = new System.Drawing.Size(107, 21);
            this.rbL1.TabIndex = 47;
            this.rbL1.TabStop = true;
            this.rbL1.Text = "Left long press";
            this.rbL1.UseVisualStyleBackColor = true;
            this.rbL1.Visible = false;
            this.rbL1.CheckedChanged += new System.EventHandler(this.rbR1_CheckedChanged);
            // 
            // rbCombinationON
            // 
            this.rbCombinationON.AutoSize = true;
            this.rbCombinationON.Location = new System.Drawing.Point(197, 3);
            this.rbCombinationON.Name = "rbCombinationON";
            this.rbCombinationON.Size = new System.Drawing.Size(44, 21);
            this.rbCombinationON.TabIndex = 54;
            this.rbCombinationON.TabStop = true;
            this.rbCombinationON.Text = "ON";
            this.rbCombinationON.UseVisualStyleBackColor = true;
            // 
            // rbCombinationOFF
            // 
            this.rbCombinationOFF.AutoSize = true;
            this.rbCombinationOFF.Location = new System.Drawing.Point(370, 4);
            this.rbCombinationOFF.Name = "rbCombinationOFF";
            this.rbCombinationOFF.Size = new System.Drawing.Size(47, 21);
            this.rbCombinationOFF.TabIndex = 55;
            this.rbCombinationOFF.TabStop = true;
            this.rbCombinationOFF.Text = "OFF";
            this.rbCombinationOFF.UseVisualStyleBackColor = true;
            this.rbCombinationOFF.CheckedChanged += new System.EventHandler(this.rbCombinationOFF_CheckedChanged);
            // 
            // P5
            // 
            this.P5.Controls.Add(this.lbID);
            this.P5.Controls.Add(this.lbMaxCount);
            this.P5.Controls.Add(this.lbRemark);
            this.P5.Controls.Add(this.txtRemark);
            this.P5.Controls.Add(this.btnTarget);
            this.P5.Controls.Add(this.lbMode);
            this.P5.Controls.Add(this.cbMode);
            this.P5.Dock = System.Windows.Forms.DockStyle.Top;
            this.P5.Location = new System.Drawing.Point(0, 0);
            this.P5.Name = "P5";
            this.P5.Size = new System.Drawing.Size(890, 30);
            this.P5.TabIndex = 8;
            // 
            // lbID
            // 
            this.lbID.AutoSize = true;
            this.lbID.Location = new System.Drawing.Point(7, 6);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(32, 17);
            this.lbID.TabIndex = 46;
            this.lbID.Text = "ID:0";
            // 
            // lbMaxCount
            // 
            this.lbMaxCount.AutoSize = true;
            this.lbMaxCount.Location = new System.Drawing.Point(863, 6);
            this.lbMaxCount.Name = "lbMaxCount";
            this.lbMaxCount.Size = new System.Drawing.Size(15, 17);
            this.lbMaxCount.TabIndex = 44;
            this.lbMaxCount.Text = "0";
            this.lbMaxCount.Visible = false;
            // 
            // lbRemark
            // 
            this.lbRemark.AutoSize = true;
            this.lbRemark.Location = new System.Drawing.Point(55, 6);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(56, 17);
            this.lbRemark.TabIndex = 2;
            this.lbRemark.Text = "Remark:";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(117, 3);
            this.txtRemark.MaxLength = 20;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(196, 24);
            this.txtRemark.TabIndex = 3;
            this.txtRemark.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            // 
            // btnTarget
            // 
            this.btnTarget.Location = new System.Drawing.Point(572, 2);
            this.btnTarget.Name = "btnTarget";
            this.btnTarget.Size = new System.Drawing.Size(110, 25);
            this.btnTarget.TabIndex = 6;
            this.btnTarget.Tag = "0";
            this.btnTarget.Text = "Show target";
            this.btnTarget.UseVisualStyleBackColor = true;
            this.btnTarget.Click += new System.EventHandler(this.btnTarget_Click);
            // 
            // lbMode
            // 
            this.lbMode.AutoSize = true;
            this.lbMode.Location = new System.Drawing.Point(319, 6);
            this.lbMode.Name = "lbMode";
            this.lbMode.Size = new System.Drawing.Size(45, 17);
            this.lbMode.TabIndex = 4;
            this.lbMode.Text = "Mode:";
            // 
            // cbMode
            // 
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode.FormattingEnabled = true;
            this.cbMode.Location = new System.Drawing.Point(370, 3);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(189, 23);
            this.cbMode.TabIndex = 5;
            this.cbMode.SelectedIndexChanged += new System.EventHandler(this.cbMode_SelectedIndexChanged);
            // 
            // P2
            // 
            this.P2.Controls.Add(this.pnlTarget);
            this.P2.Controls.Add(this.P3);
            this.P2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P2.Location = new System.Drawing.Point(0, 60);
            this.P2.Name = "P2";
            this.P2.Size = new System.Drawing.Size(890, 0);
            this.P2.TabIndex = 1;
            this.P2.VisibleChanged += new System.EventHandler(this.P1_VisibleChanged);
            // 
            // pnlTarget
            // 
            this.pnlTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTarget.Location = new System.Drawing.Point(0, 30);
            this.pnlTarget.Name = "pnlTarget";
            this.pnlTarget.Size = new System.Drawing.Size(890, 0);
            this.pnlTarget.TabIndex = 1;
            // 
            // P3
            // 
            this.P3.Controls.Add(this.btnSave);
            this.P3.Controls.Add(this.btnSure);
            this.P3.Controls.Add(this.txtTo);
            this.P3.Controls.Add(this.txtFrm);
            this.P3.Controls.Add(this.lbTo);
            this.P3.Controls.Add(this.lbFrm);
            this.P3.Controls.Add(this.lbTarget);
            this.P3.Dock = System.Windows.Forms.DockStyle.Top;
            this.P3.Location = new System.Drawing.Point(0, 0);
            this.P3.Name = "P3";
            this.P3.Size = new System.Drawing.Size(890, 30);
            this.P3.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnSave.Location = new System.Drawing.Point(572, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 25);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSure
            // 
            this.btnSure.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnSure.Location = new System.Drawing.Point(458, 2);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(110, 25);
            this.btnSure.TabIndex = 12;
            this.btnSure.Text = "Read";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // txtTo
            // 
            this.txtTo.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtTo.Location = new System.Drawing.Point(370, 3);
            this.txtTo.MaxLength = 2;
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(75, 24);
            this.txtTo.TabIndex = 11;
            this.txtTo.Text = "1";
            // 
            // txtFrm
            // 
            this.txtFrm.Font = new System.Drawing.Font("Calibri", 10F);
            this.txtFrm.Location = new System.Drawing.Point(235, 3);
            this.txtFrm.MaxLength = 2;
            this.txtFrm.Name = "txtFrm";
            this.txtFrm.Size = new System.Drawing.Size(75, 24);
            this.txtFrm.TabIndex = 10;
            this.txtFrm.Text = "1";
            // 
            // lbTo
            // 
            this.lbTo.AutoSize = true;
            this.lbTo.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTo.Location = new System.Drawing.Point(328, 6);
            this.lbTo.Name = "lbTo";
            this.lbTo.Size = new System.Drawing.Size(21, 17);
            this.lbTo.TabIndex = 9;
            this.lbTo.Text = "To";
            // 
            // lbFrm
            // 
            this.lbFrm.AutoSize = true;
            this.lbFrm.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbFrm.Location = new System.Drawing.Point(189, 6);
            this.lbFrm.Name = "lbFrm";
            this.lbFrm.Size = new System.Drawing.Size(37, 17);
            this.lbFrm.TabIndex = 8;
            this.lbFrm.Text = "From";
            // 
            // lbTarget
            // 
            this.lbTarget.AutoSize = true;
            this.lbTarget.Font = new System.Drawing.Font("Calibri", 10F);
            this.lbTarget.Location = new System.Drawing.Point(7, 5);
            this.lbTarget.Name = "lbTarget";
            this.lbTarget.Size = new System.Drawing.Size(161, 17);
            this.lbTarget.TabIndex = 7;
            this.lbTarget.Text = "Input target number(1-99):";
            // 
            // txtTimer
            // 
            this.txtTimer.Interval = 2000;
            this.txtTimer.Tick += new System.EventHandler(this.txtTimer_Tick);
            // 
            // SendRemakTimer
            // 
            this.SendRemakTimer.Interval = 2000;
            this.SendRemakTimer.Tick += new System.EventHandler(this.SendRemakTimer_Tick);
            // 
            // UserKeyControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.P2);
            this.Controls.Add(this.P1);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.Name = "UserKeyControl";
            this.Size = new System.Drawing.Size(890, 30);
            this.Load += new System.EventHandler(this.UserKeyControl_Load);
            this.P1.ResumeLayout(false);
            this.P4.ResumeLayout(false);
            this.P4.PerformLayout();
            this.P5.ResumeLayout(false);
            this.P5.PerformLayout();
            this.P2.ResumeLayout(false);
            this.P3.ResumeLayout(false);
            this.P3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// The signature matches ThreadFunction, so DoWork can Invoke it with one row's values.
        /// </summary>
        private delegate void FlushClient(object[] tmp1);
        #endregion
        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Panel P2;
        /// <summary>
        /// MaxLength 20 limits the characters typed. The senders separately cut the converted bytes
        /// to 20.
        /// </summary>
        public TextBox txtRemark;
        /// <summary>
        /// The header row. Its height is the collapsed height used here and by ResetStatus on
        /// sibling controls.
        /// </summary>
        public System.Windows.Forms.Panel P5;
        private Label lbRemark;
        private ComboBox cbMode;
        private Label lbMode;
        private System.Windows.Forms.Panel P3;
        /// <summary>
        /// Public so that ResetStatus on a sibling can reset its Tag and caption.
        /// </summary>
        public Button btnTarget;
        private Label lbTarget;
        private System.Windows.Forms.Panel pnlTarget;
        public Button btnSave;
        private Label lbFrm;
        public Button btnSure;
        /// <summary>
        /// MaxLength 2 holds the upper bound to two characters, which keeps offset sums within a
        /// byte.
        /// </summary>
        private TextBox txtTo;
        private TextBox txtFrm;
        private Label lbTo;
        /// <summary>
        /// A 2000 ms debounce: restarted on each remark edit, it sends once after typing stops.
        /// </summary>
        private Timer txtTimer;
        /// <summary>
        /// Repeats the remark send every 2000 ms until the flag is set or four resends have gone
        /// out.
        /// </summary>
        private Timer SendRemakTimer;
        /// <summary>
        /// Holds all option radios and the clock button. It starts hidden, and when shown it makes
        /// P1 taller.
        /// </summary>
        private System.Windows.Forms.Panel P4;
        private RadioButton rbCombinationOFF;
        private RadioButton rbCombinationON;
        private RadioButton rbLongPress;
        private RadioButton rbLong;
        private RadioButton rbShort;
        private RadioButton rbR2;
        private RadioButton rbR1;
        private RadioButton rbL2;
        private RadioButton rbL1;
        private RadioButton rbOn;
        private RadioButton rbOff;
        private RadioButton rb2;
        private RadioButton rb1;
        private Button btnClock;
        private RadioButton rbHigh;
        private RadioButton rbLow;
        /// <summary>
        /// Hidden and never shown to the user; it carries MaxCount and was handed to TargetsView at
        /// construction.
        /// </summary>
        private Label lbMaxCount;
        private RadioButton rbDryOFF;
        private RadioButton rbDryON;
        private Label lbID;
    }
}
