using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// The hotel list's search through the form's own code against the bus device stand-in on
    /// 127.0.0.1: showing FrmHotelList sends the hotel search (0x2049) and the hotel host that
    /// answers (0x204A: MAC, room, version) is listed, added to the online devices and given its
    /// HotelModule for the network settings; stopped and resumed, the search goes on.
    /// </summary>
    public class HotelListSearchTests : IDisposable
    {
        readonly global::BusDevice.BusDeviceServer server;
        static readonly byte[] mac = { 0x48, 0x44, 0x4C, 0x00, 0x01, 0x02, 0x03, 0x04 };

        public HotelListSearchTests()
        {
            server = global::BusDevice.Program.FromSettings(new[] { "--port", "0", "--device", "1,30,3512,Room 101" });
            byte[] answer = new byte[50];
            mac.CopyTo(answer, 0);
            Encoding.ASCII.GetBytes("Room 101").CopyTo(answer, 8);
            Encoding.ASCII.GetBytes("V02.01").CopyTo(answer, 28);
            server.Devices[0].Keep(0x2049, new byte[0], answer);
            server.Start();
            CommonHelper.myLocalIP = "127.0.0.1";
            CsConst.myDestIP = "127.0.0.1";
            CsConst.myDesPort = server.Port;
            CsConst.mySends = new HDLUDP();
            CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(System.IO.Path.GetTempFileName());
            CsConst.myOnlines.Clear();
            CsConst.myHostLists = null;
            HDLUDP.IniTheSocket(null);
        }

        public void Dispose()
        {
            HDLUDP.CloseTheSocket();
            server.Stop();
        }

        [Fact]
        public void Search_ListsTheHotelHost()
        {
            var frm = new global::ZalteRo.FrmHotelList();
            var grid = (DataGridView)frm.Controls.Find("dgOnline", true).Single();
            object[][] rows = null;
            var timer = new Timer { Interval = 100 };
            DateTime deadline = DateTime.Now.AddSeconds(8);
            timer.Tick += (s, e) =>
            {
                if (grid.RowCount == 0 && DateTime.Now < deadline) return;
                timer.Stop();
                rows = grid.Rows.Cast<DataGridViewRow>().Select(r => new[] { 1, 2, 3, 4, 7, 8 }.Select(i => r.Cells[i].Value).ToArray()).ToArray();
                frm.Close();
            };
            frm.Shown += (s, e) => timer.Start();
            Application.Run(frm);

            Assert.Equal(new object[] { (byte)1, (byte)30, "Room 101", "127.0.0.1", "V02.01", "48.44.4C.00.01.02.03.04" }, rows.Single());
            DevOnLine online = CsConst.myOnlines.Single();
            Assert.Equal("1-30\\Room 101", online.DevName);
            var host = CsConst.myHostLists.Cast<global::ZalteRo.HotelModule>().Single();
            Assert.Equal(online.intDIndex, host.DIndex);
            Assert.Equal(mac, host.sMachineCode);
        }

        /// <summary>
        /// Stop search, then the same button again, resumes the search: a host that answers only
        /// after the resume is listed.
        /// </summary>
        [Fact]
        public void SearchStoppedAndResumed_ListsAHostThatAnswersAfterTheResume()
        {
            var frm = new global::ZalteRo.FrmHotelList();
            var grid = (DataGridView)frm.Controls.Find("dgOnline", true).Single();
            var stop = (Button)frm.Controls.Find("btnStop", true).Single();
            frm.Show();
            Ui.WaitFor(() => grid.RowCount == 1);
            stop.PerformClick();
            System.Threading.Thread.Sleep(300); // the stopped search ends
            byte[] answer = new byte[50];
            Encoding.ASCII.GetBytes("Room 102").CopyTo(answer, 8);
            server.Add(1, 31, 3512, "Room 102").Keep(0x2049, new byte[0], answer);
            stop.PerformClick();
            Ui.WaitFor(() => grid.RowCount == 2);
            string[] rooms = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[3].Value).OrderBy(x => x).ToArray();
            frm.Close();

            Assert.Equal(new[] { "Room 101", "Room 102" }, rooms);
        }
    }
}
