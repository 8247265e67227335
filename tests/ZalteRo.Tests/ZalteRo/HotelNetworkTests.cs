using System;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// The hotel list's network job through the program's own transport against the bus device
    /// stand-in on 127.0.0.1: a hotel host's network settings are read (0x2040 with its MAC),
    /// changed and saved (0x2042), and read back.
    /// </summary>
    public class HotelNetworkTests : IDisposable
    {
        readonly global::BusDevice.BusDeviceServer server;
        static readonly byte[] mac = { 0x48, 0x44, 0x4C, 0x00, 0x01, 0x02, 0x03, 0x04 };

        public HotelNetworkTests()
        {
            server = global::BusDevice.Program.FromSettings(new[] { "--port", "0", "--device", "1,30,3512,Room 101" });
            server.Start();
            CommonHelper.myLocalIP = "127.0.0.1";
            CsConst.myDestIP = "127.0.0.1";
            CsConst.myDesPort = server.Port;
            HDLUDP.IniTheSocket(null);
        }

        public void Dispose()
        {
            HDLUDP.CloseTheSocket();
            server.Stop();
        }

        static global::ZalteRo.HotelModule Host()
        {
            // Clone gives each host its own array, so no module can alter the shared static MAC.
            return new global::ZalteRo.HotelModule { bSubNetId = 1, bDeviceId = 30, sMachineCode = (byte[])mac.Clone() };
        }

        [Fact]
        public void NetworkSettingsSavedReadBack()
        {
            var host = Host();
            Assert.True(host.ReadNetWorkInformation());
            host.IpAddress = new byte[] { 192, 168, 1, 40 };
            host.RouteIp = new byte[] { 192, 168, 1, 1 };
            host.MaskIp = new byte[] { 255, 255, 255, 0 };
            host.sRemark = "Room 102";
            Assert.True(host.ModifyNetWorkInformation());

            var again = Host();
            Assert.True(again.ReadNetWorkInformation());
            Assert.Equal(host.IpAddress, again.IpAddress);
            Assert.Equal(host.RouteIp, again.RouteIp);
            Assert.Equal(host.MaskIp, again.MaskIp);
            Assert.Equal("Room 102", again.sRemark);
        }
    }
}
