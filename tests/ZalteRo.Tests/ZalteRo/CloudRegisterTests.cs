/*
 * Drives the UserRegister page against a CloudServer.CloudService started on its own local port in
 * each test. One test sets the page's private fields and calls its background worker's DoWork
 * handler directly; the other two show the page on a form and click its buttons. Private fields
 * and controls are reached by reflection through Set and Get. Each test points the page's URL
 * fields at its own server and stops that server in finally. The UI tests install
 * ThisThreadContext and a temporary IniFile as CsConst.mstrINIDefault before building the page,
 * and put the saved context back afterwards.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// Registration of a cloud account through the register page's own request (UserRegister's
    /// worker), against the cloud stand-in (stubs/CloudServer) on 127.0.0.1.
    /// </summary>
    public class CloudRegisterTests
    {
        /// <summary>
        /// Writes a named instance field of any visibility. A wrong name makes GetField return
        /// null, and the call then throws NullReferenceException.
        /// </summary>
        private static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, value);
        }

        /// <summary>
        /// Reads a field the same way, and fails the same way on a wrong name.
        /// </summary>
        private static object Get(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// Runs the DoWork handler synchronously on the test thread with a null sender and null
        /// arguments, so the flags it sets can be read as soon as it returns. The flags set
        /// beforehand choose the request it sends.
        /// </summary>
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
            // Each test has its own port (18094, 18095, 18096), so one test's server never answers
            // another test's page.
            const string server = "http://127.0.0.1:18096";
            var cloud = new global::CloudServer.CloudService(new Dictionary<string, string>());
            cloud.Start(server + "/");
            try
            {
                // The page is never shown here; only its fields and the DoWork handler are used.
                using (var page = new global::ZalteRo.UserRegister())
                {
                    Set(page, "strRegister", server + "/api/SignIn");
                    Set(page, "strCheckAccount", server + "/FeerView/IsExistingAccount");
                    page.txtAccount.Text = "new@site.test";
                    ((System.Windows.Forms.TextBox)Get(page, "txtPassword1")).Text = "pw1";

                    // Registration runs first, so the account must exist when the check runs.
                    Set(page, "isRegister", true);
                    RunWorker(page);
                    Assert.True((bool)Get(page, "isRegisterSuccee"));

                    // isRegister is cleared so that the second DoWork call only runs the account
                    // check instead of registering again.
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

        /// <summary>
        /// A phone account through the page's own buttons: Next checks the account, the code button
        /// has the SMS code sent (the stand-in writes it to its console), Next with the right code
        /// leads to the password step with its Register button.
        /// </summary>
        [Fact]
        public void PhoneAccountWithTheRightSmsCodeReachesRegister()
        {
            const string server = "http://127.0.0.1:18095";
            var cloud = new global::CloudServer.CloudService(new Dictionary<string, string>());
            cloud.Start(server + "/");
            // A fresh empty IniFile on a temporary file is installed before the page is built.
            global::DeviceCommon.CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(System.IO.Path.GetTempFileName());
            var console = new System.IO.StringWriter();
            System.IO.TextWriter savedConsole = System.Console.Out;
            var context = System.Threading.SynchronizationContext.Current;
            // The previous context is saved above and restored in finally, so later tests get the
            // thread's context back.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new ThisThreadContext());
            try
            {
                using (var form = new Form())
                {
                    var page = new global::ZalteRo.UserRegister();
                    Set(page, "strCheckAccount", server + "/FeerView/IsExistingAccount");
                    Set(page, "strSendSMS", server + "/FeerView/SignPhone");
                    Set(page, "strCheckSMS", server + "/FeerView/ValidateSmsCode");
                    form.Controls.Add(page);
                    form.Show();
                    // Finds a control by name anywhere under the page. The [0] throws
                    // IndexOutOfRangeException if the name is missing, so the test fails at that
                    // step.
                    System.Func<string, Control> control = name => page.Controls.Find(name, true)[0];
                    page.txtAccount.Text = "13800000000";
                    ((Button)control("btnNext")).PerformClick();
                    // Panel P3 is the step reached after Next for a phone account.
                    Ui.WaitFor(() => control("P3").Visible);

                    // Console output is captured only around the code button, so the last ": " in
                    // the captured text belongs to the line the server printed.
                    System.Console.SetOut(console);
                    ((Button)control("btnCode")).PerformClick();
                    // sent: the page's resend countdown runs
                    Ui.WaitFor(() => ((Timer)Get(page, "timer1")).Enabled);
                    // Restored here and again in finally, so a failed wait still gives the console
                    // back.
                    System.Console.SetOut(savedConsole);
                    string sent = console.ToString();
                    // Takes the text after the last ": " and trims it. For example, a captured
                    // line "code: 123456" followed by a newline gives "123456".
                    control("txtCode").Text = sent.Substring(sent.LastIndexOf(": ") + 2).Trim();
                    ((Button)control("btnNext")).PerformClick();
                    Ui.WaitFor(() => control("P4").Visible);

                    // On the password step, Register replaces Next.
                    Assert.True(control("btnRegedit").Visible);
                    Assert.False(control("btnNext").Visible);
                }
            }
            finally
            {
                // Runs even if a wait or an assert throws, so the console and the context are
                // never left redirected.
                System.Console.SetOut(savedConsole);
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                cloud.Stop();
            }
        }

        /// <summary>
        /// An e-mail account reaches the password step; Back brings the account step with its
        /// Next button again.
        /// </summary>
        [Fact]
        public void EmailAccountBackFromPasswordStepShowsNextAgain()
        {
            // Only the account check URL is set, because this path sends no SMS request.
            const string server = "http://127.0.0.1:18094";
            var cloud = new global::CloudServer.CloudService(new Dictionary<string, string>());
            cloud.Start(server + "/");
            global::DeviceCommon.CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(System.IO.Path.GetTempFileName());
            var context = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(new ThisThreadContext());
            try
            {
                using (var form = new Form())
                {
                    var page = new global::ZalteRo.UserRegister();
                    Set(page, "strCheckAccount", server + "/FeerView/IsExistingAccount");
                    form.Controls.Add(page);
                    form.Show();
                    System.Func<string, Control> control = name => page.Controls.Find(name, true)[0];
                    // An e-mail account skips the SMS step, so Next leads straight to panel P4.
                    page.txtAccount.Text = "new@site.test";
                    ((Button)control("btnNext")).PerformClick();
                    Ui.WaitFor(() => control("P4").Visible);

                    ((Button)control("btnBack")).PerformClick();

                    // Back is clicked synchronously, so the panels are checked without waiting.
                    Assert.False(control("P4").Visible);
                    Assert.True(control("btnNext").Visible);
                    Assert.False(control("btnRegedit").Visible);
                }
            }
            finally
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                cloud.Stop();
            }
        }
    }
}
