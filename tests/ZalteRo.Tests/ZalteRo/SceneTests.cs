using System;
using System.Linq;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// A lighting scene (zone, scene number, run time, channel levels) saved by the program's own
    /// scene code (LightDeviceBasic.SaveSceneInfo, SET_SCENE_PARAM through HDLUDP) to the bus
    /// device stand-in on 127.0.0.1 (CsConst.myDestIP / myDesPort), and read back by
    /// ReadOnesceneConfig (READ_SCENE_PARAM): the rules the scene grids show their values by.
    /// </summary>
    public class SceneTests : StandInBus
    {
        public SceneTests()
            : base(new[]
            {
                "--port", "0",
                "--device", "1,1,dimmer,Dimmer 1",
                // zone 1 scene 1 as the device holds it before the save; zone 1 scene 2 with a
                // level above 100 and a run time of 10 s
                "--data", string.Format("1,1,{0:X4} 01 01=00 00 00 00 00 00", (int)RENVETO_CMD_SINGLE.READ_SCENE_PARAM),
                "--data", string.Format("1,1,{0:X4} 01 02=00 0A C8 32 00 00", (int)RENVETO_CMD_SINGLE.READ_SCENE_PARAM),
            })
        {
            // the dimmer's channel count as the shipped device type catalogue (defDeviceType) gives it
            ShippedCatalogue.Load();
        }

        static LightDeviceBasic Dimmer()
        {
            LightDeviceBasic dimmer = new LightDeviceBasic { SubnetID = 1, DeviceID = 1, DeviceType = 606, DeviceIP = "", TotalArea = 1 };
            for (int i = 0; i < 4; i++)
                dimmer.myLightDimmerList.Add(new LightBasic { ZoneID = 1 });
            return dimmer;
        }

        [Fact]
        public void Scene_SavedToTheDevice_ReadsBackWithItsRunTimeAndLevels()
        {
            LightDeviceBasic dimmer = Dimmer();
            LightSceneClass scene = new LightSceneClass { ZoneID = 1, LoopID = 1, SceneRunTime = 300, isSaveSceneRunningTime = true, isSaveSceneLightBrightness = true };
            foreach (byte level in new byte[] { 100, 50, 0, 25 })
                scene.SceneBrightnessList.Add(level);
            dimmer.myLightSceneClass.Add(scene);

            Assert.True(dimmer.SaveSceneInfo(DeviceBasic.DeviceReadPageDefine.ALL, 0));

            LightSceneClass read = new LightSceneClass { ZoneID = 1, LoopID = 1 };
            Assert.True(Dimmer().ReadOnesceneConfig(read));
            Assert.Equal(300, read.SceneRunTime);
            Assert.Equal(new byte[] { 100, 50, 0, 25 }, read.SceneBrightnessList.Take(4).ToArray());
        }

        [Fact]
        public void Scene_LevelAboveHundred_IsReadAsHundred()
        {
            LightSceneClass read = new LightSceneClass { ZoneID = 1, LoopID = 2 };
            Assert.True(Dimmer().ReadOnesceneConfig(read));
            Assert.Equal(10, read.SceneRunTime);
            Assert.Equal(new byte[] { 100, 50 }, read.SceneBrightnessList.Take(2).ToArray());
        }
    }
}
