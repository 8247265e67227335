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
    /// On its custom logic page two tables made with "Create AND table" are linked, start point then end
    /// point, through the connect-table window (FrmConnectLogicTable), which writes the first table's
    /// 50 bytes to the module (0xDA1A, read 0xDA18): its end point 1 (byte 18) linked to table 2 (byte 19).
    /// </summary>
    public class HotelModule2ndTests : StandInBus
    {
        public HotelModule2ndTests()
            : base(new[] { "--port", "0",
                "--device", "1,70,3600,Room", "--data", "1,70,2095 =05 06 01 00",
                "--data", "1,70,DA18 00 01 01=" + string.Join(" ", Enumerable.Repeat("00", 50)) })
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

        [Fact]
        public void LogicTablesLinkedOnTheCustomLogicPage_AreWrittenToTheModule()
        {
            Form frm = global::ZalteRo.RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-70\\Room", 3600, 9702);
            var menu = (ContextMenuStrip)typeof(global::ZalteRo.frmHotelRCU2nd)
                .GetField("CmsCopy", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(frm);
            // a right click on the table: the window message it gives (WM_CONTEXTMENU) opens the table's menu on it
            Action<Control> rightClick = c => typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(c, new object[] { Message.Create(c.Handle, 0x7B, c.Handle, (IntPtr)0) });
            var connect = new Timer { Interval = 100 };
            connect.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.OfType<global::ZalteRo.FrmConnectLogicTable>().FirstOrDefault();
                if (dialog == null) return;
                connect.Stop();
                Ui.Find<RadioButton>(dialog, "rb1").Checked = true;
                Ui.Find<Button>(dialog, "btnConfirm").PerformClick();
            };
            frm.Shown += (s, e) =>
            {
                ((TabControl)frm.Controls.Find("tabControl", true).Single()).SelectedIndex = 7;
                Ui.Find<Button>(frm, "btnAND").PerformClick();
                Ui.Find<Button>(frm, "btnAND").PerformClick();
                rightClick(Ui.Find<Button>(frm, "btnTable1"));
                menu.Items["tsmStart"].PerformClick();
                rightClick(Ui.Find<Button>(frm, "btnTable2"));
                connect.Start();
                menu.Items["tsmEnd"].PerformClick();
                frm.Close();
            };
            Application.Run(frm);

            Assert.True(CsConst.mySends.AddBufToSndList(new byte[] { 0, 1, 1 }, 0xDA18, 1, 70, false, true, true));
            Assert.Equal(1, CsConst.myReceiveTmp.myRevBuf[28]); // an AND table
            Assert.Equal(new byte[] { 1, 2 }, CsConst.myReceiveTmp.myRevBuf.Skip(28 + 18).Take(2).ToArray());
        }
    }
}
