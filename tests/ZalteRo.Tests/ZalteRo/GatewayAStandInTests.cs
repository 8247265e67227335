/*
 * Runs the IP gateway windows against in-process GatewayA servers on loopback addresses. The
 * constructor starts one server, points the gateway search at it and resets the static state the
 * windows share: the found-gateway list, the search address, the language file and the UDP sender.
 * Dispose puts that state back. Each test hosts the list window in a FrmBorder and blocks in
 * Application.Run. A WinForms timer started on Shown then drives the windows on the UI thread and
 * closes them, and the values it captured are asserted once the message loop has ended.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;
using static ZalteRo.Tests.Ui;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// The IP gateway job from the main window's gateway search (frmGateWayAList in a FrmBorder)
    /// against the gateway stand-in on 127.0.0.2: the search (UDP 8585, sent to the GatewaySearchIP
    /// setting) lists the gateway, a double-click opens frmGatewayA, whose read (FrmDownloadShow:
    /// gateway/get over TCP 8586) fills the gateway page; a name saved with the page's save
    /// (gateway/edit) reads back; the page's location and time saves read back; a backup restored into
    /// another gateway reads back as its name.
    /// </summary>
    public class GatewayAStandInTests : IDisposable
    {
        /// <summary>
        /// The server every test talks to; its MAC, name, model, netmask and latitude are the
        /// values the assertions expect to read, and its Location dictionary is checked directly
        /// after a save.
        /// </summary>
        readonly global::GatewayA.GatewayServer gateway;
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the list as it was
        /// before the constructor replaces it, and Dispose restores it.
        /// </summary>
        readonly List<global::ZalteRo.GateWay> savedList = global::ZalteRo.GateWay.myAGatewayList;
        readonly string savedSearchIP = global::ZalteRo.GatewaySetting.sGatewaySearchIP;
        /// <summary>
        /// Captured for the same reason: the constructor swaps in Eng.ini, and Dispose puts this
        /// file back.
        /// </summary>
        readonly global::CommonUserControl.IniFile savedTexts = CsConst.mstrINIDefault;

        public GatewayAStandInTests()
        {
            gateway = global::GatewayA.Program.FromSettings(new[]
            {
                "--listen", "127.0.0.2", "--mac", "A1B2C3D4E5F6", "--name", "Hall gateway",
                "--model", "GW-A", "--netmask", "255.255.255.0", "--latitude", "22.54", "--longitude", "114.05",
            });
            // Started before any window is created, so the first search from the list window gets
            // an answer.
            gateway.Start();
            global::ZalteRo.GatewaySetting.sGatewaySearchIP = "127.0.0.2";
            // Each test starts with an empty list of found gateways, so row counts such as one or
            // two rows reflect only this test's searches.
            global::ZalteRo.GateWay.myAGatewayList = new List<global::ZalteRo.GateWay>();
            CommonHelper.myLocalIP = "127.0.0.1";
            CsConst.myLocalIP = "127.0.0.1";
            CsConst.MyEditMode = 1;
            CsConst.mstrINIDefault = ShippedCatalogue.Language("Eng.ini");
            // A fresh sender with its socket opened; Dispose closes the socket before stopping the
            // server.
            CsConst.mySends = new HDLUDP();
            HDLUDP.IniTheSocket(null);
        }

        public void Dispose()
        {
            HDLUDP.CloseTheSocket();
            gateway.Stop();
            global::ZalteRo.GateWay.myAGatewayList = savedList;
            global::ZalteRo.GatewaySetting.sGatewaySearchIP = savedSearchIP;
            CsConst.mstrINIDefault = savedTexts;
        }

        /// <summary>
        /// One pass through the list: search, open, read, change the name, save it, clear the field
        /// and read again.
        /// </summary>
        [Fact]
        public void SearchListsTheGateway_ItsWindowReadsIt_ASavedNameReadsBack()
        {
            var list = new global::ZalteRo.frmGateWayAList();
            // The list is hosted in a frame; Application.Run on the frame below pumps messages
            // until the frame closes.
            var border = new global::ZalteRo.FrmBorder(list);
            object[] row = null;
            string nameRead = null, maskRead = null, nameReadBack = null;
            // A WinForms timer, so its Tick runs on the UI thread inside the message loop that
            // Application.Run starts.
            var timer = new Timer { Interval = 100 };
            int ticks = 0;
            timer.Tick += (s, e) =>
            {
                var grid = (DataGridView)list.Controls.Find("dgvGatewayAList", true).Single();
                // Polls until the search reply adds a row, giving up after 50 ticks (about 5 s at
                // 100 ms). If the grid is still empty, the test only closes the list, row stays
                // null and the first assertion fails.
                if (grid.Rows.Count == 0 && ++ticks < 50) return;
                timer.Stop();
                if (grid.Rows.Count > 0)
                {
                    // Cells 0 to 3 are compared with name, model, IP address and MAC.
                    row = new[] { grid.Rows[0].Cells[0].Value, grid.Rows[0].Cells[1].Value, grid.Rows[0].Cells[2].Value, grid.Rows[0].Cells[3].Value };
                    // The double-click handler below is called through reflection, so the row is
                    // made current as a real click would.
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    // the grid's double-click: opens frmGatewayA, whose Load reads the gateway
                    typeof(global::ZalteRo.frmGateWayAList).GetMethod("dgvGatewayAList_CellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(list, new object[] { grid, new DataGridViewCellEventArgs(0, 0) });
                    // The opened page may be a top-level form or hosted inside one, so each open
                    // form and any frmGatewayA found among its controls are searched.
                    var form = Application.OpenForms.Cast<Form>().SelectMany(f => new Control[] { f }.Concat(f.Controls.Find("frmGatewayA", true)))
                        .OfType<global::ZalteRo.frmGatewayA>().First();
                    nameRead = Find<TextBox>(form, "tbGwName").Text;
                    maskRead = Find<global::ZalteRo.IPAddressNew>(form, "MaskIP").UserControlText;

                    // The new name is saved, then the field is cleared before the read, so the
                    // text read back can only have come from the gateway.
                    Find<TextBox>(form, "tbGwName").Text = "Lobby gateway";
                    Find<Button>(form, "btnSave4").PerformClick();
                    Find<TextBox>(form, "tbGwName").Text = "";
                    Find<Button>(form, "btnRef4").PerformClick();
                    nameReadBack = Find<TextBox>(form, "tbGwName").Text;
                    form.Close(); // its FormClosed drops its event handlers, the frame follows
                }
                list.Close(); // the hosted form closes (its Closing drops its event handlers), the frame follows
            };
            // The timer starts only once the frame is shown, when the list's controls exist and
            // the loop is running.
            border.Shown += (s, e) => timer.Start();
            Application.Run(border);

            // Checked after Application.Run returns, outside the timer, so a failed assertion
            // cannot be swallowed by the message loop.
            Assert.Equal(new object[] { "Hall gateway", "GW-A", "127.0.0.2", "A1B2C3D4E5F6" }, row);
            Assert.Equal("Hall gateway", nameRead);
            Assert.Equal("255.255.255.0", maskRead);
            Assert.Equal("Lobby gateway", nameReadBack);
        }

        /// <summary>
        /// Backup and restore (the gateway's "hex" frames over TCP 8586): gateway A's settings,
        /// backed up through its window's Backup into the chosen folder, restored through gateway
        /// B's (127.0.0.3, found by a second search) window's Restore, read back from B by its
        /// window's read. The folder and file dialogs are answered, the message boxes counted.
        /// </summary>
        [Fact]
        public void ABackupRestoredIntoAnotherGateway_ReadsBackAsItsName()
        {
            // A second gateway with a different name; after the restore it should report gateway
            // A's name instead.
            var gatewayB = global::GatewayA.Program.FromSettings(new[] { "--listen", "127.0.0.3", "--mac", "B1B2C3D4E5F6", "--name", "Stair gateway" });
            gatewayB.Start();
            // A unique folder per run, so an earlier run's gateway.bak cannot satisfy the
            // assertion on the backup path.
            string folder = Path.Combine(Path.GetTempPath(), "gwbackup" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string backup = null, nameBefore = null, nameAfter = null;
            // Each modal form is handled once even though the timer fires every 100 ms; boxes
            // counts the message boxes, which mark the end of backup and restore.
            var answered = new HashSet<Form>();
            int boxes = 0;
            var answer = new Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !answered.Contains(f)).ToList())
                {
                    // The modal form's private "owner" field holds the common dialog shown in it;
                    // forms without that field yield null and fall through to the other checks.
                    object dialog = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f);
                    if (dialog is FolderBrowserDialog) ((FolderBrowserDialog)dialog).SelectedPath = folder;
                    else if (dialog is OpenFileDialog) // the file name typed, Open clicked
                    {
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = backup;
                        // The click is posted to run after this tick returns; the file dialog
                        // closes itself on Open, so it is kept out of the OK result set below.
                        f.BeginInvoke(new Action(((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).PerformClick));
                    }
                    else if (f.GetType().Name == "MessageBoxForm") boxes++;
                    else continue; // the read's progress window
                    // The progress window is never added here, so later ticks look at it again
                    // until it closes by itself.
                    answered.Add(f);
                    if (!(dialog is OpenFileDialog))
                        f.BeginInvoke(new Action(() => f.DialogResult = DialogResult.OK)); // a box may be on the gateway's receive thread
                }
            };
            var list = new global::ZalteRo.frmGateWayAList();
            var border = new global::ZalteRo.FrmBorder(list);
            var grid = (DataGridView)list.Controls.Find("dgvGatewayAList", true).Single();
            // Opens the page for a grid row. It returns the first frmGatewayA found, which is
            // right only because the previous page is closed before the next one is opened.
            Func<int, global::ZalteRo.frmGatewayA> open = row =>
            {
                grid.CurrentCell = grid.Rows[row].Cells[0];
                typeof(global::ZalteRo.frmGateWayAList).GetMethod("dgvGatewayAList_CellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(list, new object[] { grid, new DataGridViewCellEventArgs(0, row) });
                return Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.Find("frmGatewayA", true)).OfType<global::ZalteRo.frmGatewayA>().First();
            };
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Stopped at once, so the whole sequence runs on a single tick.
                timer.Stop();
                WaitFor(() => grid.Rows.Count == 1);
                // The second search goes to gateway B; its row is added after gateway A's, so row
                // 0 is A and row 1 is B.
                global::ZalteRo.GatewaySetting.sGatewaySearchIP = "127.0.0.3";
                list.SearchDeviceWithAProtocal();
                WaitFor(() => grid.Rows.Count == 2);
                // Dialogs are answered only from here on, when the backup and restore are about to
                // raise them.
                answer.Start();
                // If gateway B never appears, the steps are skipped and the null results fail the
                // assertions.
                if (grid.Rows.Count == 2)
                {
                    var formA = open(0);
                    Find<Button>(formA, "btnBackup").PerformClick();
                    // The first message box ends the backup; by then strFileName holds the file it
                    // wrote.
                    WaitFor(() => boxes == 1);
                    backup = formA.strFileName;
                    formA.Close(); // its FormClosed drops its event handlers, the frame follows
                    var formB = open(1);
                    // Read from B during the page's load, before any restore: B's own name.
                    nameBefore = Find<TextBox>(formB, "tbGwName").Text;
                    Find<Button>(formB, "btnRestore").PerformClick();
                    // The restore asks for a file, which the answer timer fills with the backup
                    // path; the second box ends the restore.
                    WaitFor(() => boxes == 2);
                    // A fresh read, so the name shown comes from B after the restore.
                    Find<Button>(formB, "btnRef4").PerformClick();
                    nameAfter = Find<TextBox>(formB, "tbGwName").Text;
                    formB.Close();
                }
                list.Close();
            };
            border.Shown += (s, e) => timer.Start();
            try
            {
                Application.Run(border);
            }
            finally
            {
                // Runs even if Application.Run throws, so the timer, server B and temp folder do
                // not outlive the test.
                answer.Stop();
                gatewayB.Stop();
                Directory.Delete(folder, true);
            }

            // The backup lands in the folder given to the folder dialog, under the name
            // gateway.bak.
            Assert.Equal(Path.Combine(folder, "gateway.bak"), backup);
            Assert.Equal("Stair gateway", nameBefore);
            Assert.Equal("Hall gateway", nameAfter);
        }

        [Fact]
        public void LocationAndTimeSavedOnThePage_ReadBack()
        {
            var list = new global::ZalteRo.frmGateWayAList();
            var border = new global::ZalteRo.FrmBorder(list);
            string latitudeRead = null;
            string[] locationReadBack = null;
            DateTime? timeReadBack = null;
            bool broadcastReadBack = false;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            int ticks = 0;
            // Set by the two handlers below when a location or time reply has been handled, so the
            // UI thread knows when to read the controls.
            var read = new System.Threading.ManualResetEventSlim();
            // Handlers are subscribed only after the page's own load has read the time, so the
            // load's reply cannot set the event early.
            global::ZalteRo.WYR_GatewayDelegateEvent.GatewayStateEventHandler locationRead = b => read.Set(), timeRead = b => read.Set();
            timer.Tick += (s, e) =>
            {
                var grid = (DataGridView)list.Controls.Find("dgvGatewayAList", true).Single();
                if (grid.Rows.Count == 0 && ++ticks < 50) return;
                timer.Stop();
                try
                {
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    typeof(global::ZalteRo.frmGateWayAList).GetMethod("dgvGatewayAList_CellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(list, new object[] { grid, new DataGridViewCellEventArgs(0, 0) });
                    var form = Application.OpenForms.Cast<Form>().SelectMany(f => new Control[] { f }.Concat(f.Controls.Find("frmGatewayA", true)))
                        .OfType<global::ZalteRo.frmGatewayA>().First();
                    // The page's reply handlers fill its controls on the socket's thread: this thread
                    // leaves the controls alone until the handler has run (the load's time read first).
                    var myGateway = (global::ZalteRo.GateWay)typeof(global::ZalteRo.frmGatewayA).GetField("myGateway", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    // The load's time read sets myDeviceTime; the wait does not pump messages,
                    // since the reply is handled on the socket's thread.
                    WaitUnpumped(() => myGateway.myDeviceTime != null);
                    // Gives the handler time to finish filling the controls after myDeviceTime is
                    // set, before this thread touches them.
                    System.Threading.Thread.Sleep(300);
                    global::ZalteRo.WYR_GatewayDelegateEvent.ReadDeviceLocation += locationRead;
                    global::ZalteRo.WYR_GatewayDelegateEvent.ReadDeviceTime += timeRead;
                    var latitude = Field<TextBox>(form, "tbLatitude");
                    var longitude = Field<TextBox>(form, "tbLongitude");

                    // Reset before each click, so an earlier signal cannot end the wait; a 5 s
                    // timeout is not checked and shows up as wrong text instead.
                    read.Reset();
                    Field<Button>(form, "btnReadLocation").PerformClick();
                    read.Wait(5000);
                    latitudeRead = latitude.Text;
                    latitude.Text = "31.23";
                    longitude.Text = "121.47";
                    Field<Button>(form, "btnSaveLocation").PerformClick();
                    // Cleared before the second read, so the values asserted must have come back
                    // from the gateway.
                    latitude.Text = longitude.Text = "";
                    read.Reset();
                    Field<Button>(form, "btnReadLocation").PerformClick();
                    read.Wait(5000);
                    locationReadBack = new[] { latitude.Text, longitude.Text };

                    var date = Field<DateTimePicker>(form, "DatePicker");
                    var broadcast = Field<CheckBox>(form, "cbBroadcastTime");
                    // The read gives the picker the date as text ("2027/03/05"): .NET's picker parses
                    // any date text, Mono's only text in its own format.
                    date.Format = DateTimePickerFormat.Custom;
                    date.CustomFormat = "yyyy/MM/dd";
                    // Saved as 5 March 2027 at 10:20:30 with broadcast on.
                    date.Value = new DateTime(2027, 3, 5);
                    Field<NumericUpDown>(form, "numTime1").Value = 10;
                    Field<NumericUpDown>(form, "numTime2").Value = 20;
                    Field<NumericUpDown>(form, "numTime3").Value = 30;
                    broadcast.Checked = true;
                    Field<Button>(form, "btnSaveSysTime").PerformClick();
                    // Different values before the read, so the values compared afterwards can only
                    // have come from the reply.
                    date.Value = new DateTime(2020, 1, 1);
                    Field<NumericUpDown>(form, "numTime1").Value = Field<NumericUpDown>(form, "numTime2").Value = 0;
                    broadcast.Checked = false;
                    read.Reset();
                    Field<Button>(form, "btnReadSysTime").PerformClick();
                    read.Wait(5000);
                    broadcastReadBack = broadcast.Checked;
                    // Built from the date plus hours and minutes only, so the saved seconds (30)
                    // are left out: 2027-03-05 + 10 h + 20 min gives the expected 10:20:00.
                    timeReadBack = date.Value.Date.AddHours((double)Field<NumericUpDown>(form, "numTime1").Value).AddMinutes((double)Field<NumericUpDown>(form, "numTime2").Value);
                }
                finally
                {
                    // The events are static and would outlive the test, so the handlers are
                    // removed even when a step throws.
                    global::ZalteRo.WYR_GatewayDelegateEvent.ReadDeviceLocation -= locationRead;
                    global::ZalteRo.WYR_GatewayDelegateEvent.ReadDeviceTime -= timeRead;
                    // the hosted window itself, whose closing drops its handlers on the static gateway events
                    foreach (Form f in Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.Find("frmGatewayA", true)).OfType<global::ZalteRo.frmGatewayA>().ToList())
                        f.Close();
                    list.Close();
                }
            };
            border.Shown += (s, e) => timer.Start();
            Application.Run(border);

            Assert.Equal("22.54", latitudeRead);
            Assert.Equal(new[] { "31.23", "121.47" }, locationReadBack);
            // The server's own record shows that the save itself reached the gateway, not only the
            // page.
            Assert.Equal("31.23", gateway.Location["latitude"]);
            Assert.Equal("121.47", gateway.Location["longitude"]);
            Assert.True(broadcastReadBack);
            Assert.Equal(new DateTime(2027, 3, 5, 10, 20, 0), timeReadBack);
        }

        /// <summary>
        /// The logic page: the gateway's rule list (its logic/list/get reply, taken in by the
        /// gateway's receive) lists a weekly rule and a rule with no cycle; clicking the weekly rule
        /// and then the other shows no cycle for the second.
        /// </summary>
        [Fact]
        public void ARuleWithNoCycle_ClickedAfterAWeeklyRule_ShowsNoCycle()
        {
            var list = new global::ZalteRo.frmGateWayAList();
            var border = new global::ZalteRo.FrmBorder(list);
            int[] weekly = null, noCycle = null;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            int ticks = 0;
            timer.Tick += (s, e) =>
            {
                var grid = (DataGridView)list.Controls.Find("dgvGatewayAList", true).Single();
                if (grid.Rows.Count == 0 && ++ticks < 50) return;
                timer.Stop();
                try
                {
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    typeof(global::ZalteRo.frmGateWayAList).GetMethod("dgvGatewayAList_CellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(list, new object[] { grid, new DataGridViewCellEventArgs(0, 0) });
                    var form = Application.OpenForms.Cast<Form>().SelectMany(f => new Control[] { f }.Concat(f.Controls.Find("frmGatewayA", true)))
                        .OfType<global::ZalteRo.frmGatewayA>().First();
                    // The page's gateway object, read from a private field, so a reply can be fed
                    // to its receive directly.
                    var myGateway = (global::ZalteRo.GateWay)typeof(global::ZalteRo.frmGatewayA).GetField("myGateway", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    // Two rules: "Weekdays" has a week cycle with days "1" and "2"; "Once" has no
                    // cycle member at all.
                    string json = "{\"objects\":[{\"sid\":\"0000000000000000000000010000\",\"name\":\"Weekdays\",\"enable\":\"true\",\"relation\":\"and\",\"cycle\":{\"type\":\"week\",\"value\":[\"1\",\"2\"]}},"
                        + "{\"sid\":\"0000000000000000000000020000\",\"name\":\"Once\",\"enable\":\"true\",\"relation\":\"and\"}]}";
                    // A frame of topic line (with the server's MAC), Length header and blank line
                    // before the body; the body is plain ASCII, so json.Length is also its byte
                    // count.
                    byte[] reply = System.Text.Encoding.UTF8.GetBytes("Topic:/user/A1B2C3D4E5F6/custom/logic/list/get_reply\r\nLength:" + json.Length + "\r\n\r\n" + json);
                    // Called on the UI thread with the whole frame, without going through the
                    // socket.
                    myGateway.Gateway_receiveEvent(reply, reply.Length);
                    var rules = Field<DataGridView>(form, "dgvLogic");
                    // Clicks a rule's cell 2 through the page's CellClick handler and returns the
                    // selected cycle type index and the number of cycle rows shown.
                    Func<int, int[]> click = row =>
                    {
                        rules.CurrentCell = rules.Rows[row].Cells[2];
                        typeof(global::ZalteRo.frmGatewayA).GetMethod("dgvLogic_CellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(form, new object[] { rules, new DataGridViewCellEventArgs(2, row) });
                        return new[] { Field<ComboBox>(form, "cbType").SelectedIndex, Field<DataGridView>(form, "dgvCycle").Rows.Count };
                    };
                    // The weekly rule is clicked first, so the second click shows whether the page
                    // clears the cycle left over from the previous rule.
                    weekly = click(0);
                    noCycle = click(1);
                }
                finally
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.Find("frmGatewayA", true)).OfType<global::ZalteRo.frmGatewayA>().ToList())
                        f.Close();
                    list.Close();
                }
            };
            border.Shown += (s, e) => timer.Start();
            Application.Run(border);

            Assert.Equal(new[] { 4, 2 }, weekly);   // week, two days
            Assert.Equal(new[] { 0, 0 }, noCycle);  // once, no days
        }

        /// <summary>
        /// The logic page's Read and Save, then the gateway's logic/edit_reply (taken in by the
        /// gateway's receive) with an error code: the page says the save failed.
        /// </summary>
        [Fact]
        public void ARuleSaveTheGatewayRefuses_IsShownAsFailed()
        {
            var list = new global::ZalteRo.frmGateWayAList();
            var border = new global::ZalteRo.FrmBorder(list);
            var boxes = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            int ticks = 0;
            timer.Tick += (s, e) =>
            {
                var grid = (DataGridView)list.Controls.Find("dgvGatewayAList", true).Single();
                if (grid.Rows.Count == 0 && ++ticks < 50) return;
                timer.Stop();
                try
                {
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    typeof(global::ZalteRo.frmGateWayAList).GetMethod("dgvGatewayAList_CellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(list, new object[] { grid, new DataGridViewCellEventArgs(0, 0) });
                    var form = Application.OpenForms.Cast<Form>().SelectMany(f => new Control[] { f }.Concat(f.Controls.Find("frmGatewayA", true)))
                        .OfType<global::ZalteRo.frmGatewayA>().First();
                    var myGateway = (global::ZalteRo.GateWay)typeof(global::ZalteRo.frmGatewayA).GetField("myGateway", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    foreach (string button in new[] { "btnLogic1_Click", "btnLogic2_Click" }) // Read (the stand-in keeps no rules), then Save
                        typeof(global::ZalteRo.frmGatewayA).GetMethod(button, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                    // The edit reply carries code "100" instead of a success code; id and
                    // time_stamp are passed as given.
                    string json = "{\"id\":\"1001\",\"time_stamp\":\"1700000000000\",\"code\":\"100\"}";
                    byte[] reply = System.Text.Encoding.UTF8.GetBytes("Topic:/user/A1B2C3D4E5F6/custom/logic/edit_reply\r\nLength:" + json.Length + "\r\n\r\n" + json);
                    // Message boxes raised while the reply is handled are answered, and their
                    // texts are collected in boxes.
                    using (AnswerDialogs(null, boxes))
                        myGateway.Gateway_receiveEvent(reply, reply.Length);
                }
                finally
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.Find("frmGatewayA", true)).OfType<global::ZalteRo.frmGatewayA>().ToList())
                        f.Close();
                    list.Close();
                }
            };
            border.Shown += (s, e) => timer.Start();
            Application.Run(border);

            // Exactly one box, with that text.
            Assert.Equal(new[] { "Saving failed" }, boxes);
        }

        /// <summary>Waits without pumping: the page's reply handlers fill its controls on the socket's thread.</summary>
        static void WaitUnpumped(Func<bool> done)
        {
            // A 5 s deadline polled every 20 ms; on timeout it returns without error and the
            // caller goes on.
            DateTime until = DateTime.Now.AddSeconds(5);
            while (!done() && DateTime.Now < until)
                System.Threading.Thread.Sleep(20);
        }

        /// <summary>The form's control of that name (the page's plain layout leaves most unnamed).</summary>
        static T Field<T>(global::ZalteRo.frmGatewayA form, string name) where T : Control
        {
            // Reads the page's private field of that name; a misspelt name makes GetField return
            // null and the GetValue call throw.
            return (T)typeof(global::ZalteRo.frmGatewayA).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }
    }
}
