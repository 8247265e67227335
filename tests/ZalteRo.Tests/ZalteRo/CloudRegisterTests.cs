using System.Collections.Generic;
using System.Reflection;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// Registration of a cloud account through the register page's own request (UserRegister's
    /// worker), against the cloud stand-in (stubs/CloudServer) on 127.0.0.1.
    /// </summary>
    public class CloudRegisterTests
    {
        private static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, value);
        }

        private static object Get(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        private static void RunWorker(global::ZalteRo.UserRegister page)
        {
            typeof(global::ZalteRo.UserRegister).GetMethod("upLoadBackgroundWorker_DoWork", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(page, new object[] { null, null });
        }

        /// <summary>
        /// A new e-mail account registers, and the account check then finds it taken.
        /// </summary>
        [Fact]
        public void RegisteredAccountIsThenTaken()
        {
            const string server = "http://127.0.0.1:18096";
            var cloud = new global::CloudServer.CloudService(new Dictionary<string, string>());
            cloud.Start(server + "/");
            try
            {
                using (var page = new global::ZalteRo.UserRegister())
                {
                    Set(page, "strRegister", server + "/api/SignIn");
                    Set(page, "strCheckAccount", server + "/FeerView/IsExistingAccount");
                    page.txtAccount.Text = "new@site.test";
                    ((System.Windows.Forms.TextBox)Get(page, "txtPassword1")).Text = "pw1";

                    Set(page, "isRegister", true);
                    RunWorker(page);
                    Assert.True((bool)Get(page, "isRegisterSuccee"));

                    Set(page, "isRegister", false);
                    Set(page, "isCheckAccount", true);
                    RunWorker(page);
                    Assert.True((bool)Get(page, "isExistAccount"));
                }
            }
            finally
            {
                cloud.Stop();
            }
        }
    }
}
