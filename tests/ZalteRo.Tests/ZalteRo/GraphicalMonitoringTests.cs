using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;
using static ZalteRo.Tests.Ui;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// A monitoring project built in its window (frmGraphicalMonitoring) and uploaded to the
    /// monitoring server stand-in (stubs/GvpServer) on 127.0.0.1, then read back through the
    /// program's own calls (GvpProjectInformation).
    /// </summary>
    public class GraphicalMonitoringTests
    {
        /// <summary>
        /// Add project, Add zone, an online dimmer's channels ticked in the device tree (the shipped
        /// catalogue's 4) and added (bus functions of the new area, with their bus module), then
        /// Synchronous Data: the server has the area under the project, the module and a function for
        /// each channel, once each. Message boxes (the upload's reply) are closed.
        /// </summary>
        [Fact]
        public void AreaWithABusFunctionBuiltInTheWindowUploadsAndReadsBack()
        {
            // No accounts, unlike the refused-project test below, where an account table makes the
            // server refuse a caller who is not signed in.
            var server = new global::GvpServer.GvpService(global::ZalteRo.UserHelper.AesKey, new Dictionary<string, string>());
            server.Start("http://127.0.0.1:18098/");
            // A Windows Forms timer ticks on this thread's message loop, which keeps running
            // inside a modal dialog; each tick closes every modal form then open, such as the box
            // the upload replies with.
            var boxes = new Timer { Interval = 50 };
            boxes.Tick += (s, e) =>
            {
                // ToList copies the set first, because closing a form changes
                // Application.OpenForms while it is being walked.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    box.Close();
            };
            boxes.Start();
            try
            {
                global::ZalteRo.UserHelper.Http_Url = "127.0.0.1:18098";
                // A fresh temporary INI file keeps settings from other tests or runs out of the
                // window.
                CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(System.IO.Path.GetTempFileName());
                // The only online device is a type 606 dimmer at 1-6, so it is the first node of
                // the device tree used below.
                CsConst.myOnlines = new List<DevOnLine> { new DevOnLine { intDIndex = 1, bytSub = 1, bytDev = 6, DeviceType = 606, DevName = "Dimmer", MAC = "01-02-03-04-05-06-07-08", strIP = "127.0.0.1" } };
                ShippedCatalogue.Load();
                string project, area;
                int channels;
                using (var form = new global::ZalteRo.frmGraphicalMonitoring())
                {
                    form.Show();
                    Find<TextBox>(form, "textBox1").Text = "Plant";
                    Find<Button>(form, "btnAddParamName").PerformClick();
                    TreeView areas = Find<TreeView>(form, "tvArea");
                    // Add project leaves the new project node selected, and its Name is the guid
                    // the server stores as ZoneGuid.
                    project = areas.SelectedNode.Name;
                    Find<Button>(form, "btnAddZone").PerformClick();
                    // Add zone selects the new area under the project, so this is the area's guid.
                    area = areas.SelectedNode.Name;

                    TabControl tabs = Find<TabControl>(form, "tabControl3");
                    tabs.SelectedTab = tabs.TabPages["tabBus"];
                    TreeView devices = Find<TreeView>(form, "tvDevices");
                    // Counted before ticking: the catalogue's channels for type 606, asserted to
                    // be 4 below.
                    channels = devices.Nodes[0].Nodes.Count;
                    // Ticking the device node stands for ticking its channels; tsmAdd then adds
                    // them as bus functions of the selected area.
                    devices.Nodes[0].Checked = true;
                    devices.ContextMenuStrip.Items["tsmAdd"].PerformClick();

                    // Synchronous Data; its reply box is closed by the timer.
                    Find<Button>(form, "btnUpload").PerformClick();
                }

                var back = new global::ZalteRo.GvpProjectInformation();
                // Each area prints as ZoneGuid/ParentZoneGuid, and the project row also gets a
                // literal "Plant/", so the name itself is not compared. For a project P and area A
                // the reads must be "P/Plant/0" then "A/P": the project has parent 0 and the area
                // hangs under it.
                Assert.Equal(new[] { project + "/Plant/0", area + "/" + project }, back.ReadAllAreaInformation(project).Select(a => a.ZoneGuid + "/" + (a.ZoneGuid == project ? "Plant/" : "") + a.ParentZoneGuid));
                Assert.True(back.ReadAllModuleListFromServer());
                Assert.True(back.ReadAllFunctionListFromServer());
                // Assert.Single fails on zero or two modules, so the four functions must share one
                // module.
                var module = Assert.Single(back.responeObjBackModules);
                Assert.Equal(4, channels);
                // Subnet, device number and MAC come from the online dimmer, and a dimmer maps to
                // the relay module type.
                Assert.Equal("1-6 01-02-03-04-05-06-07-08 renveto_relay_", module.ModuleSubnet + "-" + module.ModuleDeviceNumber + " " + module.ModuleMac + " " + module.ModuleType);
                // Sorted so the server's order does not matter; each of channels 1 to 4 must
                // appear once, with function type 2.
                Assert.Equal(new[] { "1-6-1 2", "1-6-2 2", "1-6-3 2", "1-6-4 2" },
                    back.responeObjBackFunction.Select(f => f.Bus_SubnetID + "-" + f.Bus_DeviceID + "-" + f.Bus_Channel + " " + f.DeviceFunctionType).OrderBy(f => f));
                // Ties every function to the single module and to the area added in the window.
                Assert.All(back.responeObjBackFunction, f => Assert.Equal(module.ModuleGuid + " " + area, f.ModuleGuid + " " + f.ZoneGuid));
            }
            finally
            {
                // Stopping frees port 18098 for the next test, which starts its own server there.
                boxes.Dispose();
                server.Stop();
            }
        }

        /// <summary>
        /// An online curtain module's channels ticked in the device tree and added, then Synchronous
        /// Data: the server has its bus module in the motor (curtain) class.
        /// </summary>
        [Fact]
        public void CurtainFunctionsAdded_TheirModuleIsOfTheMotorClass()
        {
            var server = new global::GvpServer.GvpService(global::ZalteRo.UserHelper.AesKey, new Dictionary<string, string>());
            server.Start("http://127.0.0.1:18098/");
            var boxes = new Timer { Interval = 50 };
            boxes.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    box.Close();
            };
            boxes.Start();
            try
            {
                global::ZalteRo.UserHelper.Http_Url = "127.0.0.1:18098";
                CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(System.IO.Path.GetTempFileName());
                // A type 700 device at 1-7 takes the dimmer's place.
                CsConst.myOnlines = new List<DevOnLine> { new DevOnLine { intDIndex = 1, bytSub = 1, bytDev = 7, DeviceType = 700, DevName = "Curtain", MAC = "01-02-03-04-05-06-07-09", strIP = "127.0.0.1" } };
                ShippedCatalogue.Load();
                string project;
                using (var form = new global::ZalteRo.frmGraphicalMonitoring())
                {
                    form.Show();
                    Find<TextBox>(form, "textBox1").Text = "Plant";
                    Find<Button>(form, "btnAddParamName").PerformClick();
                    project = Find<TreeView>(form, "tvArea").SelectedNode.Name;
                    Find<Button>(form, "btnAddZone").PerformClick();
                    TabControl tabs = Find<TabControl>(form, "tabControl3");
                    tabs.SelectedTab = tabs.TabPages["tabBus"];
                    TreeView devices = Find<TreeView>(form, "tvDevices");
                    devices.Nodes[0].Checked = true;
                    devices.ContextMenuStrip.Items["tsmAdd"].PerformClick();
                    Find<Button>(form, "btnUpload").PerformClick();
                }

                var back = new global::ZalteRo.GvpProjectInformation();
                // The area read comes before the module read, as in the first test; its result is
                // not checked here.
                back.ReadAllAreaInformation(project);
                Assert.True(back.ReadAllModuleListFromServer());
                var module = Assert.Single(back.responeObjBackModules);
                // The curtain maps to a motor module type; no MAC is compared in this test.
                Assert.Equal("1-7 renveto_motor__0D_14__A_11_8_", module.ModuleSubnet + "-" + module.ModuleDeviceNumber + " " + module.ModuleType);
            }
            finally
            {
                boxes.Dispose();
                server.Stop();
            }
        }

        /// <summary>
        /// A module added in the window, then Delete all on the device tab with its row selected,
        /// answered Cancel: the module stays, and Synchronous Data uploads it.
        /// </summary>
        [Fact]
        public void DeleteAllModulesAnsweredCancel_TheModuleStaysAndIsUploaded()
        {
            var server = new global::GvpServer.GvpService(global::ZalteRo.UserHelper.AesKey, new Dictionary<string, string>());
            server.Start("http://127.0.0.1:18098/");
            var boxes = new Timer { Interval = 50 };
            boxes.Tick += (s, e) =>
            {
                // Sets Cancel instead of closing, so the delete confirmation is answered Cancel,
                // and so is the upload's reply box.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    box.DialogResult = DialogResult.Cancel;
            };
            boxes.Start();
            try
            {
                global::ZalteRo.UserHelper.Http_Url = "127.0.0.1:18098";
                CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(System.IO.Path.GetTempFileName());
                CsConst.myOnlines = new List<DevOnLine> { new DevOnLine { intDIndex = 1, bytSub = 1, bytDev = 6, DeviceType = 606, DevName = "Dimmer", MAC = "01-02-03-04-05-06-07-08", strIP = "127.0.0.1" } };
                ShippedCatalogue.Load();
                string project;
                int rowsLeft;
                using (var form = new global::ZalteRo.frmGraphicalMonitoring())
                {
                    form.Show();
                    Find<TextBox>(form, "textBox1").Text = "Plant";
                    Find<Button>(form, "btnAddParamName").PerformClick();
                    project = Find<TreeView>(form, "tvArea").SelectedNode.Name;
                    Find<Button>(form, "btnAddZone").PerformClick();
                    TabControl tabs = Find<TabControl>(form, "tabControl3");
                    tabs.SelectedTab = tabs.TabPages["tabBus"];
                    TreeView devices = Find<TreeView>(form, "tvDevices");
                    devices.Nodes[0].Checked = true;
                    devices.ContextMenuStrip.Items["tsmAdd"].PerformClick();

                    TabControl lists = Find<TabControl>(form, "tabControl1");
                    lists.SelectedTab = lists.TabPages["tabDevice"];
                    DataGridView modules = Find<DataGridView>(form, "dgvBusOtherModule");
                    // Selects the module row the delete acts on.
                    modules.Rows[0].Selected = true;
                    modules.ContextMenuStrip.Items["deleteToolStripMenuItem1"].PerformClick();
                    // Read while the window is still open, before the upload.
                    rowsLeft = modules.Rows.Count;

                    Find<Button>(form, "btnUpload").PerformClick();
                }

                // One row left means the Cancel kept the module in the window, and the server read
                // below shows it was uploaded.
                Assert.Equal(1, rowsLeft);
                var back = new global::ZalteRo.GvpProjectInformation();
                back.ReadAllAreaInformation(project);
                Assert.True(back.ReadAllModuleListFromServer());
                Assert.Single(back.responeObjBackModules);
            }
            finally
            {
                boxes.Dispose();
                server.Stop();
            }
        }

        /// <summary>
        /// Add project while not signed in to a server with accounts: the server refuses it (Not
        /// logged in), and the creation is not taken as done.
        /// </summary>
        [Fact]
        public void AddProjectRefusedByTheServer_IsNotTakenAsDone()
        {
            // An account table with one login, but no sign-in is made; there is no window, so no
            // box timer is started.
            var server = new global::GvpServer.GvpService(global::ZalteRo.UserHelper.AesKey, new Dictionary<string, string> { { "admin", "admin" } });
            server.Start("http://127.0.0.1:18098/");
            try
            {
                global::ZalteRo.UserHelper.Http_Url = "127.0.0.1:18098";
                var gvp = new global::ZalteRo.GvpProjectInformation();
                // One project with a fresh guid and a name is what CreateNewProject is asked to
                // create.
                gvp.responeProject = new List<global::ZalteRo.GvpProject> { new global::ZalteRo.GvpProject { ZoneGuid = System.Guid.NewGuid().ToString(), ZoneName = "Plant" } };
                // False is the refused case: the server's Not logged in answer must not count as a
                // created project.
                Assert.False(gvp.CreateNewProject());
            }
            finally
            {
                server.Stop();
            }
        }

        /// <summary>
        /// A KNX relay added on the KNX tab (its module with it), then Synchronous Data: the server
        /// has the KNX module.
        /// </summary>
        [Fact]
        public void KnxFunctionAdded_ItsModuleIsUploaded()
        {
            var server = new global::GvpServer.GvpService(global::ZalteRo.UserHelper.AesKey, new Dictionary<string, string>());
            server.Start("http://127.0.0.1:18098/");
            var boxes = new Timer { Interval = 50 };
            boxes.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    box.Close();
            };
            boxes.Start();
            try
            {
                global::ZalteRo.UserHelper.Http_Url = "127.0.0.1:18098";
                CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(System.IO.Path.GetTempFileName());
                // No online devices, since the KNX relay is added from the KNX tab and not from
                // the bus device tree.
                CsConst.myOnlines = new List<DevOnLine>();
                ShippedCatalogue.Load();
                string project;
                using (var form = new global::ZalteRo.frmGraphicalMonitoring())
                {
                    form.Show();
                    Find<TextBox>(form, "textBox1").Text = "Plant";
                    Find<Button>(form, "btnAddParamName").PerformClick();
                    project = Find<TreeView>(form, "tvArea").SelectedNode.Name;
                    Find<Button>(form, "btnAddZone").PerformClick();
                    TabControl tabs = Find<TabControl>(form, "tabControl3");
                    tabs.SelectedTab = tabs.TabPages["tabKnx"];
                    // Index 2 of the function list picks the relay, as the test name and the
                    // asserted module type expect.
                    Find<ComboBox>(form, "cbFunction").SelectedIndex = 2;
                    Find<Button>(form, "btnAddDevices").PerformClick();
                    // The upload carries the KNX function's module, which is added along with it.
                    Find<Button>(form, "btnUpload").PerformClick();
                }

                var back = new global::ZalteRo.GvpProjectInformation();
                back.ReadAllAreaInformation(project);
                Assert.True(back.ReadAllModuleListFromServer());
                var module = Assert.Single(back.responeObjBackModules);
                // The module carries the KNX protocol style together with the relay type.
                Assert.Equal("KNX_ renveto_relay_", module.ProtocolStyle + " " + module.ModuleType);
            }
            finally
            {
                boxes.Dispose();
                server.Stop();
            }
        }
    }
}
