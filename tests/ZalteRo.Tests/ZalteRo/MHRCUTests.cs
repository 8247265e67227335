using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// A mixed hotel room controller (3501) opened as the main window's double-click opens it, against the
    /// bus device stand-in: its channel page reads the channel names (0xF00E), a name changed in the grid is
    /// written by the form's save (0xF010) and a new read of the stand-in gives it back.
    /// </summary>
    public class MHRCUTests : StandInBus
    {
        public MHRCUTests()
            : base(new[] { "--port", "0",
                "--device", "1,70,3501,RCU", "--data", "1,70,F00E 01=" + Hex("Hall"), "--data", "1,70,F00A 01=" + Hex("Zone") })
        {
            CsConst.MyEditMode = 1;
            CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(System.IO.Path.GetTempFileName());
        }

        static string Hex(string text)
        {
            return string.Join(" ", Encoding.Default.GetBytes(text.PadRight(20, '\0')).Select(b => b.ToString("X2")));
        }

        [Fact]
        public void ChannelNameReadEditedAndWrittenBack()
        {
            Form frm = global::ZalteRo.RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-70\\RCU", 3501, 9701);
            Assert.IsType<global::ZalteRo.FrmMHRCU>(frm);
            string read = null;
            frm.Shown += (s, e) =>
            {
                ((TabControl)frm.Controls.Find("tabControl", true).Single()).SelectedIndex = 1;
                DataGridView dgv = (DataGridView)frm.Controls.Find("DgChns", true).Single();
                read = dgv[1, 0].Value.ToString();
                dgv[1, 0].Value = "Lobby";
                ((Button)frm.Controls.Find("btnSaveHeating", true).Single()).PerformClick();
                frm.Close();
            };
            Application.Run(frm);

            Assert.Equal("Hall", read);
            var again = new global::ZalteRo.MHRCU();
            again.ReadDefaultInfo();
            Assert.True(again.DownloadMHRCUInforsFrmDevice("1-70\\", 3501, 3, 0, 0));
            Assert.Equal("Lobby", again.ChnList[0].Remark);
        }

        [Fact]
        public void ZoneTable_ChannelsPutInAZone_AreWrittenAndReadBackWithTheZoneName()
        {
            var rcu = new global::ZalteRo.MHRCU();
            rcu.ReadDefaultInfo();
            Assert.True(rcu.DownloadMHRCUInforsFrmDevice("1-70\\", 3501, 3, 0, 0));
            Assert.True(rcu.DownloadMHRCUInforsFrmDevice("1-70\\", 3501, 2, 0, 0));
            Assert.Empty(rcu.Areas);
            rcu.Areas.Add(new global::ZalteRo.MHRCU.Area { ID = 1, Remark = "Bath", isSaveRemark = true });
            rcu.ChnList[2].intBelongs = 1;
            rcu.ChnList[21].intBelongs = 1;
            rcu.arayZoneChnInfo = null;
            rcu.UploadPanelInfosToDevice("1-70\\RCU", 3501, 2, 0, 0);

            var again = new global::ZalteRo.MHRCU();
            again.ReadDefaultInfo();
            Assert.True(again.DownloadMHRCUInforsFrmDevice("1-70\\", 3501, 3, 0, 0));
            Assert.True(again.DownloadMHRCUInforsFrmDevice("1-70\\", 3501, 2, 0, 0));
            Assert.Equal("Bath", again.Areas.Single().Remark);
            Assert.Equal(new[] { 3, 22 }, again.ChnList.Where(p => p.intBelongs == 1).Select(p => p.ID));
        }

        /// <summary>
        /// The curtain page's read: curtain 1 (of the four the enable read 0x1F08 gives) takes its
        /// on-delay from the device's on-delay (the read of the 0xE807 write), not its run time,
        /// and its off-delay from the value after the curtain number.
        /// </summary>
        [Fact]
        public void CurtainDelays_ReadFromTheDevice_AreItsOnAndOffDelays()
        {
            server.Devices[0].Keep(0x1F08, new byte[0], new byte[] { 1, 0, 0, 0 });
            server.Devices[0].Keep(0xE800, new byte[] { 1 }, new byte[] { 0, 30 });
            server.Devices[0].Keep(0xE805, new byte[] { 1 }, new byte[] { 0, 5 });
            server.Devices[0].Keep(0xE809, new byte[] { 1 }, new byte[] { 0, 7 });

            var rcu = new global::ZalteRo.MHRCU();
            rcu.ReadDefaultInfo();
            Assert.True(rcu.DownloadMHRCUInforsFrmDevice("1-70\\", 3501, 5, 0, 0));
            Assert.True(rcu.Curtains[0].Enable);
            Assert.Equal(5, rcu.Curtains[0].StartDelay);
            Assert.Equal(7, rcu.Curtains[0].CloseDelay);
        }
    }
}
