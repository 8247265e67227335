using System;
using System.Collections.Generic;
using DeviceCommon;
using DeviceCommon.DeviceConvert;
using Newtonsoft.Json;
using Xunit;

namespace ZalteRo.Tests.DeviceCommon
{
    /// <summary>
    /// The project files are read back through the DeviceConvert converters (CommonFunction's
    /// project load, ProjectStruct.Clone): each object comes back as its class, in the project it
    /// is loaded into.
    /// </summary>
    public class CommonFunctionDeviceConvertTests
    {
        private static JsonConverter[] Converters(Guid project)
        {
            return new JsonConverter[]
            {
                new DeviceBasicConverter(project), new FunctionBasicConverter(project), new ControlTargetsConverter(project),
                new SensorInfoConverter(project), new ACSlaveInfoConverter(project), new TemperatureSensorConverter(project),
                new LinkGatewayGroupAddressConverter()
            };
        }

        /// <summary>
        /// A device comes back as the class its type is catalogued under (type 1 is a dimmer);
        /// a type in no catalogue stays a plain device.
        /// </summary>
        [Theory]
        [InlineData(1, typeof(Dimmer))]
        [InlineData(65000, typeof(DeviceBasic))]
        public void Devices_ComeBackAsTheirCataloguedClass_InTheLoadingProject(int deviceType, Type expected)
        {
            Guid project = Guid.NewGuid();
            string json = JsonConvert.SerializeObject(new List<DeviceBasic> { new DeviceBasic { DeviceType = deviceType, SubnetID = 1, DeviceID = 7 } });

            List<DeviceBasic> list = JsonConvert.DeserializeObject<List<DeviceBasic>>(json, Converters(project));

            Assert.IsType(expected, list[0]);
            Assert.Equal(7, list[0].DeviceID);
            Assert.Equal(project, list[0].ProjectGuid);
        }

        /// <summary>
        /// A function comes back as the most derived class whose mark its JSON carries (a switch
        /// channel carries the LightBasic and LightRelay marks), also where the list holds a base
        /// class; one without a mark comes back as the unmarked class of its function type (0x0202
        /// is a curtain channel).
        /// </summary>
        [Theory]
        [InlineData("\"LightBasicJsonMask\":\"LightBasic\",\"LightRelayJsonMask\":\"LightRelay\",", typeof(LightBasic), typeof(LightRelay))]
        [InlineData("\"Type\":514,", typeof(FunctionBasic), typeof(CurtainChannel))]
        public void Functions_ComeBackAsTheirClass(string mark, Type declared, Type expected)
        {
            Guid project = Guid.NewGuid();
            Guid function = Guid.NewGuid();
            string json = "[{" + mark + "\"FunctionGuid\":\"" + function + "\",\"LoopID\":3}]";

            var list = (System.Collections.IList)JsonConvert.DeserializeObject(json, typeof(List<>).MakeGenericType(declared), Converters(project));

            FunctionBasic read = (FunctionBasic)list[0];
            Assert.IsType(expected, read);
            Assert.Equal(function, read.FunctionGuid);
            Assert.Equal(3, read.LoopID);
            Assert.Equal(project, read.PorjectGuid);
        }

        /// <summary>
        /// A group address given as one string is read as a one-entry list.
        /// </summary>
        [Fact]
        public void GroupAddress_GivenAsOneString_IsAOneEntryList()
        {
            var addr = JsonConvert.DeserializeObject<GateWayCommon.Addr_listNew>("{\"write_group_addr\":\"0A03\",\"read_group_addr\":[\"0A04\",\"0A05\"]}", Converters(Guid.Empty));

            Assert.Equal(new[] { "0A03" }, addr.write_group_addr);
            Assert.Equal(new[] { "0A04", "0A05" }, addr.read_group_addr);
        }
    }
}
