using System;
using System.Linq;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// A global scene record (GloableScen: zone, its scenes, a channel of the zone's device) sends
    /// its scene remarks to the device through the program's send path (SysSceneRemarkInzone,
    /// 0xF026 zone, scene, 20 bytes) and the bus device stand-in then answers the scene remark read
    /// (0xF024 zone, scene) with them; a scene above the device's scene count is not sent.
    /// </summary>
    public class GloableSceneTests : IDisposable
    {
        readonly global::BusDevice.BusDeviceServer server;
        static readonly string Zeros = string.Join(" ", Enumerable.Repeat("00", 20));

        public GloableSceneTests()
        {
            server = global::BusDevice.Program.FromSettings(new[]
            {
                "--port", "0",
                "--device", "1,1,dimmer,Dimmer 1",
                "--data", "1,1,F024 02 03=" + Zeros,
                "--data", "1,1,F024 02 0D=" + Zeros,
            });
            server.Start();
            CommonHelper.myLocalIP = "127.0.0.1";
            CsConst.myDestIP = "127.0.0.1";
            CsConst.myDesPort = server.Port;
            CsConst.mySends = new HDLUDP();
            HDLUDP.IniTheSocket(null);
        }

        public void Dispose()
        {
            HDLUDP.CloseTheSocket();
            server.Stop();
        }

        static string ReadSceneRemark(byte zone, byte scene)
        {
            Assert.True(CsConst.mySends.AddBufToSndList(new byte[] { zone, scene }, 0xF024, 1, 1, false, false, true, false, "", 0));
            byte[] remark = new byte[20];
            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, remark, 0, 20);
            return CommonFunction.Byte2String(remark);
        }

        [Fact]
        public void SceneRemarks_SentForTheZone_AreReadBackFromTheDevice()
        {
            GloableScen scene = new GloableScen { ZoneID = 2 };
            scene.myGloableSceneList.Add(new GloableSceneList { SubnetID = 1, DeviceID = 1, DeviceType = 606, ZoneID = 2, SceneID = 3, SceneRemark = "Dinner" });
            scene.myGloableSceneList.Add(new GloableSceneList { SubnetID = 1, DeviceID = 1, DeviceType = 606, ZoneID = 2, SceneID = 13, SceneRemark = "Late" });
            GloableScenChannelList channel = new GloableScenChannelList { SubnetID = 1, DeviceID = 1, DeviceType = 606, ZoneID = 2, ChannleID = 1 };
            scene.myGloableScenChannelList.Add(channel);

            scene.SysSceneRemarkInzone(channel);

            Assert.Equal("Dinner", ReadSceneRemark(2, 3));
            // a dimmer of this type holds 12 scenes (RENVETOSysPF.GetDeviceMaxSceneCount)
            Assert.Equal("", ReadSceneRemark(2, 13));
        }
    }
}
