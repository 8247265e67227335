/*
 * Picks a device whose button targets are shown, from a device combo box or from page buttons.
 * Each path looks the device up among the online devices, stores its in-memory object in
 * RenvetoDeviceBackupAndRestoreTmp, and may open a modal FrmDownloadShow to read data from the
 * device. It then builds a UserControlDeviceControl and docks it in pnlTarget4. The dialog calls
 * back through TaskEvent or TaskEvent4, and those handlers fill the same shared object, so that
 * field must be set before the dialog opens. A BackgroundWorker path rebuilds pnlTarget4 from the
 * shared object and starts again on completion when isChooseOtherDeviceTarget is set. Edits to
 * target grid cells can also queue a four-byte frame to a device while chbOutput is checked.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmGloableScene : Form
    {
        /// <summary>
        /// 选着允许保存的设备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbChooseDevice2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the channel list of every global scene first, so changing the device discards
            // collected channels even when the selection is empty or the form is still loading.
            for (int i = 0; i < CsConst.myGloableScene.Count; i++)
            {
                if (CsConst.myGloableScene[i].myGloableScenChannelList.Count > 0)
                {
                    CsConst.myGloableScene[i].myGloableScenChannelList.Clear();
                }
            }
            lbCount.Text = "";
            // An index below zero means nothing is selected; with isLoad set the handler also
            // stops here, after the clearing above, so no device reads happen during loading.
            if (cbChooseDevice2.SelectedIndex < 0) return;
            if (isLoad) return;
            pnlTarget1.Visible = false;
            isChooseOtherDeviceTarget = false;
            bool isRead = false;
            RENVETOSysPF.DisposePanel(pnlTargetScene);
            RENVETOSysPF.DisposePanel(pnlTarget4);
            string TmpSelectedList = cbChooseDevice2.Text;
            // The text before the first backslash must be "subnet-device"; for example "1-25\..."
            // gives subnet 1 and device 25. Convert.ToByte throws on text that is not a number
            // from 0 to 255.
            byte byteSubnetID = Convert.ToByte(TmpSelectedList.Split('\\')[0].ToString().Split('-')[0].ToString());
            byte byteDeviceID = Convert.ToByte(TmpSelectedList.Split('\\')[0].ToString().Split('-')[1].ToString());
            // Matches the online entry by subnet and device; its intDIndex is the key used to find
            // the device object in the per-type lists below.
            DevOnLine DevOnlineTmp = CsConst.myOnlines.Where(P => P.bytSub == byteSubnetID && P.bytDev == byteDeviceID).FirstOrDefault();
            lbModel.Text = DevOnlineTmp.strDescription;
            int DIndex = DevOnlineTmp.intDIndex;

            int TargetCount = 0;
            int DeviceType = DevOnlineTmp.DeviceType;
            string strIP = DevOnlineTmp.strIP;
            // TargetCount is the expected number of keys; a cached key list of any other length
            // sets isRead so the device is queried again.
            TargetCount = DeviceTypeList.GetMaxValueFromPublicModeGroup(DeviceType);
            if (NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(DeviceType) || DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(DeviceType))
            {
                if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(DeviceType))
                {
                    // DLP panels scale the base count: with a base of 8, a DLP panel expects 32
                    // keys and a colourful DLP panel expects 192.
                    TargetCount *= 4;
                    if (DLPPanelDeviceTypeList.ColorfulDLPDeviceType.Contains(DeviceType))
                        TargetCount *= 6;
                }
                PanelBasic panel = CsConst.myPanels.Where(P => P.DIndex == DIndex).FirstOrDefault();
                RenvetoDeviceBackupAndRestoreTmp = panel;
                // Sorting by ID keeps the key rows in ID order for the control built below.
                panel.PanelKey = panel.PanelKey.OrderBy(P => P.ID).ToList();
                if (panel.PanelKey == null || panel.PanelKey.Count != TargetCount)
                {
                    isRead = true;
                }

            }
            else if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(DeviceType))//新温控模块
            {

                // This branch does not set isRead; environment panel data is read per page through
                // tsbTmp_Click and frmEnviroPanle_TaskEvent4.
                EnviroPanel temp = CsConst.myEnviroPanels.Where(P => P.DIndex == DIndex).FirstOrDefault();
                RenvetoDeviceBackupAndRestoreTmp = temp;

            }
            else if (DryContactDeviceType.RENVETODryContactDeviceTypeList.Contains(DeviceType))//微动新模块
            {
                DryContact Ms04 = CsConst.myDrys.Where(P => P.DIndex == DIndex).FirstOrDefault();
                RenvetoDeviceBackupAndRestoreTmp = Ms04;
                Ms04.MSKeys = Ms04.MSKeys.OrderBy(P => P.ID).ToList();
                if (Ms04.MSKeys == null || Ms04.MSKeys.Count != TargetCount)
                {
                    isRead = true;
                }
            }
            else if (HotelMixModuleDeviceType.RENVETOJustRcuDeviceTypeList.Contains(DeviceType))
            {
                // RCU modules come from GetPublicDevice and also skip the read here;
                // RcuTypeTmp_Click and frmMHRCU_TaskEvent4 read them per page.
                MHRCU temp = RENVETOSysPF.GetPublicDevice(DIndex) as MHRCU;
                RenvetoDeviceBackupAndRestoreTmp = temp;
            }
            #region Logic Logic
            else if (LogicDeviceTypeList.LogicDeviceType.Contains(DeviceType))
            {
                // Logic devices use a fixed count of 20 and are re-read on every selection, since
                // isRead is set without a check.
                TargetCount = 20;
                Logic temp = CsConst.myLogics.Where(P => P.DIndex == DIndex).FirstOrDefault();
                RenvetoDeviceBackupAndRestoreTmp = temp;
                isRead = true;
            }
            #endregion
            if (isRead)
            {
                // ShowDialog blocks until the download dialog closes, so the control below is
                // built only after the dialog and the reads it raises have ended.
                FrmDownloadShow frmTargetTmp = new FrmDownloadShow();
                frmTargetTmp.TaskEvent += frmTargetTmp_TaskEvent;
                frmTargetTmp.ShowDialog();
            }

            // The control is built from whichever object the branches above stored; a device type
            // that matches no branch leaves the previously stored object in the field.
            UserControlDeviceControl tmp = new UserControlDeviceControl(RenvetoDeviceBackupAndRestoreTmp, byteSubnetID, byteDeviceID, DeviceType, strIP);
            tmp.ShowTargetEvent += tmp_ShowTargetEvent;

            tmp.Dock = DockStyle.Fill;
            pnlTarget4.Controls.Add(tmp);
            // Calls the grid's selection handler by hand so the target view follows the current
            // row as soon as the control appears; a grid with no rows is skipped.
            if (tmp.dgvButton.RowCount > 0)
            {
                tmp.dgvButton_SelectionChanged(tmp.dgvButton, null);
            }
        }

        private void RcuTypeTmp_Click(object sender, EventArgs e)
        {
            // The button Tag packs five dash-separated fields: page, Mainbyte, Subbyte, DeviceType
            // and DIndex. For example "2-1-25-300-4" gives page 2, Mainbyte 1, Subbyte 25,
            // DeviceType 300 and DIndex 4.
            string Tmp = (sender as Button).Tag.ToString();
            byte bytPageID = Convert.ToByte(Tmp.Split('-')[0].ToString());
            byte Mainbyte = Convert.ToByte(Tmp.Split('-')[1].ToString());
            byte Subbyte = Convert.ToByte(Tmp.Split('-')[2].ToString());
            int DeviceType = Convert.ToInt32(Tmp.Split('-')[3].ToString());
            int DIndex = Convert.ToInt32(Tmp.Split('-')[4].ToString());

            // Clicking the page that is already selected does nothing, so its panels are not torn
            // down and read again.
            if (bytSelectedRcuType == bytPageID) return;

            RENVETOSysPF.DisposePanel(pnlTarget4);
            RENVETOSysPF.DisposePanel(pnlTargetScene);

            bytSelectedRcuType = bytPageID;

            // Resets every sibling button to the parent's background colour, then highlights the
            // clicked one, so only one page button appears selected.
            for (int i = 0; i < (sender as Button).Parent.Controls.Count; i++)
            {
                if ((sender as Button).Parent.Controls[i] is Button)
                {
                    ((sender as Button).Parent.Controls[i] as Button).BackColor = (sender as Button).Parent.BackColor;
                }
            }

            (sender as Button).BackColor = SystemColors.Highlight;

            MHRCU temp = RENVETOSysPF.GetPublicDevice(DIndex) as MHRCU;
            string strIP = temp.DevicestrIP;

            // The field must be set before the dialog opens, because frmMHRCU_TaskEvent4 checks
            // its type and fills it.
            RenvetoDeviceBackupAndRestoreTmp = temp;
            // The dialog receives the subnet, device, page and type that frmMHRCU_TaskEvent4 takes
            // as its parameters.
            FrmDownloadShow frmMHRCU = new FrmDownloadShow(Mainbyte, Subbyte, bytPageID, DeviceType);
            frmMHRCU.TaskEvent4 += frmMHRCU_TaskEvent4;
            frmMHRCU.ShowDialog();

            UserControlDeviceControl tmp = new UserControlDeviceControl(temp, Mainbyte, Subbyte, DeviceType, strIP);
            tmp.ShowTargetEvent += tmp_ShowTargetEvent;

            tmp.Dock = DockStyle.Fill;
            pnlTarget4.Controls.Add(tmp);
            if (tmp.dgvButton.RowCount > 0)
            {
                tmp.dgvButton_SelectionChanged(tmp.dgvButton, null);
            }
        }

        private void frmMHRCU_TaskEvent4(byte SubnetID, byte DeviceID, byte bytPageID, int DeviceType)
        {
            // The expected key count is 24, or 20 for types in RENVETOMxRCUDevieTypeLists; a
            // cached list of any other length triggers readButtonMode.
            int TempInt = 24;
            if (HotelMixModuleDeviceType.RENVETOMxRCUDevieTypeLists.Contains(DeviceType)) TempInt = 20;
            if ((RenvetoDeviceBackupAndRestoreTmp is MHRCU))
            {
                MHRCU panel = RenvetoDeviceBackupAndRestoreTmp as MHRCU;
                // Page 1 reads button keys and page 2 reads logic table data; any other page ID
                // reads nothing.
                if (bytPageID == 1)
                {
                    panel.MSKeys = panel.MSKeys.OrderBy(P => P.ID).ToList();
                    if (panel.MSKeys == null || panel.MSKeys.Count != TempInt)
                    {
                        // A failed read returns early and leaves the list as it was;
                        // RcuTypeTmp_Click still builds the control after the dialog closes.
                        if (!panel.readButtonMode()) return;
                    }
                }
                else if (bytPageID == 2)
                {
                    // Guarantees a Logic object whose first block exists before the reads below. A
                    // new first block starts with LoopID 1, while a null first slot is replaced by
                    // a default block.
                    if (panel.myNewLogic == null)
                        panel.myNewLogic = new Logic();
                    if (panel.myNewLogic.myLogicBlock.Count == 0)
                        panel.myNewLogic.myLogicBlock.Add(new Logic.LogicBlock { LoopID = 1 });
                    if (panel.myNewLogic.myLogicBlock[0] == null)
                    {
                        panel.myNewLogic.myLogicBlock[0] = new Logic.LogicBlock();
                    }
                    // Reads the design table IDs first and the remarks second; the remarks are
                    // read only if the first read succeeds.
                    if (!panel.myNewLogic.readDesignTableIDs(SubnetID, DeviceID, 0, DeviceType)) return;
                    if (!panel.myNewLogic.readTableRemark(SubnetID, DeviceID, 0, DeviceType)) return;
                }
            }
        }

        private void tsbTmp_Click(object sender, EventArgs e)
        {
            // Uses the same five-field Tag layout as RcuTypeTmp_Click.
            string Tmp = (sender as Button).Tag.ToString();
            byte bytPageID = Convert.ToByte(Tmp.Split('-')[0].ToString());
            byte Mainbyte = Convert.ToByte(Tmp.Split('-')[1].ToString());
            byte Subbyte = Convert.ToByte(Tmp.Split('-')[2].ToString());
            int DeviceType = Convert.ToInt32(Tmp.Split('-')[3].ToString());
            int DIndex = Convert.ToInt32(Tmp.Split('-')[4].ToString());

            // Uses bytSelectedPageID rather than bytSelectedRcuType, so environment panel pages
            // and RCU pages each keep their own selection.
            if (bytSelectedPageID == bytPageID) return;

            RENVETOSysPF.DisposePanel(pnlTarget4);
            RENVETOSysPF.DisposePanel(pnlTargetScene);

            bytSelectedPageID = bytPageID;

            for (int i = 0; i < (sender as Button).Parent.Controls.Count; i++)
            {
                if ((sender as Button).Parent.Controls[i] is Button)
                {
                    ((sender as Button).Parent.Controls[i] as Button).BackColor = (sender as Button).Parent.BackColor;
                }
            }

            (sender as Button).BackColor = SystemColors.Highlight;

            // Looked up by the Tag's DIndex and stored before the dialog opens, so
            // frmEnviroPanle_TaskEvent4 can fill it.
            EnviroPanel temp = CsConst.myEnviroPanels.Where(P => P.DIndex == DIndex).FirstOrDefault();
            string strIP = temp.DevicestrIP;

            RenvetoDeviceBackupAndRestoreTmp = temp;
            FrmDownloadShow frmEnviroPanle = new FrmDownloadShow(Mainbyte, Subbyte, bytPageID, DeviceType);
            frmEnviroPanle.TaskEvent4 += frmEnviroPanle_TaskEvent4;
            frmEnviroPanle.ShowDialog();

            UserControlDeviceControl tmp = new UserControlDeviceControl(temp, Mainbyte, Subbyte, DeviceType, strIP);
            tmp.ShowTargetEvent += tmp_ShowTargetEvent;

            tmp.Dock = DockStyle.Fill;
            pnlTarget4.Controls.Add(tmp);
            if (tmp.dgvButton.RowCount > 0)
            {
                tmp.dgvButton_SelectionChanged(tmp.dgvButton, null);
            }
        }

        private void frmEnviroPanle_TaskEvent4(byte SubnetID, byte DeviceID, byte PageID, int DeviceType)
        {
            if ((RenvetoDeviceBackupAndRestoreTmp is EnviroPanel))
            {
                EnviroPanel temp = (EnviroPanel)RenvetoDeviceBackupAndRestoreTmp;
                // Icon IDs 3 to 38 (36 IDs) form the button range by default, and 3 to 62 (60 IDs)
                // for types in EnviroPanelHas60Buttons.
                byte startTmpID = 3;
                byte endTmpID = 38;
                if (EnviroNewDeviceTypeList.EnviroPanelHas60Buttons.Contains(DeviceType))
                {
                    startTmpID = 3;
                    endTmpID = 62;
                }
                // Reads the button mode and then the requested page's icons; if either read fails
                // the handler stops.
                if (!temp.readButtonModeFromDevice()) return;
                if (!temp.ReadOnePageInfo(PageID)) return;
                for (int i = 0; i < temp.IconsInPage.Count; i++)
                {
                    // Only icons on the requested page and inside the range are considered.
                    if (temp.IconsInPage[i].PageID == PageID && temp.IconsInPage[i].IconID >= startTmpID && temp.IconsInPage[i].IconID <= endTmpID)
                    {
                        // A remark is read only when MyKeys has no key with that icon ID, so
                        // loaded keys are not read again. The key number passed is the icon ID
                        // minus 2: icon 3 reads key 1 and icon 62 reads key 60. A failed read ends
                        // the loop.
                        if (temp.MyKeys.Where(P => P.IconID == temp.IconsInPage[i].IconID).Count() <= 0)
                            if (!temp.readButtonRemark(true, true, Convert.ToByte(temp.IconsInPage[i].IconID - 2))) return;
                    }
                }
            }
        }


        /// <summary>
        /// Clears pnlTarget4 and starts a new cancellable worker that rebuilds it from
        /// RenvetoDeviceBackupAndRestoreTmp; the field refers only to the newest worker.
        /// </summary>
        void StartTargetBackground()
        {
            RENVETOSysPF.DisposePanel(pnlTarget4);
            TargetBackgroundWorker = new BackgroundWorker();
            TargetBackgroundWorker.DoWork += new DoWorkEventHandler(TargetBackgroundWorker_DoWork);
            TargetBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(TargetBackgroundWorker_RunWorkerCompleted);
            TargetBackgroundWorker.WorkerSupportsCancellation = true;
            TargetBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread. It finds the subnet, device and type for the stored object's
        /// DIndex in CsConst.myOnlines, builds the control, and adds it to pnlTarget4 through
        /// Invoke with ThreadFunction.
        /// </summary>
        private void TargetBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                byte bytSub = 0;
                byte bytDev = 0;
                int deviceType = 0;
                string deviceIP = "";
                if (RenvetoDeviceBackupAndRestoreTmp is PanelBasic)
                {
                    PanelBasic temp = RenvetoDeviceBackupAndRestoreTmp as PanelBasic;
                    // Three identical lookups fetch the subnet, device and type, and the same
                    // pattern repeats in each branch below.
                    bytSub = CsConst.myOnlines.Where(P => P.intDIndex == temp.DIndex).FirstOrDefault().bytSub;
                    bytDev = CsConst.myOnlines.Where(P => P.intDIndex == temp.DIndex).FirstOrDefault().bytDev;
                    deviceType = CsConst.myOnlines.Where(P => P.intDIndex == temp.DIndex).FirstOrDefault().DeviceType;

                    UserControlDeviceControl tmp2222 = new UserControlDeviceControl(temp, bytSub, bytDev, deviceType, deviceIP);
                    tmp2222.Dock = DockStyle.Fill;

                    FlushClient fc = new FlushClient(ThreadFunction);
                    pnlTarget4.Invoke(fc, new object[] { tmp2222 });

                    if (tmp2222.dgvButton.RowCount > 0)
                    {
                        // This selection call is run on the UI thread after the control has been
                        // added to the UI.
                        pnlTarget4.Invoke(new MethodInvoker(() => tmp2222.dgvButton_SelectionChanged(tmp2222.dgvButton, null)));
                    }
                }
                else if (RenvetoDeviceBackupAndRestoreTmp is EnviroPanel)
                {
                    EnviroPanel temp = RenvetoDeviceBackupAndRestoreTmp as EnviroPanel;
                    bytSub = CsConst.myOnlines.Where(P => P.intDIndex == temp.DIndex).FirstOrDefault().bytSub;
                    bytDev = CsConst.myOnlines.Where(P => P.intDIndex == temp.DIndex).FirstOrDefault().bytDev;
                    deviceType = CsConst.myOnlines.Where(P => P.intDIndex == temp.DIndex).FirstOrDefault().DeviceType;

                    UserControlDeviceControl tmp1111 = new UserControlDeviceControl(temp, bytSub, bytDev, deviceType, deviceIP);
                    tmp1111.Dock = DockStyle.Fill;

                    FlushClient fc = new FlushClient(ThreadFunction);
                    pnlTarget4.Invoke(fc, new object[] { tmp1111 });

                    if (tmp1111.dgvButton.RowCount > 0)
                    {
                        pnlTarget4.Invoke(new MethodInvoker(() => tmp1111.dgvButton_SelectionChanged(tmp1111.dgvButton, null)));
                    }
                }

                else if (RenvetoDeviceBackupAndRestoreTmp is DryContact)
                {
                    DryContact temp = RenvetoDeviceBackupAndRestoreTmp as DryContact;
                    bytSub = CsConst.myOnlines.Where(P => P.intDIndex == temp.DIndex).FirstOrDefault().bytSub;
                    bytDev = CsConst.myOnlines.Where(P => P.intDIndex == temp.DIndex).FirstOrDefault().bytDev;
                    deviceType = CsConst.myOnlines.Where(P => P.intDIndex == temp.DIndex).FirstOrDefault().DeviceType;

                    UserControlDeviceControl tmp3 = new UserControlDeviceControl(temp, bytSub, bytDev, deviceType, deviceIP);
                    tmp3.Dock = DockStyle.Fill;

                    FlushClient fc = new FlushClient(ThreadFunction);
                    pnlTarget4.Invoke(fc, new object[] { tmp3 });

                    if (tmp3.dgvButton.RowCount > 0)
                    {
                        pnlTarget4.Invoke(new MethodInvoker(() => tmp3.dgvButton_SelectionChanged(tmp3.dgvButton, null)));
                    }
                }
                else if (RenvetoDeviceBackupAndRestoreTmp is MHRCU)
                {
                    MHRCU temp = RenvetoDeviceBackupAndRestoreTmp as MHRCU;
                    bytSub = CsConst.myOnlines.Where(P => P.intDIndex == temp.DIndex).FirstOrDefault().bytSub;
                    bytDev = CsConst.myOnlines.Where(P => P.intDIndex == temp.DIndex).FirstOrDefault().bytDev;
                    deviceType = CsConst.myOnlines.Where(P => P.intDIndex == temp.DIndex).FirstOrDefault().DeviceType;

                    // For an RCU, only pages 1 and 2 build a control; with any other
                    // bytSelectedRcuType the panel stays empty after the dispose in
                    // StartTargetBackground.
                    if (bytSelectedRcuType == 1)
                    {
                        UserControlDeviceControl tmp = new UserControlDeviceControl(temp, bytSub, bytDev, deviceType, deviceIP);
                        tmp.Dock = DockStyle.Fill;

                        FlushClient fc = new FlushClient(ThreadFunction);
                        pnlTarget4.Invoke(fc, new object[] { tmp });

                        if (tmp.dgvButton.RowCount > 0)
                        {
                            pnlTarget4.Invoke(new MethodInvoker(() => tmp.dgvButton_SelectionChanged(tmp.dgvButton, null)));
                        }
                    }
                    else if (bytSelectedRcuType == 2)
                    {
                        UserControlDeviceControl tmp = new UserControlDeviceControl(temp, bytSub, bytDev, deviceType, deviceIP);
                        tmp.Dock = DockStyle.Fill;

                        FlushClient fc = new FlushClient(ThreadFunction);
                        pnlTarget4.Invoke(fc, new object[] { tmp });

                        if (tmp.dgvButton.RowCount > 0)
                        {
                            pnlTarget4.Invoke(new MethodInvoker(() => tmp.dgvButton_SelectionChanged(tmp.dgvButton, null)));
                        }
                    }
                }
                else if (RenvetoDeviceBackupAndRestoreTmp is Logic)
                {
                    Logic temp = RenvetoDeviceBackupAndRestoreTmp as Logic;
                    bytSub = CsConst.myOnlines.Where(P => P.intDIndex == temp.DIndex).FirstOrDefault().bytSub;
                    bytDev = CsConst.myOnlines.Where(P => P.intDIndex == temp.DIndex).FirstOrDefault().bytDev;
                    deviceType = CsConst.myOnlines.Where(P => P.intDIndex == temp.DIndex).FirstOrDefault().DeviceType;

                    UserControlDeviceControl tmp = new UserControlDeviceControl(temp, bytSub, bytDev, deviceType, deviceIP);
                    tmp.Dock = DockStyle.Fill;

                    FlushClient fc = new FlushClient(ThreadFunction);
                    pnlTarget4.Invoke(fc, new object[] { tmp });

                    if (tmp.dgvButton.RowCount > 0)
                    {
                        pnlTarget4.Invoke(new MethodInvoker(() => tmp.dgvButton_SelectionChanged(tmp.dgvButton, null)));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is only written to debug output, so the worker still completes and
                // RunWorkerCompleted runs.
                Debug.WriteLine(ex.ToString());
            }
        }

        private void TargetBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // If isChooseOtherDeviceTarget was set while the worker ran, the flag is cleared
                // and the build starts again for the object now stored. Otherwise completion does
                // nothing.
                if (isChooseOtherDeviceTarget)
                {
                    isChooseOtherDeviceTarget = false;
                    StartTargetBackground();
                    return;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void dgvTarget_MouseDown(object sender, MouseEventArgs e)
        {
            // Dragging starts only from a grid whose direct parent is a TargetsView that is not
            // showing its controls; the grid itself is the drag data, with Copy as the allowed
            // effect.
            if ((sender as Control).Parent is TargetsView)
            {
                if (!((sender as Control).Parent as TargetsView).isShowControls)
                {
                    DataGridView Tmp = (DataGridView)sender;
                    if (Tmp == null) return;
                    (sender as DataGridView).DoDragDrop(Tmp, DragDropEffects.Copy);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke. It wires the target event, adds the control, and
        /// hooks cell edits so changes can be sent to the device.
        /// </summary>
        private void ThreadFunction(UserControlDeviceControl tmp)
        {

            tmp.ShowTargetEvent += tmp_ShowTargetEvent;
            pnlTarget4.Controls.Add(tmp);

            tmp.myTagetsView.dgvTarget.CellValueChanged += dgvTarget_CellValueChanged;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs an extended window style bit into the base creation parameters, so the
                // form's window is created with that bit set.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        private void dgvTarget_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores edits while the form loads, and while the owning control four parents up is
            // still reading targets, so filling the grid in code sends nothing.
            if (isLoad) return;
            DataGridView Dgv = (DataGridView)sender;
            if (Dgv.Parent.Parent.Parent.Parent is UserControlDeviceControl && (Dgv.Parent.Parent.Parent.Parent as UserControlDeviceControl).isReadTarget) return;
            // A frame is sent only when chbOutput is checked and column 3 equals the type string
            // read from the INI file's TargetType section.
            if (chbOutput.Checked)
            {
                string DeviceType = Dgv[3, e.RowIndex].Value.ToString();
                if (DeviceType == CsConst.mstrINIDefault.IniReadValue("TargetType", "00005", ""))
                {
                    string strIP = "";
                    // Columns 1 and 2 hold the subnet and device; the IP comes from the matching
                    // online device and stays empty when none matches.
                    byte bytSubnetID = Convert.ToByte(Dgv[1, e.RowIndex].Value.ToString());
                    byte bytDeviceID = Convert.ToByte(Dgv[2, e.RowIndex].Value.ToString());
                    if (CsConst.myOnlines.Where(P => P.bytSub == bytSubnetID && P.bytDev == bytDeviceID).Count() > 0)
                    {
                        strIP = CsConst.myOnlines.Where(P => P.bytSub == bytSubnetID && P.bytDev == bytDeviceID).FirstOrDefault().strIP;
                    }
                    string stringButton = Dgv[4, e.RowIndex].Value.ToString();
                    string stringTarget = Dgv[5, e.RowIndex].Value.ToString();
                    // Only the text before the first "(" is kept, so "5(abc)" becomes 5;
                    // Convert.ToByte then requires a number from 0 to 255.
                    if (stringButton.Contains("(")) stringButton = stringButton.Split('(')[0].ToString();
                    if (stringTarget.Contains("(")) stringTarget = stringTarget.Split('(')[0].ToString();
                    byte stringButtonTmp = Convert.ToByte(stringButton);
                    byte stringTargetTmp = Convert.ToByte(stringTarget);
                    // The payload is the button, then the target, then two zero bytes, queued
                    // through AddBufToSndList with 49 and the row's subnet, device and IP.
                    byte[] result1 = new byte[4] { stringButtonTmp, stringTargetTmp, 0, 0 };
                    CsConst.mySends.AddBufToSndList(result1, 49, bytSubnetID, bytDeviceID, false, false, false, false, strIP, 0);
                }
            }
        }

        private void dgvTarget_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        /// <summary>
        /// Opens a modal download dialog for the given grid; frmloadSceneLevelTmp_TaskEvent3
        /// handles its callback.
        /// </summary>
        private void loadSceneLevel(DataGridView DgvTmp)
        {
            FrmDownloadShow frmloadSceneLevelTmp = new FrmDownloadShow(DgvTmp);
            frmloadSceneLevelTmp.TaskEvent3 += frmloadSceneLevelTmp_TaskEvent3;
            frmloadSceneLevelTmp.ShowDialog();
        }
    }
}
