/*
 * Drives a form for editing a single panel's pictures: a device grid, several picture-editing
 * pages, and the Read and Upload buttons. The constructor parses the subnet and device numbers out
 * of the name and creates one CommonConfig that every later Read and Upload shares. Load puts a
 * single row into the device grid, and the handlers read that row's columns 7 and 8 back to get
 * the device type and index. Pictures get into the picture boxes and grid cells in three ways: by
 * double-clicking to pick a file of the exact size, by dragging another picture box onto them, or
 * by redrawing a template plus text at per-image offsets kept in the fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 面板图片编辑：构造、窗体事件和布局里接上了而各片里没有的事件处理
    /// (按钮图片页的 DIY 文字图、标签图制作、彩屏图标拖放、上传)
    /// </summary>
    public partial class FrmEditPanlePicture : Form
    {
        /// <summary>
        /// Set to true while Load fills the device grid, so that dgvDevice_SelectionChanged returns
        /// early and does not refresh the pages from a row that is only half added.
        /// </summary>
        private bool isRead;

        /// <summary>
        /// 设备列表当前行的设备类型(第 7 列)和设备序号(第 8 列)
        /// </summary>
        private int SelDeviceType;
        private int DIndex;

        /// <summary>
        /// The full name passed in, in the form "subnet-device" optionally followed by "\remark".
        /// It is kept whole because the icon read and upload calls receive it unchanged.
        /// </summary>
        private string strName;
        /// <summary>
        /// Parsed once in the constructor from the part of strName before the first backslash.
        /// Upload reads the subnet and device from grid columns 1 and 2 instead.
        /// </summary>
        private byte SubnetID;
        private byte DeviceID;

        /// <summary>
        /// 面板的图标配置(图标栏的自定义图)：打开窗体时为这个面板建立，Read 从面板读进来，Upload 写回去
        /// </summary>
        private CommonConfig oCommonConfig;

        /// <summary>
        /// 图标栏拖入/双击选入的图转成面板数据后再转回的预览图
        /// </summary>
        private Image byteToImage;

        #region 彩屏图标的文字
        /// <summary>
        /// The color-text fields are sized 12, one slot for each of the twelve icon positions
        /// picICon0–picICon11 and picTxt0–picTxt11.
        /// </summary>
        private int ColorSelectedText;
        private string[] myColorString = new string[12];
        /// <summary>
        /// Shared by every color icon position. numColor_ValueChanged replaces it with a new font
        /// of the same family at the chosen size.
        /// </summary>
        private Font MyColorFont = new Font("Calibri", 12f);
        private int[] MyColorMoveLeft = new int[12];
        private int[] MyColorMoveTop = new int[12];
        #endregion

        #region OLED 图标的文字
        /// <summary>
        /// OLED text state: one font and one pair of offsets, because there is a single OLED text
        /// image.
        /// </summary>
        private Font myOLEDFont = new Font("Calibri", 12f);
        private int myOLEDMoveLeft;
        private int myOLEDMoveTop;
        #endregion

        #region 按钮图片页 DIY 文字图(1-4)
        /// <summary>
        /// DIY images are numbered 1 to 4, and this number selects which one the font, move and
        /// Inverse actions work on.
        /// </summary>
        private int DIYSelected = 1;
        private Font myDIYFont = new Font("Calibri", 12f);
        /// <summary>
        /// Indexed directly by the DIY number 1–4, which is why the arrays have five slots. Each
        /// click changes an offset by one pixel, and nothing limits how far it can go.
        /// </summary>
        private int[] myDIYMoveLeft = new int[5];
        private int[] myDIYMoveTop = new int[5];
        #endregion

        #region 标签图制作
        private Font myCreatFont = new Font("Calibri", 12f);
        /// <summary>
        /// Brush color for the label text. The DIY text, by contrast, is always drawn in black.
        /// </summary>
        private Color myCreatColor = Color.Black;
        /// <summary>
        /// Label text offsets in pixels, changed by one on each btnP1–btnP4 click.
        /// </summary>
        private int myCreatMoveLeft;
        private int myCreatMoveTop;
        #endregion

        /// <summary>
        /// strname 以"子网-设备"开头(如 "1-25\..."), dindex 是在线列表里的设备序号(图片、图标按它找回面板对象)
        /// </summary>
        public FrmEditPanlePicture(string strname, int devicetype, int dindex)
        {
            // Must run before anything else, because the fields and handlers use the designer
            // controls it creates.
            InitializeComponent();
            strName = strname;
            SelDeviceType = devicetype;
            DIndex = dindex;
            // Example: "1-25\Lobby" becomes "1-25", giving SubnetID 1 and DeviceID 25. A name
            // without "-", or with a number above 255, throws here and the form is never built.
            string str = strname.Split('\\')[0];
            SubnetID = Convert.ToByte(str.Split('-')[0]);
            DeviceID = Convert.ToByte(str.Split('-')[1]);
            // One configuration object, created here and used for the whole life of the form, so
            // an upload sends whatever the last Read or edit left in it.
            oCommonConfig = new CommonConfig { DeviceName = strname, DIndex = dindex, intDeviceType = devicetype };
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
        }

        /// <summary>
        /// 设备列表放入要编辑的面板：子网、设备、备注、型号说明、设备类型、设备序号
        /// </summary>
        private void FrmEditPanlePicture_Load(object sender, EventArgs e)
        {
            // Rows.Clear and Rows.Add can both raise SelectionChanged, and the flag stops that
            // handler from running until the row is complete.
            isRead = true;
            dgvDevice.Rows.Clear();
            // The remark is the text after the first backslash, or an empty string when the name
            // has no backslash.
            string strRemark = strName.Contains("\\") ? strName.Split('\\')[1] : "";
            // Column order matters: 0 is the check box, 1 subnet, 2 device, 3 remark, 4 model
            // description, 5 and 6 two unchecked flags, 7 device type, 8 device index. Other
            // handlers read columns 1, 2, 7 and 8 by number.
            object[] obj = { false, SubnetID.ToString(), DeviceID.ToString(), strRemark, DeviceTypeList.GetDeviceDescribe(SelDeviceType), false, false, SelDeviceType.ToString(), DIndex.ToString() };
            dgvDevice.Rows.Add(obj);
            // Index 0 is the menu choice for which Upload builds the main menu picture.
            cboMenu.SelectedIndex = 0;
            isRead = false;
        }

        private void FrmEditPanlePicture_Shown(object sender, EventArgs e)
        {
        }

        private void FrmEditPanlePicture_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        #region 设备列表和上传
        /// <summary>
        /// 换了设备行：记下它的设备类型和设备序号，各页按它重新排
        /// </summary>
        private void dgvDevice_SelectionChanged(object sender, EventArgs e)
        {
            // Ignored while Load is adding the row, and also when no row is current.
            if (isRead) return;
            if (dgvDevice.CurrentRow == null || dgvDevice.CurrentRow.Index < 0) return;
            // Columns 7 and 8 hold the type and index as text, exactly as Load wrote them, so they
            // are converted back to int here.
            SelDeviceType = Convert.ToInt32(dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
            DIndex = Convert.ToInt32(dgvDevice[8, dgvDevice.CurrentRow.Index].Value.ToString());
            // The two selection handlers are run again so that the icon and refresh pages follow
            // the row that just became current.
            cbIcon_SelectedIndexChanged(cbIcon, e);
            cbFreshType_SelectedIndexChanged(cbFreshType, e);
        }

        /// <summary>
        /// 全选/全不选设备列表的勾选列
        /// </summary>
        private void chbSelect_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the header check box's state into column 0 of every row.
            for (int i = 0; i < dgvDevice.RowCount; i++)
                dgvDevice[0, i].Value = chbSelect.Checked;
        }

        /// <summary>
        /// Upload(Tag 1)：图标栏改过的图标(CommonConfig.UploadPanelIconsToDevice)写进面板；
        /// 彩屏面板的主菜单图(PicMenu，菜单选"主菜单"时)按 FrmNewPicture 的主图地址交给下载窗体(做法 3)写进面板；
        /// 其它菜单页和文字图在面板里的地址代码里都没有，不上传。
        /// Read(Tag 0)：面板的图标(CommonConfig.readPanelIconsToDevice)读进图标配置，图标栏重新显示
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            try
            {
                // Both buttons work only on the current row. Its type and index are read back from
                // columns 7 and 8 so that the fields match the row being sent.
                if (dgvDevice.CurrentRow == null) return;
                int row = dgvDevice.CurrentRow.Index;
                byte bytSub = Convert.ToByte(dgvDevice[1, row].Value.ToString());
                byte bytDev = Convert.ToByte(dgvDevice[2, row].Value.ToString());
                SelDeviceType = Convert.ToInt32(dgvDevice[7, row].Value.ToString());
                DIndex = Convert.ToInt32(dgvDevice[8, row].Value.ToString());
                // The button's Tag picks the action: 0 reads from the panel, and any other value
                // uploads.
                byte Tag = Convert.ToByte((sender as Button).Tag);
                if (Tag == 0)
                {
                    // Reads the panel's icons into the shared CommonConfig. The refresh handler is
                    // then run so the icon bar shows what was just read.
                    oCommonConfig.readPanelIconsToDevice(SelDeviceType, strName);
                    cbFreshType_SelectedIndexChanged(cbFreshType, e);
                    return;
                }
                // The icons are always uploaded first, even when the steps below end without
                // sending a picture.
                oCommonConfig.UploadPanelIconsToDevice(SelDeviceType, strName);

                // Devices that are not an EnviroPanel stop here, after only the icons have been
                // uploaded.
                EnviroPanel oPanel = RENVETOSysPF.GetPublicDevice(DIndex) as EnviroPanel;
                if (oPanel == null) return;
                // Both the static job list and the panel's picture list are replaced, so a job or
                // picture from an earlier upload is never sent again.
                CsConst.MyUPload2DownLists = new List<byte[]>();
                oPanel.myPicInfo = new List<EnviroPanel.PicInfo>();
                if (cboMenu.SelectedIndex == 0 && PicMenu.Image != null)
                {
                    EnviroPanel.PicInfo Tmp = new EnviroPanel.PicInfo();
                    // Only the main menu picture is sent, converted at 480 by 272, and only when
                    // the menu combo is on entry 0 and the box holds an image.
                    Tmp.picAddress = 269744;
                    Tmp.arayPic = HDLPF.BackgroundColorfulImageToByte((Bitmap)PicMenu.Image, 480, 272);
                    oPanel.myPicInfo.Add(Tmp);
                }
                // With no picture queued, the download dialog is never opened.
                if (oPanel.myPicInfo.Count == 0) return;
                // Ten-byte job header: subnet, device, type high and low bytes, upload kind, index
                // high and low bytes, then three zeros. For example, type 300 gives 1 and 44, and
                // index 260 gives 1 and 4.
                byte[] MsgBuf = new byte[] { bytSub, bytDev, (byte)(SelDeviceType / 256), (byte)(SelDeviceType % 256), (byte)CsConst.UploadColorDLPType, (byte)(DIndex / 256), (byte)(DIndex % 256), 0, 0, 0 };
                CsConst.MyUPload2DownLists.Add(MsgBuf);
                // Mode 3 is set on the static field before the dialog is created. ShowDialog
                // blocks until the dialog closes.
                CsConst.MyUpload2Down = 3;
                FrmDownloadShow Tmpfrm = new FrmDownloadShow();
                Tmpfrm.ShowDialog();
            }
            catch (Exception ex)
            {
                // Any failure, whether from a cell conversion, the icon transfer or the dialog, is
                // written only to debug output, and the user sees no message.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }
        #endregion

        #region 选图片文件
        /// <summary>
        /// 选一张与图片框同样大小的图片放进去，大小不对时提示应有的大小
        /// </summary>
        private void ChoosePictureFor(PictureBox pb, string strFilter)
        {
            // An empty or null result means the dialog was cancelled, and the box is left
            // unchanged.
            string strResult = HDLPF.OpenFileDialog(strFilter, "Add Icons");
            if (strResult == null || strResult == "") return;
            Image tmpImg = Image.FromFile(strResult);
            // The image size must equal the box size exactly. A 480*270 file picked for a 480*272
            // box shows the INI message followed by "480*272" and is not used.
            if (tmpImg.Width != pb.Width || tmpImg.Height != pb.Height)
            {
                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99811", "") + pb.Width.ToString() + "*" + pb.Height.ToString());
            }
            else
                pb.Image = tmpImg;
        }

        /// <summary>
        /// 菜单图(272*480)、图标和文字框：双击选 PNG
        /// </summary>
        private void PicMenu_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Which box gets the picture comes from sender, so one handler serves every menu, icon
            // and text box wired to it.
            ChoosePictureFor((PictureBox)sender, "PNG Image|*.png");
        }

        /// <summary>
        /// 按钮各页开/关图：双击选 BMP
        /// </summary>
        private void temp_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ChoosePictureFor((PictureBox)sender, "BMP Image|*.bmp");
        }

        /// <summary>
        /// 地热、OLED 页的图：双击选 BMP
        /// </summary>
        private void picH1_DoubleClick(object sender, EventArgs e)
        {
            ChoosePictureFor((PictureBox)sender, "BMP Image|*.bmp");
        }

        private void picDIY1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ChoosePictureFor((PictureBox)sender, "BMP Image|*.bmp");
        }

        /// <summary>
        /// "Save to library"：把右键所在的图存成 BMP 文件
        /// </summary>
        private void saveToLibraryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // SourceControl is the box that was right-clicked when the menu opened. The handler
            // does nothing when that box has no image.
            PictureBox pb = cmsSave.SourceControl as PictureBox;
            if (pb == null || pb.Image == null) return;
            if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;
            // The file is always written in BMP format, whatever extension the user typed.
            pb.Image.Save(saveFileDialog1.FileName, ImageFormat.Bmp);
        }

        private void cmsSave_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        #endregion

        #region 拖放
        /// <summary>
        /// 按钮图、DIY 图、标签图、彩屏图标：按住左键把图片框拖出去
        /// </summary>
        private void pag1OFF1_MouseDown(object sender, MouseEventArgs e)
        {
            // These MouseDown wrappers all hand off to picTxt_MouseDown, so every draggable box
            // starts its drag the same way.
            picTxt_MouseDown(sender, e);
        }

        private void picDIY1_MouseDown(object sender, MouseEventArgs e)
        {
            picTxt_MouseDown(sender, e);
        }

        private void picCreat_MouseDown(object sender, MouseEventArgs e)
        {
            picTxt_MouseDown(sender, e);
        }

        private void picICon0_MouseDown(object sender, MouseEventArgs e)
        {
            picTxt_MouseDown(sender, e);
        }

        /// <summary>
        /// 只收拖来的图片框
        /// </summary>
        private void pnl1OFF1_DragEnter(object sender, DragEventArgs e)
        {
            // Only a dragged PictureBox object is accepted. Anything else, such as files dragged
            // in from Explorer, shows the no-drop cursor.
            e.Effect = e.Data.GetDataPresent(typeof(PictureBox)) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void pnlDIY2_DragEnter(object sender, DragEventArgs e)
        {
            // The DIY panels and color icon boxes use the same rule for accepting a drag.
            pnl1OFF1_DragEnter(sender, e);
        }

        private void picICon0_DragEnter(object sender, DragEventArgs e)
        {
            pnl1OFF1_DragEnter(sender, e);
        }

        /// <summary>
        /// 拖到按钮某页开/关框上：框里的图片换成拖来的图
        /// </summary>
        private void pnl1OFF1_DragDrop(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(typeof(PictureBox))) return;
            PictureBox pBox = (PictureBox)e.Data.GetData(typeof(PictureBox));
            // Every PictureBox directly inside the target panel gets a reference to the same Image
            // object as the dragged box.
            foreach (Control c in (sender as Control).Controls)
            {
                if (c is PictureBox) (c as PictureBox).Image = pBox.Image;
            }
        }

        /// <summary>
        /// 拖到 DIY 框上：拖来的图作这个 DIY 图的底图，再写上它的文字
        /// </summary>
        private void pnlDIY2_DragDrop(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(typeof(PictureBox))) return;
            PictureBox pBox = (PictureBox)e.Data.GetData(typeof(PictureBox));
            // The DIY number comes from the panel's name, so "pnlDIY3" gives 3. The matching
            // picDIYTmp box must exist, or indexing [0] throws.
            int index = Convert.ToInt32((sender as Control).Name.Replace("pnlDIY", ""));
            PictureBox pbTmp = (this.Controls.Find("picDIYTmp" + index.ToString(), true)[0] as PictureBox);
            pbTmp.Image = pBox.Image;
            // Dropping onto a DIY image also selects it, so later font or move actions apply to
            // that image.
            DIYSelected = index;
            WriteDIYIcons(index);
        }

        /// <summary>
        /// 拖到彩屏图标位上：显示并存成这一页这一位的图标文件(与文字图同一目录、同样的命名)
        /// </summary>
        private void picICon0_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (!e.Data.GetDataPresent(typeof(PictureBox))) return;
                PictureBox pBox = (PictureBox)e.Data.GetData(typeof(PictureBox));
                PictureBox pb = sender as PictureBox;
                // The box shows the image as soon as it is dropped, even when the device type
                // below causes nothing to be saved.
                pb.Image = pBox.Image;
                if (dgvDevice.CurrentRow == null) return;
                int deviceType = Convert.ToInt32(dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
                // A file is written only for the two panel type lists. The DLP list writes "Old"
                // files and the other list writes "New" files.
                if (EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(deviceType) || EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(deviceType))
                {
                    string plcTypeString = "New";
                    if (EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(deviceType)) plcTypeString = "Old";
                    // The name uses the page from cbIcon and the slot from the box's Tag. For
                    // example, a New panel on page 2, slot 5, writes PictureList\New-ICon-2-5.png.
                    string path = Application.StartupPath + "\\PictureList\\" + plcTypeString + "-ICon-" + cbIcon.SelectedIndex.ToString() + "-" + pb.Tag.ToString() + ".png";
                    if (File.Exists(path)) File.Delete(path);
                    // Any existing file is deleted first, and then a new Bitmap copy of the
                    // dragged image is saved as PNG.
                    new Bitmap(pBox.Image).Save(path, ImageFormat.Png);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
        #endregion

        #region 彩屏图标和文字
        /// <summary>
        /// 这一页各位置已存的图标和文字图(PictureList 目录下 Old/New-ICon|Txt-页-位置.png)显示出来，没有的空着
        /// </summary>
        private void DisplayIconsAccordinglyPages(int page)
        {
            // Uses the same naming as picICon0_DragDrop, so the files that handler saved come back
            // here for the given page.
            if (dgvDevice.CurrentRow == null) return;
            int deviceType = Convert.ToInt32(dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
            string plcTypeString = "New";
            if (EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(deviceType)) plcTypeString = "Old";
            // Assumes the controls picICon0–picICon11 and picTxt0–picTxt11 all exist, because
            // indexing [0] throws if Find returns nothing.
            for (int i = 0; i < 12; i++)
            {
                PictureBox pb = (this.Controls.Find("picICon" + i.ToString(), true)[0] as PictureBox);
                PictureBox pbTxt = (this.Controls.Find("picTxt" + i.ToString(), true)[0] as PictureBox);
                string pathIcon = Application.StartupPath + "\\PictureList\\" + plcTypeString + "-ICon-" + page.ToString() + "-" + i.ToString() + ".png";
                string pathTxt = Application.StartupPath + "\\PictureList\\" + plcTypeString + "-Txt-" + page.ToString() + "-" + i.ToString() + ".png";
                // A slot with no file has its image cleared, so pictures from the previously shown
                // page never remain on screen.
                pb.Image = File.Exists(pathIcon) ? Image.FromFile(pathIcon) : null;
                pbTxt.Image = File.Exists(pathTxt) ? Image.FromFile(pathTxt) : null;
            }
        }

        /// <summary>
        /// "Delete picture"：清掉右键所在框的图
        /// </summary>
        private void tsm1_Click(object sender, EventArgs e)
        {
            PictureBox pb = cms1.SourceControl as PictureBox;
            // Clears only what the box shows. Any saved file for that slot stays on disk.
            if (pb != null) pb.Image = null;
        }

        /// <summary>
        /// "Delete all icon"：各位置的图标清空，这一页存的图标文件删掉
        /// </summary>
        private void btnDelete1_Click(object sender, EventArgs e)
        {
            try
            {
                // When no row is current, the access throws, the exception is caught, and nothing
                // is cleared.
                int deviceType = Convert.ToInt32(dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
                string plcTypeString = "New";
                if (EnviroDLPPanelDeviceTypeList.RENVETOEnviroDLPPanelDeviceTypeList.Contains(deviceType)) plcTypeString = "Old";
                for (int i = 0; i < 12; i++)
                {
                    PictureBox pb = (this.Controls.Find("picICon" + i.ToString(), true)[0] as PictureBox);
                    pb.Image = null;
                    // Deletes the files for the page currently chosen in cbIcon only. Files for
                    // other pages remain.
                    string pathIcon = Application.StartupPath + "\\PictureList\\" + plcTypeString + "-ICon-" + cbIcon.SelectedIndex.ToString() + "-" + i.ToString() + ".png";
                    if (File.Exists(pathIcon)) File.Delete(pathIcon);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// "Delete all text"：与清空全部文字相同
        /// </summary>
        private void btnDelete2_Click(object sender, EventArgs e)
        {
            btnClearColor_Click(sender, e);
        }

        /// <summary>
        /// 文字颜色：选了颜色后重画当前位置的文字
        /// </summary>
        private void btnColor_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            // The color is stored as the BackColor of the myColor control, which is both the
            // preview and the value the text drawing uses.
            dlg.Color = myColor.BackColor;
            if (dlg.ShowDialog() != DialogResult.OK) return;
            myColor.BackColor = dlg.Color;
            WriteStringToIconsForColor(false);
        }

        private void numColor_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the family and takes the new size. A font built this way has regular style.
            MyColorFont = new Font(MyColorFont.FontFamily, (float)numColor.Value);
            WriteStringToIconsForColor(false);
        }

        private void cboMenu_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region 按钮图片页
        /// <summary>
        /// 全选/全不选各页开、关
        /// </summary>
        private void chbOption_CheckedChanged(object sender, EventArgs e)
        {
            // Sets all eight page on/off check boxes to the state of chbOption.
            CheckBox[] chbs = { lbON1, lbON2, lbON3, lbON4, lbOFF1, lbOFF2, lbOFF3, lbOFF4 };
            foreach (CheckBox chb in chbs)
                chb.Checked = chbOption.Checked;
        }

        /// <summary>
        /// 编辑的图大小(宽*高)：各 DIY 图和它的底图都改成这个大小
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbType.SelectedIndex < 0) return;
            // The combo text has the form "width*height", so "64*32" gives a width of 64 and a
            // height of 32.
            int width = Convert.ToInt32(cbType.Text.Split('*')[0]);
            int height = Convert.ToInt32(cbType.Text.Split('*')[1]);
            for (int i = 1; i <= 4; i++)
            {
                PictureBox pbTmp = (this.Controls.Find("picDIYTmp" + i.ToString(), true)[0] as PictureBox);
                Control pnl = this.Controls.Find("pnlDIY" + i.ToString(), true)[0];
                // The template box and its panel are resized together before each DIY image is
                // redrawn.
                pbTmp.Size = new Size(width, height);
                pnl.Size = new Size(width, height);
                WriteDIYIcons(i);
            }
        }

        //在 DIY 图上写字(底图取自 picDIYTmp)
        private void WriteDIYIcons(int index)
        {
            // The three controls are found by the DIY number, so index 2 uses picDIY2, picDIYTmp2
            // and txtDIY2.
            PictureBox pb = (this.Controls.Find("picDIY" + index.ToString(), true)[0] as PictureBox);
            PictureBox pbTmp = (this.Controls.Find("picDIYTmp" + index.ToString(), true)[0] as PictureBox);
            TextBox txt = (this.Controls.Find("txtDIY" + index.ToString(), true)[0] as TextBox);
            // The new bitmap takes picDIY's own size, and DrawToBitmap renders the template
            // control onto it as it currently appears.
            Bitmap image = new Bitmap(pb.Width, pb.Height);
            pbTmp.DrawToBitmap(image, new Rectangle(0, 0, pb.Width, pb.Height));
            Graphics g = Graphics.FromImage(image);
            StringFormat MyStringFormat = new StringFormat();
            MyStringFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
            // The text is drawn in black with the shared DIY font at this image's offsets. For
            // example, offsets (-1, 2) draw one pixel left of and two pixels below the corner.
            g.DrawString(txt.Text, myDIYFont, Brushes.Black, new PointF(myDIYMoveLeft[index], myDIYMoveTop[index]), MyStringFormat);
            // The picture shown is rebuilt every time from the template plus text, so an earlier
            // edit such as Inverse is replaced.
            pb.Image = image;
        }

        private void SelectDIY(object sender)
        {
            // The number comes from the text box name, so "txtDIY4" gives 4.
            DIYSelected = Convert.ToInt32((sender as TextBox).Name.Replace("txtDIY", ""));
        }

        private void DIYTextChanged(object sender)
        {
            SelectDIY(sender);
            WriteDIYIcons(DIYSelected);
        }

        /// <summary>
        /// Clicking a DIY text box only selects it. Typing in one also redraws its image.
        /// </summary>
        private void txtDIY1_Click(object sender, EventArgs e) { SelectDIY(sender); }
        private void txtDIY2_Click(object sender, EventArgs e) { SelectDIY(sender); }
        private void txtDIY3_Click(object sender, EventArgs e) { SelectDIY(sender); }
        private void txtDIY4_Click(object sender, EventArgs e) { SelectDIY(sender); }
        private void txtDIY1_TextChanged(object sender, EventArgs e) { DIYTextChanged(sender); }
        private void txtDIY2_TextChanged(object sender, EventArgs e) { DIYTextChanged(sender); }
        private void txtDIY3_TextChanged(object sender, EventArgs e) { DIYTextChanged(sender); }
        private void txtDIY4_TextChanged(object sender, EventArgs e) { DIYTextChanged(sender); }

        private void btnFont_Click(object sender, EventArgs e)
        {
            if (Fonts.ShowDialog() == DialogResult.OK)
            {
                myDIYFont = Fonts.Font;
                // Convert.ToInt32 rounds to the nearest even number, so size 10.5 shows as 10 and
                // 11.5 shows as 12.
                numValue.Value = Convert.ToInt32(myDIYFont.Size);
                WriteDIYIcons(DIYSelected);
            }
        }

        private void numValue_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the family and sets the new size. The redraw affects only the selected DIY
            // image.
            myDIYFont = new Font(myDIYFont.FontFamily, (float)numValue.Value);
            WriteDIYIcons(DIYSelected);
        }

        /// <summary>
        /// 文字移一格(按钮 Tag：0 左、1 右、2 上、3 下)；勾了"全部图标"时四个 DIY 图一起移
        /// </summary>
        private void MoveDIYText(object sender)
        {
            // Tag 0 moves left, 1 right, 2 up and 3 down, by one pixel.
            int tag = Convert.ToInt32((sender as Button).Tag);
            for (int i = 1; i <= 4; i++)
            {
                // When "all icons" is unchecked, only the selected DIY image moves. When it is
                // checked, all four move by the same step.
                if (!chbAllIcons.Checked && i != DIYSelected) continue;
                if (tag == 0) myDIYMoveLeft[i]--;
                else if (tag == 1) myDIYMoveLeft[i]++;
                else if (tag == 2) myDIYMoveTop[i]--;
                else if (tag == 3) myDIYMoveTop[i]++;
                WriteDIYIcons(i);
            }
        }

        private void btnLeft_Click(object sender, EventArgs e) { MoveDIYText(sender); }
        private void btnRight_Click(object sender, EventArgs e) { MoveDIYText(sender); }
        private void btnTop_Click(object sender, EventArgs e) { MoveDIYText(sender); }
        private void btnDown_Click(object sender, EventArgs e) { MoveDIYText(sender); }

        /// <summary>
        /// "Clear all"：四个 DIY 图的文字都清掉
        /// </summary>
        private void btnClearText_Click(object sender, EventArgs e)
        {
            // Each assignment raises that box's TextChanged, which selects and redraws it, so
            // DIYSelected ends up as 4.
            txtDIY1.Text = "";
            txtDIY2.Text = "";
            txtDIY3.Text = "";
            txtDIY4.Text = "";
        }

        /// <summary>
        /// "Inverse"：当前 DIY 图黑白反过来
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Works on the selected DIY image, and nothing happens when it has no image.
            PictureBox pb = (this.Controls.Find("picDIY" + DIYSelected.ToString(), true)[0] as PictureBox);
            if (pb.Image == null) return;
            // Each pixel keeps its alpha while its color channels are inverted, so (10, 200, 255)
            // becomes (245, 55, 0).
            Bitmap bmp = new Bitmap(pb.Image);
            for (int y = 0; y < bmp.Height; y++)
            {
                for (int x = 0; x < bmp.Width; x++)
                {
                    Color c = bmp.GetPixel(x, y);
                    bmp.SetPixel(x, y, Color.FromArgb(c.A, 255 - c.R, 255 - c.G, 255 - c.B));
                }
            }
            // Only this displayed copy is inverted. The next WriteDIYIcons call for this image
            // redraws it from the template.
            pb.Image = bmp;
        }

        private void btnMiddle_Click(object sender, EventArgs e)
        {
        }

        private void btnClearBorder_Click(object sender, EventArgs e)
        {
        }

        private void btnDefaultBorder_Click(object sender, EventArgs e)
        {
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region 标签图制作
        //在标签图上写字(底图取自 picCreatTmp)
        private void WriteCreatIcons()
        {
            // Works like WriteDIYIcons, but for the single label image, and uses the chosen color
            // instead of black.
            Bitmap image = new Bitmap(picCreat.Width, picCreat.Height);
            picCreatTmp.DrawToBitmap(image, new Rectangle(0, 0, picCreat.Width, picCreat.Height));
            Graphics g = Graphics.FromImage(image);
            StringFormat MyStringFormat = new StringFormat();
            MyStringFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
            g.DrawString(txtInput.Text, myCreatFont, new SolidBrush(myCreatColor), new PointF(myCreatMoveLeft, myCreatMoveTop), MyStringFormat);
            picCreat.Image = image;
        }

        private void txtInput_TextChanged(object sender, EventArgs e)
        {
            WriteCreatIcons();
        }

        /// <summary>
        /// 标签图宽
        /// </summary>
        private void hScrollBar2_ValueChanged(object sender, EventArgs e)
        {
            // Resizes the label box and its template together without redrawing, so the next text,
            // font, color or move change draws at the new width.
            lb2Value.Text = sbC1.Value.ToString();
            picCreat.Width = sbC1.Value;
            picCreatTmp.Width = sbC1.Value;
        }

        /// <summary>
        /// 标签图高
        /// </summary>
        private void sbC2_ValueChanged(object sender, EventArgs e)
        {
            // Works like the width bar, for the height.
            lb3Value.Text = sbC2.Value.ToString();
            picCreat.Height = sbC2.Value;
            picCreatTmp.Height = sbC2.Value;
        }

        /// <summary>
        /// "Font color"
        /// </summary>
        private void btnC1_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            dlg.Color = myCreatColor;
            if (dlg.ShowDialog() != DialogResult.OK) return;
            // Only an OK result replaces the color, and then the label is redrawn.
            myCreatColor = dlg.Color;
            WriteCreatIcons();
        }

        /// <summary>
        /// "Font..."
        /// </summary>
        private void btnC2_Click(object sender, EventArgs e)
        {
            if (Fonts.ShowDialog() == DialogResult.OK)
            {
                myCreatFont = Fonts.Font;
                WriteCreatIcons();
            }
        }

        /// <summary>
        /// "Clear text"
        /// </summary>
        private void btnC3_Click(object sender, EventArgs e)
        {
            // Clearing the text raises TextChanged, which redraws the label with only the
            // template.
            txtInput.Text = "";
        }

        private void btnP1_Click(object sender, EventArgs e)
        {
            // btnP1 moves left, btnP2 up, btnP3 down and btnP4 right, by one pixel each time.
            myCreatMoveLeft--;
            WriteCreatIcons();
        }

        private void btnP2_Click(object sender, EventArgs e)
        {
            myCreatMoveTop--;
            WriteCreatIcons();
        }

        private void btnP3_Click(object sender, EventArgs e)
        {
            myCreatMoveTop++;
            WriteCreatIcons();
        }

        private void btnP4_Click(object sender, EventArgs e)
        {
            myCreatMoveLeft++;
            WriteCreatIcons();
        }
        #endregion

        #region 图标列表(上传图片页、图标页)
        /// <summary>
        /// 背景图列表：点一行，主图框显示这一行的图
        /// </summary>
        private void dgvBack_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give row -1 and are ignored.
            if (e.RowIndex < 0) return;
            // Column 3 holds the row's image. Using "as" leaves the main box empty when that cell
            // holds no Image.
            picMain.Image = dgvBack[3, e.RowIndex].Value as Image;
        }

        private void dgvBack_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void picMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ChoosePictureFor((PictureBox)sender, "PNG Image|*.png");
        }

        private void dgvIcon_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(typeof(PictureBox)) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>
        /// 拖动时选中鼠标下的那一行
        /// </summary>
        private void dgvIcon_DragOver(object sender, DragEventArgs e)
        {
            // Drag positions come in screen coordinates, so they are converted to the grid's
            // client coordinates before the hit test.
            Point p = dgvIcon.PointToClient(new Point(e.X, e.Y));
            int m = dgvIcon.HitTest(p.X, p.Y).RowIndex;
            // Setting the current cell in column 1 highlights the row under the cursor. Outside
            // any row, the hit test returns -1 and nothing changes.
            if (m >= 0) dgvIcon.CurrentCell = dgvIcon.Rows[m].Cells[1];
        }

        /// <summary>
        /// 图拖到某一行：大小(第 2 列 宽*高)相符时放进这一行的图片列
        /// </summary>
        private void dgvIcon_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (!e.Data.GetDataPresent(typeof(PictureBox))) return;
                PictureBox pBox = (PictureBox)e.Data.GetData(typeof(PictureBox));
                Point p = dgvIcon.PointToClient(new Point(e.X, e.Y));
                int m = dgvIcon.HitTest(p.X, p.Y).RowIndex;
                // A drop on the header or below the last row is ignored.
                if (m < 0 || m >= dgvIcon.RowCount) return;
                SetIconRowPicture(m, pBox.Image);
            }
            catch (Exception te)
            {
                System.Diagnostics.Debug.WriteLine(te.ToString());
            }
        }

        private void SetIconRowPicture(int m, Image img)
        {
            // Column 2 holds the row's size as "width*height". For example, "32*32" accepts only
            // 32 by 32 images.
            string strResolution = dgvIcon[2, m].Value.ToString();
            int intIconWidth = Convert.ToInt32(strResolution.Split('*')[0]);
            int intIconHeight = Convert.ToInt32(strResolution.Split('*')[1]);
            if (img.Width != intIconWidth || img.Height != intIconHeight)
            {
                // A size mismatch shows the INI message plus the required size and leaves the cell
                // unchanged.
                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99811", "") + " " + intIconWidth.ToString() + "*" + intIconHeight.ToString());
                return;
            }
            // Column 3 is set only when the size matches exactly.
            dgvIcon[3, m].Value = img;
        }

        /// <summary>
        /// 双击一行：选 BMP 放进这一行
        /// </summary>
        private void dgvIcon_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;
            // Cancelling the dialog leaves the row unchanged. A picked file goes through the same
            // size check as a dropped image.
            string filePath = HDLPF.OpenFileDialog("BMP Image|*.bmp", "Add Icons");
            if (filePath == null || filePath == "") return;
            SetIconRowPicture(e.RowIndex, Image.FromFile(filePath));
        }

        private void dgvIcon_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dgvIcon_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }

        /// <summary>
        /// "Delete selected rows"(图标列表)：从后往前删选中的行
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The loop runs from the last row upward so that removing a row does not move rows
            // that have not been checked yet. With rows 1 and 2 selected, row 2 goes first and row
            // 1 stays at index 1.
            for (int i = dgvIcon.RowCount - 1; i >= 0; i--)
            {
                if (dgvIcon.Rows[i].Selected) dgvIcon.Rows.RemoveAt(i);
            }
        }

        private void cbFzIcon_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cbSelvidex_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void dgvSelvidex_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }
        #endregion
    }
}
