using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using CommonUserControl;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// The shipped language files (ini\Eng.ini, ini\Chn.ini) from the program's start: the texts
    /// other windows read and the indexed text list (WholeTextsList), in English and after
    /// Language > Chinese; and Tools > Auto Address > Auto modify, which shows texts of that list
    /// while it gives a held-button bus device stand-in the next address.
    /// </summary>
    public class LanguageTextsTests
    {
        /// <summary>An item of one of the main window's menus.</summary>
        private static ToolStripItem MenuItem(Form frm, string menu, string name)
        {
            return ((ToolStripDropDownItem)Ui.Find<ToolStrip>(frm, "toolStrip1").Items[menu]).DropDownItems[name];
        }

        [Fact]
        public void AutoModify_GivesTheHeldButtonDeviceTheNextAddress()
        {
            var server = global::BusDevice.Program.FromSettings(new[] { "--port", "0", "--device", "1,40,dimmer,Hall", "--pressed", "1,40" });
            server.Start();
            try
            {
                StartTests.LoadSettings();
                CommonHelper.myLocalIP = "127.0.0.1";
                CsConst.myDestIP = "127.0.0.1";
                CsConst.myDesPort = server.Port;
                CsConst.myOnlines.Clear();
                var dimmer = server.Devices.Single();
                string running = null, success = null, stopped = null;
                var frm = StartTests.NewMainWindow();
                frm.Shown += (s, e) =>
                {
                    MenuItem(frm, "tsbTool", "tsmAutoAddress").PerformClick();
                    var address = Application.OpenForms.OfType<global::ZalteRo.FrmAddDeviceByPressButton>().Single();
                    var btnAuto = Ui.Find<Button>(address, "btnAuto");
                    var status = Ui.Find<Label>(address, "lbAutoStatus");
                    Ui.Find<NumericUpDown>(address, "numDev").Value = 41;
                    btnAuto.PerformClick();
                    running = btnAuto.Text;
                    Ui.WaitFor(() => dimmer.DeviceID == 41 && status.Text != "Current Status:");
                    success = status.Text;
                    btnAuto.PerformClick();
                    stopped = btnAuto.Text;
                    address.Close();
                    frm.Close();
                };
                Application.Run(frm);

                Assert.Equal(new byte[] { 1, 41 }, new[] { dimmer.SubnetID, dimmer.DeviceID });
                Assert.Equal("1-41\\", CsConst.myOnlines.Single().DevName);
                Assert.Equal(new[] { "Stop", "Address modified, press the next device's button", "Auto modify" }, new[] { running, success, stopped });
            }
            finally
            {
                server.Stop();
                CsConst.myOnlines.Clear();
            }
        }

        [Fact]
        public void WindowsShowTheirTextsInEnglishAndAfterLanguageChinese()
        {
            StartTests.LoadSettings();
            string[] english = null, chinese = null;
            var frm = StartTests.NewMainWindow();
            frm.Shown += (s, e) =>
            {
                english = Texts(frm);
                MenuItem(frm, "tsbLanguage", "Chn").PerformClick();
                chinese = Texts(frm);
                MenuItem(frm, "tsbLanguage", "Eng").PerformClick();
                frm.Close();
            };
            Application.Run(frm);

            Assert.Equal(new[] { "By address", "Phone number or e-mail", "Auto modify" }, english);
            Assert.Equal(new[] { "按地址", "手机号码或邮箱", "自动修改" }, chinese);
        }

        /// <summary>
        /// The hotel list's first sort item (opened from its menu), the register page's account
        /// placeholder and the auto modify button text of the indexed list.
        /// </summary>
        private static string[] Texts(Form main)
        {
            MenuItem(main, "tbDownload", "tsmHotel").PerformClick();
            var hotels = Application.OpenForms.OfType<global::ZalteRo.FrmHotelList>().Single();
            string sort = Ui.Find<ComboBox>(hotels, "cbSort").Items[0].ToString();
            hotels.Close();

            var register = new global::ZalteRo.UserRegister();
            var host = new Form();
            host.Controls.Add(register);
            host.Show();
            string account = Ui.Find<TextBox>(register, "txtAccount").Text;
            host.Close();

            return new[] { sort, account, ControlCommonCscont.WholeTextsList[1316].sDisplayName };
        }
    }

    /// <summary>
    /// The control library's indexed list (myLanguageList) in the hint the start shows when the bus
    /// port is taken. A class of its own, so that it runs in a process no earlier start has left
    /// holding the port.
    /// </summary>
    public class BusPortTakenTests
    {
        /// <summary>
        /// Another program holds the bus port: the main window's start (HDLUDP.IniTheSocket) tells
        /// so in its hint box, text 5 of the control library's indexed list.
        /// </summary>
        [Fact]
        public void BusPortTaken_StartShowsTheHint()
        {
            StartTests.LoadSettings();
            CsConst.myLocalIP = CommonHelper.myLocalIP = "127.0.0.1";
            string hint = null;
            using (var other = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp) { ExclusiveAddressUse = true })
            using (var timer = new Timer { Interval = 100 })
            {
                other.Bind(new IPEndPoint(IPAddress.Loopback, 6000));
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.OfType<FrmHint>().FirstOrDefault();
                    if (box == null) return;
                    hint = Ui.Find<Label>(box, "lbContent").Text;
                    box.Close();
                };
                timer.Start();
                var frm = StartTests.NewMainWindow();
                frm.Shown += (s, e) => frm.Close();
                Application.Run(frm);
            }

            Assert.Equal("The bus port is in use by another program; close it and start again", hint);
        }
    }
}
