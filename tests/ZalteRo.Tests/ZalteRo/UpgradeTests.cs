using System;
using System.IO;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// Firmware upgrade through the program's own block-by-block upload
    /// (EnviroPanel.UpgradeUIFirmwareFunction: start record with length and MD5, 63-byte blocks at
    /// their offsets, end record, each answered before the next) over its transport to the bus
    /// device stand-in on 127.0.0.1: the image the stand-in keeps is the file.
    /// </summary>
    public class UpgradeTests : StandInBus
    {
        readonly string file = Path.Combine(Path.GetTempPath(), "UpgradeTests_" + Guid.NewGuid().ToString("N") + ".bin");

        public UpgradeTests()
            : base(new[] { "--port", "0", "--device", "1,3,panel,Panel 1" })
        {
        }

        public override void Dispose()
        {
            base.Dispose();
            File.Delete(file);
        }

        [Fact]
        public void UpgradeUIFirmware_StandInKeepsTheFile()
        {
            // 200 bytes: three full blocks of 63 and a last one of 11
            byte[] firmware = new byte[200];
            new Random(7).NextBytes(firmware);
            File.WriteAllBytes(file, firmware);
            EnviroPanel panel = new EnviroPanel { SubnetID = 1, DeviceID = 3, OldSubnetID = 1, OldDeviceID = 3, DeviceIP = "" };

            Assert.True(panel.UpgradeUIFirmwareFunction(file));
            Assert.Equal(firmware, server.Devices[0].FirmwareImage);
        }
    }
}
