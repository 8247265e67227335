/*
 * Reads the address of a device whose program button has been held, writes a new subnet and device
 * ID into it, and adds the device to the shared online list and main grid.
 * ReadDeviceAddressWhenPressedItsButton broadcasts 0xE5F5 and waits for an 0xE5F6 reply.
 * ModifyAddressWhenItsPressedMode sends the new address as 0xE5F7 and waits for 0xE5F8. Both take
 * replies from UDPReceive.CMD_E5F6Queue, which is filled only while Load has set
 * CsConst.isModifyDeviceAddressByPressButton; FormClosing clears it. The buttons run one read or
 * one modify; auto mode repeats read-then-modify on a BackgroundWorker, giving each new device the
 * next device ID.
 */
#region 使用其他工具
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
#endregion
namespace ZalteRo
{
    public partial class FrmAddDeviceByPressButton : Form
    {
        #region 生成位置时候最后得到地址
        /// <summary>
        /// Subnet ID, device ID and device type from the last 0xE5F6 reply; btnRead_Click copies
        /// the two IDs into the number boxes.
        /// </summary>
        private byte bytSubID = 0;
        private byte bytDevID = 0;
        /// <summary>
        /// Built from reply bytes 19 (high) and 20 (low). It is passed to SpecialModifyAddress and
        /// replaced by the type in the 0xE5F8 reply.
        /// </summary>
        private int MyintDeviceType = 0;
        #endregion
        #region 定义批量计算的变量
        /// <summary>
        /// Device ID for the next device in auto mode; it starts at numDev and rises by one for
        /// each device read.
        /// </summary>
        private byte bAutoDeviceStartFrom = 0;
        /// <summary>
        /// Count of devices changed in this auto run, shown in lbAutoSum and reset when auto mode
        /// starts.
        /// </summary>
        private byte bAutoSum = 0;
        private BackgroundWorker AutoModifyAddress = null;
        private bool bIsAutoModify = false;              //信号，可以更改 True进行，false停止
        #endregion

