/*
 * Runs the program's own start-up in-process. It points to a fresh temporary database, calls
 * ZalteRo.Program.LoadSettings through reflection, then creates frmMain with
 * Activator.CreateInstance (non-public constructors allowed) and runs it with Application.Run. All
 * the work happens in the main window's Shown handler, because the search dialog, the menu click
 * and the windows they open need a running message loop. The handler only records row counts, the
 * created target and any exception into locals, then closes the windows; the assertions run after
 * the loop ends. Each test starts a bus device server with a dimmer at 1-1 and a relay at 1-2, and
 * Dispose stops it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;
using static ZalteRo.Tests.Ui;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// Templates > Target creation from the program's start (settings with a new local database, so
    /// the shipped device type catalogue; the main window; a bus search of the stand-in's dimmer and
    /// relay): the window lists each device's channels, a relay channel picked there makes a
    /// single-channel target, and the motion sensor window's "Targets create" finds the window the
    /// menu opened (in its frame) instead of failing.
    /// </summary>
    public class TargetCreationTests : IDisposable
    {
        /// <summary>
        /// Any type of the program's assembly will do here; it is used to look up ZalteRo.Program
        /// and ZalteRo.frmMain by name.
        /// </summary>
        static readonly Assembly ZalteRoAssembly = typeof(global::ZalteRo.RENVETOSysPF).Assembly;
        readonly global::BusDevice.BusDeviceServer server;

        public TargetCreationTests()
        {
            server = global::BusDevice.Program.FromSettings(new[] { "--port", "0", "--device", "1,1,dimmer,Dimmer 1", "--device", "1,2,relay,Relay 1" });
            server.Start();
        }

        public void Dispose()
        {
            server.Stop();
        }

        [Fact]
        public void OpenedFromTheMenu_ListsDimmerAndRelayChannels_AndMakesATarget()
        {
            // A new file name on each run, so LoadSettings finds no database from an earlier run.
            global::CommonUserControl.DataModule.strDataBasePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".db");
            ZalteRoAssembly.GetType("ZalteRo.Program").GetMethod("LoadSettings").Invoke(null, null);
            CommonHelper.myLocalIP = "127.0.0.1";
            CsConst.myDestIP = "127.0.0.1";
            CsConst.myDesPort = server.Port;
            // A single search pass with a 500 ms wait keeps the search short; the server answers
            // over loopback.
            FrmProcess.SearchTimes = 1;
            FrmProcess.SearchWaitMilliseconds = 500;
            int lighting = 0, relay = 0, designs = 0;
            string target = null;
            Exception caller = null;
            var frm = (Form)Activator.CreateInstance(ZalteRoAssembly.GetType("ZalteRo.frmMain"), true);
            frm.Shown += (s, e) =>
            {
                // The search dialog gets CsConst.DgvMain and runs modally, so it has finished
                // before Target create is clicked.
                using (var search = new FrmProcess(CsConst.DgvMain, "", "", 0, 0, false))
                    search.ShowDialog();
                var templates = (ToolStripDropDownItem)Find<ToolStrip>(frm, "toolStrip1").Items["tbTemplates"];
                templates.DropDownItems["tsmTargetCreate"].PerformClick();
                // Single: the menu click must have opened exactly one FrmEasyDesign.
                FrmEasyDesign design = Application.OpenForms.OfType<FrmEasyDesign>().Single();
                lighting = design.dgvLighting.RowCount;
                // The relay tab is selected before dgvRelay is read and used.
                Find<TabControl>(design, "tabDevice").SelectedTab = Find<TabPage>(design, "tabPage5");
                DataGridView dgvRelay = Find<DataGridView>(design, "dgvRelay");
                relay = dgvRelay.RowCount;
                dgvRelay.ClearSelection();
                // Only the second relay row (index 1) is selected, and tsmL1 makes a target from
                // it. The expected "1: 1-2 2" means one target row whose second and third cells
                // give device 1-2, with 2 in the fifth cell.
                dgvRelay.Rows[1].Selected = true;
                dgvRelay.ContextMenuStrip.Items["tsmL1"].PerformClick();
                DataGridView dgvTargetTmp = Find<DataGridView>(design, "dgvTargetTmp");
                target = dgvTargetTmp.RowCount + ": " + dgvTargetTmp[1, 0].Value + "-" + dgvTargetTmp[2, 0].Value + " " + dgvTargetTmp[4, 0].Value;
                using (var motion = new frmMotion())
                {
                    try
                    {
                        // The private handler is called directly. An exception inside it arrives
                        // wrapped in TargetInvocationException, so its inner exception is kept for
                        // the assertion.
                        typeof(frmMotion).GetMethod("btnTargetCreat_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(motion, new object[] { null, EventArgs.Empty });
                    }
                    catch (TargetInvocationException ex)
                    {
                        caller = ex.InnerException;
                    }
                }
                // Counted before anything is closed: exactly one FrmEasyDesign means the motion
                // window used the open design window rather than opening a second one.
                designs = Application.OpenForms.OfType<FrmEasyDesign>().Count();
                // The design window is disposed through its top-level control, which also removes
                // the frame it sits in.
                design.TopLevelControl.Dispose();
                // Closing the main window ends Application.Run, and the assertions below then run.
                frm.Close();
            };
            Application.Run(frm);

            Assert.Equal(4, lighting);
            Assert.Equal(4, relay);
            Assert.Equal("1: 1-2 2", target);
            Assert.Null(caller);
            Assert.Equal(1, designs);
        }
    }
}
