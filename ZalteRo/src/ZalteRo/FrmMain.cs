/*
 * Handles the main window's menu, toolbar, context-menu and grid events for a device configuration
 * tool. Most handlers either open a tool window or act on the device picked in the online grid.
 * They find that device by reading the grid's column 9 as an index and matching it against
 * intDIndex in the shared CsConst.myOnlines list. Subnet, device id, IP and MAC all come from that
 * list, not from the grid. Several handlers share one reuse-or-create pattern for windows, two
 * checkbox handlers save their state to the startup folder's ini\Default.ini, and background
 * workers run a hardware read and a repeating 0x2F08 send loop. Standalone helpers compute a
 * Modbus CRC and format an EIB group address.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ZalteRo
{
    internal partial class frmMain : Form
    {
        /// <summary>
        /// Static, so every frmMain instance shares one slot; each start of the hardware read
        /// replaces it with a new worker, and the previous worker object is no longer referenced
        /// here.
        /// </summary>
        private static BackgroundWorker SearchDevicesVersion;

        #region 硬件异常测试

        /// <summary>
        /// Starts the hardware read on a background worker so the UI thread stays free. It does
        /// nothing when the online grid is empty or when isAutoReadHardware shows a run is already
        /// active.
        /// </summary>
        private void tsmHardware2_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgOnline.Rows == null || dgOnline.Rows.Count == 0)
                    return;
                if (isAutoReadHardware)
                    return;
                // Set before the worker starts, so a second click that arrives while this run is
                // being wired up already sees the flag and returns. This method never sets the
                // flag back to false.
                isAutoReadHardware = true;
                SearchDevicesVersion = new BackgroundWorker();
                SearchDevicesVersion.DoWork += calculationWorker_DoWork7;
                SearchDevicesVersion.ProgressChanged += calculationWorker_ProgressChanged7;
                // Progress reporting and cancellation must be enabled before RunWorkerAsync;
                // otherwise ReportProgress throws and CancelAsync is refused.
                SearchDevicesVersion.WorkerReportsProgress = true;
                SearchDevicesVersion.WorkerSupportsCancellation = true;
                SearchDevicesVersion.RunWorkerCompleted += calculationWorker_RunWorkerCompleted7;
                SearchDevicesVersion.RunWorkerAsync();
            }
            catch
            {
            }
        }

        #endregion

        private void tbCloud_Click(object sender, EventArgs e)
        {
        }

        private void tsmHotel3_Click(object sender, EventArgs e)
        {
            try
            {
                // Both shared strings are cleared first, so a cancelled dialog leaves them empty
                // rather than holding values from an earlier pick.
                CsConst.mstrInputString = "";
                CsConst.mstcurCardID = "";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    var curFilePatn = saveFileDialog1.FileName.ToString();
                    // The chosen path is split in two: the bare file name goes to mstrInputString
                    // and the folder goes to mstcurCardID. Example: a path ending in \out\a.bin
                    // stores "a.bin" and the \out folder.
                    CsConst.mstrInputString = Path.GetFileName(curFilePatn);
                    CsConst.mstcurCardID = Path.GetDirectoryName(curFilePatn);
                    // FrmDownloadShow has no mode 18 and nothing tells what it would write to the
                    // chosen file, so the file stays and the item answers as Hotel 1/2 do.
                    ShowPurposeUnknown(sender);
                }
            }
            catch
            {
            }
        }

        private void tsmPTP1_Click(object sender, EventArgs e)
        {
        }

        private void tsmPTP2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reuses an open FrmSearchRJ45 only if its isLoaDataFromProject is true. An open instance
        /// with that flag false is passed over, and a new window is built with true.
        /// </summary>
        private void iPMACToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var isFind = false;
            foreach (Form form in Application.OpenForms)
                if (form.Name == "FrmSearchRJ45")
                {
                    if ((form as FrmSearchRJ45).isLoaDataFromProject)
                    {
                        // Setting TopMost to true and then back to false brings the window to the
                        // front without keeping it above other windows afterwards.
                        form.TopMost = true;
                        form.WindowState = FormWindowState.Normal;
                        form.Activate();
                        form.TopMost = false;
                        isFind = true;
                        form.Show();
                        if (form.WindowState == FormWindowState.Minimized)
                            form.WindowState = FormWindowState.Normal;
                        break;
                    }
                }

            if (!isFind)
            {
                var fRJ45 = new FrmSearchRJ45(true);
                fRJ45.Show();
            }
        }

        /// <summary>
        /// Wraps the scene form in FrmBorder, scales it, and shows it modally, so the main window
        /// waits until it closes.
        /// </summary>
        private void tsbOffline3_Click(object sender, EventArgs e)
        {
            var frmSceneInfo = new FrmSetSceneInfo();
            var frmborder = new FrmBorder(frmSceneInfo);
            RENVETOSysPF.AutoScale(frmborder);
            frmborder.ShowDialog();
        }

        private void tsbOffline4_Click(object sender, EventArgs e)
        {
            var frm = new UserButtonCommon();
            var frmborder = new FrmBorder(frm);
            RENVETOSysPF.AutoScale(frmborder);
            frmborder.ShowDialog();
        }

        /// <summary>
        /// Reads parameters from the selected hotel device through FrmProcess. In hotel mode,
        /// except for second-RCU types, it then queues a 0x2035 command carrying the device's MAC.
        /// </summary>
        private void tbSearch_Click(object sender, EventArgs e)
        {
            if (dgOnline.RowCount == 0) return;
            if (dgOnline.SelectedRows == null) return;
            if (dgOnline.SelectedRows.Count == 0) return;

            string strMac = "";
            string strIP = "";
            byte bytSub = 0;
            byte bytDev = 0;
            var isWrite2ndRCUWhenReadParam = false;


            try
            {
                // Column 9 holds the device's intDIndex, the key used to find it in
                // CsConst.myOnlines. A null cell or a non-number throws, and the empty catch below
                // swallows it, so the click does nothing.
                var intDIndex = Convert.ToInt32(dgOnline[9, dgOnline.CurrentRow.Index].Value.ToString());

                for (var i = 0; i < CsConst.myOnlines.Count; i++)
                {
                    // Only modules that pass ModuleUsedInHotel are taken. If the selected device
                    // is not one of them, the IP and MAC stay empty and subnet and device stay 0.
                    if (CsConst.myOnlines[i].intDIndex == intDIndex && HDLPF.ModuleUsedInHotel(CsConst.myOnlines[i].DeviceType))
                    {
                        strIP = CsConst.myOnlines[i].strIP;
                        strMac = CsConst.myOnlines[i].MAC;
                        bytSub = CsConst.myOnlines[i].bytSub;
                        bytDev = CsConst.myOnlines[i].bytDev;
                        // Types in the second-RCU list, plus types 4613 and 4622, set this flag.
                        // It suppresses the 0x2035 send after the read.
                        isWrite2ndRCUWhenReadParam = (_2ndRCUDeviceTpyeList.RENVETO2ndRCUModuleDeviceTypeLists
                            .Contains(CsConst.myOnlines[i].DeviceType) || CsConst.myOnlines[i].DeviceType == 4613 ||
                                                      CsConst.myOnlines[i].DeviceType == 4622);
                        break;
                    }
                }

                // In hotel mode, or when myintProxy is 6, the device must be reachable by IP and
                // MAC. If either is missing, the message stored under key 99349 in the ini's
                // public section is shown and nothing is read.
                if (CsConst.isSetHotelMode || CsConst.myintProxy == 6)
                    if (strIP == null || strIP == "" || strMac == null || strMac == "")
                    {
                        var ds =
                            MessageBox.Show(
                                CsConst.mstrINIDefault.IniReadValue("public", "99349", ""),
                                "",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                        return;
                    }

                var isShowProgressBar = true;
                var frm = new FrmProcess(CsConst.DgvMain, strIP, strMac, bytSub, bytDev, isShowProgressBar);
                frm.ShowDialog();
                // The guard above has already returned when the MAC was empty in hotel mode, so
                // the MAC parsed here is never empty.
                if (CsConst.isSetHotelMode && !isWrite2ndRCUWhenReadParam)
                {
                    var b86 = new byte[9];
                    // Each dot-separated part is parsed as hex into consecutive bytes, and empty
                    // parts are left as 0. For example, a MAC with eight two-digit hex parts fills
                    // b86[0] to b86[7], and byte 8 is set just below. More than nine parts would
                    // index past the array, and the catch would end the click silently.
                    for (var i = 0; i < strMac.Split('.').Length; i++)
                        if (strMac.Split('.')[i] != null && strMac.Split('.')[i] != "")
                            b86[i] = Convert.ToByte(strMac.Split('.')[i], 16);
                    b86[8] = 0x02; //全部
                    CsConst.mySends.AddBufToSndList(b86, 0x2035, bytSub, bytDev, false, false, true, false, strIP);
                }


                tsmPTP2_Click(tsmPTP2, null);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Computes CRC-16/MODBUS over the first length bytes: start value 0xFFFF and reflected
        /// polynomial 0xA001, eight shifts per byte. Example: for the single byte 0x01, crc becomes
        /// 0xFFFE and the eight steps give 0x807E. The standard check string "123456789" gives
        /// 0x4B37. A length of 0 or less returns 0xFFFF. A length greater than the array's size
        /// throws IndexOutOfRangeException.
        /// </summary>
        public uint crc16_modbus(byte[] modbusdata, int length)
        {
            uint i;
            uint j;
            uint crc = 0xFFFF;

            for (i = 0; i < length; i++)
            {
                // Each byte is folded into the low 8 bits. Because only right shifts and 16-bit
                // XORs follow, the result never goes beyond 16 bits.
                crc ^= modbusdata[i];

                for (j = 0; j < 8; j++)
                    if ((crc & 1) == 1)
                        crc = (crc >> 1) ^ 0xA001;
                    else
                        crc = crc >> 1;
            }

            return crc;
        }

        private void tspOnline_Click(object sender, EventArgs e)
        {
            var mac = "1C.13.80.77.EF.AC.61.81";

            // The dots are removed so the lookup gets the MAC as one run of hex digits.
            var string1 = RenvetoMqttG2.GetKeyByMacFromCloud(mac.Replace(".", ""), "ir.module");
        }

        private void tspOffline_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Exports the device list as deviceList.json, in UTF-8 and without a BOM, into a folder
        /// the user picks. The JSON is built before the dialog opens, so it is built even if the
        /// user cancels.
        /// </summary>
        private void importADGatewayJsonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var fileName = "deviceList.json";

                var jsonString = JsonDeviceJson.ConvertorRenvetoDeviceListToAdGateway();

                var dig = new FolderBrowserDialog();
                if (dig.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(dig.SelectedPath))
                    return;

                var curfileName = dig.SelectedPath;

                curfileName = curfileName + "\\" + fileName;
                // An empty JSON string writes nothing and shows no message. FileMode.Create
                // replaces any existing deviceList.json in that folder.
                if (curfileName != null && jsonString != "")
                    using (var logFile = new FileStream(curfileName, FileMode.Create, FileAccess.Write))
                    {
                        var buffer = Encoding.UTF8.GetBytes(jsonString);
                        logFile.Write(buffer, 0, buffer.Length);
                        MessageBox.Show("success");
                    }
            }
            catch (Exception eSend)
            {
                // Any failure, including a null JSON string reaching GetBytes, shows the full
                // exception text to the user.
                MessageBox.Show(eSend.ToString());
            }
        }


        private void tsbLock_Click(object sender, EventArgs e)
        {
            try
            {
                // A new frmEncry opens only when IsAlreadyOpenedForm reports none. It is given the
                // current IsLockWholeSystem value.
                var isFUnded = RENVETOSysPF.IsAlreadyOpenedForm("frmEncry");
                if (!isFUnded)
                {
                    var frm = new frmEncry(HdludpEncrypt.IsLockWholeSystem);
                    frm.Show();
                }
            }
            catch (Exception)
            {
                // The bare throw passes any exception on to the caller unchanged, with its
                // original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Unlike the other tool windows, a new login form opens on every click, with no check for
        /// one that is already open.
        /// </summary>
        private void tsmRENVETOUpload_Click(object sender, EventArgs e)
        {
            var frmLoigoin = new frmLogin();
            frmLoigoin.Show();
        }

        /// <summary>
        /// Stores the checkbox state as 1 or 0 in CsConst.isNeedVerify and writes it to the
        /// HKVerifyUpdateFW section of Default.ini, so it is loaded again on the next start. Errors
        /// go only to debug output.
        /// </summary>
        private void hKUpdateToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                var iniFile = new IniFile(Application.StartupPath + "\\ini\\Default.ini");
                if (hKUpdateToolStripMenuItem.Checked)
                    CsConst.isNeedVerify = 1;
                else
                    CsConst.isNeedVerify = 0;
                iniFile.IniWriteValue("HKVerifyUpdateFW", "isNeedVerify", CsConst.isNeedVerify.ToString());
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void hKUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        ///     fang ze ic panel register
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fangzePanelRegistrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // This check calls the Standard variant of the open-form lookup, not
                // IsAlreadyOpenedForm, which the other handlers use.
                var isFUnded = RENVETOSysPF.IsAlreadyOpenedStandardForm("frmFangZeIc");
                if (!isFUnded)
                {
                    var frm = new frmFangZeIc();
                    frm.Show();
                }
            }
            catch
            {
            }
        }

        #region Gateway

        /// <summary>
        /// Opens the link-gateway list inside FrmBorder with a caption. It is shown non-modally and
        /// only when no frmGateWayAList is open.
        /// </summary>
        private void searchGatewayAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var isFUnded = RENVETOSysPF.IsAlreadyOpenedForm("frmGateWayAList");
            if (!isFUnded)
            {
                var frmConfig = new frmGateWayAList();
                var frmBorder = new FrmBorder(frmConfig);
                frmBorder.SetPicMain("Link Gateway Lists");
                frmBorder.Show();
            }
        }

        private void getServersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Form frm = null;
                // "existed" is true when no frmServers window was found. The loop sets it to false
                // on a match, and a new window is created only while it stays true.
                var existed = true;
                // Application.OpenForms holds only Form objects, so the as-cast always gives a
                // non-null Form here.
                foreach (var form in Application.OpenForms)
                    if ((form as Form).Name == "frmServers")
                    {
                        existed = false;
                        frm = form as Form;
                        frm.TopMost = true;
                        frm.WindowState = FormWindowState.Normal;
                        frm.Activate();
                        frm.TopMost = false;
                        break;
                    }

                if (existed)
                {
                    var frmService = new frmServers();
                    frmService.Show();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uses the same reuse-or-create pattern as getServers, keyed on the form name frmOpcTable.
        /// </summary>
        private void oPCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Form frm = null;
                var existed = true;
                foreach (var form in Application.OpenForms)
                    if ((form as Form).Name == "frmOpcTable")
                    {
                        existed = false;
                        frm = form as Form;
                        frm.TopMost = true;
                        frm.WindowState = FormWindowState.Normal;
                        frm.Activate();
                        frm.TopMost = false;
                        break;
                    }

                if (existed)
                {
                    var frm2 = new frmOpcTable();
                    frm2.Show();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uses the same reuse-or-create pattern, keyed on frmQCUpgrade.
        /// </summary>
        private void sysUpdaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Form frm = null;
                var existed = true;
                foreach (var form in Application.OpenForms)
                    if ((form as Form).Name == "frmQCUpgrade")
                    {
                        existed = false;
                        frm = form as Form;
                        frm.TopMost = true;
                        frm.WindowState = FormWindowState.Normal;
                        frm.Activate();
                        frm.TopMost = false;
                        break;
                    }

                if (existed)
                {
                    var frmQC = new frmQCUpgrade();
                    frmQC.Show();
                }
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// Runs on each click of the tool menu and makes each separator visible only when at least
        /// one item in its group is visible. This stops empty groups from leaving two separators
        /// next to each other.
        /// </summary>
        private void tsbTool_Click(object sender, EventArgs e)
        {
            try
            {
                if (CsConst.isBraroren)
                {
                    // This must run before toolStripSeparator7 is computed below, because tsmIPMAC
                    // is one of the items that separator depends on.
                    tsmIPMAC.Visible = false;
                }

                toolStripSeparator6.Visible = upgradeDeviceToolStripMenuItem.Visible || toolColorDLP.Visible;
                toolStripSeparator2.Visible = DlpImage.Visible;
                toolStripSeparator1.Visible =
                    iRLearnerToolStripMenuItem.Visible ||
                    controllerToolStripMenuItem.Visible ||
                    tsmSerial.Visible;
                toolStripSeparator4.Visible = tsmTestLife.Visible || tsmClound.Visible || tsmRENVETOUpload.Visible;
                toolStripSeparator3.Visible = tsmLoadtest.Visible || tsmSignal.Visible;
                toolStripSeparator7.Visible = tsmIPMAC.Visible || tsmCheckMac.Visible || tsmCheck.Visible;
                toolStripMenuItem2.Visible = tsmAutoAddress.Visible || tsmInitialization.Visible || testToolStripMenuItem.Visible;
            }
            catch
            {
            }
        }

        #region Add Config

        /// <summary>
        /// Opens the project manager for the selected device. If the dialog returns OK and at least
        /// one project exists, the online list is replaced with the active project's devices.
        /// </summary>
        private void tsmUploadDeviceToClound_Click(object sender, EventArgs e)
        {
            if (dgOnline.RowCount == 0) return;
            if (dgOnline.SelectedRows == null) return;
            if (dgOnline.SelectedRows.Count == 0) return;
            DevOnLine device = null;
            // If no entry matches this index, device stays null and frmProjectManager is still
            // opened with null.
            var intDIndex = Convert.ToInt32(dgOnline[9, dgOnline.CurrentCell.RowIndex].Value.ToString());
            for (var i = 0; i < CsConst.myOnlines.Count; i++)
                if (CsConst.myOnlines[i].intDIndex == intDIndex)
                {
                    device = CsConst.myOnlines[i];
                    break;
                }

            var frmProjectManager = new frmProjectManager(device);
            frmProjectManager.ShowDialog();
            if (frmProjectManager.DialogResult == DialogResult.OK)
                if (IotEdit.myProjects.projects != null && IotEdit.myProjects.projects.Count > 0)
                {
                    // activeId is used directly as a list index, so it must fall within the
                    // project count or this line throws.
                    CsConst.myOnlines = IotEdit.myProjects.projects[IotEdit.myProjects.activeId].devices;
                    UpdateDataGridViewOfOnlineDevice();
                }
        }

        /// <summary>
        /// Empties the online device list and closes every window except the main and project
        /// windows. FrmBorder windows survive only when they host the offline main view.
        /// </summary>
        private void toolStripMenuItem3_Click_1(object sender, EventArgs e)
        {
            try
            {
                dgOnline.Rows.Clear();
                CsConst.myOnlines = new List<DevOnLine>();
                var frmStd = new List<Form>();
                // The open forms are copied into a list first, because closing a form removes it
                // from Application.OpenForms. Walking that live collection while closing forms
                // would skip entries or throw.
                for (var i = 0; i < Application.OpenForms.Count; i++) frmStd.Add(Application.OpenForms[i]);
                // Walking backwards closes the most recently opened windows first.
                for (var i = frmStd.Count - 1; i >= 0; i--)
                {
                    if (frmStd[i].Name == "frmMain" ||
                        frmStd[i].Name == "frmTool" ||
                        frmStd[i].Name == "FrmMainShortCut" ||
                        frmStd[i].Name == "FrmMainShortCutWhenHide" ||
                        frmStd[i].Name == "FrmProject" ||
                        frmStd[i].Name == "FrmProjectDetail"
                    )
                        continue;
                    if (frmStd[i].Name == "FrmBorder" && !((FrmBorder) frmStd[i]).isOFFlineMain)
                        continue;
                    frmStd[i].Close();
                }

                CsConst.isSetPTPConnectionInBus = false;
                ClearAllDevicesFromStruct();
                DeleteAllDevice();
                // The device-count label and both online and offline counters are set from the
                // grid's row count after the clear, so they show whatever rows the grid still
                // holds.
                toolStripStatusLabelDeviceCountShow.Text = dgOnline.RowCount.ToString();
                tspOnline.Text = dgOnline.RowCount.ToString();
                tspOffline.Text = dgOnline.RowCount.ToString();
            }
            catch
            {
            }
        }

        #endregion



        private void dgOnline_CellContentClick_1(object sender, DataGridViewCellEventArgs e)
        {
        }


        #region  add default

        /// <summary>
        /// Opens a new raw upgrade window on every click. It is not checked for an existing
        /// instance and not auto-scaled.
        /// </summary>
        private void upgradeEnviroRawToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frmsysupyraw = new frmSysUpgradeRaw();
            var frmborder = new FrmBorder(frmsysupyraw);
            frmborder.Show();
        }

        /// <summary>
        /// Stores the official-server choice as 1 or 0 in the Remote section of Default.ini. It
        /// then switches the cloud region URLs and the MQTT app key and secret between the test set
        /// and the production set.
        /// </summary>
        private void officialServerToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                var iniFile = new IniFile(Application.StartupPath + "\\ini\\Default.ini");
                if (officialServerToolStripMenuItem.Checked)
                    CsConst.isOfficialServer = 1;
                else
                    CsConst.isOfficialServer = 0;
                iniFile.IniWriteValue("Remote", "isOfficialServer", CsConst.isOfficialServer.ToString());
                // A value of 0 selects the test cloud and sets bIsTestCloud. Each URL is read
                // through CloudSetting.Get, which returns its fallback default when no setting is
                // stored, and a fixed path is then appended for the region-by-account lookup.
                if (CsConst.isOfficialServer == 0)
                {
                    CsConst.bIsTestCloud = true;
                    RenvetoMqttG2.sTestRegionServerURL = CloudSetting.Get("sTestRegionServerURL", "https://test-region.cloud.example");
                    RenvetoMqtt.NewMqttGetRegionByAccountURL =
                        CloudSetting.Get("sTestRegionServerURL", "https://test-region.cloud.example") + "/smart-footstone/region/regionByAccount";
                    RenvetoMqttG2.APP_KEY = "<APP_KEY_TEST>";
                    RenvetoMqttG2.SECRET_KEY = "<SECRET_KEY_TEST>";
                }
                else if (CsConst.isOfficialServer == 1)
                {
                    CsConst.bIsTestCloud = false;
                    RenvetoMqttG2.sTestRegionServerURL = CloudSetting.Get("sTestRegionServerURL", "https://region-gateway.cloud.example");
                    RenvetoMqtt.NewMqttGetRegionByAccountURL =
                        CloudSetting.Get("sNearestServerURL", "https://nearest.cloud.example") + "/smart-footstone/region/regionByUserAccount";
                    // In production, the key and secret also depend on isIndia, so changing that
                    // flag later does not change the keys until this handler runs again.
                    if (CsConst.isIndia)
                    {
                        RenvetoMqttG2.APP_KEY = "<APP_KEY_INDIA>";
                        RenvetoMqttG2.SECRET_KEY = "<SECRET_KEY_INDIA>";
                    }
                    else
                    {
                        RenvetoMqttG2.APP_KEY = "<APP_KEY>";
                        RenvetoMqttG2.SECRET_KEY = "<SECRET_KEY>";
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void tsmWallApp_Click(object sender, EventArgs e)
        {
            // A new ProjectList opens only when IsAlreadyOpenedForm returns false.
            var isFUnded = RENVETOSysPF.IsAlreadyOpenedForm("ProjectList");
            if (!isFUnded)
            {
                var projectList = new ProjectList(0, 1);
                projectList.Show();
            }
        }

        private void tsmiE548Result_Click(object sender, EventArgs e)
        {
            var isFUnded = RENVETOSysPF.IsAlreadyOpenedForm("frmTestE548");
            if (!isFUnded)
            {
                var frmtest = new frmTestE548();
                frmtest.Show();
            }
        }


        #endregion

        #region Ring Alarm




        private void tspIP_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }

        #endregion Protocol

        /// <summary>
        /// Clears isAutoSend2F08 when the 0x2F08 send worker finishes.
        /// </summary>
        private void calculationWorker_RunWorkerCompleted33(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                isAutoSend2F08 = false;
            }
            catch
            {
            }
        }

        private void calculationWorker_ProgressChanged33(object sender, ProgressChangedEventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }

        /// <summary>
        /// Repeatedly sends 0x2F08 commands to subnet 1, devices 1, 6 and 5: first with value 100
        /// for every record, then after three seconds with 0, and then again. Each buffer holds
        /// 4-byte records: byte 0 is the channel number and byte 1 is the value.
        /// </summary>
        private void calculationWorker_DoWork33(object sender, DoWorkEventArgs e)
        {
            try
            {
                var strIPa = "192.168.2.250";
                var tempDataIndividual01 = new byte[16];
                var tempDataIndividual02 = new byte[32];
                var tempDataIndividual12 = new byte[48];
                var tempDataIndividual02Blind = new byte[8];
                // isAutoSend2F08 is checked only once, before the loop is entered. The loop has no
                // exit condition of its own and never checks CancellationPending.
                if (isAutoSend2F08)
                    while (true)
                    {
                        try
                        {
                            // The 16-byte buffer holds 4 records, so channels 1 to 4 are set to
                            // 100. Bytes 2 and 3 of each record stay 0.
                            for (var i = 0; i < tempDataIndividual01.Length / 4; i++)
                            {
                                tempDataIndividual01[i * 4] = (byte) (i + 1);
                                tempDataIndividual01[1 + i * 4] = 100;
                            }

                            CsConst.mySends.AddBufToSndList(tempDataIndividual01, 0x2F08, 1, 1, false,
                                false,
                                false, false, strIPa);
                            // The 20 ms pause between queued sends keeps the three commands from
                            // going out back to back.
                            HDLUDP.TimeBetwnNext(20);
                        }
                        catch
                        {
                        }

                        try
                        {
                            // The 32-byte buffer holds 8 records, covering channels 1 to 8 of
                            // device 6.
                            for (var i = 0; i < tempDataIndividual02.Length / 4; i++)
                            {
                                tempDataIndividual02[i * 4] = (byte) (i + 1);
                                tempDataIndividual02[1 + i * 4] = 100;
                            }

                            CsConst.mySends.AddBufToSndList(tempDataIndividual02, 0x2F08, 1, 6, false,
                                false,
                                false, false, strIPa);
                            HDLUDP.TimeBetwnNext(20);
                        }
                        catch
                        {
                        }

                        try
                        {
                            // The 8-byte buffer holds 2 records, so device 5 gets channels 1 and
                            // 2.
                            for (var i = 0; i < tempDataIndividual02Blind.Length / 4; i++)
                            {
                                tempDataIndividual02Blind[i * 4] = (byte) (i + 1);
                                tempDataIndividual02Blind[1 + i * 4] = 100;
                            }

                            CsConst.mySends.AddBufToSndList(tempDataIndividual02Blind, 0x2F08, 1, 5,
                                false,
                                false,
                                false, false, strIPa);
                            HDLUDP.TimeBetwnNext(20);
                        }
                        catch
                        {
                        }

                        // Three seconds at value 100 before the same records are sent again with
                        // value 0.
                        HDLUDP.TimeBetwnNext(3000);
                        try
                        {
                            // The same arrays are refilled in full before each send, so the on
                            // pass and the off pass can share the buffers.
                            for (var i = 0; i < tempDataIndividual01.Length / 4; i++)
                            {
                                tempDataIndividual01[i * 4] = (byte) (i + 1);
                                tempDataIndividual01[1 + i * 4] = 0;
                            }

                            CsConst.mySends.AddBufToSndList(tempDataIndividual01, 0x2F08, 1, 1, false,
                                false,
                                false, false, strIPa);
                            HDLUDP.TimeBetwnNext(20);
                        }
                        catch
                        {
                        }

                        try
                        {
                            for (var i = 0; i < tempDataIndividual02.Length / 4; i++)
                            {
                                tempDataIndividual02[i * 4] = (byte) (i + 1);
                                tempDataIndividual02[1 + i * 4] = 0;
                            }

                            CsConst.mySends.AddBufToSndList(tempDataIndividual02, 0x2F08, 1, 6, false,
                                false,
                                false, false, strIPa);
                            HDLUDP.TimeBetwnNext(20);
                        }
                        catch
                        {
                        }

                        try
                        {
                            for (var i = 0; i < tempDataIndividual02Blind.Length / 4; i++)
                            {
                                tempDataIndividual02Blind[i * 4] = (byte) (i + 1);
                                tempDataIndividual02Blind[1 + i * 4] = 0;
                            }

                            CsConst.mySends.AddBufToSndList(tempDataIndividual02Blind, 0x2F08, 1, 5,
                                false,
                                false,
                                false, false, strIPa);
                            HDLUDP.TimeBetwnNext(20);
                        }
                        catch
                        {
                        }

                        HDLUDP.TimeBetwnNext(3000);
                    }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps the cloud-upload menu item in step with the selected device. It is shown only for
        /// IP gateway, link gateway, MQTT RCU and second-RCU MQTT device types.
        /// </summary>
        private void dgOnline_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (dgOnline.RowCount == 0)
                    return;
                if (dgOnline.SelectedRows == null)
                    return;
                if (dgOnline.SelectedRows.Count == 0)
                    return;
                int index = Convert.ToInt32(dgOnline[9, dgOnline.SelectedRows[0].Index].Value.ToString());
                // The type is looked up only when MyEditMode is 1. In other modes, or when no
                // entry matches, wdDeviceTypeCurrentSelected keeps its last value and the
                // visibility test below uses that.
                if (CsConst.MyEditMode == 1) // 当操作主界面列表，而非房间列表时
                    for (var i = 0; i < CsConst.myOnlines.Count; i++)
                        if (CsConst.myOnlines[i].intDIndex == index)
                        {
                            wdDeviceTypeCurrentSelected = CsConst.myOnlines[i].DeviceType;
                            break;
                        }

                if (GatewayDeviceTypeList.HDLIPModuleDeviceTypeLists.Contains(wdDeviceTypeCurrentSelected) ||
                    LinkGateWayDeviceTypeList.RENVETOLinkGateWayDeviceTypeList.Contains(wdDeviceTypeCurrentSelected)
                    || HotelMixModuleDeviceType.HDLRCUWithMqtt2DeviceTypeList.Contains(wdDeviceTypeCurrentSelected) ||
                    _2ndRCUDeviceTpyeList.RENVETO2ndRCUModuleDeviceTypeListsMQTT2.Contains(wdDeviceTypeCurrentSelected))
                    tsmUploadDeviceToClound.Visible = true;
                else
                    tsmUploadDeviceToClound.Visible = false;
            }
            catch
            {
            }
        }

        private void officialServerToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        #region logx

        /// <summary>
        /// Loads serial/MAC/secret triples from ini\mySnMacSecret.xls in the startup folder.
        /// Columns 0, 1 and 2 give strSn, strMac and strSecret.
        /// </summary>
        public void getSNMACSECRET()
        {
            var filepath = Application.StartupPath + "\\ini\\mySnMacSecret.xls";
            var extension = Path.GetExtension(filepath);
            // The path is fixed and ends in .xls, so this check always passes.
            if (!string.IsNullOrEmpty(extension))
            {
                var dt = ExcelUtility.ExcelToDataTable(filepath, false);
                // The list is replaced on every call, so rows loaded earlier are dropped rather
                // than added to.
                CsConst.mySnMacSecret = new List<CsConst.SNMACSECRET>();
                for (var i = 0; i < dt.Rows.Count; i++)
                {
                    var snmacsecret = new CsConst.SNMACSECRET();
                    // Empty cells come back as DBNull, whose ToString is an empty string, so a
                    // blank cell gives "" rather than null.
                    snmacsecret.strSn = dt.Rows[i][0].ToString();
                    snmacsecret.strMac = dt.Rows[i][1].ToString();
                    snmacsecret.strSecret = dt.Rows[i][2].ToString();
                    CsConst.mySnMacSecret.Add(snmacsecret);
                }
            }
        }

        #endregion

        #region backgroundWork Disable ToolBar

        /// <summary>
        /// Sets MyEnterProjectWay to 9 before opening the TLS TCP connection, so code that reads
        /// that mode during the connect already sees it.
        /// </summary>
        private void calculationWorker_DoWork2(object sender, DoWorkEventArgs e)
        {
            CsConst.MyEnterProjectWay = 9;
            HDLUDP.ConnectToTCPSSL("192.168.31.61");
        }

        private void calculationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void calculationWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }


        #endregion

        #region 

        //EIB


        public static string EIBArrayGroupAddressConvertToString(byte Address, byte Address1)
        {
            // Formats an EIB/KNX three-level group address: the top 5 bits of Address are the main
            // group, the low 3 bits are the middle group, and Address1 is the sub group. Example:
            // 255 and 250 give binary 11111111, split as 11111 = 31 and 111 = 7, so the result is
            // "31/7/250". For 0x0A the split is 00001 and 010, giving "1/2/…".
            try
            {
                string temp = "";
                // The binary text is padded on the left to 8 digits, so the 5 and 3 split lines up
                // with the byte's bit positions. A string shorter than 8 digits would make
                // Substring throw, and the method would return null.
                string a = GlobalClass.AddLeftZero(System.Convert.ToString((int)Address, 2), 8);

                string b = a.Substring(0, 5);
                string c = a.Substring(5, 3);
                temp = System.Convert.ToInt32(b, 2).ToString() + "/" + System.Convert.ToInt32(c, 2).ToString() + "/" + Address1.ToString();
                return temp;
            }
            catch
            {
                return null;    
            }
        }


        #endregion

        private void toolStripStatusLabelDeviceCountShow_Click(object sender, EventArgs e)
        {
            EIBArrayGroupAddressConvertToString(255, 250);
        }

        private void 红外宝测试助手ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new frmWifiIr opens only when IsAlreadyOpenedForm returns false.
            var isFUnded = RENVETOSysPF.IsAlreadyOpenedForm("frmWifiIr");
            if (!isFUnded)
            {
                var frmir = new frmWifiIr();
                frmir.Show();
            }
        }



        #region 定时器测试功能

        /// <summary>
        /// Uses the same reuse-or-create pattern as the other tool windows, keyed on
        /// frmTimerCheckData.
        /// </summary>
        private void timerCheckToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Form frm = null;
                var existed = true;
                foreach (var form in Application.OpenForms)
                    if ((form as Form).Name == "frmTimerCheckData")
                    {
                        existed = false;
                        frm = form as Form;
                        frm.TopMost = true;
                        frm.WindowState = FormWindowState.Normal;
                        frm.Activate();
                        frm.TopMost = false;
                        break;
                    }

                if (existed)
                {
                    frmTimerCheckData frmConfig = new frmTimerCheckData();
                    frmConfig.Show();
                }
            }
            catch
            {
            }
        }


        #endregion

        /// <summary>
        /// Reads the base version of the panel on the current grid row and shows the text only when
        /// it is not empty.
        /// </summary>
        private void tsmReadPanelBaseVersion_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            byte bytSub = 0;
            byte bytDev = 0;
            string strIP = "";

            // If no online entry matches this index, the read below runs with subnet 0, device 0
            // and an empty IP.
            int intDIndex = Convert.ToInt32(dgOnline[9, dgOnline.CurrentRow.Index].Value.ToString());

            for (var i = 0; i < CsConst.myOnlines.Count; i++)
            {
                if (CsConst.myOnlines[i].intDIndex == intDIndex)
                {
                    bytSub = CsConst.myOnlines[i].bytSub;
                    bytDev = CsConst.myOnlines[i].bytDev;
                    strIP = CsConst.myOnlines[i].strIP;
                    break;
                }
            }

            string versionDescription = RenvetoUdpPublicFunctions.ReadDeviceBaseVersion(bytSub, bytDev, strIP);
            if (versionDescription != "")
            {
                MessageBox.Show(versionDescription);
            }
        }

        /// <summary>
        /// Each time the context menu opens, the base-version item is hidden first. It is shown
        /// again only for the satin panel types listed with a base version, or for type 444.
        /// </summary>
        private void cmOnLine_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            #region 读取面板版本

            tsmReadPanelBaseVersion.Visible = false;
            if (dgOnline.CurrentRow != null)
            {
                int intDIndex = Convert.ToInt32(dgOnline[9, dgOnline.CurrentRow.Index].Value.ToString());
                int type = 0;
                DevOnLine thisDev = null;
                string devName = "";
                // The device type is taken from the online list only in MyEditMode 1. In any other
                // mode type stays 0, so the item stays hidden unless 0 is in that type list.
                if (CsConst.MyEditMode == 1)
                {
                    for (var i = 0; i < CsConst.myOnlines.Count; i++)
                    {
                        if (intDIndex == CsConst.myOnlines[i].intDIndex)
                        {
                            type = CsConst.myOnlines[i].DeviceType;
                            devName = CsConst.myOnlines[i].DevName;
                            thisDev = CsConst.myOnlines[i];
                            break;
                        }
                    }
                }

                if (NormalPanelDeviceTypeList.NormalButtonPanelSatinSeriesWithBaseVersion.Contains(type) || type == 444)
                {
                    tsmReadPanelBaseVersion.Visible = true;
                }
            }

            #endregion
        }

        /// <summary>
        /// Uses the same reuse-or-create pattern, keyed on frmQCOTAUpgrade.
        /// </summary>
        private void oTABatchUpgradeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Form frm = null;
                var existed = true;
                foreach (var form in Application.OpenForms)
                    if ((form as Form).Name == "frmQCOTAUpgrade")
                    {
                        existed = false;
                        frm = form as Form;
                        frm.TopMost = true;
                        frm.WindowState = FormWindowState.Normal;
                        frm.Activate();
                        frm.TopMost = false;
                        break;
                    }

                if (existed)
                {
                    var frmQC = new frmQCOTAUpgrade();
                    frmQC.Show();
                }
            }
            catch
            {
            }
        }

    }

}
