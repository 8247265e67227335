/*
 * Edits one MC01L1 device in memory and moves its data to and from the device: the L0/L1 mode, a
 * remark for each button, and the control targets of a chosen scene shown in a TargetsView.
 * tsbDown_Click is the single path for reads and writes. In edit mode 1 it queues an identity byte
 * array in CsConst.MyUPload2DownLists and runs FrmDownloadShow modally; after a read, closing that
 * dialog redraws the selected tab. isRead keeps the change handlers from treating program-filled
 * values as user edits. Grid and combo edits are written straight back into the shared myMC01L1
 * object and flagged for saving.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Resources;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmMC01L1 : Form
    {
        #region 類內全局變量
        /// <summary>
        /// Parsed from the device name in the constructor; they become the first two bytes of every
        /// identity array.
        /// </summary>
        private byte SubNetID;
        private byte DeviceID;

        private string MyDevName = null;
        private int mywdDevicerType = 0;
        /// <summary>
        /// Sent as two bytes, high byte first, in the identity array.
        /// </summary>
        private int _mintIDIndex = -1;
        public int mintIDIndex { get { return _mintIDIndex; } set { _mintIDIndex = value; } }

        private MC01L1 myMC01L1;
        /// <summary>
        /// 1, 2 or 3 for the selected tab, set in tabControl_SelectedIndexChanged; it stays 0 until
        /// that handler has run. MyRead2UpFlags is indexed by this value minus 1.
        /// </summary>
        private int MyActivePage = 0; //活動頁
        private bool isRead = false;             //表示程序讀取數據,不是人為操作
        /// <summary>
        /// True only during FrmMC01L1_Load, so filling cbScene there does not start a device read.
        /// </summary>
        private bool isLoad = false;             //表示窗體在讀入時不執行switch函式

        /// <summary>
        /// Replaced in the four-argument constructor by a view built for the device type.
        /// </summary>
        private TargetsView myTagetsView = new TargetsView();
        #endregion

        /// <summary>
        /// Builds only the designer layout; the model, the IDs and the target view are left unset.
        /// </summary>
        public FrmMC01L1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The name starts with "subnet-device" before the first backslash: "1-25\\Hall" gives
        /// SubNetID 1 and DeviceID 25. Convert.ToByte throws if a part is above 255 or if the '-'
        /// is missing.
        /// </summary>
        public FrmMC01L1(MC01L1 oMC01L1, string strName, Int32 intDeviceType, int intDIndex)
        {
            InitializeComponent();

            myMC01L1 = oMC01L1;
            mywdDevicerType = intDeviceType;
            MyDevName = strName;
            mintIDIndex = intDIndex;
            string strSubnet = strName.Split('\\')[0].ToString();
            this.SubNetID = Convert.ToByte(strSubnet.Split('-')[0]);
            this.DeviceID = Convert.ToByte(strSubnet.Split('-')[1]);

            this.tsl3.Text = this.MyDevName;
            this.Text = this.MyDevName;

            myTagetsView = new TargetsView(mywdDevicerType);
            // The insert control is hidden and the view fills pnlTarget, so the scene tab can only
            // edit targets that were already loaded.
            myTagetsView.setInsertVisble(false);
            pnlTarget.Controls.Clear();
            myTagetsView.Dock = DockStyle.Fill;
            pnlTarget.Controls.Add(myTagetsView);
        }

        //數據上下傳，tag==0(讀)，tag==1(寫)
        private void tsbDown_Click(byte bytTag)
        {
            try
            {
                // Kept true while the dialog runs, because the refresh called from its FormClosing
                // fills the controls.
                isRead = true;
                if (CsConst.MyEditMode == 1)
                {
                    CsConst.MyUPload2DownLists = new List<Byte[]>();
                    Int32 intScenario = 0;
                    Int32 intOn = 0;
                    if (this.tabControl.SelectedTab == this.tabPage3)
                    {
                        // Scene numbers are the combo index plus 1, so the first entry is scene 1.
                        // The byte stays 0 on the other tabs.
                        intScenario = Convert.ToByte(this.cbScene.SelectedIndex + 1);
                    }
                    // Worked example: device type 0x1234 gives bytes 0x12 and 0x34, and
                    // mintIDIndex 300 gives bytes 1 and 44.
                    byte[] IdBytes = { SubNetID, DeviceID, (byte)(mywdDevicerType / 0x100), (byte)(mywdDevicerType % 0x100), (byte)MyActivePage, (byte)(mintIDIndex / 0x100), (byte)(mintIDIndex % 0x100), (byte)(intScenario), (byte)(intOn) };
                    CsConst.MyUPload2DownLists.Add(IdBytes);
                    CsConst.MyUpload2Down = bytTag;
                    FrmDownloadShow frmDl = new FrmDownloadShow();
                    // The refresh is hooked only for reads, so a write leaves the controls as they
                    // are.
                    if (CsConst.MyUpload2Down == 0) frmDl.FormClosing += new FormClosingEventHandler(UpdateDisplayInformationAccordingly);
                    frmDl.ShowDialog();
                }
                else
                {
                    // Outside edit mode 1, a read only redraws from memory and a write does
                    // nothing.
                    if (bytTag == 0) UpdateDisplayInformationAccordingly(null, null);
                }
            }
            catch { }
            isRead = false;
        }

        //根據顯示
        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            // The cases match the tab Name values set in the designer; any other tab redraws
            // nothing.
            switch (this.tabControl.SelectedTab.Name)
            {
                case "tabPage1":        //基
                    showBasicInfo(); break;
                case "tabPage2":        //按鈕屬性
                    showKeyInfo(); break;
                case "tabPage3":        //場景
                    showTargetInfo(); break;
            }
            // Switching TopMost on and off raises this form again after the modal transfer dialog
            // closes.
            TopMost = true;
            WindowState = FormWindowState.Normal;
            this.BringToFront();
            this.Activate();
            TopMost = false;
        }

        //顯示信息，以方便動態升級
        private void showBasicInfo()
        {
            try
            {
                isRead = true; //程序讀取設備開始                
                // bytMode 0 selects "L0" and 1 selects "L1". Any other value throws inside the
                // try, and the combo keeps its old selection.
                cbMode.SelectedIndex = myMC01L1.bytMode;
            }
            catch { }
            isRead = false; //程序讀取設備結束
        }

        private void showKeyInfo()
        {
            try
            {
                // Grid row i holds myKeys[i], and dgvKey_CellValueChanged relies on that order to
                // write remarks back.
                dgvKey.Rows.Clear();
                isRead = true; //程序讀取設備開始
                for (int i = 0; i < myMC01L1.myKeys.Count; i++)
                {
                    RENVETOButton hbt = myMC01L1.myKeys[i];
                    object[] o = { hbt.ID.ToString(), hbt.Remark };
                    dgvKey.Rows.Add(o);
                }
            }
            catch { }
            isRead = false; //程序讀取設備結束
        }

        private void showTargetInfo()
        {
            try
            {
                // Only the first scene whose ID equals the combo index plus 1 is listed. Its
                // targets fill columns 0 to 7 in the order that SaveTargets reads back.
                myTagetsView.dgvTarget.Rows.Clear();
                isRead = true; //程序讀取設備開始
                for (int i = 0; i < myMC01L1.myScenesInfo.Count; i++)
                {
                    if (myMC01L1.myScenesInfo[i].ID == Convert.ToByte(cbScene.SelectedIndex + 1))
                    {
                        List<UVCMD.ControlTargets> lstTs = myMC01L1.myScenesInfo[i].KeyTargets;
                        for (int j = 0; j < lstTs.Count; j++)
                        {
                            string strType = "";
                            strType = RENVETOSysPF.InquireKeyFunTypeStringFromDB(Convert.ToInt32(lstTs[j].Type));
                            string strV = "0";      //列3
                            string strD = "0";      //列4
                            string strR = "0";      //列5
                            string strPa = "0";     //列5
                            strV = lstTs[j].Param1.ToString();
                            strD = lstTs[j].Param2.ToString();
                            strR = lstTs[j].Param3.ToString();
                            strPa = lstTs[j].Param4.ToString();

                            // Turns the raw type and the four numeric parameters into display text
                            // for this device type.
                            RENVETOSysPF.SetParams(ref strType, ref strV, ref strD, ref strR, ref strPa, mywdDevicerType);
                            object[] o = { lstTs[j].ID.ToString(), lstTs[j].SubnetID.ToString(), lstTs[j].DeviceID.ToString(), strType, strV, strD, strR, strPa };
                            myTagetsView.dgvTarget.Rows.Add(o);
                        }
                        break;
                    }
                }
            }
            catch { }
            isRead = false; //程序讀取設備結束
        }

        private void btnRef_Click(object sender, EventArgs e)
        {
            tsbDown_Click(0);
        }

        /// <summary>
        /// Does the reverse of showTargetInfo for the selected scene. Each grid row is matched by
        /// its ID in column 0 to a stored target. A target is overwritten and flagged isSave only
        /// if one of its bytes differs. The error is rethrown after the message so that
        /// btnSave_Click stops before writing.
        /// </summary>
        private void SaveTargets()   //保存
        {
            try
            {
                for (int i = 0; i < myTagetsView.dgvTarget.RowCount; i++)
                {
                    byte[] bytW = new byte[8];
                    bytW[0] = Convert.ToByte(myTagetsView.dgvTarget[0, i].Value.ToString());
                    bytW[1] = Convert.ToByte(RENVETOSysPF.getIDFromControlTypeString(myTagetsView.dgvTarget[3, i].Value.ToString()));
                    bytW[2] = Convert.ToByte(myTagetsView.dgvTarget[1, i].Value.ToString());
                    bytW[3] = Convert.ToByte(myTagetsView.dgvTarget[2, i].Value.ToString());
                    string strT1 = myTagetsView.dgvTarget[4, i].Value.ToString();
                    string strT2 = myTagetsView.dgvTarget[5, i].Value.ToString();
                    string strT3 = myTagetsView.dgvTarget[6, i].Value.ToString();
                    string strT4 = myTagetsView.dgvTarget[7, i].Value.ToString();
                    // Display text is cut at the first "(": "50(xx)" becomes "50" before it is
                    // parsed back to bytes.
                    if (strT1.Contains("(")) strT1 = strT1.Split('(')[0].ToString();
                    if (strT2.Contains("(")) strT2 = strT2.Split('(')[0].ToString();
                    if (strT3.Contains("(")) strT3 = strT3.Split('(')[0].ToString();
                    if (strT4.Contains("(")) strT4 = strT4.Split('(')[0].ToString();
                    RENVETOSysPF.GetParamValue(bytW[1], strT1, strT2, strT3, strT4, ref bytW[4], ref bytW[5], ref bytW[6], ref bytW[7]);

                    for (int j = 0; j < myMC01L1.myScenesInfo.Count; j++)
                    {
                        if (myMC01L1.myScenesInfo[j].ID == Convert.ToByte(cbScene.SelectedIndex + 1))
                        {
                            List<UVCMD.ControlTargets> lstTs = myMC01L1.myScenesInfo[j].KeyTargets;
                            for (int k = 0; k < lstTs.Count; k++)
                            {
                                if (lstTs[k].ID == Convert.ToByte(bytW[0]))
                                {
                                    // When all seven bytes match, the target's isSave flag is left
                                    // as it was.
                                    if (bytW[1] == lstTs[k].Type && bytW[2] == lstTs[k].SubnetID && bytW[3] == lstTs[k].DeviceID && bytW[4] == lstTs[k].Param1
                                    && bytW[5] == lstTs[k].Param2 && bytW[6] == lstTs[k].Param3 && bytW[7] == lstTs[k].Param4)
                                    {
                                        if (!lstTs[k].isSave) lstTs[k].isSave = false;
                                    }
                                    else
                                    {
                                        lstTs[k].isSave = true;
                                        lstTs[k].Type = bytW[1];
                                        lstTs[k].SubnetID = bytW[2];
                                        lstTs[k].DeviceID = bytW[3];
                                        lstTs[k].Param1 = bytW[4];
                                        lstTs[k].Param2 = bytW[5];
                                        lstTs[k].Param3 = bytW[6];
                                        lstTs[k].Param4 = bytW[7];
                                    }
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                throw;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only the scene tab holds grid data that must be copied into the model before a
            // write. If that copy fails, nothing is sent.
            if (this.tabControl.SelectedTab == this.tabPage3)
            {
                try
                {
                    SaveTargets();
                }
                catch
                {
                    return;
                }
            }
            tsbDown_Click(1);
        }

        private void btnSaveAndClose_Click(object sender, EventArgs e)
        {
            try
            {
                // The cast chain expects this form to sit in a Panel inside another Form and
                // closes that outer form. Any failure is swallowed, so the window may stay open.
                btnSave_Click(null, null);
                (((this.Parent as Panel).Parent) as Form).Close();
            }
            catch { }
        }

        private void cbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Programmatic selection from showBasicInfo must not write the mode back.
            if (isRead) return;
            myMC01L1.bytMode = Convert.ToByte(cbMode.SelectedIndex);
        }

        private void cbScene_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoad) return;   //讀入時不caption switch函式

            if (isRead) return;

            bool blnRead = true;
            // If the page has already been read and the key numbered like the scene already has
            // targets, the targets are redrawn from memory. Otherwise they are read from the
            // device.
            if (myMC01L1.MyRead2UpFlags[MyActivePage - 1])  //已经读取过该页
            {
                for (int i = 0; i < myMC01L1.myKeys.Count; i++)
                {
                    if (myMC01L1.myKeys[i].ID == Convert.ToByte(cbScene.SelectedIndex + 1))
                    {
                        if (myMC01L1.myKeys[i].KeyTargets != null && myMC01L1.myKeys[i].KeyTargets.Count > 0)
                        {
                            //生屬性總覽
                            blnRead = false;
                            showTargetInfo();
                        }
                        break;
                    }
                }
            }
            if (blnRead) tsbDown_Click(0);
        }

        private void FrmMC01L1_Load(object sender, EventArgs e)
        {
            isLoad = true;   //讀入時不caption switch函式

            // Offers scenes 1 to 11. Selecting the first one under isLoad loads nothing yet.
            for (int i = 1; i <= 11; i++) cbScene.Items.Add(i.ToString());
            cbScene.SelectedIndex = 0;

            isLoad = false;
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.tabControl.SelectedTab == this.tabPage1) MyActivePage = 1;//設定狀態
                else if (this.tabControl.SelectedTab == this.tabPage2) MyActivePage = 2;
                else if (this.tabControl.SelectedTab == this.tabPage3) MyActivePage = 3;
                if (CsConst.MyEditMode == 1)
                {
                    // A set flag means the page is redrawn from memory; otherwise it is read from
                    // the device.
                    if (!myMC01L1.MyRead2UpFlags[MyActivePage - 1])   //讀取了就不再讀取，除非編輯
                    {
                        tsbDown_Click(0);
                    }
                    else
                    {
                        UpdateDisplayInformationAccordingly(null, null);
                    }
                }
            }
            catch { }
        }

        private void FrmMC01L1_Shown(object sender, EventArgs e)
        {
            // No tab change event fires for the tab that is selected when the form opens, so this
            // makes the first load happen.
            tabControl_SelectedIndexChanged(null, null);
        }

        private void dgvKey_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits each keystroke at once so CellValueChanged fires while the user is still
            // editing.
            dgvKey.CommitEdit(DataGridViewDataErrorContexts.Commit);            //隻是爲了當點擊進入編輯狀態時就激活
        }

        private void dgvKey_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isRead) return;
                if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
                // A cleared cell is stored as an empty string, so the ToString calls below never
                // see null.
                if (dgvKey[e.ColumnIndex, e.RowIndex].Value == null) dgvKey[e.ColumnIndex, e.RowIndex].Value = "";
                // The value is copied into the same column of every selected row, but only the
                // edited row's remark is stored in the model.
                for (int i = 0; i < dgvKey.SelectedRows.Count; i++)
                {
                    dgvKey.SelectedRows[i].Cells[e.ColumnIndex].Value = dgvKey[e.ColumnIndex, e.RowIndex].Value;
                }
                myMC01L1.myKeys[e.RowIndex].Remark = dgvKey[e.ColumnIndex, e.RowIndex].Value.ToString();
                myMC01L1.myKeys[e.RowIndex].isSaveRemark = true;
            }
            catch { }
        }
    }
}
