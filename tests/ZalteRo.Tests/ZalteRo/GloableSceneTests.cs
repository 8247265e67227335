using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;
using static ZalteRo.Tests.Ui;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// A global scene (GloableScen: a dimmer's zone 1 scene 1 with its channel levels and run time)
    /// saved from the scene run time window (FrmEditSceneRunTime, Save) goes to the opened dimmer and
    /// through the program's scene save (SET_SCENE_PARAM) to the bus device stand-in, which then
    /// answers the scene read (ReadOnesceneConfig) with that run time and those levels.
    /// </summary>
    public class GloableSceneTests : StandInBus
    {
        const int DIndex = 9101;
        readonly DevOnLine online = new DevOnLine { bytSub = 1, bytDev = 1, DeviceType = 606, intDIndex = DIndex, DevName = "1-1\\Dimmer 1", strIP = "" };

        public GloableSceneTests()
            : base(new[]
            {
                "--port", "0",
                "--device", "1,1,dimmer,Dimmer 1",
                "--data", string.Format("1,1,{0:X4} 01 01=00 00 00 00 00 00", (int)RENVETO_CMD_SINGLE.READ_SCENE_PARAM),
            })
        {
            ShippedCatalogue.Load();
            CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(System.IO.Path.GetTempFileName());
            // only this test's device: another test's leftovers (types not in the catalogue) would
            // stop the window's sort by type name
            CsConst.myOnlines.Clear();
            CsConst.myOnlines.Add(online);
        }

        public override void Dispose()
        {
            CsConst.myOnlines.Remove(online);
            RENVETOSysPF.myPublicDevices.Remove(DIndex);
            base.Dispose();
        }

        static Dimmer Dimmer()
        {
            Dimmer dimmer = new Dimmer { SubnetID = 1, DeviceID = 1, DeviceType = 606, DeviceIP = "", TotalArea = 1 };
            for (int i = 0; i < 4; i++)
                dimmer.myLightDimmerList.Add(new LightBasic { ZoneID = 1 });
            return dimmer;
        }

        [Fact]
        public void SceneRunTimeAndLevels_SavedFromTheWindow_ReadBackFromTheDevice()
        {
            RENVETOSysPF.AddBackupsBufferToPublicDevices(Dimmer(), online.DevName, DIndex, true, false, false, 606);
            GloableScenSceneLevele level = new GloableScenSceneLevele { SubnetID = 1, DeviceID = 1, DeviceType = 606, ZoneID = 1, SceneID = 1, Time = 300, isSaveTime = true };
            level.LevelList.AddRange(new byte[] { 100, 50, 0, 25 });
            GloableScen scene = new GloableScen { ZoneID = 1 };
            scene.myGloableScenSceneLevele.Add(level);

            var context = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(new ThisThreadContext());
            try
            {
                using (FrmEditSceneRunTime frm = new FrmEditSceneRunTime(new List<GloableScen> { scene }))
                {
                    frm.Show();
                    Button btnSave = (Button)frm.Controls.Find("btnSave", true)[0];
                    WaitFor(() => btnSave.Enabled);
                    btnSave.PerformClick();
                    WaitFor(() => !level.isSaveTime && btnSave.Enabled);
                }
            }
            finally
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
            }

            LightSceneClass read = new LightSceneClass { ZoneID = 1, LoopID = 1 };
            Assert.True(Dimmer().ReadOnesceneConfig(read));
            Assert.Equal(300, read.SceneRunTime);
            Assert.Equal(new byte[] { 100, 50, 0, 25 }, read.SceneBrightnessList.Take(4).ToArray());
        }

        /// <summary>
        /// Loading a target's scene levels (the global scenes window's scene target rows) for an
        /// online dimmer whose zones fail to read (1-2, not on the bus) keeps the levels stored for
        /// that dimmer's zone and scene.
        /// </summary>
        [Fact]
        public void SceneLoad_ZoneReadFails_KeepsTheDevicesStoredLevels()
        {
            const int silentDIndex = 9102;
            DevOnLine silent = new DevOnLine { bytSub = 1, bytDev = 2, DeviceType = 606, intDIndex = silentDIndex, DevName = "1-2\\Dimmer 2", strIP = "" };
            Dimmer dimmer = Dimmer();
            dimmer.DeviceID = 2;
            RENVETOSysPF.AddBackupsBufferToPublicDevices(dimmer, silent.DevName, silentDIndex, true, false, false, 606);
            CsConst.myOnlines.Add(silent);
            GloableScenSceneLevele level = new GloableScenSceneLevele { SubnetID = 1, DeviceID = 2, DeviceType = 606, ZoneID = 1, SceneID = 1 };
            GloableScen scene = new GloableScen { ZoneID = 1 };
            scene.myGloableScenSceneLevele.Add(level);
            CsConst.myGloableScene.Add(scene);
            try
            {
                using (FrmGloableScene frm = new FrmGloableScene())
                using (DataGridView dgv = new DataGridView { ColumnCount = 6, AllowUserToAddRows = false })
                {
                    dgv.Rows.Add("", "1", "2", CsConst.mstrINIDefault.IniReadValue("TargetType", "00001"), "1", "1");
                    typeof(FrmGloableScene).GetMethod("frmloadSceneLevelTmp_TaskEvent3", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(frm, new object[] { dgv });
                }
                Assert.Contains(level, scene.myGloableScenSceneLevele);
            }
            finally
            {
                CsConst.myGloableScene.Remove(scene);
                CsConst.myOnlines.Remove(silent);
                RENVETOSysPF.myPublicDevices.Remove(silentDIndex);
            }
        }

        /// <summary>
        /// The scene remarks of a large DMX controller (type 21, two-byte scene numbers): scene 300
        /// and the scene after it reach the device, each under its own number.
        /// </summary>
        [Fact]
        public void SceneRemarks_OfALargeDmxController_SceneAbove255AndTheNextReachIt()
        {
            var dmx = server.Add(1, 2, 21, "DMX");
            GloableScen scene = new GloableScen { ZoneID = 1 };
            scene.myGloableSceneList.Add(new GloableSceneList { SubnetID = 1, DeviceID = 2, DeviceType = 21, ZoneID = 1, SceneID = 300, SceneRemark = "Stage" });
            scene.myGloableSceneList.Add(new GloableSceneList { SubnetID = 1, DeviceID = 2, DeviceType = 21, ZoneID = 1, SceneID = 301, SceneRemark = "Bar" });

            scene.SysSceneRemarkInzone(new GloableScenChannelList { SubnetID = 1, DeviceID = 2, DeviceType = 21, ZoneID = 1 });

            WaitFor(() => SceneRemark(dmx, 301) == "Bar");
            Assert.Equal("Stage", SceneRemark(dmx, 300));
            Assert.Equal("Bar", SceneRemark(dmx, 301));
        }

        /// <summary>The remark the stand-in answers to the scene remark read (0xF024) of zone 1, scene number high byte first.</summary>
        static string SceneRemark(global::BusDevice.StandInDevice device, int sceneID)
        {
            byte[] key = { 1, (byte)(sceneID / 256), (byte)(sceneID % 256) };
            var read = new global::BusDevice.BusFrame { Command = 0xF024, TargetSubnetID = 1, TargetDeviceID = 2, Payload = key };
            byte[] remark = device.Answer(read).Payload.Skip(key.Length).Take(20).TakeWhile(b => b != 0).ToArray();
            return System.Text.Encoding.Default.GetString(remark);
        }
    }
}
