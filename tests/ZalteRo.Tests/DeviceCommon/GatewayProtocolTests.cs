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
    }
}
