/*
 * Fills the picture-slot grid dgvFresh for the selected device type and page, and runs a small
 * text-preview editor that draws typed text into picTxt. Choosing a page in cbFreshType clears the
 * grid and adds one row per slot: a sequence number, a name read from the INI file, a "W*H" size
 * string, a preview image and a numeric value. Each Add raises dgvFresh_RowsAdded, which uses that
 * value as an icon address and may swap in the device's stored icon. Clicking a row copies its
 * size to the width and height bars, which resize picTxt and picTxtTmp together. The font, text,
 * size and offset controls all end in WriteOLEDIcons, which redraws the preview, and picTxt can
 * then be dragged out as a copy.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Resources;

using System.IO.Ports;
using System.Net.Sockets;
using System.Management;

namespace ZalteRo
{
    public partial class FrmEditPanlePicture : Form
    {
        /// <summary>
        /// Rebuilds the grid whenever the page changes. The outer branch depends on which
        /// FourCunTouchPanleDeviceType set holds SelDeviceType, and the page index then picks the
        /// image lists, INI keys and base value. Each slot value is computed fresh as base +
        /// (width*height/8) * count rather than summed across rows. For example, a 32-by-8 image
        /// gives 32*8/8 = 32, so an INI count of 3 adds 96 to the base. The division truncates, so
        /// a 10-by-3 image gives 30/8 = 3.
        /// </summary>
        private void cbFreshType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A cleared selection (-1) returns before the grid is touched, so the old rows
                // stay.
                if (cbFreshType.SelectedIndex < 0) return;
                // Clearing first means each page change shows only the new page's slots. If
                // anything below throws, the grid keeps just the rows added before the throw.
                dgvFresh.Rows.Clear();
                // imgListSrc is the list that gives the current slot its size; imgListSrc2 is used
                // only by the extra slot on temperature page 0.
                ImageList imgListSrc=null;
                ImageList imgListSrc2=null;
                long bytecount=0;
                // Dimmer panels get seven slots: six from the dimmer list, plus a seventh drawn
                // from image 1 of the music list.
                if(FourCunTouchPanleDeviceType.intDraleLorDimmerDeviceType.Contains(SelDeviceType))//调光面板
                {
                    if (cbFreshType.SelectedIndex == 0)
                    {
                        imgListSrc = imageDraleLorDimmer9616;
                    }
                    for (int i = 0; i < 7; i++)
                    {
                        // All seven dimmer slots share this base. Two slots with equal size and
                        // count therefore get equal values, and dgvFresh_RowsAdded would give both
                        // the same stored icon.
                        bytecount = 176160768;
                        // Keys run 02402 to 02407 for i = 0..5. The seventh slot skips 02408 and
                        // reads 02409 instead.
                        string str1 = CsConst.mstrINIDefault.IniReadValue("public", "02" + (402 + i), "");
                        if(i==6)
                            str1 = CsConst.mstrINIDefault.IniReadValue("public", "02409", "");
                        // INI values have the form "name-count". A value without '-' makes index
                        // [1] throw, and the outer catch then stops the page partway.
                        string imgName = str1.Split('-')[0].ToString();
                        string imgCount = str1.Split('-')[1].ToString();
                        // Slots 0 to 5 take their size from the dimmer list. Slot 6 takes it from
                        // image 1 of the music list, matching the preview chosen below.
                        if (i<6)
                            bytecount = Convert.ToInt64(bytecount + (imgListSrc.Images[i].Width * imgListSrc.Images[i].Height / 8)* Convert.ToInt32(imgCount));
                        else
                            bytecount = Convert.ToInt64(bytecount + (imageDraleLorMusic4824.Images[1].Width * imageDraleLorMusic4824.Images[1].Height / 8) * Convert.ToInt32(imgCount));
                        System.Drawing.Image img1 = imageDraleLorDimmer9616.Images[0];
                        if (i < 6)
                        {
                            img1 = imageDraleLorDimmer9616.Images[i];
                        }
                        else
                        {
                            img1 = imageDraleLorMusic4824.Images[1];
                        }
                        // When a common configuration is loaded, a stored bitmap replaces the
                        // built-in picture. It is decoded with the built-in slot's width and
                        // height.
                        if (oCommonConfig != null)
                        {
                            // Slots 0..2 match channels 1..3 of type 1/12. Slots 3..5 match
                            // channels 1..3 of type 4/1, because i - 2 maps 3 to 1. Find returns
                            // the first match.
                            if (i >= 0 && i <= 2)
                            {
                                CommonConfig.ArayImageToByteList myModel = null;
                                myModel = oCommonConfig.arayImageToBytelist.Find(P => P.largeType == 1 && P.smallType == 12 && P.channelNo == i + 1);
                                if (myModel != null)
                                    img1 = ByteToImage(myModel.ArrayImageToByteBuf, imgListSrc.Images[i].Width, imgListSrc.Images[i].Height);
                            }
                            else if (i >= 3 && i <= 5)
                            {
                                CommonConfig.ArayImageToByteList myModel = null;
                                myModel = oCommonConfig.arayImageToBytelist.Find(P => P.largeType == 4 && P.smallType == 1 && P.channelNo == i - 2);
                                if (myModel != null)
                                    img1 = ByteToImage(myModel.ArrayImageToByteBuf, imgListSrc.Images[i].Width, imgListSrc.Images[i].Height);
                            }
                            // The extra slot matches by ImgType 1 instead of by channel number.
                            if (i == 6)
                            {
                                CommonConfig.ArayImageToByteList myModel = null;
                                myModel = oCommonConfig.arayImageToBytelist.Find(P => P.largeType == 1 && P.smallType == 12 && P.ImgType == 1);
                                if (myModel != null)
                                    img1 = ByteToImage(myModel.ArrayImageToByteBuf, imageDraleLorMusic4824.Images[1].Width, imageDraleLorMusic4824.Images[1].Height);
                            }
                        }

                        // Height and width come from the same list as the size calculation, so the
                        // shown size and the value agree.
                        int height = 0;
                        int width = 0;
                        if (i < 6)
                            height = imgListSrc.Images[i].Height;
                        else
                            height = imageDraleLorMusic4824.Images[1].Height;
                        if (i < 6)
                            width = imgListSrc.Images[i].Width;
                        else
                            width = imageDraleLorMusic4824.Images[1].Width;
                        // Other code depends on the column order. Column 2 holds "W*H", which
                        // dgvFresh_CellClick parses; column 3 holds the preview; column 4 holds
                        // the value that dgvFresh_RowsAdded reads as an address. Column 0 is
                        // 1-based because RowCount is read before the add.
                        object[] RowObj = { dgvFresh.RowCount + 1, imgName, width + "*" + height, img1, bytecount };
                        dgvFresh.Rows.Add(RowObj);
                        // Each row is five pixels taller than its image so the picture fits inside
                        // the cell.
                        dgvFresh.Rows[dgvFresh.RowCount - 1].Height = height + 5;
                    }
                }
 
                else if (FourCunTouchPanleDeviceType.intDraleLorMusicDeviceType.Contains(SelDeviceType))
                {
                    // Music panels have a single slot: INI key 02408, overridden from the type 9/1
                    // entry for channel 1.
                    if (cbFreshType.SelectedIndex == 0)
                    {
                        imgListSrc = imageDraleLorMusic4824;
                    }
                    for (int i = 0; i < 1; i++)
                    {
                        bytecount = 176160768;
                        string cc = CsConst.mstrINIDefault.IniReadValue("public", "02" + (408 + i), "");
                        string imgName = cc.Split('-')[0].ToString();
                        string imgCount = cc.Split('-')[1].ToString();
                        bytecount = Convert.ToInt64(bytecount + (imgListSrc.Images[i].Width * imgListSrc.Images[i].Height / 8) * Convert.ToInt32(imgCount));
                        System.Drawing.Image img1 = imageDraleLorMusic4824.Images[i];
                        if (oCommonConfig != null)
                        {
                            if (i ==0)
                            {
                                CommonConfig.ArayImageToByteList myModel = null;
                                myModel = oCommonConfig.arayImageToBytelist.Find(P => P.largeType == 9 && P.smallType == 1 && P.channelNo == i+1);
                                if (myModel != null)
                                    img1 = ByteToImage(myModel.ArrayImageToByteBuf, imgListSrc.Images[i].Width, imgListSrc.Images[i].Height);
                            }
                        }
                        object[] RowObj = { dgvFresh.RowCount + 1, imgName, imgListSrc.Images[i].Width + "*" + imgListSrc.Images[i].Height,img1, bytecount};
                        dgvFresh.Rows.Add(RowObj);
                        dgvFresh.Rows[dgvFresh.RowCount - 1].Height = imgListSrc.Images[i].Height + 5;
                    }
                }
                else if (FourCunTouchPanleDeviceType.intDraleLorDeviceType.Contains(SelDeviceType)
                    && !FourCunTouchPanleDeviceType.intDraleLorMusicDeviceType.Contains(SelDeviceType)
                    && !FourCunTouchPanleDeviceType.intDraleLorDimmerDeviceType.Contains(SelDeviceType))//温控
                {
                    // Temperature-control page 0 first adds ten slots from the AC list. They use
                    // keys 02423..02432 and are matched by ImgType i under type 7/0. One more slot
                    // then comes from the second list with key 02433.
                    if (cbFreshType.SelectedIndex == 0)
                    {
                        imgListSrc = imgDraleLorEvirAC4016;
                        imgListSrc2 = imgDraleLorEvir4824AC10;
                        for (int i = 0; i < 10; i++)
                        {
                            bytecount = 176160768;
                            string str1 = CsConst.mstrINIDefault.IniReadValue("public", "02" + (423 + i), "");
                            string imgName = str1.Split('-')[0].ToString();
                            string imgCount = str1.Split('-')[1].ToString();
                            bytecount = Convert.ToInt64(bytecount + (imgListSrc.Images[i].Width * imgListSrc.Images[i].Height / 8) * Convert.ToInt32(imgCount));

                            System.Drawing.Image img1 = imgDraleLorEvirAC4016.Images[i];
                            if (oCommonConfig != null)
                            {
                                CommonConfig.ArayImageToByteList myModel = null;
                                // Find returns the first entry with ImgType i; later entries with
                                // the same ImgType are ignored.
                                myModel = oCommonConfig.arayImageToBytelist.Find(P => P.largeType == 7 && P.smallType == 0 && P.ImgType == i);
                                if (myModel != null)
                                    img1 = ByteToImage(myModel.ArrayImageToByteBuf, imgListSrc.Images[i].Width, imgListSrc.Images[i].Height);
                            }

                            object[] RowObj = { dgvFresh.RowCount + 1, imgName, imgListSrc.Images[i].Width + "*" + imgListSrc.Images[i].Height, img1, bytecount };
                            dgvFresh.Rows.Add(RowObj);
                            dgvFresh.Rows[dgvFresh.RowCount - 1].Height = imgListSrc.Images[i].Height + 5;
                        }
                        // This slot continues the ImgType numbering at 10, so it cannot collide
                        // with the ten slots above, which use 0..9.
                        for (int i = 0; i < 1; i++)
                        {
                            bytecount = 176160768;
                            string str1 = CsConst.mstrINIDefault.IniReadValue("public", "02" + (433 + i), "");
                            string imgName = str1.Split('-')[0].ToString();
                            string imgCount = str1.Split('-')[1].ToString();
                            bytecount = Convert.ToInt64(bytecount + (imgListSrc2.Images[i].Width * imgListSrc2.Images[i].Height / 8) * Convert.ToInt32(imgCount));

                            System.Drawing.Image img1 = imgDraleLorEvir4824AC10.Images[i];
                            if (oCommonConfig != null)
                            {
                                CommonConfig.ArayImageToByteList myModel = null;
                                myModel = oCommonConfig.arayImageToBytelist.Find(P => P.largeType == 7 && P.smallType == 0 && P.ImgType == 10);
                                if (myModel != null)
                                    img1 = ByteToImage(myModel.ArrayImageToByteBuf, imgListSrc2.Images[0].Width, imgListSrc2.Images[0].Height);
                            }

                            object[] RowObj = { dgvFresh.RowCount + 1, imgName, imgListSrc2.Images[i].Width + "*" + imgListSrc2.Images[i].Height,img1, bytecount };
                            dgvFresh.Rows.Add(RowObj);
                            dgvFresh.Rows[dgvFresh.RowCount - 1].Height = imgListSrc2.Images[i].Height + 5;
                        }
                    }
                    // Page 1 has seven slots with keys 02434..02440, and overrides come from type
                    // 8/2 by ImgType.
                    if (cbFreshType.SelectedIndex == 1)
                    {
                        imgListSrc = imgDraleLorEvirHot4016;
                        for (int i = 0; i < 7; i++)
                        {
                            bytecount = 176160768;
                            string str1 = CsConst.mstrINIDefault.IniReadValue("public", "02" + (434 + i), "");
                            string imgName = str1.Split('-')[0].ToString();
                            string imgCount = str1.Split('-')[1].ToString();
                            bytecount = Convert.ToInt64(bytecount + (imgListSrc.Images[i].Width * imgListSrc.Images[i].Height / 8) * Convert.ToInt32(imgCount));

                            System.Drawing.Image img1 = imgDraleLorEvirHot4016.Images[i];
                            if (oCommonConfig != null)
                            {
                                CommonConfig.ArayImageToByteList myModel = null;
                                myModel = oCommonConfig.arayImageToBytelist.Find(P => P.largeType == 8 && P.smallType == 2 && P.ImgType == i);
                                if (myModel != null)
                                    img1 = ByteToImage(myModel.ArrayImageToByteBuf, imgListSrc.Images[i].Width, imgListSrc.Images[i].Height);
                            }

                            object[] RowObj = { dgvFresh.RowCount + 1, imgName, imgListSrc.Images[i].Width + "*" + imgListSrc.Images[i].Height, img1, bytecount };
                            dgvFresh.Rows.Add(RowObj);
                            dgvFresh.Rows[dgvFresh.RowCount - 1].Height = imgListSrc.Images[i].Height + 5;
                        }
                    }
                    // Page 2 has five slots with keys 02441..02445, and overrides come from type
                    // 19/0 by ImgType.
                    if (cbFreshType.SelectedIndex == 2)
                    {
                        imgListSrc = imgDraleLorEvirFan4016;
                        for (int i = 0; i < 5; i++)
                        {
                            bytecount = 176160768;
                            string str1 = CsConst.mstrINIDefault.IniReadValue("public", "02" + (441 + i), "");
                            string imgName = str1.Split('-')[0].ToString();
                            string imgCount = str1.Split('-')[1].ToString();
                            bytecount = Convert.ToInt64(bytecount + (imgListSrc.Images[i].Width * imgListSrc.Images[i].Height / 8) * Convert.ToInt32(imgCount));

                            System.Drawing.Image img1 = imgDraleLorEvirFan4016.Images[i];
                            if (oCommonConfig != null)
                            {
                                CommonConfig.ArayImageToByteList myModel = null;
                                myModel = oCommonConfig.arayImageToBytelist.Find(P => P.largeType == 19 && P.smallType == 0 && P.ImgType == i);
                                if (myModel != null)
                                    img1 = ByteToImage(myModel.ArrayImageToByteBuf, imgListSrc.Images[i].Width, imgListSrc.Images[i].Height);
                            }

                            object[] RowObj = { dgvFresh.RowCount + 1, imgName, imgListSrc.Images[i].Width + "*" + imgListSrc.Images[i].Height, img1, bytecount };
                            dgvFresh.Rows.Add(RowObj);
                            dgvFresh.Rows[dgvFresh.RowCount - 1].Height = imgListSrc.Images[i].Height + 5;
                        }
                    }
                }
                else
                {
                    // Other device types use only the built-in lists img1..img8, with no
                    // common-configuration overrides, and each page has its own base value. Page 0
                    // reads keys "0230" + i, that is 02300..02306.
                    if (cbFreshType.SelectedIndex == 0)
                    {
                        imgListSrc = img1;
                        for (int i = 0; i < 7; i++)
                        {
                            bytecount = 167772160;
                            string str1 = CsConst.mstrINIDefault.IniReadValue("public", "0230" + i.ToString(), "");
                            string imgName = str1.Split('-')[0].ToString();
                            string imgCount = str1.Split('-')[1].ToString();
                            bytecount = Convert.ToInt64(bytecount + (imgListSrc.Images[i].Width * imgListSrc.Images[i].Height / 8) * Convert.ToInt32(imgCount));
                            // Here the value is stored as a string. dgvFresh_RowsAdded parses via
                            // ToString, so string and long values both work.
                            object[] RowObj = { dgvFresh.RowCount + 1, imgName, imgListSrc.Images[i].Width + "*" + imgListSrc.Images[i].Height, imgListSrc.Images[i], bytecount.ToString() };
                            dgvFresh.Rows.Add(RowObj);
                            dgvFresh.Rows[dgvFresh.RowCount - 1].Height = imgListSrc.Images[i].Height + 5;
                        }
                    }
                    // Page 1 has twelve slots with keys "023" + (20 + i), that is 02320..02331.
                    if (cbFreshType.SelectedIndex == 1)
                    {
                        imgListSrc = img2;
                        for (int i = 0; i < 12; i++)
                        {
                            bytecount = 169869312;
                            string str1 = CsConst.mstrINIDefault.IniReadValue("public", "023" + (20 + i), "");
                            string imgName = str1.Split('-')[0].ToString();
                            string imgCount = str1.Split('-')[1].ToString();
                            bytecount = Convert.ToInt64(bytecount + (imgListSrc.Images[i].Width * imgListSrc.Images[i].Height / 8) * Convert.ToInt32(imgCount));
                            object[] RowObj = { dgvFresh.RowCount + 1, imgName, imgListSrc.Images[i].Width + "*" + imgListSrc.Images[i].Height, imgListSrc.Images[i], bytecount };
                            dgvFresh.Rows.Add(RowObj);
                            dgvFresh.Rows[dgvFresh.RowCount - 1].Height = imgListSrc.Images[i].Height + 5;
                        }
                    }
                    else if (cbFreshType.SelectedIndex == 2)
                    {
                        // Page 2 mixes two lists. Slots 0 and 1 come from img3; slots 2..4 come
                        // from img31 at index i - 2, so slot 2 shows img31 image 0.
                        imgListSrc = img3;
                        for (int i = 0; i < 5; i++)
                        {
                            bytecount = 170917888;
                            // modelI is the index inside whichever list the slot uses. It equals i
                            // until the switch below.
                            int modelI = i;
                            string str1 = CsConst.mstrINIDefault.IniReadValue("public", "0234" + i.ToString(), "");
                            string imgName = str1.Split('-')[0].ToString();
                            string imgCount = str1.Split('-')[1].ToString();
                            if (i >= 2)
                            {
                                imgListSrc = img31;
                                modelI = i - 2;
                                // Slots from the second list also add 256 to the value. For
                                // example, slot 3 uses img31 image 1 and gets base + 256 +
                                // size*count.
                                bytecount = bytecount + 256 + ((imgListSrc.Images[modelI].Width * imgListSrc.Images[modelI].Height / 8) * Convert.ToInt32(imgCount));
                            }
                            else
                            {
                                bytecount = Convert.ToInt64(bytecount + (imgListSrc.Images[modelI].Width * imgListSrc.Images[modelI].Height / 8) * Convert.ToInt32(imgCount));
                            }
                            object[] RowObj = { dgvFresh.RowCount + 1, imgName, imgListSrc.Images[modelI].Width + "*" + imgListSrc.Images[modelI].Height, imgListSrc.Images[modelI], bytecount };
                            dgvFresh.Rows.Add(RowObj);
                            int height1 = imgListSrc.Images[modelI].Height + 5;
                            // Small images get a row at least 25 pixels high. A 12-high image
                            // would give 17, which is raised to 25.
                            if (height1 < 25)
                                dgvFresh.Rows[dgvFresh.RowCount - 1].Height = 25;
                            else
                                dgvFresh.Rows[dgvFresh.RowCount - 1].Height = imgListSrc.Images[modelI].Height + 5;
                        }
                    }
                    else if (cbFreshType.SelectedIndex == 3)
                    {
                        // Page 3 has five slots with keys 02360..02364.
                        imgListSrc = img4;
                        for (int i = 0; i < 5; i++)
                        {
                            bytecount = 173015040;
                            string str1 = CsConst.mstrINIDefault.IniReadValue("public", "0236" + i.ToString(), "");
                            string imgName = str1.Split('-')[0].ToString();
                            string imgCount = str1.Split('-')[1].ToString();
                            bytecount = Convert.ToInt64(bytecount + (imgListSrc.Images[i].Width * imgListSrc.Images[i].Height / 8) * Convert.ToInt32(imgCount));
                            object[] RowObj = { dgvFresh.RowCount + 1, imgName, imgListSrc.Images[i].Width + "*" + imgListSrc.Images[i].Height, imgListSrc.Images[i], bytecount };
                            dgvFresh.Rows.Add(RowObj);
                            dgvFresh.Rows[dgvFresh.RowCount - 1].Height = imgListSrc.Images[i].Height + 5;
                        }
                    }
                    else if (cbFreshType.SelectedIndex == 4 || cbFreshType.SelectedIndex == 5)
                    {
                        // Pages 4 and 5 share ten slots and differ in image list, base address
                        // and INI keys: 0237x for page 4, 0238x for page 5.
                        for (int i = 0; i < 10; i++)
                        {
                            // Pages 4 and 5 reset both the list and the base inside the loop, so
                            // each of the ten rows starts from its page's own base.
                            if (cbFreshType.SelectedIndex == 4)
                            {
                                imgListSrc = img5;
                                bytecount = 174063616;
                            }
                            else if (cbFreshType.SelectedIndex == 5)
                            {
                                imgListSrc = img51;
                                bytecount = 175112192;
                            }
                            if (imgListSrc != null)
                            {
                                // Key 0237i is read first and then replaced by 0238i on page 5, so
                                // page 5 rows never use the 0237x values.
                                string str1 = CsConst.mstrINIDefault.IniReadValue("public", "0237" + i.ToString(), "");
                                if (cbFreshType.SelectedIndex == 5)
                                    str1 = CsConst.mstrINIDefault.IniReadValue("public", "0238" + i.ToString(), "");
                                string imgName = str1.Split('-')[0].ToString();
                                string imgCount = str1.Split('-')[1].ToString();
                                bytecount = Convert.ToInt64(bytecount + (imgListSrc.Images[i].Width * imgListSrc.Images[i].Height / 8) * Convert.ToInt32(imgCount));
                                object[] RowObj = { dgvFresh.RowCount + 1, imgName, imgListSrc.Images[i].Width + "*" + imgListSrc.Images[i].Height, imgListSrc.Images[i], bytecount };
                                dgvFresh.Rows.Add(RowObj);
                                dgvFresh.Rows[dgvFresh.RowCount - 1].Height = imgListSrc.Images[i].Height + 5;
                            }
                        }
                    }
                    else if (cbFreshType.SelectedIndex == 6)
                    {
                        // Page 6 has twelve slots with keys "02" + (390 + i), that is
                        // 02390..02401.
                        imgListSrc = img6;
                        for (int i = 0; i < 12; i++)
                        {
                            bytecount = 176160768;
                            string str1 = CsConst.mstrINIDefault.IniReadValue("public", "02" + (390 + i), "");
                            string imgName = str1.Split('-')[0].ToString();
                            string imgCount = str1.Split('-')[1].ToString();
                            bytecount = Convert.ToInt64(bytecount + (imgListSrc.Images[i].Width * imgListSrc.Images[i].Height / 8) * Convert.ToInt32(imgCount));
                            object[] RowObj = { dgvFresh.RowCount + 1, imgName, imgListSrc.Images[i].Width + "*" + imgListSrc.Images[i].Height, imgListSrc.Images[i], bytecount };
                            dgvFresh.Rows.Add(RowObj);
                            dgvFresh.Rows[dgvFresh.RowCount - 1].Height = imgListSrc.Images[i].Height + 5;
                        }
                    }
                    else if (cbFreshType.SelectedIndex == 7)
                    {
                        // Page 7 has four slots with keys 02410..02413.
                        imgListSrc = img7;
                        for (int i = 0; i < 4; i++)
                        {
                            bytecount = 171966464;
                            string str1 = CsConst.mstrINIDefault.IniReadValue("public", "0241" + i.ToString(), "");
                            string imgName = str1.Split('-')[0].ToString();
                            string imgCount = str1.Split('-')[1].ToString();
                            bytecount = Convert.ToInt64(bytecount + (imgListSrc.Images[i].Width * imgListSrc.Images[i].Height / 8) * Convert.ToInt32(imgCount));
                            object[] RowObj = { dgvFresh.RowCount + 1, imgName, imgListSrc.Images[i].Width + "*" + imgListSrc.Images[i].Height, imgListSrc.Images[i], bytecount };
                            dgvFresh.Rows.Add(RowObj);
                            dgvFresh.Rows[dgvFresh.RowCount - 1].Height = imgListSrc.Images[i].Height + 5;
                        }
                    }
                    else if (cbFreshType.SelectedIndex == 8)
                    {
                        // Page 8 uses three single-image lists, each read at index 0, so modelI
                        // ends up 0 for every slot. The values are fixed and spaced 4096 apart,
                        // with no size or count added.
                        for (int i = 0; i < 3; i++)
                        {
                            int modelI = i;
                            if (i == 0)
                            {
                                imgListSrc = img8;
                                bytecount = 184549376;
                            }
                            else if (i == 1)
                            {
                                modelI = i - 1;
                                imgListSrc = img81;
                                bytecount = 184553472;
                            }
                            else if (i == 2)
                            {
                                modelI = i - 2;
                                imgListSrc = img82;
                                bytecount = 184557568;
                            }
                            if (imgListSrc != null)
                            {
                                // Keys 02420..02422 are shown whole as the name, without the '-'
                                // split, so a value without a count works here.
                                string str1 = CsConst.mstrINIDefault.IniReadValue("public", "0242" + i.ToString(), "");
                                object[] RowObj = { dgvFresh.RowCount + 1, str1, imgListSrc.Images[modelI].Width + "*" + imgListSrc.Images[modelI].Height, imgListSrc.Images[modelI], bytecount };
                                dgvFresh.Rows.Add(RowObj);
                                dgvFresh.Rows[dgvFresh.RowCount - 1].Height = imgListSrc.Images[modelI].Height + 5;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures such as a missing separator, a non-numeric count or an image index past
                // a list's end go only to debug output. The grid keeps the rows already added.
                Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// TextChanged fires only when the text actually changes. The direct call therefore still
        /// redraws when the box was already empty.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            txtColor.Text = "";
            WriteOLEDIcons();
        }

        /// <summary>
        /// Every edit of the text redraws the preview.
        /// </summary>
        private void txtColor_TextChanged(object sender, EventArgs e)
        {
            WriteOLEDIcons();
        }
        /// <summary>
        /// Setting numFresh to the size rounded to a whole number raises numFresh_ValueChanged when
        /// the value differs. That handler rebuilds myOLEDFont from the family and the size alone.
        /// Convert.ToInt32 rounds halves to even, so a size of 10.5 becomes 10.
        /// </summary>
        private void btnF1_Click(object sender, EventArgs e)
        {
            

                    if (Fonts.ShowDialog() == DialogResult.OK)
                    {
                        myOLEDFont = Fonts.Font;
                        // NumericUpDown throws when given a value outside its Minimum..Maximum,
                        // and nothing here catches it.
                        numFresh.Value = Convert.ToInt32(myOLEDFont.Size);
                        WriteOLEDIcons();
                    }



        }

        //在显示区域画字体
        private void WriteOLEDIcons()
        {
            // Builds a new bitmap the size of picTxt and copies picTxtTmp's rendering into it as
            // the background. It then draws txtColor's text in black with myOLEDFont at the
            // current offset. The width and height handlers keep picTxtTmp and picTxt the same
            // size, so the copied area covers the whole bitmap.
            Bitmap image = new Bitmap(picTxt.Width, picTxt.Height);
            picTxtTmp.DrawToBitmap(image, new Rectangle(0, 0, picTxt.Width, picTxt.Height));
            Graphics g = Graphics.FromImage(image);

            Rectangle MyRectangle = new Rectangle(0, 0, picTxt.Width, picTxt.Height);
            Brush MyBrush = Brushes.Black;
            StringFormat MyStringFormat = new StringFormat();
            MyStringFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;

            // The offset is the text's top-left corner in pixels. The arrow buttons change it by
            // one per click, and it can go negative, which draws the text partly outside the
            // picture.
            PointF pText = new PointF(myOLEDMoveLeft, myOLEDMoveTop);



            g.DrawString(txtColor.Text, myOLEDFont, MyBrush, pText, MyStringFormat);

            // The background always comes from picTxtTmp, so text from earlier redraws never piles
            // up in the new image.
            picTxt.Image = image;
        }

        /// <summary>
        /// Both picture boxes get the same width so WriteOLEDIcons' copy of picTxtTmp lines up.
        /// Resizing does not redraw the text by itself.
        /// </summary>
        private void sbWidth_ValueChanged(object sender, EventArgs e)
        {
            lbWidthValue.Text = sbWidth.Value.ToString();
            picTxt.Width = sbWidth.Value;
            picTxtTmp.Width = sbWidth.Value;
        }

        /// <summary>
        /// Keeps both heights equal for the same reason as the width handler.
        /// </summary>
        private void sbHeight_ValueChanged(object sender, EventArgs e)
        {
            lbHeightValue.Text = sbHeight.Value.ToString();
            picTxt.Height = sbHeight.Value;
            picTxtTmp.Height = sbHeight.Value;
        }

        /// <summary>
        /// Copies the clicked slot's size into the bars; header clicks (row -1) are ignored. Column
        /// 2 holds strings such as "60*20", which split on '*' into 60 and 20. A size outside a
        /// bar's Minimum..Maximum makes the Value assignment throw.
        /// </summary>
        private void dgvFresh_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            string wh = dgvFresh[2, e.RowIndex].Value.ToString();
            int width = Convert.ToInt32(wh.Split('*')[0].ToString());
            int height = Convert.ToInt32(wh.Split('*')[1].ToString());
            sbWidth.Value = width;
            sbHeight.Value = height;
            // The handlers are called directly because ValueChanged does not fire when a bar
            // already holds that value, and the picture boxes must still follow.
            sbHeight_ValueChanged(null, null);
            sbWidth_ValueChanged(null, null);
            
        }

      
        /// <summary>
        /// Lowering the top offset moves the text up one pixel.
        /// </summary>
        private void btnFUp_Click(object sender, EventArgs e)
        {
            myOLEDMoveTop--;
            WriteOLEDIcons();
        }
          
        private void btnFDown_Click(object sender, EventArgs e)
        {
            myOLEDMoveTop++;
            WriteOLEDIcons();
        }

        /// <summary>
        /// Lowering the left offset moves the text one pixel to the left.
        /// </summary>
        private void btnFLefe_Click(object sender, EventArgs e)
        {
            myOLEDMoveLeft--;
            WriteOLEDIcons();
        }

        private void btnFRight_Click(object sender, EventArgs e)
        {
            myOLEDMoveLeft++;
            WriteOLEDIcons();
        }

        /// <summary>
        /// Raised by each dgvFresh.Rows.Add, before that call's row-height line runs. Reads column
        /// 4 as an icon address and looks up the device for the current dgvDevice row. It then
        /// shows the first stored icon whose IconAddress equals that address; with no match, the
        /// row keeps its built-in or configured picture.
        /// </summary>
        private void dgvFresh_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // Without a selected device row there is nothing to compare against, so the grid
                // keeps its pictures.
                if (dgvDevice.CurrentRow == null) return;
                if (dgvDevice.CurrentRow.Index < 0) return;
                // Column 4 holds either a long or a string, and going through ToString lets
                // Convert.ToInt64 accept both.
                long addr = Convert.ToInt64(dgvFresh[4, e.RowIndex].Value.ToString());
                PanelBasic panObj = null;
                // Columns 7 and 8 of the device grid hold the type and the index. This also
                // rewrites the shared SelDeviceType and DIndex fields that the page handler
                // branches on.
                SelDeviceType = Convert.ToInt32(dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
                DIndex = Convert.ToInt32(dgvDevice[8, dgvDevice.CurrentRow.Index].Value.ToString());
                panObj = RENVETOSysPF.GetPublicDevice(DIndex) as PanelBasic;
                if (panObj != null)
                {
                    if (panObj.myIconInfo != null)
                    {
                        // Linear scan; the break keeps the first icon with a matching address.
                        for (int i = 0; i < panObj.myIconInfo.Count; i++)
                        {
                            if (panObj.myIconInfo[i].IconAddress == addr)
                            {
                                // Decodes the stored bytes at the icon's own width and height,
                                // passing the device type as well.
                                Image tmp = HDLPF.ByteToImage(panObj.myIconInfo[i].ImageData.ToArray(), panObj.myIconInfo[i].Width, panObj.myIconInfo[i].Height, SelDeviceType);
                                dgvFresh[3, e.RowIndex].Value = tmp;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        private void numFresh_ValueChanged(object sender, EventArgs e)
        {
            // The Font(FontFamily, float) constructor sets no style, so the rebuilt font is always
            // regular at the chosen size.
            myOLEDFont = new Font(myOLEDFont.FontFamily, (float)numFresh.Value);
            WriteOLEDIcons();
        }

        /// <summary>
        /// A left press starts a copy drag that carries the PictureBox itself. DoDragDrop returns
        /// only when the drag ends, and the drop target receives the control, whose Image holds the
        /// rendered preview.
        /// </summary>
        private void picTxt_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                PictureBox pb = (PictureBox)sender;
                this.DoDragDrop(pb, DragDropEffects.Copy);
               
            }
        }
      

       
                                   
       
    }
}
