/*
 * Drives the global scenes window end to end against the bus device server its base class runs,
 * and checks that a scene level set in the window is written to the dimmer and read back. The
 * constructor seeds the device's replies. The test loads the program's settings, points its sends
 * at the server's port and runs the main window's message loop. All window work happens in the
 * Shown handler, which stores its results in locals; these are asserted after Application.Run
 * returns. Dispose empties the static scene and device lists that the window fills.
 */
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
    /// The global scenes window from the program's start: settings, the main window, a search that finds the bus
    /// device stand-in's dimmer, Templates > Global scenes. The window reads the dimmer's zones, the zone's scene 1
    /// shows the dimmer's channels; a channel level set there with a scene run time is written by the window's
    /// scene sync (sysSceneRuntime) and the window's scene read (ReadOneSceneInfo) gets it back from the device;
    /// the scene run-time window lists the scene.
    /// </summary>
    public class GloableSceneWindowTests : StandInBus
    {
        /// <summary>
        /// Port 0 is passed on, and the test later reads server.Port for the port actually in use.
        /// Each --data key is subnet, device and the command code as four hex digits ({0:X4}), with
        /// any argument bytes after it; the scene read is keyed with 01 01.
        /// </summary>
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
        }

        public override void Dispose()
        {
            CsConst.myGloableScene.Clear();
            RENVETOSysPF.myPublicDevices.Clear();
            base.Dispose();
        }

        [Fact]
        public void ZoneSceneLevel_SetInTheWindow_IsSavedToTheDimmerAndReadBack()
        {
            System.Reflection.Assembly program = typeof(RENVETOSysPF).Assembly;
            // LoadSettings is reached by reflection on the program's assembly and invoked with no
            // instance, so it is static. It runs before the addresses below are set.
            program.GetType("ZalteRo.Program").GetMethod("LoadSettings").Invoke(null, null);
            CommonHelper.myLocalIP = "127.0.0.1";
            CsConst.myDestIP = "127.0.0.1";
            CsConst.myDesPort = server.Port;
            // A fresh temp file as the INI keeps whatever the windows save in a throwaway file.
            CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(System.IO.Path.GetTempFileName());
            ShippedCatalogue.Load();
            FrmProcess.SearchTimes = 1;
            FrmProcess.SearchWaitMilliseconds = 500;
            int zones = 0, channels = 0, levelRead = -1, runTimeRows = 0;
            byte[] levels = null;
            bool readBack = false;
            // The main window's constructor is not public, so it is created with nonPublic set to
            // true.
            Form main = (Form)Activator.CreateInstance(program.GetType("ZalteRo.frmMain"), true);
            main.Shown += (s, e) =>
            {
                using (FrmProcess search = new FrmProcess(CsConst.DgvMain, "", "", 0, 0, false))
                    search.ShowDialog();
                ToolStrip toolStrip = Find<ToolStrip>(main, "toolStrip1");
                ((ToolStripDropDownItem)toolStrip.Items["tbTemplates"]).DropDownItems["tsmGlobelScenes"].PerformClick();
                FrmGloableScene frm = Application.OpenForms.OfType<FrmGloableScene>().Single();
                Panel pnlZone2 = Find<Panel>(frm, "pnlZone2");
                Panel pnlScene2 = Find<Panel>(frm, "pnlScene2");
                DataGridView dgvScenes = Find<DataGridView>(frm, "dgvScenes");
                zones = pnlZone2.Controls.OfType<UserZoneID>().Count();
                UserZoneID zone = pnlZone2.Controls.OfType<UserZoneID>().Single(P => P.ZoneID == 1);
                // lbNum_Click is private; invoking it as a click on the zone's number loads zone
                // 1's scenes. The WaitFor below then holds until scene 1 is in the model and its
                // four channels are shown.
                typeof(UserZoneID).GetMethod("lbNum_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(zone, new object[] { zone, EventArgs.Empty });
                GloableScen scene = CsConst.myGloableScene.Single(P => P.ZoneID == 1);
                WaitFor(() => scene.myGloableScenSceneLevele.Any(P => P.SceneID == 1) && pnlScene2.Controls.OfType<UserChannel>().Count() == 4);
                channels = pnlScene2.Controls.OfType<UserChannel>().Count();

                UserChannel channel2 = pnlScene2.Controls.OfType<UserChannel>().Single(P => P.ChannelID == 2);
                channel2.tbLevel.Value = 60;
                dgvScenes[2, 0].Value = HDLPF.GetStringFromTime(5, ":");
                frm.sysSceneRuntime();

                // Clearing the model's levels and setting channel 2 to 0 means the 60 can only
                // come back from the device through ReadOneSceneInfo.
                scene.myGloableScenSceneLevele.Clear();
                channel2.SetPercent(0);
                readBack = frm.ReadOneSceneInfo(1, 1, pnlScene2);
                levelRead = channel2.bytLevel;
                // Channel 2 is the second entry, so the first four levels read back should be 0,
                // 60, 0, 0.
                levels = scene.myGloableScenSceneLevele.Single(P => P.SceneID == 1).LevelList.Take(4).ToArray();

                Find<Button>(frm, "btnSceneRunTimeEdit").PerformClick();
                Form runTime = Application.OpenForms.OfType<FrmEditSceneRunTime>().Single();
                DataGridView runTimeRowsGrid = Find<DataGridView>(runTime, "dgvScenes");
                WaitFor(() => runTimeRowsGrid.RowCount > 0);
                runTimeRows = runTimeRowsGrid.RowCount;
                runTime.Close();
                frm.Close();
                main.Close();
            };
            Application.Run(main);

            Assert.Equal(1, zones);
            Assert.Equal(4, channels);
            Assert.True(readBack);
            Assert.Equal(60, levelRead);
            Assert.Equal(new byte[] { 0, 60, 0, 0 }, levels);
            Assert.Equal(1, runTimeRows);
        }
    }
}
