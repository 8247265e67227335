/*
 * Gathers the pictures chosen on this form, turns each into a device byte array with an address,
 * and queues them for a modal download dialog. The upload handler first clears the shared upload
 * state, then adds the optional main background. For devices in the new-version list it queries
 * per-page style tables, then matches each key and AC grid row against the stored picture entries
 * by name and address. The converter used for each match depends on device type, page text and
 * style bytes. It ends by adding one 10-byte device header to the shared list and opening the
 * dialog; double-clicking the main picture box loads a PNG of exactly 272 by 480.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmNewPicture : Form
    {
        /// <summary>
        /// One style table per page, refilled by each upload for new-version devices; it is read
        /// only inside that same device-type check, so other devices never touch it here.
        /// </summary>
        List<byte[]> arayImageStyle;
        /// <summary>
        /// Each entry is read as a 4-byte big-endian picture address followed by encoded image
        /// bytes, which are given to BytesToImage.
        /// </summary>
        List<byte[]> ListPicData;

        /// <summary>
        /// Builds TmpEnviro.myPicInfo in a fixed order: main background first, then key-grid
        /// matches, then AC-grid matches. If any style query fails, the handler returns early with
        /// no header queued and no dialog shown. Any exception, such as an empty grid cell whose
        /// Value is null, ends up in the catch and is only written to the debug output.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                // Both shared lists are replaced rather than cleared, so entries from an earlier
                // upload can never be sent again.
                CsConst.MyUPload2DownLists = new List<byte[]>();

                TmpEnviro.myPicInfo = new List<EnviroPanel.PicInfo>();

                // The main picture is only sent when its checkbox is ticked and an image has been
                // loaded by the double-click handler.
                if (chbMain.Checked && picMain.Image != null)
                {
                    EnviroPanel.PicInfo Tmp = new EnviroPanel.PicInfo();
                    Tmp.Type = CurrentPanleStyle;
                    Tmp.picAddress = 269744;
                    if (cbPage.Visible)
                    {
                        // Each page moves the address by 65280; for example, page index 2 gives
                        // 269744 + 130560 = 400304. While cbPage is hidden, the base address is
                        // kept.
                        Tmp.picAddress = 269744 + 65280 * cbPage.SelectedIndex;
                    }
                    Tmp.arayPic = HDLPF.BackgroundColorfulImageToByte((Bitmap)picMain.Image, 480, 272);
                    TmpEnviro.myPicInfo.Add(Tmp);
                }

                if (dgvLightKeys.RowCount > 0)
                {
                    if (EnviroNewDeviceTypeList.EnviroNewPanelHKNewVersionDeviceTypeList194.Contains(DeviceType))
                    {
                        arayImageStyle = new List<byte[]>();
                        byte bType = 0;
                        // Maps the panel style to how many style requests are sent, each with its
                        // own index. Styles not listed here get a single request.
                        if (CurrentPanleStyle == 11 || CurrentPanleStyle == 12
                            || CurrentPanleStyle == 22 || CurrentPanleStyle == 23 || CurrentPanleStyle == 24
                            || CurrentPanleStyle == 36 || CurrentPanleStyle == 42
                            || CurrentPanleStyle == 50 || CurrentPanleStyle == 53 || CurrentPanleStyle == 54 || CurrentPanleStyle == 55
                            || CurrentPanleStyle == 56 || CurrentPanleStyle == 57 || CurrentPanleStyle == 58
                            || CurrentPanleStyle == 61 || CurrentPanleStyle == 66 || CurrentPanleStyle == 67 || CurrentPanleStyle == 68
                            || CurrentPanleStyle == 69 || CurrentPanleStyle == 70
                            || CurrentPanleStyle == 78
                            || CurrentPanleStyle == 80 || CurrentPanleStyle == 81 || CurrentPanleStyle == 84 || CurrentPanleStyle == 88
                            || CurrentPanleStyle == 89 || CurrentPanleStyle == 91 || CurrentPanleStyle == 93 || CurrentPanleStyle == 94
                            || CurrentPanleStyle == 96 || CurrentPanleStyle == 97 || CurrentPanleStyle == 98
                            || CurrentPanleStyle == 101 || CurrentPanleStyle == 102 || CurrentPanleStyle == 112)
                        {
                            bType = 2;
                        }
                        else if (CurrentPanleStyle == 72 || CurrentPanleStyle == 73 || CurrentPanleStyle == 74 || CurrentPanleStyle == 75 || CurrentPanleStyle == 76
                            || CurrentPanleStyle == 206 || CurrentPanleStyle == 207 || CurrentPanleStyle == 208 || CurrentPanleStyle == 209
                            || CurrentPanleStyle == 110 || CurrentPanleStyle == 115)
                        {
                            bType = 4;
                        }
                        else if (CurrentPanleStyle == 82 || CurrentPanleStyle == 86 || CurrentPanleStyle == 87 || CurrentPanleStyle == 95 || CurrentPanleStyle == 92
                            || CurrentPanleStyle == 105 || CurrentPanleStyle == 106 || CurrentPanleStyle == 109 || CurrentPanleStyle == 113 || CurrentPanleStyle == 114)
                        {
                            bType = 3;
                        }
                        else
                        {
                            bType = 1;
                        }

                        // With bType 4, for example, requests with index bytes 0, 1, 2 and 3 are
                        // sent in turn, giving up to four tables in arayImageStyle, in page order.
                        for (byte i = 0; i < bType; i++)
                        {
                            byte[] TmpBuf = new byte[1];
                            TmpBuf[0] = i;
                            // Command 0x19CA carries the one index byte. On success the reply is
                            // read from the shared receive buffer, so it must be copied before the
                            // next send overwrites it.
                            if (CsConst.mySends.AddBufToSndList(TmpBuf, 0x19CA, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), TmpEnviro.DeviceIP, 0))
                            {
                                // Byte 16 of the reply sets the payload length, and the payload
                                // starts at offset 25. For example, a value of 40 copies 29 bytes.
                                byte[] arayOne = new byte[CsConst.myReceiveTmp.myRevBuf[16] - 11];
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, arayOne, 0, arayOne.Length);

                                byte[] arayTwo = new byte[67];
                                byte[] arayTmp = new byte[67];

                                bool bArayTwo = false;

                                // Integer division makes this true when byte 16 is 78, 79 or 80.
                                // In that case the first 67 payload bytes are kept and a second
                                // request is sent for the rest.
                                if ((CsConst.myReceiveTmp.myRevBuf[16] - 12) / 3 == 22)
                                {
                                    bArayTwo = true;
                                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, arayTmp, 0, arayTmp.Length);
                                    // The follow-up request uses the same index plus 16; for
                                    // example, page index 1 asks with 17.
                                    TmpBuf[0] = (byte)(TmpBuf[0] + 16);
                                    if (CsConst.mySends.AddBufToSndList(TmpBuf, 0x19CA, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), TmpEnviro.DeviceIP, 0))
                                    {
                                        // The joined table is the 67 kept bytes followed by the
                                        // second payload, which starts at offset 26. For example,
                                        // if byte 16 of the second reply is 40, the table is 67 +
                                        // 28 = 95 bytes long.
                                        arayTwo = new byte[67 + CsConst.myReceiveTmp.myRevBuf[16] - 12];
                                        Array.Copy(arayTmp, 0, arayTwo, 0, arayTmp.Length);
                                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, arayTwo, 67, arayTwo.Length - 67);
                                    }
                                }

                                // Once the second request has been attempted, arayTwo is stored
                                // even if that request failed. In that case it is still the 67
                                // zero bytes allocated above.
                                if (bArayTwo)
                                {
                                    arayImageStyle.Add(arayTwo);
                                }
                                else
                                {
                                    arayImageStyle.Add(arayOne);
                                }

                                // Waits between successive style requests before the next index is
                                // sent.
                                HDLUDP.TimeBetwnNext(0x14);
                            }
                            else
                            {
                                // A failed first request stops the whole upload, so nothing is
                                // queued and the dialog does not open.
                                return;
                            }
                        }
                    }

                    // The key grid columns used are 1 to 3 for the off, on and AC picture names, 4
                    // to 6 for their addresses, and 8 for the key index into the style table.
                    for (int i = 0; i < dgvLightKeys.RowCount; i++)
                    {
                        string stroff = dgvLightKeys[1, i].Value.ToString();
                        string stron = dgvLightKeys[2, i].Value.ToString();
                        string strAC = dgvLightKeys[3, i].Value.ToString();
                        long picaddoff = Convert.ToInt64(dgvLightKeys[4, i].Value.ToString());
                        long picaddon = Convert.ToInt64(dgvLightKeys[5, i].Value.ToString());
                        long picaddAC = Convert.ToInt64(dgvLightKeys[6, i].Value.ToString());
                        int keyidx = Convert.ToInt32(dgvLightKeys[8, i].Value.ToString());
                        // Each row is compared with every stored picture. The off, on and AC
                        // checks are independent, so one stored picture can add up to three
                        // entries for a row.
                        for (int t = 0; t < ListPicData.Count; t++)
                        {
                            byte[] tmpbb = ListPicData[t];
                            // The address is read big-endian; for example, bytes 00 04 1D 90 give
                            // 262144 + 7424 + 144 = 269712.
                            Int64 picadd = tmpbb[0] * 256 * 256 * 256 + tmpbb[1] * 256 * 256 + tmpbb[2] * 256 + tmpbb[3];
                            byte[] RealPic = new byte[tmpbb.Length - 4];
                            Array.Copy(tmpbb, 4, RealPic, 0, RealPic.Length);
                            Image tmpIMG = BytesToImage(RealPic);

                            // A slot matches only if its name cell equals the string stored under
                            // key 01201 in the Public section of the default INI file and its
                            // address equals this picture's address.
                            if (stroff == CsConst.mstrINIDefault.IniReadValue("Public", "01201", "") && picaddoff == picadd)
                            {
                                EnviroPanel.PicInfo Tmp = new EnviroPanel.PicInfo();
                                Tmp.Type = CurrentPanleStyle;
                                Tmp.picAddress = picaddoff;

                                if (EnviroNewDeviceTypeList.EnviroNewPanelHKNewVersionDeviceTypeList194.Contains(DeviceType))//恒空新款面板
                                {
                                    // On a TV page of a new-version device, the icon always uses
                                    // ColorfulImageToByteL4 and the style table is ignored.
                                    if (cbPage.Text.Contains("TV"))
                                    {
                                        Tmp.arayPic = HDLPF.ColorfulImageToByteL4((Bitmap)tmpIMG);
                                    }
                                    else
                                    {
                                        bool bL4 = false;
                                        // The bound check uses SelectedIndex even when cbPage is
                                        // hidden. In that case the table at index 0 is read.
                                        if (cbPage.SelectedIndex < arayImageStyle.Count)
                                        {
                                            int showIndex = 0;
                                            if (cbPage.Visible)
                                                showIndex = cbPage.SelectedIndex;
                                            byte[] arayStyle = arayImageStyle[showIndex];
                                            // Each key has three style bytes starting at offset 1,
                                            // in off, on, AC order; key index 2, for example, uses
                                            // bytes 7, 8 and 9. A value of 1 selects the
                                            // background converter, and any other value selects
                                            // ColorfulImageToByteL4.
                                            if (arayStyle[1 + 3 * keyidx] == 1)
                                                bL4 = true;
                                        }

                                        if (bL4)
                                        {
                                            // The converter is given height first, then width, the
                                            // same order every call in this handler uses.
                                            Tmp.arayPic = HDLPF.BackgroundColorfulImageToByte((Bitmap)tmpIMG, tmpIMG.Height, tmpIMG.Width);
                                        }
                                        else
                                        {
                                            Tmp.arayPic = HDLPF.ColorfulImageToByteL4((Bitmap)tmpIMG);
                                        }
                                    }
                                }
                                else
                                {
                                    // Devices outside the new-version list use ColorfulImageToByte
                                    // on TV pages and the background converter on other pages.
                                    if (cbPage.Text.Contains("TV"))
                                    {
                                        Tmp.arayPic = HDLPF.ColorfulImageToByte((Bitmap)tmpIMG, tmpIMG.Height, tmpIMG.Width);
                                    }
                                    else
                                    {
                                        Tmp.arayPic = HDLPF.BackgroundColorfulImageToByte((Bitmap)tmpIMG, tmpIMG.Height, tmpIMG.Width);
                                    }
                                }

                                TmpEnviro.myPicInfo.Add(Tmp);
                            }
                            // Same as the off slot above, but checks the on name and address and
                            // reads the second style byte of the key.
                            if (stron == CsConst.mstrINIDefault.IniReadValue("Public", "01201", "") && picaddon == picadd)
                            {
                                EnviroPanel.PicInfo Tmp = new EnviroPanel.PicInfo();
                                Tmp.Type = CurrentPanleStyle;
                                Tmp.picAddress = picaddon;

                                if (EnviroNewDeviceTypeList.EnviroNewPanelHKNewVersionDeviceTypeList194.Contains(DeviceType))//恒空新款面板
                                {
                                    if (cbPage.Text.Contains("TV"))
                                    {
                                        Tmp.arayPic = HDLPF.ColorfulImageToByteL4((Bitmap)tmpIMG);
                                    }
                                    else
                                    {
                                        bool bL4 = false;
                                        if (cbPage.SelectedIndex < arayImageStyle.Count)
                                        {
                                            int showIndex = 0;
                                            if (cbPage.Visible)
                                                showIndex = cbPage.SelectedIndex;
                                            byte[] arayStyle = arayImageStyle[showIndex];
                                            // For key index 0 this reads byte 2 of the style
                                            // table.
                                            if (arayStyle[1 + 3 * keyidx + 1] == 1)
                                                bL4 = true;
                                        }

                                        if (bL4)
                                        {
                                            Tmp.arayPic = HDLPF.BackgroundColorfulImageToByte((Bitmap)tmpIMG, tmpIMG.Height, tmpIMG.Width);
                                        }
                                        else
                                        {
                                            Tmp.arayPic = HDLPF.ColorfulImageToByteL4((Bitmap)tmpIMG);
                                        }
                                    }
                                }
                                else
                                {
                                    if (cbPage.Text.Contains("TV"))
                                    {
                                        Tmp.arayPic = HDLPF.ColorfulImageToByte((Bitmap)tmpIMG, tmpIMG.Height, tmpIMG.Width);
                                    }
                                    else
                                    {
                                        Tmp.arayPic = HDLPF.BackgroundColorfulImageToByte((Bitmap)tmpIMG, tmpIMG.Height, tmpIMG.Width);
                                    }
                                }

                                TmpEnviro.myPicInfo.Add(Tmp);
                            }
                            // Same as the off slot, but checks the AC name and address and reads
                            // the third style byte of the key.
                            if (strAC == CsConst.mstrINIDefault.IniReadValue("Public", "01201", "") && picaddAC == picadd)
                            {
                                EnviroPanel.PicInfo Tmp = new EnviroPanel.PicInfo();
                                Tmp.Type = CurrentPanleStyle;
                                Tmp.picAddress = picaddAC;

                                if (EnviroNewDeviceTypeList.EnviroNewPanelHKNewVersionDeviceTypeList194.Contains(DeviceType))//恒空新款面板
                                {
                                    if (cbPage.Text.Contains("TV"))
                                    {
                                        Tmp.arayPic = HDLPF.ColorfulImageToByteL4((Bitmap)tmpIMG);
                                    }
                                    else
                                    {
                                        bool bL4 = false;
                                        if (cbPage.SelectedIndex < arayImageStyle.Count)
                                        {
                                            int showIndex = 0;
                                            if (cbPage.Visible)
                                                showIndex = cbPage.SelectedIndex;
                                            byte[] arayStyle = arayImageStyle[showIndex];
                                            // For key index 0 this reads byte 3 of the style
                                            // table.
                                            if (arayStyle[1 + 3 * keyidx + 2] == 1)
                                                bL4 = true;
                                        }

                                        if (bL4)
                                        {
                                            Tmp.arayPic = HDLPF.BackgroundColorfulImageToByte((Bitmap)tmpIMG, tmpIMG.Height, tmpIMG.Width);
                                        }
                                        else
                                        {
                                            Tmp.arayPic = HDLPF.ColorfulImageToByteL4((Bitmap)tmpIMG);
                                        }
                                    }
                                }
                                else
                                {
                                    if (cbPage.Text.Contains("TV"))
                                    {
                                        Tmp.arayPic = HDLPF.ColorfulImageToByte((Bitmap)tmpIMG, tmpIMG.Height, tmpIMG.Width);
                                    }
                                    else
                                    {
                                        Tmp.arayPic = HDLPF.BackgroundColorfulImageToByte((Bitmap)tmpIMG, tmpIMG.Height, tmpIMG.Width);
                                    }
                                }

                                TmpEnviro.myPicInfo.Add(Tmp);
                            }

                            // A room background row has all three names set to N/A and uses the
                            // off address column as its picture address. It is only sent while
                            // chbRoom is ticked.
                            if (chbRoom.Checked && stroff == "N/A" && stron == "N/A" && strAC == "N/A" && picaddoff == picadd)
                            {
                                EnviroPanel.PicInfo Tmp = new EnviroPanel.PicInfo();//背景图时小图标地址“N/A”
                                Tmp.Type = CurrentPanleStyle;
                                Tmp.picAddress = picaddoff;

                                if (EnviroNewDeviceTypeList.EnviroNewPanelHKNewVersionDeviceTypeList194.Contains(DeviceType))//恒空新款面板
                                {
                                    bool bL8 = false;
                                    if (cbPage.SelectedIndex < arayImageStyle.Count)
                                    {
                                        int showIndex = 0;
                                        if (cbPage.Visible)
                                            showIndex = cbPage.SelectedIndex;
                                        byte[] arayStyle = arayImageStyle[showIndex];
                                        // For the room background, byte 10 of the style table
                                        // chooses the converter, with 1 meaning the background
                                        // converter.
                                        if (arayStyle[10] == 1)
                                            bL8 = true;
                                    }

                                    if (bL8)
                                    {
                                        Tmp.arayPic = HDLPF.BackgroundColorfulImageToByte((Bitmap)tmpIMG, tmpIMG.Height, tmpIMG.Width);
                                    }
                                    else
                                    {
                                        Tmp.arayPic = HDLPF.ColorfulImageToByteL4((Bitmap)tmpIMG);
                                    }
                                }
                                else
                                {
                                    Tmp.arayPic = HDLPF.BackgroundColorfulImageToByte((Bitmap)tmpIMG, tmpIMG.Height, tmpIMG.Width);
                                }

                                TmpEnviro.myPicInfo.Add(Tmp);
                                // The background row stops scanning after its first match, unlike
                                // the three icon checks above, which keep scanning.
                                break;
                            }
                        }
                    }
                }

                // AC grid rows use column 3 for the name and column 5 for the address. Each row
                // adds at most one entry because of the break below.
                if (dgvAC.RowCount > 0)
                {
                    for (int i = 0; i < dgvAC.RowCount; i++)
                    {
                        string strAC = dgvAC[3, i].Value.ToString();
                        long picaddAC = Convert.ToInt64(dgvAC[5, i].Value.ToString());

                        for (int t = 0; t < ListPicData.Count; t++)
                        {
                            byte[] tmpbb = ListPicData[t];
                            Int64 picadd = tmpbb[0] * 256 * 256 * 256 + tmpbb[1] * 256 * 256 + tmpbb[2] * 256 + tmpbb[3];
                            byte[] RealPic = new byte[tmpbb.Length - 4];
                            Array.Copy(tmpbb, 4, RealPic, 0, RealPic.Length);
                            Image tmpIMG = BytesToImage(RealPic);

                            if (strAC == CsConst.mstrINIDefault.IniReadValue("Public", "01201", "") && picaddAC == picadd)
                            {
                                EnviroPanel.PicInfo Tmp = new EnviroPanel.PicInfo();
                                Tmp.Type = CurrentPanleStyle;
                                Tmp.picAddress = picaddAC;

                                if (EnviroNewDeviceTypeList.EnviroNewPanelHKNewVersionDeviceTypeList194.Contains(DeviceType))//恒空新款面板
                                {
                                    // New-version devices always use the background converter for
                                    // AC pictures, with no style lookup.
                                    Tmp.arayPic = HDLPF.BackgroundColorfulImageToByte((Bitmap)tmpIMG, tmpIMG.Height, tmpIMG.Width);
                                }
                                else if (EnviroNewDeviceTypeList.EnviroNewPanleCambodiaDeviceTypeList.Contains(DeviceType))
                                {
                                    if (EnviroNewDeviceTypeList.EnviroNewPanelCambodiaAcModeDoubleDeviceTypeList.Contains(DeviceType))
                                    {
                                        // For the double-mode list, rows 0 to 19 use
                                        // ColorfulImageToByteL4 and row 20 onwards use
                                        // ColorfulImageToByte.
                                        if (i <= 19)
                                        {
                                            Tmp.arayPic = HDLPF.ColorfulImageToByteL4((Bitmap)tmpIMG);
                                        }
                                        else
                                        {
                                            Tmp.arayPic = HDLPF.ColorfulImageToByte((Bitmap)tmpIMG, tmpIMG.Height, tmpIMG.Width);//背景图
                                        }
                                    }
                                    else
                                    {
                                        // The other devices in this list switch converters at row
                                        // 24 instead, so rows 0 to 23 use ColorfulImageToByteL4.
                                        if (i <= 23)
                                        {
                                            Tmp.arayPic = HDLPF.ColorfulImageToByteL4((Bitmap)tmpIMG);
                                        }
                                        else
                                        {
                                            Tmp.arayPic = HDLPF.ColorfulImageToByte((Bitmap)tmpIMG, tmpIMG.Height, tmpIMG.Width);//背景图
                                        }
                                    }
                                }
                                else
                                {
                                    Tmp.arayPic = HDLPF.ColorfulImageToByte((Bitmap)tmpIMG, tmpIMG.Height, tmpIMG.Width);//背景图
                                }

                                TmpEnviro.myPicInfo.Add(Tmp);
                                break;
                            }
                        }
                    }
                }
                // The header holds the subnet and device ID, the device type and DIndex each split
                // into high and low bytes, and the upload type, followed by three zero bytes. For
                // example, device type 0x1234 gives bytes 0x12 and 0x34.
                byte[] MsgBuf = new byte[] { SubnetID, DeviceID, (byte)(DeviceType / 256), (byte)(DeviceType % 256), (byte)CsConst.UploadColorDLPType, (byte)(TmpEnviro.DIndex / 256), (byte)(TmpEnviro.DIndex % 256), 0, 0, 0 };
                CsConst.MyUPload2DownLists.Add(MsgBuf);
                // Mode 3 and the header list are set in shared fields before the dialog opens.
                // ShowDialog blocks until the dialog is closed.
                CsConst.MyUpload2Down = 3;
                FrmDownloadShow Tmpfrm = new FrmDownloadShow();
                Tmpfrm.ShowDialog();
            }
            catch (Exception ex)
            {
                // Errors are only written to the debug output, and no message is shown to the
                // user.
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Loads a PNG chosen by the user into the picture box that raised the event, which the
        /// upload handler later sends as the main background.
        /// </summary>
        private void picMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            string strResult = HDLPF.OpenFileDialog("PNG Image|*.png", "Add Icons");
            // A cancelled dialog, whether it returns null or an empty string, leaves the current
            // image unchanged.
            if (strResult == null || strResult == "") return;

            Image tmpImg = Image.FromFile(strResult);
            // The image must be exactly 272 pixels wide and 480 pixels high. Any other size keeps
            // the old image, and the message shows the INI text for key 99811 followed by the
            // required size.
            if (tmpImg.Width != 272 || tmpImg.Height != 480)
            {
                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99811", "") + "272*480");
            }
            else
                ((PictureBox)sender).Image = tmpImg;
        }
    }
}
