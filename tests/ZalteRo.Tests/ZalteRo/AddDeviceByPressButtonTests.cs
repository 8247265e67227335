using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// Setting an address by a device's button through FrmAddDeviceByPressButton against the bus
    /// device stand-in on 127.0.0.1: with the dimmer's button held, reading (0xE5F5) shows its
    /// address, modifying (0xE5F7) gives it the new one, and it joins the online devices and grid.
    /// </summary>
    public class AddDeviceByPressButtonTests : StandInBus
    {
        public AddDeviceByPressButtonTests()
            : base(new[] { "--port", "0", "--device", "1,1,relay,Relay 1", "--device", "1,40,dimmer,Hall", "--pressed", "1,40" })
        {
            CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(System.IO.Path.GetTempFileName());
            CsConst.myOnlines.Clear();
            CsConst.DgvMain = new DataGridView { ColumnCount = 15 };
        }

        [Fact]
        public void PressedDevice_ReadThenModified_GetsTheNewAddressAndIsListed()
        {
            var frm = new global::ZalteRo.FrmAddDeviceByPressButton();
            decimal readSub = 0, readDev = 0;
            frm.Shown += (s, e) =>
            {
                var numSub = (NumericUpDown)frm.Controls.Find("numSub", true).Single();
                var numDev = (NumericUpDown)frm.Controls.Find("numDev", true).Single();
                ((Button)frm.Controls.Find("btnRead", true).Single()).PerformClick();
                readSub = numSub.Value;
                readDev = numDev.Value;
                numDev.Value = 41;
                ((Button)frm.Controls.Find("btnModify1", true).Single()).PerformClick();
                frm.Close();
            };
            Application.Run(frm);

            Assert.Equal(new decimal[] { 1, 40 }, new[] { readSub, readDev });
            var dimmer = server.Devices.Single(d => d.DeviceType == 606);
            Assert.Equal(new byte[] { 1, 41 }, new[] { dimmer.SubnetID, dimmer.DeviceID });
            DevOnLine online = CsConst.myOnlines.Single();
            Assert.Equal(new object[] { "1-41\\", 606, 1 }, new object[] { online.DevName, online.DeviceType, online.intDIndex });
            Assert.Equal(new object[] { "1", "41", "1" }, new[] { 3, 4, 9 }.Select(i => CsConst.DgvMain[i, 0].Value).ToArray());
        }

        /// <summary>
        /// The stand-in's log, which lets the device's held button go as each address change
        /// (0xE5F7) comes in: the device answers the read but never confirms a change.
        /// </summary>
        private class NeverConfirms : System.IO.StringWriter
        {
            public global::BusDevice.StandInDevice Device;
            public int Modifies;
            public override void WriteLine(string value)
            {
                if (value.Contains("command 0xE5F7"))
                {
                    Device.ButtonPressed = false;
                    Modifies++;
                }
            }
        }

        [Fact]
        public void AutoMode_DeviceNeverConfirms_StopEndsTheRetries()
        {
            StartTests.LoadSettings();
            CommonHelper.myLocalIP = "127.0.0.1";
            CsConst.myDestIP = "127.0.0.1";
            CsConst.myDesPort = server.Port;
            var log = new NeverConfirms { Device = server.Devices.Single(d => d.DeviceType == 606) };
            server.Log = log;
            var boxes = new List<string>();
            int modifiesAtStop = 0;
            var frm = new global::ZalteRo.FrmAddDeviceByPressButton();
            frm.Shown += (s, e) =>
            {
                var btnAuto = Ui.Find<Button>(frm, "btnAuto");
                using (Ui.AnswerDialogs("", boxes))
                {
                    btnAuto.PerformClick();
                    Ui.WaitFor(() => boxes.Count > 0);
                    btnAuto.PerformClick();
                    modifiesAtStop = log.Modifies;
                    // The change under way at the stop sends at most its four tries.
                    Ui.WaitFor(() => log.Modifies > modifiesAtStop + 4);
                }
                frm.Close();
            };
            Application.Run(frm);

            Assert.NotEmpty(boxes);
            Assert.InRange(log.Modifies, 4, modifiesAtStop + 4);
        }
    }
}
