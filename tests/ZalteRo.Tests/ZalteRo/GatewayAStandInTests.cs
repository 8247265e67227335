using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// The IP gateway job from the main window's gateway search (frmGateWayAList in a FrmBorder)
    /// against the gateway stand-in on 127.0.0.2: the search (UDP 8585, sent to the GatewaySearchIP
    /// setting) lists the gateway, a double-click opens frmGatewayA, whose read (FrmDownloadShow:
    /// gateway/get over TCP 8586) fills the gateway page; a name saved with the page's save
    /// (gateway/edit) reads back.
    /// </summary>
    public class GatewayAStandInTests : IDisposable
    {
        readonly global::GatewayA.GatewayServer gateway;
        readonly List<global::ZalteRo.GateWay> savedList = global::ZalteRo.GateWay.myAGatewayList;
        readonly string savedSearchIP = global::ZalteRo.GatewaySetting.sGatewaySearchIP;
        readonly global::CommonUserControl.IniFile savedTexts = CsConst.mstrINIDefault;

        public GatewayAStandInTests()
        {
            gateway = global::GatewayA.Program.FromSettings(new[]
            {
                "--listen", "127.0.0.2", "--mac", "A1B2C3D4E5F6", "--name", "Hall gateway",
                "--model", "GW-A", "--netmask", "255.255.255.0",
            });
            gateway.Start();
            global::ZalteRo.GatewaySetting.sGatewaySearchIP = "127.0.0.2";
            global::ZalteRo.GateWay.myAGatewayList = new List<global::ZalteRo.GateWay>();
            CommonHelper.myLocalIP = "127.0.0.1";
            CsConst.myLocalIP = "127.0.0.1";
            CsConst.MyEditMode = 1;
            CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(GatewayAStandInTests).Assembly.Location), "ini", "Eng.ini"));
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
        public void SearchListsTheGateway_ItsWindowReadsIt_ASavedNameReadsBack()
        {
            var list = new global::ZalteRo.frmGateWayAList();
            var border = new global::ZalteRo.FrmBorder(list);
            object[] row = null;
            string nameRead = null, maskRead = null, nameReadBack = null;
            var timer = new Timer { Interval = 100 };
            int ticks = 0;
            timer.Tick += (s, e) =>
            {
                var grid = (DataGridView)list.Controls.Find("dgvGatewayAList", true).Single();
                if (grid.Rows.Count == 0 && ++ticks < 50) return;
                timer.Stop();
                if (grid.Rows.Count > 0)
                {
                    row = new[] { grid.Rows[0].Cells[0].Value, grid.Rows[0].Cells[1].Value, grid.Rows[0].Cells[2].Value, grid.Rows[0].Cells[3].Value };
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                    // the grid's double-click: opens frmGatewayA, whose Load reads the gateway
                    typeof(global::ZalteRo.frmGateWayAList).GetMethod("dgvGatewayAList_CellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(list, new object[] { grid, new DataGridViewCellEventArgs(0, 0) });
                    var form = Application.OpenForms.Cast<Form>().SelectMany(f => new Control[] { f }.Concat(f.Controls.Find("frmGatewayA", true)))
                        .OfType<global::ZalteRo.frmGatewayA>().First();
                    nameRead = Find<TextBox>(form, "tbGwName").Text;
                    maskRead = Find<global::ZalteRo.IPAddressNew>(form, "MaskIP").UserControlText;

                    Find<TextBox>(form, "tbGwName").Text = "Lobby gateway";
                    Find<Button>(form, "btnSave4").PerformClick();
                    Find<TextBox>(form, "tbGwName").Text = "";
                    Find<Button>(form, "btnRef4").PerformClick();
                    nameReadBack = Find<TextBox>(form, "tbGwName").Text;
                    foreach (Form f in Application.OpenForms.OfType<global::ZalteRo.FrmBorder>().Where(f => f != border).ToList())
                        f.Close();
                }
                list.Close(); // the hosted form closes (its Closing drops its event handlers), the frame follows
            };
            border.Shown += (s, e) => timer.Start();
            Application.Run(border);

            Assert.Equal(new object[] { "Hall gateway", "GW-A", "127.0.0.2", "A1B2C3D4E5F6" }, row);
            Assert.Equal("Hall gateway", nameRead);
            Assert.Equal("255.255.255.0", maskRead);
            Assert.Equal("Lobby gateway", nameReadBack);
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}
