/*
 * Finds network devices and A-protocol gateways on the LAN, lists them in one grid, and lets the
 * user edit their network settings, lock them or export the list. There are two grid modes. In
 * device mode, myNetworkDeviceList backs the rows, and the hidden DIndex column (11) links each
 * row to its DevOnLine entry. In gateway mode (isAGw), rows come from GateWay.myAGatewayList and
 * are keyed by the MAC held in column 12. Load saves the HDLUDP port, sets it to 6000 and
 * subscribes to gateway search replies. FormClosing restores the port and unsubscribes, so the two
 * handlers must run as a pair.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Web;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace ZalteRo
{
    public partial class FrmSearchRJ45 : Form
    {
        static int[] ThirdPartDeviceSDKDeviceType = { 58007, 58008, 58009 };

        private delegate void FlushClient(object[] tmp1);

        /// <summary>
        /// Holds the HDLUDP.ConstPort value found at Load, so FormClosing can put it back. It stays
        /// -1 only if Load has not run.
        /// </summary>
        int iTmpSaveUdpPort = -1;
        /// <summary>
        /// Records the IP of each row as it is added, so a list position matches a grid row index.
        /// This lets a repeated IP find the earlier row to highlight.
        /// </summary>
        List<string> tmpstrIPList = new List<string>();
        /// <summary>
        /// Holds the devices behind the grid in device mode. The default constructor and live
        /// lookups point it at CsConst.myOnlineRJ45 itself, so changes made through either
        /// reference are shared.
        /// </summary>
        List<DevOnLine> myNetworkDeviceList = new List<DevOnLine>();
        /// <summary>
        /// Selects offline mode, where devices come from the project download in Shown rather than
        /// from a network search.
        /// </summary>
        public bool isLoaDataFromProject = false;
        /// <summary>
        /// True after a gateway search. It switches double-click handling and row keys from DIndex
        /// (column 11) to MAC (column 12).
        /// </summary>
        bool isAGw = false;
        public FrmSearchRJ45()
        {
            InitializeComponent();
            // Assigns the shared list by reference rather than copying it, so the form sees
            // devices already held in CsConst.myOnlineRJ45.
            myNetworkDeviceList = CsConst.myOnlineRJ45;
        }

        /// <summary>
        /// Offline-mode constructor. Any call to this overload turns on isLoaDataFromProject,
        /// whatever the argument, and hides the top panel with all the search and lock buttons.
        /// </summary>
        public FrmSearchRJ45(bool isLoadData)
        {
            InitializeComponent();
            P1.Visible = false;
            myNetworkDeviceList = new List<DevOnLine>();
            isLoaDataFromProject = true;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Resets the form to device mode. The subnet and device columns are shown again
                // because a gateway search hides them.
                isAGw = false;
                tmpstrIPList = new List<string>();
                cl2.Visible = cl3.Visible = true;
                dgvResult.Rows.Clear();
                myNetworkDeviceList = new List<DevOnLine>();
                btnSearch.Enabled = false;
                // The progress dialog is given the grid and runs modally. The checks below run
                // only after it closes, once the search has filled the grid or not.
                FrmProcess frmProcess = new FrmProcess(dgvResult, true);
                frmProcess.ShowDialog();

                // If the dialog added no rows but the device list has entries, the grid is rebuilt
                // from that list. Otherwise the Lock button is shown for the rows already present.
                if (dgvResult.RowCount == 0)
                {
                    if (myNetworkDeviceList != null && myNetworkDeviceList.Count() > 0)
                    {
                        UpdateDataGridViewOfOnlineDevice();
                    }
                }
                else
                {
                    this.btnLock.Visible = true;
                }
            }
            catch
            {
            }
            // Runs even when the try block throws, so the Search button is never left disabled.
            this.btnSearch.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the grid from myNetworkDeviceList in ascending (subnet, device) order without
        /// reordering the list itself. It does this by sorting an index table of (subnet, device,
        /// list position) rows.
        /// </summary>
        private void UpdateDataGridViewOfOnlineDevice()
        {
            try
            {
                dgvResult.Rows.Clear();
                if (myNetworkDeviceList == null) return;
                if (myNetworkDeviceList.Count == 0) return;
                // Column 0 is the subnet ID, column 1 the device ID, and column 2 the device's
                // position in the list. The position lets the sorted table point back to the
                // unsorted DevOnLine entries.
                int[,] iTmpMyDevicesSequence = new int[myNetworkDeviceList.Count, 3];
                for (int icount = 0; icount < myNetworkDeviceList.Count; icount++)
                {
                    iTmpMyDevicesSequence[icount, 0] = myNetworkDeviceList[icount].bytSub;
                    iTmpMyDevicesSequence[icount, 1] = myNetworkDeviceList[icount].bytDev;
                    iTmpMyDevicesSequence[icount, 2] = Convert.ToInt32(icount);
                }
                // Bubble sort on subnet, then device ID. For example, list entries (1,5), (1,2)
                // and (0,9) sort to (0,9), (1,2), (1,5), which gives the visiting order 2, 1, 0.
                // Length / 3 is the row count of the two-dimensional array.
                for (int k = 0; k < iTmpMyDevicesSequence.Length / 3; k++)
                {
                    for (int p = 0; p < iTmpMyDevicesSequence.Length / 3 - k - 1; p++)
                    {
                        if (iTmpMyDevicesSequence[p, 0] > iTmpMyDevicesSequence[p + 1, 0] || (iTmpMyDevicesSequence[p, 0] == iTmpMyDevicesSequence[p + 1, 0] && iTmpMyDevicesSequence[p, 1] > iTmpMyDevicesSequence[p + 1, 1]))
                        {
                            int iTmpSubID = iTmpMyDevicesSequence[p, 0];
                            int iTmpDevID = iTmpMyDevicesSequence[p, 1];
                            int iTmpDIndex = iTmpMyDevicesSequence[p, 2];

                            iTmpMyDevicesSequence[p, 0] = iTmpMyDevicesSequence[p + 1, 0];
                            iTmpMyDevicesSequence[p, 1] = iTmpMyDevicesSequence[p + 1, 1];
                            iTmpMyDevicesSequence[p, 2] = iTmpMyDevicesSequence[p + 1, 2];

                            iTmpMyDevicesSequence[p + 1, 0] = iTmpSubID;
                            iTmpMyDevicesSequence[p + 1, 1] = iTmpDevID;
                            iTmpMyDevicesSequence[p + 1, 2] = iTmpDIndex;
                        }
                    }
                }

                for (int i = 0; i < myNetworkDeviceList.Count; i++) 
                {
                    // Walks the devices in sorted order through the saved list positions.
                    DevOnLine dev = myNetworkDeviceList[iTmpMyDevicesSequence[i, 2]];
                    System.Drawing.Image tmpImg = Properties.Resources.delete;
                    if (dev.isOnline) tmpImg = Properties.Resources.OK;
                    // An empty name ends the whole method, not just this row. Later devices are
                    // not added and the Lock button is not made visible.
                    if (dev.DevName == "") return;
                    string[] strInfor = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(dev.DeviceType);
                    string strTmpN = strInfor[0];
                    string strTmpD = strInfor[1];
                    // Any lock flag above 1 is clamped to 2, so the LockEnableFlag index stays in
                    // 0..2. Language 0 reads the texts from row 1, and every other language reads
                    // row 0.
                    if (dev.bLockFlag > 1) dev.bLockFlag = 2;
                    string strLockFlag = CsConst.LockEnableFlag[0][dev.bLockFlag];
                    if (CsConst.iLanguageId == 0) strLockFlag = CsConst.LockEnableFlag[1][dev.bLockFlag];

                    // The name column shows the part of DevName after its first backslash. A name
                    // with no backslash makes the index [1] throw, which the catch swallows and
                    // which ends the rebuild. The 14 values follow the grid's column order, with
                    // the MAC in the machine code column and the lock text last.
                    Object[] CellValue = { Properties.Resources.OK, dev.bytSub, dev.bytDev, dev.DevName.Split(Convert.ToChar(@"\"))[1].ToString(), dev.strIP, dev.routerIP, dev.strSubnetIP, dev.IPMAC, strTmpN, strTmpD, dev.DeviceType.ToString(), dev.intDIndex.ToString(), dev.MAC.ToString(), strLockFlag };
                    int tmpIndex = tmpstrIPList.IndexOf(dev.strIP);
                    tmpstrIPList.Add(dev.strIP);
                    dgvResult.Rows.Add(CellValue);
                    if (tmpIndex != -1)
                    {
                        dgvResult.Rows[tmpIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Yellow;
                        dgvResult.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Yellow;
                    }
                }
                this.btnLock.Visible = true;
            }
            catch
            {
            }
        }

        private void tsmClear_Click(object sender, EventArgs e)
        {
            // Clears both the local list and the shared CsConst list, so the cleared state
            // survives reopening the form.
            myNetworkDeviceList = new List<DevOnLine>();
            CsConst.myOnlineRJ45 = new List<DevOnLine>();
            dgvResult.Rows.Clear();
        }

        private void dgvResult_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (!btnSearch.Enabled) return;
                DataGridView DGV = (DataGridView)sender;
                if (DGV.SelectedCells == null) return;
                if (e.RowIndex < 0) return;
            }
            catch { }
        }
        private void FrmSearchRJ45_Load(object sender, EventArgs e)
        {
            try
            {
                // In offline mode the list starts empty here. Shown fills it after the project
                // download.
                if (isLoaDataFromProject)
                {
                    myNetworkDeviceList = new List<DevOnLine>();
                }

                LoadControlsText.DisplayTextToFormWhenFirstShow(this);
                // Keeps the current port for FormClosing before the search port 6000 is set for
                // this form's lifetime.
                iTmpSaveUdpPort = HDLUDP.ConstPort;
                HDLUDP.ConstPort = 6000;
                // Gateway search replies arrive through this event and fill the grid in gateway
                // mode. FormClosing removes the same handler.
                WYR_GatewayDelegateEvent.GroupSearchGateway += new WYR_GatewayDelegateEvent.GatewayReceiveEventHandler(WYR_GatewayDelegateEvent_GroupSearchGateway);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a 53-byte settings frame for the selected device and sends it as command 58700 to
        /// the row's subnet and device IDs. Each dotted address string is written one byte per
        /// part.
        /// </summary>
        private void tsmTest_Click(object sender, EventArgs e)
        {
            // Uses the current row's subnet (column 1) and device ID (column 2) as the send
            // target. The DevOnLine data is found through DIndex in column 11.
            Byte tmpSub = System.Convert.ToByte(dgvResult[1, dgvResult.CurrentRow.Index].Value.ToString());
            Byte tmpDev = System.Convert.ToByte(dgvResult[2, dgvResult.CurrentRow.Index].Value.ToString());
            byte[] ByteTmp = new byte[53] ;

            //test value            
            ByteTmp[0] = 0xFE;
            ByteTmp[1] = 0x00;
            ByteTmp[2] = 0x01;

            if (!isLoaDataFromProject) myNetworkDeviceList = CsConst.myOnlineRJ45;
            int dindex = Convert.ToInt32(dgvResult[11, dgvResult.CurrentRow.Index].Value.ToString());
            int iListIndex = myNetworkDeviceList.FindIndex(p => p.intDIndex == dindex);
            if (iListIndex < 0) return;
            string strMAC = myNetworkDeviceList[iListIndex].MAC;
            for (int i = 0; i < strMAC.Split('.').Length; i++)
            {
                // Each dot-separated part of the device's MAC string becomes one byte, starting at
                // index 3.
                ByteTmp[3+i] = Convert.ToByte(strMAC.Split('.')[i].ToString());
            }
            string tmpDeviceName = myNetworkDeviceList[iListIndex].DevName.Split(Convert.ToChar(@"\"))[1].ToString();
            byte[] bytes = HDLUDP.StringToByte(tmpDeviceName);
            // The device name goes in at index 11 and is cut to at most 20 bytes, so it ends by
            // index 30.
            if (bytes.Length > 20) Array.Copy(bytes, 0, ByteTmp, 11, 20);
            else Array.Copy(bytes, 0, ByteTmp, 11, bytes.Length);

            string iptmp = myNetworkDeviceList[iListIndex].strIP;
            string srouterip = myNetworkDeviceList[iListIndex].routerIP;
            string sgatewayip = myNetworkDeviceList[iListIndex].IPMAC;
            string ssubnetip = myNetworkDeviceList[iListIndex].strSubnetIP;

            //IP地址
            for (int i = 0; i < iptmp.Split('.').Length; i++)
            {
                ByteTmp[33 + i] = Convert.ToByte(iptmp.Split('.')[i].ToString());
                //ipHost
                ByteTmp[33] = Convert.ToByte(CsConst.myLocalIP.Split('.')[0].ToString());
                ByteTmp[34] = Convert.ToByte(CsConst.myLocalIP.Split('.')[1].ToString());
                ByteTmp[35] = Convert.ToByte(CsConst.myLocalIP.Split('.')[2].ToString());
            }
            //网关
            for (int i = 0; i < srouterip.Split('.').Length; i++)
            {
                ByteTmp[37 + i] = Convert.ToByte(srouterip.Split('.')[i].ToString());
                //routeip
                ByteTmp[37] = Convert.ToByte(CsConst.myLocalIP.Split('.')[0].ToString());
                ByteTmp[38] = Convert.ToByte(CsConst.myLocalIP.Split('.')[1].ToString());
                ByteTmp[39] = Convert.ToByte(CsConst.myLocalIP.Split('.')[2].ToString());
                ByteTmp[40] = 1; //以1为网关（跟正常设置有差别）
            }
            //mac
            for (int i = 0; i < sgatewayip.Split('.').Length; i++)
            {
                // The IPMAC string is written from index 41, one byte per dot-separated part,
                // before the mask at 47.
                ByteTmp[41 + i] = Convert.ToByte(sgatewayip.Split('.')[i].ToString());

            }
            //子网掩码
            for (int i = 0; i < ssubnetip.Split('.').Length; i++)
            {
                ByteTmp[47 + i] = Convert.ToByte(ssubnetip.Split('.')[i].ToString());
            }
            //DHCP
            ByteTmp[51] = myNetworkDeviceList[iListIndex].DHCP;
            //区域
            ByteTmp[52] = myNetworkDeviceList[iListIndex].bytSub;

            CsConst.mySends.AddBufToSndList4(ByteTmp, 58700, tmpSub, tmpDev, false);
        }

        private void dgvResult_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // In gateway mode the row is found by MAC. The gateway object, not a DevOnLine, is
                // passed to NetworkInForm.
                if (isAGw)
                {
                    // For gateway rows, column 12 holds device_mac, which is the key into
                    // GateWay.myAGatewayList.
                    string macc = dgvResult.Rows[e.RowIndex].Cells[12].Value.ToString();
                    for (int k = 0; k < GateWay.myAGatewayList.Count; k++)
                        {
                            GateWay gw = GateWay.myAGatewayList[k];
                           if (gw.objects.device_mac == macc)
                            {
                                // A plain fixed 300x330 window hosts the NetworkInForm control.
                                // Its title is read from the INI file, section "Public", key
                                // "99430".
                                Form frmTmp = new Form();
                                frmTmp.MinimizeBox = false;
                                frmTmp.MaximizeBox = false;
                                frmTmp.Width = 300;
                                frmTmp.Height = 330;
                                frmTmp.MinimumSize = new System.Drawing.Size(300, 330);
                                frmTmp.MaximumSize = new System.Drawing.Size(300, 330);
                                frmTmp.BackColor = Color.White;
                                frmTmp.StartPosition = FormStartPosition.CenterScreen;
                                frmTmp.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99430", "");
                                NetworkInForm NetworkInForm1 = new NetworkInForm(gw);
                                frmTmp.Controls.Add(NetworkInForm1);
                                frmTmp.FormClosed += new FormClosedEventHandler(frmTmp_FormClosed);
                                frmTmp.ShowDialog();

                                break;
                            }
                        }
                }
                else
                {
                // In live mode the shared online list is fetched again before the search, so
                // entries added elsewhere since construction are found.
                if (!isLoaDataFromProject) myNetworkDeviceList = CsConst.myOnlineRJ45;
                // Column 11 holds the device's DIndex, which is the key used to find its DevOnLine
                // entry. Columns 1, 2 and 10 give subnet, device ID and device type for the
                // offline editor.
                int dindex = Convert.ToInt32(dgvResult[11, e.RowIndex].Value.ToString());
                Byte tmpSub = Convert.ToByte(dgvResult[1, e.RowIndex].Value.ToString());
                byte tmpDev = Convert.ToByte(dgvResult[2, e.RowIndex].Value.ToString());
                int iDevCode = Convert.ToInt32(dgvResult[10, e.RowIndex].Value.ToString());

                string strIp = Convert.ToString(dgvResult[13, e.RowIndex].Value);             
               
                for (int i = 0; i < myNetworkDeviceList.Count; i++)
                {
                    DevOnLine dev = myNetworkDeviceList[i];
                    if (dev.intDIndex == dindex)
                    {
                        // Offline devices get the NetworkInForm overload built from IDs, type and
                        // IP, inside a 300x400 FrmBorder with its maximize and minimize icons
                        // hidden.
                        if (isLoaDataFromProject)       //离线配置
                        {
                            NetworkInForm NetworkInForm = new NetworkInForm(tmpSub,tmpDev,iDevCode,true,dev.strIP);
                            FrmBorder f = new FrmBorder(NetworkInForm);
                            f.FormClosed += new FormClosedEventHandler(frmTmp_FormClosed);
                            f.picMax.Visible = false;
                            f.picMin.Visible = false;
                            f.MinimumSize = new System.Drawing.Size(300, 400);
                            f.MaximumSize = new System.Drawing.Size(300, 400);
                            f.ShowDialog();
                        }
                        else if (AndriodSDKDeviceTypeList.HDLHAIModuleDeviceTypeLists.Contains(dev.DeviceType))
                        {
                            frmThirdSDK frmTmp = new frmThirdSDK(dev.bytSub, dev.bytDev, dev.strIP);
                            frmTmp.ShowDialog();
                        }
                        else
                        {
                            // Other online devices get the same fixed 300x330 host window as
                            // gateways, with the DevOnLine entry passed in.
                            Form frmTmp = new Form();
                            frmTmp.MinimizeBox = false;
                            frmTmp.MaximizeBox = false;
                            frmTmp.Width = 300;
                            frmTmp.Height = 330;
                            frmTmp.MinimumSize = new System.Drawing.Size(300, 330);
                            frmTmp.MaximumSize = new System.Drawing.Size(300, 330);
                            frmTmp.BackColor = Color.White;
                            frmTmp.StartPosition = FormStartPosition.CenterScreen;
                            frmTmp.Text = CsConst.mstrINIDefault.IniReadValue("Public", "99430", "");
                            NetworkInForm NetworkInForm1 = new NetworkInForm(dev);
                            frmTmp.Controls.Add(NetworkInForm1);
                            frmTmp.FormClosed += new FormClosedEventHandler(frmTmp_FormClosed);
                            frmTmp.ShowDialog();
                           
                            break;
                        }
                    }
                }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs when any editor dialog from a double-click closes. It copies IP, router IP, mask
        /// and IPMAC from each matching list entry back into grid columns 4 to 7, showing whatever
        /// values the entries hold now.
        /// </summary>
        void frmTmp_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                for (int i = 0; i < dgvResult.RowCount; i++)
                {
                    // Each row is matched to its list entry by DIndex in column 11. A row with no
                    // match keeps its old values.
                    int dindex = Convert.ToInt32(dgvResult[11, i].Value.ToString());
                    for (int j = 0; j < myNetworkDeviceList.Count; j++)
                    {
                        DevOnLine dev = myNetworkDeviceList[j];
                        if (dev.intDIndex == dindex)
                        {
                            dgvResult[4, i].Value = dev.strIP.ToString();
                            dgvResult[5, i].Value = dev.routerIP.ToString();
                            dgvResult[6, i].Value = dev.strSubnetIP.ToString();
                            dgvResult[7, i].Value = dev.IPMAC.ToString();
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
        }
        private void FrmSearchRJ45_Shown(object sender, EventArgs e)
        {
            // Offline mode only: shows the download dialog modally, then takes the device list it
            // left in CsConst.myOnlineRJ45Tmp.
            if (isLoaDataFromProject)       //离线配置
            {
                CsConst.MyUpload2Down = 19;
                FrmDownloadShow frmDownloadShow = new FrmDownloadShow();
                frmDownloadShow.ShowDialog();
                myNetworkDeviceList = CsConst.myOnlineRJ45Tmp;
                dgvResult.Rows.Clear();
                for (int i = 0; i < myNetworkDeviceList.Count; i++)
                {
                    DevOnLine dev = myNetworkDeviceList[i];
                    string[] strInfor = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(dev.DeviceType);
                    string strTmpN = strInfor[0];
                    string strTmpD = strInfor[1];
                    // The index cell is RowCount + 1 before the add, which numbers rows 1, 2, 3
                    // and so on. Only 12 values are given, so the machine code and lock columns
                    // stay empty.
                    Object[] CellValue = { dgvResult.RowCount + 1, dev.bytSub, dev.bytDev, dev.DevName.Split(Convert.ToChar(@"\"))[1].ToString(), dev.strIP, dev.routerIP, dev.strSubnetIP, dev.IPMAC, strTmpN, strTmpD, dev.DeviceType.ToString(), dev.intDIndex.ToString() };
                    dgvResult.Rows.Add(CellValue);
                }
                // The temporary shared list is cleared after the grid is filled. The form keeps
                // its own reference in myNetworkDeviceList.
                CsConst.myOnlineRJ45Tmp = null;
            }
        }

        private void cmsExport_Click(object sender, EventArgs e)
        {
            // Does nothing on an empty grid, so no empty file is written and no dialog is shown.
            if (!(dgvResult.RowCount > 0)) return;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string strPath = saveFileDialog1.FileName.ToString();
                // The dialog returns a full path, which is split into the file name and folder
                // that ExcelHelp.StreamExport takes.
                string strFileName = Path.GetFileName(strPath);
                string strFilePath = Path.GetDirectoryName(strPath);
                // Any existing file at the chosen path is deleted before ExcelHelp writes the new
                // one.
                if (File.Exists(strPath))
                    File.Delete(strPath);
                DataTable dt = ExcelHelp.GetDgvToTable(dgvResult);
                ExcelHelp.StreamExport(dt, strFileName, strFilePath);
                System.Diagnostics.ProcessStartInfo pro = new System.Diagnostics.ProcessStartInfo();
                // Starting the .xls path opens the exported file with the program associated with
                // that extension.
                pro.FileName = strPath;
                pro.Arguments = "";
                System.Diagnostics.Process.Start(pro);

            }
        }
        private void FrmSearchRJ45_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Restores the port saved at Load. On a C4 setup both the constant and the UDP
                // port are then forced to 5889, which overrides the restored value.
                HDLUDP.ConstPort = iTmpSaveUdpPort;
                iTmpSaveUdpPort = 6000;
                if (CsConst.isC4)
                {
                    HDLUDP.ConstPort = 5889;
                    HDLUDP.UDPPort = 5889;
                }
                // A new delegate of the same target and method compares equal, so this removes the
                // handler added in Load.
                WYR_GatewayDelegateEvent.GroupSearchGateway -= new WYR_GatewayDelegateEvent.GatewayReceiveEventHandler(WYR_GatewayDelegateEvent_GroupSearchGateway);
            }
            catch
            {
            }
        }

        private void cms_Opening(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Lets the user confirm a lock password in frmEncry, then sends lock command 12350 to
        /// every row in order. A failed send stops the loop, and rows after it are not sent.
        /// </summary>
        private void btnLock_Click(object sender, EventArgs e)
        {
            try
            {
                bool isLockWholeSystem = false;
                bool tmpBoxBeyond = false;
                // The dialog is opened only if no frmEncry window is already open. Otherwise the
                // click does nothing.
                bool boolIsAlreadyOpenedForm = RENVETOSysPF.IsAlreadyOpenedForm("frmEncry");
                if (!boolIsAlreadyOpenedForm)
                {
                    frmEncry frmtmp = new frmEncry(HdludpEncrypt.IsLockWholeSystem);
                    frmtmp.ShowDialog();
                    if (frmtmp.DialogResult == DialogResult.OK)
                    {
                        // Stores the whole-system choice from the dialog. The shared flag is
                        // changed for each row below and reset to this value after the loop.
                        tmpBoxBeyond = HdludpEncrypt.IsLockWholeSystem;
                        Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                        for (int icountAllDevice = 0; icountAllDevice < dgvResult.RowCount; icountAllDevice++)
                        {
                            // True when the row's lock text equals the "locked" entry (index 1)
                            // for the current language. That row state is put in
                            // HdludpEncrypt.IsLockWholeSystem before the send.
                            isLockWholeSystem = ((CsConst.iLanguageId == 0 && dgvResult[13, icountAllDevice].Value.ToString() == CsConst.LockEnableFlag[1][1]) || (CsConst.iLanguageId == 1 && dgvResult[13, icountAllDevice].Value.ToString() == CsConst.LockEnableFlag[0][1]));
                            HdludpEncrypt.IsLockWholeSystem = isLockWholeSystem;
                            string iDeviceIP = dgvResult[4, icountAllDevice].Value.ToString();
                            byte tmpSub = Convert.ToByte(dgvResult[1, icountAllDevice].Value.ToString());
                            byte tmpDev = Convert.ToByte(dgvResult[2, icountAllDevice].Value.ToString());
                            // A 17-byte payload: byte 0 is 1 for a whole-system lock, else 0. The
                            // password bytes start at index 1, so up to 16 bytes fit.
                            byte[] bytTmp = new byte[17];
                            if (tmpBoxBeyond) bytTmp[0] = 0x01;
                            byte[] bytTextArray = HDLUDP.StringToByte(CsConst.mySends.sLockPassword);
                            Array.Copy(bytTextArray, 0, bytTmp, 1, bytTextArray.Length);
                            if (CsConst.mySends.AddBufToSndList(bytTmp, 12350, tmpSub, tmpDev, false, true, true, false, iDeviceIP))
                            {
                                // After a successful send, the row's lock text follows byte 0: the
                                // index 1 text for a lock, the index 0 text otherwise, in the
                                // current language.
                                if (bytTmp[0] == 0x01)
                                {
                                    if (CsConst.iLanguageId == 0) dgvResult[13, icountAllDevice].Value = CsConst.LockEnableFlag[1][1];
                                    else if (CsConst.iLanguageId == 1) dgvResult[13, icountAllDevice].Value = CsConst.LockEnableFlag[0][1];
                                }
                                else
                                {
                                    if (CsConst.iLanguageId == 0) dgvResult[13, icountAllDevice].Value = CsConst.LockEnableFlag[1][0];
                                    else if (CsConst.iLanguageId == 1) dgvResult[13, icountAllDevice].Value = CsConst.LockEnableFlag[0][0];
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                        HdludpEncrypt.IsLockWholeSystem = tmpBoxBeyond;
                        Cursor.Current = System.Windows.Forms.Cursors.Default;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// 查询A网关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearchA_Click(object sender, EventArgs e)
        {
            try
            {
                // Switches the grid to gateway mode and hides the subnet, device and lock columns,
                // which gateway rows do not fill.
                isAGw = true;
                cl2.Visible = cl3.Visible = clLock.Visible = false;
                dgvResult.Rows.Clear();
                CsConst.isThisComputerSearchAGateway = true;
                GateWay GWs = new GateWay();
                // Rows are added by the GroupSearchGateway handler as replies arrive. The grid is
                // checked after each HDLUDP.TimeBetwnNext(500) call, and the search is sent at
                // most three times while the grid stays empty.
                GWs.SearchDeviceWithAProtocal();
                btnSearchA.Enabled = false;

                HDLUDP.TimeBetwnNext(500);
                if (dgvResult.Rows.Count == 0)
                {
                    GWs.SearchDeviceWithAProtocal();
                    HDLUDP.TimeBetwnNext(500);
                    if (dgvResult.Rows.Count == 0)
                    {
                        GWs.SearchDeviceWithAProtocal();
                        HDLUDP.TimeBetwnNext(500);
                    }
                }


                btnSearchA.Enabled = true;
            }
            catch { }

        }

        /// <summary>
        /// Merges one gateway info reply (JSON) into the gateway list entry with the same
        /// device_mac. It then syncs every listed gateway to the grid, updating the row with that
        /// MAC or appending one.
        /// </summary>
        private void WYR_GatewayDelegateEvent_P2PGetGatewayInfo(string sReceiveJson)
        {
            try
            {
                if (sReceiveJson == null || sReceiveJson.Length == 0) return;
                sReceiveJson = sReceiveJson.Trim();
                JavaScriptSerializer jSearializer = new JavaScriptSerializer();
                GateWay GWs = new GateWay();
                GWs = jSearializer.Deserialize<GateWay>(sReceiveJson);
                if (GWs != null && GWs.objects != null)
                {
                    // Replies for a MAC not already in myAGatewayList are ignored. Each Find below
                    // returns that same entry.
                    GateWay gw = GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac);
                    if (gw != null)
                    {
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.device_model = GWs.objects.device_model;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.dns1 = GWs.objects.dns1;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.dns2 = GWs.objects.dns2;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.hw_version = GWs.objects.hw_version;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.netmask = GWs.objects.netmask;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.device_name = GWs.objects.device_name;//设备名称
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.server_addr = GWs.objects.server_addr;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.fw_version = GWs.objects.fw_version;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.ip_gateway = GWs.objects.ip_gateway;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.ip_mac = GWs.objects.ip_mac;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.dhcp = GWs.objects.dhcp;
                        GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.remote = GWs.objects.remote;
                        GateWay.myAGatewayList.Find(p => p.objects.device_mac == GWs.objects.device_mac).objects.gatewayId = GWs.objects.gatewayId;
                        GateWay.myAGatewayList.Find(p => p.objects.device_mac == GWs.objects.device_mac).objects.ip_address = GWs.objects.ip_address;

                        // gatewayType is overwritten only when the reply carries one, so a reply
                        // without it keeps the earlier value.
                        if (GWs.objects.gatewayType != null)
                        {
                            GateWay.myAGatewayList.Find(P => P.objects.device_mac == GWs.objects.device_mac).objects.gatewayType = GWs.objects.gatewayType;
                        }
                        for (int i = 0; i < GateWay.myAGatewayList.Count; i++)
                        {
                            bool hasGw = false;
                            for (int j = 0; j < dgvResult.Rows.Count; j++)
                            {
                                // Column 12 holds each gateway row's MAC. A match updates name,
                                // model, router IP, IP, mask and IP MAC in place.
                                string macDg = dgvResult.Rows[j].Cells[12].Value.ToString();
                                if (GateWay.myAGatewayList[i].objects.device_mac == macDg)
                                {
                                    //改此设备dgv里的值
                                    dgvResult.Rows[j].Cells[3].Value = GateWay.myAGatewayList[i].objects.device_name;
                                    dgvResult.Rows[j].Cells[8].Value = GateWay.myAGatewayList[i].objects.device_model;
                                    dgvResult.Rows[j].Cells[5].Value = GateWay.myAGatewayList[i].objects.ip_gateway;
                                    dgvResult.Rows[j].Cells[4].Value = GateWay.myAGatewayList[i].objects.ip_address;
                                    dgvResult.Rows[j].Cells[6].Value = GateWay.myAGatewayList[i].objects.netmask;
                                    dgvResult.Rows[j].Cells[7].Value = GateWay.myAGatewayList[i].objects.ip_mac;
                                    hasGw = true;
                                    break;
                                }
                            }
                            if (!hasGw)
                            {
                                // New gateway rows use the same layout as addRow: the model in
                                // both the model and description columns, empty subnet, device,
                                // type and DIndex cells, the MAC in column 12 and false for lock.
                                Object[] CellValue = { dgvResult.Rows.Count + 1, null, null, GateWay.myAGatewayList[i].objects.device_name, GateWay.myAGatewayList[i].objects.ip_address, GateWay.myAGatewayList[i].objects.ip_gateway, GateWay.myAGatewayList[i].objects.netmask, GateWay.myAGatewayList[i].objects.ip_mac, GateWay.myAGatewayList[i].objects.device_model, GateWay.myAGatewayList[i].objects.device_model, null, null, GateWay.myAGatewayList[i].objects.device_mac, false };
                                dgvResult.Rows.Add(CellValue);
                            }
                        }
                    }
                }
            }
            catch (Exception oEX)
            {
                MessageBox.Show(oEX.ToString());
            }
        }
        /// <summary>
        /// 接收到A网关返回信息
        /// </summary>
        /// <param name="sReceiveJson"></param>
        private void WYR_GatewayDelegateEvent_GroupSearchGateway(string sReceiveJson)
        {
            try
            {
                if (sReceiveJson == null || sReceiveJson.Length == 0) return;
                sReceiveJson = sReceiveJson.Trim();
                JavaScriptSerializer jSearializer = new JavaScriptSerializer();
                GateWay GWs = new GateWay();
                GWs = jSearializer.Deserialize<GateWay>(sReceiveJson);
                if (GWs != null && GWs.objects != null)
                {
                    // Gateways are identified by device_mac. For example, two replies from the
                    // same MAC but different IPs leave one list entry holding the latest data.
                    if (GateWay.myAGatewayList.Where(P => P.objects.device_mac == GWs.objects.device_mac).Count() <= 0)
                    {
                        GWs.DIndex = GateWay.myAGatewayList.Count + 1;
                        GateWay.myAGatewayList.Add(GWs);
                        addRow(GWs);
                    }
                    else
                    {
                        // Replaces the whole objects part of the stored entry, including fields
                        // this reply may omit.
                        GateWay.myAGatewayList.Find(p => p.objects.device_mac == GWs.objects.device_mac).objects = GWs.objects;
                        bool hasGw = false;
                        for (int j = 0; j < dgvResult.Rows.Count; j++)
                        {
                            string macDg = dgvResult.Rows[j].Cells[12].Value.ToString();
                            if (GWs.objects.device_mac == macDg)
                            {
                                //改此设备dgv里的值
                                dgvResult.Rows[j].Cells[3].Value = GWs.objects.device_name;
                                dgvResult.Rows[j].Cells[8].Value = GWs.objects.device_model;
                                dgvResult.Rows[j].Cells[5].Value = GWs.objects.ip_gateway;
                                dgvResult.Rows[j].Cells[4].Value = GWs.objects.ip_address;
                                dgvResult.Rows[j].Cells[6].Value = GWs.objects.netmask;
                                dgvResult.Rows[j].Cells[7].Value = GWs.objects.ip_mac;
                                hasGw = true;
                                break;
                            }
                        }
                        if (!hasGw)
                        {
                            // Covers a gateway already in the shared list but with no row in the
                            // current grid, for example after a new search cleared the rows.
                            addRow(GateWay.myAGatewayList.Find(p => p.objects.device_mac == GWs.objects.device_mac));
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 去重添加列表
        /// </summary>
        /// <param name="GWs"></param>
        private void addRow(GateWay GWs)
        {
            try
            {
                if (dgvResult.Rows.Count > 0)
                {
                    bool hasIP = false;
                    for (int i = 0; i < dgvResult.Rows.Count; i++)
                    {
                        if (dgvResult.Rows[i].Cells[4].Value.ToString() == GWs.objects.ip_address.ToString() && dgvResult.Rows[i].Cells[12].Value.ToString() == GWs.objects.device_mac.ToString())
                        {
                            hasIP = true;
                            break;
                        }
                    }
                    if (!hasIP)
                    {
                        // The index cell is the row count plus 1, so rows are numbered from 1 in
                        // arrival order.
                        Object[] cellV = { dgvResult.Rows.Count + 1, null, null, GWs.objects.device_name, GWs.objects.ip_address, GWs.objects.ip_gateway, GWs.objects.netmask, GWs.objects.ip_mac, GWs.objects.device_model, GWs.objects.device_model, null, null, GWs.objects.device_mac, false };
                        dgvResult.Rows.Add(cellV);
                    }
                }
                else
                {
                    Object[] cellV = { dgvResult.Rows.Count + 1, null, null, GWs.objects.device_name, GWs.objects.ip_address, GWs.objects.ip_gateway, GWs.objects.netmask, GWs.objects.ip_mac, GWs.objects.device_model, GWs.objects.device_model, null, null, GWs.objects.device_mac, false };
                    dgvResult.Rows.Add(cellV);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends a GetGatewayInfo request for one gateway MAC to port 8585 at the given IP. The
        /// message has a new message ID, a timestamp, and a topic built by putting strGwID in place
        /// of "gw_id".
        /// </summary>
        public void GetGateWayInfoP2P(string strIP, string strMac, string strGwID)
        {
            try
            {
                DateTime dtBenginSendSearchDevice = System.DateTime.Now;
                DateTime dtNow = System.DateTime.Now;
                //将UDP缓冲区清空
                UDPReceive.receiveQueue.Clear();
                GateWay.GetGatewayInfo gi = new GateWay.GetGatewayInfo();
                GateWay GW = new GateWay();
                gi.id = GW.getMessageID();
                gi.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
                gi.objects = new GateWay.DeviceMacObj();
                gi.objects.device_mac = strMac;
                // Null fields are left out of the JSON, so only the set id, timestamp and
                // device_mac are sent.
                JsonSerializerSettings jsetting = new JsonSerializerSettings();
                jsetting.NullValueHandling = NullValueHandling.Ignore;
                string str = JsonConvert.SerializeObject(gi, Formatting.None, jsetting);
                string topics = GateWay.getGatewayTopic.Replace("gw_id", (strGwID));
                byte[] concat = GateWay.CreatFinalSendContent(topics, str);
                UDPReceive.ClearQueueData();
                CsConst.mySends.SendBufToRemote(concat, strIP, 8585);
            }
            catch
            {
            }
        }        
    }
}
