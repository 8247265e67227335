using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValdaRix.DevicesEntity;
using ZoneInfo = DeviceCommon.GVP.ZoneInfo;

namespace ZalteRo
{
    /// <summary>
    /// The monitoring-project window's state, its constructor and the handlers its layout names
    /// that no other piece holds. The project (areas, modules, functions) is read from the
    /// monitoring server (UserHelper.Http_Url) when the window opens and on Refresh; areas are
    /// added, renamed and deleted on the server as the area tree is edited; functions are kept in
    /// myGvpProject and go up with "Synchronous Data" (btnUpload_Click).
    /// </summary>
    public partial class frmGraphicalMonitoring : Form
    {
        private GvpProjectInformation myGvpProject;
        private GraphicalMonitoringDevicesUpload selectFunction;
        private DeviceCommon.GVP.SpkTypeReply mySpkType;
        private bool bIsDealingProcess;
        private bool isLoadDgvBusOtherModule;
        private string sSelectAreaName = "0";

        public frmGraphicalMonitoring()
        {
            InitializeComponent();
        }

        private void frmGraphicalMonitoring_Load(object sender, EventArgs e)
        {
            ReadProjectFromServer();
            LoadOnlineDevices();
        }

        /// <summary>
        /// Reads the project's areas, modules and functions from the monitoring server and shows
        /// the area tree. The data box list stays unset: the first function added makes one
        /// (AutoAddDbBoxWhenAddFunction).
        /// </summary>
        private void ReadProjectFromServer()
        {
            myGvpProject = new GvpProjectInformation();
            myGvpProject.ReadAllAreaInformation("");
            myGvpProject.ReadAllModuleListFromServer();
            myGvpProject.ReadAllFunctionListFromServer();
            if (myGvpProject.responeObjBackAreas == null) myGvpProject.responeObjBackAreas = new List<ZoneInfo>();
            if (myGvpProject.responeObjBackModules == null) myGvpProject.responeObjBackModules = new List<ModuleInfo>();
            if (myGvpProject.responeObjBackFunction == null) myGvpProject.responeObjBackFunction = new List<GraphicalMonitoringDevicesUpload>();
            ShowAreas();
        }

        /// <summary>
        /// The online devices, each with its channels, to pick functions from (tsmAdd_Click reads
        /// a device node's Name as intDIndex and a channel node's Name as the channel).
        /// </summary>
        private void LoadOnlineDevices()
        {
            tvDevices.Nodes.Clear();
            if (CsConst.myOnlines == null)
                return;
            foreach (DevOnLine dev in CsConst.myOnlines)
            {
                TreeNode node = tvDevices.Nodes.Add(dev.intDIndex.ToString(), dev.bytSub + "-" + dev.bytDev + " " + dev.DevName);
                DeviceTypeList type = CsConst.myDeviceTypeLists.Find(p => p.DeviceType == dev.DeviceType);
                int channels = type == null ? 0 : type.MaxValue;
                for (int i = 1; i <= channels; i++)
                    node.Nodes.Add(i.ToString(), dev.DevName + "-" + i);
            }
        }

        /// <summary>
        /// The area tree: the project (an area whose parent is "0") at the top, each area under
        /// its parent; a node's Name is the area's Guid. The area column of the function list
        /// offers the area names.
        /// </summary>
        private void ShowAreas()
        {
            tvArea.Nodes.Clear();
            clAreano.Items.Clear();
            List<ZoneInfo> areas = myGvpProject.responeObjBackAreas;
            foreach (ZoneInfo zone in areas)
            {
                clAreano.Items.Add(zone.ZoneName);
                if (zone.ParentZoneGuid == null || zone.ParentZoneGuid == "0" || !areas.Exists(p => p.ZoneGuid == zone.ParentZoneGuid))
                    AddAreaNode(tvArea.Nodes, zone);
            }
            tvArea.ExpandAll();
            if (tvArea.Nodes.Count > 0)
                tvArea.SelectedNode = tvArea.Nodes[0];
        }

