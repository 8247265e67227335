using System;
using System.Linq;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// A second-generation hotel room module (type 3600) opened as the main window's double-click opens it
    /// (RENVETOSysPF's type dispatch) against the bus device stand-in: its doorbell page reads the doorbell
    /// control module's address (0x2095), an address changed there is written by the window's save
    /// (the module's upload, 0x2097) and a new read of the stand-in gives it back.
    /// </summary>
    public class HotelModule2ndTests : StandInBus
    {
        public HotelModule2ndTests()
            : base(new[] { "--port", "0",
                "--device", "1,70,3600,Room", "--data", "1,70,2095 =05 06 01 00" })
        {
            CsConst.MyEditMode = 1;
            CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(System.IO.Path.GetTempFileName());
        }

        [Fact]
        public void DoorbellModuleReadEditedAndWrittenBack()
        {
            Form frm = global::ZalteRo.RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-70\\Room", 3600, 9701);
            Assert.IsType<global::ZalteRo.frmHotelRCU2nd>(frm);
            string subnet = null, device = null;
            frm.Shown += (s, e) =>
            {
                ((TabControl)frm.Controls.Find("tabControl", true).Single()).SelectedIndex = 3;
                TextBox tbBellSub = (TextBox)frm.Controls.Find("tbBellSub", true).Single();
                subnet = tbBellSub.Text;
                device = ((TextBox)frm.Controls.Find("tbBellDev", true).Single()).Text;
                tbBellSub.Text = "9";
                ((Button)frm.Controls.Find("btnSaveInfo", true).Single()).PerformClick();
                frm.Close();
            };
            Application.Run(frm);

            Assert.Equal("5", subnet);
            Assert.Equal("6", device);
            var again = new global::ZalteRo.HotelModule2nd();
            Assert.True(again.DownloadRCUInfosFrmDevice("1-70\\", 3600, 4, 0, 0));
            Assert.Equal(new byte[] { 9, 6, 1, 0 }, again.DoorbellInformation);
        }
    }
}
