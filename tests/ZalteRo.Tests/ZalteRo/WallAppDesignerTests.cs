using System.IO;
using System.Linq;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;
using static ZalteRo.Tests.Ui;

namespace ZalteRo.Tests.ZalteRo
{
    public class WallAppDesignerTests
    {
        /// <summary>
        /// Opens the list as the main window does (ProjectList(0, 1)); onShown acts on it, and the
        /// project window it opens is returned.
        /// </summary>
        static frmThirdApp OpenFromTheList(System.Action<ProjectList> onShown)
        {
            ProjectList list = new ProjectList(0, 1);
            // Holds an exception thrown by the callback, so the list still closes, its loop ends,
            // and the exception is rethrown only after Application.Run returns.
            System.Exception failed = null;
            list.Shown += (s, e) =>
            {
                try { onShown(list); }
                catch (System.Exception exc) { failed = exc; }
                // The menu action may already have disposed the list, for example when running a
                // project; in that case it is not closed again.
                if (!list.IsDisposed) list.Close();
            };
            Application.Run(list);
            if (failed != null) throw failed;
            // Single throws when no project window opened or when an earlier one is still open.
            frmThirdApp opened = Application.OpenForms.OfType<frmThirdApp>().Single();
            // Lets the new window handle its pending messages before the caller reads its
            // controls.
            Application.DoEvents();
            return opened;
        }

        /// <summary>
        /// The title is the project's name, which names its save file iLifeData\&lt;name&gt;.dat.
        /// </summary>
        static string ProjectName(frmThirdApp frm)
        {
            return frm.Text;
        }

        /// <summary>
        /// The device channel grid: a bus dimmer (1-60 in the online list) added to a new project's
        /// room from the bus tree, its node selected, is listed with its address and channel (the
        /// rows carry the designer's icons from Icon/iLife).
        /// </summary>
        [Fact]
        public void BusDimmerAddedToARoom_ItsChannelIsListedInTheGrid()
        {
            // A fresh temp ini file, so the settings this test reads start empty instead of coming
            // from a shared file.
            CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(Path.GetTempFileName());
            CsConst.myOnlines.Clear();
            // The single online entry becomes the first node of tvDevices.
            CsConst.myOnlines.Add(new DevOnLine { bytSub = 1, bytDev = 60, DeviceType = 1, DevName = "1-60\\Dimmer", intDIndex = 1 });
            // the designer's icons, which the build puts beside the program (here the test runner)
            string icons = Path.Combine(Application.StartupPath, "Icon", "iLife");
            // The folder is created and the files are overwritten, so a repeated run does not fail
            // on existing icons.
            Directory.CreateDirectory(icons);
            foreach (string icon in Directory.GetFiles(Path.Combine(Path.GetDirectoryName(typeof(WallAppDesignerTests).Assembly.Location), "Icon", "iLife")))
                File.Copy(icon, Path.Combine(icons, Path.GetFileName(icon)), true);
            frmThirdApp app = OpenFromTheList(l => ((DataGridView)l.Controls.Find("dgvProjectList", true).Single()).ContextMenuStrip.Items["newProjectToolStripMenuItem"].PerformClick());
            string name = ProjectName(app);
            try
            {
                Find<Button>(app, "btnAddRoom").PerformClick();
                TreeView tvAll = Find<TreeView>(app, "tvAll");
                // The new room is the first top node; it must be selected so that tsmAdd adds
                // devices to it.
                tvAll.SelectedNode = tvAll.Nodes[0];
                TreeView tvDevices = Find<TreeView>(app, "tvDevices");
                // Only checked device nodes are added by tsmAdd.
                tvDevices.Nodes[0].Checked = true;
                tvDevices.ContextMenuStrip.Items["tsmAdd"].PerformClick();
                // Selecting the device node under the room fills dgvCMD.
                tvAll.SelectedNode = tvAll.Nodes[0].Nodes[0];

                DataGridView grid = Find<DataGridView>(app, "dgvCMD");
                // Columns 2 to 4 give subnet 1, device 60 and channel 1, so the single row reads
                // "1 60 1".
                Assert.Equal(new[] { "1 60 1" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value + " " + r.Cells[3].Value + " " + r.Cells[4].Value));
            }
            finally
            {
                app.Close();
                // The file path is built from the title taken before the window closed.
                File.Delete(Application.StartupPath + "\\iLifeData\\" + name + ".dat");
                CsConst.myOnlines.Clear();
            }
        }

