/*
 * Runs the batch upgrade on a background worker, one page and device round at a time. Each round
 * starts every ticked row, waits for the shared finish flag, records each row's result on the UI
 * thread, then presses Next. The loop ends when Next changes neither the page nor the device
 * index, or when a stop flag is set. Completion then restores the controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 批量 OTA 升级的后台流程(btnStart_Click 的 ReadThread)：每一页对勾选的行逐个发起升级
    /// (UpgradeDeviceInListBulkUpgrade)，等到各行状态 30 秒不变(TimerToCloseUpgrade_Tick 置
    /// MyQCUpgradeBlnFinish)后记下每行的结果，再按"下一个"(button1_Click)换到各房间的下一个设备或下一页，
    /// 直到全部做完或按了停止(button3_Click)。
    /// </summary>
    public partial class frmQCOTAUpgrade : Form
    {
        /// <summary>
        /// A new worker is made on every start. The loop stops through isHandExitUpgrade and
        /// CsConst.isStopDealUogradeBackground, not through worker cancellation.
        /// </summary>
        private void ReadThread()
        {
            UpgradeBackground = new BackgroundWorker();
            UpgradeBackground.WorkerSupportsCancellation = true;
            UpgradeBackground.DoWork += UpgradeBackground_DoWork;
            UpgradeBackground.RunWorkerCompleted += UpgradeBackground_RunWorkerCompleted;
            UpgradeBackground.RunWorkerAsync();
        }

        private void UpgradeBackground_DoWork(object sender, DoWorkEventArgs e)
        {
            while (true)
            {
                // One pass starts the upgrade for each row whose tick column 0 reads "TRUE", in
                // any case.
                for (int i = 0; i < dgvBulkUpgrade.Rows.Count; i++)
                {
                    if (isHandExitUpgrade || CsConst.isStopDealUogradeBackground)
                        return;
                    if (dgvBulkUpgrade[0, i].Value.ToString().ToUpper() == "TRUE")
                        UpgradeDeviceInListBulkUpgrade(i);
                }
                // Polls every 100 ms until MyQCUpgradeBlnFinish is set, checking both stop flags
                // on each poll.
                while (!CsConst.MyQCUpgradeBlnFinish)
                {
                    if (isHandExitUpgrade || CsConst.isStopDealUogradeBackground)
                        return;
                    HDLUDP.TimeBetwnNext(100);
                }
                // Invoke runs the grid reads and the record list update on the UI thread.
                this.Invoke(new Action(AddUpgradeRecords));
                // The page and device index are taken before Next. If both are the same afterwards
                // (for example page 2, device 3 before and after), nothing is left and the worker
                // ends.
                int iPage = iCurrenteRoomsPage;
                int iDevice = iCurrentIndexOfDeviceListsOfMaxDevciesCount;
                this.Invoke(new Action(() => button1_Click(null, null)));
                if (iPage == iCurrenteRoomsPage && iDevice == iCurrentIndexOfDeviceListsOfMaxDevciesCount)
                    return;
                // Clearing the flag makes the next round wait again.
                CsConst.MyQCUpgradeBlnFinish = false;
            }
        }

        /// <summary>
        /// 每个勾选的行记一条升级记录：状态到 100% 的记为成功，其余记为失败(原因是状态列的文字)
        /// </summary>
        private void AddUpgradeRecords()
        {
            for (int i = 0; i < dgvBulkUpgrade.Rows.Count; i++)
            {
                if (dgvBulkUpgrade[0, i].Value.ToString().ToUpper() != "TRUE")
                    continue;
                string strStatus = Convert.ToString(dgvBulkUpgrade[6, i].Value);
                // Spaces are removed, so "100 %" also counts as success. A row's address becomes
                // subnet-device, such as "1-25".
                bool isSuccess = strStatus.Replace(" ", "") == "100%";
                myUpgradeRecordObjs.Add(new UpgradeRecordObj
                {
                    strStartUpgradeDate = strStartUpgradeTime,
                    strRoomName = Convert.ToString(dgvBulkUpgrade[1, i].Value),
                    strIpAddress = Convert.ToString(dgvBulkUpgrade[2, i].Value),
                    strDeviceAddress = dgvBulkUpgrade[3, i].Value + "-" + dgvBulkUpgrade[4, i].Value,
                    strDeviceModel = Convert.ToString(dgvBulkUpgrade[8, i].Value),
                    strFwFilename = MystrPath,
                    strSuccessRecord = isSuccess ? strStatus : "",
                    strFailureRecord = isSuccess ? "" : strStatus
                });
            }
        }

        /// <summary>
        /// Runs after DoWork returns, whether everything finished or a stop flag ended it, and
        /// re-enables Start and the count.
        /// </summary>
        private void UpgradeBackground_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            isUpgrading = false;
            timerToCloseUpgrade.Enabled = false;
            btnStart.Enabled = true;
            numUpgradeCount.Enabled = true;
            button3.Enabled = false;
            HintBar.Visible = true;
            updateTextbox();
        }

        /// <summary>
        /// 表格各行的重试状态清零(重建表格前)
        /// </summary>
        private void ReSetNeedRetry()
        {
            // Ten sets of retry, failure time and failure text fields, numbered 1 to 10, are all
            // reset together.
            bytNeedReTryUpgrade1 = bytNeedReTryUpgrade2 = bytNeedReTryUpgrade3 = bytNeedReTryUpgrade4 = bytNeedReTryUpgrade5 = 0;
            bytNeedReTryUpgrade6 = bytNeedReTryUpgrade7 = bytNeedReTryUpgrade8 = bytNeedReTryUpgrade9 = bytNeedReTryUpgrade10 = 0;
            iFaileTimeSecondOfRow1 = iFaileTimeSecondOfRow2 = iFaileTimeSecondOfRow3 = iFaileTimeSecondOfRow4 = iFaileTimeSecondOfRow5 = 0;
            iFaileTimeSecondOfRow6 = iFaileTimeSecondOfRow7 = iFaileTimeSecondOfRow8 = iFaileTimeSecondOfRow9 = iFaileTimeSecondOfRow10 = 0;
            strFailText1 = strFailText2 = strFailText3 = strFailText4 = strFailText5 = "";
            strFailText6 = strFailText7 = strFailText8 = strFailText9 = strFailText10 = "";
            isneed1 = isneed2 = isneed3 = isneed4 = isneed5 = isneed6 = isneed7 = isneed8 = isneed9 = isneed10 = false;
        }
    }
}
