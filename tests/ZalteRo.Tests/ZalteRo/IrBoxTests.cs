using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;
using static ZalteRo.Tests.Ui;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// The IR box test (Upgrade menu: frmWifiIr) against the gateway stand-in as an IR box on
    /// 127.0.0.2: the search (UDP 8585, to the GatewaySearchIP setting) lists the box, which then
    /// connects to the window's listener (TCP 8586); the AC on/off tests send their keys to it (the
    /// operator's Yes answered here); button1 opens frmMAC, whose MAC write reaches the box and a
    /// new search reads it back.
    /// </summary>
    public class IrBoxTests : IDisposable
    {
        readonly global::GatewayA.GatewayServer box;
        /// <summary>
        /// These statics are read when the instance is built, before the constructor body replaces
        /// them, so Dispose can put back the values other tests had.
        /// </summary>
        readonly List<global::ZalteRo.GateWay> savedList = global::ZalteRo.GateWay.myAGatewayList;
        readonly string savedSearchIP = global::ZalteRo.GatewaySetting.sGatewaySearchIP;
        readonly string savedLocalIP = CsConst.myLocalIP;

        public IrBoxTests()
        {
            box = global::GatewayA.Program.FromSettings(new[] { "--listen", "127.0.0.2", "--mac", "A1B2C3D4E5F6", "--name", "IR box", "--ir-box", "8586" });
            box.Start();
            global::ZalteRo.GatewaySetting.sGatewaySearchIP = "127.0.0.2";
            global::ZalteRo.GateWay.myAGatewayList = new List<global::ZalteRo.GateWay>();
            CsConst.myIpaddressWithGatewayIds = new List<global::ZalteRo.wifi_ir.IpaddressWithGatewayId>();
            CommonHelper.myLocalIP = "127.0.0.1";
            CsConst.myLocalIP = "127.0.0.1";
            CsConst.mySends = new HDLUDP();
            HDLUDP.IniTheSocket(null);
        }

        public void Dispose()
        {
            HDLUDP.CloseTheSocket();
            box.Stop();
            global::ZalteRo.GateWay.myAGatewayList = savedList;
            global::ZalteRo.GatewaySetting.sGatewaySearchIP = savedSearchIP;
            CsConst.myLocalIP = savedLocalIP;
        }

        [Fact]
        public void TheBoxIsFound_TheAcTestsReachIt_AMacWrittenFromTheMacToolReadsBack()
        {
            var frm = new global::ZalteRo.frmWifiIr();
            var grid = Find<DataGridView>(frm, "dgvGatewayAList");
            object[] row = null;
            var keysSent = new List<string>();
            string macState = null, macReadBack = null;
            // the operator's answer: Yes to the AC test's question (any other message box closed too)
            var answer = new Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    dialog.DialogResult = DialogResult.Yes;
            };
            var timer = new Timer { Interval = 100 };
            int ticks = 0;
            // The timer ticks every 100 ms. It keeps waiting while the grid is empty or the box
            // has not connected to the window's listener, for up to 100 ticks, about 10 seconds.
            // Past that, the steps are skipped and the window closes, leaving row null so the
            // first assertion fails.
            timer.Tick += (s, e) =>
            {
                bool connected = CsConst.clients.Any(c => c.strIpaddress == "127.0.0.2");
                if ((grid.Rows.Count == 0 || !connected) && ++ticks < 100) return;
                timer.Stop();
                if (grid.Rows.Count > 0 && connected)
                {
                    row = new[] { grid.Rows[0].Cells[0].Value, grid.Rows[0].Cells[2].Value, grid.Rows[0].Cells[3].Value };
                    answer.Start();
                    Find<Button>(frm, "btnOnAc").PerformClick();
                    WaitFor(() => box.LastKeySent == "on");
                    keysSent.Add(box.LastKeySent);
                    Find<Button>(frm, "btnOffAc").PerformClick();
                    WaitFor(() => box.LastKeySent == "off");
                    keysSent.Add(box.LastKeySent);

                    // PerformClick on button1 returns with frmMAC still open, so the form is
                    // looked up among the open forms. If it did not open, macState stays null and
                    // its assertion fails.
                    Find<Button>(frm, "button1").PerformClick();
                    var mac = Application.OpenForms.OfType<global::ZalteRo.frmMAC>().FirstOrDefault();
                    if (mac != null)
                    {
                        Find<TextBox>(mac, "txtMac").Text = "A1B2C3D4E5F7";
                        Find<Button>(mac, "btnModify").PerformClick();
                        macState = Find<Label>(mac, "lbState").Text;
                        mac.Close();
                    }
                    // A fresh search lists the box again, and cell 3 should then show
                    // A1B2C3D4E5F7, the value written above with its last digit changed.
                    Find<Button>(frm, "btnSearch").PerformClick();
                    WaitFor(() => grid.Rows.Count > 0);
                    macReadBack = grid.Rows.Count > 0 ? (string)grid.Rows[0].Cells[3].Value : null;
                }
                answer.Stop();
                frm.Close();
            };
            frm.Shown += (s, e) => timer.Start();
            Application.Run(frm);

            Assert.Equal(new object[] { "IR box", "127.0.0.2", "A1B2C3D4E5F6" }, row);
            Assert.Equal(new[] { "on", "off" }, keysSent);
            Assert.Equal("修改机身号码成功", macState);
            Assert.Equal("A1B2C3D4E5F7", macReadBack);
        }

        /// <summary>
        /// Pumps window messages until the condition holds or 5 seconds pass. It returns quietly on
        /// timeout so that the assertions report the failure. Inside this class it hides
        /// Ui.WaitFor, since a type's own members win over names brought in by using static.
        /// </summary>
        static void WaitFor(Func<bool> done)
        {
            var until = DateTime.Now.AddSeconds(5);
            while (!done() && DateTime.Now < until)
                Application.DoEvents();
        }
    }
}
