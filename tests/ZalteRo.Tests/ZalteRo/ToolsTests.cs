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
    public class ToolsTests : StandInBus
    {
        public ToolsTests()
            : base(new[] { "--port", "0", "--device", "1,3,panel,Panel 1", "--device", "1,5,relay,Relay 1" })
        {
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

        /// <summary>
        /// The load test (test tools menu) switches the chosen channel of the listed relay on and off
        /// (0x0031, level 100 then 0) at its interval until it is stopped; the stand-in sees both. A
        /// channel remark written (0xF010) before any read is what its remark read (0xF00E) shows.
        /// </summary>
        [Fact]
        public void LoadTest_SwitchesTheChosenChannelOnAndOffUntilStopped_AndReadsItsRemark()
        {
            string remarkRead = null;
            var log = new System.IO.StringWriter();
            // the synchronized writer's calls hold a lock on it: the log is read under the same lock
            var synchronizedLog = System.IO.TextWriter.Synchronized(log);
            server.Log = synchronizedLog;
            CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(System.IO.Path.GetTempFileName());
            CsConst.myOnlines.Clear();
            CsConst.myOnlines.Add(new DevOnLine { bytSub = 1, bytDev = 5, DeviceType = 3537, intDIndex = 1, DevName = "1-5\\Relay 1", strIP = "127.0.0.1" });
            Func<string[]> switched = () => { lock (synchronizedLog) return log.ToString().Split('\n').Where(l => l.Contains("command 0x0031 from") && l.Contains("to 1-5")).ToArray(); };
            try
            {
                using (var frm = new global::ZalteRo.FrmLoadTest())
                {
                    frm.Show();
                    ((NumericUpDown)frm.Controls.Find("numChn", true)[0]).Value = 2;
                    ((Button)frm.Controls.Find("btnStart", true)[0]).PerformClick();
                    var until = DateTime.Now.AddSeconds(10);
                    while (DateTime.Now < until && switched().Length < 2)
                        Application.DoEvents();
                    ((Button)frm.Controls.Find("btnStop", true)[0]).PerformClick();
                    Control txtRemark = frm.Controls.Find("txtRemark", true)[0];
                    txtRemark.Text = "Lamp A";
                    ((Button)frm.Controls.Find("btnModifyRemark", true)[0]).PerformClick();
                    txtRemark.Text = "";
                    ((Button)frm.Controls.Find("btnRead1A", true)[0]).PerformClick();
                    remarkRead = txtRemark.Text;
                }
            }
            finally
            {
                CsConst.isStartDimmerRelayLoadTest = false;
                CsConst.myOnlines.Clear();
            }

            Assert.Equal(new[] { "02 64 00 00", "02 00 00 00" }, switched().Take(2).Select(l => l.Substring(l.LastIndexOf(": ") + 2).Trim()).ToArray());
            Assert.Equal("Lamp A", remarkRead);
        }

        [Fact]
        public void GetServers_KeepsTheRegionListTheLoginChoosesFrom()
        {
            var cloud = new global::CloudServer.CloudService(new Dictionary<string, string>());
            cloud.Start("http://127.0.0.1:18099/");
            string url = global::ZalteRo.RenvetoMqtt.NewMqttGetServersListURL;
            global::ZalteRo.RenvetoMqtt.NewMqttGetServersListURL = "http://127.0.0.1:18099/smart-footstone/region/globalRegionList";
            try
            {
                CsConst.myServerInfos = null;
                using (var frm = new global::ZalteRo.frmServers())
                    Assert.Equal("", frm.GetServers());
                Assert.Equal("http://127.0.0.1:18099", CsConst.myServerInfos.data.Single(r => r.regionName == "local").regionUrl);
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
