using System;
using System.Linq;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;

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
                "--device", "1,70,59,Receiver", "--data", "1,70,E010 =00 00 00 01 2C" + string.Concat(Enumerable.Repeat(" 00", 14)) });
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

        static T Find<T>(Form frm, string name) where T : Control
        {
            return (T)frm.Controls.Find(name, true).Single();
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
