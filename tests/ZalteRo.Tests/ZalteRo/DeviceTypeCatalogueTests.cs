/*
 * Starts a BusDevice server with two devices and aims the program's settings and a new temporary
 * database at it. It then runs the main window, and once the window is shown it runs a single
 * FrmProcess search into CsConst.DgvMain. Columns 4 and 5 of the dgOnline grid are then read and
 * compared with each device's catalogue name.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonUserControl;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    public class DeviceTypeCatalogueTests
    {
        static readonly Assembly ZalteRoAssembly = typeof(global::ZalteRo.RENVETOSysPF).Assembly;

        /// <summary>
        /// First start with a new database: the catalogue is filled from the program's device type
        /// lists, and the bus search into the main window's grid (CsConst.DgvMain) shows each stand-in's family.
        /// </summary>
        [Fact]
        public void SearchShowsEachStandInsCatalogueName()
        {
            // Port 0 lets the server take any free port; server.Port reads it back for
            // CsConst.myDesPort.
            var server = global::BusDevice.Program.FromSettings(new[] { "--port", "0", "--device", "1,1,dimmer,Dimmer 1", "--device", "1,2,sensor,Sensor 1" });
            server.Start();
            try
            {
                // A new database file on every run means LoadSettings starts from an empty
                // catalogue.
                DataModule.strDataBasePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
                ZalteRoAssembly.GetType("ZalteRo.Program").GetMethod("LoadSettings").Invoke(null, null);
                CommonHelper.myLocalIP = "127.0.0.1";
                CsConst.myDestIP = "127.0.0.1";
                CsConst.myDesPort = server.Port;
                // Devices left from other tests are removed, so only the two from this server can
                // be listed.
                CsConst.myOnlines.Clear();
                // One search round with a 500 ms wait keeps the search short.
                global::ZalteRo.FrmProcess.SearchTimes = 1;
                global::ZalteRo.FrmProcess.SearchWaitMilliseconds = 500;
                string[] models = null;
                var frm = (Form)Activator.CreateInstance(ZalteRoAssembly.GetType("ZalteRo.frmMain"), true);
                frm.Shown += (s, e) =>
                {
                    var grid = (DataGridView)frm.Controls.Find("dgOnline", true).Single();
                    using (var search = new global::ZalteRo.FrmProcess(CsConst.DgvMain, "", "", 0, 0, false))
                        search.ShowDialog();
                    // The pairs are sorted, so the order in which the devices answer does not
                    // matter.
                    models = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[4].Value + " " + r.Cells[5].Value).OrderBy(m => m).ToArray();
                    frm.Close();
                };
                // Application.Run returns once the Shown handler closes the window, and only then
                // are the collected models asserted.
                Application.Run(frm);

                Assert.Equal(new[] { "1 Dimmer", "2 Sensor_Mini" }, models);
            }
            finally
            {
                server.Stop();
                // The shared online list is emptied again for later tests.
                CsConst.myOnlines.Clear();
            }
        }
    }
}
