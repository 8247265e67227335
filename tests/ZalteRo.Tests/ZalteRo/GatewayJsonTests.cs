/*
 * Turns the program's list of online devices into the JSON an AD gateway takes, and checks it
 * field by field. Both tests swap the shared static CsConst.myOnlines for their own list and put
 * the old one back in finally, so that other tests still see their own devices even when an
 * assertion throws.
 */
using System.Collections.Generic;
using DeviceCommon;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// The device list the program hands to an AD gateway (deviceList.json from the main menu).
    /// </summary>
    public class GatewayJsonTests
    {
        [Fact]
        public void AdGatewayList_CarriesEachOnlineDeviceAddressTypeAndRemark()
        {
            List<DevOnLine> saved = CsConst.myOnlines;
            try
            {
                CsConst.myOnlines = new List<DevOnLine>
                {
                    new DevOnLine { bytSub = 1, bytDev = 12, DeviceType = 4601, DevName = "1-12\\Hall gateway", MAC = "01.02.03.04.05.06.07.08", strIP = "127.0.0.1" },
                    new DevOnLine { bytSub = 2, bytDev = 3, DeviceType = 600, DevName = "2-3" },
                };

                // The first device's DevName "1-12\\Hall gateway" yields the name "Hall gateway",
                // which is the text after the backslash; subnet 1, device 12 and type 4601 come
                // from its own fields.
                JObject json = JObject.Parse(JsonDeviceJson.ConvertorRenvetoDeviceListToAdGateway());

                Assert.Equal(2, (int)json["count"]);
                JToken first = json["devices"][0];
                Assert.Equal(1, (int)first["subnet_id"]);
                Assert.Equal(12, (int)first["device_id"]);
                Assert.Equal(4601, (int)first["device_type"]);
                Assert.Equal("Hall gateway", (string)first["name"]);
                Assert.Equal("01.02.03.04.05.06.07.08", (string)first["mac"]);
                // A name without a remark part gives an empty name.
                Assert.Equal("", (string)json["devices"][1]["name"]);
            }
            finally
            {
                CsConst.myOnlines = saved;
            }
        }

        [Fact]
        public void AdGatewayList_IsEmptyText_WhenNoDeviceIsOnline()
        {
            List<DevOnLine> saved = CsConst.myOnlines;
            try
            {
                CsConst.myOnlines = new List<DevOnLine>();
                // With no device online the result is empty text, not a JSON object with a count
                // of 0, so it is compared as a string rather than parsed.
                Assert.Equal("", JsonDeviceJson.ConvertorRenvetoDeviceListToAdGateway());
            }
            finally
            {
                CsConst.myOnlines = saved;
            }
        }
    }
}
