using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// Cloud sign-in, project upload and licence check through the program's own calls, against
    /// the cloud stand-in (stubs/CloudServer) on 127.0.0.1; the region server addresses are pointed
    /// at it as the ini settings would.
    /// </summary>
    public class CloudTests : IDisposable
    {
        private const string Server = "http://127.0.0.1:18097";
        private readonly global::CloudServer.CloudService cloud;

        public CloudTests()
        {
            cloud = new global::CloudServer.CloudService(new Dictionary<string, string> { { "user@site.test", "right" } });
            cloud.Start(Server + "/");
            global::ZalteRo.RenvetoMqttG2.sTestRegionServerURL = Server;
            global::ZalteRo.RenvetoMqtt.sCurrentRegionServerURL = Server;
            global::ZalteRo.RenvetoMqtt.sAccountLoginToken = "";
            global::DeviceCommon.CsConst.myAccountInfo = new global::DeviceCommon.AccountInfo();
        }

        public void Dispose()
        {
            cloud.Stop();
        }

        private static string LoginParam(string password)
        {
            var loginParam = new global::DeviceCommon.CloundStruct.LoginParam();
            loginParam.account = "user@site.test";
            loginParam.loginPwd = password;
            loginParam.grantType = "password";
            return JsonConvert.SerializeObject(loginParam);
        }

        /// <summary>
        /// Runs the login page's request (UserLogin's worker) on this thread; a message box it
        /// shows is closed and reported.
        /// </summary>
        private static bool LoginPage(string password, out bool boxShown)
        {
            var page = new global::ZalteRo.UserLogin();
            typeof(global::ZalteRo.UserLogin).GetField("strLoginParam", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, LoginParam(password));
            bool shown = false;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    shown = true;
                    box.Close();
                }
            };
            timer.Start();
            typeof(global::ZalteRo.UserLogin).GetMethod("upLoadBackgroundWorker_DoWork", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(page, new object[] { null, null });
            timer.Stop();
            boxShown = shown;
            return (bool)typeof(global::ZalteRo.UserLogin).GetField("isLoginSuccee", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
        }

        /// <summary>
        /// The login page (frmLogin) signs in with the right password and keeps the account's
        /// token; a wrong password is refused with the server's message shown.
        /// </summary>
        [Theory]
        [InlineData("right", true)]
        [InlineData("wrong", false)]
        public void LoginPageSignsInOnlyWithTheRightPassword(string password, bool signedIn)
        {
            Assert.Equal(signedIn, LoginPage(password, out bool boxShown));
            Assert.Equal(signedIn, global::DeviceCommon.CsConst.myAccountInfo.isSignIned);
            Assert.Equal(!signedIn, boxShown);
            if (signedIn)
                Assert.StartsWith("Bearer ", global::DeviceCommon.CsConst.myAccountInfo.Token);
        }

        /// <summary>
        /// A project uploaded from the project manager goes through the choice of its functions
        /// (frmSelectWhichUploadToIot): one of its two functions unticked, "Sure and upload" makes it
        /// a home of the account that reads back in the account's project list, and the uploaded
        /// project keeps the ticked function and the one module it belongs to.
        /// </summary>
        [Fact]
        public void UploadedProjectReadsBack()
        {
            typeof(global::ZalteRo.IotCloud).Assembly.GetType("ZalteRo.Program").GetMethod("LoadSettings").Invoke(null, null);
            Assert.True(LoginPage("right", out _));
            var project = new global::ZalteRo.IotCloud { projectName = "Site A", devices = new List<global::ZalteRo.DevOnLine>() };
            project.modules = new global::ZalteRo.RenvetoMqttG2.Oids();
            project.modules.devices.Add(new global::ZalteRo.RenvetoMqttG2.Oid { oid = "o1", device_name = "Hall dimmer", deviceType = "606", addresses = "010A" });
            project.modules.devices.Add(new global::ZalteRo.RenvetoMqttG2.Oid { oid = "o2", device_name = "Stair relay", deviceType = "3537", addresses = "010B" });
            project.functions = new global::ZalteRo.RenvetoMqttG2.Sids();
            project.functions.devices.Add(new global::ZalteRo.RenvetoMqttG2.Sid { sid = "s1", oid = "o1", name = "Hall light", spk = "light.dimming" });
            project.functions.devices.Add(new global::ZalteRo.RenvetoMqttG2.Sid { sid = "s2", oid = "o2", name = "Stair light", spk = "light.switch" });
            string belong = null;
            var choose = new Timer { Interval = 100 };
            choose.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.OfType<global::ZalteRo.frmSelectWhichUploadToIot>().FirstOrDefault();
                if (dialog == null) return;
                choose.Stop();
                var table = Ui.Find<DataGridView>(dialog, "dgvTable");
                belong = (string)table[5, 0].Value;
                table.ClearSelection(); // the click on row 2's box selects that row alone
                table.Rows[1].Selected = true;
                table[0, 1].Value = false;
                Ui.Find<Button>(dialog, "btnSure").PerformClick();
            };
            choose.Start();

            Assert.True(global::ZalteRo.frmProjectManager.UploadProject(project));

            Assert.Equal("Hall dimmer(" + global::DeviceCommon.DeviceTypeList.GetDeviceModel(606) + ")", belong);
            object projects = typeof(global::ZalteRo.IotCloud).Assembly.GetType("ZalteRo.IotEdit").GetField("myProjects").GetValue(null);
            var uploaded = ((List<global::ZalteRo.IotCloud>)projects.GetType().GetField("projects").GetValue(projects))
                .Single(p => p.projectName == "Site A" && p.homeId != null);
            Assert.Equal(new[] { "s1" }, uploaded.functions.devices.Select(f => f.sid));
            Assert.Equal(new[] { "o1" }, uploaded.modules.devices.Select(m => m.oid));
            Assert.True(global::ZalteRo.frmProjectManager.ReadProjectListFromCloud());
            Assert.Contains(global::ZalteRo.RenvetoMqttG2.myNewMqttHomeList.data, home => home.homeName == "Site A");
        }

        /// <summary>
        /// The cloud window's add-gateway dialog gives the MAC typed in its masked box as the 16 hex
        /// digits the window's gateway list and its modify dialog take apart again.
        /// </summary>
        [Fact]
        public void AddGatewayDialog_GivesTheTypedMacAsHexDigits()
        {
            global::DeviceCommon.CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(System.IO.Path.GetTempFileName());
            global::ZalteRo.RENVETOCloud.Gateway added;
            using (var dialog = new global::ZalteRo.FrmRENVETOCloundInputGatewayInfo(1))
            {
                dialog.Show();
                dialog.Controls.Find("tbProject", true)[0].Text = "Site A";
                dialog.Controls.Find("tbUser", true)[0].Text = "admin";
                dialog.Controls.Find("tbPWD", true)[0].Text = "pw";
                dialog.Controls.Find("tbMAC", true)[0].Text = "00.11.22.33.44.55.66.77";
                ((Button)dialog.Controls.Find("btnSure", true)[0]).PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                added = dialog.SetGatewayInfo().Gateway;
            }
            string shown;
            using (var modify = new global::ZalteRo.FrmRENVETOCloundInputGatewayInfo(true, added))
            {
                modify.Show();
                shown = modify.Controls.Find("tbMAC", true)[0].Text;
            }

            Assert.Equal("0011223344556677", added.MAC);
            Assert.Equal("00.11.22.33.44.55.66.77", shown);
        }

        /// <summary>
        /// Signed in to the region server, a driver licence is still refused: the check passes
        /// only on the cloud's explicit yes, and the licence service never gives one.
        /// </summary>
        [Fact]
        public void LicenceCheckIsRefused()
        {
            Assert.True(global::ZalteRo.RenvetoMqtt.NewMqttPostMothsRENVETOCound(true, global::ZalteRo.RenvetoMqtt.FeedbackType.isLogIn,
                LoginParam("right"), "user@site.test", "right", ""));
            Assert.NotEqual("", global::ZalteRo.RenvetoMqttG2.sAccountLoginToken);

            Assert.False(global::ZalteRo.RenvetoMqttG2.CheckLicenseFromIot(1000, "driver.1"));
        }
    }
}
