using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// frmGatewayA's gateway page against the gateway stand-in (opened from the gateway list as in
    /// GatewayAStandInTests): the location and the time groups' read fill the page, their save
    /// (gateway/location/edit, gateway/time/edit) writes what the page shows, a read gives it back.
    /// </summary>
    public class GatewayAPageTests : IDisposable
    {
        readonly global::GatewayA.GatewayServer gateway;
        readonly List<global::ZalteRo.GateWay> savedList = global::ZalteRo.GateWay.myAGatewayList;
        readonly string savedSearchIP = global::ZalteRo.GatewaySetting.sGatewaySearchIP;
        readonly global::CommonUserControl.IniFile savedTexts = CsConst.mstrINIDefault;

        public GatewayAPageTests()
        {
            gateway = global::GatewayA.Program.FromSettings(new[]
            {
                "--listen", "127.0.0.2", "--mac", "A1B2C3D4E5F6", "--name", "Hall gateway",
                "--latitude", "22.54", "--longitude", "114.05",
            });
            gateway.Start();
            global::ZalteRo.GatewaySetting.sGatewaySearchIP = "127.0.0.2";
            global::ZalteRo.GateWay.myAGatewayList = new List<global::ZalteRo.GateWay>();
            CommonHelper.myLocalIP = "127.0.0.1";
            CsConst.myLocalIP = "127.0.0.1";
            CsConst.MyEditMode = 1;
            CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(GatewayAPageTests).Assembly.Location), "ini", "Eng.ini"));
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
            var read = new ManualResetEventSlim();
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
                    WaitFor(() => myGateway.myDeviceTime != null);
                    Thread.Sleep(300);
                    global::ZalteRo.WYR_GatewayDelegateEvent.ReadDeviceLocation += locationRead;
                    global::ZalteRo.WYR_GatewayDelegateEvent.ReadDeviceTime += timeRead;
                    var latitude = Field<TextBox>(form, "tbLatitude");
                    var longitude = Field<TextBox>(form, "tbLongitude");

                    read.Reset();
                    Field<Button>(form, "btnReadLocation").PerformClick();
                    read.Wait(5000);
                    latitudeRead = latitude.Text;
                    latitude.Text = "31.23";
                    longitude.Text = "121.47";
                    Field<Button>(form, "btnSaveLocation").PerformClick();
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
                    date.Value = new DateTime(2027, 3, 5);
                    Field<NumericUpDown>(form, "numTime1").Value = 10;
                    Field<NumericUpDown>(form, "numTime2").Value = 20;
                    Field<NumericUpDown>(form, "numTime3").Value = 30;
                    broadcast.Checked = true;
                    Field<Button>(form, "btnSaveSysTime").PerformClick();
                    date.Value = new DateTime(2020, 1, 1);
                    Field<NumericUpDown>(form, "numTime1").Value = Field<NumericUpDown>(form, "numTime2").Value = 0;
                    broadcast.Checked = false;
                    read.Reset();
                    Field<Button>(form, "btnReadSysTime").PerformClick();
                    read.Wait(5000);
                    broadcastReadBack = broadcast.Checked;
                    timeReadBack = date.Value.Date.AddHours((double)Field<NumericUpDown>(form, "numTime1").Value).AddMinutes((double)Field<NumericUpDown>(form, "numTime2").Value);
                }
                finally
                {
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
            Assert.Equal("31.23", gateway.Location["latitude"]);
            Assert.Equal("121.47", gateway.Location["longitude"]);
            Assert.True(broadcastReadBack);
            Assert.Equal(new DateTime(2027, 3, 5, 10, 20, 0), timeReadBack);
        }

        static void WaitFor(Func<bool> done)
        {
            DateTime until = DateTime.Now.AddSeconds(5);
            while (!done() && DateTime.Now < until)
                Thread.Sleep(20);
        }

        /// <summary>The form's control of that name (the page's plain layout leaves most unnamed).</summary>
        static T Field<T>(global::ZalteRo.frmGatewayA form, string name) where T : Control
        {
            return (T)typeof(global::ZalteRo.frmGatewayA).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }
    }
}
