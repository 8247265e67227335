using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;
using static ZalteRo.Tests.Ui;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// The global scenes window (Templates > Global scenes): opened on a dimmer of the bus device stand-in it reads
    /// the dimmer's zones, the zone's scene 1 shows the dimmer's channels; a channel level set there with a scene
    /// run time is written by the window's scene sync (sysSceneRuntime) and the window's scene read
    /// (ReadOneSceneInfo) gets it back from the device.
    /// </summary>
    public class GloableSceneWindowTests : StandInBus
    {
        const int DIndex = 9181;
        readonly DevOnLine online = new DevOnLine { bytSub = 1, bytDev = 1, DeviceType = 606, intDIndex = DIndex, DevName = "1-1\\Dimmer 1", strIP = "" };

        public GloableSceneWindowTests()
            : base(new[]
            {
                "--port", "0",
                "--device", "1,1,dimmer,Dimmer 1",
                // one zone, channels 1..4 in it
                "--data", string.Format("1,1,{0:X4}=00 00 00 00 01 01 01 01 01", (int)RENVETO_CMD_SINGLE.READ_AREAID),
                "--data", string.Format("1,1,{0:X4} 01 01=00 00 00 00 00 00", (int)RENVETO_CMD_SINGLE.READ_SCENE_PARAM),
            })
        {
            ShippedCatalogue.Load();
            CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(System.IO.Path.GetTempFileName());
            CsConst.myOnlines.Clear();
            CsConst.myOnlines.Add(online);
            CsConst.myGloableScene.Clear();
            // the window lists the opened devices of each kind: only this test's dimmer
            RENVETOSysPF.myPublicDevices.Clear();
        }

        public override void Dispose()
        {
            CsConst.myGloableScene.Clear();
            CsConst.myOnlines.Remove(online);
            RENVETOSysPF.myPublicDevices.Clear();
            base.Dispose();
        }

        [Fact]
        public void ZoneSceneLevel_SetInTheWindow_IsSavedToTheDimmerAndReadBack()
        {
            Dimmer dimmer = new Dimmer { SubnetID = 1, DeviceID = 1, DeviceType = 606, DeviceIP = "" };
            for (int i = 1; i <= 4; i++)
                dimmer.myLightDimmerList.Add(new LightBasic { LoopID = i });
            RENVETOSysPF.AddBackupsBufferToPublicDevices(dimmer, online.DevName, DIndex, true, false, false, 606);

            var context = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(new ThisThreadContext());
            try
            {
                using (FrmGloableScene frm = new FrmGloableScene())
                {
                    frm.Show();
                    Panel pnlZone2 = (Panel)frm.Controls.Find("pnlZone2", true)[0];
                    Panel pnlScene2 = (Panel)frm.Controls.Find("pnlScene2", true)[0];
                    DataGridView dgvScenes = (DataGridView)frm.Controls.Find("dgvScenes", true)[0];
                    UserZoneID zone = pnlZone2.Controls.OfType<UserZoneID>().Single(P => P.ZoneID == 1);
                    typeof(UserZoneID).GetMethod("lbNum_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(zone, new object[] { zone, EventArgs.Empty });
                    GloableScen scene = CsConst.myGloableScene.Single(P => P.ZoneID == 1);
                    WaitFor(() => scene.myGloableScenSceneLevele.Any(P => P.SceneID == 1) && pnlScene2.Controls.OfType<UserChannel>().Count() == 4);

                    UserChannel channel2 = pnlScene2.Controls.OfType<UserChannel>().Single(P => P.ChannelID == 2);
                    channel2.tbLevel.Value = 60;
                    dgvScenes[2, 0].Value = HDLPF.GetStringFromTime(5, ":");
                    frm.sysSceneRuntime();

                    scene.myGloableScenSceneLevele.Clear();
                    channel2.SetPercent(0);
                    Assert.True(frm.ReadOneSceneInfo(1, 1, pnlScene2));
                    Assert.Equal(60, channel2.bytLevel);
                    Assert.Equal(new byte[] { 0, 60, 0, 0 }, scene.myGloableScenSceneLevele.Single(P => P.SceneID == 1).LevelList.Take(4).ToArray());
                }
            }
            finally
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
            }
        }
    }
}
