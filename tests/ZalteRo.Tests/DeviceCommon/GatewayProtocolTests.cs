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
    }
}
