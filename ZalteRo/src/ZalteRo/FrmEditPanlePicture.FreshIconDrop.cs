/*
 * Lets the user attach monochrome icons to rows of the dgvFresh grid, either by dragging a
 * PictureBox onto a row or by double-clicking a row and choosing a BMP file. Both paths check the
 * image size against the row's "W*H" text. They then build a key from the selected device family
 * in SelDeviceType, and for one family from the cbFreshType selection, and upsert the packed bytes
 * into oCommonConfig.arayImageToBytelist. ConvertoByte packs the pixels and ByteToImage rebuilds a
 * black/white preview for column 3; the two share one band-by-band byte layout and the shared
 * byteToImage field carries the preview. The drop path also updates the icon list of the panel
 * that RENVETOSysPF.GetPublicDevice returns for DIndex, matched by the address in column 4.
 * DragEnter and DragOver let the grid accept PictureBox drags and follow the target row, and a
 * menu click removes the selected rows.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace ZalteRo
{
    public partial class FrmEditPanlePicture : Form
    {
        #region Event

        /// <summary>
        /// Dropping a PictureBox icon onto a row stores it in the panel configuration and in the
        /// matching panel's icon list. The image size must equal the row's "W*H" resolution in
        /// column 2. Any exception is only written to the debug output, so a failed drop leaves no
        /// message.
        /// </summary>
        private void dgvFresh_DragDrop(object sender, DragEventArgs e)
        {
            // The whole handler runs inside this try, so an exception ends the drop where it
            // occurs and any configuration entry written before that point stays in place.
            try
            {
                // DragEnter already refuses other data, but the handler checks again so it never
                // casts foreign data to PictureBox.
                if (e.Data.GetDataPresent(typeof(PictureBox)))
                {
                    PictureBox pBox = (PictureBox)e.Data.GetData(typeof(PictureBox));
                     // e.X and e.Y are screen coordinates, so they are converted to grid client
                     // coordinates before the hit test.
                     Point p = dgvFresh.PointToClient(new Point(e.X, e.Y));
                    DataGridView.HitTestInfo hitTest = dgvFresh.HitTest(p.X, p.Y);
                    // RowIndex is -1 when the point is over a header or the empty area below the
                    // last row.
                    int m = hitTest.RowIndex;

                    // A drop outside the rows stops here and changes nothing.
                    if (m >= 0 && m < dgvFresh.RowCount)
                    {
                        // Column 2 must hold text of the form "W*H". A missing value, a missing
                        // '*' or a non-numeric part throws, and the catch below swallows it.
                        string strResolution = dgvFresh[2, m].Value.ToString();
                        // Example: "32*24" splits into "32" and "24", giving width 32 and height
                        // 24; anything after a second '*' is never read.
                        int intIconWidth =Convert.ToInt32(strResolution.Split('*')[0].ToString());
                        int intIconHeight = Convert.ToInt32(strResolution .Split('*')[1].ToString());
                        // The size must match exactly; a larger or smaller image is rejected, not
                        // scaled.
                        if (pBox.Image.Width != intIconWidth || pBox.Image.Height != intIconHeight)
                        {
                            // The message is the INI text found under section "Public" for that
                            // key, followed by the expected size, such as "32*24".
                            MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99811", "") + " " + intIconWidth.ToString() + "*" + intIconHeight.ToString());
                            // Returning here leaves both the configuration list and the panel icon
                            // list untouched.
                            return;
                        }

                        // Device families pick the configuration slot: largeType, smallType,
                        // AttributeID and the channel/ImgType key all depend on the row index.
                        // Rows outside the handled indices store nothing but still write the
                        // shared byteToImage field into column 3.
                        if (FourCunTouchPanleDeviceType.intFangZeDimmerDeviceType.Contains(SelDeviceType))
                        {
                            // Rows 0-2 map to channels 1-3 and rows 3-5 (below) map to channels
                            // 1-3 of a different type. Row 6 is keyed by ImgType 1 instead of by
                            // channel.
                            if (m == 0 || m == 1 || m == 2)
                            {
                                // Each drop builds a new entry, and only its key fields decide
                                // whether it is added or merged into an existing one.
                                CommonConfig.ArayImageToByteList temp = new CommonConfig.ArayImageToByteList();
                                // Example: a drop on row 1 gives channelNo 2.
                                temp.largeType = 1; temp.smallType = 12; temp.isSaveImage = true; temp.channelNo = (byte)(m + 1);
                                temp.AttributeID = 11; temp.ImgType = 0;
                                // The cast throws if the dropped image is not a Bitmap.
                                // ConvertoByte returns null when packing fails, and a null buffer
                                // then yields a null preview from ByteToImage.
                                temp.ArrayImageToByteBuf = ConvertoByte((Bitmap)pBox.Image);
                                // With oCommonConfig null nothing is stored, and byteToImage keeps
                                // whatever an earlier drop left in it, which column 3 then
                                // receives.
                                if (oCommonConfig != null)
                                {
                                    // Upsert: an existing entry with the same key only gets its
                                    // bytes replaced, so its other fields keep their earlier
                                    // values.
                                    if (oCommonConfig.arayImageToBytelist.Find(P => P.largeType == temp.largeType && P.smallType == temp.smallType && P.channelNo == temp.channelNo) == null)
                                        oCommonConfig.arayImageToBytelist.Add(temp);
                                    else
                                        oCommonConfig.arayImageToBytelist.Find(P => P.largeType == temp.largeType && P.smallType == temp.smallType && P.channelNo == temp.channelNo).ArrayImageToByteBuf = temp.ArrayImageToByteBuf;

                                    // Column 3 shows the image rebuilt from the packed bytes, so
                                    // the user sees the thresholded black/white result rather than
                                    // the original.
                                    byteToImage = ByteToImage(temp.ArrayImageToByteBuf, intIconWidth, intIconHeight);
                                }
                            }
                            else if (m == 3 || m == 4 || m == 5)
                            {
                                CommonConfig.ArayImageToByteList temp = new CommonConfig.ArayImageToByteList();
                                // Example: a drop on row 4 gives channelNo 4 - 2 = 2, so rows 3-5
                                // reuse channel numbers 1-3 under their own largeType and
                                // smallType.
                                temp.largeType = 4; temp.smallType = 1; temp.isSaveImage = true; temp.channelNo = (byte)(m - 2);
                                temp.AttributeID = 9; temp.ImgType = 0;
                                temp.ArrayImageToByteBuf = ConvertoByte((Bitmap)pBox.Image);
                                if (oCommonConfig != null)
                                {
                                    // Because largeType and smallType differ from rows 0-2,
                                    // entries for rows 3-5 never match entries for rows 0-2 even
                                    // with the same channel.
                                    if (oCommonConfig.arayImageToBytelist.Find(P => P.largeType == temp.largeType && P.smallType == temp.smallType && P.channelNo == temp.channelNo) == null)
                                        oCommonConfig.arayImageToBytelist.Add(temp);
                                    else
                                        oCommonConfig.arayImageToBytelist.Find(P => P.largeType == temp.largeType && P.smallType == temp.smallType && P.channelNo == temp.channelNo).ArrayImageToByteBuf = temp.ArrayImageToByteBuf;

                                    byteToImage = ByteToImage(temp.ArrayImageToByteBuf, intIconWidth, intIconHeight);
                                }
                            }
                            else if (m == 6)
                            {
                                CommonConfig.ArayImageToByteList temp = new CommonConfig.ArayImageToByteList();
                                // channelNo is fixed at 1 here; this entry is told apart by
                                // ImgType 1, and the lookup below ignores channelNo.
                                temp.largeType = 1; temp.smallType = 12; temp.isSaveImage = true; temp.channelNo = 1;
                                temp.AttributeID = 11; temp.ImgType = 1;
                                temp.ArrayImageToByteBuf = ConvertoByte((Bitmap)pBox.Image);
                                if (oCommonConfig != null)
                                {
                                    if (oCommonConfig.arayImageToBytelist.Find(P => P.largeType == temp.largeType && P.smallType == temp.smallType && P.ImgType == temp.ImgType) == null)
                                        oCommonConfig.arayImageToBytelist.Add(temp);
                                    else
                                        oCommonConfig.arayImageToBytelist.Find(P => P.largeType == temp.largeType && P.smallType == temp.smallType && P.ImgType == temp.ImgType).ArrayImageToByteBuf = temp.ArrayImageToByteBuf;

                                    byteToImage = ByteToImage(temp.ArrayImageToByteBuf, intIconWidth, intIconHeight);
                                }
                            }

                            (sender as DataGridView)[3, m].Value = byteToImage;
                        }
                        else if (FourCunTouchPanleDeviceType.intFangZeMusicDeviceType.Contains(SelDeviceType))
                        {
                            // Only row 0 stores anything for this family; on other rows column 3
                            // receives whatever byteToImage already holds.
                            if (m == 0)
                            {
                                CommonConfig.ArayImageToByteList temp = new CommonConfig.ArayImageToByteList();
                                temp.largeType = 9; temp.smallType = 1; temp.isSaveImage = true; temp.channelNo =1;
                                temp.AttributeID = 6; temp.ImgType = 0;
                                temp.ArrayImageToByteBuf = ConvertoByte((Bitmap)pBox.Image);
                                if (oCommonConfig != null)
                                {
                                    if (oCommonConfig.arayImageToBytelist.Find(P => P.largeType == temp.largeType && P.smallType == temp.smallType && P.channelNo == temp.channelNo) == null)
                                        oCommonConfig.arayImageToBytelist.Add(temp);
                                    else
                                        oCommonConfig.arayImageToBytelist.Find(P => P.largeType == temp.largeType && P.smallType == temp.smallType && P.channelNo == temp.channelNo).ArrayImageToByteBuf = temp.ArrayImageToByteBuf;

                                    byteToImage = ByteToImage(temp.ArrayImageToByteBuf, intIconWidth, intIconHeight);
                                }
                            }
                            (sender as DataGridView)[3, m].Value = byteToImage;
                        }
                        else if (FourCunTouchPanleDeviceType.intFangZeDeviceType.Contains(SelDeviceType) &&
                            !FourCunTouchPanleDeviceType.intFangZeDimmerDeviceType.Contains(SelDeviceType) &&
                            !FourCunTouchPanleDeviceType.intFangZeMusicDeviceType.Contains(SelDeviceType))
                        {
                            // For the general family the icon set comes from cbFreshType, and
                            // ImgType is the row index. With nothing selected, the drop is ignored
                            // before anything is stored.
                            if (cbFreshType.SelectedIndex < 0) return;
                            // SelectedIndex values 0, 1 and 2 each use their own largeType and
                            // smallType. A higher index stores nothing and sets no preview here.
                            if (cbFreshType.SelectedIndex == 0)
                            {
                                CommonConfig.ArayImageToByteList temp = new CommonConfig.ArayImageToByteList();
                                // largeType 7 and smallType 0 go with cbFreshType index 0 only.
                                temp.largeType = 7; temp.smallType = 0; temp.isSaveImage = true; temp.channelNo = 1;
                                // ImgType is a byte, so row indices above 255 would wrap.
                                temp.AttributeID = 14; temp.ImgType = (byte)m;
                                temp.ArrayImageToByteBuf = ConvertoByte((Bitmap)pBox.Image);
                                if (oCommonConfig != null)
                                {
                                    // With ImgType as part of the key, each grid row has its own
                                    // entry per icon set. Example: row 5 under set 0 becomes
                                    // largeType 7, smallType 0, ImgType 5.
                                    if (oCommonConfig.arayImageToBytelist.Find(P => P.largeType == temp.largeType && P.smallType == temp.smallType && P.ImgType == temp.ImgType) == null)
                                        oCommonConfig.arayImageToBytelist.Add(temp);
                                    else
                                        oCommonConfig.arayImageToBytelist.Find(P => P.largeType == temp.largeType && P.smallType == temp.smallType && P.ImgType == temp.ImgType).ArrayImageToByteBuf = temp.ArrayImageToByteBuf;

                                    byteToImage = ByteToImage(temp.ArrayImageToByteBuf, intIconWidth, intIconHeight);
                                }
                                (sender as DataGridView)[3, m].Value = byteToImage;
                            }
                            else if (cbFreshType.SelectedIndex == 1)
                            {
                                CommonConfig.ArayImageToByteList temp = new CommonConfig.ArayImageToByteList();
                                // Same pattern as set 0, but with largeType 8, smallType 2 and
                                // AttributeID 17.
                                temp.largeType = 8; temp.smallType = 2; temp.isSaveImage = true; temp.channelNo = 1;
                                temp.AttributeID = 17; temp.ImgType = (byte)m;
                                temp.ArrayImageToByteBuf = ConvertoByte((Bitmap)pBox.Image);
                                if (oCommonConfig != null)
                                {
                                    if (oCommonConfig.arayImageToBytelist.Find(P => P.largeType == temp.largeType && P.smallType == temp.smallType && P.ImgType == temp.ImgType) == null)
                                        oCommonConfig.arayImageToBytelist.Add(temp);
                                    else
                                        oCommonConfig.arayImageToBytelist.Find(P => P.largeType == temp.largeType && P.smallType == temp.smallType && P.ImgType == temp.ImgType).ArrayImageToByteBuf = temp.ArrayImageToByteBuf;

                                    byteToImage = ByteToImage(temp.ArrayImageToByteBuf, intIconWidth, intIconHeight);
                                }
                                (sender as DataGridView)[3, m].Value = byteToImage;
                            }
                            else if (cbFreshType.SelectedIndex == 2)
                            {
                                CommonConfig.ArayImageToByteList temp = new CommonConfig.ArayImageToByteList();
                                // Same pattern again, with largeType 19, smallType 0 and
                                // AttributeID 11.
                                temp.largeType = 19; temp.smallType = 0; temp.isSaveImage = true; temp.channelNo = 1;
                                temp.AttributeID = 11; temp.ImgType = (byte)m;
                                temp.ArrayImageToByteBuf = ConvertoByte((Bitmap)pBox.Image);
                                if (oCommonConfig != null)
                                {
                                    if (oCommonConfig.arayImageToBytelist.Find(P => P.largeType == temp.largeType && P.smallType == temp.smallType && P.ImgType == temp.ImgType) == null)
                                        oCommonConfig.arayImageToBytelist.Add(temp);
                                    else
                                        oCommonConfig.arayImageToBytelist.Find(P => P.largeType == temp.largeType && P.smallType == temp.smallType && P.ImgType == temp.ImgType).ArrayImageToByteBuf = temp.ArrayImageToByteBuf;

                                    byteToImage = ByteToImage(temp.ArrayImageToByteBuf, intIconWidth, intIconHeight);
                                }
                                (sender as DataGridView)[3, m].Value = byteToImage;
                            }

                        }
                       
                        // This overwrites the rebuilt preview set above with the original dropped
                        // image.
                        dgvFresh[3, m].Value = pBox.Image;

                        #region                         
                        // From here the drop also updates the device object, separately from
                        // oCommonConfig. Devices in none of the three families reach this point
                        // without storing any configuration entry.
                        PanelBasic panel = null;
                         // Device type and DIndex are re-read from the selected device row
                         // (columns 7 and 8). This needs a current row in dgvDevice, or it throws.
                         SelDeviceType = Convert.ToInt32(dgvDevice[7, dgvDevice.CurrentRow.Index].Value.ToString());
                         // DIndex selects the device that GetPublicDevice returns below, so the
                         // drop goes to whichever device row is current at drop time.
                         DIndex = Convert.ToInt32(dgvDevice[8, dgvDevice.CurrentRow.Index].Value.ToString());

                        // The "as" cast yields null for a device that is not a PanelBasic, and the
                        // icon-list update is then skipped.
                        panel = RENVETOSysPF.GetPublicDevice(DIndex) as PanelBasic;
                        if (panel != null)
                        {
                            // The collection is created on first use so the first icon for a panel
                            // can be added.
                            if (panel.myIconInfo == null)
                                panel.myIconInfo = new System.Collections.ObjectModel.ObservableCollection<IconInfo>();
                            // Column 4 holds the icon's address in the device. Icons are matched
                            // by this address, so one address keeps only one entry.
                            long address = Convert.ToInt64(dgvFresh[4, m].Value.ToString());
                            // bAdd stays true only if no existing icon has this address.
                            bool bAdd = true;
                            // Linear scan: the first icon with a matching address is updated, and
                            // the loop stops there.
                            for (int i = 0; i < panel.myIconInfo.Count; i++)
                            {
                                if (panel.myIconInfo[i].IconAddress == address)
                                {
                                    bAdd = false;
                                    // The trailing 5 is passed through to HDLPF.ImageToByte
                                    // unchanged. Width and height come from the image, which
                                    // already matched the row resolution.
                                    panel.myIconInfo[i].ImageData = new System.Collections.ObjectModel.ObservableCollection<byte>(HDLPF.ImageToByte((Bitmap)pBox.Image, pBox.Image.Width, pBox.Image.Height, 5));
                                    break;
                                }
                            }
                            if (bAdd)
                            {
                                IconInfo o = new IconInfo();
                                // Every icon created here gets bytType 0.
                                o.bytType = 0;
                                // These are the row's parsed width and height, which equal the
                                // image size after the check above.
                                o.Height = intIconHeight;
                                o.Width = intIconWidth;
                                // ImageData comes from HDLPF.ImageToByte, not from ConvertoByte. A
                                // change to one packing routine therefore does not reach the other
                                // list.
                                o.ImageData = new System.Collections.ObjectModel.ObservableCollection<byte>(HDLPF.ImageToByte((Bitmap)pBox.Image, pBox.Image.Width, pBox.Image.Height, 5));
                                o.IconAddress = address;
                                panel.myIconInfo.Add(o);
                            }
                        }
                        #endregion
                    }
                }
            }
            catch (Exception te)
            {
                // The exception text appears only in debug output, so the user sees nothing when a
                // drop fails.
                System.Diagnostics.Debug.WriteLine(te.ToString());
            }
        }

        /// <summary>
        /// Only PictureBox drags are accepted, and they are accepted as a copy.
        /// </summary>
        private void dgvFresh_DragEnter(object sender, DragEventArgs e)
        {
            // This is the same type test that gates DragDrop, so only PictureBox payloads ever get
            // that far.
            if (e.Data.GetDataPresent(typeof(PictureBox)))
            {
                // Copy leaves the source PictureBox in place.
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                // With the effect set to None, Windows Forms shows the no-drop cursor and does not
                // raise DragDrop for this drag.
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// While dragging, the row under the cursor is highlighted. Outside any row, the selection
        /// moves up one row, and it needs a current row or it throws into the catch.
        /// </summary>
        private void dgvFresh_DragOver(object sender, DragEventArgs e)
        {
            // DragOver fires many times during one drag, so failures are only logged, never shown.
            try
            {
                Point p;
                DataGridView.HitTestInfo hitTest;
                p = dgvFresh.PointToClient(new Point(e.X, e.Y));
                // Same client conversion and hit test as in DragDrop, so the highlighted row is
                // the one that will receive the drop.
                hitTest = dgvFresh.HitTest(p.X, p.Y);
                int m = hitTest.RowIndex;

                if (m >= 0)
                {
                    // Setting CurrentCell selects the row and scrolls it into view. Column 1 must
                    // exist and be visible, or the setter throws.
                    dgvFresh.CurrentCell = dgvFresh.Rows[m].Cells[1];
                }
                else
                {
                    // Each DragOver event outside the rows moves the selection up one row, so
                    // hovering there keeps stepping upward until row 0.
                    if (dgvFresh.CurrentRow.Index > 0)
                    {
                        dgvFresh.CurrentCell = dgvFresh.Rows[dgvFresh.CurrentRow.Index - 1].Cells[1];
                    }
                }
            }
            catch (Exception te)
            {
                System.Diagnostics.Debug.WriteLine(te.ToString());
            }
        }
        /// <summary>
        /// Selected row indices are collected from the bottom up, so each removal leaves the
        /// remaining lower indices valid.
        /// </summary>
        private void tsmU1_Click(object sender, EventArgs e)
        {
            // Indices are collected first because removing rows during the scan would shift the
            // rows that have not been checked yet.
            List<int> lstIndex = new List<int>();
            //选中图片后从后往前删除
            for (int i = dgvFresh.RowCount - 1; i >= 0; i--)
            {
                if (dgvFresh.Rows[i].Selected) lstIndex.Add(i);
            }
            foreach (int i in lstIndex)
            {
                // Only grid rows are removed; entries already stored in oCommonConfig or a panel's
                // icon list for those rows remain.
                dgvFresh.Rows.RemoveAt(i);
            }
        }
        /// <summary>
        /// Double-clicking a row loads a BMP from disk and stores it the same way as a drop. The
        /// panel's icon list is not updated on this path.
        /// </summary>
        private void dgvFresh_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A double-click on the column header gives RowIndex -1 and is ignored.
            if (e.RowIndex < 0) return;
            string filePath = HDLPF.OpenFileDialog("BMP Image|*.bmp", "Add Icons");

            // A null or empty path is treated as no file chosen, and nothing changes.
            if (filePath == null || filePath == "") return;
            // Image.FromFile keeps the file locked while the image is alive.
            Image picImage = Image.FromFile(filePath);

            // This handler has no try/catch, so a missing or malformed resolution text, or an
            // unreadable file above, throws out of the event.
            string strResolution = (sender as DataGridView)[2, e.RowIndex].Value.ToString();
            int intIconWidth = Convert.ToInt32(strResolution.Split('*')[0].ToString());
            int intIconHeight = Convert.ToInt32(strResolution.Split('*')[1].ToString());
            // Same exact-size rule as the drop path. A rejected file only shows the message.
            if (picImage.Width != intIconWidth || picImage.Height != intIconHeight)
            {
                // Unlike the drop path, no space separates the INI text from the size.
                MessageBox.Show(CsConst.mstrINIDefault.IniReadValue("Public", "99811", "") + intIconWidth.ToString() + "*" + intIconHeight.ToString());
            }
            else
            {
                // The families and keys match the drop handler, so dropping on a row and
                // double-clicking that row write the same configuration entry. A device in none of
                // the families only shows the loaded image in column 3 and stores nothing.
                if (FourCunTouchPanleDeviceType.intFangZeDimmerDeviceType.Contains(SelDeviceType))
                {
                    if (e.RowIndex == 0 || e.RowIndex == 1 || e.RowIndex == 2)
                    {
                        CommonConfig.ArayImageToByteList temp = new CommonConfig.ArayImageToByteList();
                        // Example: a double-click on row 2 gives channelNo 3.
                        temp.largeType = 1; temp.smallType = 12; temp.isSaveImage = true; temp.channelNo = (byte)(e.RowIndex + 1);
                        temp.AttributeID = 11; temp.ImgType = 0;
                        // The cast to Bitmap holds for BMP files that Image.FromFile loads.
                        temp.ArrayImageToByteBuf = ConvertoByte((Bitmap)picImage);
                        if (oCommonConfig != null)
                        {
                            // The upsert works as in the drop path: an existing key only gets new
                            // bytes.
                            if (oCommonConfig.arayImageToBytelist.Find(P => P.largeType == temp.largeType && P.smallType == temp.smallType && P.channelNo == temp.channelNo) == null)
                                oCommonConfig.arayImageToBytelist.Add(temp);
                            else
                                oCommonConfig.arayImageToBytelist.Find(P => P.largeType == temp.largeType && P.smallType == temp.smallType && P.channelNo == temp.channelNo).ArrayImageToByteBuf = temp.ArrayImageToByteBuf;

                            byteToImage = ByteToImage(temp.ArrayImageToByteBuf, intIconWidth, intIconHeight);
                        }
                    }
                    else if (e.RowIndex == 3 || e.RowIndex == 4 || e.RowIndex == 5)
                    {
                        CommonConfig.ArayImageToByteList temp = new CommonConfig.ArayImageToByteList();
                        // Example: row 5 gives channelNo 3.
                        temp.largeType = 4; temp.smallType = 1; temp.isSaveImage = true; temp.channelNo = (byte)(e.RowIndex - 2);
                        temp.AttributeID = 9; temp.ImgType = 0;
                        temp.ArrayImageToByteBuf = ConvertoByte((Bitmap)picImage);
                        if (oCommonConfig != null)
                        {
                            if (oCommonConfig.arayImageToBytelist.Find(P => P.largeType == temp.largeType && P.smallType == temp.smallType && P.channelNo == temp.channelNo) == null)
                                oCommonConfig.arayImageToBytelist.Add(temp);
                            else
                                oCommonConfig.arayImageToBytelist.Find(P => P.largeType == temp.largeType && P.smallType == temp.smallType && P.channelNo == temp.channelNo).ArrayImageToByteBuf = temp.ArrayImageToByteBuf;

                            byteToImage = ByteToImage(temp.ArrayImageToByteBuf, intIconWidth, intIconHeight);
                        }
                    }
                    else if (e.RowIndex == 6)
                    {
                        CommonConfig.ArayImageToByteList temp = new CommonConfig.ArayImageToByteList();
                        temp.largeType = 1; temp.smallType = 12; temp.isSaveImage = true; temp.channelNo = 1;
                        // As in the drop path, row 6 is keyed by ImgType 1, with channelNo fixed
                        // at 1.
                        temp.AttributeID = 11; temp.ImgType = 1;
                        temp.ArrayImageToByteBuf = ConvertoByte((Bitmap)picImage);
                        if (oCommonConfig != null)
                        {
                            if (oCommonConfig.arayImageToBytelist.Find(P => P.largeType == temp.largeType && P.smallType == temp.smallType && P.ImgType == temp.ImgType) == null)
                                oCommonConfig.arayImageToBytelist.Add(temp);
                            else
                                oCommonConfig.arayImageToBytelist.Find(P => P.largeType == temp.largeType && P.smallType == temp.smallType && P.ImgType == temp.ImgType).ArrayImageToByteBuf = temp.ArrayImageToByteBuf;

                            byteToImage = ByteToImage(temp.ArrayImageToByteBuf, intIconWidth, intIconHeight);
                        }
                    }
                    (sender as DataGridView)[3, e.RowIndex].Value = byteToImage;
                }
                else if (FourCunTouchPanleDeviceType.intFangZeMusicDeviceType.Contains(SelDeviceType))
                {
                    // As in the drop path, only row 0 stores anything for this family.
                    if (e.RowIndex == 0)
                    {
                        CommonConfig.ArayImageToByteList temp = new CommonConfig.ArayImageToByteList();
                        temp.largeType = 9; temp.smallType = 1; temp.isSaveImage = true; temp.channelNo = 1;
                        temp.AttributeID = 6; temp.ImgType = 0;
                        temp.ArrayImageToByteBuf = ConvertoByte((Bitmap)picImage);
                        if (oCommonConfig != null)
                        {
                            if (oCommonConfig.arayImageToBytelist.Find(P => P.largeType == temp.largeType && P.smallType == temp.smallType && P.channelNo == temp.channelNo) == null)
                                oCommonConfig.arayImageToBytelist.Add(temp);
                            else
                                oCommonConfig.arayImageToBytelist.Find(P => P.largeType == temp.largeType && P.smallType == temp.smallType && P.channelNo == temp.channelNo).ArrayImageToByteBuf = temp.ArrayImageToByteBuf;
                           
                            byteToImage = ByteToImage(temp.ArrayImageToByteBuf, intIconWidth, intIconHeight);
                        }
                    }
                    (sender as DataGridView)[3, e.RowIndex].Value = byteToImage;
                }
                else if (FourCunTouchPanleDeviceType.intFangZeDeviceType.Contains(SelDeviceType) &&
                            !FourCunTouchPanleDeviceType.intFangZeDimmerDeviceType.Contains(SelDeviceType) &&
                            !FourCunTouchPanleDeviceType.intFangZeMusicDeviceType.Contains(SelDeviceType))
                {
                    // With no icon-set type selected, the chosen file is discarded without any
                    // message.
                    if (cbFreshType.SelectedIndex < 0) return;
                    // The mapping from icon set to largeType and smallType is the same as in the
                    // drop handler.
                    if (cbFreshType.SelectedIndex == 0)
                    {
                        CommonConfig.ArayImageToByteList temp = new CommonConfig.ArayImageToByteList();
                        temp.largeType = 7; temp.smallType = 0; temp.isSaveImage = true; temp.channelNo = 1;
                        // The (byte) cast means row 256 would share an entry with row 0.
                        temp.AttributeID = 14; temp.ImgType = (byte)e.RowIndex;
                        temp.ArrayImageToByteBuf = ConvertoByte((Bitmap)picImage);
                        if (oCommonConfig != null)
                        {
                            if (oCommonConfig.arayImageToBytelist.Find(P => P.largeType == temp.largeType && P.smallType == temp.smallType && P.ImgType == temp.ImgType) == null)
                                oCommonConfig.arayImageToBytelist.Add(temp);
                            else
                                oCommonConfig.arayImageToBytelist.Find(P => P.largeType == temp.largeType && P.smallType == temp.smallType && P.ImgType == temp.ImgType).ArrayImageToByteBuf = temp.ArrayImageToByteBuf;

                            byteToImage = ByteToImage(temp.ArrayImageToByteBuf, intIconWidth, intIconHeight);
                        }
                        (sender as DataGridView)[3, e.RowIndex].Value = byteToImage;
                    }
                    else if(cbFreshType.SelectedIndex ==1)
                    {
                        CommonConfig.ArayImageToByteList temp = new CommonConfig.ArayImageToByteList();
                        temp.largeType = 8; temp.smallType = 2; temp.isSaveImage = true; temp.channelNo = 1;
                        temp.AttributeID = 17; temp.ImgType = (byte)e.RowIndex;
                        temp.ArrayImageToByteBuf = ConvertoByte((Bitmap)picImage);
                        if (oCommonConfig != null)
                        {
                            if (oCommonConfig.arayImageToBytelist.Find(P => P.largeType == temp.largeType && P.smallType == temp.smallType && P.ImgType == temp.ImgType) == null)
                                oCommonConfig.arayImageToBytelist.Add(temp);
                            else
                                oCommonConfig.arayImageToBytelist.Find(P => P.largeType == temp.largeType && P.smallType == temp.smallType && P.ImgType == temp.ImgType).ArrayImageToByteBuf = temp.ArrayImageToByteBuf;

                            byteToImage = ByteToImage(temp.ArrayImageToByteBuf, intIconWidth, intIconHeight);
                        }
                        (sender as DataGridView)[3, e.RowIndex].Value = byteToImage;
                    }
                    else if (cbFreshType.SelectedIndex == 2)
                    {
                        // With set 2, ImgType again follows the row index, as with sets 0 and 1.
                        CommonConfig.ArayImageToByteList temp = new CommonConfig.ArayImageToByteList();
                        temp.largeType = 19; temp.smallType = 0; temp.isSaveImage = true; temp.channelNo = 1;
                        temp.AttributeID = 11; temp.ImgType = (byte)e.RowIndex;
                        temp.ArrayImageToByteBuf = ConvertoByte((Bitmap)picImage);
                        if (oCommonConfig != null)
                        {
                            if (oCommonConfig.arayImageToBytelist.Find(P => P.largeType == temp.largeType && P.smallType == temp.smallType && P.ImgType == temp.ImgType) == null)
                                oCommonConfig.arayImageToBytelist.Add(temp);
                            else
                                oCommonConfig.arayImageToBytelist.Find(P => P.largeType == temp.largeType && P.smallType == temp.smallType && P.ImgType == temp.ImgType).ArrayImageToByteBuf = temp.ArrayImageToByteBuf;

                            byteToImage = ByteToImage(temp.ArrayImageToByteBuf, intIconWidth, intIconHeight);
                        }
                        (sender as DataGridView)[3, e.RowIndex].Value = byteToImage;
                    }

                }
                else
                {
                    (sender as DataGridView)[3, e.RowIndex].Value = (Bitmap)picImage;
                }

            }
        }
        #endregion       
        #region One
         
        /// <summary>
        /// Packs a monochrome bitmap into column-major pages of 8 rows: each byte holds one pixel
        /// column of an 8-row band, with bit k set when row (band*8 + k) is pure black (R=G=B=0).
        /// Any other colour, including dark grey, counts as white. Returns null for a null bitmap
        /// or if anything throws.
        /// </summary>
        public static byte[] ConvertoByte(Bitmap myBitmap)
        {
            // The catch returns null, so a caller gets null both for a null bitmap and for any
            // failure during packing.
            try
            {
                if (myBitmap == null) return null;
                // Pixels are read from a new bitmap built from a clone, never from the caller's
                // bitmap.
                Bitmap pic = new Bitmap(myBitmap.Clone() as Image);
                // Byte count assumes the height is a multiple of 8; leftover rows below the last
                // full band are dropped. Example: a 32*24 icon gives 32*24/8 = 96 bytes, 3 bands
                // of 32 columns.
                int byteCount = pic.Width * pic.Height / 8;
                int intCount = 0;
                // The array size uses the full height. When the height is not a multiple of 8,
                // trailing bytes stay zero. Example: 10*12 gives 15 bytes, of which the loops
                // write 10.
                byte[] bytPic = new byte[byteCount];
                // Bytes are written band by band, left to right within a band, so byte index =
                // band*width + column; ByteToImage reads with the same formula and both must
                // change together.
                for (int j = 0; j < (pic.Height / 8); j++)
                {
                    // Each pass of the outer loop covers one 8-row band across the full width.
                    for (int i = 0; i < pic.Width; i++)
                    {
                        int tmp = 0;
                        for (int k = 0; k < 8; k++)
                        {
                            // Rows j*8 to j*8+7 stay inside the bitmap because j runs only over
                            // full bands.
                            Color color = pic.GetPixel(i, (j * 8) + k);
                            // Alpha is ignored, so a pixel with zero red, green and blue counts as
                            // black even if it is fully transparent.
                            if (color.R == 0 && color.G == 0 && color.B == 0)
                            {
                                // Bit 0 is the top row of the band and bit 7 the bottom. Example:
                                // only rows 0 and 2 black gives 1 + 4 = 5.
                                tmp += (1 << k);
                            }
                        }
                        // tmp cannot exceed 255 because k runs 0 to 7, so the cast keeps every
                        // bit.
                        bytPic[intCount] = (byte)tmp;
                        // intCount equals j*width + i at this point, the index ByteToImage reads
                        // back.
                        intCount += 1;
                    }
                }
                return bytPic;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Inverse of ConvertoByte for the same width and height: set bits become black pixels and
        /// clear bits white. Rows past the last full 8-row band are left at the bitmap's initial
        /// transparent value. The array must hold at least (height/8)*width bytes, or the indexer
        /// throws.
        /// </summary>
        public static Image ByteToImage(byte[] bytImage, int width, int height)
        {
            // A null buffer gives a null image, which is what column 3 receives when packing
            // failed.
            if (bytImage == null) return null;
            // SetPixel is used below, and it works on this non-indexed 32-bit format.
            Bitmap bit = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            // Example: a height of 24 gives 3 bands, and a height of 20 gives 2, leaving rows
            // 16-19 untouched.
            for (int j = 0; j < (height / 8); j++)
            {
                for (int i = 0; i < width; i++)
                {
                    // Same layout as ConvertoByte: band j, column i lives at j*width + i.
                    byte tmp = bytImage[j * width + i];
                    // Bit k maps to row j*8 + k, matching ConvertoByte. Example: byte 5 turns rows
                    // 0 and 2 of the band black and the other six white.
                    for (int k = 0; k < 8; k++)
                    {
                        //按位与(&)：是指如果对应位都拥有才为1，否则为0。
                        if ((tmp & (1 << k)) == (1 << k))
                        {
                            // Set bits become opaque black.
                            bit.SetPixel(i, j * 8 + k, Color.Black);
                        }
                        else
                        {
                            // Clear bits become opaque white, so every pixel in a full band is
                            // opaque.
                            bit.SetPixel(i, j * 8 + k, Color.White);
                        }
                    }
                }
            }
            // The bitmap is returned as an Image, and it shows the thresholded pixels rather than
            // the source image.
            return bit;
        }
        #endregion
        /// <summary>
        /// The body is empty, so checking or unchecking this box has no effect through this
        /// handler.
        /// </summary>
        private void chbAllIcons_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
