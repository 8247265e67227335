using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// A monitoring project uploaded to the monitoring server stand-in (stubs/GvpServer) on
    /// 127.0.0.1 and read back, through the program's own calls (GvpProjectInformation).
    /// </summary>
    public class GraphicalMonitoringTests
    {
        [Fact]
        public void ProjectAreaAndModuleUploadedAreReadBack()
        {
            var server = new global::GvpServer.GvpService(global::ZalteRo.UserHelper.AesKey, new Dictionary<string, string>());
            server.Start("http://127.0.0.1:18098/");
            try
            {
                global::ZalteRo.UserHelper.Http_Url = "127.0.0.1:18098";
                var project = new global::ZalteRo.GvpProjectInformation();
                project.responeProject = new List<global::ZalteRo.GvpProject> { new global::ZalteRo.GvpProject { ZoneGuid = "p1", ZoneName = "Plant" } };
                Assert.True(project.CreateNewProject());
                Assert.True(project.UploadZoneInformationToGvpServer(new global::DeviceCommon.GVP.ZoneInfo { ZoneGuid = "a1", ZoneName = "Hall", ParentZoneGuid = "p1" }));

                var areas = new global::ZalteRo.GvpProjectInformation().ReadAllAreaInformation("p1");
                Assert.Equal(new[] { "p1/Plant/0", "a1/Hall/p1" }, areas.Select(a => a.ZoneGuid + "/" + a.ZoneName + "/" + a.ParentZoneGuid));

                project.responeObjBackModules = new List<global::ValdaRix.DevicesEntity.ModuleInfo>
                {
                    new global::ValdaRix.DevicesEntity.ModuleInfo { ModuleGuid = "m1", ModuleName = "KNX line", ProtocolStyle = global::ValdaRix.EnumEntity.EnumProtocolStyle.KNX_, HeartBeat = new byte[] { 0x0A, 0x03 } },
                };
                Assert.True(project.UploadModuleInformationToGvpServer());
                var back = new global::ZalteRo.GvpProjectInformation();
                Assert.True(back.ReadAllModuleListFromServer());
                var module = Assert.Single(back.responeObjBackModules);
                Assert.Equal("m1/KNX line/KNX_/0A03", module.ModuleGuid + "/" + module.ModuleName + "/" + module.ProtocolStyle + "/" + module.HeartBeat[0].ToString("X2") + module.HeartBeat[1].ToString("X2"));
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
