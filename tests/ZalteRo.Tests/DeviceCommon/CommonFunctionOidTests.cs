using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.DeviceCommon
{
    /// <summary>
    /// The gateway oid of a device (CommonFunction.GetOidString), which every sid of the device
    /// starts with.
    /// </summary>
    public class CommonFunctionOidTests
    {
        /// <summary>
        /// A device the gateway already lists under its address (subnet and device ID as hex)
        /// keeps that oid; another gets a new 16-character oid (a dimmer's ends in its category
        /// 01), which is listed so that the next call gives the same one.
        /// </summary>
        [Fact]
        public void Oid_IsTheListedOneOfTheAddress_ElseANewOneIsListed()
        {
            GateWayCommon gateway = new GateWayCommon();
            gateway.OidLists.objects.Add(new GateWayCommon.oidObject { oid = "0201015F3A2B1C01", addresses = "010a" });
            DeviceBasic listed = new DeviceBasic { DeviceType = 1, SubnetID = 1, DeviceID = 10 };
            DeviceBasic other = new DeviceBasic { DeviceType = 1, SubnetID = 1, DeviceID = 11 };

            string oid = CommonFunction.GetOidString(null, gateway, other, null);

            Assert.Equal("0201015F3A2B1C01", CommonFunction.GetOidString(null, gateway, listed, null));
            Assert.Equal(16, oid.Length);
            Assert.StartsWith("020101", oid);
            Assert.EndsWith("01", oid);
            Assert.Equal(oid, CommonFunction.GetOidString(null, gateway, other, null));
            Assert.Equal(2, gateway.OidLists.objects.Count);
            Assert.Equal("010B", gateway.OidLists.objects[1].addresses);
        }
    }
}
