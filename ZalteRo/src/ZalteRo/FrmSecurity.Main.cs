/*
 * Edits one security device's settings across nine tabbed pages, all drawn from a shared Security
 * model that the constructor receives with the device address and type. Load builds the grids,
 * combo lists and target views once, with isRead raised so change handlers ignore the filling.
 * Shown and tsbDown_Click either read the current page from the device through FrmDownloadShow or
 * redraw it straight away. After a read, UpdateDisplayInformationAccordingly routes to one Show
 * method per page, each keyed to the area picked in that page's combo box.
 * ConvertorCommandListFromDatagridviewToPublicList and SetTargets carry edited target rows back
 * into the model's collections.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using DeviceCommon;

namespace ZalteRo
{
    /// <summary>
    /// 安防模块窗体：构造、打开时读取、读写(FrmDownloadShow，页号见 Security)、各页的显示
    /// </summary>
    public partial class FrmSecurity : Form
    {
        /// <summary>
        /// Model shared with the caller; every Show method reads from it, and SetTargets writes
        /// edited targets back into its collections.
        /// </summary>
        private Security mySecurity = null;
        private string myDevName = null;
        private int mintIDIndex = -1;
        private int mywdDevicerType = 0;
        private byte SubNetID;
        /// <summary>
        /// Both bytes are parsed from the "subnet-device" part of the name in the constructor and
        /// become the first two bytes of every read or write request.
        /// </summary>
        private byte DevID;
        /// <summary>
        /// 控件正在按数据填写，改变事件不写回数据、不读取
        /// </summary>
        private bool isRead = false;
        /// <summary>
        /// 当前页 1~9(见 tabSecurity_SelectedIndexChanged)
        /// </summary>
        private int MyActivePage = 1;
        /// <summary>
        /// Holds the zero-based area index last shown on the basic or vacation page, never below 0.
        /// </summary>
        private int iCurrentAreaID = 0;
        private int intVacationSettingType = -1;

        /// <summary>
        /// Load replaces all seven views with views sized for the device type, so these initial
        /// instances are never placed on a panel.
        /// </summary>
        private TargetsView myTagetsView1 = new TargetsView();
        private TargetsView myTagetsView2 = new TargetsView();
        private TargetsView myTagetsView3 = new TargetsView();
        private TargetsView myTagetsView4 = new TargetsView();
        private TargetsView myTagetsView5 = new TargetsView();
        private TargetsView myTagetsView6 = new TargetsView();
        private TargetsView myTagetsView7 = new TargetsView();
        /// <summary>
        /// 假期表格开始、结束时间的编辑框(放在点到的单元格上)
        /// </summary>
        private DateTimePicker timeStartTime = new DateTimePicker();
        /// <summary>
        /// Load sets both pickers to time-only up/down format, hides them and routes their changes
        /// to timeVacation_ValueChanged.
        /// </summary>
        private DateTimePicker timeEndTime = new DateTimePicker();

        public FrmSecurity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// strName 为 "子网-设备\备注"
        /// </summary>
        public FrmSecurity(Security oSecurity, string strName, int intDIndex, int intDeviceType)
        {
            InitializeComponent();
            mySecurity = oSecurity;
            myDevName = strName;
            mintIDIndex = intDIndex;
            mywdDevicerType = intDeviceType;
            // Only the text before the first backslash is used. For "1-100\Hall" the subnet is 1
            // and the device is 100; a missing '-' or a non-numeric part throws here.
            string strAddress = strName.Split('\\')[0];
            SubNetID = Convert.ToByte(strAddress.Split('-')[0]);
            DevID = Convert.ToByte(strAddress.Split('-')[1]);
            tsplbDeviceRemark.Text = strName;
            this.Text = strName;
        }

        private void FrmSecurityTest_Load(object sender, EventArgs e)
        {
            // Raised for all of Load so that setting SelectedIndex and radio buttons below does
            // not write back to the model or start a read.
            isRead = true;
            // 目标表格放到各页的目标面板上
            TargetsView[] views = { myTagetsView1, myTagetsView2, myTagetsView3, myTagetsView4, myTagetsView5, myTagetsView6, myTagetsView7 };
            Panel[] panels = { pnlTarget1, pnlTarget2, pnlTarget3, pnlTarget4, pnlTarget5, pnlTarget6, pnlTarget7 };
            for (int i = 0; i < views.Length; i++)
            {
                // The fourth view, used on the vacation page, gets 32 target rows; the others get
                // SecurityArea.FormTargetsCount.
                views[i] = new TargetsView(mywdDevicerType, i == 3 ? 32 : SecurityArea.FormTargetsCount);
                views[i].Dock = DockStyle.Fill;
                panels[i].Controls.Clear();
                panels[i].Controls.Add(views[i]);
            }
            // The loop only filled the local array, so each new view has to be copied back into
            // its field for later use.
            myTagetsView1 = views[0]; myTagetsView2 = views[1]; myTagetsView3 = views[2]; myTagetsView4 = views[3];
            myTagetsView5 = views[4]; myTagetsView6 = views[5]; myTagetsView7 = views[6];

            foreach (DateTimePicker picker in new[] { timeStartTime, timeEndTime })
            {
                picker.Format = DateTimePickerFormat.Time;
                picker.ShowUpDown = true;
                picker.Visible = false;
                picker.ValueChanged += timeVacation_ValueChanged;
            }

            // 区号、类型表格的行
            int intAreas = Math.Max(1, mySecurity.intMaxValue);
            foreach (ComboBox cmb in new[] { cmbBasicSettingSelectArea, cmbArmingSettingSelectArea, cmbAlarmCommandsSelectArea, cmbVacationSettingSelectArea, cmbByPassSettingSelectArea, cmbAutoDialOutSelectArea, cmbAdvancedSelectArea })
            {
                cmb.Items.Clear();
                for (int i = 1; i <= intAreas; i++) cmb.Items.Add(i.ToString());
                cmb.SelectedIndex = 0;
            }
            AddTypeRows(dgvBasicSettingType, 14, 5);
            AddTypeRows(dgvArmingSettingType, 6, 5);
            AddTypeRows(dgvAlarmCommandsType, Security.AlarmCommandTypes, 19);
            dgvVacationSettingType.Rows.Clear();
            // The vacation grid always has eight rows, cleared and with times set to zero;
            // ShowVacationSetting fills only as many as the area has settings.
            for (int i = 1; i <= 8; i++) dgvVacationSettingType.Rows.Add(i.ToString(), false, "00:00:00", "00:00:00");

            cmbArmingSettingMode.Items.Clear();
            cmbArmingSettingMode.Items.Add("Auto arming");
            cmbArmingSettingMode.Items.Add("Auto disarming");
            cmbArmingSettingMode.SelectedIndex = 0;
            // Auto arming is the first mode item, so its panel starts shown and the disarming
            // panel hidden.
            pnlAutoArming.Visible = true;
            pnlAutoArming.Dock = DockStyle.Fill;
            pnlAutoDisArming.Visible = false;
            cmbAutoDialOutMode.Items.Clear();
            cmbAutoDialOutMode.Items.Add("SMS");
            cmbAutoDialOutMode.Items.Add("GPRS");

            foreach (ComboBox cmb in new[] { cbM1, cbM2 })
            {
                cmb.Items.Clear();
                for (int i = 1; i <= 12; i++) cmb.Items.Add(i.ToString());
            }
            foreach (ComboBox cmb in new[] { cbD1, cbD2 })
            {
                cmb.Items.Clear();
                for (int i = 1; i <= 31; i++) cmb.Items.Add(i.ToString());
            }
            rdoBeepModeDefault.Checked = true;
            rdoVacationSettingTargetsON.Checked = true;
            rdo9th.Checked = true;
            // Edit controls of every target view start hidden and are hidden again on each
            // ShowTargets call.
            setAllControlVisible(false);
            isRead = false;
        }

        /// <summary>
        /// 类型表格：intCount 行，图为 Imgs 里 intFirstImage 起的图，文字为行号
        /// </summary>
        private void AddTypeRows(DataGridView dgv, int intCount, int intFirstImage)
        {
            dgv.Rows.Clear();
            for (int i = 0; i < intCount; i++)
            {
                // Rows past the end of the image list get no picture instead of throwing; for
                // example, with 10 images and a first index of 5, only rows 1 to 5 get one.
                System.Drawing.Image img = intFirstImage + i < Imgs.Images.Count ? Imgs.Images[intFirstImage + i] : null;
                dgv.Rows.Add(img, (i + 1).ToString());
            }
        }

        private void FrmSecurity_Shown(object sender, EventArgs e)
        {
            MyActivePage = 1;
            // In edit mode 1 the first page is read from the device unless its entry in
            // MyRead2UpFlags is already set; otherwise the model is shown as it is.
            if (CsConst.MyEditMode == 1 && !mySecurity.MyRead2UpFlags[MyActivePage - 1])
            {
                tsbDown_Click(0);
            }
            else
            {
                UpdateDisplayInformationAccordingly(null, null);
            }
        }

        /// <summary>
        /// 0 读取当前页，1 写入；编辑模式下经 FrmDownloadShow(子网、设备、类型、页、设备索引)
        /// </summary>
        private void tsbDown_Click(byte bytTag)
        {
            if (CsConst.MyEditMode == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                CsConst.MyUPload2DownLists = new List<byte[]>();
                // Request layout: subnet, device, device type high and low byte, page, device
                // index high and low byte. A device type of 300 gives 1 and 44.
                byte[] cmd = new byte[] { SubNetID, DevID, (byte)(mywdDevicerType / 256), (byte)(mywdDevicerType % 256), (byte)MyActivePage, (byte)(mintIDIndex / 256), (byte)(mintIDIndex % 256) };
                CsConst.MyUPload2DownLists.Add(cmd);
                CsConst.MyUpload2Down = bytTag;
                FrmDownloadShow frm = new FrmDownloadShow();
                if (bytTag == 0)
                    frm.FormClosing += UpdateDisplayInformationAccordingly;
                frm.ShowDialog();
                Cursor.Current = Cursors.Default;
            }
            else if (bytTag == 0)
            {
                UpdateDisplayInformationAccordingly(null, null);
            }
        }

        /// <summary>
        /// 按当前页刷新显示
        /// </summary>
        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            // The earlier value is restored in finally, so a call made while the form is already
            // filling controls does not clear the flag early.
            bool isReadOld = isRead;
            // 布撤防页的自动布撤防时间由 cmbArmingSettingMode_SelectedIndexChanged 自己显示(它自己标 isRead)
            SecurityArea armingArea = CurrentArea(cmbArmingSettingSelectArea);
            // Runs before isRead is raised, since that handler marks isRead itself; it is skipped
            // when an area has fewer than six mode parameters.
            if (MyActivePage == 3 && !isReadOld && armingArea != null && armingArea.mySecurityArmingModeParameters.Count >= 6)
                cmbArmingSettingMode_SelectedIndexChanged(null, null);
            isRead = true;
            try
            {
                switch (MyActivePage)
                {
                    case 1: ShowBasicInformation(); break;
                    case 2: ShowBasicSetting(); break;
                    case 3:
                        if (dgvArmingSettingType.CurrentRow != null) ShowArmingSettingTypeInfo(dgvArmingSettingType.CurrentRow.Index);
                        break;
                    case 4:
                        if (dgvAlarmCommandsType.CurrentRow != null) ShowAlarmCommandsTypeInfo(dgvAlarmCommandsType.CurrentRow.Index);
                        break;
                    case 5: ShowVacationSetting(); break;
                    case 6: ShowAlarmByPass(); break;
                    case 7: ShowByPassArmingSetting(); break;
                    case 8:
                        ShowAutoDialOut();
                        ShowTargets(myTagetsView6, CurrentArea(cmbAutoDialOutSelectArea) == null ? null : CurrentArea(cmbAutoDialOutSelectArea).myAutoDialOut.Target);
                        break;
                    case 9:
                        ShowAdvancedParameters();
                        ShowAdvanced();
                        break;
                }
            }
            finally
            {
                isRead = isReadOld;
            }
        }

        /// <summary>
        /// 选中的区(没有读到时为 null)
        /// </summary>
        private SecurityArea CurrentArea(ComboBox cmb)
        {
            // With nothing selected the first area is used; null is returned when no model is set
            // or the area list is shorter than the index.
            int index = cmb.SelectedIndex < 0 ? 0 : cmb.SelectedIndex;
            if (mySecurity == null || index >= mySecurity.mySecurityArea.Count) return null;
            return mySecurity.mySecurityArea[index];
        }

        private void ShowBasicInformation()
        {
            SystemTime time = mySecurity.mySystemTime;
            // The year is stored as an offset from 2000; an out-of-range month or day leaves the
            // date picker unchanged instead of throwing.
            if (time.Month >= 1 && time.Month <= 12 && time.Day >= 1 && time.Day <= DateTime.DaysInMonth(2000 + time.Year, time.Month))
                DatePicker.Value = new DateTime(2000 + time.Year, time.Month, time.Day);
            // Values above the control's maximum are skipped, because assigning them to a
            // NumericUpDown throws.
            if (time.Hour <= numTimeHour.Maximum) numTimeHour.Value = time.Hour;
            if (time.Minute <= numTimeMinute.Maximum) numTimeMinute.Value = time.Minute;
            if (time.Second <= numTimeSecond.Maximum) numTimeSecond.Value = time.Second;
            lbWeek.Text = time.Week.ToString();
            chkBroafcastTime.Checked = time.bytBroadCastTime == 1;
            Summers summers = mySecurity.mySummers;
            chkDaylightSavingEnable.Checked = summers.StartEnable == 1;
            // Stored months and days are 1-based, while combo indexes are 0-based; month 3 selects
            // index 2.
            if (summers.StartMonth >= 1 && summers.StartMonth <= 12) cbM1.SelectedIndex = summers.StartMonth - 1;
            if (summers.StartDay >= 1 && summers.StartDay <= 31) cbD1.SelectedIndex = summers.StartDay - 1;
            if (summers.EndMonth >= 1 && summers.EndMonth <= 12) cbM2.SelectedIndex = summers.EndMonth - 1;
            if (summers.EndDay >= 1 && summers.EndDay <= 31) cbD2.SelectedIndex = summers.EndDay - 1;
        }

        /// <summary>
        /// 区名、使能、延时(DelayParameters：0 警笛延时使能，1 警笛延时，2 进入延时，3 退出延时，4 报警后复位，5 多人离开)和当前类型的目标
        /// </summary>
        private void ShowBasicSetting()
        {
            iCurrentAreaID = Math.Max(0, cmbBasicSettingSelectArea.SelectedIndex);
            SecurityArea area = CurrentArea(cmbBasicSettingSelectArea);
            if (area == null) return;
            txtBasicSettingSelectAreaRemark.Text = area.Name;
            chkBasicSettingSelectAreaEnable.Checked = area.FunctionEnable == 1;
            // Delay fields are filled only when all six parameters are present, so a short list
            // leaves the earlier values on screen.
            if (area.DelayParameters.Count >= 6)
            {
                chkSirenDelay.Checked = area.DelayParameters[0] == 1;
                txtSirenDelay.Text = area.DelayParameters[1].ToString();
                txtEntryDelay.Text = area.DelayParameters[2].ToString();
                txtExitDelay.Text = area.DelayParameters[3].ToString();
                txtResetAfterAlarm.Text = area.DelayParameters[4].ToString();
                chkMorePeopleLeaveMode.Checked = area.DelayParameters[5] == 1;
            }
            if (dgvBasicSettingType.CurrentRow != null) ShowBasicSettingTypeInfo(dgvBasicSettingType.CurrentRow.Index);
        }

        /// <summary>
        /// 基本设置表格的一行：第 14 行(13)为提示音，目标是选中的提示音模式的；其他行为报警类型 行号+1 的目标
        /// </summary>
        private void ShowBasicSettingTypeInfo(int index)
        {
            // The beep-mode panel appears only for the fourteenth row, index 13.
            pnlBeepTone.Visible = index == 13;
            SecurityArea area = CurrentArea(cmbBasicSettingSelectArea);
            if (area == null)
            {
                myTagetsView1.dgvTarget.Rows.Clear();
                return;
            }
            if (index == 13)
            {
                // The tone's targets are the entry whose TypeID matches the checked beep mode;
                // when none matches, the grid is left empty.
                SecurityArea.SecurityTypeTargets tone = area.myBeepTone.FirstOrDefault(p => p.TypeID == CheckedBeepMode());
                ShowTargets(myTagetsView1, tone == null ? null : tone.Target);
            }
            else
            {
                // Alarm types are 1-based, so row index 0 shows AlarmType 1.
                SecurityArea.SecurityBasicAlarm alarm = area.mySecurityBasicAlarm.FirstOrDefault(p => p.AlarmType == index + 1);
                ShowTargets(myTagetsView1, alarm == null ? null : alarm.Target);
            }
        }

        /// <summary>
        /// 选中的提示音模式 0~4(都没选时为 0)
        /// </summary>
        private int CheckedBeepMode()
        {
            // The array order gives the mode numbers: default is 0 and rdoBeepModeFour is 4.
            RadioButton[] modes = { rdoBeepModeDefault, rdoBeepModeOne, rdoBeepModeTwo, rdoBeepModeThree, rdoBeepModeFour };
            for (int i = 0; i < modes.Length; i++)
                if (modes[i].Checked) return i;
            return 0;
        }

        private void ShowVacationSetting()
        {
            iCurrentAreaID = Math.Max(0, cmbVacationSettingSelectArea.SelectedIndex);
            SecurityArea area = CurrentArea(cmbVacationSettingSelectArea);
            if (area == null) return;
            // Stops at the shorter of the eight grid rows and the area's settings, so rows past
            // the stored settings keep their current values.
            for (int i = 0; i < dgvVacationSettingType.RowCount && i < area.mySecurityVacationAlarmSetting.Count; i++)
            {
                SecurityArea.SecurityVacationAlarmSetting setting = area.mySecurityVacationAlarmSetting[i];
                dgvVacationSettingType[1, i].Value = setting.Enable == 1;
                // Times are shown zero-padded as hh:mm:ss; 7, 5 and 0 become "07:05:00".
                dgvVacationSettingType[2, i].Value = string.Format("{0:D2}:{1:D2}:{2:D2}", setting.StartHour, setting.StartMinute, setting.StartSecond);
                dgvVacationSettingType[3, i].Value = string.Format("{0:D2}:{1:D2}:{2:D2}", setting.EndHour, setting.EndMinute, setting.EndSecond);
            }
            if (dgvVacationSettingType.CurrentRow != null && dgvVacationSettingType.CurrentRow.Index < area.mySecurityVacationAlarmSetting.Count)
            {
                myTagetsView4.dgvTarget.Rows.Clear();
                // The OFF radio selects the row's off targets; otherwise the on targets are shown.
                ObservableCollection<ControlTargets> targets = rdoVacationSettingTargetsOFF.Checked ? area.mySecurityVacationAlarmSetting[dgvVacationSettingType.CurrentRow.Index].OffTarget : area.mySecurityVacationAlarmSetting[dgvVacationSettingType.CurrentRow.Index].OnTarget;
                ShowTargets(myTagetsView4, targets);
            }
        }

        /// <summary>
        /// 报警旁路：每个旁路一行(号、报警、子网、设备、通道、旁路、触发、状态、模式、备注)，目标为选中行的
        /// </summary>
        private void ShowAlarmByPass()
        {
            SecurityArea area = CurrentArea(cmbByPassSettingSelectArea);
            // Rows are cleared before the area check, so the grid is empty when no area has been
            // read.
            dgvAlarmPassType.Rows.Clear();
            if (area == null) return;
            foreach (SecurityArea.AlarmByPassParameters alarm in area.myAlarmByPassParameters)
            {
                // Only the first bypass sensor is shown; a parameter with no sensor shows zeros
                // for subnet, device and channel, and an unchecked box.
                PanelAC.SensorInfo sensor = alarm.ByPassSensorInfo.Count > 0 ? alarm.ByPassSensorInfo[0] : null;
                // The trigger number indexes the grid's trigger combo items; a number past the end
                // leaves the cell empty.
                string strTrigger = alarm.AlarmByPassTrigger < dgvcmbAlarmPassTypeTrigger.Items.Count ? dgvcmbAlarmPassTypeTrigger.Items[alarm.AlarmByPassTrigger].ToString() : null;
                dgvAlarmPassType.Rows.Add(alarm.LoopID.ToString(), alarm.AlarmByPassAlarmEnable == 1,
                    sensor == null ? "0" : sensor.SubnetID.ToString(), sensor == null ? "0" : sensor.DeviceID.ToString(), sensor == null ? "0" : sensor.ChannelID.ToString(),
                    sensor != null && sensor.Enable == 1, strTrigger, alarm.AlarmByPassStatus.ToString(), alarm.AlarmByPassAlarmMode.ToString(), alarm.Name);
            }
            // Rows were added in list order, so the current row index is also the index into
            // myAlarmByPassParameters.
            if (dgvAlarmPassType.CurrentRow != null) ShowTargets(myTagetsView5, area.myAlarmByPassParameters[dgvAlarmPassType.CurrentRow.Index].Target);
        }

        /// <summary>
        /// 布撤防时的群组：号、子网、设备、备注
        /// </summary>
        private void ShowByPassArmingSetting()
        {
            SecurityArea area = CurrentArea(cmbByPassSettingSelectArea);
            dgvByPassSettingArmingSetting.Rows.Clear();
            if (area == null) return;
            foreach (PanelAC.SensorInfo sensor in area.myByPassSettingArmingSetting)
                dgvByPassSettingArmingSetting.Rows.Add(sensor.ID.ToString(), sensor.SubnetID.ToString(), sensor.DeviceID.ToString(), sensor.Remark);
        }

        /// <summary>
        /// 高级：第 9(rdo9th)、第 10(rdo10th) 道防线的目标
        /// </summary>
        private void ShowAdvanced()
        {
            SecurityArea area = CurrentArea(cmbAdvancedSelectArea);
            // rdo10th selects the second advanced entry, otherwise the first is used; a list too
            // short for that index shows no targets.
            int index = rdo10th.Checked ? 1 : 0;
            ShowTargets(myTagetsView7, area == null || index >= area.mySecurityAdvanceAlarmingSetting.Count ? null : area.mySecurityAdvanceAlarmingSetting[index].Target);
        }

        /// <summary>
        /// 目标一个一行显示到目标表格(SecurityArea 的目标里存的是控制类型编号)
        /// </summary>
        private void ShowTargets(TargetsView view, IEnumerable<ControlTargets> targets)
        {
            // 关窗体时(Mono 的表格释放时清除选择，触发选择改变)目标表格已没有列
            if (Disposing) return;
            view.dgvTarget.Rows.Clear();
            // Any open edit controls on all target views are hidden, since the rows they were over
            // have just been removed.
            setAllControlVisible(false);
            if (targets == null) return;
            foreach (ControlTargets target in targets)
            {
                // The stored type number is looked up as a display string, then SetParams rewrites
                // the type and parameter text for the device type before the row is added.
                string strType = RENVETOSysPF.InquireKeyFunTypeStringFromDB(target.Type);
                string param1Str = target.Param1.ToString();
                string param2Str = target.Param2.ToString();
                string param3Str = target.Param3.ToString();
                string param4Str = target.Param4.ToString();
                RENVETOSysPF.SetParams(ref strType, ref param1Str, ref param2Str, ref param3Str, ref param4Str, mywdDevicerType);
                view.dgvTarget.Rows.Add(target.ID.ToString(), target.SubnetID.ToString(), target.DeviceID.ToString(), strType, param1Str, param2Str, param3Str, param4Str);
            }
        }

        /// <summary>
        /// 各目标表格的编辑控件一起显示/隐藏
        /// </summary>
        private void setAllControlVisible(bool TF)
        {
            foreach (TargetsView view in new[] { myTagetsView1, myTagetsView2, myTagetsView3, myTagetsView4, myTagetsView5, myTagetsView6, myTagetsView7 })
                view.setAllControlVisible(TF);
        }

        /// <summary>
        /// 目标表格的行转成目标(每行一个：目标号、子网、设备、控制类型、参数1~4)
        /// </summary>
        private void ConvertorCommandListFromDatagridviewToPublicList(ref List<ControlTargets> TmpGroup, DataGridView dgv)
        {
            // The ref argument is replaced with a new list, so a list the caller passed in is left
            // unchanged.
            TmpGroup = new List<ControlTargets>();
            for (int i = 0; i < dgv.RowCount; i++)
            {
                // The grid's empty new-row placeholder is not turned into a target.
                if (dgv.Rows[i].IsNewRow) continue;
                // Bytes 1 to 8 of the returned array give ID, type, subnet, device and the four
                // parameters; byte 0 is not read here.
                byte[] cmd = RENVETOSysPF.GetReadyCMDDataFromDataGrid(dgv, i, mywdDevicerType);
                ControlTargets target = new ControlTargets();
                target.ID = cmd[1];
                target.Type = cmd[2];
                target.SetSubnetIDAndDeviceID(cmd[3], cmd[4]);
                target.Param1 = cmd[5];
                target.Param2 = cmd[6];
                target.Param3 = cmd[7];
                target.Param4 = cmd[8];
                TmpGroup.Add(target);
            }
        }

        /// <summary>
        /// 表格里编辑好的目标换掉模型里的一组，标为要写入
        /// </summary>
        private void SetTargets(ObservableCollection<ControlTargets> targets, List<ControlTargets> tempCMD)
        {
            // The collection is emptied and refilled in place, so the model keeps the same
            // instance and its listeners see the change.
            targets.Clear();
            foreach (ControlTargets target in tempCMD)
            {
                // Every replacement target is flagged with isNeedChangeType and isSaveTargets
                // before it joins the collection.
                target.isNeedChangeType = true;
                target.isSaveTargets = true;
                targets.Add(target);
            }
        }
    }
}
