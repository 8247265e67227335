using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DeviceCommon;
using Newtonsoft.Json.Linq;
using Xunit;
using static ZalteRo.Tests.Ui;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// Third-party gateways opened as the main window's double-click opens them (RENVETOSysPF's
    /// type dispatch) against the bus device stand-in on 127.0.0.1.
    /// </summary>
    public class ThirdPartyGatewayTests : StandInBus
    {
        // a Modbus/BACnet AC gateway (4529): BACnet address 300; forwarding on to 192.168.1.5:47808; 2 channels
        public ThirdPartyGatewayTests()
            : base(new[] { "--port", "0",
                "--device", "1,70,4529,BACnet",
                "--data", "1,70,BACE =00 00 01 2C",
                "--data", "1,70,180D =00 01 C0 A8 01 05 BA C0",
                "--data", "1,70,BAC6 =00 02",
                // channel 1 (read 0x188A with the channel number): remark "Hall AC", AC number 3, then 9 register addresses
                "--data", "1,70,188A 01=" + Hex("Hall AC") + " 03 00" + string.Concat(Enumerable.Repeat(" 00 00 00 00", 9)),
                // a smart-home bridge (61423) whose network settings give its address as 127.0.0.1
                "--device", "1,71,61423,Bridge",
                "--data", "1,71,F037 =7F 00 00 01 7F 00 00 01 00 11 22 33 44 55 17 70 FF 00 00 00" })
        {
            // These settings are static, and xUnit builds a new instance for each test, so every
            // test sets them again here; the empty temp file gives the forms an ini with no stored
            // values.
            CsConst.MyEditMode = 1;
            CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(System.IO.Path.GetTempFileName());
        }

        /// <summary>
        /// Pads the text to 20 bytes with zeros and writes each byte as two uppercase hex digits
        /// separated by spaces, the form the --data replies use; "Hall AC" gives 48 61 6C 6C 20 41
        /// 43 and then thirteen 00. PadRight does not cut longer text.
        /// </summary>
        static string Hex(string text)
        {
            return string.Join(" ", Encoding.Default.GetBytes(text.PadRight(20, '\0')).Select(b => b.ToString("X2")));
        }

        [Fact]
        public void SmartHomeBridge_AddressReadFromTheModule_DeviceListPostedToIt()
        {
            // the program's edit mode (1, the main window's online list): the form reads the module's network settings (frmHilink_Shown)
            var bridge = new global::HilinkBridge.BridgeServer("http://127.0.0.1:8000/");
            // The form posts its device list to this server on Download; bridge.Config is read
            // only after Stop.
            bridge.Start();
            try
            {
                // Device type 61423 makes the dispatch return a frmHilink, which the next line
                // asserts; 9702 is passed as the main window passes it.
                Form frm = global::ZalteRo.RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-71\\Bridge", 61423, 9702);
                Assert.IsType<global::ZalteRo.frmHilink>(frm);
                frm.Shown += (s, e) =>
                {
                    Find<Button>(frm, "btnAddDeviceType").PerformClick();
                    DataGridView dgv = Find<DataGridView>(frm, "dgvDevices");
                    // Columns 1 to 3 of the new row become the posted device's name, subnet and
                    // devid.
                    dgv[1, 0].Value = "Lamp";
                    dgv[2, 0].Value = "1";
                    dgv[3, 0].Value = "80";
                    Find<Button>(frm, "btnDownload").PerformClick();
                    frm.Close();
                };
                Application.Run(frm);
            }
            finally
            {
                bridge.Stop();
            }

            // remote_address is taken from the first four bytes of the F037 reply, 7F 00 00 01,
            // which is 127.0.0.1.
            JObject config = JObject.Parse(bridge.Config);
            Assert.Equal("hilink_knx", (string)config["devices"]["name"]);
            JToken device = config["devices"]["objects"].Single();
            Assert.Equal("Lamp", (string)device["name"]);
            Assert.Equal(1, (int)device["subnet"]);
            Assert.Equal(80, (int)device["devid"]);
            Assert.Equal("127.0.0.1", (string)device["remote_address"]);
        }

        [Fact]
        public void SmartHomeBridge_NewRowClickedBeforeItsName_MacTypedGoesToThatDevice()
        {
            var bridge = new global::HilinkBridge.BridgeServer("http://127.0.0.1:8000/");
            bridge.Start();
            try
            {
                Form frm = global::ZalteRo.RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-71\\Bridge", 61423, 9702);
                frm.Shown += (s, e) =>
                {
                    // Closing in finally lets Application.Run return even when a step throws, so a
                    // failure shows up as an error and not as a hung test.
                    try
                    {
                        Find<Button>(frm, "btnAddDeviceType").PerformClick();
                        DataGridView dgv = Find<DataGridView>(frm, "dgvDevices");
                        // the new row's name cell clicked while still empty
                        typeof(global::ZalteRo.frmHilink).GetMethod("dgvDevices_CellClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Invoke(frm, new object[] { dgv, new DataGridViewCellEventArgs(1, 0) });
                        dgv[1, 0].Value = "Lamp";
                        dgv[2, 0].Value = "1";
                        dgv[3, 0].Value = "80";
                        // Sixteen hex digits typed into the mask reach the JSON as dot-separated
                        // pairs, 00.11.22.33.44.55.66.77.
                        Find<MaskedTextBox>(frm, "tbMACMask").Text = "0011223344556677";
                        Find<Button>(frm, "btnDownload").PerformClick();
                    }
                    finally
                    {
                        frm.Close();
                    }
                };
                Application.Run(frm);
            }
            finally
            {
                bridge.Stop();
            }

            JToken device = JObject.Parse(bridge.Config)["devices"]["objects"].Single();
            Assert.Equal("Lamp 00.11.22.33.44.55.66.77", (string)device["name"] + " " + (string)device["mac"]);
        }

        [Fact]
        public void SmartHomeBridge_DeviceWithoutServicesClicked_NoServicesShown()
        {
            // No bridge server is started, because this test never clicks Download.
            Form frm = global::ZalteRo.RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-71\\Bridge", 61423, 9702);
            int shown = -1;
            frm.Shown += (s, e) =>
            {
                try
                {
                    DataGridView dgv = Find<DataGridView>(frm, "dgvDevices");
                    Find<Button>(frm, "btnAddDeviceType").PerformClick();
                    dgv[2, 0].Value = "1";
                    dgv[3, 0].Value = "80";
                    // The first device gets a service before the second device is added, so any
                    // service shown for the second row would be left over from the first.
                    Find<Button>(frm, "btnAddDeviceService").PerformClick();
                    Find<Button>(frm, "btnAddDeviceType").PerformClick();
                    // the second device's row clicked: it has no services yet
                    typeof(global::ZalteRo.frmHilink).GetMethod("dgvDevices_CellClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(frm, new object[] { dgv, new DataGridViewCellEventArgs(1, 1) });
                    // Counts the service controls in pFill after the second row's click; a value
                    // above zero would mean the first device's services were still shown.
                    shown = Find<Panel>(frm, "pFill").Controls.OfType<global::ZalteRo.ServiceDeviceUc>().Count();
                }
                finally
                {
                    frm.Close();
                }
            };
            Application.Run(frm);

            Assert.Equal(0, shown);
        }

        [Fact]
        public void SmartHomeBridge_FirstRowEditedAfterSecondAdded_EditGoesToFirstDevice()
        {
            var bridge = new global::HilinkBridge.BridgeServer("http://127.0.0.1:8000/");
            bridge.Start();
            try
            {
                Form frm = global::ZalteRo.RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-71\\Bridge", 61423, 9702);
                frm.Shown += (s, e) =>
                {
                    try
                    {
                        DataGridView dgv = Find<DataGridView>(frm, "dgvDevices");
                        Find<Button>(frm, "btnAddDeviceType").PerformClick();
                        dgv[2, 0].Value = "1";
                        dgv[3, 0].Value = "80";
                        Find<Button>(frm, "btnAddDeviceType").PerformClick();
                        // back to the first row without clicking it, and its name typed
                        dgv.CurrentCell = dgv[1, 0];
                        dgv[1, 0].Value = "Lamp";
                        Find<Button>(frm, "btnDownload").PerformClick();
                    }
                    finally
                    {
                        frm.Close();
                    }
                };
                Application.Run(frm);
            }
            finally
            {
                bridge.Stop();
            }

            var devices = JObject.Parse(bridge.Config)["devices"]["objects"].Select(d => (string)d["name"] + " " + (int)d["devid"]);
            // Only the first device takes the name and devid 80; the second stays with an empty
            // name and devid 0.
            Assert.Equal(new[] { "Lamp 80", " 0" }, devices);
        }

        [Fact]
        public void ModbusBacnetGateway_NetworkPartReadWhenOpened_AddressSavedAndReadBack()
        {
            Form frm = global::ZalteRo.RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-70\\BACnet", 4529, 9701);
            Assert.IsType<global::ZalteRo.frmRENVETO_Modbus1>(frm);
            decimal address = -1, port = -1, valid = -1;
            bool forwarding = false;
            string channel = null;
            frm.Shown += (s, e) =>
            {
                channel = Find<DataGridView>(frm, "dgvChannel")[1, 0].Value.ToString();
                NumericUpDown numAddress = Find<NumericUpDown>(frm, "numAddress");
                address = numAddress.Value;
                port = Find<NumericUpDown>(frm, "numPort").Value;
                valid = Find<NumericUpDown>(frm, "numValid").Value;
                forwarding = Find<CheckBox>(frm, "chbEnable").Checked;
                numAddress.Value = 1000;
                // btnSaveTemp writes the changed address to the gateway; the fresh download below
                // shows whether it arrived.
                Find<Button>(frm, "btnSaveTemp").PerformClick();
                frm.Close();
            };
            Application.Run(frm);

            // Worked from the replies: BACE 00 00 01 2C is 0x12C = 300, the last two bytes of
            // 180D, BA C0, are 0xBAC0 = 47808, and BAC6 00 02 gives 2 valid channels.
            Assert.Equal(300, address);
            Assert.Equal(47808, port);
            Assert.Equal(2, valid);
            Assert.True(forwarding);
            Assert.Equal("Hall AC", channel);
            var again = new global::ZalteRo.RENVETO_Modbus1();
            Assert.True(again.DownloadConfig(4529, "1-70\\", 1));
            Assert.Equal(1000, again.Address);
        }
    }
}
