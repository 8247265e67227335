/*
 * Checks that the Zigbee gateway's DES helpers round-trip text with the matching key only, and
 * reject keys shorter than eight bytes. Also checks that a home's gateway export serialises to
 * JSON with each nested field under the name and value that was set.
 */
using System;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// The Zigbee gateway's JSON and its DES-sealed texts (frmZigbeeManage).
    /// </summary>
    public class ZigbeeTests
    {
        [Fact]
        public void Des_SealedText_OpensWithTheSameKey_AndNotWithAnother()
        {
            string sealedText = ZigbeeClass.EncryptionService.DESEncrypt("{\"Device_ID\":1}", "12345678");

            Assert.NotEqual("{\"Device_ID\":1}", sealedText);
            Assert.Equal("{\"Device_ID\":1}", ZigbeeClass.EncryptionService.DESDecrypt(sealedText, "12345678"));
            string opened;
            // A wrong key may either throw CryptographicException or yield other text, so both
            // outcomes are accepted as long as the original JSON is not returned.
            try { opened = ZigbeeClass.EncryptionService.DESDecrypt(sealedText, "87654321"); }
            catch (CryptographicException) { opened = null; }
            Assert.NotEqual("{\"Device_ID\":1}", opened);
            // DES takes an 8-byte key: a shorter one is refused.
            Assert.ThrowsAny<ArgumentException>(() => ZigbeeClass.EncryptionService.DESEncrypt("x", "1234567"));
        }

        [Fact]
        public void GatewayExport_Json_CarriesHomeGatewaysObjectsAndFunctionAttributes()
        {
            // Shaped as frmZigbeeManage fills it before btnExportJsonForZigbee writes it out.
            AdvanceGateway.UIDInfoForUploadZigbee gateway = new AdvanceGateway.UIDInfoForUploadZigbee
            {
                module = "zigbee",
                uid = Convert.ToInt32("10075300", 16),
                gatewayIpAddress = "127.0.0.1",
            };
            gateway.objects.Add(new AdvanceGateway.UIDObjectInfoForUpload
            {
                name = "Lamp",
                type = "light",
                function = new System.Collections.Generic.List<AdvanceGateway.FunctionInfoForUpload>
                {
                    new AdvanceGateway.FunctionInfoForUpload
                    {
                        // The two eight- and four-character parts are joined into the single
                        // twelve-character sid that is asserted below.
                        sid = "00000001" + "0001",
                        attr = new AdvanceGateway.attrInfoForUploadZigbee { DeviceAddr = "00124B0001", Epoint = 1, maxValue = 100 },
                    },
                },
            });
            AdvanceGateway.UIDInfoForUploadZigbeeUsed home = new AdvanceGateway.UIDInfoForUploadZigbeeUsed
            {
                homeId = "42",
                gatewaysInfo = new System.Collections.Generic.List<AdvanceGateway.UIDInfoForUploadZigbee> { gateway },
            };

            // The object is serialised and then parsed back, so the assertions check the field
            // names and nesting that were actually written rather than the object in memory.
            JObject json = JObject.Parse(ZigbeeClass.ObjectToJson(home));

            Assert.Equal("42", (string)json["homeId"]);
            JToken gw = json["gatewaysInfo"][0];
            // The uid was parsed from its text as base 16, so the JSON carries that number as an
            // integer, not as a string.
            Assert.Equal(0x10075300, (int)gw["uid"]);
            JToken function = gw["objects"][0]["function"][0];
            Assert.Equal("light", (string)gw["objects"][0]["type"]);
            Assert.Equal("000000010001", (string)function["sid"]);
            Assert.Equal(100, (int)function["attr"]["maxValue"]);
            Assert.Equal("00124B0001", (string)function["attr"]["DeviceAddr"]);
        }
    }
}
