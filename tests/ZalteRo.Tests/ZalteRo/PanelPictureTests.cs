/*
 * Checks the main-picture path of FrmNewPicture against an in-process bus device server holding
 * one colour panel at 1-3. The constructor points the program's sends at that server over loopback
 * and opens the UDP socket; Dispose closes the socket before stopping the server. The test writes
 * a 272*480 PNG and a 480*272 PNG and computes the expected bytes with the program's own
 * converter. It registers the panel in the public device list so the form can find it. It then
 * rejects the turned picture, accepts the right one, uploads it, and compares the server's panel
 * memory with the expected bytes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// Panel pictures (FrmNewPicture): a 272*480 PNG chosen as a colour panel's main picture (the
    /// picture box's double-click and the program's file chooser) is uploaded by the download window
    /// (mode 3) into the stand-in panel's memory at the picture address (0x041DB0) with the raw-data
    /// write 0xE46A; a PNG of another size gets the size message and is not taken.
    /// </summary>
    public class PanelPictureTests : IDisposable
    {
        readonly global::BusDevice.BusDeviceServer server;
        readonly string png = Path.Combine(Path.GetTempPath(), "h12_panel_main.png");
        readonly string wrongSize = Path.Combine(Path.GetTempPath(), "h24_panel_turned.png");

        public PanelPictureTests()
        {
            // Port 0 lets the server take any free port, and server.Port is read back for the
            // destination port below.
            server = global::BusDevice.Program.FromSettings(new[] { "--port", "0", "--device", "1,3,9106,Colour panel" });
            server.Start();
            // A fresh temporary INI file, so no settings from other runs reach the form.
            CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(Path.GetTempFileName());
            CommonHelper.myLocalIP = "127.0.0.1";
            CsConst.myDestIP = "127.0.0.1";
            CsConst.myDesPort = server.Port;
            CsConst.mySends = new HDLUDP();
            // The socket must be open before the form sends anything; Dispose closes it again.
            HDLUDP.IniTheSocket(null);
        }

        public void Dispose()
        {
            HDLUDP.CloseTheSocket();
            server.Stop();
        }

        /// <summary>
        /// Reaches the form's private designer controls by field name; if no such field exists,
        /// GetField returns null and GetValue throws a NullReferenceException.
        /// </summary>
        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        [Fact]
        public void MainPicture_ChosenFromAPng_IsWrittenToThePanel_AWrongSizeGetsTheSizeMessage()
        {
            using (Bitmap bmp = new Bitmap(272, 480))
            {
                // One white pixel per row, moving diagonally and wrapping at column 272, so the
                // picture is not all one colour and the byte comparison means something.
                for (int y = 0; y < 480; y++)
                    bmp.SetPixel(y % 272, y, Color.White);
                bmp.Save(png, ImageFormat.Png);
            }
            using (Bitmap turned = new Bitmap(480, 272))
                turned.Save(wrongSize, ImageFormat.Png);
            byte[] expected;
            // The expected bytes come from the same converter the program uses, called with 480
            // and 272 on the 272*480 picture.
            using (Bitmap chosen = new Bitmap(png))
                expected = HDLPF.BackgroundColorfulImageToByte(chosen, 480, 272);
            EnviroPanel panel = new EnviroPanel { SubnetID = 1, DeviceID = 3, DeviceType = 9106, DeviceIP = "", DIndex = 9103 };
            // Registers the panel under the same name and type that the form is given, so the form
            // can find its buffer.
            RENVETOSysPF.AddBackupsBufferToPublicDevices(panel, "1-3\\Colour panel", 9103, true, false, false, 9106);
            using (FrmNewPicture frm = new FrmNewPicture("1-3\\Colour panel", 9106, panel))
            {
                frm.Show();
                PictureBox picMain = (PictureBox)Field(frm, "picMain");
                Image before = picMain.Image;

                // Ui.DoubleClick returns the messages shown while the double-click is handled with
                // that file chosen. The turned file yields only the size message, and the picture
                // stays the very same object.
                Assert.Equal(new[] { "272*480" }, Ui.DoubleClick(picMain, wrongSize));
                Assert.Same(before, picMain.Image);

                // The right size shows no message and replaces the picture.
                Assert.Empty(Ui.DoubleClick(picMain, png));
                Assert.Equal(new Size(272, 480), picMain.Image.Size);
                ((Button)Field(frm, "btnUpload")).PerformClick();
            }
            // 65280 is 480*272/2, which pins the length of the converted data.
            Assert.Equal(65280, expected.Length);
            Assert.Equal(expected, server.Devices[0].Memory(0x041DB0, expected.Length));
        }
    }
}
