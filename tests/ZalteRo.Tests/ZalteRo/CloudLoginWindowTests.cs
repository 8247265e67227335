using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// The cloud login window (FrmLoginCloud) against the cloud stand-in (stubs/CloudServer) on
    /// 127.0.0.1, the ini [Remote] keys pointing the windows at it.
    /// </summary>
    public class CloudLoginWindowTests
    {
        private const string Server = "http://127.0.0.1:18094";

        /// <summary>
        /// Hands the windows' background-worker completions to this thread (Mono's own context
        /// sends them to the thread that first made one, which need not be the test's).
        /// </summary>
        private sealed class ThisThreadContext : SynchronizationContext
        {
            private readonly Control pump = new Control();

            public ThisThreadContext()
            {
                pump.CreateControl();
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                pump.BeginInvoke(d, state);
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }

        /// <summary>
        /// The right password opens the cloud window with the account's houses; a wrong one shows
        /// the service's refusal and opens nothing.
        /// </summary>
        [Theory]
        [InlineData("right", true)]
        [InlineData("wrong", false)]
        public void LoginOpensTheCloudWindowWithTheAccountsHouses(string password, bool opens)
        {
            global::DeviceCommon.CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(System.IO.Path.GetTempFileName());
            var cloud = new global::CloudServer.CloudService(new Dictionary<string, string> { { "user@site.test", "right" } });
            cloud.Start(Server + "/");
            var ini = new global::CommonUserControl.IniFile(Application.StartupPath + "\\ini\\Default.ini");
            ini.IniWriteValue("Remote", "sCloudServiceURL", Server);
            ini.IniWriteValue("Remote", "sDeveloperServerURL", Server);
            SynchronizationContext context = SynchronizationContext.Current;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            bool boxShown = false;
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !(f is global::CommonUserControl.FrmLoading)).ToList())
                {
                    boxShown = true;
                    box.Close();
                }
            };
            try
            {
                var account = new global::ZalteRo.RENVETOCloud.CloudInfo { strEmail = "user@site.test", strPassword = "right" };
                Assert.True(global::ZalteRo.HTTPTransfer.PostMothsRENVETOCound(Server + "/api/AddHome", "{\"Name\":\"House A\"}", true, account));

                var login = new global::ZalteRo.FrmLoginCloud();
                login.Show();
                login.Controls.Find("txtEmail", true).Single().Text = "user@site.test";
                login.Controls.Find("txtPassword", true).Single().Text = password;
                Control btnLogin = login.Controls.Find("btnLogin", true).Single();
                timer.Start();
                SynchronizationContext.SetSynchronizationContext(new ThisThreadContext());
                typeof(global::ZalteRo.FrmLoginCloud).GetMethod("btnLogin_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(login, new object[] { null, null });
                DateTime until = DateTime.Now.AddSeconds(20);
                while (!login.IsDisposed && !btnLogin.Enabled && DateTime.Now < until)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                var window = Application.OpenForms.OfType<global::ZalteRo.FrmRENVETOClound>().FirstOrDefault();
                Assert.Equal(opens, window != null);
                Assert.True(boxShown);
                if (opens)
                {
                    Assert.Equal(new[] { "House A" }, ((ComboBox)window.Controls.Find("cbAccount", true).Single()).Items.Cast<string>());
                    window.Close();
                }
                else
                    login.Close();
            }
            finally
            {
                timer.Stop();
                SynchronizationContext.SetSynchronizationContext(context);
                ini.IniWriteValue("Remote", "sCloudServiceURL", "");
                ini.IniWriteValue("Remote", "sDeveloperServerURL", "");
                cloud.Stop();
            }
        }
    }
}
