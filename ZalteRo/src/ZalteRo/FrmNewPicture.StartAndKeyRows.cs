/*
 * Opens the picture-upload window for one colour-screen panel. The constructor takes the subnet
 * and device IDs from the name, and loading reads the panel's style and page info. Clicking a key
 * row looks up that row's off, on and press icons by the addresses stored in the row. The lookup
 * searches ListPicData, whose entries are a 4-byte address followed by PNG bytes that BytesToImage
 * decodes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmNewPicture : Form
    {
        /// <summary>
        /// strname 以"子网-设备"开头(如 "1-25\..."), colordlp 是要上传图片的彩屏面板(上传时按它的 DIndex 找回)
        /// </summary>
        public FrmNewPicture(string strname, int devicetype, EnviroPanel colordlp)
        {
            InitializeComponent();
            TmpEnviro = colordlp;
            DeviceType = devicetype;
            // Only the part before the first backslash is parsed, so "1-25\Lobby" gives SubnetID 1
            // and DeviceID 25; a number over 255 makes Convert.ToByte throw.
            string str = strname.Split('\\')[0];
            SubnetID = Convert.ToByte(str.Split('-')[0]);
            DeviceID = Convert.ToByte(str.Split('-')[1]);
            ListPicData = new List<byte[]>();
            arayImageStyle = new List<byte[]>();
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
        }

        private void FrmNewPicture_Load(object sender, EventArgs e)
        {
            // isRead is true only while readPanleStyle and SetPageInfo run, and is cleared once
            // both have returned.
            isRead = true;
            readPanleStyle();
            SetPageInfo();
            isRead = false;
        }

        /// <summary>
        /// 选中按键那一行：关、开、按下的图片框显示这一行地址上已选好的图标(没有的为空)
        /// </summary>
        private void dgvLightKeys_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= dgvLightKeys.RowCount) return;
            // Columns 4, 5 and 6 hold the icon addresses; a blank or non-numeric cell leaves that
            // picture box empty.
            picOFF.Image = FindPicture(dgvLightKeys[4, e.RowIndex].Value);
            picON.Image = FindPicture(dgvLightKeys[5, e.RowIndex].Value);
            picPress.Image = FindPicture(dgvLightKeys[6, e.RowIndex].Value);
        }

        private Image FindPicture(object oAddress)
        {
            long address;
            if (oAddress == null || !long.TryParse(oAddress.ToString(), out address)) return null;
            foreach (byte[] tmpbb in ListPicData)
            {
                // The first four bytes are a big-endian address: 00 01 02 03 gives 65536 + 512 + 3
                // = 66051.
                long picadd = tmpbb[0] * 256 * 256 * 256 + tmpbb[1] * 256 * 256 + tmpbb[2] * 256 + tmpbb[3];
                if (picadd != address) continue;
                byte[] RealPic = new byte[tmpbb.Length - 4];
                Array.Copy(tmpbb, 4, RealPic, 0, RealPic.Length);
                return BytesToImage(RealPic);
            }
            return null;
        }

        /// <summary>
        /// 图片存成 PNG 文件的字节(ListPicData 里地址后面跟的)
        /// </summary>
        private byte[] ImageToBytes(Image image)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        private Image BytesToImage(byte[] buffer)
        {
            using (MemoryStream ms = new MemoryStream(buffer))
            {
                // Copying into a new Bitmap keeps the image usable after the stream is disposed at
                // the end of the using block.
                return new Bitmap(Image.FromStream(ms));
            }
        }
    }
}