        private void AddAreaNode(TreeNodeCollection nodes, ZoneInfo zone)
        {
            TreeNode node = nodes.Add(zone.ZoneGuid, zone.ZoneName);
            foreach (ZoneInfo child in myGvpProject.responeObjBackAreas.Where(p => p.ParentZoneGuid == zone.ZoneGuid))
                AddAreaNode(node.Nodes, child);
        }

        /// <summary>
        /// Shows a function as a row of the function list: the columns the edit handler
        /// (dgvBusFuncitonDevice_CellValueChanged) reads back, column 11 the function's index and
        /// column 15 its Guid.
        /// </summary>
        private void AddFunctionToDataGridview(GraphicalMonitoringDevicesUpload function, int index)
        {
            ModuleInfo module = myGvpProject.responeObjBackModules.Find(p => p.ModuleGuid == function.ModuleGuid);
            ZoneInfo zone = myGvpProject.responeObjBackAreas.Find(p => p.ZoneGuid == function.ZoneGuid);
            string type = CsConst.mstrINIDefault.IniReadValue("GVPFunctionType", (10000 + function.DeviceFunctionType).ToString(), "");
            // The new row's cells are no edit: the edit handler would copy them into the selected
            // rows' functions (under Mono adding a row raises CellValueChanged).
            bool dealing = bIsDealingProcess;
            bIsDealingProcess = true;
            dgvBusFuncitonDevice.Rows.Add(
                index.ToString(),
                dgvType.Items.Contains(type) ? type : null,
                function.ProtocolStyle >= 1 && function.ProtocolStyle <= clProtocol.Items.Count ? clProtocol.Items[function.ProtocolStyle - 1] : null,
                function.Bus_SubnetID.ToString(),
                function.Bus_DeviceID.ToString(),
                function.Bus_Channel.ToString(),
                function.ZoneGuid,
                function.DeviceType.ToString(),
                zone != null && clAreano.Items.Contains(zone.ZoneName) ? zone.ZoneName : null,
                AddressText(function.KNX_GroupAddress),
                function.ModuleGuid,
                index.ToString(),
                AddressText(function.KNX_FeedbackAddress),
                module == null ? "" : module.ModuleName,
                function.DeviceName,
                function.DeviceGuid);
            bIsDealingProcess = dealing;
        }

        /// <summary>
        /// The first group address of a KNX address list as the edit handler reads it back:
        /// four hex digits, high byte first.
        /// </summary>
        private static string AddressText(byte[] address)
        {
            if (address == null || address.Length < 2)
                return "";
            return (address[0] * 0x100 + address[1]).ToString("X4");
        }

        /// <summary>
        /// The Guid of the area of that name; "0" (not assigned) when no area has it.
        /// </summary>
        private string GetGuidFromZoneName(string sZoneName)
        {
            ZoneInfo zone = myGvpProject.responeObjBackAreas.Find(p => p.ZoneName == sZoneName);
            return zone == null ? "0" : zone.ZoneGuid;
        }

        /// <summary>
        /// Refresh: signs in to the monitoring server and reads the project again.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            UserHelper.GetCurrentGVPVersion();
            UserHelper.UserLogin();
            ReadProjectFromServer();
        }

        /// <summary>
        /// Add project: a project of the name typed beside the button is made on the server.
        /// </summary>
        private void btnAddParamName_Click(object sender, EventArgs e)
        {
            if (myGvpProject == null || textBox1.Text.Trim() == "")
                return;
            myGvpProject.responeProject = new List<GvpProject> { new GvpProject { ZoneGuid = Guid.NewGuid().ToString(), ZoneName = textBox1.Text.Trim() } };
            if (myGvpProject.CreateNewProject())
            {
                myGvpProject.ReadAllAreaInformation("");
                ShowAreas();
            }
        }

