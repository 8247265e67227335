/*
 * Edits the cloud data of one account: its zones, each zone's gateways, device counts per type,
 * scenes with their bound device objects, and rooms. Each action clears the operation flags with
 * iniAllProcessBool, sets one flag, stores a prepared JSON body in a field and calls
 * startBackground, which waits in a modal loading dialog. On a worker thread,
 * upLoadBackgroundWorker_DoWork posts to the endpoint of every set flag through HTTPTransfer.
 * calculationWorker_RunWorkerCompleted then applies the results to myCloundInfo and the grids, or
 * rolls changes back on failure. Zone, scene and room positions index the model lists and the grid
 * rows alike, and isLoad mutes handlers while code fills the grids.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmRENVETOClound : Form
    {
        /// <summary>
        /// Account credentials given to the constructor. They serve only to find an already open
        /// FrmRENVETOCloundDevicesInfo of the same account, by comparing its public fields with
        /// these.
        /// </summary>
        private string strEmail;
        private string strMD5Password;
        /// <summary>
        /// Replaced by a new instance on every startBackground call, so each run has its own
        /// handlers. The progress and DoWork code check this field, not the sender.
        /// </summary>
        private BackgroundWorker upLoadBackgroundWorker = new BackgroundWorker();
        /// <summary>
        /// Position of the shown zone in myCloundInfo.myZoneInfo and in cbAccount. It is -1 until
        /// cbAccount_SelectedIndexChanged first runs, and every request and every grid fill reads
        /// it.
        /// </summary>
        private int myZoneSelectedIndex = -1;
        /// <summary>
        /// While true, the selection and cell-change handlers return early, so filling cbAccount,
        /// dgvScene, dgvRoom or the scene table from code starts no request and marks no object as
        /// changed. It starts true; the Shown handler and the end of each completion clear it.
        /// </summary>
        private bool isLoad = true;
        /// <summary>
        /// Each endpoint address below is the configured developer server base, or the built-in
        /// default when the setting is absent, followed by a fixed path. The addresses are computed
        /// once, when the form instance is created.
        /// </summary>
        private string strEdiutRoomURL = CloudSetting.Get("sDeveloperServerURL", "https://developer.cloud.example") + "/api/EdiutRoom";
        private string strDeleteRoomURL = CloudSetting.Get("sDeveloperServerURL", "https://developer.cloud.example") + "/api/DeleteRoom";
        private string strAddRoomURL = CloudSetting.Get("sDeveloperServerURL", "https://developer.cloud.example") + "/api/AddRoom";
        private string strRoomByRegionListURL = CloudSetting.Get("sDeveloperServerURL", "https://developer.cloud.example") + "/api/RoomByRegionList";
        private string strRemoveBindSceneToDeviceURL = CloudSetting.Get("sDeveloperServerURL", "https://developer.cloud.example") + "/api/RemoveBindSceneToDevice";
        private string strSaveCurrentSceneInfoURL = CloudSetting.Get("sDeveloperServerURL", "https://developer.cloud.example") + "/api/BindDeviceToScene";
        private string strGetCurrentSceneInfoURL = CloudSetting.Get("sDeveloperServerURL", "https://developer.cloud.example") + "/api/GetBindDeviceBySceneList";
        private string setGetSceneURL = CloudSetting.Get("sDeveloperServerURL", "https://developer.cloud.example") + "/api/SceneByRegionList";
        private string strAddSceneURL = CloudSetting.Get("sDeveloperServerURL", "https://developer.cloud.example") + "/api/AddScene";
        private string strEdiutSceneURL = CloudSetting.Get("sDeveloperServerURL", "https://developer.cloud.example") + "/api/EdiutScene";
        private string strDeleteSceneURL = CloudSetting.Get("sDeveloperServerURL", "https://developer.cloud.example") + "/api/DeleteScene";
        private string strGetHomeListURL = CloudSetting.Get("sDeveloperServerURL", "https://developer.cloud.example") + "/api/HomeList";
        private string strAddZoneUrl = CloudSetting.Get("sDeveloperServerURL", "https://developer.cloud.example") + "/api/AddHome";
        private string strEidtZoneUrl = CloudSetting.Get("sDeveloperServerURL", "https://developer.cloud.example") + "/api/EditHome";
        private string strDeleteZoneUrl = CloudSetting.Get("sDeveloperServerURL", "https://developer.cloud.example") + "/api/DeleteHome";
        private string strGetGateWayUrl = CloudSetting.Get("sDeveloperServerURL", "https://developer.cloud.example") + "/api/GatewayByRegionList";
        private string strGetDeviceListUrl = CloudSetting.Get("sDeveloperServerURL", "https://developer.cloud.example") + "/api/DeviceByRegionList";
        private string strUploadDeviceUrl = CloudSetting.Get("sDeveloperServerURL", "https://developer.cloud.example") + "/api/UploadDevices";
        private string strUpdateGatewayUrl = CloudSetting.Get("sDeveloperServerURL", "https://developer.cloud.example") + "/api/UpdateGateway";
        private string strDeleteGatewayUrl = CloudSetting.Get("sDeveloperServerURL", "https://developer.cloud.example") + "/api/DelGateway";
        /// <summary>
        /// Account data shared by reference with the device and bind-device windows this form
        /// opens. Requests fill its per-zone lists, and the handlers here edit and read those lists
        /// in place.
        /// </summary>
        private RENVETOCloud.CloudInfo myCloundInfo = null;
        /// <summary>
        /// Operation flags. DoWork runs the request of every flag that is set, in a fixed order,
        /// and the completion handler applies each result. iniAllProcessBool clears them all before
        /// a new operation is chosen.
        /// </summary>
        private bool isGetRoomList = false;
        private bool isGetCurrentRoomInfo = false;
        private bool isModifyRoomName = false;
        private bool isAddNewRoom = false;
        private bool isDeleteRoom = false;
        private bool isGetGateway = false;
        private bool isAddGateway = false;
        private bool isModifyGateway = false;
        private bool isDeleteGateway = false;
        private bool isAddZone = false;
        private bool isDeleteZone = false;
        private bool isModifyZoneName = false;
        /// <summary>
        /// Public, so other windows can read or set it. When set, the next run fetches the zone's
        /// device list and the completion refreshes the device counters.
        /// </summary>
        public bool isGetDeviceList { get; set; }
        private bool isGetScene = false;
        private bool isAddNewScene = false;
        private bool isModifyScene = false;
        private bool isDeleteScene = false;
        /// <summary>
        /// Public. When set, the next run fetches the bound objects of the scene at position
        /// CurrentSelectSceneID.
        /// </summary>
        public bool isGetCurrentSceneInfo { get; set; }
        private bool isSaveCurrentSceneInfo = false;
        private bool isRemoveBindSceneToDevice = false;
        /// <summary>
        /// Request bodies, serialized on the UI thread before the worker starts, so DoWork only
        /// posts strings that are already prepared.
        /// </summary>
        private string strDeleteRoomParam = "";
        private string strModifyRoomParam = "";
        private string strDeleteGatewayParam = "";
        private string strDeleteScenesParam = "";
        private string strModifyScenesParam = "";
        private string strAddRoomParam = "";
        private string strAddZoneParam = "";
        private string strAddSceneParam = "";
        private string strDeleteZoneParam = "";
        /// <summary>
        /// Gateway password saved before an edit. The failure path of the completion handler writes
        /// it back into the model.
        /// </summary>
        private string strOldPassword = "";
        private string strModifyZoneName = "";
        /// <summary>
        /// Holds a row position, not a server Id. dgvScene and the zone's mySceneList are filled in
        /// the same order, so one position indexes both.
        /// </summary>
        private int CurrentSelectSceneID = 0;
        /// <summary>
        /// Row position shared by dgvRoom and the zone's myRoomList, which are filled in the same
        /// order.
        /// </summary>
        private int CurrentSelectRoomID = 0;
        
        /// <summary>
        /// Gateway built by the input dialog in btnAddNewGateway_Click. The add-gateway branch of
        /// DoWork uploads it.
        /// </summary>
        private RENVETOCloud.Devices AddGatewayTmp = null;
        /// <summary>
        /// Outcome of the current run. DoWork sets it true at the start and any failed request sets
        /// it false. The completion handler applies results only while it is true; otherwise it
        /// takes the rollback path.
        /// </summary>
        private bool isDownLoadorUpload = false;
        /// <summary>
        /// Number of counter buttons, named btnCount1 to btnCount6, and of device types counted in
        /// iniAllDevice. Controls.Find must find each name, or indexing [0] throws.
        /// </summary>
        private int MaxDeviceCount = 6;
        /// <summary>
        /// Modal loading dialog of the current run. startBackground shows it and the completion
        /// handler closes it, and that close is what lets startBackground return.
        /// </summary>
        FrmLoading frmLoad = null;
        /// <summary>
        /// Scene object grid hosted in pnlScene. Its columns follow the row arrays built from
        /// SceneObjectiveRes: 0 check box, 1 device name, 2 device type text, 3 MAC, 4 control type
        /// text, 5 blank, 6 SceneOBJId, 7 DataString, 8 LoopID, 9 DeviceID.
        /// </summary>
        private UserTable table = new UserTable();

        /// <summary>
        /// Leaves myCloundInfo null. The handlers that read it need the three-argument constructor
        /// below.
        /// </summary>
        public FrmRENVETOClound()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the credentials and the shared account data. LoaAllAccount and the tab handlers
        /// index cloundinfo.myZoneInfo directly, so it must not be null.
        /// </summary>
        public FrmRENVETOClound(string stremail, string strmdpassword,RENVETOCloud.CloudInfo cloundinfo)
        {
            InitializeComponent();
            strEmail = stremail;
            strMD5Password = strmdpassword;
            myCloundInfo = cloundinfo;
        }

        /// <summary>
        /// Refills cbAccount with every zone name and restores the selection. isLoad stays true
        /// during the refill, so the SelectedIndexChanged events raised by Items.Clear and by
        /// setting SelectedIndex return early. Passing true then runs the handler once by hand to
        /// load the selected zone.
        /// </summary>
        public void LoaAllAccount(bool isRefreshGateway)
        {
            isLoad = true;
            cbAccount.Items.Clear();
            for (int i = 0; i < myCloundInfo.myZoneInfo.Count; i++)
            {
                cbAccount.Items.Add(myCloundInfo.myZoneInfo[i].RegionName);
            }
            // Clearing the items reset the selection, so the previous index is applied again while
            // it is still valid. Example: with 3 zones and index 1, zone 1 is reselected. With 2
            // zones left and index 2, nothing is set and the next test falls back to zone 0. At
            // start the index is -1, which sets no selection.
            if (cbAccount.Items.Count > myZoneSelectedIndex)
                cbAccount.SelectedIndex = myZoneSelectedIndex;
            if (cbAccount.SelectedIndex < 0 && cbAccount.Items.Count > 0)
                cbAccount.SelectedIndex = 0;
            isLoad = false;
            // myZoneSelectedIndex changes only inside the handler. Without this call a new
            // selection shows in the combo box but its data is not loaded.
            if (isRefreshGateway)
                cbAccount_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Applies the form's display texts, hides the status panel and places the scene object
        /// table in pnlScene. The cell-change handler is hooked here, once per form, so edits of
        /// column 7 reach the model.
        /// </summary>
        private void FrmRENVETOClound_Load(object sender, EventArgs e)
        {
            
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            pnlStatus.Visible = false;
            pnlScene.Controls.Clear();
            table.Dock = DockStyle.Fill;
            table.dgvTable.CellValueChanged += DgvTable_CellValueChanged;
            pnlScene.Controls.Add(table);
        }

        /// <summary>
        /// Copies an edited DataString cell back into the matching SceneObjectiveRes of the
        /// selected scene and marks that object for saving. The control type text in column 4
        /// decides how the text is parsed into DataBytes. Any parse or index error is caught and
        /// only written to debug output.
        /// </summary>
        private void DgvTable_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (isLoad) return;
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                    return;
                // A cleared cell holds null. It becomes empty text so that the ToString calls
                // below and the parsers get a string.
                if (table.dgvTable[e.ColumnIndex, e.RowIndex].Value == null)
                    table.dgvTable[e.ColumnIndex, e.RowIndex].Value = "";
                // Type texts are compared with the localized INI texts that the table was filled
                // with, not with enum values.
                string strType = table.dgvTable[4, e.RowIndex].Value.ToString();
                string strDevType = table.dgvTable[2, e.RowIndex].Value.ToString();
                int objectid = Convert.ToInt32(table.dgvTable[6, e.RowIndex].Value.ToString());
                if (e.ColumnIndex == 7)//DataString
                {
                    string strDataString = table.dgvTable[7, e.RowIndex].Value.ToString();
                    // The object is found by its SceneOBJId, read from column 6, among the
                    // selected scene's objects. The first match wins.
                    int count = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList.Count;
                    RENVETOCloud.SceneObjectiveRes tmp = null;
                    for (int i = 0; i < count; i++)
                    {
                        RENVETOCloud.SceneObjectiveRes modscenes = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList[i];
                        if (modscenes.SceneOBJId == objectid)
                        {
                            // The update mark is set before the text is parsed below. A rejected
                            // entry therefore still leaves the object marked, and the next save
                            // sends it with its previous data.
                            modscenes.isNeedUpdate = true;
                            tmp = modscenes;
                            break;
                        }
                    }
                    if (tmp != null)
                    {
                        // Control types 00001, 00005 and 00003 share one single-byte layout,
                        // stored in DataBytes[1].
                        if (strType == CsConst.mstrINIDefault.IniReadValue("CloundControlType", "00001", "") ||
                               strType == CsConst.mstrINIDefault.IniReadValue("CloundControlType", "00005", "") ||
                               strType == CsConst.mstrINIDefault.IniReadValue("CloundControlType", "00003", ""))
                        {
                            // A single value must parse as 0 to 255. Text outside that range or
                            // non-numeric throws, and the catch below swallows it. DataString
                            // then keeps its previous text.
                            byte databyte = Convert.ToByte(strDataString);
                            tmp.DataString = strDataString;
                            tmp.DataBytes[1] = databyte;
                        }
                        else if (strType == CsConst.mstrINIDefault.IniReadValue("CloundControlType", "00004", ""))
                        {
                            // Expects four comma-separated byte values. Example: "100,1,2,3" sets
                            // DataBytes[1] = 100, [6] = 1, [7] = 2 and [8] = 3. Fewer than four
                            // parts, or a part that is no byte, throws, and the catch below ignores
                            // it. DataString and DataBytes then keep their previous values.
                            string[] data = strDataString.Split(',');
                            byte[] databytes = { Convert.ToByte(data[0]), Convert.ToByte(data[1]), Convert.ToByte(data[2]), Convert.ToByte(data[3]) };
                            tmp.DataString = strDataString;
                            tmp.DataBytes[1] = databytes[0];
                            tmp.DataBytes[6] = databytes[1];
                            tmp.DataBytes[7] = databytes[2];
                            tmp.DataBytes[8] = databytes[3];
                        }
                        else if (strType == CsConst.mstrINIDefault.IniReadValue("CloundControlType", "00002", ""))
                        {
                            // For control type 00002 only the text is kept, and only when the
                            // row's device type text matches device type 00002. DataBytes stays
                            // unchanged, and other device types ignore the edit.
                            if (strDevType == CsConst.mstrINIDefault.IniReadValue("CloundDeviceType", "00002", ""))
                            {
                                tmp.DataString = strDataString;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Renames the selected zone. The input dialog leaves its text in CsConst.mstrInputString,
        /// and a non-empty text becomes an Id-and-Name body for the edit request. The completion
        /// handler writes the new name into the model and cbAccount only after the server accepts
        /// it.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            if (cbAccount.SelectedIndex < 0) return;
            string str = CsConst.mstrINIDefault.IniReadValue("Public", "99373", "");
            string strtmp = CsConst.mstrINIDefault.IniReadValue("Public", "99372", "");
            FrmInputCardNum frm = new FrmInputCardNum(str, strtmp);
            frm.ShowDialog();
            // An empty shared input string means the dialog returned no text, and nothing is sent.
            if (CsConst.mstrInputString != "")
            {
                    iniAllProcessBool();
                    isModifyZoneName = true;

                    RENVETOCloud.ZoneInfo zoneinfo = new RENVETOCloud.ZoneInfo();
                    zoneinfo.Id=myCloundInfo.myZoneInfo[myZoneSelectedIndex].RegionID;
                    zoneinfo.Name = CsConst.mstrInputString;

                    strModifyZoneName = JsonConvert.SerializeObject(zoneinfo);
                    
                    startBackground();
            }
        }

        /// <summary>
        /// Switches zones. Pending scene edits are saved first, while myZoneSelectedIndex still
        /// names the old zone, because SaveScenesWhenChooseZone reads that index. Only then is the
        /// new index taken and the current tab downloaded for it.
        /// </summary>
        private void cbAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoad) return;
            if (cbAccount.SelectedIndex<0) return;
            SaveScenesWhenChooseZone();
            myZoneSelectedIndex = cbAccount.SelectedIndex;
            btnDownload_Click(null, null);
        }

        /// <summary>
        /// Saves edited scene objects without asking, and only while the scene tab is shown. If any
        /// object of the selected scene has isNeedUpdate set, it starts the save run, which posts
        /// every marked object.
        /// </summary>
        private void SaveScenesWhenChooseZone()
        {
            //save scenes when choose another house
            if (tabControl1.SelectedTab == tabPage3)
            {
                if (dgvScene.RowCount <= 0) return;
                if (dgvScene.CurrentRow == null) return;
                // Returns when there is no scene row or selection, so
                // mySceneList[CurrentSelectSceneID] is read only when a row is selected.
                if (CurrentSelectSceneID < 0) return;
                bool ischange = false;
                if (myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList != null && myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList.Count > 0)
                {
                    if (myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList != null)
                    {
                        for (int i = 0; i < myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList.Count; i++)
                        {
                            RENVETOCloud.SceneObjectiveRes modscenes = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList[i];
                            if (modscenes.isNeedUpdate)
                            {
                                ischange = true;
                                break;
                            }
                        }
                    }
                }

                if (ischange)
                {
                    btnModifyScene_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Fetches from the server the data of the visible tab for the selected zone: gateways,
        /// devices, scenes or rooms. One flag is set after the flags are cleared, and one run
        /// starts at the end.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            if (cbAccount.SelectedIndex < 0) return;
            iniAllProcessBool();
            if (tabControl1.SelectedTab == tabPage1)
            {
                isGetGateway = true;
            }
            else if (tabControl1.SelectedTab == tabPage2)
            {
                isGetDeviceList = true;
            }
            else if (tabControl1.SelectedTab == tabPage3)
            {
                // Scenes need the device list. When flag [1] shows the list has not been fetched
                // for this zone, a device fetch runs first. startBackground waits in the modal
                // loading dialog until that run completes, so the flags are reset for the scene
                // fetch only afterwards.
                if (!myCloundInfo.myZoneInfo[myZoneSelectedIndex].MyRead2UpFlags[1])
                {
                    isGetDeviceList = true;
                    startBackground();
                }
                
                iniAllProcessBool();
                
                isGetScene = true;
            }
            else if (tabControl1.SelectedTab == tabPage4)
            {
                isGetRoomList = true;
            }
            startBackground();
        }

        /// <summary>
        /// Starts one worker run for the flags now set. It closes any loading dialog left open,
        /// shows the status strip items, builds a new BackgroundWorker with progress reporting and
        /// all three handlers, starts it, then shows FrmLoading modally. The call returns only when
        /// the completion handler closes that dialog, so callers continue after the run has been
        /// applied.
        /// </summary>
        public void startBackground()
        {
            if (frmLoad != null) frmLoad.Close();
            tslProcess.Visible = true;
            pnlStatus.Visible = true;
            tsPorocessBar.Visible = true;
            tslProcessValue.Visible = true;
            upLoadBackgroundWorker = new BackgroundWorker();
            upLoadBackgroundWorker.WorkerReportsProgress = true;
            upLoadBackgroundWorker.DoWork += upLoadBackgroundWorker_DoWork;
            upLoadBackgroundWorker.ProgressChanged += upLoadBackgroundWorker_ProgressChanged;
            upLoadBackgroundWorker.RunWorkerCompleted += calculationWorker_RunWorkerCompleted;
            upLoadBackgroundWorker.RunWorkerAsync();
            frmLoad = new FrmLoading();
            frmLoad.ShowDialog();
        }

        /// <summary>
        /// Runs on the UI thread for each ReportProgress call. The message, when given, goes to
        /// tslStatus, and the percentage goes to the bar and its label. Any error while updating is
        /// caught and sent to debug output.
        /// </summary>
        private void upLoadBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                {
                    if (e.UserState != null)
                    {
                        String msg = e.UserState.ToString();
                        tslStatus.Text = msg;
                    }
                    tsPorocessBar.Value = e.ProgressPercentage;
                    tslProcessValue.Text = e.ProgressPercentage.ToString() + "%";
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Signature for adding one grid row through Control.Invoke when a grid belongs to another
        /// thread.
        /// </summary>
        private delegate void FlushClient2(object[] tmp);

        /// <summary>
        /// Adds a row to dgvScene; used through FlushClient2 on the Invoke path.
        /// </summary>
        private void ThreadFunction1(object[] obj)
        {
            dgvScene.Rows.Add(obj);
        }

        /// <summary>
        /// Adds a row to dgvGateway; used through FlushClient2 on the Invoke path.
        /// </summary>
        private void ThreadFunction3(object[] obj)
        {
            dgvGateway.Rows.Add(obj);
        }

        /// <summary>
        /// Adds a row to dgvRoom; used through FlushClient2 on the Invoke path.
        /// </summary>
        private void ThreadFunction4(object[] obj)
        {
            dgvRoom.Rows.Add(obj);
        }

        /// <summary>
        /// Runs on the worker thread and performs every request whose flag is set, in a fixed
        /// order: gateways, devices, add, modify and delete gateway, add, delete and rename zone,
        /// add scene, get scenes, rename and delete scene, scene objects, save objects, unbind
        /// objects, then rooms. Each branch reports 100 percent on success, or a failure text at 0
        /// percent and clears isDownLoadorUpload. An exception ends the run, goes to debug output
        /// and leaves the flag as it was.
        /// </summary>
        private void upLoadBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                isDownLoadorUpload = true;
                // Status text of the run. Each later test overrides the earlier ones, so with
                // several flags set the text of the last flag in this list is shown.
                string strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02060", "");
                if (isGetDeviceList) strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02061", "");
                if (isAddGateway) strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02063", "");
                if (isModifyGateway) strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02076", "");
                if (isDeleteGateway) strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02080", "");
                if (isAddZone) strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02086", "");
                if (isDeleteZone) strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02089", "");
                if (isModifyZoneName) strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02091", "");
                if (isGetScene) strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02094", "");
                if (isAddNewScene) strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02096", "");
                if (isDeleteScene) strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02098", "");
                if (isModifyScene) strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02100", "");
                if (isGetCurrentSceneInfo) strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02102", "");
                if (isSaveCurrentSceneInfo) strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02105", "");
                if (isRemoveBindSceneToDevice) strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02108", "");
                if (isGetRoomList) strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02110", "");
                if (isGetCurrentRoomInfo) strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02112", "");
                if (isAddNewRoom) strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02114", "");
                if (isModifyRoomName) strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02116", "");
                if (isDeleteRoom) strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02118", "");

                // Reports the chosen text at 0 percent before the first request.
                if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                    upLoadBackgroundWorker.ReportProgress(0, strTips);
                if (isGetGateway)
                {
                    // The five booleans pick which list of the zone at myZoneSelectedIndex is
                    // fetched, in the order gateways, devices, scenes, scene objects, rooms. The
                    // last argument is the scene position and is used only for scene objects. The
                    // completion handler reads the fetched list back from myCloundInfo.
                    if (HTTPTransfer.PostMothsRENVETOCound(strGetGateWayUrl, myCloundInfo, true, false, false, false, false, myZoneSelectedIndex, 0))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(100, strTips);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02062", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(0, strTips);
                    }
                }
                if (isGetDeviceList)
                {
                    if (HTTPTransfer.PostMothsRENVETOCound(strGetDeviceListUrl, myCloundInfo, false, true, false, false, false, myZoneSelectedIndex, 0))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(100, strTips);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02062", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(0, strTips);
                    }
                }

                if (isAddGateway)
                {
                    // Uploads the gateway entered in the add dialog. On success the completion
                    // handler starts a gateway fetch to show it.
                    if (HTTPTransfer.PostMothsRENVETOCound(strUploadDeviceUrl, AddGatewayTmp, myCloundInfo))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(100, strTips);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02064", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(0, strTips);
                    }
                }

                if (isModifyGateway)
                {
                    // Sends the gateway of the current grid row, whose password
                    // btnModifyPassword_Click already replaced in the model. Grid rows and
                    // myGatewayList share one order.
                    if (HTTPTransfer.PostMothsRENVETOCound(strUpdateGatewayUrl, myCloundInfo.myZoneInfo[myZoneSelectedIndex].myGatewayList[dgvGateway.CurrentRow.Index], myCloundInfo))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(100, strTips);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02075", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(0, strTips);
                    }
                }

                if (isDeleteGateway)
                {
                    // The body is the Id object built in btnDeleteGateway_Click from grid column
                    // 4.
                    if (HTTPTransfer.PostMothsRENVETOCound(strDeleteGatewayUrl, strDeleteGatewayParam, true, myCloundInfo))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(100, strTips);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02079", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(0, strTips);
                    }
                }
                // Adding a zone takes two requests: the add, then a reload of the home list into
                // myCloundInfo, which gives the new zone an entry for LoaAllAccount. A failure of
                // either leads to the same failure text below.
                if (isAddZone)
                {
                    if (HTTPTransfer.PostMothsRENVETOCound(strAddZoneUrl, strAddZoneParam, true, myCloundInfo))
                    {
                        if (HTTPTransfer.PostMothsRENVETOCound(strGetHomeListURL, myCloundInfo, true))
                        {
                            if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                                upLoadBackgroundWorker.ReportProgress(100, strTips);
                        }
                        else
                        {
                            isDownLoadorUpload = false;
                        }
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                    }
                    if (!isDownLoadorUpload)
                    {
                        strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02087", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(0, strTips);
                    }
                }
                if (isDeleteZone)
                {
                    if (HTTPTransfer.PostMothsRENVETOCound(strDeleteZoneUrl, strDeleteZoneParam, true, myCloundInfo))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(100, strTips);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02090", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(0, strTips);
                    }
                }
                if (isModifyZoneName)
                {
                    // The body holds the zone Id and the new name. The model keeps the old name
                    // until the completion handler copies the dialog text in.
                    if (HTTPTransfer.PostMothsRENVETOCound(strEidtZoneUrl, strModifyZoneName, true, myCloundInfo))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(100, strTips);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02092", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(0, strTips);
                    }
                }
                if (isAddNewScene)
                {
                    if (HTTPTransfer.PostMothsRENVETOCound(strAddSceneURL, strAddSceneParam, true, myCloundInfo))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(100, strTips);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02097", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(0, strTips);
                    }
                }

                // Scene list fetch. On success the completion handler refills dgvScene and then
                // loads the objects of the selected scene.
                if (isGetScene)
                {
                    if (HTTPTransfer.PostMothsRENVETOCound(setGetSceneURL, myCloundInfo, false, false, true, false, false, myZoneSelectedIndex, 0))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(100, strTips);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02095", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(0, strTips);
                    }
                }
                if (isModifyScene)
                {
                    if (HTTPTransfer.PostMothsRENVETOCound(strEdiutSceneURL, strModifyScenesParam, true, myCloundInfo))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(100, strTips);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02101", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(0, strTips);
                    }
                }

                if (isDeleteScene)
                {
                    if (HTTPTransfer.PostMothsRENVETOCound(strDeleteSceneURL, strDeleteScenesParam, true, myCloundInfo))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(100, strTips);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02099", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(0, strTips);
                    }
                }
                // Fetches the bound objects of the scene at position CurrentSelectSceneID, passed
                // as the last argument.
                if (isGetCurrentSceneInfo)
                {
                    if (HTTPTransfer.PostMothsRENVETOCound(strGetCurrentSceneInfoURL, myCloundInfo, false, false, false, true, false, myZoneSelectedIndex, CurrentSelectSceneID))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(100, strTips);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02103", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(0, strTips);
                    }
                }
                // Posts each object of the selected scene that has isNeedUpdate set, one request
                // per object, with the whole object serialized as the body. A success clears the
                // mark. The first failure stops the loop and leaves that object and the later ones
                // marked for the next save. Unmarked objects are skipped but still advance the
                // progress.
                if (isSaveCurrentSceneInfo)
                {
                    int progresstmp = 0;
                    for (int i = 0; i < myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList.Count; i++)
                    {
                        RENVETOCloud.SceneObjectiveRes modscenes = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList[i];
                        if (modscenes.isNeedUpdate)
                        {
                            string jsonUpdateScenePostStr = JsonConvert.SerializeObject(modscenes);
                            if (HTTPTransfer.PostMothsRENVETOCound(strSaveCurrentSceneInfoURL, jsonUpdateScenePostStr, true, myCloundInfo))
                            {
                                modscenes.isNeedUpdate = false;
                            }
                            else
                            {
                                isDownLoadorUpload = false;
                                break;
                            }
                        }
                        // Progress counts objects passed, not objects sent. With 4 objects it
                        // reports 0, 25, 50 and 75, then 100 after a successful loop. With no
                        // objects the loop does not run, so nothing is divided by zero.
                        progresstmp = i * 100 / myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList.Count;
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(progresstmp, strTips);
                    }
                    if (isDownLoadorUpload)
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(100, strTips);
                    }
                    else
                    {
                        strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02106", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(progresstmp, strTips);
                    }
                }
                // Unbinds every object that btnUnpinless_Click marked isNeedDelete. The walk runs
                // from the last index down, so RemoveAt(i) shifts only objects already visited. A
                // success marks the object and removes it from the list at once. The first failure
                // stops the walk, and earlier removals stay.
                if (isRemoveBindSceneToDevice)
                {
                    int progresstmp = 0;
                    for (int i = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList.Count - 1; i >= 0; i--)
                    {
                        RENVETOCloud.SceneObjectiveRes modscenes = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList[i];
                        if (modscenes.isNeedDelete)
                        {
                            string jsonDeleteStr = JsonConvert.SerializeObject(modscenes);
                            if (HTTPTransfer.PostMothsRENVETOCound(strRemoveBindSceneToDeviceURL, jsonDeleteStr, true, myCloundInfo))
                            {
                                modscenes.isDeleteSuccee = true;
                                myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList.RemoveAt(i);
                            }
                            else
                            {
                                isDownLoadorUpload = false;
                                break;
                            }
                        }
                        // The percent uses the current count, which shrinks as objects are
                        // removed, and falls back to 100 once the list is empty. With 3 objects
                        // and none marked it reports 66, 33 and 0. A removal lowers the divisor,
                        // so values can jump up to 100.
                        progresstmp = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList.Count > 0 ? i * 100 / myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList.Count : 100;
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                        {
                            upLoadBackgroundWorker.ReportProgress(progresstmp, strTips);
                        }
                    }
                    // The same text is used for success and for failure here.
                    strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02108", "");
                    if (isDownLoadorUpload)
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(100, strTips);
                    }
                    else
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(progresstmp, strTips);
                    }
                }
                // Room list fetch. On success the completion handler refills dgvRoom and reselects
                // the room at CurrentSelectRoomID.
                if (isGetRoomList)
                {
                    if (HTTPTransfer.PostMothsRENVETOCound(strRoomByRegionListURL, myCloundInfo, false, false, false, false, true, myZoneSelectedIndex, 0))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(100, strTips);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02113", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(0, strTips);
                    }
                }
                // The body carries the zone RegionID and the room name. Success starts a room list
                // reload.
                if (isAddNewRoom)
                {
                    if (HTTPTransfer.PostMothsRENVETOCound(strAddRoomURL, strAddRoomParam, true, myCloundInfo))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(100, strTips);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02115", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(0, strTips);
                    }
                }
                if (isModifyRoomName)
                {
                    // The body is the room object with the edited RoomMark. The completion handler
                    // copies RoomMark into RoomName after success.
                    if (HTTPTransfer.PostMothsRENVETOCound(strEdiutRoomURL, strModifyRoomParam, true, myCloundInfo))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(100, strTips);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02117", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(0, strTips);
                    }
                }
                if (isDeleteRoom)
                {
                    // The body is the serialized room at CurrentSelectRoomID. Success removes it
                    // from the model and the grid.
                    if (HTTPTransfer.PostMothsRENVETOCound(strDeleteRoomURL, strDeleteRoomParam, true, myCloundInfo))
                    {
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(100, strTips);
                    }
                    else
                    {
                        isDownLoadorUpload = false;
                        strTips = CsConst.mstrINIDefault.IniReadValue("Public", "02119", "");
                        if (upLoadBackgroundWorker != null && upLoadBackgroundWorker.IsBusy == true)
                            upLoadBackgroundWorker.ReportProgress(0, strTips);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork. On success it applies the result of each set flag to
        /// myCloundInfo and the grids, and some flags start a follow-up run. On failure it restores
        /// the gateway password or scene name changed before sending and hides the progress items.
        /// Unbind results are applied in both cases. In every case isLoad is cleared, timer1 is
        /// armed and the loading dialog is closed, which lets startBackground return.
        /// </summary>
        private void calculationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (isDownLoadorUpload)
                {
                    // Rebuilds the gateway grid from the fetched list: project name, user name,
                    // password, dotted MAC and Id, in that order.
                    if (isGetGateway)
                    {
                        dgvGateway.Rows.Clear();
                        for (int i = 0; i < myCloundInfo.myZoneInfo[myZoneSelectedIndex].myGatewayList.Count; i++)
                        {
                            RENVETOCloud.Gateway gateway = myCloundInfo.myZoneInfo[myZoneSelectedIndex].myGatewayList[i];
                            string macstr = gateway.MAC;
                            // MAC must hold at least 16 characters, and each pair is joined with
                            // dots, so 0011223344556677 becomes 00.11.22.33.44.55.66.77. A shorter
                            // MAC throws, the catch skips the rest of this handler, and the
                            // closing steps after the catch still run.
                            macstr = macstr.Substring(0, 2) + "." + macstr.Substring(2, 2) + "." + macstr.Substring(4, 2) +
                            "." + macstr.Substring(6, 2) + "." + macstr.Substring(8, 2) + "." + macstr.Substring(10, 2) +
                            "." + macstr.Substring(12, 2) + "." + macstr.Substring(14, 2);
                            object[] arr = new object[] { gateway.ProjectName.ToString(), gateway.UserName.ToString(),
                            gateway.Password.ToString(),macstr,gateway.Id.ToString()};
                            if (dgvGateway.InvokeRequired)
                            {
                                FlushClient2 fc = ThreadFunction3;
                                dgvGateway.Invoke(fc, arr);
                            }
                            else
                                dgvGateway.Rows.Add(arr);
                        }
                        // Marks gateways as fetched for this zone. The flag index matches the tab
                        // position, so a later tab change shows the cached list instead of
                        // fetching again.
                        myCloundInfo.myZoneInfo[myZoneSelectedIndex].MyRead2UpFlags[0] = true;

                        // The add button is enabled only while the zone has no gateway row.
                        btnAddNewGateway.Enabled = (dgvGateway.RowCount == 0);
                    }
                    if (isGetDeviceList)
                    {
                        // Counters are refreshed only when the zone has a device list, but the
                        // fetched flag below is set either way.
                        if (myCloundInfo.myZoneInfo[myZoneSelectedIndex].myDeviceList != null)
                        {
                            iniAllDevice();
                        }
                        // When another window has asked for it through the shared CsConst flag,
                        // this account's open device window is brought to front and its list
                        // refreshed. The flag is cleared first. The search stops at the first
                        // window of that name, whether or not its credentials match.
                        if (CsConst.isRefreshDeviceListInEditCloundDeviceForm)
                        {
                            CsConst.isRefreshDeviceListInEditCloundDeviceForm = false;
                            foreach (Form frm in Application.OpenForms)
                            {
                                if (frm.Name == "FrmRENVETOCloundDevicesInfo")
                                {
                                    if ((frm as FrmRENVETOCloundDevicesInfo).strEmail == strEmail && (frm as FrmRENVETOCloundDevicesInfo).strMD5Password == strMD5Password)
                                    {
                                        frm.TopMost = true;
                                        frm.WindowState = FormWindowState.Normal;
                                        frm.Activate();
                                        frm.TopMost = false;

                                        (frm as FrmRENVETOCloundDevicesInfo).RefreshDeviceList();
                                    }
                                    break;
                                }
                            }
                        }
                        myCloundInfo.myZoneInfo[myZoneSelectedIndex].MyRead2UpFlags[1] = true;
                    }
                    // The new gateway is not added to the grid here. A new gateway fetch starts at
                    // once and rebuilds the grid.
                    if (isAddGateway)
                    {
                        iniAllProcessBool();
                        isGetGateway = true;
                        startBackground();
                    }
                    if (isModifyGateway)
                    {
                        // Copies the new password, already in the model, into grid column 2, only
                        // after the server accepted it.
                        dgvGateway[2, dgvGateway.CurrentRow.Index].Value = myCloundInfo.myZoneInfo[myZoneSelectedIndex].myGatewayList[dgvGateway.CurrentRow.Index].Password;
                    }
                    if (isDeleteGateway)
                    {
                        // Model and grid are trimmed at the same index, so they stay in step.
                        // Clearing device flag [1] makes the next device or scene view fetch the
                        // device list again.
                        myCloundInfo.myZoneInfo[myZoneSelectedIndex].myGatewayList.RemoveAt(dgvGateway.CurrentRow.Index);
                        dgvGateway.Rows.RemoveAt(dgvGateway.CurrentRow.Index);
                        myCloundInfo.myZoneInfo[myZoneSelectedIndex].MyRead2UpFlags[1] = false;
                    }
                    if (isAddZone)
                    {
                        // With a zone still selected, only the combo box is refilled. With none
                        // selected, the refill also loads the first zone.
                        if (cbAccount.SelectedIndex >= 0)
                            LoaAllAccount(false);
                        else
                            LoaAllAccount(true);
                    }
                    if (isDeleteZone)
                    {
                        // Clears every view of the deleted zone and sets all six counters to 0.
                        // Then the zone is removed from the model and from the combo box at the
                        // same index.
                        dgvGateway.Rows.Clear();
                        dgvScene.Rows.Clear();
                        clearAllSceneControl();
                        for (int i = 1; i <= MaxDeviceCount; i++)
                        {
                            Button btnCount = (this.Controls.Find("btnCount" + i.ToString(), true)[0] as Button);
                            btnCount.Text = "0";
                        }
                        myCloundInfo.myZoneInfo.RemoveAt(myZoneSelectedIndex);
                        cbAccount.Items.RemoveAt(myZoneSelectedIndex);
                    }
                    if (isModifyZoneName)
                    {
                        // isLoad stays true through the refill and the reselection, so the
                        // selection event starts no download. The closing step of this handler
                        // clears it.
                        isLoad = true;
                        myCloundInfo.myZoneInfo[myZoneSelectedIndex].RegionName = CsConst.mstrInputString;
                        cbAccount.Items.Clear();
                        for (int i = 0; i < myCloundInfo.myZoneInfo.Count; i++) cbAccount.Items.Add(myCloundInfo.myZoneInfo[i].RegionName);
                        cbAccount.SelectedIndex = myZoneSelectedIndex;
                    }
                    if (isGetScene)
                    {
                        // The scene grid is rebuilt with isLoad true, so its click events return
                        // early. After isLoad is cleared, a position past the end falls back to 0.
                        // A direct CellClick call then selects that row, which offers to save
                        // pending edits and starts a run that fetches the scene's objects.
                        isLoad = true;
                        txtScene.Text = "";
                        dgvScene.Rows.Clear();
                        clearAllSceneControl();
                        for (int i = 0; i < myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList.Count; i++)
                        {
                            RENVETOCloud.Scenes scene = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[i];
                            object[] arr = new object[] { scene.SceneMark.ToString(), scene.Id.ToString() };
                            if (dgvScene.InvokeRequired)
                            {
                                FlushClient2 fc = ThreadFunction1;
                                dgvScene.Invoke(fc, arr);
                            }
                            else
                                dgvScene.Rows.Add(arr);
                        }
                        isLoad = false;
                        if (dgvScene.RowCount > 0)
                        {
                            if (CurrentSelectSceneID >= dgvScene.RowCount)
                            {
                                CurrentSelectSceneID = 0;
                            }
                            dgvScene.CurrentCell = dgvScene.Rows[CurrentSelectSceneID].Cells[0];
                            dgvScene_CellClick(dgvScene, new DataGridViewCellEventArgs(0, CurrentSelectSceneID));
                        }
                        // Marks scenes as fetched for this zone, so showing the scene tab later
                        // uses cached data.
                        myCloundInfo.myZoneInfo[myZoneSelectedIndex].MyRead2UpFlags[2] = true;
                    }
                    if (isAddNewScene)
                    {
                        // A new scene gets its Id from the server, so the list is fetched again
                        // instead of inserting the scene locally.
                        iniAllProcessBool();
                        isGetScene = true;
                        startBackground();
                    }
                    if (isDeleteScene)
                    {
                        // Removes the scene at the selected position from the model and the grid,
                        // then selects the first remaining scene and loads its objects.
                        myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList.RemoveAt(CurrentSelectSceneID);
                        dgvScene.Rows.RemoveAt(CurrentSelectSceneID);
                        if (dgvScene.RowCount > 0)
                        {
                            CurrentSelectSceneID = 0;
                            dgvScene.CurrentCell = dgvScene.Rows[CurrentSelectSceneID].Cells[0];
                            dgvScene_CellClick(dgvScene, new DataGridViewCellEventArgs(0, CurrentSelectSceneID));
                        }
                    }
                    if (isModifyScene)
                    {
                        // Shows the new scene name. The model already holds it from
                        // btnModifySence_Click.
                        dgvScene[0, CurrentSelectSceneID].Value = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].SceneMark;
                    }
                    if (isGetCurrentSceneInfo)
                    {
                        // Rebuilds the object table for the selected scene with isLoad true, so
                        // filling the DataString column does not mark objects as changed.
                        isLoad = true;
                        clearAllSceneControl();

                        for (int i = 0; i < myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList.Count; i++)
                        {
                            RENVETOCloud.SceneObjectiveRes ctrlobject = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList[i];
                            // Both texts come from the INI file under a key built as 000 plus the
                            // two-digit value of the object's DeviceType enum; for value 5 the key
                            // is 00005. The device type text and the control type text of one
                            // object therefore share a key number.
                            string strdevtype = CsConst.mstrINIDefault.IniReadValue("CloundDeviceType", "000" + RENVETOSysPF.GetEnumValue(typeof(RENVETOCloud.DeviceType),
                                ctrlobject.DeviceType).ToString("d2"), "");
                            string strdevOpType = CsConst.mstrINIDefault.IniReadValue("CloundControlType", "000" + RENVETOSysPF.GetEnumValue(typeof(RENVETOCloud.DeviceType),
                                ctrlobject.DeviceType).ToString("d2"), "");
                            object[] arr = new object[] { false, ctrlobject.DeviceName, strdevtype, ctrlobject.MAC,
                                strdevOpType,"",ctrlobject.SceneOBJId.ToString(),ctrlobject.DataString,ctrlobject.LoopID.ToString(),
                            ctrlobject.DeviceID.ToString()};
                            table.dgvTable.Rows.Add(arr);
                        }
                        table.dgvTable_SizeChanged(null, null);
                    }
                    if (isGetRoomList)
                    {
                        // The room grid is rebuilt like the scene grid. After isLoad is cleared, a
                        // position past the end falls back to 0 and is reselected through a direct
                        // CellClick call.
                        isLoad = true;
                        txtRoom.Text = "";
                        dgvRoom.Rows.Clear();
                        for (int i = 0; i < myCloundInfo.myZoneInfo[myZoneSelectedIndex].myRoomList.Count; i++)
                        {
                            RENVETOCloud.RoomInfoRes room = myCloundInfo.myZoneInfo[myZoneSelectedIndex].myRoomList[i];
                            object[] arr = new object[] { room.RoomName.ToString(), room.Id.ToString() };
                            if (dgvRoom.InvokeRequired)
                            {
                                FlushClient2 fc = ThreadFunction4;
                                dgvRoom.Invoke(fc, arr);
                            }
                            else
                                dgvRoom.Rows.Add(arr);
                        }
                        isLoad = false;
                        if (dgvRoom.RowCount > 0)
                        {
                            if (CurrentSelectRoomID >= dgvRoom.RowCount)
                            {
                                CurrentSelectRoomID = 0;
                            }
                            dgvRoom.CurrentCell = dgvRoom.Rows[CurrentSelectRoomID].Cells[0];
                            dgvRoom_CellClick(dgvRoom, new DataGridViewCellEventArgs(0, CurrentSelectRoomID));
                        }
                    }
                    if (isAddNewRoom)
                    {
                        // A new room gets its Id from the server, so the room list is fetched
                        // again.
                        iniAllProcessBool();
                        isGetRoomList = true;
                        startBackground();
                    }
                    if (isModifyRoomName)
                    {
                        // The edited name went to the server in RoomMark. After success it also
                        // becomes RoomName in the model and the grid text.
                        myCloundInfo.myZoneInfo[myZoneSelectedIndex].myRoomList[CurrentSelectRoomID].RoomName = myCloundInfo.myZoneInfo[myZoneSelectedIndex].myRoomList[CurrentSelectRoomID].RoomMark;
                        dgvRoom[0, CurrentSelectRoomID].Value = myCloundInfo.myZoneInfo[myZoneSelectedIndex].myRoomList[CurrentSelectRoomID].RoomMark;
                    }
                    if (isDeleteRoom)
                    {
                        // Removes the room from the model and the grid at the same position, then
                        // selects the first remaining room.
                        myCloundInfo.myZoneInfo[myZoneSelectedIndex].myRoomList.RemoveAt(CurrentSelectRoomID);
                        dgvRoom.Rows.RemoveAt(CurrentSelectRoomID);
                        if (dgvRoom.RowCount > 0)
                        {
                            CurrentSelectRoomID = 0;
                            dgvRoom.CurrentCell = dgvRoom.Rows[CurrentSelectRoomID].Cells[0];
                            dgvRoom_CellClick(dgvRoom, new DataGridViewCellEventArgs(0, CurrentSelectRoomID));
                        }
                    }
                }
                else
                {
                    // Failure path: undoes model changes made before the request was sent. The
                    // gateway password comes from strOldPassword. The scene name comes from the
                    // grid, which still shows the old name because the grid is updated only on
                    // success.
                    if (isModifyGateway)
                    {
                        myCloundInfo.myZoneInfo[myZoneSelectedIndex].myGatewayList[dgvGateway.CurrentRow.Index].Password = strOldPassword;
                    }
                    if (isModifyScene)
                    {
                        myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].SceneMark = dgvScene[0, CurrentSelectSceneID].Value.ToString();
                    }
                    tslProcess.Visible = false;
                    tsPorocessBar.Visible = false;
                    tslProcessValue.Visible = false;

                }
                // Unbinding is applied on success and on failure, because DoWork removes each
                // object as soon as its own request succeeds. Objects still marked as unbound are
                // dropped from the list. The table is then rebuilt with isLoad true from the
                // objects that remain.
                if (isRemoveBindSceneToDevice)
                {
                    for (int i = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList.Count - 1; i >= 0; i--)
                    {
                        RENVETOCloud.SceneObjectiveRes modscenes = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList[i];

                        if (modscenes.isDeleteSuccee)
                        {
                            myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList.Remove(modscenes);
                        }
                    }

                    isLoad = true;
                    clearAllSceneControl();

                    for (int i = 0; i < myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList.Count; i++)
                    {
                        RENVETOCloud.SceneObjectiveRes ctrlobject = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList[i];
                        string strdevtype = CsConst.mstrINIDefault.IniReadValue("CloundDeviceType", "000" + RENVETOSysPF.GetEnumValue(typeof(RENVETOCloud.DeviceType),
                            ctrlobject.DeviceType).ToString("d2"), "");
                        string strdevOpType = CsConst.mstrINIDefault.IniReadValue("CloundControlType", "000" + RENVETOSysPF.GetEnumValue(typeof(RENVETOCloud.DeviceType),
                            ctrlobject.DeviceType).ToString("d2"), "");
                        object[] arr = new object[] { false, ctrlobject.DeviceName, strdevtype, ctrlobject.MAC,
                                strdevOpType,"",ctrlobject.SceneOBJId.ToString(),ctrlobject.DataString,ctrlobject.LoopID.ToString(),
                            ctrlobject.DeviceID.ToString()};
                        table.dgvTable.Rows.Add(arr);
                    }
                    table.dgvTable_SizeChanged(null, null);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            // These steps run after the catch as well, so a failed handler still clears isLoad and
            // closes the loading dialog. Without the Close, startBackground would stay inside
            // ShowDialog.
            isLoad = false;
            // Arms timer1, whose next tick hides the status panel showing the last message.
            timer1.Enabled = true;
            if (frmLoad != null) frmLoad.Close();
        }

        /// <summary>
        /// Empties the scene object table: clears its rows, resets ControCount and removes every
        /// hosted control whose name contains Control. A removal during a forward pass shifts the
        /// next control into the current slot, so that control is skipped. The outer loop therefore
        /// repeats passes until at most two controls remain.
        /// </summary>
        private void clearAllSceneControl()
        {
            table.dgvTable.Rows.Clear();
            table.ControCount = 0;
            while (table.dgvTable.Controls.Count > 2)
            {
                for (int i = 0; i < table.dgvTable.Controls.Count; i++)
                {
                    if (table.dgvTable.Controls[i].Name.Contains("Control"))
                    {
                        table.dgvTable.Controls.Remove(table.dgvTable.Controls[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Loading ends here. isLoad is cleared and the tab handler runs once by hand to show the
        /// first view of the selected zone.
        /// </summary>
        private void FrmRENVETOClound_Shown(object sender, EventArgs e)
        {
            isLoad = false;
            tabControl1_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Clears the shared success flag, so the completion handler takes its rollback path
        /// instead of applying results. A request already sent is not stopped.
        /// </summary>
        private void tsbCencle_Click(object sender, EventArgs e)
        {
            isDownLoadorUpload = false;
        }

        /// <summary>
        /// Shows the selected tab for the current zone. MyRead2UpFlags is indexed by tab position.
        /// A tab whose data has not been fetched for this zone triggers a download; a fetched one
        /// is rebuilt from cache by showInfo, with no request.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            pnlStatus.Visible = false;
            if (isLoad) return;
            if (cbAccount.SelectedIndex < 0) return;
            if (myCloundInfo.myZoneInfo[myZoneSelectedIndex].MyRead2UpFlags[tabControl1.SelectedIndex] == false)
                btnDownload_Click(null, null);
            else
            {
                showInfo();
            }
        }

        /// <summary>
        /// Rebuilds the visible tab from data already in myCloundInfo, without any request. It
        /// follows the fill code of the completion handler. The difference is on the scene tab,
        /// where isLoad stays true throughout, so selecting the scene row only sets the position
        /// and text and the objects come from cache.
        /// </summary>
        private void showInfo()
        {
            if (tabControl1.SelectedTab == tabPage1)
            {
                dgvGateway.Rows.Clear();
                for (int i = 0; i < myCloundInfo.myZoneInfo[myZoneSelectedIndex].myGatewayList.Count; i++)
                {
                    RENVETOCloud.Gateway gateway = myCloundInfo.myZoneInfo[myZoneSelectedIndex].myGatewayList[i];
                    string macstr = gateway.MAC;
                    macstr = macstr.Substring(0, 2) + "." + macstr.Substring(2, 2) + "." + macstr.Substring(4, 2) +
                    "." + macstr.Substring(6, 2) + "." + macstr.Substring(8, 2) + "." + macstr.Substring(10, 2) +
                    "." + macstr.Substring(12, 2) + "." + macstr.Substring(14, 2);
                    object[] arr = new object[] { gateway.ProjectName.ToString(), gateway.UserName.ToString(),
                    gateway.Password.ToString(),macstr,gateway.Id.ToString()};
                    dgvGateway.Rows.Add(arr);
                }
            }
            else if (tabControl1.SelectedTab == tabPage2)
            {
                if (myCloundInfo.myZoneInfo[myZoneSelectedIndex].myDeviceList != null)
                {
                    iniAllDevice();
                }
                if (CsConst.isRefreshDeviceListInEditCloundDeviceForm)
                {
                    CsConst.isRefreshDeviceListInEditCloundDeviceForm = false;
                    foreach (Form frm in Application.OpenForms)
                    {
                        if (frm.Name == "FrmRENVETOCloundDevicesInfo")
                        {
                            if ((frm as FrmRENVETOCloundDevicesInfo).strEmail == strEmail && (frm as FrmRENVETOCloundDevicesInfo).strMD5Password == strMD5Password)
                            {
                                frm.TopMost = true;
                                frm.WindowState = FormWindowState.Normal;
                                frm.Activate();
                                frm.TopMost = false;

                                (frm as FrmRENVETOCloundDevicesInfo).RefreshDeviceList();
                            }
                            break;
                        }
                    }
                }
            }
            else if (tabControl1.SelectedTab == tabPage3)
            {
                isLoad = true;
                txtScene.Text = "";
                dgvScene.Rows.Clear();
                clearAllSceneControl();
                for (int i = 0; i < myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList.Count; i++)
                {
                    RENVETOCloud.Scenes scene = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[i];
                    object[] arr = new object[] { scene.SceneMark.ToString(), scene.Id.ToString() };
                    if (dgvScene.InvokeRequired)
                    {
                        FlushClient2 fc = ThreadFunction1;
                        dgvScene.Invoke(fc, arr);
                    }
                    else
                        dgvScene.Rows.Add(arr);
                }

                if (dgvScene.RowCount > 0)
                {
                    // A position left over from another zone may be past the end, so it falls back
                    // to the first scene.
                    if (CurrentSelectSceneID >= dgvScene.RowCount) CurrentSelectSceneID = 0;
                    dgvScene.CurrentCell = dgvScene.Rows[CurrentSelectSceneID].Cells[0];
                    dgvScene_CellClick(dgvScene, new DataGridViewCellEventArgs(0, CurrentSelectSceneID));
                }
                // mySceneList[CurrentSelectSceneID] is read only when the list has scenes and
                // after the fallback above.
                if (myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList.Count > 0)
                {
                    txtScene.Text = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].SceneMark;
                    for (int i = 0; i < myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList.Count; i++)
                    {
                        RENVETOCloud.SceneObjectiveRes ctrlobject = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList[i];
                        var strdevtype = CsConst.mstrINIDefault.IniReadValue("CloundDeviceType", "000" + RENVETOSysPF.GetEnumValue(typeof(RENVETOCloud.DeviceType),
                    ctrlobject.DeviceType).ToString("d2"), "");
                        string strdevOpType = CsConst.mstrINIDefault.IniReadValue("CloundControlType", "000" + RENVETOSysPF.GetEnumValue(typeof(RENVETOCloud.DeviceType),
                            ctrlobject.DeviceType).ToString("d2"), "");

                        object[] arr = new object[] { false, ctrlobject.DeviceName, strdevtype, ctrlobject.MAC,
                                strdevOpType,"",ctrlobject.SceneOBJId.ToString(),ctrlobject.DataString,ctrlobject.LoopID.ToString(),
                            ctrlobject.DeviceID.ToString()};
                        table.dgvTable.Rows.Add(arr);
                    }
                    table.dgvTable_SizeChanged(null, null);
                }
            }
            isLoad = false;
        }

        /// <summary>
        /// Clears every operation flag and hides the status panel. Callers must run it before
        /// setting the flag of a new operation, since DoWork performs every flag still set and the
        /// completion handler applies each one.
        /// </summary>
        public void iniAllProcessBool()
        {
            pnlStatus.Visible = false;
            isAddZone = false;
            isDeleteZone = false;
            isAddGateway = false;
            isGetDeviceList = false;
            isGetGateway = false;
            isModifyGateway = false;
            isDeleteGateway = false;
            isModifyZoneName = false;

            isModifyScene = false;
            isAddNewScene = false;
            isGetScene = false;
            isDeleteScene = false;
            isGetCurrentSceneInfo = false;
            isSaveCurrentSceneInfo = false;
            isRemoveBindSceneToDevice = false;

            isGetRoomList = false;
            isGetCurrentRoomInfo = false;
            isModifyRoomName = false;
            isAddNewRoom = false;
            isDeleteRoom = false;
        }

        /// <summary>
        /// Sets the six counter buttons to the number of devices of each type in the selected
        /// zone's device list, skipping devices marked isDelete. Types are matched
        /// case-insensitively against the enum names: 1 LightDimming, 2 ACPanel, 3 CurtainModule, 4
        /// LightRGB, 5 UVSwitch, 6 LightSwitch. Example: three LightDimming devices, one of them
        /// marked deleted, show 2 on btnCount1.
        /// </summary>
        public void iniAllDevice()
        {
            for (int i = 1; i <= MaxDeviceCount; i++)
            {
                // The text is reset before counting, so a zone without a device list shows 0.
                Button btnCount = (this.Controls.Find("btnCount" + i.ToString(), true)[0] as Button);
                btnCount.Text = "0";
                int count = 0;
                if (myCloundInfo.myZoneInfo[myZoneSelectedIndex].myDeviceList != null)
                {
                    for (int ii = 0; ii < myCloundInfo.myZoneInfo[myZoneSelectedIndex].myDeviceList.Count; ii++)
                    {
                        RENVETOCloud.Device tmp = myCloundInfo.myZoneInfo[myZoneSelectedIndex].myDeviceList[ii];
                        if (!tmp.isDelete)
                        {
                            if (i == 1)
                            {
                                if (tmp.DeviceType.ToLower() == RENVETOCloud.DeviceType.LightDimming.ToString().ToLower())
                                {
                                    count++;
                                }
                            }
                            else if (i == 2)
                            {
                                if (tmp.DeviceType.ToLower() == RENVETOCloud.DeviceType.ACPanel.ToString().ToLower())
                                {
                                    count++;
                                }
                            }
                            else if (i == 3)
                            {
                                if (tmp.DeviceType.ToLower() == RENVETOCloud.DeviceType.CurtainModule.ToString().ToLower())
                                {
                                    count++;
                                }
                            }
                            else if (i == 4)
                            {
                                if (tmp.DeviceType.ToLower() == RENVETOCloud.DeviceType.LightRGB.ToString().ToLower())
                                {
                                    count++;
                                }
                            }
                            else if (i == 5)
                            {
                                if (tmp.DeviceType.ToLower() == RENVETOCloud.DeviceType.UVSwitch.ToString().ToLower())
                                {
                                    count++;
                                }
                            }
                            else if (i == 6)
                            {
                                if (tmp.DeviceType.ToLower() == RENVETOCloud.DeviceType.LightSwitch.ToString().ToLower())
                                {
                                    count++;
                                }
                            }
                        }
                    }
                }
                btnCount.Text = count.ToString();
            }
        }

        /// <summary>
        /// Opens the device window for the device type stored in the clicked button's Tag, which
        /// must parse as an integer. Without a gateway row only a warning is shown. If this
        /// account's device window is already open, it is only brought to front. Otherwise the
        /// device list is fetched first, and since startBackground waits for the run, the new
        /// window opens with the fetched data.
        /// </summary>
        private void btnGatewayDevice_Click(object sender, EventArgs e)
        {
            if (cbAccount.SelectedIndex < 0) return;
            if (dgvGateway.RowCount <= 0)
            {
                string Reminder = CsConst.mstrINIDefault.IniReadValue("Public", "02083", "");
                DialogResult result = MessageBox.Show(Reminder, "",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            else
            {
                if (myCloundInfo == null) return;
                int type = Convert.ToInt32((sender as Button).Tag.ToString());
                bool isopennew = true;
                foreach (Form frm in Application.OpenForms)
                {
                    if (frm.Name == "FrmRENVETOCloundDevicesInfo")
                    {
                        if ((frm as FrmRENVETOCloundDevicesInfo).strEmail == strEmail && (frm as FrmRENVETOCloundDevicesInfo).strMD5Password == strMD5Password)
                        {
                            isopennew = false;
                            frm.TopMost = true;
                            frm.WindowState = FormWindowState.Normal;
                            frm.Activate();
                            frm.TopMost = false;
                        }
                        break;
                    }
                }
                if (isopennew)
                {
                    iniAllProcessBool();
                    isGetDeviceList = true;
                    startBackground();
                    FrmRENVETOCloundDevicesInfo frm = new FrmRENVETOCloundDevicesInfo(myCloundInfo, 0, type, this, myZoneSelectedIndex);
                    frm.Show();

                }
            }
        }

        /// <summary>
        /// Changes the password of the gateway in the current row. The old password is saved, and
        /// the dialog's new password is written into the model before sending. The completion
        /// handler then either copies it into the grid or restores the saved one.
        /// </summary>
        private void btnModifyPassword_Click(object sender, EventArgs e)
        {
            if (dgvGateway.RowCount <= 0) return;
            if (dgvGateway.SelectedRows == null)
            {
                string Reminder = CsConst.mstrINIDefault.IniReadValue("Public", "02072", "");
                DialogResult result = MessageBox.Show(Reminder, "",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            else
            {
                iniAllProcessBool();
                strOldPassword = myCloundInfo.myZoneInfo[myZoneSelectedIndex].myGatewayList[dgvGateway.CurrentRow.Index].Password;
                FrmRENVETOCloundInputGatewayInfo frmgatewayinfo = new FrmRENVETOCloundInputGatewayInfo(true, myCloundInfo.myZoneInfo[myZoneSelectedIndex].myGatewayList[dgvGateway.CurrentRow.Index]);
                if (frmgatewayinfo.ShowDialog() == DialogResult.OK)
                {
                    myCloundInfo.myZoneInfo[myZoneSelectedIndex].myGatewayList[dgvGateway.CurrentRow.Index].Password = frmgatewayinfo.GetNewPassWord();
                    isModifyGateway = true;
                    startBackground();
                }
            }
        }

        /// <summary>
        /// Asks for a new gateway of the selected zone, passing the zone's RegionID to the dialog,
        /// and uploads what the dialog returns.
        /// </summary>
        private void btnAddNewGateway_Click(object sender, EventArgs e)
        {
            if (cbAccount.SelectedIndex < 0) return;
            AddGatewayTmp = null;
            iniAllProcessBool();
            int siteid = myCloundInfo.myZoneInfo[myZoneSelectedIndex].RegionID;
            FrmRENVETOCloundInputGatewayInfo frmgatewayinfo = new FrmRENVETOCloundInputGatewayInfo(siteid);
            if (frmgatewayinfo.ShowDialog() == DialogResult.OK)
            {
                AddGatewayTmp = frmgatewayinfo.SetGatewayInfo();

                isAddGateway = true;
                startBackground();
            }
        }

        /// <summary>
        /// Deletes the gateway of the current row after a confirmation and a second dialog, which
        /// is given the current password. The body is built by hand as an Id object whose value is
        /// the text of grid column 4, the column holding the gateway Id.
        /// </summary>
        private void btnDeleteGateway_Click(object sender, EventArgs e)
        {
           if (dgvGateway.RowCount <= 0) return;
            if (dgvGateway.SelectedRows == null)
            {
                string Reminder = CsConst.mstrINIDefault.IniReadValue("Public", "02072", "");
                DialogResult result = MessageBox.Show(Reminder, "",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            else
            {
                string Reminder = CsConst.mstrINIDefault.IniReadValue("Public", "02078", "");
                if (MessageBox.Show(Reminder, "",
                  MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    string pwd = myCloundInfo.myZoneInfo[myZoneSelectedIndex].myGatewayList[dgvGateway.CurrentRow.Index].Password.ToString();
                    FrmRENVETOCloundInputGatewayInfo frmgatewayinfo = new FrmRENVETOCloundInputGatewayInfo(true, pwd, myCloundInfo.myZoneInfo[myZoneSelectedIndex].myGatewayList[dgvGateway.CurrentRow.Index]);
                    if (frmgatewayinfo.ShowDialog() == DialogResult.OK)
                    {
                        strDeleteGatewayParam = "{\"Id\":\"" + dgvGateway[4, dgvGateway.CurrentRow.Index].Value.ToString() + "\"}";
                        iniAllProcessBool();
                        isDeleteGateway = true;
                        startBackground();
                    }
                }
            }
        }

        /// <summary>
        /// Double-clicking a gateway cell opens the device window for that row in mode 1, or brings
        /// this account's open device window to front. Header cells are ignored.
        /// </summary>
        private void dgvGateway_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
            if (myCloundInfo == null) return;
            bool isopennew = true;
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.Name == "FrmRENVETOCloundDevicesInfo")
                {
                    if ((frm as FrmRENVETOCloundDevicesInfo).strEmail == strEmail && (frm as FrmRENVETOCloundDevicesInfo).strMD5Password == strMD5Password)
                    {
                        isopennew = false;
                        frm.TopMost = true;
                        frm.WindowState = FormWindowState.Normal;
                        frm.Activate();
                        frm.TopMost = false;
                    }
                    break;
                }
            }
            if (isopennew)
            {
                FrmRENVETOCloundDevicesInfo frm = new FrmRENVETOCloundDevicesInfo(myCloundInfo, e.RowIndex, 1, this, myZoneSelectedIndex);
                frm.Show();
            }
        }

        /// <summary>
        /// Adds a zone: offers to save pending scene edits, asks for a name and sends it as a Name
        /// object. The completion reloads the zone list into cbAccount.
        /// </summary>
        private void btnNewZone_Click(object sender, EventArgs e)
        {
            checkNeedSaveCurrentSave();
            string str = CsConst.mstrINIDefault.IniReadValue("Public", "99373", "");
            string strtmp = CsConst.mstrINIDefault.IniReadValue("Public", "99372", "");
            FrmInputCardNum frm = new FrmInputCardNum(str, strtmp);
            frm.ShowDialog();
            if (CsConst.mstrInputString != "")
            {
                iniAllProcessBool();
                isAddZone = true;
                strAddZoneParam = JsonConvert.SerializeObject(new { Name = CsConst.mstrInputString });
                startBackground();
            }
        }

        /// <summary>
        /// Deletes the selected zone after confirmation. The body is the zone RegionID, quoted, as
        /// an Id object.
        /// </summary>
        private void btnDeleteZone_Click(object sender, EventArgs e)
        {
            if (cbAccount.SelectedIndex < 0) return;
            string Reminder = CsConst.mstrINIDefault.IniReadValue("Public", "02088", "");
            if (MessageBox.Show(Reminder, "",
                   MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                 strDeleteZoneParam = "{\"Id\":\"" + myCloundInfo.myZoneInfo[myZoneSelectedIndex].RegionID.ToString() + "\"}";
                 iniAllProcessBool();
                 isDeleteZone = true;
                 startBackground();
            }
        }

        /// <summary>
        /// Works like SaveScenesWhenChooseZone, but asks before saving and runs on any tab. If an
        /// object of the selected scene has isNeedUpdate set and the user confirms, it starts the
        /// save run. Errors are caught and only written to debug output.
        /// </summary>
        private void checkNeedSaveCurrentSave()
        {
            try
            {
                if (dgvScene.RowCount <= 0) return;
                if (dgvScene.CurrentRow == null) return;
                if (CurrentSelectSceneID < 0) return;
                bool ischange = false;
                if (myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList != null && myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList.Count > 0)
                {
                    if (myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList != null)
                    {
                        for (int i = 0; i < myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList.Count; i++)
                        {
                            RENVETOCloud.SceneObjectiveRes modscenes = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList[i];
                            if (modscenes.isNeedUpdate)
                            {
                                ischange = true;
                                break;
                            }
                        }
                    }
                }

                if (ischange)
                {
                    string Reminder = CsConst.mstrINIDefault.IniReadValue("Public", "02104", "");
                    DialogResult result = MessageBox.Show(Reminder, "",
                                           MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.OK)
                    {
                        btnModifyScene_Click(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Selects a scene row. The save check runs before CurrentSelectSceneID changes, so it
        /// checks the scene being left. While isLoad is true the check is skipped and only the
        /// position and the name box are set. Otherwise a run fetches the bound objects of the new
        /// scene.
        /// </summary>
        private void dgvScene_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                //save last 
                if (!isLoad) checkNeedSaveCurrentSave();
                CurrentSelectSceneID = e.RowIndex;
                txtScene.Text = dgvScene[0, e.RowIndex].Value.ToString();
                if (isLoad) return;
                iniAllProcessBool();
                isGetCurrentSceneInfo = true;
                startBackground();
            }
        }

        /// <summary>
        /// Adds a scene to the selected zone. It offers to save pending edits, asks for a name and
        /// sends a Scenes object with the zone RegionID and the name as SceneMark.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            checkNeedSaveCurrentSave();
            string str = CsConst.mstrINIDefault.IniReadValue("Public", "99369", "");
            string strtmp = CsConst.mstrINIDefault.IniReadValue("Public", "99368", "");

            FrmInputCardNum frm = new FrmInputCardNum(str, strtmp);
            frm.ShowDialog();
            if (CsConst.mstrInputString != "")
            {
                        iniAllProcessBool();
                        isAddNewScene = true;
                        RENVETOCloud.Scenes sceneinfo = new RENVETOCloud.Scenes();
                        sceneinfo.RegionID = myCloundInfo.myZoneInfo[myZoneSelectedIndex].RegionID;
                        sceneinfo.SceneMark = CsConst.mstrInputString;
                        strAddSceneParam = JsonConvert.SerializeObject(sceneinfo);
                        startBackground();
            }
        }

        /// <summary>
        /// Renames the selected scene from txtScene. An unchanged trimmed name only shows a notice.
        /// The model's SceneMark changes before sending while the grid keeps the old name, which
        /// the completion handler uses to restore the model if the request fails.
        /// </summary>
        private void btnModifySence_Click(object sender, EventArgs e)
        {
            if (dgvScene.RowCount <= 0) return;
            if (dgvScene.CurrentRow == null) return;
            if (CurrentSelectSceneID < 0) return;
            if (txtScene.Text.Trim() ==  dgvScene[0, CurrentSelectSceneID].Value.ToString())
            {
                string Reminder = CsConst.mstrINIDefault.IniReadValue("Public", "99367", "");
                DialogResult result = MessageBox.Show(Reminder, "",
                                       MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            }
            else
            {
                iniAllProcessBool();
                RENVETOCloud.Scenes sceneinfo = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID];
                sceneinfo.SceneMark = txtScene.Text.Trim();
                strModifyScenesParam = JsonConvert.SerializeObject(sceneinfo);
                isModifyScene = true;
                startBackground();
            }
        }

        /// <summary>
        /// Deletes the scene at CurrentSelectSceneID after confirmation, sending the whole
        /// serialized scene object as the body.
        /// </summary>
        private void btnDeleteScene_Click(object sender, EventArgs e)
        {
            if (dgvScene.RowCount <= 0) return;
            string Reminder = CsConst.mstrINIDefault.IniReadValue("Public", "02093", "");
            if (MessageBox.Show(Reminder, "",
                   MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                iniAllProcessBool();
                isDeleteScene = true;
                RENVETOCloud.Scenes sceneinfo = myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID];
                strDeleteScenesParam = JsonConvert.SerializeObject(sceneinfo);
                startBackground();
            }
        }

        private void dgvScene_MouseClick(object sender, MouseEventArgs e)
        {
            
        }

        /// <summary>
        /// Hides the status panel once after a run and disarms itself. The completion handler arms
        /// it again.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (pnlStatus.Visible == true)
            {
                pnlStatus.Visible = false;
                timer1.Enabled = false;
            }
        }

        /// <summary>
        /// Unbinds the checked objects of the selected scene after confirmation. Table rows map to
        /// myObjectList by position, because the table is filled by walking that list in order.
        /// Checked rows get isNeedDelete set and isDeleteSuccee cleared, and unchecked rows get
        /// isNeedDelete cleared. The column 0 value is compared as text, so it must not be null.
        /// </summary>
        private void btnUnpinless_Click(object sender, EventArgs e)
        {
            string Reminder = CsConst.mstrINIDefault.IniReadValue("Public", "02107", "");
            if (MessageBox.Show(Reminder, "",
                   MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                for (int i = 0; i < table.dgvTable.RowCount; i++)
                {
                    if (table.dgvTable.Rows[i].Cells[0].Value.ToString().ToLower() == "true")
                    {
                        myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList[i].isNeedDelete = true;

                        myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList[i].isDeleteSuccee = false;

                    }
                    else
                    {
                        myCloundInfo.myZoneInfo[myZoneSelectedIndex].mySceneList[CurrentSelectSceneID].myObjectList[i].isNeedDelete = false;
                    }
                }

                iniAllProcessBool();
                isRemoveBindSceneToDevice = true;
                startBackground();
            }
        }

        /// <summary>
        /// Opens the bind-device dialog for the selected scene after offering to save pending
        /// edits. The dialog reports a change through CsConst.UploadRENVETOCloundResult, which is
        /// cleared first here. When the result is set, the scene row is clicked again by code to
        /// fetch its objects.
        /// </summary>
        private void btnAddDeviceToScene_Click(object sender, EventArgs e)
        {
            checkNeedSaveCurrentSave();
            CsConst.UploadRENVETOCloundResult = false;
            FrmAddBindDevice frm = new FrmAddBindDevice(myCloundInfo, myZoneSelectedIndex, CurrentSelectSceneID, this);
            frm.ShowDialog();
            if (CsConst.UploadRENVETOCloundResult)
            {
                dgvScene_CellClick(dgvScene, new DataGridViewCellEventArgs(0, CurrentSelectSceneID));
            }
        }

        /// <summary>
        /// Keeps the hide button at the right edge of the scene list panel. When the panel is
        /// collapsed (Tag 1), the button covers the whole panel.
        /// </summary>
        private void pnlScene1_SizeChanged(object sender, EventArgs e)
        {
            btnHide.Left = pnlScene1.Width - btnHide.Width;
            if (Convert.ToInt32(btnHide.Tag) == 1)
            {
                btnHide.Height = pnlScene1.Height;
                btnHide.Left = pnlScene1.Left;
                btnHide.Width = pnlScene1.Width;
            }
        }

        /// <summary>
        /// Toggles the scene list panel between collapsed, 20 pixels wide and showing only the
        /// button, and open, 200 pixels wide with the button in the header corner. Tag holds the
        /// state: 0 open, 1 collapsed.
        /// </summary>
        private void btnHide_Click(object sender, EventArgs e)
        {
            int tag = Convert.ToInt32(btnHide.Tag);
            if (tag == 0)
            {
                btnHide.Width = 20;
                pnlScene1.Width = btnHide.Width;
                btnHide.Text = ">";
                btnHide.Tag = 1;
                btnHide.Height = pnlScene1.Height;
            }
            else if (tag == 1)
            {
                btnHide.Text = "<";
                pnlScene1.Width = 200;
                btnHide.Tag = 0;
                btnHide.Width = 20;
                btnHide.Left = pnlScene1.Width - btnHide.Width;
                btnHide.Height = dgvScene.ColumnHeadersHeight;
            }
        }

        /// <summary>
        /// Starts the run that posts every object of the selected scene marked isNeedUpdate.
        /// SaveScenesWhenChooseZone and checkNeedSaveCurrentSave call it with null arguments.
        /// </summary>
        private void btnModifyScene_Click(object sender, EventArgs e)
        {
            iniAllProcessBool();
            isSaveCurrentSceneInfo = true;
            startBackground();
        }

        /// <summary>
        /// Same collapse toggle for the room list panel, with the same Tag values and widths.
        /// </summary>
        private void btnHideRoom_Click(object sender, EventArgs e)
        {
            int tag = Convert.ToInt32(btnHideRoom.Tag);
            if (tag == 0)
            {
                btnHideRoom.Width = 20;
                pnlRoom1.Width = btnHideRoom.Width;
                btnHideRoom.Text = ">";
                btnHideRoom.Tag = 1;
                btnHideRoom.Left = pnlRoom1.Width - btnHideRoom.Width;
                btnHideRoom.Height = pnlRoom1.Height;
            }
            else if (tag == 1)
            {
                btnHideRoom.Text = "<";
                pnlRoom1.Width = 200;
                btnHideRoom.Tag = 0;
                btnHideRoom.Width = 20;
                btnHideRoom.Left = pnlRoom1.Width - btnHideRoom.Width;
                btnHideRoom.Height = dgvRoom.ColumnHeadersHeight;
            }
        }

        /// <summary>
        /// Renames the selected room from txtRoom. An unchanged trimmed name only shows a notice.
        /// The new name is put in RoomMark of the model object before the object is serialized and
        /// sent.
        /// </summary>
        private void btnModifyRoomName_Click(object sender, EventArgs e)
        {
            if (dgvRoom.RowCount <= 0) return;
            if (dgvRoom.CurrentRow == null) return;
            if (CurrentSelectRoomID < 0) return;
            if (txtRoom.Text.Trim() == dgvRoom[0, CurrentSelectRoomID].Value.ToString())
            {
                string Reminder = CsConst.mstrINIDefault.IniReadValue("Public", "99363", "");
                DialogResult result = MessageBox.Show(Reminder, "",
                                       MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            }
            else
            {
                iniAllProcessBool();
                isModifyRoomName = true;
                RENVETOCloud.RoomInfoRes roominfo = myCloundInfo.myZoneInfo[myZoneSelectedIndex].myRoomList[CurrentSelectRoomID];
                roominfo.RoomMark = txtRoom.Text.Trim();
                strModifyRoomParam = JsonConvert.SerializeObject(roominfo);
                startBackground();
            }
        }

        /// <summary>
        /// Adds a room to the selected zone, with the entered name as RoomMark. The completion
        /// handler reloads the room list.
        /// </summary>
        private void btnAddNewRoom_Click(object sender, EventArgs e)
        {
            string str = CsConst.mstrINIDefault.IniReadValue("Public", "99362", "");
            string strtmp = CsConst.mstrINIDefault.IniReadValue("Public", "99361", "");

            FrmInputCardNum frm = new FrmInputCardNum(str, strtmp);
            frm.ShowDialog();
            if (CsConst.mstrInputString != "")
            {
                iniAllProcessBool();
                isAddNewRoom = true;
                RENVETOCloud.RoomInfoRes roominfo = new RENVETOCloud.RoomInfoRes();
                roominfo.RegionID = myCloundInfo.myZoneInfo[myZoneSelectedIndex].RegionID;
                roominfo.RoomMark = CsConst.mstrInputString;
                strAddRoomParam = JsonConvert.SerializeObject(roominfo);
                startBackground();
            }
        }

        /// <summary>
        /// Deletes the room at CurrentSelectRoomID after confirmation, sending the serialized room.
        /// </summary>
        private void btnDeleteRoom_Click(object sender, EventArgs e)
        {
            if (dgvRoom.RowCount <= 0) return;
            if (dgvRoom.CurrentRow == null) return;
            if (CurrentSelectRoomID < 0) return;
            string Reminder = CsConst.mstrINIDefault.IniReadValue("Public", "02109", "");
            if (MessageBox.Show(Reminder, "",
                   MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                iniAllProcessBool();
                isDeleteRoom = true;
                RENVETOCloud.RoomInfoRes roominfo = myCloundInfo.myZoneInfo[myZoneSelectedIndex].myRoomList[CurrentSelectRoomID];
                strDeleteRoomParam = JsonConvert.SerializeObject(roominfo);
                startBackground();
            }
        }

        /// <summary>
        /// Selects a room row and stores its position and name. While isLoad is true nothing more
        /// happens; otherwise a run starts with the room-info flag set.
        /// </summary>
        private void dgvRoom_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                CurrentSelectRoomID = e.RowIndex;
                txtRoom.Text = dgvRoom[0, e.RowIndex].Value.ToString();
                if (isLoad) return;
                iniAllProcessBool();
                isGetCurrentRoomInfo = true;
                startBackground();
            }
        }

        /// <summary>
        /// Same edge placement for the hide button of the room panel, which covers the panel when
        /// collapsed.
        /// </summary>
        private void pnlRoom1_SizeChanged(object sender, EventArgs e)
        {
            btnHideRoom.Left = pnlRoom1.Width - btnHideRoom.Width;
            if (Convert.ToInt32(btnHideRoom.Tag) == 1)
            {
                btnHideRoom.Left = pnlRoom1.Left;
                btnHideRoom.Height = pnlRoom1.Height;
                btnHideRoom.Width = pnlRoom1.Width;
            }
        }
    }
}
