using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// The gateway list as the main menu opens it (in a FrmBorder): a search reply, as the receive
    /// path leaves it in UDPReceive.SearchQueue on the socket's thread, lists a gateway once, and a
    /// later reply from the same gateway updates its row.
    /// </summary>
    public class GatewayListTests
    {
        const string Reply = "{\"id\":\"1\",\"objects\":{\"device_name\":\"Hall\",\"device_model\":\"GW-1\",\"ip_address\":\"{0}\",\"device_mac\":\"AABBCCDDEEFF\",\"master\":\"true\",\"isLocalEncrypt\":\"false\"}}";

        [Fact]
        public void SearchReplyListsGatewayAndARepeatUpdatesItsRow()
        {
            List<GateWay> saved = GateWay.myAGatewayList;
            string savedIp = CsConst.myLocalIP;
            CustomQueue<AppSession> savedQueue = UDPReceive.SearchQueue;
            try
            {
                UDPReceive.SearchQueue = new CustomQueue<AppSession>();
                CsConst.myLocalIP = "127.0.0.1";
                // One gateway already cached: the list shows it and sends no search of its own.
                GateWay.myAGatewayList = new List<GateWay> { new GateWay() };
                GateWay.myAGatewayList[0].objects = new GateWay.gateWayOid { device_name = "Old", device_model = "GW-0", ip_address = "127.0.0.2", device_mac = "112233445566" };
                GateWay.myAGatewayList[0].DIndex = 1;

                var list = new frmGateWayAList();
                var border = new FrmBorder(list);
                object[][] rows = null;
                border.Shown += (s, e) =>
                {
                    // the grid refuses a touch from another thread, as Windows does
                    Control.CheckForIllegalCrossThreadCalls = true;
                    var socketThread = new System.Threading.Thread(() =>
                    {
                        UDPReceive.SearchQueue.Enqueue(new AppSession { strContext = Reply.Replace("{0}", "127.0.0.9") });
                        // The same MAC again with another address updates its row.
                        UDPReceive.SearchQueue.Enqueue(new AppSession { strContext = Reply.Replace("{0}", "127.0.0.5") });
                    });
                    socketThread.Start();
                    socketThread.Join();
                    var grid = (DataGridView)list.Controls.Find("dgvGatewayAList", true).Single();
                    Ui.WaitFor(() => grid.Rows.Count == 2 && Equals(grid.Rows[1].Cells[2].Value, "127.0.0.5"));
                    Control.CheckForIllegalCrossThreadCalls = false;
                    rows = grid.Rows.Cast<DataGridViewRow>().Select(r => new[] { r.Cells[0].Value, r.Cells[1].Value, r.Cells[2].Value, r.Cells[3].Value }).ToArray();
                    list.Close(); // the hosted form closes (its Closing drops its event handlers), the frame follows
                };
                Application.Run(border);

                Assert.Equal(2, rows.Length);
                Assert.Equal(new object[] { "Hall", "GW-1", "127.0.0.5", "AABBCCDDEEFF" }, rows[1]);
            }
            finally
            {
                GateWay.myAGatewayList = saved;
                CsConst.myLocalIP = savedIp;
                UDPReceive.SearchQueue = savedQueue;
            }
        }
    }
}
