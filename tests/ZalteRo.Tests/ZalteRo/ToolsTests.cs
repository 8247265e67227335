using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// The upgrade menu's tools against the bus device and cloud stand-ins on 127.0.0.1.
    /// </summary>
    public class ToolsTests : IDisposable
    {
        readonly global::BusDevice.BusDeviceServer server;

        public ToolsTests()
        {
            server = global::BusDevice.Program.FromSettings(new[] { "--port", "0", "--device", "1,3,panel,Panel 1" });
            server.Start();
            CommonHelper.myLocalIP = "127.0.0.1";
            CsConst.myDestIP = "127.0.0.1";
            CsConst.myDesPort = server.Port;
            CsConst.mySends = new HDLUDP();
            HDLUDP.IniTheSocket(null);
        }

        public void Dispose()
        {
            HDLUDP.CloseTheSocket();
            server.Stop();
        }

        [Fact]
        public void E548Result_ListsTheTypeRecordsOfTheAnswer_AndReportsNoAnswer()
        {
            using (var frm = new global::ZalteRo.frmTestE548())
            {
                var grid = (DataGridView)frm.Controls.Find("dgvResult", true)[0];
                // The stand-in answers 0xE549 with 68 payload bytes: 22 before the records, then
                // 46 bytes, i.e. 15 whole records of type, subtype and count (none written: zeros).
                Assert.True(frm.ReadE548(1, 3));
                Assert.Equal(15, grid.Rows.Count);
                Assert.Equal(new object[] { 1, "00", "00", (byte)0 }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray());

                Assert.False(frm.ReadE548(1, 9));
                Assert.Equal(0, grid.Rows.Count);
            }
        }

        [Fact]
        public void GetServers_KeepsTheRegionListTheLoginChoosesFrom()
        {
            var cloud = new global::CloudServer.CloudService(new Dictionary<string, string>());
            cloud.Start("http://127.0.0.1:18098/");
            string url = global::ZalteRo.RenvetoMqtt.NewMqttGetServersListURL;
            global::ZalteRo.RenvetoMqtt.NewMqttGetServersListURL = "http://127.0.0.1:18098/smart-footstone/region/globalRegionList";
            try
            {
                CsConst.myServerInfos = null;
                using (var frm = new global::ZalteRo.frmServers())
                    Assert.Equal("", frm.GetServers());
                Assert.Equal("http://127.0.0.1:18098", CsConst.myServerInfos.data.Single(r => r.regionName == "local").regionUrl);
            }
            finally
            {
                global::ZalteRo.RenvetoMqtt.NewMqttGetServersListURL = url;
                CsConst.myServerInfos = null;
                cloud.Stop();
            }
        }
    }
}
