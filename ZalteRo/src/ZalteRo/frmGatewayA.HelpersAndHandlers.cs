using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using static ZalteRo.GateWay;

namespace ZalteRo
{
    /// <summary>
    /// Columns of dgvDevices that other pieces read by name: the sid (or oid) and the space.
    /// </summary>
    public enum EnumRenvetoDevicesId
    {
        colID = 0,
        colRemark = 1,
        colSid = 12,
        colSpace = 14,
    }

    /// <summary>
    /// The rest of frmGatewayA: the helpers its pieces call and the handlers its designer parts
    /// wire.
    /// </summary>
    public partial class frmGatewayA : Form
    {
        //ON+ 网关的 IP(从 ON+ 打开时)
        private string strIP = "";
        //复制的场景目标
        private List<FuncObj> myCopiedSceneTargets = new List<FuncObj>();

        #region oid / sid
        /// <summary>
        /// Splits a 16-digit oid into its fields: byte 0 manufacturer, byte 1 communication, byte 2
        /// kind, the last byte the device class. A shorter oid leaves the values as they are.
        /// </summary>
        private void GetParamsFromOid(string sOid, ref string sManufacturer, ref string sClass, ref string sType, ref string sSmallType, ref string sLargeType)
        {
            if (sOid == null || sOid.Length < 16) return;
            sManufacturer = sOid.Substring(0, 2);
            sClass = sOid.Substring(2, 2);
            sType = sOid.Substring(4, 2);
            sSmallType = sOid.Substring(6, 8);
            sLargeType = sOid.Substring(14, 2);
        }

        /// <summary>
        /// A bus device's addresses are "SSDD" (subnet, device, two hex digits each): they give the
        /// net and sub address as "0xSS" and "0xDD". Other drivers' addresses leave "0xFF".
        /// </summary>
        private void GetNetSubIdFromAddress(string sAddresses, string sDriverCode, ref string sNet, ref string sSub)
        {
            if (sAddresses == null || sAddresses.Length < 4) return;
            sNet = "0x" + sAddresses.Substring(0, 2);
            sSub = "0x" + sAddresses.Substring(2, 2);
        }

        /// <summary>
        /// The oid of an online device in this gateway's oid list (by its subnet and device id);
        /// a device not yet listed gets a new oid and is added to the list and marked for saving.
        /// </summary>
        private string UpdateOidListToDeviceList(DevOnLine myDev)
        {
            if (myGateway.OidLists == null) myGateway.OidLists = new oidLists();
            if (myGateway.OidLists.objects == null) myGateway.OidLists.objects = new List<oidObject>();
            string sAddresses = myDev.bytSub.ToString("X2") + myDev.bytDev.ToString("X2");
            oidObject oid = myGateway.OidLists.objects.Find(p => p.addresses == sAddresses);
            if (oid != null) return oid.oid;

            oid = new oidObject();
            oid.oid = RENVETOSysPF.GetDeviceOid(myDev, myDev.DeviceType);
            // Oids made in the same second would be equal: the time part moves on until it is new.
            long lTime = CommonFunction.ConvertDateTimeLong();
            while (myGateway.OidLists.objects.Find(p => p.oid == oid.oid) != null)
            {
                lTime++;
                string strTime = "";
                CommonFunction.ConvertIntToByteArray(lTime, ref strTime);
                oid.oid = oid.oid.Substring(0, 6) + strTime + oid.oid.Substring(14, 2);
            }
            oid.device_name = myDev.Remark;
            oid.device_model = myDev.strModel;
            oid.device_mac = myDev.MAC;
            oid.fw_version = myDev.strVersion;
            oid.hw_version = myDev.strHardware;
            oid.addresses = sAddresses;
            oid.driver_code = "bus";
            myGateway.OidLists.objects.Add(oid);
            OidListWhichNeedSave save = new OidListWhichNeedSave();
            save.oid = oid.oid;
            myGateway.OidListWhichOneNeedSave.Add(save);
            return oid.oid;
        }

        /// <summary>
        /// Adds one channel of an online device to the sid list: sid = oid + the device's big and
        /// small type + the channel (four hex digits); a unit module's channel carries its module
        /// (sub id, channel id) in the sid's last four digits instead of the bare channel.
        /// </summary>
        private void UpdateSidListToDeviceList(DevOnLine myDev, string sOid, int iChanel, string sName, bool isUnitModule, byte bytSubID, byte bytChnID)
        {
            if (myGateway.SidLists == null) myGateway.SidLists = new sidLists();
            if (myGateway.SidLists.objects == null) myGateway.SidLists.objects = new System.Collections.ObjectModel.ObservableCollection<sidObject>();
            string sSid = sOid + myDev.bigType.ToString("X2") + myDev.smallType.ToString("X2") + iChanel.ToString("X4")
                + (isUnitModule ? bytSubID.ToString("X2") + bytChnID.ToString("X2") : iChanel.ToString("X4"));
            if (myGateway.SidLists.objects.ToList().Find(p => p.sid == sSid) != null) return;
            sidObject sid = new sidObject();
            sid.sid = sSid;
            sid.oid = sOid;
            sid.name = sName;
            sid.src = "bus";
            sid.attributes = new List<Function>();
            myGateway.SidLists.objects.Add(sid);
            SidListWhichNeedSave save = new SidListWhichNeedSave();
            save.sid = sSid;
            myGateway.SidListWhichOneNeedSave.Add(save);
        }

