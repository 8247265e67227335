using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// Panel picture editor (FrmEditPanlePicture, Tools > DlpImage): opened for a colour panel the way
    /// frmMain opens it, it lists the panel in its device grid, and a 272*480 main menu PNG chosen for
    /// PicMenu (its double-click and the program's file chooser) is uploaded by its Upload button
    /// through the download window (mode 3) into the stand-in panel's memory at the main picture
    /// address (0x041DB0) with the raw-data write 0xE46A; a PNG of another size gets the size message
    /// and is not taken.
    /// </summary>
    public class PanelPictureEditorTests : StandInBus
    {
        public PanelPictureEditorTests()
            : base(new[] { "--port", "0", "--device", "1,3,9106,Colour panel" })
        {
            CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(Path.GetTempFileName());
        }

        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        [Fact]
        public void MainMenuPicture_ChosenInTheEditor_IsWrittenToThePanel_AWrongSizeGetsTheSizeMessage()
        {
            string png = Path.Combine(Path.GetTempPath(), "h24_menu.png"), wrongSize = Path.Combine(Path.GetTempPath(), "h24_menu_turned.png");
            byte[] expected;
            using (Bitmap bmp = new Bitmap(272, 480))
            {
                for (int y = 0; y < 480; y++)
                    bmp.SetPixel(y % 272, y, Color.White);
                bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                expected = HDLPF.BackgroundColorfulImageToByte(bmp, 480, 272);
            }
            using (Bitmap turned = new Bitmap(480, 272))
                turned.Save(wrongSize, System.Drawing.Imaging.ImageFormat.Png);
            EnviroPanel panel = new EnviroPanel { SubnetID = 1, DeviceID = 3, DeviceType = 9106, DeviceIP = "", DIndex = 9120 };
            RENVETOSysPF.AddBackupsBufferToPublicDevices(panel, "1-3\\Colour panel", 9120, true, false, false, 9106);
            using (FrmEditPanlePicture frm = new FrmEditPanlePicture("1-3\\Colour panel", 9106, 9120))
            {
                frm.Show();
                DataGridView dgvDevice = (DataGridView)Field(frm, "dgvDevice");
                Assert.Equal(1, dgvDevice.RowCount);
                Assert.Equal("3", dgvDevice[2, 0].Value);
                Assert.Equal("9120", dgvDevice[8, 0].Value);
                PictureBox picMenu = (PictureBox)Field(frm, "PicMenu");
                Assert.Equal(new Size(272, 480), picMenu.Size);
                Image before = picMenu.Image;
                Assert.Equal(new[] { "272*480" }, Ui.DoubleClick(picMenu, wrongSize));
                Assert.Same(before, picMenu.Image);
                Assert.Empty(Ui.DoubleClick(picMenu, png));
                ((Button)Field(frm, "btnUpload")).PerformClick();
            }
            Assert.Equal(65280, expected.Length);
            Assert.Equal(expected, server.Devices[0].Memory(0x041DB0, expected.Length));
        }
    }
}
