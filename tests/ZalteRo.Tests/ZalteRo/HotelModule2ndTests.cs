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
    /// point, through the connect-table window (FrmConnectLogicTable) and saved (0xDA16 count and IDs,
    /// 0xDA3A names, 0xDA1A table bytes); the module opened again reads them (0xDA14, 0xDA38, 0xDA18) and
    /// the page shows both tables, table 1's end point 1 linked.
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

        /// <summary>
        /// The hardware page's third-party panels (0x650A enables, 0x650E address and port per panel) read and
        /// saved as read (0x650C, 0x6510 per panel with port 1 or 2): panel 1 has no port, panel 2 keeps address
        /// 300 on port 1, and a new read gives each panel its own address and port back.
        /// </summary>
        [Fact]
        public void ThirdPartyPanelsReadAndSavedAsRead_KeepTheirAddresses()
        {
            var room = server.Add(1, 71, 3600, "Room");
            room.Keep(0x650A, new byte[0], new byte[] { 1, 1 });
            room.Keep(0x650E, new byte[] { 2, 1 }, new byte[] { 0, 0, 0 });
            room.Keep(0x650E, new byte[] { 2, 2 }, new byte[] { 0x01, 0x2C, 1 });
            var module = new global::ZalteRo.HotelModule2nd();
            Assert.True(module.DownloadRCUInfosFrmDevice("1-71\\", 3600, 3, 0, 0));
            Assert.True(module.UploadRCUInfosToDevice("1-71\\Room", 3600, 3, 0, 0));

            var again = new global::ZalteRo.HotelModule2nd();
            Assert.True(again.DownloadRCUInfosFrmDevice("1-71\\", 3600, 3, 0, 0));
            Assert.Equal(new[] { 0, 300 }, again.thirdPartConfig.myPanel.Select(p => p.address));
            Assert.Equal(new byte[] { 0, 1 }, again.thirdPartConfig.myPanel.Select(p => p.bPort));
        }

        [Fact]
        public void LogicTablesLinkedAndSavedOnTheCustomLogicPage_ComeBackWhenTheModuleIsOpenedAgain()
        {
            var menu = typeof(global::ZalteRo.frmHotelRCU2nd).GetField("CmsCopy", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            // a right click on the table: the window message it gives (WM_CONTEXTMENU) opens the table's menu on it
            Action<Control> rightClick = c => typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(c, new object[] { Message.Create(c.Handle, 0x7B, c.Handle, (IntPtr)0) });
            // the module opened as from the grid on its custom logic page (read as it is shown): before runs, table 1 as
            // start point and table 2 as end point open the connect-table window (answer gets it), after runs, it closes
            Action<int, Action<Form>, Action<Form>, Action<Form>> open = (dIndex, before, answer, after) =>
            {
                Form frm = global::ZalteRo.RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-70\\Room", 3600, dIndex);
                var connect = new Timer { Interval = 100 };
                connect.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.OfType<global::ZalteRo.FrmConnectLogicTable>().FirstOrDefault();
                    if (dialog == null) return;
                    connect.Stop();
                    answer(dialog);
                };
                frm.Shown += (s, e) =>
                {
                    ((TabControl)frm.Controls.Find("tabControl", true).Single()).SelectedIndex = 7;
                    before(frm);
                    rightClick(Ui.Find<Button>(frm, "btnTable1"));
                    ((ContextMenuStrip)menu.GetValue(frm)).Items["tsmStart"].PerformClick();
                    rightClick(Ui.Find<Button>(frm, "btnTable2"));
                    connect.Start();
                    ((ContextMenuStrip)menu.GetValue(frm)).Items["tsmEnd"].PerformClick();
                    after(frm);
                    frm.Close();
                };
                Application.Run(frm);
            };

            open(9702, frm =>
            {
                Ui.Find<Button>(frm, "btnAND").PerformClick();
                Ui.Find<Button>(frm, "btnAND").PerformClick();
            }, dialog =>
            {
                Ui.Find<RadioButton>(dialog, "rb1").Checked = true;
                Ui.Find<Button>(dialog, "btnConfirm").PerformClick();
            }, frm => Ui.Find<Button>(frm, "btnSaveInfo").PerformClick());
            int tables = 0;
            bool linked = false;
            // as after a new start: the module not opened before in this run
            open(9703, frm => tables = Ui.Find<Panel>(frm, "gbLogic").Controls.Count, dialog =>
            {
                linked = !Ui.Find<RadioButton>(dialog, "rb1").Enabled && Ui.Find<CheckBox>(dialog, "chb1").Visible;
                Ui.Find<Button>(dialog, "btnCancel").PerformClick();
            }, frm => { });

            Assert.Equal(2, tables);
            Assert.True(linked, "end point 1 of table 1 shows linked to table 2");
        }
    }
}
