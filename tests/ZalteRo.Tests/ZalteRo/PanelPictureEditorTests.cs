using System;
using System.Drawing;
using System.IO;
using System.Linq;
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
    /// Its Read and Upload carry a music panel's (type 2202) icon through the editor's CommonConfig:
    /// read in chunks with 0x2F02 (12034: chunk 0 the size, 48*24, then 56-byte chunks 1..3) and
    /// written back with 0x2F04 (12036, chunks numbered from 0, as UploadPanelIconsToDevice numbers them);
    /// a Read the panel does not answer keeps the icon read before.
    /// </summary>
    public class PanelPictureEditorTests : StandInBus
    {
        static readonly byte[] IconKey = { 9, 1, 1, 6, 0 }; // music page, channel 1, attribute 6, picture 0
        static readonly byte[] Icon = Enumerable.Range(0, 48 * 24 / 8).Select(i => (byte)(i * 7 + 1)).ToArray();

        static string IconData(int chunk, byte[] data)
        {
            return "1,4,2F02 " + string.Join(" ", IconKey.Concat(new[] { (byte)chunk }).Select(b => b.ToString("X2")))
                + "=" + string.Join(" ", data.Select(b => b.ToString("X2")));
        }

        public PanelPictureEditorTests()
            : base(new[] { "--port", "0", "--device", "1,3,9106,Colour panel", "--device", "1,4,2202,Music panel",
                "--data", IconData(0, new byte[] { 0, 48, 0, 24 }),
                "--data", IconData(1, Icon.Take(56).ToArray()), "--data", IconData(2, Icon.Skip(56).Take(56).ToArray()),
                "--data", IconData(3, Icon.Skip(112).ToArray()) })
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

        [Fact]
        public void PanelIcon_ReadIntoTheEditor_IsUploadedBackToThePanel()
        {
            using (FrmEditPanlePicture frm = new FrmEditPanlePicture("1-4\\Music panel", 2202, 9121))
            {
                frm.Show();
                ((Button)Field(frm, "btnDownload")).PerformClick();
                ((Button)Field(frm, "btnUpload")).PerformClick();
            }
            byte[] written = new byte[0];
            for (byte chunk = 0; chunk < 3; chunk++)
            {
                Assert.True(CsConst.mySends.AddBufToSndList(IconKey.Concat(new[] { chunk }).ToArray(), 0x2F02, 1, 4, false, true, true));
                written = written.Concat(CsConst.myReceiveTmp.myRevBuf.Skip(31).Take(chunk < 2 ? 56 : 32)).ToArray();
            }
            Assert.Equal(Icon, written);
        }

        [Fact]
        public void PanelIcon_ReadAgainWhileThePanelDoesNotAnswer_KeepsTheIconReadBefore()
        {
            using (FrmEditPanlePicture frm = new FrmEditPanlePicture("1-4\\Music panel", 2202, 9121))
            {
                frm.Show();
                Button read = (Button)Field(frm, "btnDownload");
                read.PerformClick();
                lock (server.Devices)
                    server.Devices.RemoveAll(d => d.DeviceID == 4);   // the panel no longer answers
                read.PerformClick();
                CommonConfig config = (CommonConfig)Field(frm, "oCommonConfig");
                Assert.Equal(Icon, config.arayImageToBytelist.Single().ArrayImageToByteBuf);
            }
        }
    }
}
