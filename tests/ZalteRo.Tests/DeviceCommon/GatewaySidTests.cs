using System.Linq;
using System.Security.Cryptography;
using System.Text;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.DeviceCommon
{
    /// <summary>
    /// Rules of the gateway and cloud protocol in DeviceCommon's gateway/cloud classes (held out of the test
    /// build until DeviceCommon's gateway, cloud and device files join the build together).
    /// </summary>
    public class GatewaySidTests
    {
        /// <summary>
        /// A gateway request is "Topic:", the topic with the gateway id in place of gw_id, then the
        /// JSON's length in UTF-8 bytes (not characters), a blank line and the JSON.
        /// </summary>
        [Theory]
        [InlineData("{\"id\":\"5\"}", 10)]
        [InlineData("{\"name\":\"客厅\"}", 17)]
        public void Request_CarriesTopicAndUtf8Length(string json, int length)
        {
            string topic = GateWayCommon.getSceneTopic.Replace("gw_id", "GW01");

            string frame = CommonFunction.CreatFinalSendContent(topic, json);

            Assert.Equal("Topic:/user/GW01/custom/scene/get\r\nLength:" + length + "\r\n\r\n" + json, frame);
        }

        /// <summary>
        /// A new sid is "020103", the time part, "00", big/small type, channel (4 hex digits) and
        /// the send type (small type 6 for a central AC), 28 characters; its key follows the type
        /// and it gets the attribute keys its family is driven through.
        /// </summary>
        [Theory]
        [InlineData(2, 2, 1, "light.dimming", "00020200010202")]
        [InlineData(7, 3, 26, "hvac.cac", "000703001A0706")]
        public void NewSid_LayoutKeyAndAttributes(byte big, byte small, int channel, string spk, string tail)
        {
            GateWayCommon.sidObject sid = GateWayCommon.AddNewSidObject("Hall", big, small, channel);

            Assert.Equal(28, sid.sid.Length);
            Assert.StartsWith("020103", sid.sid);
            Assert.Equal(tail, sid.sid.Substring(14));
            Assert.Equal(spk, sid.spk);
            Assert.Equal(channel, sid.Channel);
            string[] keys = spk == "hvac.cac" ? CommonHelper.ACOutput : CommonHelper.LightOutput;
            Assert.Equal(keys, sid.attributes.Select(a => a.key).ToArray());
        }

        /// <summary>
        /// A security zone reports the channel field of its sid as its loop; a sid too short to
        /// carry one gives 0.
        /// </summary>
        [Theory]
        [InlineData("0201037856341200130100050000", 5)]
        [InlineData("020103", 0)]
        public void SecurityZone_LoopIsItsSidChannel(string sid, int loop)
        {
            var zone = new GateWayCommon.SecurityObject { sid = sid };

            Assert.Equal(loop, zone.LoopID);
        }

        /// <summary>
        /// The cloud signature is the lower-case MD5 of the non-empty fields in name order
        /// ("k=v&amp;..."), followed by the secret; an unset sign or appKey takes no part.
        /// </summary>
        [Fact]
        public void CloudSign_CoversNonEmptyFieldsInNameOrder()
        {
            var request = new UploadProjectInfoToClound.GetMQTTConnectInfoRequest { homeId = 42, gatewayId = "GW01", timestamp = 1700000000 };

            string sign = CommonFunction.GetLoginSign(request, "S3");

            var expected = new StringBuilder();
            foreach (byte b in MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("gatewayId=GW01&homeId=42&timestamp=1700000000S3")))
                expected.Append(b.ToString("x2"));
            Assert.Equal(expected.ToString(), sign);
        }
    }
}
