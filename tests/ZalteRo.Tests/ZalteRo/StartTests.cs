using System;
using System.Linq;
using System.Reflection;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    public class StartTests
    {
        // Program and frmMain are internal to the program; they are reached through its assembly.
        static readonly Assembly ZalteRoAssembly = typeof(global::ZalteRo.RENVETOSysPF).Assembly;

        /// <summary>
        /// What Main does before it opens the main window
        /// </summary>
        internal static void LoadSettings()
        {
            ZalteRoAssembly.GetType("ZalteRo.Program").GetMethod("LoadSettings").Invoke(null, null);
        }

        /// <summary>
        /// Main's setup with the program's bus pointed at the started bus device stand-in on this machine
        /// </summary>
        private static void LoadSettingsOnStandIn(global::BusDevice.BusDeviceServer server)
        {
            LoadSettings();
            CommonHelper.myLocalIP = "127.0.0.1";
            CsConst.myDestIP = "127.0.0.1";
            CsConst.myDesPort = server.Port;
        }

        internal static Form NewMainWindow()
        {
            return (Form)Activator.CreateInstance(ZalteRoAssembly.GetType("ZalteRo.frmMain"), true);
        }

        /// <summary>
        /// The start the program runs: Main's setup (settings, language texts), then frmMain opened,
        /// shown with its menus and online-device grid and the bus socket up, and closed again.
        /// (The socket's own close calls Shutdown first, which Linux refuses on an unconnected UDP socket;
        /// the socket then goes with the process.)
        /// </summary>
        [Fact]
        public void MainWindowOpensWithTextsMenusGridAndSocketThenCloses()
        {
            LoadSettings();

            string title = null, helpMenu = null;
            int gridColumns = 0;
            bool socketOpenWhileShown = false;
            var frm = NewMainWindow();
            frm.Shown += (s, e) =>
            {
                title = frm.Text;
                var toolStrip = (ToolStrip)frm.Controls.Find("toolStrip1", true).Single();
                helpMenu = toolStrip.Items["tbHelp"].Text;
                gridColumns = ((DataGridView)frm.Controls.Find("dgOnline", true).Single()).ColumnCount;
                socketOpenWhileShown = IsOpenOnPort6000(BusSocket());
                frm.Close();
            };
            Application.Run(frm);

            Assert.Equal("ZalteRo", title);
            Assert.Equal("Help", helpMenu);
            Assert.Equal(15, gridColumns);
            Assert.True(socketOpenWhileShown, "bus socket up while the window is shown");
            Assert.True(frm.IsDisposed);
        }

        /// <summary>
        /// The language menu (Eng/Chn) reloads the main window's texts from the other language file
        /// and keeps the choice in ini\Default.ini for the next start; the library's date chooser follows it.
        /// </summary>
        [Fact]
        public void LanguageMenuSwitchesTextsAndKeepsTheChoice()
        {
            LoadSettings();
            var settings = new global::CommonUserControl.IniFile((string)ZalteRoAssembly.GetType("ZalteRo.Program").GetProperty("DefaultIniPath").GetValue(null, null));
            string chinese = null, english = null, saved = null;
            int calendar = 0;
            var frm = NewMainWindow();
            frm.Shown += (s, e) =>
            {
                var toolStrip = (ToolStrip)frm.Controls.Find("toolStrip1", true).Single();
                var language = (ToolStripDropDownItem)toolStrip.Items["tsbLanguage"];
                language.DropDownItems["Chn"].PerformClick();
                chinese = toolStrip.Items["tbHelp"].Text;
                using (var date = new global::CommonUserControl.FrmChooseDate())
                {
                    date.Show();
                    calendar = Ui.Find<global::CommonUserControl.MonthCalander>(date, "monthCalander1").LanguageID;
                }
                saved = settings.IniReadValue("LanguageID", "Value", "");
                language.DropDownItems["Eng"].PerformClick();
                english = toolStrip.Items["tbHelp"].Text;
                frm.Close();
            };
            Application.Run(frm);

            Assert.Equal("帮助", chinese);
            Assert.Equal(1, calendar);
            Assert.Equal("1", saved);
            Assert.Equal("Help", english);
            Assert.Equal("0", settings.IniReadValue("LanguageID", "Value", ""));
        }

        /// <summary>
        /// The list's "auto read version" reads each online device's firmware version (0xEFFD) from
        /// the bus device stand-in; a device that doesn't answer gets N/A. (The grid's column is filled
        /// from the worker's progress, which Mono may hand to another test's thread, so the devices'
        /// versions are checked.)
        /// </summary>
        [Fact]
        public void AutoReadVersionReadsEachDevicesVersion()
        {
            var server = global::BusDevice.Program.FromSettings(new[] { "--port", "0", "--device", "1,1,relay,Relay 1" });
            byte[] version = new byte[22];
            System.Text.Encoding.ASCII.GetBytes("IO_V01.02_2026").CopyTo(version, 0);
            server.Devices[0].Keep(0xEFFD, new byte[0], version);
            server.Start();
            try
            {
                LoadSettingsOnStandIn(server);
                CsConst.myOnlines.Add(new DevOnLine { bytSub = 1, bytDev = 1, DeviceType = 3537, intDIndex = 1, DevName = "1-1\\Relay 1", strIP = "127.0.0.1" });
                CsConst.myOnlines.Add(new DevOnLine { bytSub = 1, bytDev = 9, DeviceType = 3537, intDIndex = 2, DevName = "1-9\\", strIP = "127.0.0.1" });
                var versions = new object[2];
                var frm = NewMainWindow();
                frm.Shown += (s, e) =>
                {
                    // as a user, once the shortcut window has built its tree (its worker sorts the online list)
                    var shortCut = frm.OwnedForms.OfType<global::ZalteRo.FrmMainShortCut>().Single();
                    var building = (System.ComponentModel.BackgroundWorker)typeof(global::ZalteRo.FrmMainShortCut)
                        .GetField("backgroundWorker1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(shortCut);
                    Ui.WaitFor(() => !building.IsBusy);
                    var grid = (DataGridView)frm.Controls.Find("dgOnline", true).Single();
                    var menu = grid.ContextMenuStrip;
                    menu.Items.Find("tsmAutoVersion", true).Single().PerformClick();
                    var until = DateTime.Now.AddSeconds(20);
                    // the shortcut window sorts the list by remark (the unnamed one first): devices found by address
                    Func<byte, DevOnLine> device = dev => CsConst.myOnlines.Single(d => d.bytDev == dev);
                    while (DateTime.Now < until && (device(9).strVersion != CsConst.mstrUnRead || string.IsNullOrEmpty(device(1).strVersion)))
                        Application.DoEvents();
                    versions[0] = device(1).strVersion;
                    versions[1] = device(9).strVersion;
                    frm.Close();
                };
                Application.Run(frm);

                Assert.Equal(new object[] { "IO_V01.02_2026", CsConst.mstrUnRead }, versions);
            }
            finally
            {
                server.Stop();
                CsConst.myOnlines.Clear();
            }
        }

        /// <summary>
        /// The online list's commands on the main window's grid: "Search" on a listed device searches
        /// the bus (the stand-ins answer; the listed one, with no remark as an address set by button
        /// leaves it, is kept and shows its remark, the new one added with its address and remark), "Delete" removes the selected row and its device, "Clear" empties both.
        /// </summary>
        [Fact]
        public void ListSearchAddsTheAnsweringDevices_DeleteAndClearRemoveThem()
        {
            var server = global::BusDevice.Program.FromSettings(new[] { "--port", "0", "--device", "1,1,relay,Relay 1", "--device", "1,2,dimmer,Dimmer 1" });
            server.Start();
            try
            {
                LoadSettingsOnStandIn(server);
                global::ZalteRo.FrmProcess.SearchTimes = 1;
                global::ZalteRo.FrmProcess.SearchWaitMilliseconds = 500;
                CsConst.myOnlines.Clear();
                CsConst.myOnlines.Add(new DevOnLine { bytSub = 1, bytDev = 1, DeviceType = 3537, intDIndex = 1, DevName = "1-1\\", strIP = "127.0.0.1" });
                string[] found = null;
                int afterDelete = -1, devicesAfterDelete = -1, afterClear = -1, devicesAfterClear = -1;
                var frm = NewMainWindow();
                frm.Shown += (s, e) =>
                {
                    var grid = (DataGridView)frm.Controls.Find("dgOnline", true).Single();
                    var menu = grid.ContextMenuStrip;
                    // the shortcut window's tree, once built, lists its device in the grid anew
                    Ui.WaitFor(() => Ui.Find<TreeView>(frm.OwnedForms.Single(f => f.Name == "FrmMainShortCut"), "tvList").Nodes.Count > 0);
                    grid.CurrentCell = grid[2, 0];
                    menu.Items.Find("tbSearch", true).Single().PerformClick();
                    found = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value + "-" + r.Cells[4].Value + " " + r.Cells[6].Value).OrderBy(x => x).ToArray();
                    grid.CurrentCell = grid[2, grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[4].Value.ToString() == "2").Index];
                    menu.Items.Find("DeleteOneDevice", true).Single().PerformClick();
                    afterDelete = grid.RowCount;
                    devicesAfterDelete = CsConst.myOnlines.Count;
                    menu.Items.Find("toolStripMenuItem3", true).Single().PerformClick();
                    afterClear = grid.RowCount;
                    devicesAfterClear = CsConst.myOnlines.Count;
                    frm.Close();
                };
                Application.Run(frm);

                Assert.Equal(new[] { "1-1 Relay 1", "1-2 Dimmer 1" }, found);
                Assert.Equal(new[] { 1, 1 }, new[] { afterDelete, devicesAfterDelete });
                Assert.Equal(new[] { 0, 0 }, new[] { afterClear, devicesAfterClear });
            }
            finally
            {
                server.Stop();
                CsConst.myOnlines.Clear();
            }
        }

        /// <summary>
        /// The shortcut window frmMain shows beside it (FrmMainShortCut): with an empty list its Search
        /// finds the stand-in's five devices, its tree groups them under the hotel host's remark
        /// (building--floor--room; the devices behind the same address join that room), and the room
        /// lists them all with their remarks in the online grid.
        /// </summary>
        [Fact]
        public void ShortCutSearch_ListsTheBusDevicesWithRemarks_AndItsTreeGroupsThem()
        {
            string[] tree = null, listed = null;
            RunShortCutSearch((frm, shortcut, tvList, grid) =>
            {
                tree = new[] { tvList.Nodes.Count.ToString(), tvList.Nodes[0].Text, tvList.Nodes[0].Nodes[0].Text, tvList.Nodes[0].Nodes[0].Nodes[0].Text };
                listed = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value + "-" + r.Cells[4].Value + " " + r.Cells[6].Value).ToArray();
            });

            Assert.Equal(new[] { "1", "Tower", "3", "301" }, tree);
            Assert.Equal(new[] { "1-1 Relay 1", "1-2 Hall", "1-3 Panel 1", "1-4 Sensor 1", "1-30 Tower--3--301" }, listed);
        }

        /// <summary>
        /// A device that stops answering is offline after the shortcut window's next search, and the
        /// main window's status bar (its timer) counts it.
        /// </summary>
        [Fact]
        public void DeviceThatStopsAnswering_IsOfflineAfterTheNextSearch_AndTheBarCountsIt()
        {
            bool relayOnline = true;
            string online = null, offline = null;
            RunShortCutSearch((frm, shortcut, tvList, grid) =>
            {
                lock (server.Devices) server.Devices.RemoveAll(d => d.DeviceType == 3537);
                // the bar's timer ticks every 30 s in the program; here sooner
                ((Timer)frm.GetType().GetField("timer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm)).Interval = 200;
                Ui.Find<Button>(shortcut, "btnSearch").PerformClick();
                var bar = ((StatusStrip)Ui.Find<Control>(frm, "statusStrip1")).Items;
                Ui.WaitFor(() => bar["tspOffline"].Text == "1");
                relayOnline = CsConst.myOnlines.Single(d => d.bytDev == 1).isOnline;
                online = bar["tspOnline"].Text;
                offline = bar["tspOffline"].Text;
            });

            Assert.False(relayOnline);
            Assert.Equal(new[] { "4", "1" }, new[] { online, offline });
        }

        private global::BusDevice.BusDeviceServer server;

        /// <summary>
        /// The program's start with an empty list and the stand-in holding a hotel host, a relay, a
        /// dimmer, a panel and a sensor: the shortcut window's Search, then its room chosen in its tree;
        /// then more (main window, shortcut window, its tree, the online grid) while the window is up.
        /// </summary>
        private void RunShortCutSearch(Action<Form, Form, TreeView, DataGridView> more)
        {
            server = global::BusDevice.Program.FromSettings(new[] { "--port", "0", "--device", "1,30,3512,Tower--3--301", "--device", "1,1,relay,Relay 1",
                "--device", "1,2,dimmer,Hall", "--device", "1,3,panel,Panel 1", "--device", "1,4,sensor,Sensor 1" });
            server.Start();
            try
            {
                LoadSettingsOnStandIn(server);
                global::ZalteRo.FrmProcess.SearchTimes = 1;
                global::ZalteRo.FrmProcess.SearchWaitMilliseconds = 500;
                CsConst.myOnlines.Clear();
                var frm = NewMainWindow();
                frm.Shown += (s, e) =>
                {
                    Form shortcut = frm.OwnedForms.Single(f => f.Name == "FrmMainShortCut");
                    var tvList = Ui.Find<TreeView>(shortcut, "tvList");
                    Ui.Find<Button>(shortcut, "btnSearch").PerformClick();
                    Ui.WaitFor(() => tvList.Nodes.Count > 0);
                    tvList.SelectedNode = tvList.Nodes[0].Nodes[0].Nodes[0];
                    more(frm, shortcut, tvList, Ui.Find<DataGridView>(frm, "dgOnline"));
                    frm.Close();
                };
                Application.Run(frm);
            }
            finally
            {
                server.Stop();
                CsConst.myOnlines.Clear();
            }
        }

        /// <summary>
        /// The socket the bus data is sent and received on (HDLUDP's own)
        /// </summary>
        private static Socket BusSocket()
        {
            return (Socket)typeof(HDLUDP).GetField("hjSocket", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        private static bool IsOpenOnPort6000(Socket socket)
        {
            try
            {
                return socket != null && ((IPEndPoint)socket.LocalEndPoint).Port == 6000;
            }
            catch (ObjectDisposedException)
            {
                return false;
            }
        }
    }
}