        /// <summary>
        /// Shows the oid or the sid list again, as tvOidAndSid's selected node asks.
        /// </summary>
        private void ShowDevicesOidOrSid()
        {
            tvOidAndSid_Click(tvOidAndSid, EventArgs.Empty);
        }

        /// <summary>
        /// A new 28-digit sid for a scene, logic or security zone: the gateway's oid (or a new one),
        /// the kind, the next free number (characters 20 to 23) and four zero digits.
        /// </summary>
        private string FormingNewGatewaySid(string sKind, IEnumerable<string> usedSids)
        {
            string sOid = myGateway.objects != null && myGateway.objects.oid != null && myGateway.objects.oid.Length == 16
                ? myGateway.objects.oid : RENVETOSysPF.GetDeviceOid(null, 4599);
            int iNo = 1;
            foreach (string s in usedSids)
            {
                if (s != null && s.Length >= 24)
                    iNo = Math.Max(iNo, Convert.ToInt32(s.Substring(20, 4), 16) + 1);
            }
            return sOid + sKind + iNo.ToString("X4") + "0000";
        }

        private string FormingNewSceneid()
        {
            List<string> used = new List<string>();
            if (myGateway.SceneLists != null && myGateway.SceneLists.objects != null)
                used = myGateway.SceneLists.objects.Select(p => p.sid).ToList();
            return FormingNewGatewaySid("0000", used);
        }

        private string FormingNewLogicid()
        {
            List<string> used = new List<string>();
            if (myGateway.LogicResponse != null && myGateway.LogicResponse.objects != null)
                used = myGateway.LogicResponse.objects.Select(p => p.sid).ToList();
            return FormingNewGatewaySid("0000", used);
        }

        private string FormingNewSecurityid()
        {
            List<string> used = new List<string>();
            if (myGateway.SecurityLists != null && myGateway.SecurityLists.objects != null)
                used = myGateway.SecurityLists.objects.Select(p => p.sid).ToList();
            return FormingNewGatewaySid("0000", used);
        }
        #endregion

        #region homes (regions)
        /// <summary>
        /// Fills the home list with the account's homes (IotEdit's projects, read from the cloud
        /// when asked and signed in).
        /// </summary>
        private void GetReginListToCombobox(ComboBox cbHomes, bool isReadFromCloud, string sMac)
        {
            if (isReadFromCloud && (CsConst.myAccountInfo.isSignIned || RenvetoMqttG2.sAccountLoginToken != ""))
                frmProjectManager.ReadProjectListFromCloud();
            cbHomes.Items.Clear();
            if (IotEdit.myProjects.projects == null) return;
            foreach (IotCloud home in IotEdit.myProjects.projects)
            {
                if (home.homeId != null && home.homeId != "")
                    cbHomes.Items.Add(home.projectName);
            }
        }

        /// <summary>
        /// The home list holds only the gateway's own home.
        /// </summary>
        private void GetReginListToComboboxByHomeId(ComboBox cbHomes, string sHomeId)
        {
            cbHomes.Items.Clear();
            string sName = GetRegionNameFromHomeId(sHomeId);
            if (sName != "") cbHomes.Items.Add(sName);
        }

        /// <summary>
        /// The name of the home with this id among IotEdit's projects; "" when not known.
        /// </summary>
        private string GetRegionNameFromHomeId(string sHomeId)
        {
            if (IotEdit.myProjects.projects == null || sHomeId == null) return "";
            IotCloud home = IotEdit.myProjects.projects.Find(p => p.homeId == sHomeId);
            return home == null || home.projectName == null ? "" : home.projectName;
        }
        #endregion

        #region helpers
        /// <summary>
        /// Returns an empty string when the dialog is cancelled.
        /// </summary>
        private string SelectPath()
        {
            string path = string.Empty;
            FolderBrowserDialog fb = new FolderBrowserDialog();
            if (fb.ShowDialog() == DialogResult.OK)
            {
                path = fb.SelectedPath;
            }
            return path;
        }