        /// <summary>
        /// Query all areas: the area tree is read again from the server.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            if (myGvpProject == null)
                return;
            myGvpProject.ReadAllAreaInformation("");
            if (myGvpProject.responeObjBackAreas == null) myGvpProject.responeObjBackAreas = new List<ZoneInfo>();
            ShowAreas();
        }

        /// <summary>
        /// Add zone: a new area under the selected one is made on the server and its name opened
        /// for editing.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (myGvpProject == null || tvArea.SelectedNode == null)
                return;
            TreeNode parent = tvArea.SelectedNode;
            ZoneInfo zone = new ZoneInfo();
            zone.ZoneGuid = Guid.NewGuid().ToString();
            zone.ZoneName = btnAddZone.Text + " " + (myGvpProject.responeObjBackAreas.Count + 1);
            zone.ParentZoneGuid = parent.Name;
            if (!myGvpProject.UploadZoneInformationToGvpServer(zone))
                return;
            myGvpProject.responeObjBackAreas.Add(zone);
            clAreano.Items.Add(zone.ZoneName);
            TreeNode node = parent.Nodes.Add(zone.ZoneGuid, zone.ZoneName);
            tvArea.SelectedNode = node;
            node.BeginEdit();
        }

        /// <summary>
        /// Delete zone: the selected area goes from the server and the tree is read again.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (myGvpProject == null || tvArea.SelectedNode == null)
                return;
            ZoneInfo zone = myGvpProject.responeObjBackAreas.Find(p => p.ZoneGuid == tvArea.SelectedNode.Name);
            if (zone != null && myGvpProject.DeleteAreaInformation(zone))
                button13_Click(sender, e);
        }

        /// <summary>
        /// A renamed area is renamed on the server: the project by its own call, any other area
        /// by ZoneModify.
        /// </summary>
        private void tvArea_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (myGvpProject == null || e.Label == null || e.Label.Trim() == "")
                return;
            ZoneInfo zone = myGvpProject.responeObjBackAreas.Find(p => p.ZoneGuid == e.Node.Name);
            if (zone == null)
                return;
            int item = clAreano.Items.IndexOf(zone.ZoneName);
            zone.ZoneName = e.Label.Trim();
            if (item >= 0) clAreano.Items[item] = zone.ZoneName;
            if (zone.ParentZoneGuid == "0")
                myGvpProject.ModifyProjectNameToGvpServer();
            else
                myGvpProject.ModifyZoneInformationToGvpServer(zone);
        }

        /// <summary>
        /// The row's function (by its Guid, column 15) becomes the selected one and its KNX
        /// addresses are shown.
        /// </summary>
        private void dgvBusFuncitonDevice_SelectionChanged(object sender, EventArgs e)
        {
            if (bIsDealingProcess || myGvpProject == null || dgvBusFuncitonDevice.CurrentRow == null)
                return;
            object guid = dgvBusFuncitonDevice[15, dgvBusFuncitonDevice.CurrentRow.Index].Value;
            selectFunction = guid == null ? null : myGvpProject.responeObjBackFunction.Find(p => p.DeviceGuid == guid.ToString());
            DisplayGroupAddressAccordingToSelectedFunction();
        }

        private void dgvBusFuncitonDevice_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvBusFuncitonDevice_SelectionChanged(sender, e);
        }

        /// <summary>
        /// Delete on the channel menu: the selected functions go, as with the list's own menu.
        /// </summary>
        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            deleteToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Devices dropped on a list are added as the device tree's Add does.
        /// </summary>
        private void dgvBusFuncitonDevice_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        private void dgvBusFuncitonDevice_DragDrop(object sender, DragEventArgs e)
        {
            tsmAdd_Click(sender, e);
        }

        private void dgvBusOtherModule_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        private void dgvBusOtherModule_DragDrop(object sender, DragEventArgs e)
        {
            tsmAdd_Click(sender, e);
        }

        /// <summary>
        /// KNX Add: a KNX module with numMult functions of the chosen function type, all in the
        /// selected area, the first taking the control and feedback addresses shown.
        /// </summary>
        private void btnAddDevices_Click(object sender, EventArgs e)
        {
            if (myGvpProject == null)
                return;
            AutoAddDbBoxWhenAddFunction(null);
            string sModuleGuid = AutoAddDeviceWhenAddFunction(1, null, cbFunction.SelectedIndex);
            if (sModuleGuid == "")
                return;
            for (int i = 0; i < numMult.Value; i++)
            {
                GraphicalMonitoringDevicesUpload function = new GraphicalMonitoringDevicesUpload();
                function.DeviceGuid = Guid.NewGuid().ToString();
                function.DeviceName = cbFunction.Text + "-" + (i + 1);
                function.DeviceFunctionType = cbFunction.SelectedIndex;
                function.ProtocolStyle = 2;
                function.ModuleGuid = sModuleGuid;
                function.ZoneGuid = sSelectAreaName;
                function.Bus_Channel = (byte)(i + 1);
                function.SceneNumber = (byte)sceneNumber.Value;
                if (i == 0)
                {
                    function.KNX_GroupAddress = RENVETOSysPF.EIBGroupAddressConvertToArray(eibControl.Text);
                    function.KNX_FeedbackAddress = RENVETOSysPF.EIBGroupAddressConvertToArray(eibFeedback.Text);
                }
                function.NewAddOrNeedDelete = 1;
                myGvpProject.responeObjBackFunction.Add(function);
                AddFunctionToDataGridview(function, myGvpProject.responeObjBackFunction.Count);
            }
            myGvpProject.bIsNeedUpdate[4] = true;
        }

        /// <summary>
        /// KNX Modify: the control and feedback addresses shown go to the selected function (to
        /// every selected row's function when "modify all" is ticked).
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            if (myGvpProject == null || selectFunction == null)
                return;
            List<GraphicalMonitoringDevicesUpload> functions = new List<GraphicalMonitoringDevicesUpload> { selectFunction };
            if (chbModifyAll.Checked)
            {
                foreach (DataGridViewRow row in dgvBusFuncitonDevice.SelectedRows)
                {
                    GraphicalMonitoringDevicesUpload f = myGvpProject.responeObjBackFunction.Find(p => p.DeviceGuid == row.Cells[15].Value.ToString());
                    if (f != null && !functions.Contains(f)) functions.Add(f);
                }
            }
            foreach (GraphicalMonitoringDevicesUpload f in functions)
            {
                f.KNX_GroupAddress = RENVETOSysPF.EIBGroupAddressConvertToArray(eibControl.Text);
                f.KNX_FeedbackAddress = RENVETOSysPF.EIBGroupAddressConvertToArray(eibFeedback.Text);
                if (cbFunction.SelectedIndex == 12)
                    f.SceneNumber = (byte)sceneNumber.Value;
            }
            myGvpProject.bIsNeedUpdate[4] = true;
            tvArea_AfterSelect(tvArea, null);
        }

        /// <summary>
        /// One port Read: the online device of that subnet and device ID fills the module boxes.
        /// </summary>
        private void btnReadOnePort_Click(object sender, EventArgs e)
        {
            if (CsConst.myOnlines == null)
                return;
            DevOnLine dev = CsConst.myOnlines.Find(p => p.bytSub.ToString() == tbOnePortSubID.Text.Trim() && p.bytDev.ToString() == tbOnePortDevID.Text.Trim());
            if (dev == null)
                return;
            tbOnePortIP.Text = dev.strIP;
            if (dev.MAC == null || dev.MAC == CsConst.mstrUnRead || dev.MAC == "")
                dev.MAC = RENVETOSysPF.ReadDeviceMac(dev.bytSub, dev.bytDev, false);
            tbMac.Text = dev.MAC;
        }

        /// <summary>
        /// One port Add: that online device is added to the project as a bus module.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (myGvpProject == null || CsConst.myOnlines == null)
                return;
            DevOnLine dev = CsConst.myOnlines.Find(p => p.bytSub.ToString() == tbOnePortSubID.Text.Trim() && p.bytDev.ToString() == tbOnePortDevID.Text.Trim());
            if (dev == null)
                return;
            AutoAddDbBoxWhenAddFunction(dev);
            tbGUID.Text = AutoAddDeviceWhenAddFunction(0, dev, 0);
        }

        /// <summary>
        /// The online panel's refresh mark: the device tree is filled again.
        /// </summary>
        private void P9Item1_Click(object sender, EventArgs e)
        {
            LoadOnlineDevices();
        }

        /// <summary>
        /// A control placed in the online panel's header shows the refresh mark beside it.
        /// </summary>
        private void P9Item2_ControlAdded(object sender, ControlEventArgs e)
        {
            P9Item1.Visible = true;
        }
    }
}
