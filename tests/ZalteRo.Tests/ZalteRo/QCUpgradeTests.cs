using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Text;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// System upgrade (frmQCUpgrade) of an imported room's device over the LAN: the form's own checks
    /// (model read by 0x000E must be in the file name, chip read by 0xEFFD too), then the file block by
    /// block to the bus device stand-in on 127.0.0.1, which keeps the image; and the raw upgrade of an
    /// Enviro panel (frmSysUpgradeRaw), whose file the stand-in keeps in its memory.
    /// </summary>
    public class QCUpgradeTests : IDisposable
    {
        readonly global::BusDevice.BusDeviceServer server;
        readonly string folder = Path.Combine(Path.GetTempPath(), "QCUpgradeTests_" + Guid.NewGuid().ToString("N"));
        readonly List<DeviceTypeList> catalogue = CsConst.myDeviceTypeLists;
        readonly global::CommonUserControl.IniFile texts = CsConst.mstrINIDefault;

        public QCUpgradeTests()
        {
            server = global::BusDevice.Program.FromSettings(new[] { "--port", "0", "--device", "1,3,panel,Panel 1" });
            byte[] version = new byte[22];
            Encoding.Default.GetBytes("STM32F103_V01").CopyTo(version, 0);
            server.Devices[0].Keep(0xEFFD, new byte[0], version);
            server.Start();
            Directory.CreateDirectory(folder);
            // the program's English texts, as it ships them
            CsConst.mstrINIDefault = ShippedCatalogue.Language("Eng.ini");
            CommonHelper.myLocalIP = "127.0.0.1";
            CsConst.myDestIP = "127.0.0.1";
            CsConst.myDesPort = server.Port;
            CsConst.mySends = new HDLUDP();
            HDLUDP.IniTheSocket(null);
            CsConst.myDeviceTypeLists = new List<DeviceTypeList> { new DeviceTypeList { DeviceType = 154, Model = "DLP-T", ModelEng = "DLP-T" } };
            HotelSystem.RoomListWithNeedUpgradeDevicesList room = new HotelSystem.RoomListWithNeedUpgradeDevicesList { sRoomName = "101", sIp = "127.0.0.1" };
            room.arayNeedUpgradeDevices.Add(new DeviceBasic { SubnetID = 1, DeviceID = 3 });
            CsConst.myRoomListWithNeedUpgradeDevicesList = new List<HotelSystem.RoomListWithNeedUpgradeDevicesList> { room };
        }

        public void Dispose()
        {
            CsConst.myRoomListWithNeedUpgradeDevicesList.Clear();
            CsConst.myDeviceTypeLists = catalogue;
            CsConst.mstrINIDefault = texts;
            HDLUDP.CloseTheSocket();
            server.Stop();
            Directory.Delete(folder, true);
        }

        [Theory]
        [InlineData("FW_DLP_T_STM32_V02.bin", true, "100%")]
        [InlineData("FW_DLP_T_APM32_V02.bin", false, "The file is not for this device's chip")]  // the device's chip is STM
        [InlineData("FW_MPL8_STM32_V02.bin", false, "The file is not for this device's model")]   // another model's file
        public void UpgradeTickedRows_SendsTheFileOnlyWhenModelAndChipMatch_ElseShowsWhy(string fileName, bool isSent, string status)
        {
            byte[] firmware = new byte[200];
            new Random(3).NextBytes(firmware);
            string file = Path.Combine(folder, fileName);
            File.WriteAllBytes(file, firmware);

            object rowStatus;
            using (frmQCUpgrade frm = new frmQCUpgrade())
            {
                frm.Show();
                frm.SetFirmwareFile(file);
                frm.UpgradeTickedRows();
                rowStatus = ((DataGridView)frm.Controls.Find("dgvBulkUpgrade", true)[0])[6, 0].Value;
                frm.Close();
            }

            Assert.Equal(isSent ? firmware : null, server.Devices[0].FirmwareImage);
            Assert.Equal(status, rowStatus);
        }

        /// <summary>
        /// The OTA batch upgrade (frmQCOTAUpgrade) started after another upgrade window was closed:
        /// Start goes through the imported room's ticked device, reading its model (0x000E) from the
        /// stand-in into the row.
        /// </summary>
        [Fact]
        public void OtaStart_AfterAnUpgradeWindowWasClosed_ReadsTheRoomsDevice()
        {
            using (frmQCUpgrade closed = new frmQCUpgrade())
            {
                closed.Show();
                closed.Close();
            }
            object model;
            using (frmQCOTAUpgrade frm = new frmQCOTAUpgrade())
            {
                frm.Show();
                ((NumericUpDown)frm.Controls.Find("numUpgradeCount", true)[0]).Value = 1;
                DataGridView rows = (DataGridView)frm.Controls.Find("dgvBulkUpgrade", true)[0];
                ((Button)frm.Controls.Find("btnStart", true)[0]).PerformClick();
                Ui.WaitFor(() => Equals(rows[8, 0].Value, "DLP-T"));
                model = rows[8, 0].Value;
                ((Button)frm.Controls.Find("button3", true)[0]).PerformClick();
                frm.Close();
            }
            // the form's closing keeps its upgrade history beside the program (here the test runner)
            File.Delete(Path.Combine(Application.StartupPath, "UpgradeHistory.dat"));

            Assert.Equal("DLP-T", model);
        }

        [Fact]
        public void UpgradeRaw_PutsTheFileInThePanelFromTheRawAddressOn()
        {
            // 130 bytes: blocks of 64, 64 and 2 at 0x041DB0, 0x041DF0, 0x041E30
            byte[] raw = new byte[130];
            new Random(5).NextBytes(raw);
            string file = Path.Combine(folder, "panel.raw");
            File.WriteAllBytes(file, raw);

            Assert.True(frmSysUpgradeRaw.UpgradeRaw(1, 3, file, null));
            Assert.Equal(raw, server.Devices[0].Memory(0x041DB0, raw.Length));
        }
    }
}