        /// <summary>
        /// MD5 of a driver file's bytes as 32 lower-case hex digits.
        /// </summary>
        private static string GetMD5HashFromFile(byte[] data)
        {
            byte[] hash = MD5.Create().ComputeHash(data);
            StringBuilder sb = new StringBuilder();
            foreach (byte b in hash) sb.Append(b.ToString("x2"));
            return sb.ToString();
        }

        private void TmpSpace_Deactivate(object sender, EventArgs e)
        {
            ((Form)(sender)).Close();
        }

        private void MarkSceneForSave(string sSceneSid)
        {
            if (myGateway.ScenesListWhichOneNeedSave.Find(p => p.sid == sSceneSid) != null)
                myGateway.ScenesListWhichOneNeedSave.Find(p => p.sid == sSceneSid).isSaveScene = true;
            else
                myGateway.ScenesListWhichOneNeedSave.Add(new SceneListWhichNeedSave { sid = sSceneSid, isSaveScene = true });
        }

        private void MarkLogicForSave(string sLogicSid)
        {
            if (myGateway.LogicListWhichOneNeedSave.Find(p => p.sid == sLogicSid) != null)
                myGateway.LogicListWhichOneNeedSave.Find(p => p.sid == sLogicSid).isSaveLogic = true;
            else
                myGateway.LogicListWhichOneNeedSave.Add(new LogicListWhichNeedSave { sid = sLogicSid, isSaveLogic = true });
        }

        /// <summary>
        /// The scene of dgvScenes' current row (column 2 holds its sid), or null.
        /// </summary>
        private sceneObj CurrentScene()
        {
            if (dgvScenes.CurrentRow == null || myGateway.SceneLists == null || myGateway.SceneLists.objects == null) return null;
            string sSid = dgvScenes.Rows[dgvScenes.CurrentRow.Index].Cells[2].Value.ToString();
            return myGateway.SceneLists.objects.Find(p => p.sid == sSid);
        }

        /// <summary>
        /// The logic of dgvLogic's current row (column 2 holds its sid), or null.
        /// </summary>
        private LogicObject CurrentLogic()
        {
            if (dgvLogic.CurrentRow == null || myGateway.LogicResponse == null || myGateway.LogicResponse.objects == null) return null;
            string sSid = dgvLogic.Rows[dgvLogic.CurrentRow.Index].Cells[2].Value.ToString();
            return myGateway.LogicResponse.objects.Find(p => p.sid == sSid);
        }

        private void RefreshSceneTargets()
        {
            if (dgvScenes.CurrentRow == null) return;
            dgvScenes_CellClick(dgvScenes, new DataGridViewCellEventArgs(0, dgvScenes.CurrentRow.Index));
        }

        private void RefreshLogic()
        {
            if (dgvLogic.CurrentRow == null) return;
            dgvLogic_CellClick(dgvLogic, new DataGridViewCellEventArgs(0, dgvLogic.CurrentRow.Index));
        }
        #endregion

        #region gateway events
        private void WYR_GatewayDelegateEvent_UpdateOidGateway(bool bIsUpdate)
        {
            if (!bIsUpdate) return;
            this.Invoke((EventHandler)delegate { ShowDevicesOidOrSid(); });
        }

        private void WYR_GatewayDelegateEvent_UpdateSidGateway(bool bIsUpdate)
        {
            if (!bIsUpdate) return;
            this.Invoke((EventHandler)delegate { ShowDevicesOidOrSid(); });
        }

        private void WYR_GatewayDelegateEvent_GetSpaceInfo(bool bIsUpdate)
        {
            if (!bIsUpdate) return;
            DisplayAreaInformationToTreeview();
        }
        #endregion

        #region devices
        /// <summary>
        /// The device picker above the bus tree: picking a device lists only its channels.
        /// </summary>
        private void P9Item2_ControlAdded(object sender, ControlEventArgs e)
        {
            ComboBox cbDevices = e.Control as ComboBox;
            if (cbDevices == null) return;
            cbDevices.SelectedIndexChanged += delegate
            {
                string sItem = cbDevices.Text;
                if (sItem == "All" || sItem == "") RenvetoSysPFLoadAll();
                else RENVETOSysPF.LoadUserDatagridViewForGatewayA(tvDevices, sItem.Split(' ')[0]);
            };
        }

        private void RenvetoSysPFLoadAll()
        {
            RENVETOSysPF.LoadUserDatagridViewForGatewayA(tvDevices);
        }

        private void tvOidAndSid_AfterSelect(object sender, TreeViewEventArgs e)
        {
            tvOidAndSid_Click(sender, e);
        }