        /// <summary>
        /// A new wall-app project gets a room with the bus device found on the bus (the stand-in's
        /// dimmer 1-60 in the online list, added from the bus tree) and a scene; it is saved, opened
        /// again from the list with both, and imported into another project by the window's import
        /// (the list in import mode).
        /// </summary>
        [Fact]
        public void NewProject_RoomWithBusDeviceAndScene_SavedReopenedAndImported()
        {
            CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(Path.GetTempFileName());
            CsConst.myOnlines.Clear();
            CsConst.myOnlines.Add(new DevOnLine { bytSub = 1, bytDev = 60, DeviceType = 1, DevName = "1-60\\Dimmer", intDIndex = 1 });
            string folder = Application.StartupPath + "\\iLifeData\\";
            string first = null, second = null;
            frmThirdApp app = OpenFromTheList(l => ((DataGridView)l.Controls.Find("dgvProjectList", true).Single()).ContextMenuStrip.Items["newProjectToolStripMenuItem"].PerformClick());
            first = ProjectName(app);
            try
            {
                Find<Button>(app, "btnAddRoom").PerformClick();
                TreeView tvAll = Find<TreeView>(app, "tvAll");
                tvAll.SelectedNode = tvAll.Nodes[0];
                TreeView tvDevices = Find<TreeView>(app, "tvDevices");
                tvDevices.Nodes[0].Checked = true;
                tvDevices.ContextMenuStrip.Items["tsmAdd"].PerformClick();
                Find<Button>(app, "btnAddScene").PerformClick();
                Find<ToolStrip>(app, "toolStripXiaobai").Items["toolStripButtonSave"].PerformClick();
                // Closed before reopening, because the helper allows only one open frmThirdApp.
                app.Close();

                frmThirdApp reopened = OpenFromTheList(l =>
                {
                    DataGridView grid = (DataGridView)l.Controls.Find("dgvProjectList", true).Single();
                    // Rows are matched on column 2, the project name, so other saved projects in
                    // the folder do not matter.
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[2].Value == first).Cells[2];
                    grid.ContextMenuStrip.Items["runProjectToolStripMenuItem"].PerformClick();
                });
                RenvetoDevice device = reopened.myProjectList[0].RoomsList.Single().DevicesList.Single();
                Assert.Equal(new byte[] { 1, 60 }, new[] { device.subnetID, device.deviceID });
                Assert.Single(reopened.myProjectList[0].ScenesList);
                TreeView reopenedTree = Find<TreeView>(reopened, "tvAll");
                // The reopened room's only child node carries the online list's device name.
                Assert.Equal(new[] { "1-60\\Dimmer" }, reopenedTree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                reopened.Close();

                frmThirdApp other = OpenFromTheList(l => ((DataGridView)l.Controls.Find("dgvProjectList", true).Single()).ContextMenuStrip.Items["newProjectToolStripMenuItem"].PerformClick());
                second = ProjectName(other);
                // Clicking tsb2 shows the list in import mode while the click is still running, so
                // the choice of project is made from Application.Idle once that list is visible.
                // The handler removes itself first so it acts only once.
                Application.Idle += PickFirstInImportList;
                void PickFirstInImportList(object s, System.EventArgs e)
                {
                    ProjectList importList = Application.OpenForms.OfType<ProjectList>().FirstOrDefault();
                    if (importList == null || !importList.Visible) return;
                    Application.Idle -= PickFirstInImportList;
                    DataGridView grid = (DataGridView)importList.Controls.Find("dgvProjectList", true).Single();
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[2].Value == first).Cells[2];
                    grid.ContextMenuStrip.Items["runProjectToolStripMenuItem"].PerformClick();
                }
                Find<ToolStrip>(other, "toolStripXiaobai").Items["tsb2"].PerformClick();

                // The assertions run after PerformClick returns, when the imported project's
                // device, subnet 1, is already in place.
                Assert.Equal(1, other.myProjectList[0].RoomsList.Single().DevicesList.Single().subnetID);
                Assert.Equal(2, Find<TreeView>(other, "tvAll").Nodes.Count);
                other.Close();
            }
            finally
            {
                // Closes any project windows left open by a failed step before their files are
                // deleted. A name is still null when the test failed before that window opened.
                foreach (frmThirdApp open in Application.OpenForms.OfType<frmThirdApp>().ToList())
                    open.Close();
                foreach (string name in new[] { first, second })
                    if (name != null) File.Delete(folder + name + ".dat");
                CsConst.myOnlines.Clear();
            }
        }

        /// <summary>
        /// A new project's room and bus network module (Device > OneIP > OnePortBus), saved and opened again,
        /// its node selected: 255 typed into the subnet box is set back to 254, and the module keeps
        /// the 254 the box shows.
        /// </summary>
        [Fact]
        public void NetworkModuleSubnet255_TheBoxAndTheModuleBothKeep254()
        {
            // No online entry is needed, because the module comes from the Device menu rather than
            // the bus tree.
            CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(Path.GetTempFileName());
            string folder = Application.StartupPath + "\\iLifeData\\";
            frmThirdApp app = OpenFromTheList(l => ((DataGridView)l.Controls.Find("dgvProjectList", true).Single()).ContextMenuStrip.Items["newProjectToolStripMenuItem"].PerformClick());
            string name = ProjectName(app);
            try
            {
                Find<Button>(app, "btnAddRoom").PerformClick();
                ToolStripMenuItem device = (ToolStripMenuItem)Find<MenuStrip>(app, "menuStripDevice").Items["deviceToolStripMenuItem"];
                ((ToolStripMenuItem)device.DropDownItems["onePortToolStripMenuItem"]).DropDownItems["onePortBusToolStripMenuItem"].PerformClick();
                Find<ToolStrip>(app, "toolStripXiaobai").Items["toolStripButtonSave"].PerformClick();
                app.Close();

                frmThirdApp reopened = OpenFromTheList(l =>
                {
                    DataGridView grid = (DataGridView)l.Controls.Find("dgvProjectList", true).Single();
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[2].Value == name).Cells[2];
                    grid.ContextMenuStrip.Items["runProjectToolStripMenuItem"].PerformClick();
                });
                TreeView tvAll = Find<TreeView>(reopened, "tvAll");
                // After reopening, the module sits under the second top node, which matches
                // RoomsList[1] below.
                tvAll.SelectedNode = tvAll.Nodes[1].Nodes[0];
                TextBox subnet = Find<TextBox>(reopened, "txtNetSubID");
                // Setting Text raises the box's change handling; the assertion expects both the
                // box and the module to hold 254 afterwards.
                subnet.Text = "255";

                RenvetoDevice module = reopened.myProjectList[0].RoomsList[1].DevicesList.Single();
                Assert.Equal("254 254", subnet.Text + " " + module.subnetID);
            }
            finally
            {
                foreach (frmThirdApp open in Application.OpenForms.OfType<frmThirdApp>().ToList())
                    open.Close();
                // Only this test's project file is removed.
                File.Delete(folder + name + ".dat");
            }
        }
    }
}
