/*
 * Runs a gateway configuration window. The constructors decide where the shared myGateway object
 * comes from. The Load handler fills lists from the localized INI text, adapts the tabs to the
 * device type and subscribes handlers to the static WYR_GatewayDelegateEvent events. Those
 * handlers run when gateway replies arrive and copy the reply data already stored on myGateway
 * (scenes, logic rules, security zones, drivers, time, location, area tree, backup bytes) into
 * grids and controls. Boolean fields tie the handlers to the buttons: isLoading flags guard grid
 * rebuilds, isSaveFile and strFileName drive backup saving, and isResetGateway with
 * iCurrentClickButton picks the wording of reply messages. Most handlers swallow exceptions, so a
 * malformed reply leaves the UI partly updated rather than failing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using ZalteRo.Properties;
using Newtonsoft.Json;
using System.Timers;
using System.Runtime.InteropServices;

namespace ZalteRo
{
    public partial class frmGatewayA : Form
    {
        private List<string> gatewayMachineCodes = new List<string>();
        /// <summary>
        /// Makes an empty GateWay after the designer setup. The Load handler subscribes myGateway's
        /// own methods, so the object has to exist before the form is shown.
        /// </summary>
        public frmGatewayA()
        {
            InitializeComponent();
            // Every constructor assigns myGateway, so in the shown code it is non-null by the time
            // Load runs.
            myGateway = new GateWay();
        }

        /// <summary>
        /// Set only by the IP-and-MAC constructor. It makes btncnn_Click take its address from
        /// strIP and device_mac instead of whatever myGateway already holds.
        /// </summary>
        public bool isRenvetoOnPlus = false;
        /// <summary>
        /// Becomes true in Load only when DeviceType is 58042.
        /// </summary>
        public bool isSpeakerPanel = false;
        /// <summary>
        /// Holds the MAC given to the two-string constructor until a connect click copies it into
        /// myGateway.objects.
        /// </summary>
        private string device_mac = "";

        //返回oids
        private int isOidOrSid = 1;
        //读取场景及逻辑状态列表是否显示首页
        private bool isLoadingScene = false;
        /// <summary>
        /// SetLogicTimeControl raises this flag for the whole refill of the logic time lists and
        /// lowers it at the end.
        /// </summary>
        private bool isLoadingLogic = false;
        //是否要显示安防内容
        private bool isLoadingSecurity = false;
        //获取设备类型
        private int DeviceType = -1;

        private int MyActivePage = 0;
        public string tcpServerIp = "";
        /// <summary>
        /// Becomes true once a backup file has been written. While it is true, BackupSuccess
        /// returns without touching the disk.
        /// </summary>
        private bool isSaveFile = false;
        /// <summary>
        /// Set by the GateWay constructor. When true, Load calls btnRef4_Click at the end so the
        /// data is read at once.
        /// </summary>
        public bool isGatewayListOpenForm = false;
        /// <summary>
        /// Limits the disconnect warning to one per lost connection. A reported connection clears
        /// it again.
        /// </summary>
        private bool isHadShowMessagebox = false;
        /// <summary>
        /// Read by AddResponseState after a reset. Value 1 selects key "00009" for the action
        /// wording, and every other value uses "00008".
        /// </summary>
        private int iCurrentClickButton = 0;
        private List<int> intFunctionModelLists = new List<int>();
        public List<frmTirdPart.HDLONUserAndIp> RenvetoOnUsers = new List<frmTirdPart.HDLONUserAndIp>();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The passed gateway is used as is; DIndex is only overwritten when an index other than -1
        /// is given.
        /// </summary>
        public frmGatewayA(GateWay tmpGateway, int iDeviceType = -1, int iIndex = -1, bool isListOpened = false)
        {
            // With a null gateway the other arguments are ignored. DeviceType stays -1, so Load
            // keeps the standard layout, and isGatewayListOpenForm stays false.
            if (tmpGateway != null)
            {
                //多次配置，配置保存好，窗体是否需要重新加载数据
                myGateway = tmpGateway;
                // DeviceType only matters in Load, where 58042 switches to the speaker panel
                // layout.
                DeviceType = iDeviceType;
                if (iIndex != -1)
                {
                    // The index is written into the caller's object, so the change is visible
                    // wherever that same GateWay is held.
                    myGateway.DIndex = iIndex;
                }
                isGatewayListOpenForm = isListOpened;
            }
            else
            {
                myGateway = new GateWay();
            }
            InitializeComponent();
        }

        /// <summary>
        /// The IP and MAC are only stored here. They reach myGateway.objects when the connect
        /// button is clicked, so creating the form opens no connection.
        /// </summary>
        public frmGatewayA(string sRenvetoOnPlusIp, string sRenvetoOnPlusMac)
        {
            InitializeComponent();
            myGateway = new GateWay();
            // Turns off cross-thread checks for all controls, so event handlers here may touch
            // controls from worker threads.
            Control.CheckForIllegalCrossThreadCalls = false;
            strIP = sRenvetoOnPlusIp;
            isRenvetoOnPlus = true;
            this.device_mac = sRenvetoOnPlusMac;
        }

        private int isOutputAttr = 0;
        private bool isSaveGwName = false;
        private bool isSaveIP = false;
        private bool isSaveRouteIP = false;
        private bool isSaveIPMAC = false;
        private bool isSaveMaskIP = false;
        private bool isSaveDns1 = false;
        private bool isSaveDns2 = false;
        private bool isSaveDHCP = false;
        private bool isSaveUserAccount = false;
        private bool isSaveGroupName = false;
        private bool isSaveProjectName = false;
        private bool isSaveUrl = false;
        private bool isSaveGatewayType = false;
        private bool isSaveDataEncode = false;
        private bool isSaveEncodeType = false;
        private bool isNeedClearCycleValue = false;

        private bool bIsDealingProcess = false;

        /// <summary>
        /// When true, the next AddResponseState reply is reported as a reset or restore result, and
        /// the flag is cleared by that reply.
        /// </summary>
        private bool isResetGateway = false;

        /// <summary>
        /// First holds a folder from SelectPath. After a backup save it holds that folder combined
        /// with the gateway's backup file name.
        /// </summary>
        public string strFileName = "";
        private bool isUpdateSidsList = false;
        private bool isHadAddFunctionModel = false;
        private bool isUpdateOidsList = false;

        /// <summary>
        /// Colours the connect button green on success and red on failure, using the boolean from
        /// BuildConnectionWithGateway. Any exception is swallowed, and the colour then stays as it
        /// was.
        /// </summary>
        private void btncnn_Click(object sender, EventArgs e)
        {
            try
            {
                // In normal mode the address fields already on myGateway are used as they are.
                if (!isRenvetoOnPlus)
                {
                    if (myGateway.BuildConnectionWithGateway()) btncnn.BackColor = Color.Green; else btncnn.BackColor = Color.Red;
                }
                else
                {
                    // If myGateway is missing it is made here before the IP and MAC are set.
                    if (myGateway == null) myGateway = new GateWay();
                    // The stored IP and MAC are written again on every click, so each connect
                    // attempt uses the constructor's values even if something changed them in
                    // between.
                    myGateway.objects.ip_address = strIP;
                    myGateway.objects.device_mac = device_mac;
                    if (myGateway.BuildConnectionWithGateway()) btncnn.BackColor = Color.Green; else btncnn.BackColor = Color.Red;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Order matters here. The cbType and cbSunrise lists must hold items before SelectedIndex
        /// is set to 0 at the end, because setting index 0 on an empty list throws. cbSunrise is
        /// filled just below, and cbType is filled inside SetLogicTimeControl.
        /// </summary>
        private void frmGatewayA_Load(object sender, EventArgs e)
        {
            cbMaster.Items.Clear();
            cbMaster.Items.Add(CsConst.mstrINIDefault.IniReadValue("HDLLINKGateway", "11000"));
            cbMaster.Items.Add(CsConst.mstrINIDefault.IniReadValue("HDLLINKGateway", "11001"));
            cbMaster.Items.Add(CsConst.mstrINIDefault.IniReadValue("HDLLINKGateway", "11002"));
            // tabPage2 and tabKnx are taken out of their tab controls and tabGW is hidden, so none
            // of them is reachable from this form.
            tabControl1.TabPages.Remove(tabPage2);
            tabGW.Visible = false;
            tabGW.TabPages.Remove(tabKnx);

            // Handlers are added to static events on every load and are not removed in this class,
            // so each opened form adds another set of subscribers.
            WYR_GatewayDelegateEvent.P2PReadGarewayRemote += myGateway.WYR_GatewayDelegateEvent_P2PReadGarewayRemote;
            WYR_GatewayDelegateEvent.P2PGetGatewayInfo += myGateway.WYR_GatewayDelegateEvent_P2PGetGatewayInfo;
            WYR_GatewayDelegateEvent.UpdateOidGateway += WYR_GatewayDelegateEvent_UpdateOidGateway;
            WYR_GatewayDelegateEvent.UpdateSidGateway += WYR_GatewayDelegateEvent_UpdateSidGateway;
            WYR_GatewayDelegateEvent.BackupSuccess += WYR_GatewayDelegateEvent_BackupSuccess;
            WYR_GatewayDelegateEvent.GetSpaceInfo += WYR_GatewayDelegateEvent_GetSpaceInfo;
            WYR_GatewayDelegateEvent.PercentShow += WYR_GatewayDelegateEvent_PercentShow;
            WYR_GatewayDelegateEvent.GetGateDriverState += WYR_GatewayDelegateEvent_GetGateDriverState;
            WYR_GatewayDelegateEvent.GetSceneInfo += WYR_GatewayDelegateEvent_GetSceneInfo;
            WYR_GatewayDelegateEvent.GetLogicListInfo += WYR_GatewayDelegateEvent_GetLogicListInfo;
            WYR_GatewayDelegateEvent.AddResponseState += WYR_GatewayDelegateEvent_AddResponseState;
            WYR_GatewayDelegateEvent.ReadDeviceTime += WYR_GatewayDelegateEvent_ReadDeviceTime;
            WYR_GatewayDelegateEvent.ReadDeviceLocation += WYR_GatewayDelegateEvent_ReadDeviceLocation;
            WYR_GatewayDelegateEvent.ReadAiplusProjectId += WYR_GatewayDelegateEvent_ReadAiplusProjectId;
            WYR_GatewayDelegateEvent.UpdateConnectState += WYR_GatewayDelegateEvent_UpdateConnectState;
            WYR_GatewayDelegateEvent.ReadDriversNameAndCode += WYR_GatewayDelegateEvent_ReadDriversNameAndCode;
            WYR_GatewayDelegateEvent.ReadSecurityLists += WYR_GatewayDelegateEvent_ReadSecurityLists;
            WYR_GatewayDelegateEvent.InstallDriver += WYR_GatewayDelegateEvent_InstallDriver;

            RENVETOSysPF.GetOnlineDevice(P9Item2, false, null, true, true);
            RENVETOSysPF.LoadUserDatagridViewForGatewayA(tvDevices);

            cbSunrise.Items.Clear();
            cbSunrise.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03399"));
            cbSunrise.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03343"));
            cbSunrise.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03344"));
            cbSunrise.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03345"));
            cbSunrise.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03346"));
            cbSunrise.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03150"));
            cbSunrise.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "03151"));

            // The two-character limit only restricts typing. The Leave handlers below enforce the
            // actual 0 to 60 range, so "99" can still be typed and is reset on exit.
            outputDelay.sencond.MaxLength = 2;
            outputDelay.minute.MaxLength = 2;
            outputDelay.minute.Leave += Minute_Leave;
            outputDelay.sencond.Leave += Sencond_Leave;

            cbSceneGroupID.Items.Clear();
            clGroupID.Items.Clear();
            // 255 is listed first, ahead of group ids 1 to 64.
            cbSceneGroupID.Items.Add("255");
            clGroupID.Items.Add("255");
            // The loop adds "1" to "64" after "255", so list index 0 is 255 and index n is group
            // n.
            for (int i = 1; i <= 64; i++)
            {
                cbSceneGroupID.Items.Add(i.ToString());
                clGroupID.Items.Add(i.ToString());
            }
            // Besides the time lists, this fills cbType with six entries, which the SelectedIndex
            // assignment at the end of Load relies on.
            SetLogicTimeControl();
            try
            {
                if (myGateway != null)
                {
                    // Device type 58042 gets the speaker panel layout: logic, security and driver
                    // tabs are removed and backup, restore and cloud fetch are hidden.
                    if (DeviceType == 58042)
                    {
                        isSpeakerPanel = true;
                        tabControl1.TabPages.Remove(tabLogic);
                        tabControl1.TabPages.Remove(tabSecurity);
                        tabControl1.TabPages.Remove(tabDriver);
                        btnSynOidSid.Visible = btnSynSence.Visible = true;
                        panel10.Height = 140;
                        panel17.Height = 150;
                        grpSetup.Visible = ckbDataEncode.Visible = cbEncodeType.Visible = PnlTime.Visible = PnlLocation.Visible = false;
                        tmpUserSpkBasicControl = new UserSpkBasicControl(myGateway);
                        pnlSpeakerBasic.Controls.Add(tmpUserSpkBasicControl);
                        tmpUserSpkBasicControl.Dock = DockStyle.Fill;
                        pnlSpeakerBasic.Visible = true;
                        btnGetDataFromCloud.Visible = true;
                        gbAi.Visible = false;
                        btnBackup.Visible = false;
                        btnRestore.Visible = false;
                        btnGetDataFromCloud.Visible = false;
                    }
                    else
                    {
                        // All other device types keep every tab and show the AI settings group and
                        // the location panel.
                        gbAi.Visible = true;
                        PnlLocation.Visible = true;
                    }
                }
            }
            catch
            { }
            // Selecting index 0 can raise the lists' change events during Load, before any gateway
            // data has been read.
            cbType.SelectedIndex = 0;
            cbSunrise.SelectedIndex = 0;
            // When opened from the gateway list the form refreshes straight away.
            if (isGatewayListOpenForm)
            {
                btnRef4_Click(null, null);
            }
        }

        /// <summary>
        /// State 1 shows a message, state 2 reloads the driver list through ReadDrivers, and any
        /// other state does nothing.
        /// </summary>
        private void WYR_GatewayDelegateEvent_InstallDriver(int iState)
        {
            try
            {
                if (iState == 1)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("HDLLINKGateway", "00006"));
                }
                else if (iState == 2)
                {
                    ReadDrivers();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Progress is drawn only while tabPage1 is selected. On the driver tab, or any other tab,
        /// the event changes nothing.
        /// </summary>
        private void WYR_GatewayDelegateEvent_PercentShow(int iCurrent, int iMax)
        {
            try
            {
                if (tabControl1.SelectedTab == tabPage1)
                {
                    lbBackupRestorePercent.Visible = true;
                    // Integer percentage, e.g. 37 of 120 gives 30%; iMax of zero throws and is
                    // swallowed, leaving the label unchanged.
                    lbBackupRestorePercent.Text = (iCurrent * 100 / iMax).ToString() + "%";
                }
                else if (tabControl1.SelectedTab == tabDriver)
                {
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Saves the bytes in myGateway.arrayForBackupOrRestore as a file named after the reply's
        /// sBackupFileNameFromGateway. A false isRead does nothing.
        /// </summary>
        private void WYR_GatewayDelegateEvent_BackupSuccess(bool isRead)
        {
            try
            {
                if (isRead)
                {
                    // Only the first successful backup after each Backup click is written; the click
                    // resets isSaveFile, so later BackupSuccess events are ignored until the next one.
                    if (isSaveFile) return;
                    // An empty name means the reply carried no file name, so there is nothing to
                    // name the file after and nothing is saved.
                    if (myGateway.sBackupFileNameFromGateway == "")
                    {
                        return;
                    }
                    string sBackupName = Path.GetFileName(myGateway.sBackupFileNameFromGateway);
                    // Path.GetFileName strips any directory part sent by the gateway, and "", "."
                    // or ".." are refused so the write can only land directly inside the chosen
                    // folder.
                    if (sBackupName == "" || sBackupName == "." || sBackupName == "..")
                    {
                        return;
                    }
                    if (strFileName == "")
                    {
                        // If SelectPath returns an empty string, Path.Combine yields the bare file
                        // name, and the file is then created relative to the process's current
                        // directory.
                        strFileName = SelectPath();
                    }
                    // The gateway's file name is appended to the folder chosen earlier (the Backup
                    // click chooses it again) or picked now, so strFileName ends up holding the
                    // full path.
                    strFileName = Path.Combine(strFileName, sBackupName);
                    // An empty backup array creates no file and leaves isSaveFile false, so a
                    // later BackupSuccess can still save.
                    if (myGateway.arrayForBackupOrRestore.Length != 0)
                    {
                        if (File.Exists(strFileName))
                        {
                            File.Delete(strFileName);
                        }
                        // CreateNew throws if the file exists, which is why any existing file is
                        // deleted first; the catch below swallows the exception and the save is
                        // silently skipped.
                        FileStream fs = new FileStream(strFileName, FileMode.CreateNew);
                        // The bytes are written in one call from offset 0 for the full array
                        // length, so the file is an exact copy of the received buffer.
                        BinaryWriter m_writer = new BinaryWriter(fs);
                        m_writer.Write(myGateway.arrayForBackupOrRestore, 0, myGateway.arrayForBackupOrRestore.Length);
                        m_writer.Close();
                        fs.Close();
                        // Only reached after a successful write, so a failed write leaves
                        // isSaveFile false and a later BackupSuccess event can try again.
                        isSaveFile = true;
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void Sencond_Leave(object sender, EventArgs e)
        {
            int i = 0;
            // Examples: "45" stays, "75" becomes "0", "-3" becomes "0", and "ab" or an empty box
            // becomes "0".
            if (int.TryParse(outputDelay.sencond.Text, out i))
            {
                // Values from 0 to 60 inclusive are kept; anything else, or non-numeric text,
                // resets the field to "0".
                if (i < 0 || i > 60)
                {
                    outputDelay.sencond.Text = "0";
                }
            }
            else
            {
                outputDelay.sencond.Text = "0";
            }
            // Puts the caret at the end after any reset.
            outputDelay.sencond.SelectionStart = outputDelay.sencond.Text.Length;
        }

        private void Minute_Leave(object sender, EventArgs e)
        {
            int i = 0;
            // Example: "60" is kept, while "61" or "1m" becomes "0".
            if (int.TryParse(outputDelay.minute.Text, out i))
            {
                // Same 0 to 60 rule as the seconds field.
                if (i < 0 || i > 60)
                {
                    outputDelay.minute.Text = "0";
                }
            }
            else
            {
                outputDelay.minute.Text = "0";
            }
            outputDelay.minute.SelectionStart = outputDelay.minute.Text.Length;
        }

        /// <summary>
        /// Copies the project id and room uuid from the driver object on myGateway. A null anywhere
        /// in that chain throws before either box changes, and the catch leaves both as they were.
        /// </summary>
        private void WYR_GatewayDelegateEvent_ReadAiplusProjectId(bool bIsUpdate)
        {
            try
            {
                tbProjectId.Text = myGateway.myAddDeviceDBToGWDriverAiPlus.objects.projectId;
                tbRoomUuid.Text = myGateway.myAddDeviceDBToGWDriverAiPlus.objects.roomUuid;
            }
            catch
            { }
        }

        private void WYR_GatewayDelegateEvent_ReadSecurityLists(bool isRead)
        {
            try
            {
                // Guards change handlers while the grid is rebuilt; cleared again below whatever
                // the list holds.
                isLoadingSecurity = true;
                dgvSecurityList.Rows.Clear();

                // Three fixed rows sit at indexes 0, 1 and 2 for the "all", "mute" and "all_day"
                // zones; their sid and name cells are filled by type, and "normal" zones are
                // appended after them.
                object[] row = new object[] { "", "全宅布防", "" };
                dgvSecurityList.Rows.Add(row);
                row = new object[] { "", "静音防区", "" };
                dgvSecurityList.Rows.Add(row);
                row = new object[] { "", "24小时防区", "" };
                dgvSecurityList.Rows.Add(row);
                if (myGateway != null)
                {
                    if (myGateway.SecurityLists != null)
                    {
                        if (myGateway.SecurityLists.objects != null)
                        {
                            // When several entries share a fixed type, the last one wins, because
                            // each overwrites the same row's cells. Entries of any type not listed
                            // are skipped.
                            for (int i = 0; i < myGateway.SecurityLists.objects.Count; i++)
                            {
                                if (myGateway.SecurityLists.objects[i].type == "all")
                                {
                                    dgvSecurityList.Rows[0].Cells[0].Value = myGateway.SecurityLists.objects[i].sid;
                                    dgvSecurityList.Rows[0].Cells[2].Value = myGateway.SecurityLists.objects[i].name;
                                }
                                else if (myGateway.SecurityLists.objects[i].type == "mute")
                                {
                                    dgvSecurityList.Rows[1].Cells[0].Value = myGateway.SecurityLists.objects[i].sid;
                                    dgvSecurityList.Rows[1].Cells[2].Value = myGateway.SecurityLists.objects[i].name;
                                }
                                else if (myGateway.SecurityLists.objects[i].type == "all_day")
                                {
                                    dgvSecurityList.Rows[2].Cells[0].Value = myGateway.SecurityLists.objects[i].sid;
                                    dgvSecurityList.Rows[2].Cells[2].Value = myGateway.SecurityLists.objects[i].name;
                                }
                                else if (myGateway.SecurityLists.objects[i].type == "normal")
                                {
                                    row = new object[] { myGateway.SecurityLists.objects[i].sid, "普通防区", myGateway.SecurityLists.objects[i].name };
                                    dgvSecurityList.Rows.Add(row);
                                    isLoadingSecurity = false;
                                }
                            }
                        }
                    }
                }

                dgvInput.Rows.Clear();
                dgvStartOutput.Rows.Clear();
                isLoadingSecurity = false;
                // button6 is re-enabled on both the success and failure paths, so a bad reply
                // cannot leave it disabled.
                button6.Enabled = true;
                HDLUDP.TimeBetwnNext(50);
            }
            catch
            {
                button6.Enabled = true;
            }
        }

        /// <summary>
        /// Rebuilds dgvDrivers from myDriversNameAndCode. Each row is enable flag, name, localized
        /// state text, version, an empty fifth cell, and the driver code.
        /// </summary>
        private void WYR_GatewayDelegateEvent_ReadDriversNameAndCode(bool isRead)
        {
            try
            {
                dgvDrivers.Rows.Clear();
                if (myGateway.myDriversNameAndCode != null)
                {
                    for (int i = 0; i < myGateway.myDriversNameAndCode.Count; i++)
                    {
                        // The name is upper-cased before the comparison, so any casing matches.
                        // This handler only ever enables the upload button and never disables it.
                        if (myGateway.myDriversNameAndCode[i].DriverName.ToUpper() == "TUYAIOT")
                        {
                            btnUploadTuya.Enabled = true;
                        }
                        // The status text key is "1000" followed by DriverState, so state 1 reads
                        // key "10001"; only state 1 is coloured green.
                        object[] objNames = new object[] { myGateway.myDriversNameAndCode[i].DriverEnable, myGateway.myDriversNameAndCode[i].DriverName, CsConst.mstrINIDefault.IniReadValue("HDLLINKGateway", "1000" + myGateway.myDriversNameAndCode[i].DriverState.ToString()), myGateway.myDriversNameAndCode[i].DriverVersion, null, myGateway.myDriversNameAndCode[i].DriverCode };
                        dgvDrivers.Rows.Add(objNames);
                        if (myGateway.myDriversNameAndCode[i].DriverState == 1)
                        {
                            // Rows[i] matches driver i because the grid was cleared and exactly
                            // one row is added per driver.
                            dgvDrivers.Rows[i].Cells[2].Style.BackColor = Color.Green;
                        }
                        else
                        {
                            dgvDrivers.Rows[i].Cells[2].Style.BackColor = Color.Red;
                        }
                        // The config read for this driver starts inside the loop, so it runs once
                        // per matching entry in the list.
                        if (myGateway.myDriversNameAndCode[i].DriverName == "AirCircuitBreaker")
                        {
                            myGateway.ReadAirCircuitBreakerDriverConfigInfo();
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Unlike most handlers here, this one has no try block, and the MessageBox blocks its
        /// caller until it is closed.
        /// </summary>
        private void WYR_GatewayDelegateEvent_UpdateConnectState(bool isConnectting)
        {
            if (isConnectting)
            {
                pnlConnectState.BackColor = Color.Green;
                isHadShowMessagebox = false;
            }
            else
            {
                // Disconnecting jumps back to the first tab.
                tabControl1.SelectedIndex = 0;
                pnlConnectState.BackColor = Color.Red;
                // The disconnect warning shows once per lost connection; a later successful
                // connect allows it again.
                if (!isHadShowMessagebox)
                {
                    isHadShowMessagebox = true;
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("HDLLINKGateway", "00007"));
                }
            }
        }

        /// <summary>
        /// Each coordinate is copied only when present, so a reply with just a latitude leaves the
        /// longitude box unchanged.
        /// </summary>
        private void WYR_GatewayDelegateEvent_ReadDeviceLocation(bool bIsUpdate)
        {
            try
            {
                if (myGateway != null)
                {
                    if (myGateway.myDeviceLocation != null)
                    {
                        if (myGateway.myDeviceLocation.objects != null)
                        {
                            if (myGateway.myDeviceLocation.objects.latitude != null)
                            {
                                tbLatitude.Text = myGateway.myDeviceLocation.objects.latitude;
                            }
                            if (myGateway.myDeviceLocation.objects.longitude != null)
                            {
                                tbLongitude.Text = myGateway.myDeviceLocation.objects.longitude;
                            }
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Copies the gateway's time, date and broadcast setting into the pickers. Each nested null
        /// check skips only its own part.
        /// </summary>
        private void WYR_GatewayDelegateEvent_ReadDeviceTime(bool bIsUpdate)
        {
            try
            {
                if (myGateway != null)
                {
                    if (myGateway.myDeviceTime != null)
                    {
                        if (myGateway.myDeviceTime.objects != null)
                        {
                            if (myGateway.myDeviceTime.objects.time != null)
                            {
                                // Time must be exactly three colon-separated parts;
                                // Convert.ToInt16 throws on non-numbers and the catch leaves the
                                // remaining controls unchanged.
                                string[] timeParts = myGateway.myDeviceTime.objects.time.Split(':');
                                // Example: "08:05:09" sets the boxes to 8, 5 and 9. A value
                                // outside a numeric box's Minimum or Maximum also throws, and the
                                // catch then skips the date and broadcast parts too.
                                if (timeParts.Length == 3)
                                {
                                    numTime1.Value = Convert.ToInt16(timeParts[0]);
                                    numTime2.Value = Convert.ToInt16(timeParts[1]);
                                    numTime3.Value = Convert.ToInt16(timeParts[2]);
                                }
                            }
                            if (myGateway.myDeviceTime.objects.date != null)
                            {
                                // The date must split on '-' into exactly three parts. Any other
                                // form leaves the picker unchanged.
                                string[] dateParts = myGateway.myDeviceTime.objects.date.Split('-');
                                if (dateParts.Length == 3)
                                {
                                    // The date parts are joined with "/" in the gateway's order
                                    // and parsed by the picker.
                                    DatePicker.Text = dateParts[0] + "/" + dateParts[1] + "/" + dateParts[2];
                                }
                            }
                            if (myGateway.myDeviceTime.objects.broadcast_time != null)
                            {
                                // Only "0" and "60" change the checkbox; any other value leaves it
                                // as it was.
                                if (myGateway.myDeviceTime.objects.broadcast_time == "0")
                                {
                                    cbBroadcastTime.Checked = false;
                                }
                                else if (myGateway.myDeviceTime.objects.broadcast_time == "60")
                                {
                                    cbBroadcastTime.Checked = true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Refills the logic time lists while isLoadingLogic is set. Keys are built from numbers: i
        /// = 0 and 1 give "03150" and "03151" for cbM, cbY and cbD.
        /// </summary>
        private void SetLogicTimeControl()
        {
            isLoadingLogic = true;
            cbM.Items.Clear();
            cbY.Items.Clear();
            cbD.Items.Clear();
            cbM1.Items.Clear();
            cbM2.Items.Clear();
            cbY1.Items.Clear();
            cbY2.Items.Clear();
            cbY3.Items.Clear();
            cbY4.Items.Clear();
            for (int i = 0; i < 2; i++)
            {
                cbM.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0315" + i.ToString()));
                cbY.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0315" + i.ToString()));
                cbD.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "0315" + i.ToString()));
            }
            // Month lists run 1 to 12 and day lists 1 to 31. Nothing here ties a day to its month,
            // so a combination like 31 with month 2 can be selected.
            for (int i = 1; i <= 12; i++)
            {
                cbY1.Items.Add(i.ToString());
                cbY3.Items.Add(i.ToString());
            }
            for (int i = 1; i <= 31; i++)
            {
                cbM1.Items.Add(i.ToString());
                cbM2.Items.Add(i.ToString());
                cbY2.Items.Add(i.ToString());
                cbY4.Items.Add(i.ToString());
            }
            cbType.Items.Clear();
            // i.ToString("00") pads to two digits, so i = 1 to 6 reads keys "00001" to "00006".
            for (int i = 1; i < 7; i++)
            {
                cbType.Items.Add(CsConst.mstrINIDefault.IniReadValue("GatewayA", "000" + i.ToString("00")));
            }
            chbList.Items.Clear();
            chbList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00750"));
            chbList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00751"));
            chbList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00752"));
            chbList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00753"));
            chbList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00754"));
            chbList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00755"));
            chbList.Items.Add(CsConst.mstrINIDefault.IniReadValue("Public", "00756"));
            isLoadingLogic = false;
        }

        /// <summary>
        /// Reports the result of a gateway request with a message box. The isResetGateway flag is
        /// consumed by the first reply that sees it.
        /// </summary>
        private void WYR_GatewayDelegateEvent_AddResponseState(bool bIsState)
        {
            // A reset reply is reported with the reset or restore wording, chosen by
            // iCurrentClickButton (1 picks "00009"); any other reply gets the generic success or
            // failure message.
            if (isResetGateway)
            {
                isResetGateway = false;
                string strAction = CsConst.mstrINIDefault.IniReadValue("HDLLINKGateway", "00008");
                if (iCurrentClickButton == 1)
                {
                    strAction = CsConst.mstrINIDefault.IniReadValue("HDLLINKGateway", "00009");
                }
                else
                {
                    strAction = CsConst.mstrINIDefault.IniReadValue("HDLLINKGateway", "00008");
                }
                if (bIsState)
                {
                    MessageBox.Show(strAction + CsConst.mstrINIDefault.IniReadValue("HDLLINKGateway", "00010"));
                }
                else
                {
                    MessageBox.Show(strAction + CsConst.mstrINIDefault.IniReadValue("HDLLINKGateway", "00011"));
                }
            }
            else
            {
                if (bIsState)
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("HDLLINKGateway", "00012"));
                }
                else
                {
                    MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("HDLLINKGateway", "00013"));
                }
            }
        }

        /// <summary>
        /// Invoke blocks the calling thread until the UI thread has rebuilt the grid. When it is
        /// already called on the UI thread, the action simply runs in place.
        /// </summary>
        private void WYR_GatewayDelegateEvent_GetLogicListInfo(bool bIsUpdate)
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    if (myGateway == null) return;
                    if (myGateway.LogicResponse == null) return;
                    if (myGateway.LogicResponse.objects == null) return;
                    dgvLogic.Rows.Clear();
                    dgvLogicInput.Rows.Clear();
                    dgvLogicOutput.Rows.Clear();
                    // iLogicid restarts at 1 and ends one past the number of logic rules listed,
                    // e.g. 5 rules leave it at 6, presumably the next free index.
                    myGateway.iLogicid = 1;
                    for (int i = 0; i < myGateway.LogicResponse.objects.Count; i++)
                    {
                        bool isEnable = false;
                        // Only the exact lowercase text "true" checks the box. "True", null or any
                        // other value shows the rule as disabled.
                        if (myGateway.LogicResponse.objects[i].enable == "true")
                        {
                            isEnable = true;
                        }
                        else
                        {
                            isEnable = false;
                        }
                        // The last column is the four hex characters at offset 20 of the sid, read
                        // as a 16-bit number; for example "00C8" shows as 200. A sid shorter than
                        // 24 characters or holding non-hex text throws and ends the whole refresh
                        // inside the outer catch, leaving the grid partly filled.
                        object[] row = new object[] { isEnable, i + 1, myGateway.LogicResponse.objects[i].sid, myGateway.LogicResponse.objects[i].name, Convert.ToInt16(myGateway.LogicResponse.objects[i].sid.Substring(20, 4), 16).ToString() };
                        dgvLogic.Rows.Add(row);
                        myGateway.iLogicid++;
                    }
                    // The buttons are re-enabled only when a list was present. The early returns
                    // above leave them in whatever state they were.
                    btnLogic1.Enabled = true;
                    button10.Enabled = true;
                }));
            }
            catch
            { }
        }

        /// <summary>
        /// Rebuilds dgvScenes from myGateway.SceneLists. The row columns are number, name, sid,
        /// delay, group and the decoded sid field.
        /// </summary>
        private void WYR_GatewayDelegateEvent_GetSceneInfo(bool bIsUpdate)
        {
            try
            {
                // Scene and logic events can arrive off the UI thread, so grid work is marshalled
                // with Invoke; the early returns inside the lambda only leave the lambda.
                this.Invoke(new Action(() =>
                {
                    // Each null case ends an in-progress edit, empties the grid and re-enables the
                    // button, so a missing list looks the same as an empty one.
                    if (myGateway == null)
                    {
                        dgvScenes.EndEdit();
                        dgvScenes.Rows.Clear();
                        btnGetScene.Enabled = true;
                    }
                    else if (myGateway.SceneLists == null)
                    {
                        dgvScenes.EndEdit();
                        dgvScenes.Rows.Clear();
                        btnGetScene.Enabled = true;
                    }
                    else if (myGateway.SceneLists.objects == null)
                    {
                        dgvScenes.EndEdit();
                        dgvScenes.Rows.Clear();
                        btnGetScene.Enabled = true;
                    }
                    else
                    {
                        // isLoadingScene guards grid change handlers while rows are added. It is
                        // cleared both at the end and in the catch.
                        isLoadingScene = true;
                        dgvScenes.EndEdit();
                        dgvScenes.Rows.Clear();
                        for (int i = 0; i < myGateway.SceneLists.objects.Count; i++)
                        {
                            // Same hex field of the sid as in the logic list; the first column
                            // numbers rows 1, 2, 3 from the grid's current count, which was just
                            // cleared.
                            object[] row = new object[] { (dgvScenes.Rows.Count + 1).ToString(), myGateway.SceneLists.objects[i].name, myGateway.SceneLists.objects[i].sid, myGateway.SceneLists.objects[i].delay, myGateway.SceneLists.objects[i].group, Convert.ToInt16(myGateway.SceneLists.objects[i].sid.Substring(20, 4), 16).ToString() };
                            dgvScenes.Rows.Add(row);
                        }
                        HDLUDP.TimeBetwnNext(50);
                        btnGetScene.Enabled = true;
                        isLoadingScene = false;
                    }
                }));
                // Runs after Invoke returns, so the button is re-enabled even when the lambda
                // returned early.
                btnGetScene.Enabled = true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                btnGetScene.Enabled = true;
                isLoadingScene = false;
                dgvScenes.EndEdit();
                dgvScenes.Rows.Clear();
            }
        }

        /// <summary>
        /// Uses the same dgvDrivers grid as ReadDriversNameAndCode but fills only name and value.
        /// Whichever of the two replies arrives last decides what the grid shows.
        /// </summary>
        private void WYR_GatewayDelegateEvent_GetGateDriverState(bool bIsUpdate)
        {
            try
            {
                if (myGateway == null) return;
                if (myGateway.GateDriverStateRespond == null) return;
                if (myGateway.GateDriverStateRespond.objects == null) return;
                dgvDrivers.Rows.Clear();
                for (int i = 0; i < myGateway.GateDriverStateRespond.objects.Count; i++)
                {
                    object[] row = new object[] { myGateway.GateDriverStateRespond.objects[i].name, myGateway.GateDriverStateRespond.objects[i].value };
                    dgvDrivers.Rows.Add(row);
                    // As in the driver list handler, the breaker config read starts once for every
                    // matching row.
                    if (myGateway.GateDriverStateRespond.objects[i].name == "AirCircuitBreaker")
                    {
                        myGateway.ReadAirCircuitBreakerDriverConfigInfo();
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Turns the flat spacesInfo.objects list into the tvSpace tree. Entries are linked by
        /// matching each parentId to another entry's uid.
        /// </summary>
        private void DisplayAreaInformationToTreeview()
        {
            // Nothing is drawn and the old tree stays when the gateway reports no areas.
            if (myGateway.spacesInfo.objects.Count == 0) return;

            try
            {
                // The uid is assigned outside Invoke, on the calling thread, before the tree is
                // drawn.
                if (myGateway.spacesInfo.gateway != null)
                {
                    // A gateway entry without a uid gets one from GetDeviceOid before the tree is
                    // drawn.
                    if (myGateway.spacesInfo.gateway.uid == null || myGateway.spacesInfo.gateway.uid == "") myGateway.spacesInfo.gateway.uid = RENVETOSysPF.GetDeviceOid(null, 4599);
                }
                else
                {
                    myGateway.spacesInfo.gateway = new GateWay.GatewayAiPlus();
                    myGateway.spacesInfo.gateway.uid = RENVETOSysPF.GetDeviceOid(null, 4599);
                }
                // The tree is cleared and rebuilt from scratch on the UI thread, so repeated
                // replies never duplicate nodes.
                this.Invoke((EventHandler)(delegate
                {
                    if (this.tvSpace != null)
                    {
                        this.tvSpace.Nodes.Clear();
                    }

                    // Root areas are those with no parent, a parent equal to the home id, or the
                    // all-zero Guid string.
                    List<GateWay.Spaces> tmpSpaces = myGateway.spacesInfo.objects.Where(p => p.parentId == null || p.parentId == "" || p.parentId == myGateway.objects.homeId || p.parentId == Guid.Empty.ToString()).ToList();
                    if (tmpSpaces != null)
                    {
                        foreach (GateWay.Spaces tmp in tmpSpaces)
                        {
                            if (tmp != null)
                            {
                                TreeNode trParent = new TreeNode(tmp.name);
                                // Node.Name holds the area uid while the visible text holds the
                                // name, so two areas with the same name stay distinct.
                                trParent.Name = tmp.uid;
                                trParent.Text = tmp.name;
                                this.tvSpace.Nodes.Add(trParent);

                                // Second-level areas are those whose parent is this root area.
                                List<GateWay.Spaces> tmpSpaces2 = myGateway.spacesInfo.objects.Where(p => p.parentId != null && p.parentId.Trim() != "" && p.parentId == tmp.uid).ToList();
                                if (tmpSpaces2 != null && tmpSpaces2.Count > 0)
                                {
                                    foreach (GateWay.Spaces tmp2 in tmpSpaces2)
                                    {
                                        TreeNode tr2 = new TreeNode(tmp2.name);
                                        tr2.Name = tmp2.uid;
                                        tr2.Text = tmp2.name;

                                        trParent.Nodes.Add(tr2);
                                        // Deeper levels come from GetNextNode. An area whose
                                        // parentId matches no uid and is not a root value never
                                        // appears in the tree.
                                        GetNextNode(tmp2, tr2);
                                    }
                                }
                            }
                        }
                    }

                }));

            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Depth-first recursion through parentId links; returns false for a leaf. A cycle in
        /// parentId would recurse until the stack overflows.
        /// </summary>
        private bool GetNextNode(GateWay.Spaces parent, TreeNode ParentNode)
        {
            //构建次级树
            List<GateWay.Spaces> tmpDriverC = myGateway.spacesInfo.objects.Where(p => p.parentId != null && p.parentId.Trim() != "" && p.parentId == parent.uid).ToList();
            if (tmpDriverC != null && tmpDriverC.Count > 0)
            {
                foreach (GateWay.Spaces tmp in tmpDriverC)
                {
                    TreeNode tr1 = new TreeNode(tmp.name);
                    tr1.Name = tmp.uid;
                    tr1.Text = tmp.name;
                    ParentNode.Nodes.Add(tr1);

                    // The recursive call's return value is ignored. Only the nodes it adds under
                    // tr1 matter.
                    GetNextNode(tmp, tr1);
                }
            }
            else
            {
                return false;
            }

            return true;
        }
    }
}
