using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// Cloud sign-in and licence check through the program's own calls, against the cloud stand-in
    /// (stubs/CloudServer) on 127.0.0.1; the region server addresses are pointed at it as the
    /// ini settings would.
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
        }

        public void Dispose()
        {
            cloud.Stop();
        }

        private static string LoginParam(string password)
        {
            var loginParam = new global::ZalteRo.UploadProjectInfoToClound.LoginParam();
            loginParam.account = "user@site.test";
            loginParam.loginPwd = password;
            loginParam.grantType = "password";
            return JsonConvert.SerializeObject(loginParam);
        }

        /// <summary>
        /// The account login of the login page (UserLogin's request to strLogic) gives the
        /// account's access token for the right password.
        /// </summary>
        [Fact]
        public void LoginWithTheRightPasswordGivesAToken()
        {
            object data = global::ZalteRo.HttpHelper.GetObjectbyPostURLToCloundNew(global::ZalteRo.UploadProjectInfoToClound.strLogic,
                LoginParam("right"), new global::DeviceCommon.AccountInfo());

            Assert.NotNull(data);
            Assert.False(string.IsNullOrEmpty((string)JObject.FromObject(data)["accessToken"]));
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
