using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DeviceCommon;
using Newtonsoft.Json;
using Xunit;

namespace ZalteRo.Tests.DeviceCommon
{
    public class GatewayProtocolTests
    {
        /// <summary>
        /// Every gateway topic message is an id and time stamp; a request leaves the result code
        /// out, and a reply's code ("0"/"200" = success) is read back.
        /// </summary>
        [Fact]
        public void TopicEnvelope_OmitsCodeOnRequest_ReadsItFromReply()
        {
            var request = new UploadProjectInfoToClound.TopicObj { id = "7", time_stamp = "1700000000000" };
            Assert.Equal("{\"id\":\"7\",\"time_stamp\":\"1700000000000\"}", JsonConvert.SerializeObject(request));

            var reply = JsonConvert.DeserializeObject<UploadProjectInfoToClound.TopicObj>("{\"id\":\"7\",\"time_stamp\":\"1\",\"code\":\"200\"}");
            Assert.Equal("200", reply.code);
        }

        /// <summary>
        /// A hex frame that a TCP segment cuts short (its length field counts more bytes than have
        /// come) stays in the receive buffer for its rest, and the receive returns meanwhile.
        /// </summary>
        [Fact]
        public void HexFrameCutShort_WaitsInTheBufferForItsRest()
        {
            var gateway = new GateWayCommon();
            byte[] part = { (byte)'h', (byte)'e', (byte)'x', 0x01, 0x01, 0x01, 0x02, 0x00, 0x00, 0x00, 0x14, 0x00, 0x01, 0x41, 0x42, 0x43 };
            gateway.byteList.AddRange(part);

            var receive = new Thread(() => GateWayCommon.RunTcpReceiveDel(gateway)) { IsBackground = true };
            receive.Start();

            Assert.True(receive.Join(5000));
            Assert.Equal(part, gateway.byteList.ToArray());
        }

        /// <summary>
        /// A gateway with no bus entries yet, whose function list holds a bus function of the
        /// device at 01-02, sends that function to its bus driver (driverconfig/edit) on a save.
        /// </summary>
        [Fact]
        public void BusFunction_OfAGatewayWithNoBusEntries_IsSentToTheBusDriver()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var gateway = new GateWayCommon();
            try
            {
                gateway.objects.device_mac = "A1B2C3D4E5F6";
                GateWayCommon.sidObject sid = GateWayCommon.AddNewSidObject("Hall", 2, 2, 3);
                sid.src = "buspro";
                gateway.SidLists.objects.Add(sid);
                gateway.OidLists.objects.Add(new GateWayCommon.oidObject { oid = sid.oid, addresses = "0102" });
                gateway.tcpClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                gateway.tcpClient.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
                using (Socket device = listener.AcceptSocket())
                {
                    new Thread(() => gateway.AddDeviceDBToGWDriverBus(DeviceBasic.DeviceReadPageDefine.AllInfo)) { IsBackground = true }.Start();
                    device.ReceiveTimeout = 5000;
                    var received = new StringBuilder();
                    byte[] buffer = new byte[4096];
                    try
                    {
                        while (!received.ToString().Contains(sid.sid))
                        {
                            int count = device.Receive(buffer);
                            if (count == 0) break;
                            received.Append(Encoding.UTF8.GetString(buffer, 0, count));
                        }
                    }
                    catch (SocketException) { }

                    Assert.StartsWith("Topic:/user/A1B2C3D4E5F6/custom/driverconfig/edit\r\n", received.ToString());
                    Assert.Contains("\"net_id\":\"01\",\"dev_id\":\"02\"", received.ToString());
                    Assert.Contains(sid.sid, received.ToString());
                }
            }
            finally
            {
                if (gateway.tcpClient != null) gateway.tcpClient.Close();
                listener.Stop();
            }
        }
    }
}