        /// <summary>
        /// A right click selects the row under the mouse, so the context menu acts on it.
        /// </summary>
        private void dgvDevices_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || e.RowIndex < 0) return;
            if (!dgvDevices.Rows[e.RowIndex].Selected)
            {
                dgvDevices.ClearSelection();
                dgvDevices.Rows[e.RowIndex].Selected = true;
            }
            dgvDevices.CurrentCell = dgvDevices.Rows[e.RowIndex].Cells[e.ColumnIndex < 0 ? 0 : e.ColumnIndex];
        }

        /// <summary>
        /// Reads the attributes (state) of every selected function from the gateway.
        /// </summary>
        private void readStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (isOidOrSid != 1) return;
            for (int i = 0; i < dgvDevices.SelectedRows.Count; i++)
            {
                object oSid = dgvDevices.SelectedRows[i].Cells[(int)EnumRenvetoDevicesId.colSid].Value;
                if (oSid != null) myGateway.getFunctionAttributeWithSid(oSid.ToString());
            }
        }

        /// <summary>
        /// Opens the gateway's spaces as a tree: picking a room and double-clicking it binds the
        /// selected functions to that room.
        /// </summary>
        private void selectAreaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (myGateway.spacesInfo == null || myGateway.spacesInfo.objects == null) return;
            CsConst.sCurrentSelectedHomeGuid = "";
            TreeView tvPick = new TreeView();
            tvPick.Dock = DockStyle.Fill;
            foreach (Spaces space in myGateway.spacesInfo.objects.Where(p => p.parentId == null || p.parentId == ""))
            {
                TreeNode floor = tvPick.Nodes.Add(space.uid, space.name);
                foreach (Spaces room in myGateway.spacesInfo.objects.Where(p => p.parentId == space.uid))
                    floor.Nodes.Add(room.uid, room.name);
            }
            tvPick.ExpandAll();
            tvPick.AfterSelect += delegate (object s2, TreeViewEventArgs e2) { CsConst.sCurrentSelectedHomeGuid = e2.Node.Name; };
            tvPick.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(TvSpace_NodeMouseDoubleClick);
            Form tmpSpace = new Form();
            tmpSpace.Controls.Add(tvPick);
            tmpSpace.Width = 300;
            tmpSpace.Height = 400;
            tmpSpace.StartPosition = FormStartPosition.CenterScreen;
            tmpSpace.Deactivate += TmpSpace_Deactivate1;
            tmpSpace.Show();
            tmpSpace.BringToFront();
        }
        #endregion

        #region scenes
        private void dgvScenes_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvScenes.IsCurrentCellDirty)
                dgvScenes.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// The delay box takes 0 to 3600 seconds: other input becomes the nearest of them.
        /// </summary>
        private void tbSceneDelay_Leave(object sender, EventArgs e)
        {
            int iDelay;
            if (!int.TryParse(tbSceneDelay.Text, out iDelay)) iDelay = 0;
            if (iDelay < 0) iDelay = 0;
            if (iDelay > 3600) iDelay = 3600;
            tbSceneDelay.Text = iDelay.ToString();
        }

        /// <summary>
        /// Deletes the selected targets (column 2 holds the target sid) from the current scene.
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            sceneObj scene = CurrentScene();
            if (scene == null || scene.functions == null) return;
            for (int i = 0; i < dgvSceneTargets.SelectedRows.Count; i++)
            {
                string sSid = dgvSceneTargets.SelectedRows[i].Cells[2].Value.ToString();
                scene.functions.RemoveAll(p => p.sid == sSid);
            }
            MarkSceneForSave(scene.sid);
            RefreshSceneTargets();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sceneObj scene = CurrentScene();
            if (scene == null || scene.functions == null) return;
            myCopiedSceneTargets = new List<FuncObj>();
            for (int i = 0; i < dgvSceneTargets.SelectedRows.Count; i++)
            {
                string sSid = dgvSceneTargets.SelectedRows[i].Cells[2].Value.ToString();
                FuncObj target = scene.functions.Find(p => p.sid == sSid);
                if (target != null) myCopiedSceneTargets.Add(target);
            }
        }

        /// <summary>
        /// Pastes the copied targets into the current scene; a target the scene has already is
        /// left as it is.
        /// </summary>
        private void tasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sceneObj scene = CurrentScene();
            if (scene == null || myCopiedSceneTargets.Count == 0) return;
            if (scene.functions == null) scene.functions = new List<FuncObj>();
            foreach (FuncObj target in myCopiedSceneTargets)
            {
                if (scene.functions.Find(p => p.sid == target.sid) != null) continue;
                FuncObj copy = new FuncObj();
                copy.sid = target.sid;
                copy.delay = target.delay;
                copy.status = target.status == null ? null : target.status.Select(p => new statusObj { key = p.key, value = p.value }).ToList();
                scene.functions.Add(copy);
            }
            MarkSceneForSave(scene.sid);
            RefreshSceneTargets();
        }

        /// <summary>
        /// Sets the on_off state of the selected targets to on (Change To On) or off (Change To Off).
        /// </summary>
        private void changeToOnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sceneObj scene = CurrentScene();
            if (scene == null || scene.functions == null) return;
            string sValue = sender == changeToOffToolStripMenuItem ? "off" : "on";
            for (int i = 0; i < dgvSceneTargets.SelectedRows.Count; i++)
            {
                string sSid = dgvSceneTargets.SelectedRows[i].Cells[2].Value.ToString();
                FuncObj target = scene.functions.Find(p => p.sid == sSid);
                if (target == null) continue;
                if (target.status == null) target.status = new List<statusObj>();
                statusObj onOff = target.status.Find(p => p.key == "on_off");
                if (onOff == null) target.status.Add(new statusObj { key = "on_off", value = sValue });
                else onOff.value = sValue;
            }
            MarkSceneForSave(scene.sid);
            RefreshSceneTargets();
        }

        private void testToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnTestScene_Click(sender, e);
        }

        /// <summary>
        /// Imports scenes from a scene list file (JSON, as the gateway sends it): scenes whose sid
        /// the gateway has not got are added and marked for saving.
        /// </summary>
        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "JSON|*.json";
            if (ofd.ShowDialog() != DialogResult.OK) return;
            try
            {
                sceneLists imported = JsonConvert.DeserializeObject<sceneLists>(File.ReadAllText(ofd.FileName));
                if (imported == null || imported.objects == null) return;
                if (myGateway.SceneLists == null) myGateway.SceneLists = new sceneLists();
                if (myGateway.SceneLists.objects == null) myGateway.SceneLists.objects = new List<sceneObj>();
                foreach (sceneObj scene in imported.objects)
                {
                    if (myGateway.SceneLists.objects.Find(p => p.sid == scene.sid) != null) continue;
                    myGateway.SceneLists.objects.Add(scene);
                    MarkSceneForSave(scene.sid);
                }
                WYR_GatewayDelegateEvent_GetSceneInfo(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Checking a scene in the gateway's scene tree picks it (name and sid) for the logic panel.
        /// </summary>
        private void tvGWScenes_AfterCheck(object sender, TreeViewEventArgs e)
        {
            PickCheckedNode(e, label22, label25);
        }

        private void tvGWLogics_AfterCheck(object sender, TreeViewEventArgs e)
        {
            PickCheckedNode(e, label23, label24);
        }

        private void PickCheckedNode(TreeViewEventArgs e, Label lbName, Label lbSid)
        {
            if (bIsDealingProcess) return;
            bIsDealingProcess = true;
            if (e.Node.Nodes != null && e.Node.Nodes.Count > 0)
            {
                for (int i = 0; i < e.Node.Nodes.Count; i++)
                    e.Node.Nodes[i].Checked = e.Node.Checked;
            }
            else if (e.Node.Checked)
            {
                lbName.Text = e.Node.Text;
                lbSid.Text = e.Node.Name;
            }
            bIsDealingProcess = false;
        }

        /// <summary>
        /// Adds the picked scene as an output of the current logic, through the logic panel's own
        /// add-output path.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            if (label25.Text.Length != 28) return;
            lbLogicInputSid.Text = label25.Text;
            lbSidName.Text = label22.Text;
            if (comboBox3.Text != "") cbLogicInputValue.Text = comboBox3.Text;
            btnAddNewOutput_Click(sender, e);
        }

        /// <summary>
        /// Adds the picked logic as an input of the current logic, through the logic panel's own
        /// add-input path.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            if (label24.Text.Length != 28) return;
            lbLogicInputSid.Text = label24.Text;
            lbSidName.Text = label23.Text;
            if (comboBox5.Text != "") cbLogicInputValue.Text = comboBox5.Text;
            btnAddnewInput_Click(sender, e);
        }
        #endregion

        #region logic
        private void dgvLogic_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvLogic.IsCurrentCellDirty)
                dgvLogic.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Column 0 enables the logic, column 3 names it; the logic is marked for saving.
        /// </summary>
        private void dgvLogic_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isLoadingLogic || e.RowIndex < 0) return;
            if (myGateway.LogicResponse == null || myGateway.LogicResponse.objects == null) return;
            object oSid = dgvLogic.Rows[e.RowIndex].Cells[2].Value;
            if (oSid == null) return;
            LogicObject logic = myGateway.LogicResponse.objects.Find(p => p.sid == oSid.ToString());
            if (logic == null) return;
            if (e.ColumnIndex == 0)
                logic.enable = Convert.ToBoolean(dgvLogic.Rows[e.RowIndex].Cells[0].Value) ? "true" : "false";
            else if (e.ColumnIndex == 3)
                logic.name = Convert.ToString(dgvLogic.Rows[e.RowIndex].Cells[3].Value);
            else
                return;
            MarkLogicForSave(logic.sid);
        }

        /// <summary>
        /// And / or between the current logic's inputs.
        /// </summary>
        private void rbAnd_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoadingLogic) return;
            LogicObject logic = CurrentLogic();
            if (logic == null) return;
            logic.relation = rbAnd.Checked ? "and" : "or";
            MarkLogicForSave(logic.sid);
        }

        /// <summary>
        /// Clicking an input or output row (sid, name, key, value) picks it in the logic panel.
        /// </summary>
        private void dgvLogicInput_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            PickLogicRow(dgvLogicInput, e.RowIndex);
        }

        private void dgvLogicOutput_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            PickLogicRow(dgvLogicOutput, e.RowIndex);
        }

        private void PickLogicRow(DataGridView dgv, int iRow)
        {
            if (iRow < 0 || dgv.Rows[iRow].Cells[0].Value == null) return;
            lbLogicInputSid.Text = dgv.Rows[iRow].Cells[0].Value.ToString();
            lbSidName.Text = Convert.ToString(dgv.Rows[iRow].Cells[1].Value);
            getOutputOrInputAttrs();
            cbLogicInputType.Text = Convert.ToString(dgv.Rows[iRow].Cells[2].Value);
            cbLogicInputValue.Text = Convert.ToString(dgv.Rows[iRow].Cells[3].Value);
        }

        /// <summary>
        /// Deletes the selected input (sid and key) from the current logic.
        /// </summary>
        private void tsmiDeleteInputSid_Click(object sender, EventArgs e)
        {
            LogicObject logic = CurrentLogic();
            if (logic == null || logic.input == null || dgvLogicInput.CurrentRow == null) return;
            string sSid = Convert.ToString(dgvLogicInput.Rows[dgvLogicInput.CurrentRow.Index].Cells[0].Value);
            string sKey = Convert.ToString(dgvLogicInput.Rows[dgvLogicInput.CurrentRow.Index].Cells[2].Value);
            LogicInput input = logic.input.Find(p => p.sid == sSid);
            if (input == null) return;
            if (input.condition != null) input.condition.RemoveAll(p => p.key == sKey);
            if (input.condition == null || input.condition.Count == 0) logic.input.Remove(input);
            dgvLogicInput.Rows.RemoveAt(dgvLogicInput.CurrentRow.Index);
            MarkLogicForSave(logic.sid);
        }

        /// <summary>
        /// Deletes the selected output (sid and key) from the current logic.
        /// </summary>
        private void tsmiDeleteOutputSid_Click(object sender, EventArgs e)
        {
            LogicObject logic = CurrentLogic();
            if (logic == null || logic.output == null || dgvLogicOutput.CurrentRow == null) return;
            string sSid = Convert.ToString(dgvLogicOutput.Rows[dgvLogicOutput.CurrentRow.Index].Cells[0].Value);
            string sKey = Convert.ToString(dgvLogicOutput.Rows[dgvLogicOutput.CurrentRow.Index].Cells[2].Value);
            LogicOutput output = logic.output.Find(p => p.sid == sSid);
            if (output == null) return;
            if (output.status != null) output.status.RemoveAll(p => p.key == sKey);
            if (output.status == null || output.status.Count == 0) logic.output.Remove(output);
            dgvLogicOutput.Rows.RemoveAt(dgvLogicOutput.CurrentRow.Index);
            MarkLogicForSave(logic.sid);
        }

        /// <summary>
        /// Deletes the selected row of the cycle grid from the current logic's cycle values.
        /// </summary>
        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            LogicObject logic = CurrentLogic();
            if (logic == null || dgvCycle.CurrentRow == null) return;
            string sValue = Convert.ToString(dgvCycle.Rows[dgvCycle.CurrentRow.Index].Cells[0].Value);
            if (logic.cycle != null && logic.cycle.value != null) logic.cycle.value.Remove(sValue);
            dgvCycle.Rows.RemoveAt(dgvCycle.CurrentRow.Index);
            MarkLogicForSave(logic.sid);
        }

        /// <summary>
        /// Sets the current logic's notices from the mail, app and message boxes.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            LogicObject logic = CurrentLogic();
            if (logic == null) return;
            logic.notice = new List<NoticeLogicType>();
            if (chbMail.Checked) logic.notice.Add(new NoticeLogicType { key = "mail", value = tbMail.Text });
            if (chbApp.Checked) logic.notice.Add(new NoticeLogicType { key = "app", value = tbApp.Text });
            if (chbMessage.Checked) logic.notice.Add(new NoticeLogicType { key = "message", value = tbMessage.Text });
            MarkLogicForSave(logic.sid);
        }

        private void button10_Click(object sender, EventArgs e)
        {
            toolStripMenuItem1_Click(sender, e);
        }
        /// <summary>
        /// The date rule type of the logic's time condition: week (P2), month (P3), year (P4) and
        /// date range (P5) each show their own panel, in the panels' order; the others none.
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            P2.Visible = cbType.SelectedIndex == 1;
            P3.Visible = cbType.SelectedIndex == 2;
            P4.Visible = cbType.SelectedIndex == 3;
            P5.Visible = cbType.SelectedIndex == 4;
        }
        #endregion

        #region security
        /// <summary>
        /// Shows the inputs and outputs of the zone clicked in dgvSecurityList (column 0 its sid).
        /// </summary>
        private void dgvSecurityList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || isLoadingSecurity) return;
            dgvInput.Rows.Clear();
            dgvStartOutput.Rows.Clear();
            string sSid = Convert.ToString(dgvSecurityList.Rows[e.RowIndex].Cells[0].Value);
            if (myGateway.SecurityLists == null || myGateway.SecurityLists.objects == null) return;
            SecurityListObj zone = myGateway.SecurityLists.objects.Find(p => p.sid == sSid);
            if (zone == null) return;
            if (zone.input != null)
            {
                foreach (SecurityInputWithbyPass input in zone.input)
                {
                    if (input.condition == null) continue;
                    foreach (SecurityFunc f in input.condition)
                        dgvInput.Rows.Add(input.sid, SidName(input.sid), f.key, f.value, input.bypass);
                }
            }
            if (zone.output != null)
            {
                foreach (SecurityInput output in zone.output)
                {
                    if (output.status == null) continue;
                    foreach (SecurityFunc f in output.status)
                        dgvStartOutput.Rows.Add(output.sid, SidName(output.sid), f.key, f.value);
                }
            }
        }

        private string SidName(string sSid)
        {
            if (myGateway.SidLists == null || myGateway.SidLists.objects == null) return "";
            sidObject sid = myGateway.SidLists.objects.ToList().Find(p => p.sid == sSid);
            return sid == null ? "" : sid.name;
        }

        /// <summary>
        /// Column 2 names the zone.
        /// </summary>
        private void dgvSecurityList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isLoadingSecurity || e.RowIndex < 0 || e.ColumnIndex != 2) return;
            if (myGateway.SecurityLists == null || myGateway.SecurityLists.objects == null) return;
            string sSid = Convert.ToString(dgvSecurityList.Rows[e.RowIndex].Cells[0].Value);
            SecurityListObj zone = myGateway.SecurityLists.objects.Find(p => p.sid == sSid);
            if (zone != null) zone.name = Convert.ToString(dgvSecurityList.Rows[e.RowIndex].Cells[2].Value);
        }

        /// <summary>
        /// Arms (Tag "1") or disarms (Tag "0") the selected zone: the item's Tag is the status sent.
        /// </summary>
        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            if (dgvSecurityList.CurrentRow == null) return;
            string sSid = Convert.ToString(dgvSecurityList.Rows[dgvSecurityList.CurrentRow.Index].Cells[0].Value);
            if (sSid == "") return;
            ControlSecurity control = new ControlSecurity();
            control.id = myGateway.getMessageID();
            control.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
            control.objects = new List<ControlSecurityObj>();
            control.objects.Add(new ControlSecurityObj { sid = sSid, status = (sender as ToolStripMenuItem).Tag.ToString() });
            myGateway.FinalTcpSendArray(control, GateWay.setSecurityStatusTopic, false);
        }

        /// <summary>
        /// Deletes the selected ordinary zone (rows after the three fixed ones) from the gateway, as
        /// a logic or scene is deleted: its sid in a list sent to the delete topic.
        /// </summary>
        private void btnDeleteSecurity_Click(object sender, EventArgs e)
        {
            if (dgvSecurityList.CurrentRow == null || dgvSecurityList.CurrentRow.Index < 3) return;
            string sSid = Convert.ToString(dgvSecurityList.Rows[dgvSecurityList.CurrentRow.Index].Cells[0].Value);
            SecurityList sendSecurity = new SecurityList();
            sendSecurity.id = myGateway.getMessageID();
            sendSecurity.time_stamp = RENVETOSysPF.ConvertDateTimeLong13().ToString();
            sendSecurity.objects = new List<SecurityListObj> { new SecurityListObj { sid = sSid } };
            myGateway.FinalTcpSendArray(sendSecurity, GateWay.deleteSecurityTopic, false);
            if (myGateway.SecurityLists != null && myGateway.SecurityLists.objects != null)
                myGateway.SecurityLists.objects.RemoveAll(p => p.sid == sSid);
            dgvSecurityList.Rows.RemoveAt(dgvSecurityList.CurrentRow.Index);
        }
        #endregion

        #region drivers
        private void dgvDrivers_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvDrivers.IsCurrentCellDirty)
                dgvDrivers.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Column 0 turns a driver on or off in the driver list read from the gateway.
        /// </summary>
        private void dgvDrivers_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 0 || myGateway.myDriversNameAndCode == null) return;
            if (e.RowIndex >= myGateway.myDriversNameAndCode.Count) return;
            myGateway.myDriversNameAndCode[e.RowIndex].DriverEnable = Convert.ToBoolean(dgvDrivers.Rows[e.RowIndex].Cells[0].Value);
        }

        /// <summary>
        /// Sends a driver file chosen on this computer to the gateway to install, as the online
        /// driver download does with the file it fetched.
        /// </summary>
        private void btnUploadZiP_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            if (CsConst.sFileInitialDirectory != "") ofd.InitialDirectory = CsConst.sFileInitialDirectory;
            if (ofd.ShowDialog() != DialogResult.OK) return;
            SendDriverFile(ofd.FileName);
        }

        /// <summary>
        /// Shows the driver code of the selected driver's name.
        /// </summary>
        private void btnCreatDriverCode_Click(object sender, EventArgs e)
        {
            if (dgvDrivers.CurrentRow == null) return;
            string sName = Convert.ToString(dgvDrivers.Rows[dgvDrivers.CurrentRow.Index].Cells[1].Value);
            MessageBox.Show(GateWay.getDriverCode(sName));
        }

        /// <summary>
        /// Turns the selected driver off in the driver list read from the gateway.
        /// </summary>
        private void tsmiUninstallDriver_Click(object sender, EventArgs e)
        {
            if (dgvDrivers.CurrentRow == null || myGateway.myDriversNameAndCode == null) return;
            int iRow = dgvDrivers.CurrentRow.Index;
            if (iRow >= myGateway.myDriversNameAndCode.Count) return;
            dgvDrivers.Rows[iRow].Cells[0].Value = false;
            myGateway.myDriversNameAndCode[iRow].DriverEnable = false;
        }

        /// <summary>
        /// Gives the gateway the home picked in the home list (unbind clears it); the gateway's
        /// settings carry it when they are written.
        /// </summary>
        private void tsmBind_Click(object sender, EventArgs e)
        {
            if (IotEdit.myProjects.projects == null || cbHomeInfos.SelectedIndex < 0) return;
            IotCloud home = IotEdit.myProjects.projects.Find(p => p.projectName == cbHomeInfos.Text);
            if (home == null) return;
            myGateway.objects.homeId = home.homeId;
        }

        private void tsmUnbind_Click(object sender, EventArgs e)
        {
            myGateway.objects.homeId = "";
            cbHomeInfos.SelectedIndex = -1;
        }
        #endregion

        #region gateway page
        private void btnReadSysTime_Click(object sender, EventArgs e)
        {
            myGateway.ReadSysTime();
        }

        private void btnReadLocation_Click(object sender, EventArgs e)
        {
            myGateway.ReadLocation();
        }

        /// <summary>
        /// Backs the gateway up into the folder chosen here: the gateway's file is written there
        /// when the backup succeeds (WYR_GatewayDelegateEvent_BackupSuccess).
        /// </summary>
        private void btnBackup_Click(object sender, EventArgs e)
        {
            strFileName = SelectPath();
            isSaveFile = false;
            myGateway.AskGatewayForBackUpData(myGateway.objects.ip_address);
        }

        /// <summary>
        /// Restores the backup file chosen here into the gateway (GateWay.RestoreGateWay); the
        /// gateway asks for the file's packets and reports the restore (AddResponseState).
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            if (ofd.ShowDialog() != DialogResult.OK) return;
            myGateway.RestoreGateWay(ofd.FileName);
        }

        /// <summary>
        /// The name typed on the gateway page becomes the gateway's name, which the page's save
        /// (btnSave4: GateWay.UploadDimmerInfosToBuffer, gateway/edit) writes.
        /// </summary>
        private void tbGwName_TextChanged(object sender, EventArgs e)
        {
            if (myGateway == null) return;
            isSaveGwName = true;
            myGateway.objects.device_name = tbGwName.Text;
        }
        #endregion

        /// <summary>
        /// Ends any edit in the grids so the last change reaches the gateway data before closing.
        /// </summary>
        private void frmGatewayA_FormClosing(object sender, FormClosingEventArgs e)
        {
            dgvScenes.EndEdit();
            dgvSceneTargets.EndEdit();
            dgvLogic.EndEdit();
            dgvDevices.EndEdit();
        }
    }
}
