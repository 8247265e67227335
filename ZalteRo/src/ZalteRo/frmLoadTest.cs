/*
 * Runs an on/off load test on one channel of a relay or dimmer. The target subnet, device, channel
 * and interval live in shared CsConst fields and are saved to ini\Default.ini under "LoadTest"
 * whenever a picker changes. Start sets the shared running flag and starts a background worker
 * that sends command 49 with level 100, then 0, then 100 again, pausing the interval between
 * sends. Stop, closing the form or the completion handler clear the flag. The loop checks the flag
 * only before each send, so it ends after its current pause.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmLoadTest : Form
    {
        /// <summary>
        /// A new worker is created on each Start. Stopping is done through the shared flag, not
        /// through worker cancellation.
        /// </summary>
        private BackgroundWorker LoadTestBackground = null;
        /// <summary>
        /// Holds intDIndex of each listed device, one entry per item in cboDevA and in the same
        /// order. It is rebuilt each time the list is read.
        /// </summary>
        private List<int> DIndexList = new List<int>();

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmLoadTest()
        {
            InitializeComponent();
            // Called after InitializeComponent so that the controls it works on already exist.
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
        }

        /// <summary>
        /// 开始负载测试
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">事件</param>
        private void btnStart_Click(object sender, EventArgs e)
        {
            //如果已经开始
            if (CsConst.isStartDimmerRelayLoadTest) return;
            // Status text is built from ini text entries plus the current target, as in
            // "<running>(<subnet>:1,<device>:12,<channel>:3)". The completion handler uses the
            // same format with a different leading entry.
            lbStatusValue.Text = CsConst.mstrINIDefault.IniReadValue("Public", "01330", "") + "("
                + CsConst.mstrINIDefault.IniReadValue("Public", "01130", "") + ":"
                + CsConst.bytSubnetLoadTest.ToString() + ","
                + CsConst.mstrINIDefault.IniReadValue("Public", "01131", "") + ":"
                + CsConst.bytDeviceLoadTest.ToString() + ","
                + CsConst.mstrINIDefault.IniReadValue("Public", "99912", "") + ":"
                + CsConst.bytChnLoadTest.ToString() + ")";
            // The target and interval pickers are locked while the test runs. The worker reads the
            // shared CsConst values on every pass, so a change now would move the test to another
            // channel mid-run.
            btnStart.Enabled = false;
            numInterval.Enabled = false;
            cboDevA.Enabled = false;
            numSub.Enabled = false;
            numDevA.Enabled = false;
            numChn.Enabled = false;
            // The flag must be set before RunWorkerAsync, or the worker's while condition would be
            // false at once and the loop would never run.
            CsConst.isStartDimmerRelayLoadTest = true;
            Cursor.Current = Cursors.WaitCursor;
            LoadTestBackground = new BackgroundWorker();
            LoadTestBackground.DoWork += calculationWorker_DoWork;
            LoadTestBackground.ProgressChanged += calculationWorker_ProgressChanged;
            LoadTestBackground.WorkerReportsProgress = true;
            LoadTestBackground.RunWorkerCompleted += calculationWorker_RunWorkerCompleted;
            LoadTestBackground.RunWorkerAsync();
            LoadTestBackground.WorkerSupportsCancellation = true;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Picks the level of the next send. It is a field, not a local, so it keeps its value
        /// between runs: a test stopped right after sending 100 starts its next run by sending 0.
        /// </summary>
        private bool isMax = true;
        /// <summary>
        /// 开始背景线程
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">事件</param>
        private void calculationWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The flag is read on each pass, so Stop, FormClosing and a Start from elsewhere
                // all share this one loop condition.
                while (CsConst.isStartDimmerRelayLoadTest)
                {
                    // Payload for command 49: byte 0 is the channel, byte 1 the level. Bytes 2 and
                    // 3 stay zero.
                    byte[] bytSend = new byte[4];
                    bytSend[0] = CsConst.bytChnLoadTest;
                    if (isMax)
                    {
                        // With interval 2 the channel gets 100 at t=0, 0 at t=2 s, 100 at t=4 s,
                        // and so on.
                        bytSend[1] = 100;
                        isMax = false;
                    }
                    else
                    {
                        bytSend[1] = 0;
                        isMax = true;
                    }
                    CsConst.mySends.AddBufToSndList(bytSend, 49, CsConst.bytSubnetLoadTest, CsConst.bytDeviceLoadTest, false);
                    // The interval is stored in seconds, so 60 gives 60000. The byte is widened to
                    // int before the multiply, so it cannot overflow.
                    HDLUDP.TimeBetwnNext(1000 * CsConst.bytLoadTestInterval);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 背景线程改变
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">事件</param>
        private void calculationWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }

        /// <summary>
        /// 背景线程结束
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">事件</param>
        private void calculationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Runs after the loop has left. It unlocks the pickers that Start locked, shows
                // the stopped status and clears the flag again in case the loop ended by an
                // exception.
                btnStart.Enabled = true;
                numInterval.Enabled = true;
                cboDevA.Enabled = true;
                numSub.Enabled = true;
                numDevA.Enabled = true;
                numChn.Enabled = true;
                lbStatusValue.Text = CsConst.mstrINIDefault.IniReadValue("Public", "01331", "") + "("
                    + CsConst.mstrINIDefault.IniReadValue("Public", "01130", "") + ":"
                    + CsConst.bytSubnetLoadTest.ToString() + ","
                    + CsConst.mstrINIDefault.IniReadValue("Public", "01131", "") + ":"
                    + CsConst.bytDeviceLoadTest.ToString() + ","
                    + CsConst.mstrINIDefault.IniReadValue("Public", "99912", "") + ":"
                    + CsConst.bytChnLoadTest.ToString() + ")";
                CsConst.isStartDimmerRelayLoadTest = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 停止测试
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">事件</param>
        private void btnStop_Click(object sender, EventArgs e)
        {
            // Only clears the flag. The worker notices it after its current pause, and the pickers
            // unlock in the completion handler.
            CsConst.isStartDimmerRelayLoadTest = false;
        }

        /// <summary>
        /// 负载开关OFF
        /// </summary>
        /// <param name="sender">事件的源。</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnOFF_Click(object sender, EventArgs e)
        {
            // Sends the same command 49 as the test loop with level 0. It does not stop a running
            // test, so the next "100" pass turns the load back on.
            byte[] bytSend = new byte[4];
            bytSend[0] = CsConst.bytChnLoadTest;
            if (CsConst.mySends.AddBufToSndList(bytSend, 49, CsConst.bytSubnetLoadTest, CsConst.bytDeviceLoadTest, false))
            {
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">事件</param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 读取设备列表
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">事件</param>
        private void btnGetDev_Click(object sender, EventArgs e)
        {
            // Each row holds subnet, device and the device's index in myOnlines. The index travels
            // with the row so the entry can be found again after sorting.
            int[,] intDevs = new int[CsConst.myOnlines.Count, 3];
            for (Int32 i = 0; i < CsConst.myOnlines.Count; i++)
            {
                intDevs[i, 0] = CsConst.myOnlines[i].bytSub;
                intDevs[i, 1] = CsConst.myOnlines[i].bytDev;
                intDevs[i, 2] = Convert.ToInt32(i);
            }
            // Bubble sort by subnet, then by device. Length / 3 is the row count. Example:
            // (1,5),(1,3),(0,9) becomes (0,9),(1,3),(1,5).
            for (var i = 0; i < intDevs.Length / 3; i++)
            {
                for (var j = 0; j < intDevs.Length / 3 - i - 1; j++)
                {
                    if (intDevs[j, 0] > intDevs[j + 1, 0]
                        || (intDevs[j, 0] == intDevs[j + 1, 0]
                        && intDevs[j, 1] > intDevs[j + 1, 1]))
                    {
                        int intTmp = intDevs[j, 0];
                        int intTmp2 = intDevs[j, 1];
                        int intTmp3 = intDevs[j, 2];
                        intDevs[j, 0] = intDevs[j + 1, 0];
                        intDevs[j, 1] = intDevs[j + 1, 1];
                        intDevs[j, 2] = intDevs[j + 1, 2];
                        intDevs[j + 1, 0] = intTmp;
                        intDevs[j + 1, 1] = intTmp2;
                        intDevs[j + 1, 2] = intTmp3;
                    }
                }
            }
            DIndexList = new List<int>();
            cboDevA.Items.Clear();
            // Only devices whose DeviceType is in one of the dimmer or relay type lists are
            // offered. The combo items and DIndexList are kept in step.
            for (Int32 j = 0; j < CsConst.myOnlines.Count; j++)
            {
                DevOnLine model = CsConst.myOnlines[intDevs[j, 2]];
                if (DimmerDeviceType.RENVETODimmerDeviceTypeList.Contains(CsConst.myOnlines[intDevs[j, 2]].DeviceType)
                    || RelayDeviceTypeList.RENVETORelayDeviceTypeList.Contains(CsConst.myOnlines[intDevs[j, 2]].DeviceType))
                {
                    DIndexList.Add(model.intDIndex);
                    cboDevA.Items.Add(model.DevName);
                }
            }
            // Setting SelectedIndex raises cboDevA_SelectedIndexChanged, which copies the first
            // device's subnet and ID into the pickers. With no matching devices, the pickers keep
            // their current values.
            if (cboDevA.Items.Count > 0) cboDevA.SelectedIndex = 0;
        }

        /// <summary>
        /// 读取第1路名称
        /// </summary>
        /// <param name="sender">事件的源。</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnRead1A_Click(object sender, EventArgs e)
        {
            // Command 61454 is sent with only the channel number. The reply is read from the
            // shared receive buffer.
            byte[] bytSend = new byte[1];
            bytSend[0] = CsConst.bytChnLoadTest;
            if (CsConst.mySends.AddBufToSndList(bytSend, 61454, CsConst.bytSubnetLoadTest, CsConst.bytDeviceLoadTest, false, true, true, false, "", 0))
            {
                byte[] bname = new byte[20];
                for (int i = 0; i < 20; i++)
                {
                    // The 20-byte remark is taken from offset 26 of the received buffer. It is
                    // read only when the send call returned true.
                    bname[i] = CsConst.myReceiveTmp.myRevBuf[26 + i];
                }
                txtRemark.Text = HDLPF.Byte2String(bname);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 修改设备名称
        /// </summary>
        /// <param name="sender">事件的源。</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnModifyRemark_Click(object sender, EventArgs e)
        {
            // Command 61456 payload: byte 0 is the channel, bytes 1–20 the remark. An empty or
            // null result leaves the remark bytes at zero. txtRemark limits input to 20
            // characters.
            byte[] bytSend = new byte[21];
            string strRemark = txtRemark.Text.Trim();
            byte[] bytremark = HDLUDP.StringToByte(strRemark);
            bytSend[0] = CsConst.bytChnLoadTest;
            if (bytremark != null) bytremark.CopyTo(bytSend, 1);
            if (CsConst.mySends.AddBufToSndList(bytSend, 61456, CsConst.bytSubnetLoadTest, CsConst.bytDeviceLoadTest, false))
            {
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 窗口Load
        /// </summary>
        /// <param name="sender">事件的源。</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void FrmLoadTest_Load(object sender, EventArgs e)
        {
            // setValue runs first. btnGetDev_Click then selects the first listed device, if there
            // is one, which overrides the saved subnet and device ID.
            setValue();
            btnGetDev_Click(null, null);
        }

        /// <summary>
        /// 设置值
        /// </summary>
        private void setValue()
        {
            try
            {
                IniFile cIni = (new IniFile(System.Windows.Forms.Application.StartupPath + "\\ini\\Default.ini"));
                // A value missing from the ini falls back to the default given here. A value
                // outside a picker's range throws, and the catch skips every line after it.
                numSub.Value = Convert.ToDecimal(cIni.IniReadValue("LoadTest", "SubnetID", "0"));
                numDevA.Value = Convert.ToDecimal(cIni.IniReadValue("LoadTest", "DeviceID", "0"));
                numChn.Value = Convert.ToDecimal(cIni.IniReadValue("LoadTest", "Chnnel", "1"));
                numInterval.Value = Convert.ToDecimal(cIni.IniReadValue("LoadTest", "Interval", "2"));
                // These handlers are called directly because assigning a value a picker already
                // holds raises no ValueChanged. Without them the CsConst fields would keep stale
                // values.
                numInterval_ValueChanged(null, null);
                numSub_ValueChanged(null, null);
                numDevA_ValueChanged(null, null);
                numChn_ValueChanged(null, null);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 改变设备
        /// </summary>
        /// <param name="sender">事件的源。</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cboDevA_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The item text before the first '\' is split on '-': the first part is the subnet,
            // the second the device ID, so "1-12\…" gives 1 and 12. Each assignment raises the
            // matching ValueChanged handler when the value changes.
            numSub.Value = Convert.ToDecimal(cboDevA.Text.Split('\\')[0].ToString().Split('-')[0].ToString());
            numDevA.Value = Convert.ToDecimal(cboDevA.Text.Split('\\')[0].ToString().Split('-')[1].ToString());
        }

        /// <summary>
        /// 改变Subnet
        /// </summary>
        /// <param name="sender">事件的源。</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void numSub_ValueChanged(object sender, EventArgs e)
        {
            // Every picker handler copies its value into CsConst, which the running test reads,
            // and then writes it to the ini at once. Convert.ToByte cannot fail here because every
            // picker's maximum is 255.
            CsConst.bytSubnetLoadTest = Convert.ToByte(numSub.Value);
            IniFile cIni = (new IniFile(System.Windows.Forms.Application.StartupPath + "\\ini\\Default.ini"));
            cIni.IniWriteValue("LoadTest", "SubnetID", CsConst.bytSubnetLoadTest.ToString());
        }

        /// <summary>
        /// 改变Device
        /// </summary>
        /// <param name="sender">事件的源。</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void numDevA_ValueChanged(object sender, EventArgs e)
        {
            CsConst.bytDeviceLoadTest = Convert.ToByte(numDevA.Value);
            IniFile cIni = (new IniFile(System.Windows.Forms.Application.StartupPath + "\\ini\\Default.ini"));
            cIni.IniWriteValue("LoadTest", "DeviceID", CsConst.bytDeviceLoadTest.ToString());
        }

        /// <summary>
        /// 改变通道
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">事件</param>
        private void numChn_ValueChanged(object sender, EventArgs e)
        {
            CsConst.bytChnLoadTest = Convert.ToByte(numChn.Value);
            IniFile cIni = (new IniFile(System.Windows.Forms.Application.StartupPath + "\\ini\\Default.ini"));
            cIni.IniWriteValue("LoadTest", "Chnnel", CsConst.bytChnLoadTest.ToString());
        }

        /// <summary>
        /// 窗口关闭中
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">事件</param>
        private void FrmLoadTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the flag lets the worker loop end after its current pause instead of going
            // on sending after the window is gone.
            CsConst.isStartDimmerRelayLoadTest = false;
        }

        /// <summary>
        /// 改变发送间隔 
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">事件</param>
        private void numInterval_ValueChanged(object sender, EventArgs e)
        {
            // numInterval's range of 2–60 keeps this value in seconds within a byte. The test loop
            // turns it into milliseconds.
            CsConst.bytLoadTestInterval = Convert.ToByte(numInterval.Value);
            IniFile cIni = (new IniFile(System.Windows.Forms.Application.StartupPath + "\\ini\\Default.ini"));
            cIni.IniWriteValue("LoadTest", "Interval", CsConst.bytLoadTestInterval.ToString());
        }
    }
}
