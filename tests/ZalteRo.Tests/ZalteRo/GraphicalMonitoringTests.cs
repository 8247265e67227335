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
        public void ProjectAndAreaUploadedAreReadBack()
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
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
