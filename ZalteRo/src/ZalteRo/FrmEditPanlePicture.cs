/*
 * Lays out a page of twelve icon boxes (picICon0–picICon11) and twelve text boxes
 * (picTxt0–picTxt11) for the device type found in column 7 of the selected dgvDevice row and the
 * page chosen in cbIcon. It also renders typed text into 80x24 transparent bitmaps and keeps them
 * as PNG files under PictureList, named by device family, page and slot.
 * cbIcon_SelectedIndexChanged positions the icons and then calls cbText_SelectedIndexChanged to
 * position the text boxes. The text rendering shares form state: ColorSelectedText is the current
 * slot, myColorString holds each slot's text, MyColorMoveLeft/MyColorMoveTop hold each slot's
 * offsets, and MyColorFont and myColor.BackColor give the font and colour. Every caller must set
 * ColorSelectedText before WriteStringToIconsForColor runs, because that method reads only this
 * field to pick its slot.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZalteRo
{
    public partial class FrmEditPanlePicture : Form
    {
        #region cbIcon
        /// <summary>
        /// Returns right after showing picIcon when isRead is set, when nothing is selected or when
        /// the grid has no rows. Otherwise it places the icons for the device family, calls
        /// cbText_SelectedIndexChanged for the text boxes, and applies the
        /// EnviroNewPanleBJYHVersion layout last so that layout wins.
        /// </summary>
        private void cbIcon_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                picIcon.Visible = true;
                // While isRead is true, no layout is changed; only picIcon is made visible.
                if (isRead) return;
                if (cbIcon.SelectedIndex == -1) return;
                if (dgvDevice.RowCount <= 0) return;
                // The device type is read as text from column 7 of the current row; a non-numeric
                // value throws and ends in the catch below.
                int deviceType = Convert.ToInt32(dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
                if (EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(deviceType))
                {
                    picICon11.Visible = false;
                    DisplayIconsAccordinglyPages(cbIcon.SelectedIndex);

                    // col is the number of grid columns and sp the horizontal pitch. For page 0,
                    // slot 4 lands at left (4%3)*90+140 = 230 and top (4/3)*120+55 = 175.
                    int col = 3;
                    int sp = 90;
                    if (cbIcon.SelectedIndex == 0)
                    {
                        for (int i = 0; i < 11; i++)
                        {
                            // Controls.Find searches all child controls; indexing [0] throws when
                            // no control has that name, and the catch leaves the layout partly
                            // applied.
                            PictureBox pb = (this.Controls.Find("picICon" + i.ToString(), true)[0] as PictureBox);
                            // i%col and i/col stay at 10 or below here, so the byte casts do not
                            // change their values.
                            int left = (byte)(i % col) * sp + 140;
                            int top = (byte)(i / col) * 120 + 55;
                            pb.Location = new Point(left, top);
                            pb.Visible = true;
                        }
                        // Page 0 hides slots 7–9, leaving slots 0–6 and 10 visible; slot 11 was
                        // already hidden above.
                        picICon7.Visible = false;
                        picICon8.Visible = false;
                        picICon9.Visible = false;

                        // Each text box sits 15 px left of its icon (125 vs 140) and 60 px lower
                        // (115 vs 55).
                        for (int i = 0; i < 11; i++)
                        {
                            PictureBox pb = (this.Controls.Find("picTxt" + i.ToString(), true)[0] as PictureBox);
                            int left = (byte)(i % col) * sp + 125;
                            int top = (byte)(i / col) * 120 + 115;

                            pb.Location = new Point(left, top);
                            pb.Visible = true;
                        }
                        picTxt7.Visible = false;
                        picTxt8.Visible = false;
                        picTxt9.Visible = false;
                    }
                    else if (cbIcon.SelectedIndex == 1 || cbIcon.SelectedIndex == 9)
                    {
                        // Pages 1 and 9 use two columns of four rows. Slot 5 goes to left
                        // 1*140+175 = 315 and top 2*100+40+2*5 = 250.
                        col = 2;
                        sp = 140;
                        for (int i = 0; i < 8; i++)
                        {
                            PictureBox pb = (this.Controls.Find("picICon" + i.ToString(), true)[0] as PictureBox);
                            int left = (byte)(i % col) * sp + 175;
                            int top = (byte)(i / col) * 100 + 40 + (byte)(i / col) * 5;

                            pb.Location = new Point(left, top);
                            pb.Visible = true;
                        }
                        // Slots 8–10 are hidden, and slot 11 stays hidden from the start of this
                        // branch, so exactly eight icons show.
                        for (int i = 8; i < 11; i++)
                        {
                            PictureBox pb = (this.Controls.Find("picICon" + i.ToString(), true)[0] as PictureBox);
                            pb.Visible = false;
                        }
                    }
                    else if (cbIcon.SelectedIndex == 14 || cbIcon.SelectedIndex == 15 || cbIcon.SelectedIndex == 16 || cbIcon.SelectedIndex == 17 || cbIcon.SelectedIndex == 18 || cbIcon.SelectedIndex == 19)
                    {
                        // Pages 14–19 show no icons, including picICon11.
                        for (int i = 0; i < 12; i++)
                        {
                            PictureBox pb = (this.Controls.Find("picICon" + i.ToString(), true)[0] as PictureBox);
                            pb.Visible = false;
                        }
                    }
                    else
                    {
                        // Default layout: three columns 90 px apart with a 106 px row pitch. Slot
                        // 10 goes to left 1*90+145 = 235 and top 3*100+40+3*6 = 358.
                        col = 3;
                        sp = 90;
                        for (int i = 0; i < 11; i++)
                        {
                            PictureBox pb = (this.Controls.Find("picICon" + i.ToString(), true)[0] as PictureBox);
                            int left = (byte)(i % col) * sp + 145;
                            int top = (byte)(i / col) * 100 + 40 + (byte)(i / col) * 6;

                            pb.Location = new Point(left, top);
                            pb.Visible = true;
                        }

                        // For pages 2–7, slot 10 is aligned with slot 7's column and slot 11 is
                        // placed on slot 10's row in slot 8's column. The bottom row then reads 9,
                        // 10, 11.
                        if (cbIcon.SelectedIndex == 2 || cbIcon.SelectedIndex == 3 || cbIcon.SelectedIndex == 4 || cbIcon.SelectedIndex == 5 || cbIcon.SelectedIndex == 6 || cbIcon.SelectedIndex == 7)
                        {
                            picICon10.Left = picICon7.Left;
                            picICon11.Left = picICon8.Left;
                            picICon11.Top = picICon10.Top;
                            picICon11.Visible = true;
                        }
                        else if (cbIcon.SelectedIndex == 12 || cbIcon.SelectedIndex == 13)
                        {
                            picICon10.Left = picICon7.Left;
                            picICon11.Left = picICon8.Left;
                            picICon11.Top = picICon10.Top;
                            picICon11.Visible = true;
                        }
                        else
                        {
                            // For the remaining pages, slot 10 is hidden but its Top, set in the
                            // loop above, still gives slot 11 its row. The bottom row then holds
                            // slots 9 and 11.
                            picICon10.Visible = false;
                            picICon11.Left = picICon8.Left;
                            picICon11.Top = picICon10.Top;
                            picICon11.Visible = true;
                        }
                    }
                }
                else if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(deviceType))
                {
                    // New-panel types show all twelve icons in three columns with a 120 px row
                    // pitch. Slot 11 goes to left 2*90+145 = 325 and top 3*110+50+3*10 = 410.
                    int col = 3;
                    int sp = 90;
                    picIcon.Image = Properties.Resources.Menu;
                    for (int i = 0; i < 12; i++)
                    {
                        PictureBox pb = (this.Controls.Find("picICon" + i.ToString(), true)[0] as PictureBox);
                        int left = (byte)(i % col) * sp + 145;
                        int top = (byte)(i / col) * 110 + 50 + (byte)(i / col) * 10;
            

                        pb.Location = new Point(left, top);
                        pb.Visible = true;
                    }
                }

                //如果是 智慧触控4/8网关,四图标一线显示
                #region 如果是 智慧触控4/8网关
                cbText_SelectedIndexChanged(cbIcon, null);
                // This check is separate from the branches above, so a type in this list is
                // re-laid out after them. It gets eight icons in four columns, each with its text
                // 18 px left and 50 px down. Slot 6 gives icon (255, 146) and text (237, 196).
                if (EnviroNewDeviceTypeList.EnviroNewPanleBJYHVersionDeviceTypeList.Contains(deviceType))
                {
                    int col = 4;
                    int sp = 90;
                    for (int i = 0; i < 8; i++)
                    {
                        PictureBox pb = (this.Controls.Find("picICon" + i.ToString(), true)[0] as PictureBox);
                        PictureBox pbTxt = (this.Controls.Find("picTxt" + i.ToString(), true)[0] as PictureBox);
                        int left = (byte)(i % col) * sp + 75;
                        int top = (byte)(i / col) * 100 + 40 + (byte)(i / col) * 6;
                        pb.Location = new Point(left, top);
                        pbTxt.Location = new Point(left - 18, top + 50);
                        pb.Visible = true;
                        pbTxt.Visible = true;
                    }
                    picIcon.Visible = false;

                    for (int i = 8; i < 12; i++)
                    {
                        PictureBox pb = (this.Controls.Find("picICon" + i.ToString(), true)[0] as PictureBox);
                        PictureBox pbTxt = (this.Controls.Find("picTxt" + i.ToString(), true)[0] as PictureBox);
                        pb.Visible = false;
                        pbTxt.Visible = false;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Errors only reach the debug output; the form keeps whatever layout was applied
                // before the failure.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Places the text boxes using cbIcon's page, not the sender's index, which is used only
        /// for the -1 check. There is no try/catch, so errors thrown here surface in the caller;
        /// cbIcon_SelectedIndexChanged passes cbIcon and a null e.
        /// </summary>
        private void cbText_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender must be a ComboBox, or the cast yields null and this line throws.
            if ((sender as ComboBox).SelectedIndex == -1) return;
            if (dgvDevice.CurrentRow == null) return;
            int deviceType = Convert.ToInt32(dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
            if (EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(deviceType))
            {
                picTxt11.Visible = false;
                int col = 3;
                int sp = 90;
                // Page 0 keeps the text positions set by cbIcon_SelectedIndexChanged; only
                // picTxt11 has been hidden.
                if (cbIcon.SelectedIndex == 0)
                {
                }
                else if (cbIcon.SelectedIndex == 1 || cbIcon.SelectedIndex == 9)
                {
                    // Slot 3 goes to left 1*140+160 = 300 and top 1*113+100-1*6 = 207.
                    col = 2;
                    sp = 140;
                    for (int i = 0; i < 8; i++)
                    {
                        PictureBox pb = (this.Controls.Find("picTxt" + i.ToString(), true)[0] as PictureBox);
                        int left = (byte)(i % col) * sp + 160;
                        int top = (byte)(i / col) * 113 + 100 - (byte)(i / col) * 6;

                        pb.Location = new Point(left, top);
                        pb.Visible = true;
                    }
                    for (int i = 8; i < 11; i++)
                    {
                        PictureBox pb = (this.Controls.Find("picTxt" + i.ToString(), true)[0] as PictureBox);
                        pb.Visible = false;
                    }

                }
                else if (cbIcon.SelectedIndex == 14 || cbIcon.SelectedIndex == 15 || cbIcon.SelectedIndex == 16 || cbIcon.SelectedIndex == 17 || cbIcon.SelectedIndex == 18)
                {
                    // Pages 14–18 stack four text boxes at left 220 with top 38+84*i, giving 38,
                    // 122, 206 and 290.
                    sp = 138;
                    for (int i = 0; i < 4; i++)
                    {
                        PictureBox pb = (this.Controls.Find("picTxt" + i.ToString(), true)[0] as PictureBox);
                        pb.Left = 220;
                        pb.Top = 33 + i * 90 - (i * 6) + 5;

                        pb.Visible = true;
                    }
                    for (int i = 4; i < 12; i++)
                    {
                        PictureBox pb = (this.Controls.Find("picTxt" + i.ToString(), true)[0] as PictureBox);
                        pb.Visible = false;
                    }

                }
                else if (cbIcon.SelectedIndex == 19)
                {
                    // Page 19 shows only two text boxes, on one row at y 50 and x 140 and 300.
                    picTxt0.Top = 50;
                    picTxt0.Left = 140;
                    picTxt1.Top = picTxt0.Top;
                    picTxt1.Left = 300;

                    for (int i = 2; i < 12; i++)
                    {
                        PictureBox pb = (this.Controls.Find("picTxt" + i.ToString(), true)[0] as PictureBox);
                        pb.Visible = false;
                    }

                }
                else
                {
                    // Default text grid: slot 7 goes to left 1*92+125 = 217 and top
                    // 2*110+105-2*3-5 = 314.
                    col = 3;
                    sp = 92;
                    for (int i = 0; i < 11; i++)
                    {
                        PictureBox pb = (this.Controls.Find("picTxt" + i.ToString(), true)[0] as PictureBox);
                        int left = (byte)(i % col) * sp + 125;
                        int top = (byte)(i / col) * 110 + 105 - (byte)(i / col) * 3 - 5;

                        pb.Location = new Point(left, top);
                        pb.Visible = true;
                    }
                    if (cbIcon.SelectedIndex == 2 || cbIcon.SelectedIndex == 3 || cbIcon.SelectedIndex == 4 || cbIcon.SelectedIndex == 5 || cbIcon.SelectedIndex == 6 || cbIcon.SelectedIndex == 7)
                    {
                        picTxt10.Left = picTxt7.Left;
                        picTxt11.Left = picTxt8.Left;
                        picTxt11.Top = picTxt10.Top;
                        picTxt11.Visible = true;
                    }
                    else if (cbIcon.SelectedIndex == 12 || cbIcon.SelectedIndex == 13)
                    {
                        picTxt10.Left = picTxt7.Left;
                        picTxt11.Left = picTxt8.Left;
                        picTxt11.Top = picTxt10.Top;
                        picTxt11.Visible = true;
                    }
                    else
                    {
                        picTxt10.Visible = false;
                        picTxt11.Left = picTxt8.Left;
                        picTxt11.Top = picTxt10.Top;
                        picTxt11.Visible = true;
                    }
                }
            }
            else if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(deviceType))
            {
                // The 120 px row pitch matches the new-panel icons, putting each text box 20 px
                // left of and 55 px below its icon.
                int col = 3;
                int sp = 90;
                picIcon.Image = Properties.Resources.Menu;
                for (int i = 0; i < 12; i++)
                {
                    PictureBox pb = (this.Controls.Find("picTxt" + i.ToString(), true)[0] as PictureBox);
                    int left = (byte)(i % col) * sp + 125;
                    int top = (byte)(i / col) * 110 + 105 + (byte)(i / col) * 10;
			
                    pb.Location = new Point(left, top);
                    pb.Visible = true;
                }
            }
        }
        #endregion
        #region 自定义图标颜色
        /// <summary>
        /// The button's Tag is the slot number. The slot's icon and text images are cleared on
        /// screen, and its two saved PNGs for the current page are deleted.
        /// </summary>
        private void btnClearColor1_Click(object sender, EventArgs e)
        {
            try
            {
                // Column 8 is converted too, so a non-numeric value there also stops the clear in
                // the catch.
                int plcType = Convert.ToInt32(dgvDevice[8, dgvDevice.CurrentRow.Index].Value.ToString());
                int deviceType = Convert.ToInt32(dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
                if (EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(deviceType))
                {
                    if (dgvDevice.CurrentRow.Index >= 0)
                    {
                        int pIndex = Convert.ToInt32((sender as Button).Tag);
                        PictureBox pb = (this.Controls.Find("picICon" + pIndex.ToString(), true)[0] as PictureBox);
                        PictureBox pbTxt = (this.Controls.Find("picTxt" + pIndex.ToString(), true)[0] as PictureBox);
                        pb.Image = null;
                        pbTxt.Image = null;
                    }
                }
                else if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(deviceType))
                {
                    if (dgvDevice.CurrentRow.Index >= 0)
                    {
                        int pIndex = Convert.ToInt32((sender as Button).Tag);
                        PictureBox pb = (this.Controls.Find("picICon" + pIndex.ToString(), true)[0] as PictureBox);
                        PictureBox pbTxt = (this.Controls.Find("picTxt" + pIndex.ToString(), true)[0] as PictureBox);
                        pb.Image = null;
                        pbTxt.Image = null;
                    }
                }

                // The saved files are named "Old" or "New"-ICon|Txt-page-slot.png. This loop
                // deletes from disk only the files of the slot of the button pressed.
                if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(deviceType) || EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(deviceType))
                {
                    string plcTypeString = "New";
                    if (EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(deviceType)) plcTypeString = "Old";
                    
                    for (int i = 0; i < 12; i++)
                    {
                        // Only the iteration equal to the button's Tag acts, so a Tag outside 0–11
                        // deletes nothing. An Old-family type on page 3, slot 5 removes
                        // Old-ICon-3-5.png and Old-Txt-3-5.png.
                        if (i != Convert.ToInt32((sender as Button).Tag)) continue;
                        string pathIcon = Application.StartupPath + "\\PictureList\\" + plcTypeString + "-ICon-" + cbIcon.SelectedIndex.ToString() + "-" + i.ToString() + ".png";
                        string pathTxt = Application.StartupPath + "\\PictureList\\" + plcTypeString + "-Txt-" + cbIcon.SelectedIndex.ToString() + "-" + i.ToString() + ".png";

                        if (File.Exists(pathIcon))
                        {
                            File.Delete(pathIcon);
                        }
                        if (File.Exists(pathTxt))
                        {
                            File.Delete(pathTxt);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Shared by the txtColorN boxes, whose Tag is the slot number. It stores the text and
        /// makes that slot current. Blank text deletes the saved text PNG and re-renders without
        /// saving; any other text re-renders and saves.
        /// </summary>
        private void txtColor0_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Both variables take the same Tag value; ColorSelectedText is the one
                // WriteStringToIconsForColor reads.
                ColorSelectedText = Convert.ToInt32((sender as TextBox).Tag);
                int currentColorIndex = Convert.ToInt32((sender as TextBox).Tag);
                // The array is created on first use with twelve entries; a Tag above 11 throws and
                // is caught.
                if (myColorString == null) myColorString = new string[12];
                myColorString[ColorSelectedText] = (sender as TextBox).Text;

                if ((sender as TextBox).Text.Trim() == "")
                {
                    int deviceType = Convert.ToInt32(dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
                    if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(deviceType) || EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(deviceType))
                    {
                        // The picTxt box with the same Tag is the one whose saved image is dropped
                        // when the text is emptied.
                        PictureBox pb = (this.Controls.Find("picTxt" + (sender as TextBox).Tag.ToString(), true)[0] as PictureBox);
                        //清空手动添加的文字,使用的时候图标图片+文字图片+预置文字
                        string plcTypeString = "New";
                        if (EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(deviceType)) plcTypeString = "Old";
                        if (pb.Name.Contains("picICon"))
                        {
                            string path = Application.StartupPath + "\\PictureList\\" + plcTypeString + "-ICon-" + cbIcon.SelectedIndex.ToString() + "-" + pb.Tag.ToString() + ".png";
                            if (File.Exists(path)) File.Delete(path);
                            pb.Image = null;
                        }
                        else if (pb.Name.Contains("picTxt"))
                        {
                            // The file name uses the picture box's own Tag, so that Tag has to
                            // equal the slot number for the right file to be deleted.
                            string path = Application.StartupPath + "\\PictureList\\" + plcTypeString + "-Txt-" + cbIcon.SelectedIndex.ToString() + "-" + pb.Tag.ToString() + ".png";
                            if (File.Exists(path)) File.Delete(path);

                            //要清空当前显示文字的textBox内容==========
                            ColorSelectedText = Convert.ToInt32(pb.Tag);
                            // The matching text box is emptied so the box and myColorString agree
                            // before redrawing.
                            TextBox tBox = (this.Controls.Find("txtColor"+ ColorSelectedText.ToString(), true)[0] as TextBox);
                            tBox.Text = "";

                            //画图标颜色的文字===========================
                            WriteStringToIconsForColor(true);
                        }

                    }
                }
                else
                {
                    // Non-blank text is drawn and written to this slot's PNG.
                    WriteStringToIconsForColor(false);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Clicking a text box makes its slot current for the arrow and font buttons.
        /// </summary>
        private void txtColor0_Click(object sender, EventArgs e)
        {
            ColorSelectedText = Convert.ToInt32((sender as TextBox).Tag);
        }

        /// <summary>
        /// Cancelling the dialog leaves MyColorFont and the picture unchanged.
        /// </summary>
        private void btnFontColor_Click(object sender, EventArgs e)
        {
            if (Fonts.ShowDialog() == DialogResult.OK)
            {
                MyColorFont = Fonts.Font;
                WriteStringToIconsForColor(false);
                
            }
        }

        /// <summary>
        /// Overload used by the arrow buttons; it always saves the result.
        /// </summary>
        void WriteStringToIconsForColor()
        {
            WriteStringToIconsForColor(false);
        }
        /// <summary>
        /// Renders myColorString[ColorSelectedText] into an 80x24 bitmap. The text is drawn on a
        /// DarkBlue key background that is then made transparent, and every remaining pixel is
        /// repainted in myColor.BackColor. The result is shown in picTxtN. With isClearll true the
        /// saved PNG is only deleted; otherwise it is replaced by the new bitmap.
        /// </summary>
        void WriteStringToIconsForColor(bool isClearll)
        {
            try
            {
                PictureBox picBoxForWrite = (this.Controls.Find("picTxt" + ColorSelectedText.ToString(), true)[0] as PictureBox);
                // myColorString must already exist, from the text handler or btnClearColor_Click.
                // A null entry becomes an empty string so MeasureString has text to measure.
                if (myColorString[ColorSelectedText] == null) myColorString[ColorSelectedText] = "";
                string WriteString = myColorString[ColorSelectedText];
                Bitmap img = new Bitmap(80, 24);//创建一个80x24大小的画布
                // When the box has no image yet, it first gets a blank 80x24 bitmap, shared with
                // picTxtTmpN, before that box is drawn into the canvas.
                if (picBoxForWrite.Image != null)
                {
                    PictureBox pbForColor = (this.Controls.Find("picTxtTmp" + ColorSelectedText.ToString(), true)[0] as PictureBox);
                    pbForColor.DrawToBitmap(img, new Rectangle(0, 0, 80, 24));
                }
                else  //如果没有内容,先给picBoxForWrite一张空白图片,再将背景保存到img中。
                {
                    picBoxForWrite.Image = new Bitmap(80, 24); 
                    PictureBox pbForColor = (this.Controls.Find("picTxtTmp" + ColorSelectedText.ToString(), true)[0] as PictureBox);
                    pbForColor.Image = picBoxForWrite.Image;
                    pbForColor.DrawToBitmap(img, new Rectangle(0, 0, 80, 24));
                }
                Graphics g = Graphics.FromImage(img);//创建GDI+对象

                // Clearing to DarkBlue makes every pixel that the text does not cover the key
                // colour that MakeTransparent removes below.
                g.Clear(Color.DarkBlue);//背景暂时选用一个比较难出现的颜色

                SizeF sf = g.MeasureString(WriteString, MyColorFont);
                // Centres the text and then adds the slot's offsets. A 40x18 measured string with
                // zero offsets starts at x = (80-40+2)/2 = 21 and y = (24-18)/2 = 3; each arrow
                // click moves it by 1 px.
                PointF pointF = new PointF((80.0f - sf.Width + 2) / 2 + MyColorMoveLeft[ColorSelectedText], (24.0f - sf.Height) / 2 + MyColorMoveTop[ColorSelectedText]);//字体所需的起点坐标*****字符串坐标
                StringFormat stf = new StringFormat();
                stf.FormatFlags = StringFormatFlags.DisplayFormatControl;
                SolidBrush yellowDrawBrush = new SolidBrush(myColor.BackColor);  //画刷
                g.DrawString(WriteString.ToString(), MyColorFont, yellowDrawBrush, pointF, stf);//将字符串写入画布
                g.SmoothingMode = SmoothingMode.AntiAlias;

                picBoxForWrite.Image = img; //显示到PictureBox

                Bitmap bitmapForMakeTransparent = new Bitmap(80, 24);
                // Draws the box, now showing img, into a fresh bitmap so the transparency is
                // applied to what the box displays.
                picBoxForWrite.DrawToBitmap(bitmapForMakeTransparent, new Rectangle(0, 0, 80, 24));
                bitmapForMakeTransparent.MakeTransparent(Color.DarkBlue); //去背景色
               
                // Walks all 80x24 = 1920 pixels. Any pixel left with alpha above zero, including
                // edge pixels blended with the key colour, is set to the solid text colour.
                for (int y = 0; y < bitmapForMakeTransparent.Height; y++)
                {
                    for (int x = 0; x < bitmapForMakeTransparent.Width; x++)
                    {
                        if (bitmapForMakeTransparent.GetPixel(x, y).A == 0) //如果alpha通道==0表示透明背景，其它大于0的是被绘制的文字
                        {
                        }
                        else
                        {
                            bitmapForMakeTransparent.SetPixel(x, y, myColor.BackColor);
                        }
                    }
                }
                picBoxForWrite.Image = bitmapForMakeTransparent;
                // Empty text shows no image, but the transparent bitmap can still be saved in the
                // branch below.
                if (WriteString == null || WriteString.Trim() == "")
                {
                    picBoxForWrite.Image = null;
                }


                if (isClearll)
                {
                    if (dgvDevice.RowCount < 0) return;
                    // The device type is read again to choose the Old or New file prefix; types in
                    // neither list get no file work.
                    int deviceType = Convert.ToInt32(dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
                    if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(deviceType) || EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(deviceType))
                    {
                        string plcTypeString = "New";
                        if (EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(deviceType)) plcTypeString = "Old";
                        // Clearing only deletes the file, so no PNG exists for the slot
                        // afterwards.
                        string path = Application.StartupPath + "\\PictureList\\" + plcTypeString + "-Txt-" + cbIcon.SelectedIndex.ToString() + "-" + picBoxForWrite.Tag.ToString() + ".png";
                        if (File.Exists(path)) File.Delete(path);
                    }
                }
                else
                {
                    if (dgvDevice.RowCount < 0) return;
                    int deviceType = Convert.ToInt32(dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
                    if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(deviceType) || EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(deviceType))
                    {
                        string plcTypeString = "New";
                        if (EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(deviceType)) plcTypeString = "Old";
                        string path = Application.StartupPath + "\\PictureList\\" + plcTypeString + "-Txt-" + cbIcon.SelectedIndex.ToString() + "-" + picBoxForWrite.Tag.ToString() + ".png";
                        // The old file is removed before the new bitmap is written to the same
                        // path.
                        if (File.Exists(path)) File.Delete(path);
                        bitmapForMakeTransparent.Save(path);
                    }
                }

            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// The bmp argument is replaced by a copy of pictureBox1.Image, so the result depends only
        /// on the box. The box's Image must not be null. The image is stretched to the box's Width
        /// x Height without keeping its aspect ratio; a 160x48 image in an 80x24 box is halved on
        /// both axes.
        /// </summary>
        public Bitmap imgSuitablePicturebox(Bitmap bmp, PictureBox pictureBox1)
        {
            Bitmap bmp1 = null;
            bmp = new Bitmap(pictureBox1.Image);
            Rectangle rec2 = new Rectangle(0, 0, bmp.Width, bmp.Height); //图片大小
            bmp1 = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            rec2 = new Rectangle(0, 0, bmp.Width, bmp.Height);

            Graphics g = Graphics.FromImage(bmp1);
            Rectangle rec1 = new Rectangle(0, 0, bmp1.Width, bmp1.Height);
            g.DrawImage(bmp, rec1, rec2, GraphicsUnit.Pixel);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;//双三次插值法
            g.Dispose();
            return bmp1;
        }

        /// <summary>
        /// Fits sFile inside dWidth x dHeight keeping its aspect ratio and never enlarging it,
        /// centres it on a WhiteSmoke canvas of exactly the target size, and saves it to dFile. It
        /// uses the JPEG encoder with quality flag when one is found, and the source format
        /// otherwise.
        /// </summary>
        public static bool GetPicThumbnail(string sFile, string dFile, int dHeight, int dWidth, int flag)
        {
            // A missing or unreadable source throws here, before the try, so the caller gets the
            // exception rather than false.
            System.Drawing.Image iSource = System.Drawing.Image.FromFile(sFile);
            ImageFormat tFormat = iSource.RawFormat;
            int sW = 0, sH = 0;
            // 按比例缩放 
            System.Drawing.Size tem_size = new System.Drawing.Size(iSource.Width, iSource.Height);
            if (tem_size.Height > dHeight || tem_size.Width > dWidth)
            {
                // Compares aspect ratios by cross-multiplying. A 200x20 source into 80x24 gives
                // 4800 > 1600, so the width is fitted: sW = 80, sH = 80*20/200 = 8, placed at y =
                // (24-8)/2 = 8. A 400x200 source gives 9600 < 16000, so sH = 24, sW = 48, placed
                // at x = 16.
                if ((tem_size.Width * dHeight) > (tem_size.Height * dWidth))
                {
                    sW = dWidth;
                    sH = (dWidth * tem_size.Height) / tem_size.Width;
                }
                else
                {
                    sH = dHeight;
                    sW = (tem_size.Width * dHeight) / tem_size.Height;
                }
            }
            else
            {
                sW = tem_size.Width;
                sH = tem_size.Height;
            }

            Bitmap ob = new Bitmap(dWidth, dHeight);
            Graphics g = Graphics.FromImage(ob);
            g.Clear(System.Drawing.Color.WhiteSmoke);

            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(iSource, new System.Drawing.Rectangle((dWidth - sW) / 2, (dHeight - sH) / 2, sW, sH), 0, 0, iSource.Width, iSource.Height, System.Drawing.GraphicsUnit.Pixel);

            g.Dispose();

            //以下是保存缩略图
            System.Drawing.Imaging.EncoderParameters ep = new System.Drawing.Imaging.EncoderParameters();
            long[] qy = new long[1];
            // flag becomes the encoder Quality value; it is used only when the JPEG encoder is
            // found.
            qy[0] = flag;//设置压缩的比例1-100
            System.Drawing.Imaging.EncoderParameter eParam = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, qy);
            ep.Param[0] = eParam;

            try
            {
                System.Drawing.Imaging.ImageCodecInfo[] arrayIci = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
                System.Drawing.Imaging.ImageCodecInfo jpegIcIinfo = null;
                for (int x = 0; x < arrayIci.Length; x++)
                {
                    // The JPEG encoder is found by its FormatDescription; if none matches, the
                    // image is saved in the source's raw format with no quality setting.
                    if (arrayIci[x].FormatDescription.Equals("JPEG"))
                    {
                        jpegIcIinfo = arrayIci[x];
                        break;
                    }
                }
                if (jpegIcIinfo != null)
                {
                    ob.Save(dFile, jpegIcIinfo, ep);//dFile是压缩后的新路径
                }
                else
                {
                    ob.Save(dFile, tFormat);
                }
                return true;
            }
            catch
            {
                // Any save failure returns false; the finally block disposes both images whether
                // or not the save succeeded.
                return false;
            }
            finally
            {
                iSource.Dispose();
                ob.Dispose();
            }
        }
        //获取图片编码信息
        private static ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            // Returns the first installed encoder whose MimeType matches exactly, such as
            // "image/png", or null when none does.
            ImageCodecInfo[] encs = ImageCodecInfo.GetImageEncoders();
            for (int j = 0; j < encs.Length; ++j)
            {
                if (encs[j].MimeType == mimeType)
                    return encs[j];
            }
            return null;
        }
        /// <summary>
        /// Resets the text of all twelve slots. Each text box is emptied and
        /// WriteStringToIconsForColor(true) deletes the slot's saved text PNG for the current page.
        /// ColorSelectedText ends at 11.
        /// </summary>
        private void btnClearColor_Click(object sender, EventArgs e)
        {
            // A fresh array drops every stored string before the per-slot redraws read it.
            myColorString = new string[12];
            for (int i = 0; i < 12; i++)
            {
                // ColorSelectedText is set before the text box changes, so the TextChanged handler
                // and the write both act on slot i.
                ColorSelectedText = i;
                TextBox tBox = (this.Controls.Find("txtColor" + ColorSelectedText.ToString(), true)[0] as TextBox);
                // Emptying a box that held text also runs txtColor0_TextChanged. The direct call
                // below still clears the slot when the box was already empty.
                tBox.Text = "";
                WriteStringToIconsForColor(true);
            }
        }

        /// <summary>
        /// Offsets are kept per slot and persist across text changes; Up lowers the top offset
        /// because y grows downward.
        /// </summary>
        private void btnUpColor_Click(object sender, EventArgs e)
        {
            MyColorMoveTop[ColorSelectedText] -= 1;
            WriteStringToIconsForColor();
        }
        private void btnLeftColor_Click(object sender, EventArgs e)
        {
            // Each click moves the current slot's text one pixel left, redraws it and overwrites
            // its saved PNG.
            MyColorMoveLeft[ColorSelectedText] -= 1;
            WriteStringToIconsForColor();
        }
        private void btnDownColor_Click(object sender, EventArgs e)
        {
            MyColorMoveTop[ColorSelectedText] += 1;
            WriteStringToIconsForColor();
        }
        private void btnRightColor_Click(object sender, EventArgs e)
        {
            MyColorMoveLeft[ColorSelectedText] += 1;
            WriteStringToIconsForColor();
        }
        #endregion
    }
}
