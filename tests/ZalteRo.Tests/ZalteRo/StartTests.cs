using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    public class StartTests
    {
        /// <summary>
        /// The start the program runs: Main's setup (settings, language texts), then frmMain opened,
        /// shown with its menus and online-device grid and the bus socket up, and closed again.
        /// </summary>
        [Fact]
        public void MainWindowOpensWithTextsMenusGridAndSocketThenCloses()
        {
            global::ZalteRo.Program.LoadSettings();

            string title = null, helpMenu = null;
            int gridColumns = 0;
            bool portTakenWhileOpen = false;
            var frm = new frmMain();
            frm.Shown += (s, e) =>
            {
                title = frm.Text;
                var toolStrip = (ToolStrip)frm.Controls.Find("toolStrip1", true).Single();
                helpMenu = toolStrip.Items["tbHelp"].Text;
                gridColumns = ((DataGridView)frm.Controls.Find("dgOnline", true).Single()).ColumnCount;
                portTakenWhileOpen = !CanBind(CsConst.myLocalIP);
                frm.Close();
            };
            Application.Run(frm);

            Assert.Equal("ZalteRo", title);
            Assert.Equal("Help", helpMenu);
            Assert.Equal(15, gridColumns);
            Assert.True(portTakenWhileOpen);
            Assert.True(frm.IsDisposed);
            Assert.True(CanBind(CsConst.myLocalIP));
        }

        private static bool CanBind(string ip)
        {
            try
            {
                using (var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                {
                    // Mono shares UDP ports unless the socket asks for the port alone.
                    socket.ExclusiveAddressUse = true;
                    socket.Bind(new IPEndPoint(IPAddress.Parse(ip), 6000));
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