        #region 生成位置
        public FrmAddDeviceByPressButton()
        {
            InitializeComponent();
        }
        #region 读地址 ReadDeviceAddressWhenPressedItsButton
        /// <summary>
        /// 把设备 一设定类型进来进去   查询子网和设备号 
        /// </summary>
        private bool ReadDeviceAddressWhenPressedItsButton()
        {
            // Returns true only once a matching reply has been stored; timeouts and exceptions
            // leave it false.
            bool bResult = false;
            try
            {
                byte[] bytTmp = null;             //空值OK
                // Counts timeouts; it is checked only after being raised, so there are four
                // broadcasts at most before giving up.
                int intRepeatTimes = 0;                //3次得不到就返回
                // The jump goes back above the clear and both timestamps, so each retry empties
                // the queue again and gets a full new wait.
                REPEAT_READ:
                UDPReceive.CMD_E5F6Queue.Clear();   //清空用来查询MAC地址的队列
                CsConst.mySends.AddBufToSndList(bytTmp, 0xE5F5, 0xFF, 0xFF, false, false, false, false, 0);
                DateTime dtStartTemp = System.DateTime.Now;
                DateTime dtCurrentTemp = System.DateTime.Now;
                while (!bResult)
                {
                    dtCurrentTemp = System.DateTime.Now;
                    // Each wait lasts until RENVETOSysPF.Compare gives more than 1000.
                    if (RENVETOSysPF.Compare(dtCurrentTemp, dtStartTemp) > 1000)
                    {
                        intRepeatTimes++;
                        if (intRepeatTimes > 3)
                            return bResult;
                        else
                            goto REPEAT_READ;
                    }
                    else
                    {
                        // A packet that is not 0xE5F6 is still dequeued and dropped.
                        if (UDPReceive.CMD_E5F6Queue.Count > 0)
                        {
                            byte[] arayTemp = UDPReceive.CMD_E5F6Queue.Dequeue().BytesData;
                            // Bytes 21 and 22 hold the command code of the reply.
                            if (arayTemp[21] == 0xe5 && arayTemp[22] == 0xf6)
                            {//设备功能类型 MSB, LSB 发来的，
                                bytSubID = arayTemp[25];
                                bytDevID = arayTemp[26];
                                // Example: byte 19 = 0x01 and byte 20 = 0x2C give 1 * 256 + 44 =
                                // 300.
                                MyintDeviceType = arayTemp[19] * 256 + arayTemp[20];
                                bResult = true;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return bResult;
        }
        #endregion
        /// <summary>
        /// Runs on the UI thread from btnModify1 or on the worker in auto mode; it reads numSub and
        /// numDev and relies on MyintDeviceType from a read done before it.
        /// </summary>
        private bool ModifyAddressWhenItsPressedMode()
        {
            bool bResult = false;
            try
            {
                // The new subnet ID and device ID, sent as the payload of 0xE5F7.
                byte[] bytTmp = new byte[2];
                bytTmp[0] = (byte)numSub.Value;
                bytTmp[1] = (byte)numDev.Value;
                string strReceiveIP = "";
                RENVETOSysPF.SpecialModifyAddress(MyintDeviceType, 0x00, 0xFF, 0xFF, bytTmp);
                int intRepeatTimes = 0;
                // Same retry rule as the read: four sends at most, with the queue cleared before
                // each one.
                REPEAT_CHANEL:
                UDPReceive.CMD_E5F6Queue.Clear();   //清空用来查询MAC地址的队列
                CsConst.mySends.AddBufToSndList(bytTmp, 0xE5F7, 0xFF, 0xFF, false, false, false, false, 0);//长按编程键
                DateTime dtStartTemp = System.DateTime.Now;
                DateTime dtCurrentTemp = System.DateTime.Now;
                while (!bResult)
                {
                    dtCurrentTemp = System.DateTime.Now;
                    if (RENVETOSysPF.Compare(dtCurrentTemp, dtStartTemp) > 1000)
                    {
                        intRepeatTimes++;
                        if (intRepeatTimes > 3)
                        {
                            // Leaves the loop with bResult false, so the failure message below is
                            // shown.
                            break;
                        }
                        else
                            goto REPEAT_CHANEL;
                    }
                    else
                    {
                        if (UDPReceive.CMD_E5F6Queue.Count > 0)
                        {
                            var tempVal = UDPReceive.CMD_E5F6Queue.Dequeue();
                            byte[] arayTemp = tempVal.BytesData;
                            if (arayTemp[21] == 0xe5 && arayTemp[22] == 0xf8)
                            {//设备功能类型 MSB, LSB 发来的，
                                strReceiveIP = tempVal.IPAddress;
                                MyintDeviceType = arayTemp[19] * 256 + arayTemp[20];
                                Cursor.Current = Cursors.Default;
                                bResult = true;
                                break;
                            }
                        }
                    }
                }
                // On success the device is recorded under its new address, with its IP taken from
                // the reply packet.
                if (bResult)
                {
                    DevOnLine myFoundOneTemp = new DevOnLine();
                    myFoundOneTemp.bytSub = bytTmp[0];
                    myFoundOneTemp.bytDev = bytTmp[1];
                    // Gives names like "1-5\"; the text after the backslash, empty here, is what
                    // the grid shows in its name column.
                    myFoundOneTemp.DevName = myFoundOneTemp.bytSub.ToString() + "-" + myFoundOneTemp.bytDev.ToString() + "\\"
                        ?? "";
                    myFoundOneTemp.DeviceType = MyintDeviceType;
                    myFoundOneTemp.strVersion = CsConst.mstrUnRead;
                    int intOrder = 0;
                    // intDIndex is one more than the highest index in the list, or 1 if the list
                    // is empty. Example: indices 3 and 7 give 8.
                    if (CsConst.myOnlines.Count > 0)
                        intOrder = CsConst.myOnlines.Max(x => x.intDIndex);
                    intOrder++;
                    myFoundOneTemp.intDIndex = intOrder;
                    bool blIsNewFind = true;
                    foreach (DevOnLine x in CsConst.myOnlines)
                    {
                        // A device counts as already listed only if name, subnet, device ID and
                        // type all match.
                        if (myFoundOneTemp.DevName == x.DevName && myFoundOneTemp.bytSub == x.bytSub && myFoundOneTemp.bytDev == x.bytDev
                            && myFoundOneTemp.DeviceType == x.DeviceType)
                        {
                            blIsNewFind = false;
                            break;
                        }
                    }
                    if (!blIsNewFind)
                    {
                        if (MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99602", ""), "",
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
                        {
                            // Returns true without adding the device, so in auto mode it still
                            // counts as done.
                            return bResult;
                        }
                    }
                    myFoundOneTemp.strIP = strReceiveIP;
                    // The list entry is added before the grid row, and the row's index column uses
                    // intDIndex.
                    CsConst.myOnlines.Add(myFoundOneTemp);    // 缓存一下，因为放入DataGridView有可能修改databinding的东西
                    RENVETOSysPF.AddItsDefaultSettings(myFoundOneTemp.DeviceType, myFoundOneTemp.intDIndex, myFoundOneTemp.DevName, myFoundOneTemp.strIP, myFoundOneTemp.MAC);

                    #region 有新设备进来，表格进行更新
                    string[] strDisplayInfo = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(myFoundOneTemp.DeviceType);
                    string strDisplayName = strDisplayInfo[0];
                    string strDisplayRemark = strDisplayInfo[1];
                    // The 15 values must follow the grid's column order; the row number is the
                    // current row count plus one.
                    object[] objTmp = new object[15] { false, ZalteRo.Properties.Resources.OK, CsConst.DgvMain.RowCount + 1,
                        myFoundOneTemp.bytSub.ToString(), myFoundOneTemp.bytDev.ToString(), strDisplayName,
                        myFoundOneTemp.DevName.Split('\\')[1].ToString(), strDisplayRemark, myFoundOneTemp.strVersion, myFoundOneTemp.intDIndex.ToString(), "", "",
                        false, myFoundOneTemp.strIP, myFoundOneTemp.strHardware};
                    // In auto mode this method runs on the worker thread, so adding the row is
                    // passed to the grid's own thread.
                    if (CsConst.DgvMain.InvokeRequired)
                    {
                        FlushClient fc = new FlushClient(ThreadFunction);
                        CsConst.DgvMain.Invoke(fc, new object[] { objTmp });
                    }
                    else
                    {
                        ThreadFunction(objTmp);
                    }
                    #endregion
                }
                else
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99632", ""), "",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            catch
            {
            }
            return bResult;
        }
        #endregion

        #region "Dgv中插入数据的方法或与通道号、短接方式绑定值改变的方法"
        /// <summary>
        /// Delegate type that lets ThreadFunction be called through Control.Invoke.
        /// </summary>
        private delegate void FlushClient(object[] tmp1);
        private void ThreadFunction(object[] obj)
        {
            CsConst.DgvMain.Rows.Add(obj);
        }
        #endregion

        #region 控件方法
        /// <summary>
        /// The button is disabled during the blocking read so it cannot start again before the
        /// first read ends.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ((Button)sender).Enabled = false;
                bool b1 = ReadDeviceAddressWhenPressedItsButton();
                if (b1)
                {
                    numSub.Value = bytSubID;
                    numDev.Value = bytDevID;
                    // RF IP module types always take device ID 0, so that box is set to 0 and
                    // locked.
                    if (GatewayDeviceTypeList.RFIpModuleDeviceType.Contains(MyintDeviceType))       //射频NET的都是0
                    {
                        numDev.Value = 0;
                        numDev.Enabled = false;
                    }
                    else
                    {
                        numDev.Enabled = true;
                    }
                    btnModify1.Enabled = true;
                }
                else if (!b1)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99633", ""), "",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            catch
            {
            }
            ((Button)sender).Enabled = true;
            Cursor.Current = Cursors.Default;
        }
        private void btnModify1_Click(object sender, EventArgs e)
        {
            try
            {
                // If either ID is 255, nothing is sent and no message is shown.
                if (numSub.Value == 255)
                    return;
                if (numDev.Value == 255)
                    return;
                byte[] bytTmp = new byte[2];
                Cursor.Current = Cursors.WaitCursor;
                ModifyAddressWhenItsPressedMode();
                Cursor.Current = Cursors.Default;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sets the form's texts and switches 0xE5F6/0xE5F8 replies into the shared queue, which
        /// both protocol methods depend on.
        /// </summary>
        private void FrmAddDeviceByPressButton_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            CsConst.isModifyDeviceAddressByPressButton = true;   //按键回复(E5F6/E5F8)放进 UDPReceive.CMD_E5F6Queue
        }
        #region 自动生成
        /// <summary>
        /// btnAuto.Tag holds the mode: 0 means stopped and 1 means running. Tag starts as the
        /// string "0" and later holds ints; Tag.ToString() handles both.
        /// </summary>
        private void btnAuto_Click(object sender, EventArgs e)
        {
            try
            {
                byte bFlag = Convert.ToByte(btnAuto.Tag.ToString());
                // The worker loops read this flag. Stopping clears it and cancels the worker; its
                // loops end at their next check, so a worker started again runs alone.
                bIsAutoModify = (bFlag == 0);
                if (bFlag == 0)
                {
                    bAutoSum = 0;
                    btnAuto.Text = ControlCommonCscont.WholeTextsList[1915].sDisplayName;
                    btnAuto.Tag = 0x01;
                    // The first device found in auto mode gets the device ID shown in numDev when
                    // the run starts.
                    bAutoDeviceStartFrom = Convert.ToByte(numDev.Value.ToString());
                    // Each start makes a new worker with all three handlers attached, so a stopped
                    // worker's handlers are not reused.
                    AutoModifyAddress = new BackgroundWorker();
                    AutoModifyAddress.DoWork += new DoWorkEventHandler(calculationWorker_DoWork);
                    AutoModifyAddress.ProgressChanged += new ProgressChangedEventHandler(calculationWorker_ProgressChanged);
                    AutoModifyAddress.WorkerReportsProgress = true;
                    AutoModifyAddress.WorkerSupportsCancellation = true;
                    AutoModifyAddress.RunWorkerCompleted += new RunWorkerCompletedEventHandler(calculationWorker_RunWorkerCompleted);
                    AutoModifyAddress.RunWorkerAsync();
                }
                else
                {
                    if(AutoModifyAddress != null)
                    {
                        AutoModifyAddress.CancelAsync();
                        AutoModifyAddress.Dispose();
                    }
                    btnAuto.Text = ControlCommonCscont.WholeTextsList[1316].sDisplayName;
                    btnAuto.Tag = 0x00;
                }
                // Both branches clear the last read address and type, so the next run starts
                // without them.
                bytSubID = 0;
                bytDevID = 0;
                MyintDeviceType = 0;
            }
            catch
            {
            }
        }
        private void calculationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }
        /// <summary>
        /// Raised on the thread that started the worker, so the labels can be set directly.
        /// lbAutoSum reads the counter that the worker updates.
        /// </summary>
        private void calculationWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

            try
            {
                lbAutoStatus.Text = e.UserState.ToString();
                lbAutoSum.Text = bAutoSum.ToString();
                // The "device done" text from the worker sounds six beeps, 500 apart.
                if (e.UserState.ToString().Equals(ControlCommonCscont.WholeTextsList[1560].sDisplayName))
                {
                    for (byte j = 0; j <= 5; j++)
                    {
                        System.Media.SystemSounds.Beep.Play();
                        HDLUDP.TimeBetwnNext(500);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Loops until auto mode stops: it waits for a button press, assigns the next device ID,
        /// then keeps trying the modify until it succeeds.
        /// </summary>
        private void calculationWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            try
            {
                while (bIsAutoModify && !worker.CancellationPending)
                {
                    bool b1 = false;
                    b1 = ReadDeviceAddressWhenPressedItsButton();
                    // If no device answers, a status is shown and the worker waits 1000 before
                    // trying again.
                    if (!b1)
                    {
                        AutoModifyAddress.ReportProgress(0, ControlCommonCscont.WholeTextsList[1975].sDisplayName);
                        HDLUDP.TimeBetwnNext(1000);
                        continue;
                    }

                    // The modify method reads numDev, so it must be set here before it is called.
                    // Example: a start of 10 gives the first device 10 and the next 11.
                    numDev.Value = bAutoDeviceStartFrom;
                    bAutoDeviceStartFrom++;
                    // A device that does not confirm is tried again until it does or auto mode
                    // stops; a stop leaves it uncounted.
                    bool b2 = false;
                    while (bIsAutoModify && !worker.CancellationPending)
                    {
                        b2 = ModifyAddressWhenItsPressedMode();
                        if (b2)
                            break;
                        else
                        {
                            AutoModifyAddress.ReportProgress(0, ControlCommonCscont.WholeTextsList[1565].sDisplayName);
                            HDLUDP.TimeBetwnNext(1000);
                        }
                    }
                    // b2 is still false only when auto mode was stopped, so the outer loop ends
                    // too.
                    if (!b2)
                        break;
                    bAutoSum++;
                    AutoModifyAddress.ReportProgress(1, ControlCommonCscont.WholeTextsList[1560].sDisplayName);
                }
                // Final report when the loop ends.
                AutoModifyAddress.ReportProgress(100);
            }
            catch
            {
            }
            CsConst.IsCheckParam1 = false;
        }

        /// <summary>
        /// Clearing the flag ends the worker loops at their next check; clearing the global stops
        /// replies from being put in the shared queue.
        /// </summary>
        private void FrmAddDeviceByPressButton_FormClosing(object sender, FormClosingEventArgs e)
        {
            bIsAutoModify = false;
            CsConst.isModifyDeviceAddressByPressButton = false;
        }
        #endregion
        #endregion
    }
}
