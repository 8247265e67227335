/*
 * Tests the wall-app project list against real files in the iLifeData folder under
 * Application.StartupPath. Each test writes its own project .dat file, runs ProjectList in a
 * message loop, acts in the Shown handler, and asserts after the loop on what it recorded; finally
 * deletes the files it made. The rename test answers the program's input dialog from a timer,
 * because that dialog opens inside the menu click and keeps the click from returning until it is
 * answered.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    public class WallAppProjectListTests
    {
        /// <summary>
        /// The wall-app project list as the main window opens it (ProjectList(0, 1)): it lists the
        /// projects of the iLife data folder, and "new project" opens the project window under the
        /// next free name and closes the list.
        /// </summary>
        [Fact]
        public void ProjectList_ListsTheSavedProjects_AndNewProjectOpensItsWindow()
        {
            global::DeviceCommon.CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(Path.GetTempFileName());
            string folder = Application.StartupPath + "\\iLifeData\\";
            Directory.CreateDirectory(folder);
            string saved = folder + "WallAppListed.dat";
            // An empty file is enough to be listed; it appears as WallAppListed, the file name
            // without .dat.
            File.WriteAllText(saved, "");
            try
            {
                ProjectList list = new ProjectList(0, 1);
                string[] listed = null;
                list.Shown += (s, e) =>
                {
                    DataGridView grid = (DataGridView)list.Controls.Find("dgvProjectList", true).Single();
                    // The names are recorded before the new-project click, because that click
                    // opens the designer and closes the list.
                    listed = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value).ToArray();
                    grid.ContextMenuStrip.Items["newProjectToolStripMenuItem"].PerformClick();
                };
                Application.Run(list);

                Assert.Contains("WallAppListed", listed);
                frmThirdApp opened = Application.OpenForms.OfType<frmThirdApp>().Single();
                // The new name is "New project" followed by one more than the number of listed
                // projects: with 3 listed, the window is titled New project4.
                Assert.Equal("New project" + (listed.Length + 1), opened.Text);
                Assert.True(list.IsDisposed);
                opened.Close();
            }
            finally
            {
                File.Delete(saved);
            }
        }

        /// <summary>
        /// "Rename project" asks for the new name with the program's input dialog, renames the
        /// project's .dat file and lists it under the new name.
        /// </summary>
        [Fact]
        public void RenameProject_RenamesItsFile_AndTheListShowsTheNewName()
        {
            global::DeviceCommon.CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(Path.GetTempFileName());
            string folder = Application.StartupPath + "\\iLifeData\\";
            Directory.CreateDirectory(folder);
            string saved = folder + "WallAppOldName.dat";
            // Non-empty content, so the check after the rename shows the file was moved rather
            // than created again empty.
            File.WriteAllText(saved, "<project/>");
            try
            {
                ProjectList list = new ProjectList(0, 1);
                string[] listed = null;
                // A WinForms timer ticks on the UI thread, so it keeps firing while the modal
                // dialog runs its own loop. It checks every 100 ms for FrmInputCardNum and stops
                // as soon as it has answered.
                var answer = new Timer { Interval = 100 };
                answer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.OfType<FrmInputCardNum>().FirstOrDefault();
                    if (dialog == null) return;
                    answer.Stop();
                    dialog.Controls.Find("txtCard", true).Single().Text = "WallAppNewName";
                    ((Button)dialog.Controls.Find("btnOK", true).Single()).PerformClick();
                };
                list.Shown += (s, e) =>
                {
                    DataGridView grid = (DataGridView)list.Controls.Find("dgvProjectList", true).Single();
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[2].Value == "WallAppOldName").Cells[2];
                    // Started just before the click, because the click does not return until the
                    // dialog has been closed.
                    answer.Start();
                    grid.ContextMenuStrip.Items["renameProjectToolStripMenuItem"].PerformClick();
                    // Read after the click returns, so the grid already shows the renamed project.
                    listed = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value).ToArray();
                    list.Close();
                };
                Application.Run(list);

                Assert.Contains("WallAppNewName", listed);
                Assert.DoesNotContain("WallAppOldName", listed);
                Assert.Equal("<project/>", File.ReadAllText(folder + "WallAppNewName.dat"));
            }
            finally
            {
                // Both names are deleted, so the file is removed whichever name it ended up under.
                File.Delete(saved);
                File.Delete(folder + "WallAppNewName.dat");
            }
        }
    }
}
