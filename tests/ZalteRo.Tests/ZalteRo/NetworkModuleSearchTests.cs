using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// The network (RJ45) module search window against the bus device stand-in: its search finds only
    /// the IP module and shows the network information the module answers; its lock button, after
    /// the lock dialog, writes the lock flag and password to the module, which reads them back; its
    /// export writes the list to the chosen file. Opened for the project, a double-click on a module
    /// shows its project address.
    /// The window sends to port 6000 while open, so the stand-in listens on 127.0.0.2:6000.
    /// </summary>
    public class NetworkModuleSearchTests : IDisposable
    {
        readonly global::BusDevice.BusDeviceServer server;
        /// <summary>
        /// This is read before the constructor replaces the catalogue, so Dispose can restore it.
        /// </summary>
        readonly System.Collections.Generic.List<DeviceTypeList> catalogue = CsConst.myDeviceTypeLists;

        public NetworkModuleSearchTests()
        {
            server = global::BusDevice.Program.FromSettings(new[]
            {
                "--listen", "127.0.0.2", "--port", "6000",
                "--device", "1,5,228,IP Module",
                "--device", "1,1,relay,Relay 1",
                // network information 0xF037: IP, router, IP MAC, port 6000, mask
                "--data", "1,5,F037 =7F 00 00 02 C0 A8 01 01 00 11 22 33 44 55 17 70 FF FF FF 00",
                "--data", "1,5,303C =00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00",
            });
            server.Start();
            CommonHelper.myLocalIP = "127.0.0.1";
            CsConst.myDestIP = "127.0.0.2";
            CsConst.mySends = new HDLUDP();
            CsConst.myOnlineRJ45 = new System.Collections.Generic.List<DevOnLine>();
            CsConst.myDeviceTypeLists = new System.Collections.Generic.List<DeviceTypeList> { new DeviceTypeList { DeviceType = 228, Model = "IPM", DescribeInEng = "IP module" } };
            CsConst.iLanguageId = 0;
            FrmProcess.SearchTimes = 1;
            FrmProcess.SearchWaitMilliseconds = 500;
            HDLUDP.IniTheSocket(null);
        }

        public void Dispose()
        {
            HDLUDP.CloseTheSocket();
            server.Stop();
            CsConst.myDeviceTypeLists = catalogue;
        }

        /// <summary>
        /// Takes the first control of that name anywhere below the form, children included.
        /// Indexing the empty result throws if no control has that name.
        /// </summary>
        static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Returns every control below the parent, depth first, each one before its own children.
        /// It is used to reach the NetworkInForm inside a dialog.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        [Fact]
        public void Search_ShowsTheIPModuleWithItsNetworkInfo_ThenLockWritesFlagAndPassword()
        {
            using (var frm = new FrmSearchRJ45())
            {
                frm.Show();
                Find<Button>(frm, "btnSearch").PerformClick();
                DataGridView grid = Find<DataGridView>(frm, "dgvResult");
                // Columns 1 to 7, 10 and 13 are joined by spaces: subnet, device, name, IP,
                // router, mask, MAC, type and the lock state, which starts as
                // LockEnableFlag[1][0].
                Assert.Equal(new[] { "1 5 IP Module 127.0.0.2 192.168.1.1 255.255.255.0 00.11.22.33.44.55 228 " + CsConst.LockEnableFlag[1][0] },
                    grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", new[] { 1, 2, 3, 4, 5, 6, 7, 10, 13 }.Select(c => r.Cells[c].Value))).ToArray());

                // the lock dialog, answered as a user would: lock, password "abc"
                Timer answer = new Timer { Interval = 200 };
                // PerformClick on btnLock returns only after frmEncry is done. The answer
                // therefore comes from a timer that polls every 200 ms until the form is open,
                // then fills it in and presses OK.
                answer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms["frmEncry"];
                    if (dialog == null) return;
                    answer.Stop();
                    Find<CheckBox>(dialog, "chbLock").Checked = true;
                    Find<TextBox>(dialog, "txtPassword").Text = "abc";
                    Find<Button>(dialog, "btnOK").PerformClick();
                };
                answer.Start();
                Find<Button>(frm, "btnLock").PerformClick();
                answer.Dispose();

                Assert.Equal(CsConst.LockEnableFlag[1][1], grid.Rows[0].Cells[13].Value);
                // This is a fresh read of command 0x303C from 1-5 at 127.0.0.2. The reply lands in
                // CsConst.myReceiveTmp.myRevBuf, where bytes 25 to 29 should be the lock flag 1,
                // then "abc", then a 0.
                Assert.True(CsConst.mySends.AddBufToSndList(null, 0x303C, 1, 5, false, true, true, false, "127.0.0.2"));
                Assert.Equal(new byte[] { 1, (byte)'a', (byte)'b', (byte)'c', 0 }, CsConst.myReceiveTmp.myRevBuf.Skip(25).Take(5).ToArray());
                frm.Close();
            }
        }

        [Fact]
        public void OpenedForTheProject_ListsTheProjectsIPModulesOnly()
        {
            var onlines = CsConst.myOnlines;
            CsConst.myOnlines = new System.Collections.Generic.List<DevOnLine>
            {
                new DevOnLine { bytSub = 1, bytDev = 5, DeviceType = 228, DevName = "1-5\\Hall IP", strIP = "10.0.0.5", intDIndex = 1 },
                new DevOnLine { bytSub = 1, bytDev = 1, DeviceType = 3537, DevName = "1-1\\Relay", intDIndex = 2 },
            };
            try
            {
                using (var frm = new FrmSearchRJ45(true))
                {
                    frm.Show();
                    // Opened for the project, the window fills its list without a bus search. This
                    // loop waits up to 50 × 20 ms, about one second, for the first row, pumping
                    // messages meanwhile.
                    for (int i = 0; i < 50 && Find<DataGridView>(frm, "dgvResult").RowCount == 0; i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(20);
                    }
                    DataGridView grid = Find<DataGridView>(frm, "dgvResult");
                    // Only the type 228 device is listed and the 3537 device is left out. Cell 3
                    // shows the name after the backslash of "1-5\\Hall IP", and cell 4 shows its
                    // IP.
                    Assert.Equal(new[] { "Hall IP 10.0.0.5" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value + " " + r.Cells[4].Value).ToArray());
                    frm.Close();
                }
            }
            finally
            {
                CsConst.myOnlines = onlines;
            }
        }

        [Fact]
        public void OpenedForTheProject_ADoubleClickedModuleShowsItsProjectAddress()
        {
            var onlines = CsConst.myOnlines;
            CsConst.myOnlines = new System.Collections.Generic.List<DevOnLine> { new DevOnLine { bytSub = 1, bytDev = 5, DeviceType = 228, DevName = "1-5\\Hall IP", strIP = "10.0.0.5", intDIndex = 1 } };
            try
            {
                using (var frm = new FrmSearchRJ45(true))
                {
                    frm.Show();
                    DataGridView grid = Find<DataGridView>(frm, "dgvResult");
                    Ui.WaitFor(() => grid.RowCount > 0);
                    string shown = null;
                    Timer answer = new Timer { Interval = 100 };
                    // Invoke returns only once the dialog from the double-click is closed, so this
                    // timer reads the IP shown by the dialog's NetworkInForm and then closes it.
                    answer.Tick += (s, e) =>
                    {
                        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                        if (dialog == null) return;
                        answer.Stop();
                        shown = Descendants(dialog).OfType<NetworkInForm>().Single().strIP;
                        dialog.Close();
                    };
                    answer.Start();
                    // OnCellMouseDoubleClick is protected, so reflection raises the grid's
                    // double-click on column 3, row 0, as a left double click.
                    typeof(DataGridView).GetMethod("OnCellMouseDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(3, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)) });
                    answer.Dispose();
                    frm.Close();
                    Assert.Equal("10.0.0.5", shown);
                }
            }
            finally
            {
                CsConst.myOnlines = onlines;
            }
        }

        /// <summary>
        /// Export (the list's menu) writes the listed modules to the file chosen in the save dialog
        /// as ExcelHelp writes it: tab-separated text, the column titles first. (Its last step opens
        /// the file with the desktop's program, which Mono refuses for a data file: Access denied.)
        /// </summary>
        [Fact]
        public void Export_WritesTheListToTheChosenFile()
        {
            var onlines = CsConst.myOnlines;
            CsConst.myOnlines = new System.Collections.Generic.List<DevOnLine> { new DevOnLine { bytSub = 1, bytDev = 5, DeviceType = 228, DevName = "1-5\\Hall IP", strIP = "10.0.0.5", intDIndex = 1 } };
            // A unique name in the temp folder keeps runs apart. Finally deletes the file, and
            // File.Delete does nothing if the file was never written.
            string file = Path.Combine(Path.GetTempPath(), "rj45_" + Guid.NewGuid().ToString("N") + ".xls");
            try
            {
                using (var frm = new FrmSearchRJ45(true))
                {
                    frm.Show();
                    DataGridView grid = Find<DataGridView>(frm, "dgvResult");
                    Ui.WaitFor(() => grid.RowCount > 0);
                    var boxes = new System.Collections.Generic.List<string>();
                    // While this block runs, Ui.AnswerDialogs answers the save dialog with this
                    // file.
                    using (Ui.AnswerDialogs(file, boxes))
                    {
                        try { grid.ContextMenuStrip.Items["cmsExport"].PerformClick(); }
                        catch (Win32Exception) { } // the file opened with the desktop's program
                    }
                    frm.Close();
                }
                string[] lines = File.ReadAllLines(file);
                Assert.Equal(2, lines.Length);
                Assert.Equal(lines[0].Split('\t').Length, lines[1].Split('\t').Length);
                Assert.Equal(new[] { "1", "1", "5", "Hall IP", "10.0.0.5" }, lines[1].Split('\t').Take(5).ToArray());
            }
            finally
            {
                CsConst.myOnlines = onlines;
                File.Delete(file);
            }
        }
    }
}
