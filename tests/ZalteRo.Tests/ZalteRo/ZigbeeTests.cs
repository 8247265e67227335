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
            try { opened = ZigbeeClass.EncryptionService.DESDecrypt(sealedText, "87654321"); }
            catch (CryptographicException) { opened = null; }
            Assert.NotEqual("{\"Device_ID\":1}", opened);
            // DES takes an 8-byte key: a shorter one is refused.
            Assert.ThrowsAny<ArgumentException>(() => ZigbeeClass.EncryptionService.DESEncrypt("x", "1234567"));
        }

        [Fact]
        public void DeviceInfo_Json_KeepsTheGatewayFieldNames()
        {
            ZigbeeClass.ZigbeeDeviceInfo info = new ZigbeeClass.ZigbeeDeviceInfo
            {
                Device_ID = 3,
                DeviceAddr = "00124B0001",
                Epoint = 1,
                data = new ZigbeeClass.Data { MACName = "Lamp", IsOnline = 1 },
            };

            JObject json = JObject.Parse(ZigbeeClass.ObjectToJson(info));

            Assert.Equal(3, (int)json["Device_ID"]);
            Assert.Equal("00124B0001", (string)json["DeviceAddr"]);
            Assert.Equal("Lamp", (string)json["data"]["MACName"]);
        }
    }
}
