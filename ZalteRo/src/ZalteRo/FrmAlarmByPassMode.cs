/*
 * Edits the alarm bypass mode of one security area and queues it to a device. The constructor
 * copies three bit-field bytes from a shared parameters object into fields. Load decodes their
 * bits into radio buttons and check boxes and shows one of two group boxes. Save rebuilds the
 * bytes from the controls and builds a 12-byte payload, taking the other bytes from the same
 * parameters object. It queues the payload through CsConst.mySends and writes the three bytes back
 * only if queuing succeeds. Both modes share bytNormal: bits 5 to 7 pick a 24-hour source and bits
 * 0 to 4 are security level flags.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DeviceCommon;

namespace ZalteRo {
    /// <summary>
    /// 报警旁路模式
    /// </summary>
    public class FrmAlarmByPassMode : Form {
        /// <summary>
        /// Working copies of the three bit-field bytes sent as data[9] to data[11]. Load decodes
        /// them into the controls, and Save rebuilds them from scratch.
        /// </summary>
        byte bytAlarm;
        /// <summary>
        /// Load treats any of bits 5 to 7 of this byte, or any nonzero bytAlarm, as 24-hour mode.
        /// </summary>
        byte bytNormal;
        byte bytEntryDelayTimes;
        /// <summary>
        /// Used only in Save, where its membership in CsConst.minAllWirelessDeviceType becomes the
        /// eighth argument of the send call.
        /// </summary>
        int MyDeviceType;
        /// <summary>
        /// Sent as data[0] of the payload.
        /// </summary>
        byte bytAreaID;
        /// <summary>
        /// Address passed to AddBufToSndList as the send target, separate from the sensor subnet
        /// and device IDs in data[3] and data[4].
        /// </summary>
        byte SubnetID, DeviceID;

        /// <summary>
        /// This is a reference to the caller's object, since a struct could not be set to null
        /// here. Save reads the loop, enable, sensor and trigger fields from it when the payload is
        /// built, and the write-back after a successful queue is visible to the caller.
        /// </summary>
        SecurityArea.AlarmByPassParameters oAlarmByPassParameters = null;

        #region 初始化
        /// <summary>
        /// This constructor leaves the parameters object null, so Save only works on a form built
        /// with the other constructor.
        /// </summary>
        public FrmAlarmByPassMode() {
            // With this constructor the three bytes stay 0, so Load selects other-level mode with
            // every box clear.
            InitializeComponent();
        }
        //oTemp是编辑时的原始值
        public FrmAlarmByPassMode(SecurityArea.AlarmByPassParameters oTemp, byte AreaId, int DeviceType, byte subnetid, byte deviceid) {
            // oTemp must not be null. Its three bypass bytes seed the form, and Save writes the
            // new bytes back into it.
            InitializeComponent();

            oAlarmByPassParameters = oTemp;
            MyDeviceType = DeviceType;
            bytAreaID = AreaId;

            // Only these three bytes are cached. The other payload bytes are read from oTemp when
            // Save runs, not here.
            bytAlarm = oTemp.AlarmByPassAlarmMode;
            bytNormal = oTemp.AlarmByPassNormalSetting;
            bytEntryDelayTimes = oTemp.AlarmByPassEntryDelayTimes;
            SubnetID = subnetid;
            DeviceID = deviceid;
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
        }
        #endregion

        #region 界面显示
        /// <summary>
        /// Errors while decoding are only written to debug output, and the form still opens with
        /// whatever controls were already set.
        /// </summary>
        private void FrmAlarmByPassMode_Load(object sender, EventArgs e) {
            try {
                //如果bytAlarm或bytNormal的高三位有值，代表24H，否则为另外一个安全等级
                if ((bytAlarm == 0 && RENVETOSysPF.GetBit(bytNormal, 7) == 0 && RENVETOSysPF.GetBit(bytNormal, 6) == 0 && RENVETOSysPF.GetBit(bytNormal, 5) == 0) == false) {
                    // Both groups are decoded below whatever the index, so the hidden group also
                    // reflects the stored bits. Radio buttons are only ever set to true. All eight
                    // 24-hour sources share grb24HourActiveZone, so only one stays checked, and a
                    // bytNormal source bit, set last, overrides a bytAlarm one. If no source bit
                    // is set, no radio is checked.
                    cmbModeSelect.SelectedIndex = 0; //切换24小时
                } else {
                    cmbModeSelect.SelectedIndex = 1; //切换其他安全级别
                }

                //24小时设置
                //报警位值
                if (RENVETOSysPF.GetBit(bytAlarm, 4) == 1) raoCurrent.Checked = true; 
                else if (RENVETOSysPF.GetBit(bytAlarm, 3) == 1) raoEmergency.Checked = true;
                else if (RENVETOSysPF.GetBit(bytAlarm, 2) == 1) rdoPanic.Checked = true;
                else if (RENVETOSysPF.GetBit(bytAlarm, 1) == 1) rdoGas.Checked = true;
                else if (RENVETOSysPF.GetBit(bytAlarm, 0) == 1) rdoFire.Checked = true;
                //正常位置为1时被激活
                if (RENVETOSysPF.GetBit(bytNormal, 7) == 1) raoTemperature.Checked = true;
                else if (RENVETOSysPF.GetBit(bytNormal, 6) == 1) raoPowerFailure.Checked = true;
                else if (RENVETOSysPF.GetBit(bytNormal, 5) == 1) raoSilentPanic.Checked = true;

                //其他安全等级设置bytNormal
                if (RENVETOSysPF.GetBit(bytNormal, 4) == 1) chkDay.Checked = true; else chkDay.Checked = false;
                // Each level box is set both ways and on its own, so any mix of bits 0 to 4 is
                // shown as stored. For example, 0x06 checks Away and Night.
                if (RENVETOSysPF.GetBit(bytNormal, 3) == 1) chkNightGuest.Checked = true; else chkNightGuest.Checked = false;
                if (RENVETOSysPF.GetBit(bytNormal, 2) == 1) chkNight.Checked = true; else chkNight.Checked = false;
                if (RENVETOSysPF.GetBit(bytNormal, 1) == 1) chkAway.Checked = true; else chkAway.Checked = false;
                if (RENVETOSysPF.GetBit(bytNormal, 0) == 1) chkVacation.Checked = true; else chkVacation.Checked = false;

                //入口延缓/布防延缓 bytEntryDelayTimes;
                if (RENVETOSysPF.GetBit(bytEntryDelayTimes, 7) == 1) chkEntryDelayTimes.Checked = true; else chkEntryDelayTimes.Checked = false;
                // Only one multiplier can be shown, so if several bits are set the highest wins:
                // 4X over 2X over 1X.
                if (RENVETOSysPF.GetBit(bytEntryDelayTimes, 2) == 1) rdoEntryDelayTimes4X.Checked = true;
                else if (RENVETOSysPF.GetBit(bytEntryDelayTimes, 1) == 1) rdoEntryDelayTimes2X.Checked = true;
                else if (RENVETOSysPF.GetBit(bytEntryDelayTimes, 0) == 1) rdoEntryDelayTimes1X.Checked = true;
            } catch (Exception ex) {
                Debug.WriteLine(ex.ToString());
            }
            // These run after the try so that visibility is applied even if decoding failed. They
            // are also needed because assigning Checked its current value raises no
            // CheckedChanged, which would leave grbEntryDelayTimes out of step with the check box.
            cmbModeSelect_SelectedIndexChanged(null, null);
            chkEntryDelayTimes_CheckedChanged(null, null);
        }

        /// <summary>
        /// Index 0 shows only the 24-hour group, and any other index shows only the level group.
        /// Load calls this with null arguments, which it never reads.
        /// </summary>
        private void cmbModeSelect_SelectedIndexChanged(object sender, EventArgs e) {
            if (cmbModeSelect.SelectedIndex == 0) {
                grb24HourActiveZone.Visible = true;
                grbOtherSecurityLevel.Visible = false;
            } else {
                grbOtherSecurityLevel.Visible = true;
                grb24HourActiveZone.Visible = false;
            }
        }

        /// <summary>
        /// The multiplier radio buttons sit inside grbEntryDelayTimes, so this hides them together
        /// with the group.
        /// </summary>
        private void chkEntryDelayTimes_CheckedChanged(object sender, EventArgs e) {
            grbEntryDelayTimes.Visible = chkEntryDelayTimes.Checked; ;
        }
        #endregion
        #region 保存事件
        private void btnSave_Click(object sender, EventArgs e) {
            try {
                // The bytes are cleared first so the mode not chosen sends zeros. In 24-hour mode
                // at most one bit is set across bytAlarm and bytNormal. In other-level mode
                // bytAlarm stays 0 and bits 5 to 7 of bytNormal stay clear, which is what Load
                // uses to tell the modes apart. If no source is chosen in 24-hour mode, both bytes
                // stay 0 and the dialog reopens in other-level mode.
                bytAlarm = 0;
                bytNormal = 0;
                bytEntryDelayTimes = 0;

                //我们取值，如果是24小时，那么bytAlarm置1表示后面的源里面有一个按下，bytNormal其他都是设为0
                if (cmbModeSelect.SelectedIndex == 0) {
                    //报警位值
                    if (raoCurrent.Checked) bytAlarm = RENVETOSysPF.SetBit(bytAlarm, 4);
                    else if (raoEmergency.Checked) bytAlarm = RENVETOSysPF.SetBit(bytAlarm, 3);
                    else if (rdoPanic.Checked) bytAlarm = RENVETOSysPF.SetBit(bytAlarm, 2);
                    else if (rdoGas.Checked) bytAlarm = RENVETOSysPF.SetBit(bytAlarm, 1);
                    else if (rdoFire.Checked) bytAlarm = RENVETOSysPF.SetBit(bytAlarm, 0);
                    //正常位置为1时被激活
                    else if (raoTemperature.Checked) bytNormal = RENVETOSysPF.SetBit(bytNormal, 7);
                    else if (raoPowerFailure.Checked) bytNormal = RENVETOSysPF.SetBit(bytNormal, 6);
                    else if (raoSilentPanic.Checked) bytNormal = RENVETOSysPF.SetBit(bytNormal, 5);
                } else {//如果是其他安全等级
                    //其他安全等级设置bytNormal
                    if (chkVacation.Checked) bytNormal = RENVETOSysPF.SetBit(bytNormal, 0);
                    // Each level is ORed in on its own. Checking Vacation and Day gives 0x01 |
                    // 0x10 = 0x11 (17).
                    if (chkAway.Checked) bytNormal = RENVETOSysPF.SetBit(bytNormal, 1);
                    if (chkNight.Checked) bytNormal = RENVETOSysPF.SetBit(bytNormal, 2);
                    if (chkNightGuest.Checked) bytNormal = RENVETOSysPF.SetBit(bytNormal, 3);
                    if (chkDay.Checked) bytNormal = RENVETOSysPF.SetBit(bytNormal, 4);
                    //入口延缓
                    if (chkEntryDelayTimes.Checked) bytEntryDelayTimes = RENVETOSysPF.SetBit(bytEntryDelayTimes, 7);
                    // Bit 7 is the on/off flag and bits 0 to 2 hold the multiplier, which is taken
                    // from the radio buttons whether or not the box is checked. For example,
                    // enabled with 2X gives 0x80 | 0x02 = 0x82 (130). In 24-hour mode the entry
                    // delay byte is sent as 0.
                    if (rdoEntryDelayTimes1X.Checked) bytEntryDelayTimes = RENVETOSysPF.SetBit(bytEntryDelayTimes, 0);
                    else if (rdoEntryDelayTimes2X.Checked) bytEntryDelayTimes = RENVETOSysPF.SetBit(bytEntryDelayTimes, 1);
                    else if (rdoEntryDelayTimes4X.Checked) bytEntryDelayTimes = RENVETOSysPF.SetBit(bytEntryDelayTimes, 2);
                }


                // Set only after encoding. The cursor is reset on the early return after a failed
                // queue and again after the try, which also covers a caught exception.
                Cursor.Current = Cursors.WaitCursor;

                // Bytes 1 to 7 are passed through unchanged from the stored parameters. This
                // dialog only changes bytes 9 to 11, and byte 8 is always 0.
                byte[] data = new byte[12];
                data[0] = bytAreaID; //区域ID


                data[1] = (byte)oAlarmByPassParameters.LoopID; //旁路ID(1 ~ 30)
                data[2] = oAlarmByPassParameters.AlarmByPassAlarmEnable; //Discription:静音报警使能0: 关闭静音报警1: 开启静音报警
                // Only the first entry of ByPassSensorInfo is sent. That list must hold at least
                // one entry, or indexing throws, the catch drops the save and nothing is queued.
                data[3] = oAlarmByPassParameters.ByPassSensorInfo[0].SubnetID; //需要静音报警的设备子网ID
                data[4] = oAlarmByPassParameters.ByPassSensorInfo[0].DeviceID; //需要静音报警的设备ID
                data[5] = oAlarmByPassParameters.ByPassSensorInfo[0].ChannelID; //需要静音报警的设备通道ID，部分设备支持。

                data[6] = oAlarmByPassParameters.ByPassSensorInfo[0].Enable; //Discription: Bypass enableRange:BIT0: Button Bypass使能BIT1: Internal Siren MuteBIT2~7: 预留
                data[7] = oAlarmByPassParameters.AlarmByPassTrigger; //Discription:探测器触发方式。Range:enum{normalyopen (1);normalyclosed (2);} //一般触发为normalyopen,常开报警触发，参数值取值范围为：normalyopen(1),;常闭报警触发参数值，取值范围为：normalyclosed(2);
                data[8] = 0; //bytZero; //Discription: 预留手册这个值为0

                data[9] = bytAlarm; //Discription: 报警模式Range:BIT4: CurrentBIT3: EmergencyBIT2: PanicBIT1: GasBIT0: FireBIT5~7: 预留
                data[10] = bytNormal; //Discription: 正常报警模式Range: BIT7: TemperatureBIT6: Power FailureBIT5: Silent PanicBIT0: VacationBIT1: AwayBIT2: NightBIT3: Night guestBIT4: DayBIT8~15: 预留
                data[11] = bytEntryDelayTimes; //Discription:入口延缓时间换布防延缓时间"BIT7: 关闭(0)/ 开启(1)入口延缓时间"; //ental:报警资源的入口延缓功能相关配置BIT1: 入口延缓时间设置为2XBIT2: 入口延缓时间设置为4XBIT0: 入口延缓时间设置为1XBIT3~!: 预留

                // The last flag depends on whether the device type is in the wireless device type
                // list. The stored parameters are updated only when queuing succeeds. On failure
                // they keep their old values, and the cursor is reset before returning.
                if (CsConst.mySends.AddBufToSndList(data, 304, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(MyDeviceType), 0)) {
                    // Reached only when queuing succeeds, before the parameters object is updated.
                    HDLUDP.TimeBetwnNext(20);

                    // Because the three fields were rebuilt from the controls, reopening the
                    // dialog on the same object shows the choice just saved.
                    oAlarmByPassParameters.AlarmByPassAlarmMode = bytAlarm;
                    oAlarmByPassParameters.AlarmByPassNormalSetting = bytNormal;
                    oAlarmByPassParameters.AlarmByPassEntryDelayTimes = bytEntryDelayTimes;
                } else { Cursor.Current = Cursors.Default; return; }
            } catch (Exception ex) {
                // Any exception above skips the write-back, so the parameters object keeps its old
                // bytes.
                Debug.WriteLine(ex.ToString());
            }
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region 关闭按钮
        /// <summary>
        /// Closes without sending, so unsaved control changes are dropped and the parameters object
        /// is left as it was.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e) { this.Close(); }
        #endregion

        #region 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container's components first, then the base form, which also
        /// disposes its child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The mode combo gets exactly two items, matching the indexes 0 and 1 tested in Load and
        /// Save. This class's own methods never read the Tag values. The level and 24-hour source
        /// tags equal their bit masks, and each multiplier tag includes bit 7, so 2X is 130 = 0x82.
        /// </summary>
        private void InitializeComponent() {
            this.lbModeSelect = new System.Windows.Forms.Label();
            this.cmbModeSelect = new System.Windows.Forms.ComboBox();
            this.grbOtherSecurityLevel = new System.Windows.Forms.GroupBox();
            this.grbEntryDelayTimes = new System.Windows.Forms.GroupBox();
            this.rdoEntryDelayTimes4X = new System.Windows.Forms.RadioButton();
            this.rdoEntryDelayTimes2X = new System.Windows.Forms.RadioButton();
            this.rdoEntryDelayTimes1X = new System.Windows.Forms.RadioButton();
            this.chkEntryDelayTimes = new System.Windows.Forms.CheckBox();
            this.chkDay = new System.Windows.Forms.CheckBox();
            this.chkNightGuest = new System.Windows.Forms.CheckBox();
            this.chkNight = new System.Windows.Forms.CheckBox();
            this.chkAway = new System.Windows.Forms.CheckBox();
            this.chkVacation = new System.Windows.Forms.CheckBox();
            this.grb24HourActiveZone = new System.Windows.Forms.GroupBox();
            this.raoTemperature = new System.Windows.Forms.RadioButton();
            this.raoPowerFailure = new System.Windows.Forms.RadioButton();
            this.raoSilentPanic = new System.Windows.Forms.RadioButton();
            this.raoCurrent = new System.Windows.Forms.RadioButton();
            this.raoEmergency = new System.Windows.Forms.RadioButton();
            this.rdoPanic = new System.Windows.Forms.RadioButton();
            this.rdoGas = new System.Windows.Forms.RadioButton();
            this.rdoFire = new System.Windows.Forms.RadioButton();
            this.pnlModeSelect = new System.Windows.Forms.Panel();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.pnlRefreshAndSave = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grbOtherSecurityLevel.SuspendLayout();
            this.grbEntryDelayTimes.SuspendLayout();
            this.grb24HourActiveZone.SuspendLayout();
            this.pnlModeSelect.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.pnlRefreshAndSave.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbModeSelect
            // 
            this.lbModeSelect.AutoSize = true;
            this.lbModeSelect.Location = new System.Drawing.Point(120, 18);
            this.lbModeSelect.Name = "lbModeSelect";
            this.lbModeSelect.Size = new System.Drawing.Size(81, 17);
            this.lbModeSelect.TabIndex = 0;
            this.lbModeSelect.Text = "Mode select:";
            // 
            // cmbModeSelect
            // 
            this.cmbModeSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModeSelect.FormattingEnabled = true;
            this.cmbModeSelect.Items.AddRange(new object[] {
            "24 Hour active zone",
            "Other security level"});
            this.cmbModeSelect.Location = new System.Drawing.Point(242, 12);
            this.cmbModeSelect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbModeSelect.Name = "cmbModeSelect";
            this.cmbModeSelect.Size = new System.Drawing.Size(136, 23);
            this.cmbModeSelect.TabIndex = 1;
            this.cmbModeSelect.SelectedIndexChanged += new System.EventHandler(this.cmbModeSelect_SelectedIndexChanged);
            // 
            // grbOtherSecurityLevel
            // 
            this.grbOtherSecurityLevel.Controls.Add(this.grbEntryDelayTimes);
            this.grbOtherSecurityLevel.Controls.Add(this.chkEntryDelayTimes);
            this.grbOtherSecurityLevel.Controls.Add(this.chkDay);
            this.grbOtherSecurityLevel.Controls.Add(this.chkNightGuest);
            this.grbOtherSecurityLevel.Controls.Add(this.chkNight);
            this.grbOtherSecurityLevel.Controls.Add(this.chkAway);
            this.grbOtherSecurityLevel.Controls.Add(this.chkVacation);
            this.grbOtherSecurityLevel.Dock = System.Windows.Forms.DockStyle.Left;
            this.grbOtherSecurityLevel.Location = new System.Drawing.Point(0, 0);
            this.grbOtherSecurityLevel.Name = "grbOtherSecurityLevel";
            this.grbOtherSecurityLevel.Size = new System.Drawing.Size(587, 149);
            this.grbOtherSecurityLevel.TabIndex = 2;
            this.grbOtherSecurityLevel.TabStop = false;
            // 
            // grbEntryDelayTimes
            // 
            this.grbEntryDelayTimes.Controls.Add(this.rdoEntryDelayTimes4X);
            this.grbEntryDelayTimes.Controls.Add(this.rdoEntryDelayTimes2X);
            this.grbEntryDelayTimes.Controls.Add(this.rdoEntryDelayTimes1X);
            this.grbEntryDelayTimes.Location = new System.Drawing.Point(216, 76);
            this.grbEntryDelayTimes.Name = "grbEntryDelayTimes";
            this.grbEntryDelayTimes.Size = new System.Drawing.Size(288, 64);
            this.grbEntryDelayTimes.TabIndex = 6;
            this.grbEntryDelayTimes.TabStop = false;
            // 
            // rdoEntryDelayTimes4X
            // 
            this.rdoEntryDelayTimes4X.AutoSize = true;
            this.rdoEntryDelayTimes4X.Location = new System.Drawing.Point(192, 24);
            this.rdoEntryDelayTimes4X.Name = "rdoEntryDelayTimes4X";
            this.rdoEntryDelayTimes4X.Size = new System.Drawing.Size(40, 21);
            this.rdoEntryDelayTimes4X.TabIndex = 3;
            this.rdoEntryDelayTimes4X.TabStop = true;
            this.rdoEntryDelayTimes4X.Tag = "132";
            this.rdoEntryDelayTimes4X.Text = "4X";
            this.rdoEntryDelayTimes4X.UseVisualStyleBackColor = true;
            // 
            // rdoEntryDelayTimes2X
            // 
            this.rdoEntryDelayTimes2X.AutoSize = true;
            this.rdoEntryDelayTimes2X.Location = new System.Drawing.Point(104, 24);
            this.rdoEntryDelayTimes2X.Name = "rdoEntryDelayTimes2X";
            this.rdoEntryDelayTimes2X.Size = new System.Drawing.Size(40, 21);
            this.rdoEntryDelayTimes2X.TabIndex = 2;
            this.rdoEntryDelayTimes2X.TabStop = true;
            this.rdoEntryDelayTimes2X.Tag = "130";
            this.rdoEntryDelayTimes2X.Text = "2X";
            this.rdoEntryDelayTimes2X.UseVisualStyleBackColor = true;
            // 
            // rdoEntryDelayTimes1X
            // 
            this.rdoEntryDelayTimes1X.AutoSize = true;
            this.rdoEntryDelayTimes1X.Location = new System.Drawing.Point(24, 24);
            this.rdoEntryDelayTimes1X.Name = "rdoEntryDelayTimes1X";
            this.rdoEntryDelayTimes1X.Size = new System.Drawing.Size(40, 21);
            this.rdoEntryDelayTimes1X.TabIndex = 1;
            this.rdoEntryDelayTimes1X.TabStop = true;
            this.rdoEntryDelayTimes1X.Tag = "129";
            this.rdoEntryDelayTimes1X.Text = "1X";
            this.rdoEntryDelayTimes1X.UseVisualStyleBackColor = true;
            // 
            // chkEntryDelayTimes
            // 
            this.chkEntryDelayTimes.AutoSize = true;
            this.chkEntryDelayTimes.Location = new System.Drawing.Point(32, 96);
            this.chkEntryDelayTimes.Name = "chkEntryDelayTimes";
            this.chkEntryDelayTimes.Size = new System.Drawing.Size(124, 21);
            this.chkEntryDelayTimes.TabIndex = 5;
            this.chkEntryDelayTimes.Tag = "32";
            this.chkEntryDelayTimes.Text = "Entry delay times";
            this.chkEntryDelayTimes.UseVisualStyleBackColor = true;
            this.chkEntryDelayTimes.CheckedChanged += new System.EventHandler(this.chkEntryDelayTimes_CheckedChanged);
            // 
            // chkDay
            // 
            this.chkDay.AutoSize = true;
            this.chkDay.Location = new System.Drawing.Point(519, 32);
            this.chkDay.Name = "chkDay";
            this.chkDay.Size = new System.Drawing.Size(49, 21);
            this.chkDay.TabIndex = 4;
            this.chkDay.Tag = "16";
            this.chkDay.Text = "Day";
            this.chkDay.UseVisualStyleBackColor = true;
            // 
            // chkNightGuest
            // 
            this.chkNightGuest.AutoSize = true;
            this.chkNightGuest.Location = new System.Drawing.Point(371, 32);
            this.chkNightGuest.Name = "chkNightGuest";
            this.chkNightGuest.Size = new System.Drawing.Size(92, 21);
            this.chkNightGuest.TabIndex = 3;
            this.chkNightGuest.Tag = "8";
            this.chkNightGuest.Text = "Night guest";
            this.chkNightGuest.UseVisualStyleBackColor = true;
            // 
            // chkNight
            // 
            this.chkNight.AutoSize = true;
            this.chkNight.Location = new System.Drawing.Point(265, 32);
            this.chkNight.Name = "chkNight";
            this.chkNight.Size = new System.Drawing.Size(58, 21);
            this.chkNight.TabIndex = 2;
            this.chkNight.Tag = "4";
            this.chkNight.Text = "Night";
            this.chkNight.UseVisualStyleBackColor = true;
            // 
            // chkAway
            // 
            this.chkAway.AutoSize = true;
            this.chkAway.Location = new System.Drawing.Point(159, 32);
            this.chkAway.Name = "chkAway";
            this.chkAway.Size = new System.Drawing.Size(58, 21);
            this.chkAway.TabIndex = 1;
            this.chkAway.Tag = "2";
            this.chkAway.Text = "Away";
            this.chkAway.UseVisualStyleBackColor = true;
            // 
            // chkVacation
            // 
            this.chkVacation.AutoSize = true;
            this.chkVacation.Location = new System.Drawing.Point(32, 32);
            this.chkVacation.Name = "chkVacation";
            this.chkVacation.Size = new System.Drawing.Size(76, 21);
            this.chkVacation.TabIndex = 0;
            this.chkVacation.Tag = "1";
            this.chkVacation.Text = "Vacation";
            this.chkVacation.UseVisualStyleBackColor = true;
            // 
            // grb24HourActiveZone
            // 
            this.grb24HourActiveZone.Controls.Add(this.raoTemperature);
            this.grb24HourActiveZone.Controls.Add(this.raoPowerFailure);
            this.grb24HourActiveZone.Controls.Add(this.raoSilentPanic);
            this.grb24HourActiveZone.Controls.Add(this.raoCurrent);
            this.grb24HourActiveZone.Controls.Add(this.raoEmergency);
            this.grb24HourActiveZone.Controls.Add(this.rdoPanic);
            this.grb24HourActiveZone.Controls.Add(this.rdoGas);
            this.grb24HourActiveZone.Controls.Add(this.rdoFire);
            this.grb24HourActiveZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grb24HourActiveZone.Location = new System.Drawing.Point(587, 0);
            this.grb24HourActiveZone.Name = "grb24HourActiveZone";
            this.grb24HourActiveZone.Size = new System.Drawing.Size(0, 149);
            this.grb24HourActiveZone.TabIndex = 3;
            this.grb24HourActiveZone.TabStop = false;
            // 
            // raoTemperature
            // 
            this.raoTemperature.AutoSize = true;
            this.raoTemperature.Location = new System.Drawing.Point(328, 63);
            this.raoTemperature.Name = "raoTemperature";
            this.raoTemperature.Size = new System.Drawing.Size(100, 21);
            this.raoTemperature.TabIndex = 7;
            this.raoTemperature.TabStop = true;
            this.raoTemperature.Tag = "128";
            this.raoTemperature.Text = "Temperature";
            this.raoTemperature.UseVisualStyleBackColor = true;
            // 
            // raoPowerFailure
            // 
            this.raoPowerFailure.AutoSize = true;
            this.raoPowerFailure.Location = new System.Drawing.Point(328, 23);
            this.raoPowerFailure.Name = "raoPowerFailure";
            this.raoPowerFailure.Size = new System.Drawing.Size(101, 21);
            this.raoPowerFailure.TabIndex = 6;
            this.raoPowerFailure.TabStop = true;
            this.raoPowerFailure.Tag = "64";
            this.raoPowerFailure.Text = "Power failure";
            this.raoPowerFailure.UseVisualStyleBackColor = true;
            // 
            // raoSilentPanic
            // 
            this.raoSilentPanic.AutoSize = true;
            this.raoSilentPanic.Location = new System.Drawing.Point(176, 103);
            this.raoSilentPanic.Name = "raoSilentPanic";
            this.raoSilentPanic.Size = new System.Drawing.Size(90, 21);
            this.raoSilentPanic.TabIndex = 5;
            this.raoSilentPanic.TabStop = true;
            this.raoSilentPanic.Tag = "32";
            this.raoSilentPanic.Text = "Silent panic";
            this.raoSilentPanic.UseVisualStyleBackColor = true;
            // 
            // raoCurrent
            // 
            this.raoCurrent.AutoSize = true;
            this.raoCurrent.Location = new System.Drawing.Point(176, 63);
            this.raoCurrent.Name = "raoCurrent";
            this.raoCurrent.Size = new System.Drawing.Size(69, 21);
            this.raoCurrent.TabIndex = 4;
            this.raoCurrent.TabStop = true;
            this.raoCurrent.Tag = "16";
            this.raoCurrent.Text = "Current";
            this.raoCurrent.UseVisualStyleBackColor = true;
            // 
            // raoEmergency
            // 
            this.raoEmergency.AutoSize = true;
            this.raoEmergency.Location = new System.Drawing.Point(176, 23);
            this.raoEmergency.Name = "raoEmergency";
            this.raoEmergency.Size = new System.Drawing.Size(89, 21);
            this.raoEmergency.TabIndex = 3;
            this.raoEmergency.TabStop = true;
            this.raoEmergency.Tag = "8";
            this.raoEmergency.Text = "Emergency";
            this.raoEmergency.UseVisualStyleBackColor = true;
            // 
            // rdoPanic
            // 
            this.rdoPanic.AutoSize = true;
            this.rdoPanic.Location = new System.Drawing.Point(32, 103);
            this.rdoPanic.Name = "rdoPanic";
            this.rdoPanic.Size = new System.Drawing.Size(56, 21);
            this.rdoPanic.TabIndex = 2;
            this.rdoPanic.TabStop = true;
            this.rdoPanic.Tag = "4";
            this.rdoPanic.Text = "Panic";
            this.rdoPanic.UseVisualStyleBackColor = true;
            // 
            // rdoGas
            // 
            this.rdoGas.AutoSize = true;
            this.rdoGas.Location = new System.Drawing.Point(32, 63);
            this.rdoGas.Name = "rdoGas";
            this.rdoGas.Size = new System.Drawing.Size(47, 21);
            this.rdoGas.TabIndex = 1;
            this.rdoGas.TabStop = true;
            this.rdoGas.Tag = "2";
            this.rdoGas.Text = "Gas";
            this.rdoGas.UseVisualStyleBackColor = true;
            // 
            // rdoFire
            // 
            this.rdoFire.AutoSize = true;
            this.rdoFire.Location = new System.Drawing.Point(32, 23);
            this.rdoFire.Name = "rdoFire";
            this.rdoFire.Size = new System.Drawing.Size(47, 21);
            this.rdoFire.TabIndex = 0;
            this.rdoFire.TabStop = true;
            this.rdoFire.Tag = "1";
            this.rdoFire.Text = "Fire";
            this.rdoFire.UseVisualStyleBackColor = true;
            // 
            // pnlModeSelect
            // 
            this.pnlModeSelect.Controls.Add(this.lbModeSelect);
            this.pnlModeSelect.Controls.Add(this.cmbModeSelect);
            this.pnlModeSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlModeSelect.Location = new System.Drawing.Point(0, 0);
            this.pnlModeSelect.Name = "pnlModeSelect";
            this.pnlModeSelect.Size = new System.Drawing.Size(587, 48);
            this.pnlModeSelect.TabIndex = 4;
            // 
            // pnlInfo
            // 
            this.pnlInfo.Controls.Add(this.grb24HourActiveZone);
            this.pnlInfo.Controls.Add(this.grbOtherSecurityLevel);
            this.pnlInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInfo.Location = new System.Drawing.Point(0, 0);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(587, 149);
            this.pnlInfo.TabIndex = 5;
            // 
            // pnlRefreshAndSave
            // 
            this.pnlRefreshAndSave.Controls.Add(this.btnClose);
            this.pnlRefreshAndSave.Controls.Add(this.btnSave);
            this.pnlRefreshAndSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRefreshAndSave.Location = new System.Drawing.Point(0, 0);
            this.pnlRefreshAndSave.Name = "pnlRefreshAndSave";
            this.pnlRefreshAndSave.Size = new System.Drawing.Size(587, 44);
            this.pnlRefreshAndSave.TabIndex = 83;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(305, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(140, 32);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "Close";
            this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(137, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(140, 32);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "Save";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlRefreshAndSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 197);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(587, 44);
            this.panel1.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pnlInfo);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 48);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(587, 149);
            this.panel2.TabIndex = 7;
            // 
            // FrmAlarmByPassMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(587, 241);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlModeSelect);
            this.Font = new System.Drawing.Font("Calibri", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmAlarmByPassMode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmAlarmByPassMode_Load);
            this.grbOtherSecurityLevel.ResumeLayout(false);
            this.grbOtherSecurityLevel.PerformLayout();
            this.grbEntryDelayTimes.ResumeLayout(false);
            this.grbEntryDelayTimes.PerformLayout();
            this.grb24HourActiveZone.ResumeLayout(false);
            this.grb24HourActiveZone.PerformLayout();
            this.pnlModeSelect.ResumeLayout(false);
            this.pnlModeSelect.PerformLayout();
            this.pnlInfo.ResumeLayout(false);
            this.pnlRefreshAndSave.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbModeSelect;
        /// <summary>
        /// DropDownList style allows only the two listed items, so after Load sets it,
        /// SelectedIndex is 0 or 1.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbModeSelect;
        private System.Windows.Forms.GroupBox grbOtherSecurityLevel;
        /// <summary>
        /// Docked Fill beside grbOtherSecurityLevel, which is docked Left at the full 587 width.
        /// This group therefore has zero width until the other is hidden, which is what lets
        /// cmbModeSelect_SelectedIndexChanged swap the two groups.
        /// </summary>
        private System.Windows.Forms.GroupBox grb24HourActiveZone;
        private System.Windows.Forms.CheckBox chkEntryDelayTimes;
        private System.Windows.Forms.CheckBox chkDay;
        private System.Windows.Forms.CheckBox chkNightGuest;
        private System.Windows.Forms.CheckBox chkNight;
        private System.Windows.Forms.CheckBox chkAway;
        private System.Windows.Forms.CheckBox chkVacation;
        private System.Windows.Forms.RadioButton raoTemperature;
        private System.Windows.Forms.RadioButton raoPowerFailure;
        private System.Windows.Forms.RadioButton raoSilentPanic;
        private System.Windows.Forms.RadioButton raoCurrent;
        private System.Windows.Forms.RadioButton raoEmergency;
        private System.Windows.Forms.RadioButton rdoPanic;
        private System.Windows.Forms.RadioButton rdoGas;
        private System.Windows.Forms.RadioButton rdoFire;
        private System.Windows.Forms.Panel pnlModeSelect;
        private System.Windows.Forms.Panel pnlInfo;
        /// <summary>
        /// A child of grbOtherSecurityLevel, so it is hidden whenever that group is, whatever
        /// chkEntryDelayTimes says.
        /// </summary>
        private System.Windows.Forms.GroupBox grbEntryDelayTimes;
        private System.Windows.Forms.RadioButton rdoEntryDelayTimes4X;
        private System.Windows.Forms.RadioButton rdoEntryDelayTimes2X;
        private System.Windows.Forms.RadioButton rdoEntryDelayTimes1X;
        private System.Windows.Forms.Panel pnlRefreshAndSave;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        #endregion
    }
}
