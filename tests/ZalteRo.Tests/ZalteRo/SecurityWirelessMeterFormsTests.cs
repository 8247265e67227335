using System;
using System.Linq;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;
using static ZalteRo.Tests.Ui;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// The security module and the wireless receiver, opened as the main window's double-click opens
    /// them (RENVETOSysPF's type dispatch), against the bus device stand-in on 127.0.0.1: the form
    /// reads the device when shown (FrmDownloadShow and the device class's download), a value changed
    /// in the form is written by its save (the device class's upload) and a new read gives it back.
    /// </summary>
    public class SecurityWirelessMeterFormsTests : IDisposable
    {
        readonly global::BusDevice.BusDeviceServer server;

        public SecurityWirelessMeterFormsTests()
        {
            // a wireless receiver (59) whose first remote-control address is 300 (0xE010: 3 bytes, then 8 addresses, high byte first)
            server = global::BusDevice.Program.FromSettings(new[] { "--port", "0",
                "--device", "1,70,59,Receiver", "--data", "1,70,E010 =00 00 00 01 2C" + string.Concat(Enumerable.Repeat(" 00", 14)),
                // a security module (3046) whose area 1 is enabled and named "Hall" (0xF704), siren delay 30s (0xF724)
                "--device", "1,80,3046,Security", "--data", "1,80,F704 01=01 48 61 6C 6C" + string.Concat(Enumerable.Repeat(" 00", 16)), "--data", "1,80,F724 01=01 1E 14 0F 05 01" });
            server.Start();
            CommonHelper.myLocalIP = "127.0.0.1";
            CsConst.myDestIP = "127.0.0.1";
            CsConst.myDesPort = server.Port;
            CsConst.mySends = new HDLUDP();
            CsConst.MyEditMode = 1;
            CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(System.IO.Path.GetTempFileName());
            HDLUDP.IniTheSocket(null);
        }

        public void Dispose()
        {
            HDLUDP.CloseTheSocket();
            server.Stop();
        }

        [Fact]
        public void Security_AreaNameReadEditedAndWrittenBack()
        {
            ShippedCatalogue.Load();
            // what the window's close throws to the program (under Mono it ended the program)
            var thrown = new System.Collections.Generic.List<Exception>();
            Application.ThreadException += (s, e) => thrown.Add(e.Exception);
            Form frm = global::ZalteRo.RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-80\\Security", 3046, 9702);
            Assert.IsType<global::ZalteRo.FrmSecurity>(frm);
            string name = null, delay = null;
            int areas = 0;
            frm.Shown += (s, e) =>
            {
                areas = Find<ComboBox>(frm, "cmbBasicSettingSelectArea").Items.Count;
                Find<TabControl>(frm, "tabSecurity").SelectedIndex = 1;
                TextBox txt = Find<TextBox>(frm, "txtBasicSettingSelectAreaRemark");
                name = txt.Text;
                delay = Find<TextBox>(frm, "txtSirenDelay").Text;
                txt.Text = "Door";
                Find<CheckBox>(frm, "chkBasicSettingSelectAreaEnable").Checked = false;
                DataGridView types = Find<DataGridView>(frm, "dgvBasicSettingType");
                types.CurrentCell = types[1, 0];
                Find<Button>(frm, "btnSave").PerformClick();
                frm.Close();
            };
            Application.Run(frm);

            Assert.Empty(thrown);
            Assert.True(frm.IsDisposed);
            Assert.Equal(4, areas);
            Assert.Equal("Hall", name);
            Assert.Equal("30", delay);
            var again = new global::ZalteRo.Security();
            Assert.True(again.DownloadSecurityInfosToBuffer("1-80\\", 3046, 1));
            Assert.Equal("Door", again.mySecurityArea[0].Name);
            Assert.Equal(0, again.mySecurityArea[0].FunctionEnable);
        }

        [Fact]
        public void WirelessReceiver_RemoteAddressReadEditedAndWrittenBack()
        {
            Form frm = global::ZalteRo.RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-70\\Receiver", 59, 9701);
            Assert.IsType<global::ZalteRo.FrmWirelessReceiver>(frm);
            string read = null;
            frm.Shown += (s, e) =>
            {
                TextBox txt = Find<TextBox>(frm, "txtAdress1");
                read = txt.Text;
                txt.Text = "513";
                Find<Button>(frm, "btnSaveKey").PerformClick();
                frm.Close();
            };
            Application.Run(frm);

            Assert.Equal("300", read);
            var again = new global::ZalteRo.WirelessReceiver();
            again.DownLoadWireLessReceiverInfosToBuffer("1-70\\", 59, 1, 0, 0, 0);
            Assert.True(again.MyRead2UpFlags[0]);
            Assert.Equal(new byte[] { 2, 1 }, again.ArrayAdress.Take(2).ToArray());
        }
    }
}
