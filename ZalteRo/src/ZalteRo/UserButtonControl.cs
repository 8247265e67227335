/*
 * Edits one scene button held in CommonButtonTmp: its mode or enable flag, remark, status light,
 * dimming options, light colour, icon, and its list of control targets shown in an embedded
 * TargetsView grid. On Load, showCommonLight copies CommonButtonTmp into the controls while
 * isSetValue is raised, so the change handlers stay quiet. After that, each handler writes the
 * edits back through getCommonButtonValue, sets one isSave flag and raises UserControlChannged or
 * UserControlRemove. To read targets, a 30-byte request goes into CsConst.MyUPload2DownLists and a
 * worker thread drains CsConst.TargetsBuf into Targets and the grid while a modal FrmDownloadShow
 * is open. Saving queues one buffer per grid row and then opens the same dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static CommonUserControl.LoadControlsText;
using ControlTargets = ZalteRo.UVCMD.ControlTargets;

namespace ZalteRo
{
    /// <summary>
    /// 用户控件类用于场景按键控制时的界面输入
    /// </summary>
    public partial class UserButtonControl : UserControl
    {
        /// <summary>
        /// 子网ID
        /// </summary>
        private byte SubnetID = 0;
        /// <summary>
        /// 设备ID
        /// </summary>
        private byte DeviceID = 0;
        /// <summary>
        /// Passes the edited CommonButton itself as the event argument, so a listener gets the
        /// button data directly.
        /// </summary>
        public delegate void ButtonvalueChanged(object sender, CommonButton e);//声明类型
        /// <summary>
        /// 显示目标变化的委托
        /// </summary>
        public delegate void ShowTargetDelegate(object sender, EventArgs e);
        /// <summary>
        /// 移除按键的事件
        /// </summary>
        public event ButtonvalueChanged UserControlRemove=null;
        /// <summary>
        /// 按键变化时的事件
        /// </summary>
        public event ButtonvalueChanged UserControlChannged = null;
        /// <summary>
        /// 设备类型
        /// </summary>
        private int DeviceType = 0;
        /// <summary>
        /// 按键序号
        /// </summary>
        public int DIndex { get; set; }
        /// <summary>
        /// Upper bound for target numbers. It is handed to TargetsView at construction and checked
        /// by txtTo_Leave; cbButtonType_SelectedIndexChanged sets it to 49, 1 or 99.
        /// </summary>
        private int _MaxCount = 99;
        /// <summary>
        /// 最大目标个数
        /// </summary>
        public int MaxCount
        {
            get { return _MaxCount; }
            set { _MaxCount = value; }
        }
        /// <summary>
        /// 按键暂存类
        /// </summary>
        public CommonButton CommonButtonTmp;
        /// <summary>
        /// 按键目标界面的控件
        /// </summary>
        public TargetsView myTagetsView { get; set; }
        /// <summary>
        /// 数据是否设置完成，如果不完成可以不做事件处理
        /// </summary>
        private bool isSetValue = false;
        /// <summary>
        /// 是否正在处理按键目标
        /// </summary>
        private bool isDeal = false;
        /// <summary>
        /// 程序是否能处理后台目标
        /// </summary>
        private bool isStartReceive = false;
        /// <summary>
        /// 当幕景或者全开关读目标时，不执行事件
        /// </summary>
        private bool isLoadScene = false;
        /// <summary>
        /// 用户场景按键控制构造函数
        /// </summary>
        public UserButtonControl()
        {
            // Leaves CommonButtonTmp and myTagetsView null. UserButtonControl_Load reads
            // CommonButtonTmp.ID, so a control built this way needs CommonButtonTmp set before it
            // loads.
            InitializeComponent();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="devicetype">设备类型</param>
        /// <param name="temp">按键暂存类</param>
        /// <param name="dindex">按键号</param>
        /// <param name="subnetid">子网ID</param>
        /// <param name="deviceid">设备ID</param>
        public UserButtonControl(int devicetype, CommonButton temp, int dindex, byte subnetid, byte deviceid)
        {
            InitializeComponent();
            DeviceType = devicetype;
            CommonButtonTmp = temp;
            DIndex = dindex;
            SubnetID = subnetid;
            DeviceID = deviceid;
            // Nothing has changed MaxCount yet, so the view is built with 99.
            myTagetsView = new TargetsView(DeviceType, MaxCount);
            // Grid edits go through dgvTarget_CellValueChanged, which copies the row back into the
            // matching ControlTargets entry.
            myTagetsView.dgvTarget.CellValueChanged += dgvTarget_CellValueChanged;
            myTagetsView.Dock = DockStyle.Fill;
            // The view fills PnlView, which sits under the pnlInput strip of From/To boxes and
            // buttons inside pnlTarget.
            PnlView.Controls.Add(myTagetsView);
        }

        /// <summary>
        /// 处理是否显示按键目标事件
        /// </summary>
        public event ShowTargetDelegate ShowTargetEvent;
        /// <summary>
        /// 点击颜色框时的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlColor_Click(object sender, EventArgs e)
        {
            // BackColor changes only when the dialog is confirmed. That change fires
            // pnlColor_BackColorChanged, which stores the colour in CommonButtonTmp.
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                (sender as Panel).BackColor = colorDialog1.Color;
            }
        }
        /// <summary>
        /// 点击显示目标的按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTarget_Click(object sender, EventArgs e)
        {
            int tmp1 = Convert.ToInt32((sender as Button).Tag);
            // Image index 0 or 1 of imageList2 is the expand state: 0 means the target list is
            // hidden now and is about to be shown.
            if ((sender as Button).ImageIndex==0)//"1"
            {
                (sender as Button).ImageIndex = 1;//点击向下显示后显示向上图片
                // Showing pnlTarget fires P1_VisibleChanged, which adds the panel's 400 px to the
                // control height.
                pnlTarget.Visible = true;//显示目标页面
                // Rebuilds the grid from CommonButtonTmp.Targets each time the list opens, so it
                // reflects targets read or edited since the last time.
                showTarget();//显示目标列表数据
            }
            else//"2"
            {
                (sender as Button).ImageIndex = 0;//点击向上隐藏后显示向下图片
                pnlTarget.Visible = false;//隐藏目标页面
            }
            // Raised after the height has changed, so a parent that lays out several button
            // controls can re-arrange them.
            if (ShowTargetEvent != null) ShowTargetEvent(this, e);//显示目标变化事件，设置高度
        }
        /// <summary>
        /// 显示按键目标
        /// </summary>
        public void showTarget()
        {
            // Rows.Add raises CellValueChanged. The flag makes dgvTarget_CellValueChanged return,
            // so loading rows does not write them back into Targets.
            isLoadScene = true;
            // Clears first; otherwise each expand would add the same targets again.
            myTagetsView.dgvTarget.Rows.Clear();
            for (int i = 0; i < CommonButtonTmp.Targets.Count; i++)
            {
                DisplayTmpCommandToDataGridView(CommonButtonTmp.Targets[i]);//显示目标
            }
            myTagetsView.setAllControlVisible(false);
            isLoadScene = false;
        }
        /// <summary>
        /// 删除按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (CommonButtonTmp == null) return;
            // The prompt is an INI text with the remark formatted into it. Only OK marks the
            // button for removal.
            if (MessageBox.Show(string.Format(CsConst.mstrINIDefault.IniReadValue("Public", "99333", ""), txtRemark.Text), "", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.OK)
            {
                // Mode 0 is also what unchecking chbEnable writes. Listeners of UserControlRemove
                // receive it together with isSaveMode.
                CommonButtonTmp.Mode = 0;
                CommonButtonTmp.isSaveMode = true;
                if (UserControlRemove != null) UserControlRemove(this, CommonButtonTmp);
            }
        }
        /// <summary>
        /// 控件加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserButtonControl_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            // The key handlers are attached here rather than in the designer, so both
            // target-number boxes share the HDLPF input filtering.
            txtFrm.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtFrm.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            txtTo.KeyPress += new KeyPressEventHandler(HDLPF.txt_KeyPress);
            txtTo.KeyUp += new KeyEventHandler(HDLPF.txt_KeyUp);
            cbIconType.Items.Clear();
            // Keys are built as "000" plus a two-digit number: i = 1 gives "00001", i = 12 gives
            // "00012". The 12 entries match the 12 images in imageList1 that cbIconType_DrawItem
            // draws by the same index.
            for (int i = 1; i <= 12; i++) cbIconType.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunTouchPanleIconType", "000" + i.ToString("D2"), ""));//四寸面板继续支持图片
            // For these device types the list is replaced with 17 names, keys "00001" to "00017".
            // That matches imageList3, which cbIconType_DrawItem picks for the same type lists.
            if (FourCunTouchPanleDeviceType.intWelveTroDeviceType.Contains(DeviceType)
                ||FourCunTouchPanleDeviceType.intPanelSceneIconWith17.Contains(DeviceType))
            {
                cbIconType.Items.Clear();
                for (int i = 1; i <= 17; i++)
                {
                    cbIconType.Items.Add(CsConst.mstrINIDefault.IniReadValue("FourCunTouchPanleIconTypeNew", "000" + i.ToString("D2"), ""));
                }
            }


            // A button with ID 3 shows "scene.3".
            lbNum.Text = "scene." + CommonButtonTmp.ID.ToString();
            // Runs after the icon items exist, because showCommonLight sets
            // cbIconType.SelectedIndex from the stored icon number.
            showCommonLight();
        }

        /// <summary>
        /// 当修改控件时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvTarget_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report index -1 and are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
            if (myTagetsView.dgvTarget[e.ColumnIndex, e.RowIndex].Value == null) return;
            // Set while rows are filled by showTarget or a background read, so those fills are not
            // treated as user edits.
            if (isLoadScene) return;
            // Builds the command bytes for this row. Offsets 2 to 8 hold type, subnet, device and
            // four parameters; btnSave_Click uses offsets 0 and 1 for button ID and target number.
            byte[] tmpwitstring = RENVETOSysPF.GetReadyCMDDataFromDataGrid(myTagetsView.dgvTarget, e.RowIndex, DeviceType);
            // Column 0 holds the target number as displayed, which DisplayTmpCommandToDataGridView
            // writes first in each row.
            byte myTargetID = Convert.ToByte(myTagetsView.dgvTarget[0, e.RowIndex].Value.ToString());
            // Item 2 of cbButtonType is the "00021" mode with ON/OFF halves. With OFF selected,
            // displayed numbers 1 to 49 map to stored IDs 50 to 98, so row 3 edits target ID 52.
            if (cbButtonType.SelectedIndex == 2 && rbOff.Checked == true) myTargetID = (byte)(myTargetID + 49);
            // With no target of that ID in Targets, the edit stays in the grid only.
            ControlTargets myControlTargets = CommonButtonTmp.Targets.Where(P => P.ID == myTargetID).FirstOrDefault();
            if (myControlTargets != null)
            {
                myControlTargets.Type =tmpwitstring[2];
                myControlTargets.SubnetID = tmpwitstring[3];
                myControlTargets.DeviceID = tmpwitstring[4];
                myControlTargets.Param1 = tmpwitstring[5];
                myControlTargets.Param2 = tmpwitstring[6];
                myControlTargets.Param3 = tmpwitstring[7];
                myControlTargets.Param4 = tmpwitstring[8];
            }
        }

        /// <summary>
        /// 设置目标号来自
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFrm_Leave(object sender, EventArgs e)
        {
            // Validates the From box when focus leaves it, using the current To value as its upper
            // bound.
            string strFrm = txtFrm.Text;
            int intTo = Convert.ToInt32(txtTo.Text);
            int intSelectIndex = MaxCount;
            if(intTo> MaxCount)
            {
                intSelectIndex = MaxCount;
            }
            else
            {
                intSelectIndex = intTo;
            }

            // The From text is checked against the range 1 to intTo; a passing value keeps the
            // text and only moves the caret to its end.
            if (HDLPF.IsRightNumStringMode(strFrm,1, intTo))
            {
                txtFrm.SelectionStart = txtFrm.Text.Length;
            }
            else
            {
                // An emptied box is reset to "1".
                if (txtFrm.Text == null || txtFrm.Text == "")
                {
                    txtFrm.Text = "1";
                }
                else
                {
                    // Any other failing value resets both boxes to "1" and moves focus to To. From
                    // 7 with To 5, when rejected, becomes From 1, To 1.
                    txtFrm.Text = "1";
                    txtTo.Text = txtFrm.Text;
                    txtTo.Focus();
                    txtTo.SelectionStart = txtTo.Text.Length;
                }
            }
        }
        /// <summary>
        /// 设置目标号去
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtTo_Leave(object sender, EventArgs e)
        {
            string strTo = txtTo.Text;
            int intFrm = Convert.ToInt32(txtFrm.Text);
            // IsNumStringMode gets From as the lower bound and MaxCount as the upper bound, and
            // returns the text to show. Its result replaces whatever was typed.
            txtTo.Text = HDLPF.IsNumStringMode(strTo,intFrm, MaxCount);
            txtTo.SelectionStart = txtTo.Text.Length;
           
        }
        /// <summary>
        /// 点击同步按钮按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSure_Click(object sender, EventArgs e)
        {
            // Reads run only in CommonEdit mode. The ON/OFF radio handlers call this too, so in
            // other modes switching ON/OFF reads nothing.
            if (CsConst.MyEditMode == EditMode.CommonEdit)
            {
                BackGroundReadTargets();
            }
        }
        /// <summary>
        /// 后台处理按键目标
        /// </summary>
        private void BackGroundReadTargets()
        {
            // Stays set for the whole modal read, because the worker adds grid rows that would
            // otherwise trigger write-back.
            isLoadScene = true;
            // The old list is dropped; the worker appends each received target to this new list.
            CommonButtonTmp.Targets = new List<ControlTargets>();
            // Resets the shared flags and the receive queue before the worker thread is started.
            CsConst.isStopDealReadTargets = false;
            CsConst.isEndDealTargetsBackground = false;
            CsConst.TargetsBuf = new Queue<byte[]>();
            // Grid rows are cleared to match the emptied target list before new ones arrive.
            myTagetsView.dgvTarget.Rows.Clear();
            myTagetsView.setAllControlVisible(false);
            Cursor.Current = Cursors.Default;
            // Holds the single request built below. MyUpload2Down is set to 4 here and to 5 in
            // BackGroundSaveTargets before the same dialog is shown.
            CsConst.MyUPload2DownLists = new List<byte[]>();
            byte[] MyUPload2Down2 = new byte[30];
            MyUPload2Down2[0] = SubnetID;
            MyUPload2Down2[1] = DeviceID;
            // Stored high byte first: 57344 / 256 = 224 and 57344 % 256 = 0.
            int i = 57344;
            MyUPload2Down2[2] = Convert.ToByte(i / 256);
            MyUPload2Down2[3] = Convert.ToByte(i % 256);
            // Device type and button index are split the same way, e.g. DIndex 5 gives 0 and 5.
            // Convert.ToByte throws OverflowException when a quotient exceeds 255.
            MyUPload2Down2[4] = Convert.ToByte(DeviceType / 256);
            MyUPload2Down2[5] = Convert.ToByte(DeviceType % 256);
            MyUPload2Down2[6] = Convert.ToByte(DIndex / 256);
            MyUPload2Down2[7] = Convert.ToByte(DIndex % 256);
            // From and To go in as single bytes, so the box text must parse to 0 to 255.
            MyUPload2Down2[8] = Convert.ToByte(txtFrm.Text);
            MyUPload2Down2[9] = Convert.ToByte(txtTo.Text);
            if (FourCunTouchPanleDeviceType.intWelveTroDeviceType.Contains(DeviceType))
            {
                if (rbOn.Visible && rbOff.Visible && rbOff.Checked)
                {
                    // In the OFF half both ends are shifted by 49: From 1 To 10 becomes 50 and 59,
                    // matching the ID mapping used when rows are shown and saved.
                    MyUPload2Down2[8] = Convert.ToByte(Convert.ToInt16(txtFrm.Text) + 49);
                    MyUPload2Down2[9] = Convert.ToByte(Convert.ToInt16(txtTo.Text) + 49);
                }
            }
            // Fixed bytes, followed by the button ID in byte 12.
            MyUPload2Down2[10] = 27;
            MyUPload2Down2[11] = 2;
            MyUPload2Down2[12] = Convert.ToByte(CommonButtonTmp.ID);
            isDeal = false;
            // Set before the thread starts; otherwise the loop in timer1_Tick would exit at once.
            isStartReceive = true;
            System.Threading.Thread TimerThread = new System.Threading.Thread(timer1_Tick);
            // The worker runs while ShowDialog below blocks this thread, taking targets from
            // CsConst.TargetsBuf as they are queued.
            TimerThread.Start();
            CsConst.MyUPload2DownLists.Add(MyUPload2Down2);
            CsConst.MyUpload2Down = 4;
            FrmDownloadShow tempFDS = new FrmDownloadShow();
            // Blocks until the dialog closes. Only then does clearing isStartReceive end the
            // worker's loop.
            tempFDS.ShowDialog();
          
            isStartReceive = false;
            isLoadScene = false;
        }
        /// <summary>
        /// 显示多线程委托
        /// </summary>
        /// <param name="tmp1"></param>
        private delegate void FlushClient(object[] tmp1);
        /// <summary>
        /// 线程方法
        /// </summary>
        /// <param name="obj"></param>
        private void ThreadFunction(object[] obj)
        {
            // Runs on the grid's UI thread when called through Invoke from
            // DisplayTmpCommandToDataGridView.
            myTagetsView.dgvTarget.Rows.Add(obj);
        }

        /// <summary>
        /// 点击保存按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Resets the shared flag and gives the save a fresh queue, so no buffers are left from
            // an earlier read or save.
            CsConst.isEndDealTargetsBackground = false;
            CsConst.TargetsBuf = new Queue<byte[]>();
            // Disabled until BackGroundSaveTargets returns after its modal dialog, which blocks a
            // second save.
            btnSave.Enabled = false;
            for (int i = 0; i < myTagetsView.dgvTarget.RowCount; i++)
            {
                
                byte[] tmp2 = RENVETOSysPF.GetReadyCMDDataFromDataGrid(myTagetsView.dgvTarget, i, DeviceType);
                // Byte 0 of each row buffer is replaced by the button ID.
                tmp2[0] = CommonButtonTmp.ID;
                if (cbButtonType.SelectedIndex == 2 && rbOff.Checked == true)
                {
                    // Same OFF-half shift as in reading: displayed target 2 is saved as 51.
                    tmp2[1] = (byte)(tmp2[1] + 49);
                }
                // Buffers are queued in grid row order.
                CsConst.TargetsBuf.Enqueue(tmp2);
            }
            BackGroundSaveTargets();
        }

        /// <summary>
        /// 后台保存目标
        /// </summary>
        private void BackGroundSaveTargets()
        {
            CsConst.MyUPload2DownLists = new List<byte[]>();
            byte[] MyUPload2Down2 = new byte[30];
            MyUPload2Down2[0] = SubnetID;
            MyUPload2Down2[1] = DeviceID;
            // 57346 / 256 = 224 and 57346 % 256 = 2.
            int i = 57346;
            MyUPload2Down2[2] = Convert.ToByte(i / 256);
            MyUPload2Down2[3] = Convert.ToByte(i % 256);
            MyUPload2Down2[4] = Convert.ToByte(DeviceType / 256);
            MyUPload2Down2[5] = Convert.ToByte(DeviceType % 256);
            MyUPload2Down2[6] = Convert.ToByte(DIndex / 256);
            MyUPload2Down2[7] = Convert.ToByte(DIndex % 256);
            // Byte 8 is fixed at 1 and byte 9 holds the number of queued rows, e.g. 12 rows give
            // 12. More than 255 rows would make Convert.ToByte throw.
            MyUPload2Down2[8] = Convert.ToByte(1);
            MyUPload2Down2[9] = Convert.ToByte(CsConst.TargetsBuf.Count);
            CsConst.MyUPload2DownLists.Add(MyUPload2Down2);
            CsConst.MyUpload2Down = 5;
            FrmDownloadShow tempFDS = new FrmDownloadShow();
            tempFDS.ShowDialog();
            // Re-enabled only after the modal dialog returns.
            btnSave.Enabled = true;
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// 选择下拉框改变的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbIconType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // showCommonLight sets SelectedIndex with isSetValue raised, so loading does not count
            // as an edit.
            if (isSetValue) return;
            if (CommonButtonTmp == null) return;
            // Each handler sets only the isSave flag for its own field. getCommonButtonValue then
            // refreshes all visible fields in CommonButtonTmp.
            CommonButtonTmp.isSaveIcon = true;
            getCommonButtonValue();
            if (UserControlChannged != null) UserControlChannged(this, CommonButtonTmp);
        }
        /// <summary>
        /// 按键文本框变化时的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtRemark_TextChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if (!FourCunTouchPanleDeviceType.intHoneyWellScene64TargetDeviceTypeList.Contains(DeviceType))
            {
                // Limit passed is 13 UTF-8 bytes here, or 20 default-encoding bytes for HoneyWell types.
                // getCommonButtonValue stores at most 20 bytes.
                txtRemark.Text = CommonFunction.GetRightString(txtRemark.Text, 1, null, 13);
            }
            else
            {
                // For HoneyWell types the text is cut with mode 0 at 20; other types are cut with
                // mode 1 at 13 above.
                txtRemark.Text = CommonFunction.GetRightString(txtRemark.Text, 0, null, 20);
            }
            // Assigning Text moves the caret to the start, so it is put back at the end for
            // continued typing.
            txtRemark.SelectionStart = txtRemark.Text.Length;
            if (CommonButtonTmp == null) return;
            CommonButtonTmp.isSaveRemark = true;
            getCommonButtonValue();
            if (UserControlChannged != null) UserControlChannged(this, CommonButtonTmp);
        }
        /// <summary>
        /// 显示界面的变化
        /// </summary>
        private void showCommonLight()
        {
            // Stays raised until the end, so the handlers called or triggered below update control
            // state without writing back or raising events.
            isSetValue = true;
            chbEnable.Visible = CommonButtonTmp.isShowMode;
            lbRemark.Visible = CommonButtonTmp.ShowRemark;
            txtRemark.Visible = CommonButtonTmp.ShowRemark;
            chbStatus.Visible = CommonButtonTmp.isShowStateLight;
            chbDimming.Visible = CommonButtonTmp.isShowEnableDimmer;
            chbSaveDimming.Visible = CommonButtonTmp.isShowSaveDimmer;
            lbColor.Visible = CommonButtonTmp.isShowStateLightColor;
            pnlColor.Visible = CommonButtonTmp.isShowStateLightColor;
            lbIconType.Visible = CommonButtonTmp.isShowIcon;
            cbIconType.Visible = CommonButtonTmp.isShowIcon;
            // P2 shows only when one of its options applies. Its VisibleChanged handler then
            // recomputes the control height.
            P2.Visible = chbStatus.Visible || chbDimming.Visible || chbSaveDimming.Visible || pnlColor.Visible;
            if (FourCunTouchPanleDeviceType.intWelveTroDeviceType.Contains(DeviceType))
            {
                // For these device types the mode is picked from cbButtonType instead of the
                // enable checkbox.
                if (CommonButtonTmp.isShowMode)
                {
                    chbEnable.Visible = false;
                    cbButtonType.Visible = true;

                    // Items are added in the order 00000, 00004, 00021, then 00005 and 00001 for
                    // HoneyWell types. Index 2 is therefore always the 00021 mode that other code
                    // checks by index.
                    cbButtonType.Items.Clear();
                    cbButtonType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00000", ""));
                    cbButtonType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00004", ""));
                    cbButtonType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00021", ""));
                    if (FourCunTouchPanleDeviceType.intHoneyWellScene64TargetDeviceTypeList.Contains(DeviceType))
                    {
                        cbButtonType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00005", ""));
                        cbButtonType.Items.Add(CsConst.mstrINIDefault.IniReadValue("keyMode", "00001", ""));
                    }

                    // Index 0 is the default. Setting Text on the drop-down list then selects the
                    // item matching Mode, and a Mode with no matching item stays at index 0.
                    cbButtonType.SelectedIndex = 0;
                    if (CommonButtonTmp.Mode == 4)
                    {
                        cbButtonType.Text = CsConst.mstrINIDefault.IniReadValue("keyMode", "00004", "");
                    }
                    else if (CommonButtonTmp.Mode == 21)
                    {
                        cbButtonType.Text = CsConst.mstrINIDefault.IniReadValue("keyMode", "00021", "");
                    }
                    else if (CommonButtonTmp.Mode == 5)
                    {
                        cbButtonType.Text = CsConst.mstrINIDefault.IniReadValue("keyMode", "00005", "");
                    }
                    else if (CommonButtonTmp.Mode == 1)
                    {
                        cbButtonType.Text = CsConst.mstrINIDefault.IniReadValue("keyMode", "00001", "");
                    }



                }
            }

            if (chbEnable.Visible)
            {
                // Modes 1 to 254 show as enabled; 0 and 0xFF show as disabled.
                if (CommonButtonTmp.Mode >= 1 && CommonButtonTmp.Mode != 0xFF) chbEnable.Checked = true;
                else chbEnable.Checked = false;
            }
            if (txtRemark.Visible)
            {
                // An all-255 remark counts as unset and leaves the box as it is.
                if (!CommonFunction.isArrayAll255(CommonButtonTmp.aryRemark))
                {
                    if (FourCunTouchPanleDeviceType.intHoneyWellScene64TargetDeviceTypeList.Contains(DeviceType))
                    {
                        // HoneyWell types decode the remark with HDLPF.Byte2String, others as
                        // UTF-8. getCommonButtonValue encodes it back the same way.
                        txtRemark.Text = HDLPF.Byte2String(CommonButtonTmp.aryRemark);
                    }
                    else
                    {
                        txtRemark.Text = System.Text.Encoding.UTF8.GetString(CommonButtonTmp.aryRemark);
                    }
                }
            }
            if (chbStatus.Visible)
            {
                chbStatus.Checked = (CommonButtonTmp.StateLight == 1);
            }
            if (chbDimming.Visible)
            {
                chbDimming.Checked = (CommonButtonTmp.EnableDimmer == 1);
            }
            if (chbSaveDimming.Visible)
            {
                chbSaveDimming.Checked = (CommonButtonTmp.SaveDimmer == 1);
            }
            if (pnlColor.Visible)
            {
                pnlColor.BackColor = CommonButtonTmp.StateLightColor;
            }
            if (cbIconType.Visible)
            {
                // bytIcon is 1-based: icon 1 selects item 0, and 0 gives -1, which leaves nothing
                // selected.
                cbIconType.SelectedIndex = CommonButtonTmp.bytIcon - 1;
            }
            if (chbEnable.Visible)
            {
                // Called directly so the enable state of the dependent controls matches the loaded
                // mode. The handler returns before writing data while isSetValue is set.
                chbEnable_CheckedChanged(chbEnable, null);
            }
            if (cbButtonType.Visible)
            {
                cbButtonType_SelectedIndexChanged(cbButtonType, null);
            }
            isSetValue = false;
        }
        /// <summary>
        /// 获取动态按键的值
        /// </summary>
        private void getCommonButtonValue()
        {
            if (CommonButtonTmp == null) return;
            if (txtRemark.Visible)
            {
                // A fresh zero-filled 20-byte buffer. The remark is written only for types in
                // intFourCunTouchPanleDeviceType; other types keep all zeros.
                CommonButtonTmp.aryRemark = new byte[20];
                if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))
                {
                    if (FourCunTouchPanleDeviceType.intHoneyWellScene64TargetDeviceTypeList.Contains(DeviceType))
                    {
                        byte[] aryRemark = HDLUDP.StringToByte(txtRemark.Text);
                        // Encoded text longer than 20 bytes is cut: 25 bytes keep the first 20.
                        if (aryRemark.Length <= 20) Array.Copy(aryRemark, 0, CommonButtonTmp.aryRemark, 0, aryRemark.Length);
                        else Array.Copy(aryRemark, 0, CommonButtonTmp.aryRemark, 0, 20);
                    }
                    else
                    {
                        byte[] aryRemark = System.Text.Encoding.UTF8.GetBytes(txtRemark.Text);
                        if (aryRemark.Length <= 20) Array.Copy(aryRemark, 0, CommonButtonTmp.aryRemark, 0, aryRemark.Length);
                        else Array.Copy(aryRemark, 0, CommonButtonTmp.aryRemark, 0, 20);
                    }
                }

 
            }
            // Each field is written only when its control is visible, so settings hidden for this
            // button keep their loaded values.
            if (chbStatus.Visible)
            {
                if (chbStatus.Checked) CommonButtonTmp.StateLight = 1;
                else CommonButtonTmp.StateLight = 0;
            }
            if (chbDimming.Visible)
            {
                if (chbDimming.Checked) CommonButtonTmp.EnableDimmer = 1;
                else CommonButtonTmp.EnableDimmer = 0;
            }
            if (chbSaveDimming.Visible)
            {
                if (chbSaveDimming.Checked) CommonButtonTmp.SaveDimmer = 1;
                else CommonButtonTmp.SaveDimmer = 0;
            }
            if (pnlColor.Visible)
            {
                CommonButtonTmp.StateLightColor = pnlColor.BackColor;
            }
            if (cbIconType.Visible)
            {
                // Reverse of the load mapping: item 0 is stored as icon 1.
                CommonButtonTmp.bytIcon = Convert.ToByte(cbIconType.SelectedIndex + 1);
            }
        }
        /// <summary>
        /// 状态指示灯的选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if (CommonButtonTmp == null) return;
            // Marks only the status-light field for saving; the other fields are refreshed but not
            // flagged.
            CommonButtonTmp.isSaveStatusLight = true;
            getCommonButtonValue();
            if (UserControlChannged != null) UserControlChannged(this, CommonButtonTmp);
        }
        /// <summary>
        /// 状态指示灯颜色的改变选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlColor_BackColorChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if (CommonButtonTmp == null) return;
            // Also reached through pnlColor_Click, after a colour is confirmed in the dialog.
            CommonButtonTmp.isSaveStatusLightColor = true;
            getCommonButtonValue();
            if (UserControlChannged != null) UserControlChannged(this, CommonButtonTmp);
        }
        /// <summary>
        /// 保存调光值的选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbSaveDimming_CheckedChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            // Same pattern as the other option handlers: guard, flag, copy values, notify.
            CommonButtonTmp.isSaveDimmer = true;
            getCommonButtonValue();
            if (UserControlChannged != null) UserControlChannged(this, CommonButtonTmp);
        }
        /// <summary>
        /// 允许调光的选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbDimming_CheckedChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            if (CommonButtonTmp == null) return;
            // Marks the enable-dimming field for saving.
            CommonButtonTmp.isSaveEnableDimmer = true;
            getCommonButtonValue();
            if (UserControlChannged != null) UserControlChannged(this, CommonButtonTmp);
        }
        /// <summary>
        /// 显示第一行或者第二行时的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void P1_VisibleChanged(object sender, EventArgs e)
        {
            // Shared by P1, P2 and pnlTarget. The height is rebuilt from the visible panels: 32 +
            // 32 + 400 = 464 when all are shown, 32 when only P1 is.
            Height = P1.Height;
            if (P2.Visible) Height += P2.Height;
            if (pnlTarget.Visible) Height += pnlTarget.Height;
        }

        /// <summary>
        /// 后台解析按键目标
        /// </summary>
        private void timer1_Tick()
        {
            // Polls the queue without waiting until BackGroundReadTargets clears isStartReceive
            // after the dialog closes.
            while(isStartReceive)
            {if (CsConst.TargetsBuf.Count > 0)
            {
                isDeal = true;
                byte[] cmd= CsConst.TargetsBuf.Dequeue();
                if (cmd!=null)
                {
                    ControlTargets myControlTargets = new ControlTargets();
                    // Received buffers use offsets 0 to 7 for ID, type, subnet, device and four
                    // parameters. The grid command arrays use offsets 2 to 8 instead.
                    myControlTargets.ID = cmd[0];
                    myControlTargets.Type = cmd[1];
                    myControlTargets.SubnetID = cmd[2];
                    myControlTargets.DeviceID = cmd[3];
                    myControlTargets.Param1 = cmd[4];
                    myControlTargets.Param2 = cmd[5];
                    myControlTargets.Param3 = cmd[6];
                    myControlTargets.Param4 = cmd[7];
                    // Appended to the list that BackGroundReadTargets created for this read.
                    CommonButtonTmp.Targets.Add(myControlTargets);
                    // Called on the worker thread, so the display method has to marshal to the UI
                    // thread.
                    DisplayTmpCommandToDataGridView(myControlTargets);
                }
                isDeal = false;
            }

            }
        }
        /// <summary>
        /// 将按键目标添加到目标列表
        /// </summary>
        /// <param name="oCmd"></param>
        private void DisplayTmpCommandToDataGridView(ControlTargets oCmd)
        {
            string strKeyFunType = "";
            // The type code is looked up to get the text shown in the function column.
            strKeyFunType = RENVETOSysPF.InquireKeyFunTypeStringFromDB(oCmd.Type);
            string str0 = oCmd.ID.ToString();
            // Inverse of the OFF-half shift: stored ID 52 shows as 3.
            if (cbButtonType.SelectedIndex == 2 && rbOff.Checked == true)
            {
                str0 = (oCmd.ID - 49).ToString();
            }
            string str2 = "0", str3 = "0", str4 = "0", str5 = "0";
                str2 = oCmd.Param1.ToString();
                str3 = oCmd.Param2.ToString();
                str4 = oCmd.Param3.ToString();
                str5 = oCmd.Param4.ToString();
            // SetParams may rewrite the type text and the four parameter strings in place before
            // the row is built.
            RENVETOSysPF.SetParams(ref strKeyFunType, ref str2, ref str3, ref str4, ref str5,0);
            // Column order: number, subnet, device, function, four parameters.
            // dgvTarget_CellValueChanged reads column 0 as the target number.
            object[] obj ={  str0, oCmd.SubnetID.ToString(), oCmd.DeviceID.ToString(),
                             strKeyFunType, str2, str3, str4, str5   };
            // True when called from the timer1_Tick worker. Invoke blocks that thread until the
            // row has been added.
            if (myTagetsView.dgvTarget.InvokeRequired)
            {
                FlushClient fc = ThreadFunction;
                myTagetsView.dgvTarget.Invoke(fc, new object[] { obj });
            }
            else
            {
                myTagetsView.dgvTarget.Rows.Add(obj);
            }
        }
        /// <summary>
        /// 移动过和离开的事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_MouseMove(object sender, MouseEventArgs e)
        {
            // Hover highlight; the background becomes light blue.
            setGoldenrodYellowColor(sender as Control);// 设置控件背景色 
        }

        private void btnDelete_MouseLeave(object sender, EventArgs e)
        {
            // Restores the control's own background, which the designer sets to white.
            setNormalColor(sender as Control);// 设置控件为默认返回色
        }

        public void setGoldenrodYellowColor(Control temp)
        {
            temp.BackColor = Color.LightBlue;
        }

        public void setYellowColor(Control temp)
        {
            // Sets the background to orange.
            temp.BackColor = Color.Orange;
        }

        public void setNormalColor(Control temp)
        {
            temp.BackColor = this.BackColor;
        }
        /// <summary>
        /// 选择使能按键的选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (chbEnable.Visible)
            {
                // The dependent controls follow the checkbox before the isSetValue check, so a
                // load through showCommonLight updates them too.
                txtRemark.Enabled = chbEnable.Checked;
                btnTarget.Enabled = chbEnable.Checked;
                P2.Enabled = chbEnable.Checked;
                pnlTarget.Enabled = chbEnable.Checked;
                cbIconType.Enabled = chbEnable.Checked;
                if (isSetValue) return;
                if (CommonButtonTmp == null) return;
                // Checked gives Mode 1 and unchecked gives Mode 0. The change is reported through
                // UserControlRemove, the same event the delete path uses.
                if (chbEnable.Checked) CommonButtonTmp.Mode = 1;
                else CommonButtonTmp.Mode = 0;
                CommonButtonTmp.isSaveMode = true;
                if (UserControlRemove != null) UserControlRemove(this, CommonButtonTmp);
            }
        }
        
        /// <summary>
        /// 绘制图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbIconType_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = e.Bounds;
            Font NormalFont = null;
            // The icon width sets how far right the item text starts.
            Size Max = imageList1.ImageSize;
            if (FourCunTouchPanleDeviceType.intWelveTroDeviceType.Contains(DeviceType)
                || FourCunTouchPanleDeviceType.intPanelSceneIconWith17.Contains(DeviceType) )
            {
                // These device types use the 17-image list, matching the 17 names loaded in
                // UserButtonControl_Load.
                Max = imageList3.ImageSize;
            }
            else
            {
                Max = imageList1.ImageSize;
            }
            // Index -1 (no item) draws nothing.
            if (e.Index >= 0)
            {
                NormalFont = cbIconType.Font;
                string n = cbIconType.Items[e.Index].ToString();
                StringFormat stringformat = new StringFormat();
                stringformat.Alignment = StringAlignment.Near;
                // Plain drop-down items get a white background. Image index equals item index, so
                // the name order must match the image list order.
                if (e.State == (DrawItemState.NoAccelerator | DrawItemState.NoFocusRect))
                {
                    e.Graphics.FillRectangle(new SolidBrush(Color.White), r);
                    if (FourCunTouchPanleDeviceType.intWelveTroDeviceType.Contains(DeviceType)
                    || FourCunTouchPanleDeviceType.intPanelSceneIconWith17.Contains(DeviceType) )
                    {
                        imageList3.Draw(e.Graphics, r.Left, r.Top, e.Index);
                    }
                    else
                    {
                        imageList1.Draw(e.Graphics, r.Left, r.Top, e.Index);
                    }
                    e.Graphics.DrawString(n, NormalFont, new SolidBrush(Color.Black), r.Left + Max.Width, r.Top + 1);
                    // 作用就是描绘焦点框
                    e.DrawFocusRectangle();
                }
                else if (e.State == (DrawItemState.NoAccelerator | DrawItemState.NoFocusRect | DrawItemState.Selected)
                  || e.State == (DrawItemState.Focus | DrawItemState.NoAccelerator | DrawItemState.NoFocusRect | DrawItemState.Selected)
                  || e.State == (DrawItemState.ComboBoxEdit | DrawItemState.Focus | DrawItemState.NoAccelerator | DrawItemState.NoFocusRect | DrawItemState.Selected)
                  || e.State == (DrawItemState.Focus | DrawItemState.NoFocusRect | DrawItemState.Selected)
                  || e.State == (DrawItemState.NoFocusRect | DrawItemState.Selected))
                {
                    e.Graphics.FillRectangle(new SolidBrush(Color.LightBlue), r);
                    if (FourCunTouchPanleDeviceType.intWelveTroDeviceType.Contains(DeviceType)
                    || FourCunTouchPanleDeviceType.intPanelSceneIconWith17.Contains(DeviceType) )
                    {
                        imageList3.Draw(e.Graphics, r.Left, r.Top, e.Index);
                    }
                    else
                    {
                        imageList1.Draw(e.Graphics, r.Left, r.Top, e.Index);
                    }
                    e.Graphics.DrawString(n, NormalFont, new SolidBrush(Color.Black), r.Left + Max.Width, r.Top + 1);
                    e.DrawFocusRectangle();
                }
                else
                {
                    // Any other state, such as the closed edit area, is drawn white.
                    e.Graphics.FillRectangle(new SolidBrush(Color.White), r);
                    if (FourCunTouchPanleDeviceType.intWelveTroDeviceType.Contains(DeviceType)
                 || FourCunTouchPanleDeviceType.intPanelSceneIconWith17.Contains(DeviceType))
                    {
                        imageList3.Draw(e.Graphics, r.Left, r.Top, e.Index);
                    }
                    else
                    {
                        imageList1.Draw(e.Graphics, r.Left, r.Top, e.Index);
                    }
                    e.Graphics.DrawString(n, NormalFont, new SolidBrush(Color.Black), r.Left + Max.Width, r.Top + 1);
                    e.DrawFocusRectangle();
                }
            }
        }
        /// <summary>
        /// 按键类型选项选择后的动作：改变最大按键数，显示开关选项等
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbButtonType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbButtonType.Visible)
            {
                bool isEnable = false;
                // The button counts as enabled when any mode other than "00000" is shown; empty
                // text also leaves it disabled.
                if (cbButtonType.Text == CsConst.mstrINIDefault.IniReadValue("keyMode", "00000", ""))
                {
                    isEnable = false;
                }
                else
                {
                    if (cbButtonType.Text != null && cbButtonType.Text != "")
                    {
                        isEnable = true;
                    }
                }
                txtRemark.Enabled = isEnable;
                btnTarget.Enabled = isEnable;
                P2.Enabled = isEnable;
                pnlTarget.Enabled = isEnable;
                cbIconType.Enabled = isEnable;

                // Rebuilds the range label from the part before '-': "Target no.(1-99):" becomes
                // "Target no.(1-49):" for the 00021 mode.
                string[] ItemCount = lbTarget.Text.Split('-');
                if (cbButtonType.Text == CsConst.mstrINIDefault.IniReadValue("keyMode", "00021", ""))
                {
                    // The 00021 mode splits targets into ON and OFF halves of 49. OFF IDs are
                    // shifted by 49 elsewhere in this class.
                    MaxCount = 49;
                    lbTarget.Text = ItemCount[0] + "-" + MaxCount.ToString() + "):";
                    rbOn.Visible = rbOff.Visible = true;
                    // When rbOn was not already checked and isSetValue is clear, this fires
                    // rbOn_CheckedChanged, which starts a target read.
                    rbOn.Checked = true;
                }
                else if (cbButtonType.Text == CsConst.mstrINIDefault.IniReadValue("keyMode", "00001", ""))
                {
                    // The 00001 mode allows one target only.
                    MaxCount = 1;
                    lbTarget.Text = ItemCount[0] + "-" + MaxCount.ToString() + "):";
                    rbOn.Visible = rbOff.Visible = false;
                }
                else
                {
                    MaxCount = 99;
                    lbTarget.Text = ItemCount[0] + "-" + MaxCount.ToString() + "):";
                    rbOn.Visible = rbOff.Visible = false;
                }
                if (isSetValue) return;
                if (CommonButtonTmp == null) return;
                // Maps the shown text back to a mode number. Text that matches no key leaves Mode
                // unchanged.
                if (cbButtonType.Text == CsConst.mstrINIDefault.IniReadValue("keyMode", "00000", ""))
                    CommonButtonTmp.Mode = 0;
                else if (cbButtonType.Text == CsConst.mstrINIDefault.IniReadValue("keyMode", "00004", ""))
                    CommonButtonTmp.Mode = 4;
                else if (cbButtonType.Text == CsConst.mstrINIDefault.IniReadValue("keyMode", "00021", ""))
                    CommonButtonTmp.Mode = 21;
                else if (cbButtonType.Text ==CsConst.mstrINIDefault.IniReadValue("keyMode", "00005", ""))
                    CommonButtonTmp.Mode = 5;
                else if (cbButtonType.Text ==CsConst.mstrINIDefault.IniReadValue("keyMode", "00001", ""))
                    CommonButtonTmp.Mode = 1;
                CommonButtonTmp.isSaveMode = true;
                // Mode changes are reported through UserControlRemove, as in
                // chbEnable_CheckedChanged.
                if (UserControlRemove != null) UserControlRemove(this, CommonButtonTmp); 
            }
        }
        /// <summary>
        /// 选择ON或OFF按钮后，执行读取的动作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbOff_CheckedChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            // Only the radio that becomes checked triggers a read, so one ON/OFF switch gives one
            // read of the new half.
            if (rbOff.Checked == true) btnSure_Click(null,null);
        }
        private void rbOn_CheckedChanged(object sender, EventArgs e)
        {
            if (isSetValue) return;
            // Same as the OFF handler, for the ON half.
            if (rbOn.Checked == true) btnSure_Click(null, null);
        }

 
    }
}
