using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// The gateway list as the main menu opens it (in a FrmBorder): a search reply lists a gateway,
    /// and double-clicking its row opens the gateway's own window.
    /// </summary>
    public class GatewayListTests
    {
        const string Reply = "{\"id\":\"1\",\"objects\":{\"device_name\":\"Hall\",\"device_model\":\"GW-1\",\"ip_address\":\"{0}\",\"device_mac\":\"AABBCCDDEEFF\",\"master\":\"true\",\"isLocalEncrypt\":\"false\"}}";

        [Fact]
        public void SearchReplyListsGatewayAndDoubleClickOpensItsWindow()
        {
            List<GateWay> saved = GateWay.myAGatewayList;
            string savedIp = CsConst.myLocalIP;
            try
            {
                CsConst.myLocalIP = "127.0.0.1";
                // One gateway already cached: the list shows it and sends no search of its own.
                GateWay.myAGatewayList = new List<GateWay> { new GateWay() };
                GateWay.myAGatewayList[0].objects = new GateWay.gateWayOid { device_name = "Old", device_model = "GW-0", ip_address = "127.0.0.2", device_mac = "112233445566" };
                GateWay.myAGatewayList[0].DIndex = 1;

                var list = new frmGateWayAList();
                var border = new FrmBorder(list);
                object[][] rows = null;
                bool gatewayWindowOpened = false;
                border.Shown += (s, e) =>
                {
                    WYR_GatewayDelegateEvent.GroupSearchGatewayEvent(Reply.Replace("{0}", "127.0.0.9"));
                    // The same MAC again with another address updates its row.
                    WYR_GatewayDelegateEvent.GroupSearchGatewayEvent(Reply.Replace("{0}", "127.0.0.5"));
                    var grid = (DataGridView)list.Controls.Find("dgvGatewayAList", true).Single();
                    rows = grid.Rows.Cast<DataGridViewRow>().Select(r => new[] { r.Cells[0].Value, r.Cells[1].Value, r.Cells[2].Value, r.Cells[3].Value }).ToArray();

                    grid.CurrentCell = grid.Rows[1].Cells[0];
                    typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 1) });
                    Form gatewayWindow = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is frmGatewayA);
                    gatewayWindowOpened = gatewayWindow != null;
                    if (gatewayWindow != null) gatewayWindow.FindForm().Close();
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != border).ToList()) f.Close();
                    border.Close();
                };
                Application.Run(border);

                Assert.Equal(2, rows.Length);
                Assert.Equal(new object[] { "Hall", "GW-1", "127.0.0.5", "AABBCCDDEEFF" }, rows[1]);
                Assert.True(gatewayWindowOpened, "gateway window opened from the list");
            }
            finally
            {
                GateWay.myAGatewayList = saved;
                CsConst.myLocalIP = savedIp;
            }
        }
    }
}
