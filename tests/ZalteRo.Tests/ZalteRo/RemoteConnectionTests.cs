using System;
using System.Threading;
using System.Threading.Tasks;
using DeviceCommon;
using ZalteRo.Tests.DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// The remote connection: the program signs in to the broker of its remote gateway
    /// (HDLUDP.SignMqttServer with CsConst.CurrentRemoteGateway as the cloud's answers fill it),
    /// its bus command goes out through the send queue's MQTT branch to the bus device stand-in
    /// acting as that gateway over mosquitto, and the answer comes back through the receive path.
    /// </summary>
    public class RemoteConnectionTests : IClassFixture<MosquittoFixture>, IDisposable
    {
        readonly global::BusDevice.BusDeviceServer site;

        public RemoteConnectionTests(MosquittoFixture broker)
        {
            site = global::BusDevice.Program.FromSettings(new[]
            {
                "--port", "0",
                "--device", "1,2,relay,Remote relay",
                "--mqtt", "127.0.0.1:" + broker.OpenPort, "--gateway", "7001", "--aes-key", "0123456789abcdef",
            });
            site.Start();
            CommonHelper.myLocalIP = "127.0.0.1";
            CsConst.mySends = new HDLUDP();
            CsConst.myOnlines.Clear();
            CsConst.CurrentRemoteGateway = new CsConst.RemoteGateway
            {
                gatewayId = "7001", homeId = 42, clientId = "program-test", aesKey = "0123456789abcdef",
                url = "tcp://127.0.0.1:" + broker.OpenPort,
            };
            Task.Run(() => HDLUDP.SignMqttServer());
            for (int i = 0; i < 100 && CsConst.myRemoteConnecType != CsConst.RemoteConnecType.MQTT; i++)
                Thread.Sleep(50);
        }

        public void Dispose()
        {
            CsConst.isManulDisConnectMQTT = true;
            HDLUDP.CloaseMqtt();
            CsConst.isManulDisConnectMQTT = false;
            CsConst.myRemoteConnecType = CsConst.RemoteConnecType.Local;
            site.Stop();
        }

        [Fact]
        public void RemarkRead_OverTheRemoteConnection_GivesTheRemoteDevicesRemark()
        {
            Assert.Equal(CsConst.RemoteConnecType.MQTT, CsConst.myRemoteConnecType);
            string remark = "";
            Assert.True(global::ZalteRo.RENVETOSysPF.ReadDeviceMainRemark(1, 2, ref remark));
            Assert.Equal("Remote relay", remark);
        }
    }
}
