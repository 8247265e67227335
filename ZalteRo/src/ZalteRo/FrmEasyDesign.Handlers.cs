/*
 * Lists in-range channels of online devices in per-category grids, turns selected rows into
 * control targets, and runs device actions from the context menus and toolbars. Every grid built
 * by AddDeviceRows shares one positional layout that the handlers read by index: 0 channel, 1
 * subnet, 2 device, 3 remark, 4 model, 5 title, 6 state image, 7 DIndex, 8 level, 9 device type.
 * Each target handler clears dgvTargetTmp and then calls AddTargetRow for each row. AddTargetRow
 * appends to both dgvTargetTmp and the shared target view, so the main list grows while the
 * temporary one holds only the latest batch. Remark and temperature actions send one request per
 * row and read the answer from CsConst.myReceiveTmp once the send returns true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 目标创建窗口的设备列表(灯光、继电器、DMX、窗帘、音乐、按键)、右键菜单和工具栏：
    /// 列出在线设备的通道，按选中的通道建目标(放进目标列表和 dgvTargetTmp)，读/存通道备注，改设备名，打开设备
    /// </summary>
    public partial class FrmEasyDesign : Form
    {
        /// <summary>
        /// 编辑目标按钮的两个状态，也是 imgList2 里图片的序号(按钮 Tag 开始为 0：窗口打开时目标可编辑)
        /// </summary>
        private enum ButtonStatus
        {
            Delete = 0,
            Show = 1,
        }

        /// <summary>
        /// 打开过的设备里这个 DIndex 的那个(是 T 类型时)，没有时为空
        /// </summary>
        private static IEnumerable<T> OpenedDevices<T>(int DIndex) where T : class
        {
            // This yields zero or one item, so callers use FirstOrDefault. The as-cast makes an
            // opened device of another class look the same as no device.
            T oDevice = RENVETOSysPF.GetPublicDevice(DIndex) as T;
            if (oDevice != null) yield return oDevice;
        }

        #region 列表
        /// <summary>
        /// 临时目标表(隐藏)：序号、子网、设备、控制类型、参数1~4，拖到按键时从这里取命令
        /// </summary>
        private void CreatDatagridview()
        {
            // Without the blank new-row line, RowCount equals the real row count, which
            // AddTargetRow uses for numbering. Rows are later added positionally in this same
            // order of eight values.
            dgvTargetTmp.AllowUserToAddRows = false;
            dgvTargetTmp.Columns.Clear();
            foreach (string strName in new[] { "clNo", "clSubnet", "clDevice", "clType", "clParam1", "clParam2", "clParam3", "clParam4" })
                dgvTargetTmp.Columns.Add(strName, strName);
        }

        /// <summary>
        /// 设备的型号和设备名放进“选择型号”“选择设备”的下拉项
        /// </summary>
        private void FillChooseLists(List<DevOnLine> devices, ToolStripDropDownButton tsModel, ToolStripDropDownButton tsDevice)
        {
            tsModel.DropDownItems.Clear();
            tsDevice.DropDownItems.Clear();
            foreach (DevOnLine devOnLine in devices)
            {
                // Element 0 of the display information serves as the short model name. Each model
                // is added once, matched by text, while a device name is added for every device,
                // duplicates included.
                string strShort = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(devOnLine.DeviceType)[0];
                if (!tsModel.DropDownItems.Cast<ToolStripItem>().Any(p => p.Text == strShort)) tsModel.DropDownItems.Add(strShort);
                tsDevice.DropDownItems.Add(devOnLine.DevName);
            }
        }

        /// <summary>
        /// 一个设备的 intCount 个通道放进表格：通道、子网、设备、备注、型号、标题、图片、DIndex、调光值、类型、标题；
        /// 同一设备的行同一底色
        /// </summary>
        private void AddDeviceRows(DataGridView dgv, DevOnLine devOnLine, int intCount, object objImage, string strTag, int iColorSet)
        {
            string strShort = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(devOnLine.DeviceType)[0];
            // DevName must contain a backslash. For example, "1-20\Hall" with model "M" gives the
            // title "Hall\r\n[M]".
            string strDisplayTitle = (devOnLine.DevName.Split('\\')[1].ToString() + "\r\n[" + strShort + "]").Trim();
            // 没有简易编程参数的设备也按列出的通道数建备注数组，表格里改的备注记在这里
            if (devOnLine.myEasyDesignChannelRemark == null || devOnLine.myEasyDesignChannelRemark.Count == 0)
                devOnLine.myEasyDesignChannelRemark = new List<string[]> { new string[intCount] };
            // Channels are numbered from 1, and channel i2 reads remark slot i2 - 1. A null slot,
            // as in a freshly created array, or a remark array shorter than intCount leaves the
            // row showing mstrUnRead.
            for (int i2 = 1; i2 <= intCount; i2++)
            {
                string strSceneRemark = CsConst.mstrUnRead;
                if (devOnLine.myEasyDesignChannelRemark != null && devOnLine.myEasyDesignChannelRemark.Count > 0)
                {
                    string[] sRemark = devOnLine.myEasyDesignChannelRemark[0];
                    if (sRemark != null && sRemark.Length >= intCount && sRemark[i2 - 1] != null)
                        strSceneRemark = sRemark[i2 - 1];
                }
                object[] objValues = { i2.ToString(), devOnLine.bytSub.ToString(), devOnLine.bytDev.ToString(), strSceneRemark, strShort, strDisplayTitle,
                    objImage, devOnLine.intDIndex.ToString(), strTag, devOnLine.DeviceType.ToString(), strDisplayTitle };
                DataGridViewRow newRow = new DataGridViewRow();
                // The 11 values are cut to the grid's column count, so grids with fewer columns
                // accept the same call.
                newRow.CreateCells(dgv, objValues.Take(dgv.ColumnCount).ToArray());
                dgv.Rows.Add(newRow);
                // The caller advances iColorSet once per device and wraps it at colorAry.Length,
                // so with 4 colours the fifth device reuses colour 0. The second tinted cell is
                // skipped when the grid has no column at intChannelIndex.
                dgv.Rows[dgv.RowCount - 1].Cells[0].Style.BackColor = CsConst.colorAry[iColorSet];
                dgv.Rows[dgv.RowCount - 1].Cells[0].Style.SelectionBackColor = CsConst.colorAry[iColorSet];
                if (dgv.ColumnCount > intChannelIndex)
                {
                    dgv.Rows[dgv.RowCount - 1].Cells[intChannelIndex].Style.BackColor = CsConst.colorAry[iColorSet];
                    dgv.Rows[dgv.RowCount - 1].Cells[intChannelIndex].Style.SelectionBackColor = CsConst.colorAry[iColorSet];
                }
            }
        }

        /// <summary>
        /// 显示全部：1 灯光(调光模块，及简易编程的灯光组)、2 继电器、3 DMX 的在线设备的全部通道
        /// </summary>
        private void getLightingList(int intType)
        {
            RENVETOSysPF.IniDeviceChannelRemark();
            // Any intType other than 2 or 3 selects the lighting grid and the dimmer type list.
            DataGridView dgv = intType == 2 ? dgvRelay : intType == 3 ? dgvDMX : (DataGridView)dgvLighting;
            int[] arayTypes = intType == 2 ? RelayDeviceTypeList.RENVETORelayDeviceTypeList
                : intType == 3 ? DMXDeviceTypeList.HDLDMXDeviceTypeList : DimmerDeviceType.RENVETODimmerDeviceTypeList;
            // For type 1, a device also qualifies through its simple-design parameters even when
            // its type is not in the dimmer list.
            List<DevOnLine> devices = CsConst.myOnlines.Where(p => arayTypes.Contains(p.DeviceType)
                || (intType == 1 && p.isHasSimpleDesign && p.bytSimpleParam != null)).ToList();
            FillChooseLists(devices, intType == 2 ? tsR2 : intType == 3 ? tsD2 : tsL2, intType == 2 ? tsR3 : intType == 3 ? tsD3 : tsL3);
            dgv.Rows.Clear();
            int iColorSet = 0;
            foreach (DevOnLine devOnLine in devices)
            {
                int intCount = 0;
                if (devOnLine.isHasSimpleDesign && devOnLine.bytSimpleParam != null)
                {
                    // bytSimpleParam is read as 3-byte records, and only records whose first byte
                    // is 0x01 add their third byte. For example, 01 00 04 02 00 03 01 00 02 gives
                    // 4 + 2 = 6 channels. A trailing partial record is ignored because of the i +
                    // 2 bound.
                    for (int i = 0; i + 2 < devOnLine.bytSimpleParam.Length; i += 3)
                        if (devOnLine.bytSimpleParam[i] == 0x01) intCount += devOnLine.bytSimpleParam[i + 2];
                }
                else
                    intCount = Convert.ToInt32(DeviceTypeList.GetMaxValueFromPublicModeGroup(devOnLine.DeviceType));
                // A device with no channels gets no rows and does not use up a colour.
                if (intCount == 0) continue;
                // Only dimmer and DMX devices get "0" in the level column. That value makes the
                // level cell editable in dgvLighting_CellClick and lets RowLevel parse it, while
                // other devices keep mstrInvalid.
                string strTag = CsConst.mstrInvalid;
                if (DimmerDeviceType.RENVETODimmerDeviceTypeList.Contains(devOnLine.DeviceType) || DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(devOnLine.DeviceType))
                    strTag = "0";
                AddDeviceRows(dgv, devOnLine, intCount, imgList.Images[0], strTag, iColorSet);
                iColorSet++;
                if (iColorSet >= CsConst.colorAry.Length) iColorSet = 0;
            }
        }

        /// <summary>
        /// 显示全部窗帘模块的通道
        /// </summary>
        private void getCurtainDevice()
        {
            RENVETOSysPF.IniDeviceChannelRemark();
            List<DevOnLine> devices = CsConst.myOnlines.Where(p => CurtainDeviceTypeList.RENVETOCurtainModuleDeviceType.Contains(p.DeviceType)).ToList();
            FillChooseLists(devices, tsC2, tsC3);
            dgvCurtain.Rows.Clear();
            int iColorSet = 0;
            foreach (DevOnLine devOnLine in devices)
            {
                // A zero channel count is not skipped here, so such a device adds no rows but
                // still advances the colour.
                AddDeviceRows(dgvCurtain, devOnLine, Convert.ToInt32(DeviceTypeList.GetMaxValueFromPublicModeGroup(devOnLine.DeviceType)), img2.Images[0], CsConst.mstrInvalid, iColorSet);
                iColorSet++;
                if (iColorSet >= CsConst.colorAry.Length) iColorSet = 0;
            }
        }

        /// <summary>
        /// 显示全部音乐设备(每个设备一行)
        /// </summary>
        private void getMusicDevice()
        {
            RENVETOSysPF.IniDeviceChannelRemark();
            List<DevOnLine> devices = CsConst.myOnlines.Where(p => AudioDeviceTypeList.AudioBoxDeviceTypeList.Contains(p.DeviceType)).ToList();
            FillChooseLists(devices, tsM2, tsM3);
            dgvMusic.Rows.Clear();
            int iColorSet = 0;
            foreach (DevOnLine devOnLine in devices)
            {
                // Column 0 is overwritten with the running row count, so devices are numbered 1,
                // 2, 3 instead of each showing channel 1.
                AddDeviceRows(dgvMusic, devOnLine, 1, false, CsConst.mstrInvalid, iColorSet);
                dgvMusic[0, dgvMusic.RowCount - 1].Value = dgvMusic.RowCount;
                iColorSet++;
                if (iColorSet >= CsConst.colorAry.Length) iColorSet = 0;
            }
        }

        /// <summary>
        /// 显示全部面板的按键(DLP 按页数乘 4，彩色 DLP 乘 6)
        /// </summary>
        private void getButtonDevice()
        {
            RENVETOSysPF.IniDeviceChannelRemark();
            List<DevOnLine> devices = CsConst.myOnlines.Where(p => NormalPanelDeviceTypeList.RENVETONormalPanelDeviceTypeList.Contains(p.DeviceType)
                || DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(p.DeviceType)
                || NormalPanelDeviceTypeList.mintHotelACPanelWithKey.Contains(p.DeviceType)
                || VingcardDeviceTypeList.mintVindcardDviceType.Contains(p.DeviceType)
                || EnviroNewDeviceTypeList.EnviroNewPanelDeviceTypeList.Contains(p.DeviceType)).ToList();
            FillChooseLists(devices, tsB2, tsB3);
            dgvButton.Rows.Clear();
            int iColorSet = 0;
            foreach (DevOnLine devOnLine in devices)
            {
                // For example, a plain DLP whose group maximum is 2 lists 8 keys, and a colourful
                // DLP with the same maximum lists 12. The first branch excludes colourful types,
                // so they reach only the second.
                int iMaxValue = Convert.ToInt32(DeviceTypeList.GetMaxValueFromPublicModeGroup(devOnLine.DeviceType));
                if (DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList.Contains(devOnLine.DeviceType)
                    && !DLPPanelDeviceTypeList.ColorfulDLPDeviceType.Contains(devOnLine.DeviceType))
                    iMaxValue *= 4;
                else if (DLPPanelDeviceTypeList.ColorfulDLPDeviceType.Contains(devOnLine.DeviceType))
                    iMaxValue *= 6;
                AddDeviceRows(dgvButton, devOnLine, iMaxValue, img3.Images[0], CsConst.mstrInvalid, iColorSet);
                iColorSet++;
                if (iColorSet >= CsConst.colorAry.Length) iColorSet = 0;
            }
        }
        #endregion

        #region 建目标
        /// <summary>
        /// 当前页的灯光类表格(灯光、继电器、DMX)
        /// </summary>
        private DataGridView CurrentLightingGrid()
        {
            // Every tab other than the relay and DMX pages, including the curtain, music and
            // button pages, yields dgvLighting.
            if (tabDevice.SelectedTab == tabPage5) return dgvRelay;
            if (tabDevice.SelectedTab == tabPage6) return dgvDMX;
            return dgvLighting;
        }

        /// <summary>
        /// 表格的选中行，按行号排序
        /// </summary>
        private static List<DataGridViewRow> SelectedRowsInOrder(DataGridView dgv)
        {
            // The current row is used when nothing is selected, and the list is empty when there
            // is neither. Sorting by Index makes targets follow grid order rather than click
            // order.
            List<DataGridViewRow> rows = dgv.SelectedRows.Cast<DataGridViewRow>().ToList();
            if (rows.Count == 0 && dgv.CurrentRow != null) rows.Add(dgv.CurrentRow);
            return rows.OrderBy(p => p.Index).ToList();
        }

        /// <summary>
        /// 一个目标(控制类型 bytType，参数按 SetParams 显示)加到临时目标表和目标列表
        /// </summary>
        private void AddTargetRow(byte bytType, string strSubnet, string strDevice, byte bytParam1, byte bytParam2, byte bytParam3, byte bytParam4, int wdDeviceType)
        {
            // SetParams receives the type text and all four parameters by reference and may
            // rewrite them for the device type, so both grids show formatted text rather than raw
            // bytes.
            string strType = RENVETOSysPF.InquireKeyFunTypeStringFromDB(bytType);
            string p1 = bytParam1.ToString(), p2 = bytParam2.ToString(), p3 = bytParam3.ToString(), p4 = bytParam4.ToString();
            RENVETOSysPF.SetParams(ref strType, ref p1, ref p2, ref p3, ref p4, wdDeviceType);
            dgvTargetTmp.Rows.Add(dgvTargetTmp.RowCount + 1, strSubnet, strDevice, strType, p1, p2, p3, p4);
            DataGridView dgvTarget = TargetTemplates.myTagetsView.dgvTarget;
            dgvTarget.Rows.Add(dgvTarget.RowCount + 1, strSubnet, strDevice, strType, p1, p2, p3, p4);
        }

        /// <summary>
        /// 调光值列(第 8 列)是数字时为它，否则按图片：关为 0，开为 100
        /// </summary>
        private static byte RowLevel(DataGridViewRow row)
        {
            byte bytLevel;
            // Cell 8 holding "60" gives 60 and "0" gives 0. mstrInvalid does not parse, so the
            // result falls back to the image: tag 0 gives 0, and any other tag, no tag or no image
            // gives 100.
            if (row.Cells[8].Value != null && byte.TryParse(row.Cells[8].Value.ToString(), out bytLevel)) return bytLevel;
            Image img = row.Cells[6].Value as Image;
            return (byte)(img != null && img.Tag != null && Convert.ToInt32(img.Tag) == 0 ? 0 : 100);
        }

        /// <summary>
        /// 建单路目标：选中的每个通道一个单路调节(0x59)，亮度为该行的调光值
        /// </summary>
        private void creatTargetInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Parameter 1 is the channel from column 0 and parameter 2 the level. Columns 1, 2 and
            // 9 must hold values, because ToString is called on them.
            dgvTargetTmp.Rows.Clear();
            foreach (DataGridViewRow row in SelectedRowsInOrder(CurrentLightingGrid()))
                AddTargetRow(0x59, row.Cells[1].Value.ToString(), row.Cells[2].Value.ToString(), Convert.ToByte(row.Cells[0].Value.ToString()),
                    RowLevel(row), 0, 0, Convert.ToInt32(row.Cells[9].Value.ToString()));
        }

        /// <summary>
        /// 建广播回路目标：选中行的每个设备一个广播回路(0x65)，亮度为第一个选中通道的调光值
        /// </summary>
        private void tsm2_Click(object sender, EventArgs e)
        {
            dgvTargetTmp.Rows.Clear();
            // Rows are grouped by DIndex in column 7, and groups keep their first row's order. So
            // with channels 3 and 1 of one device selected, sorting puts channel 1 first and its
            // level is used.
            foreach (var device in SelectedRowsInOrder(CurrentLightingGrid()).GroupBy(p => p.Cells[7].Value.ToString()))
            {
                DataGridViewRow row = device.First();
                AddTargetRow(0x65, row.Cells[1].Value.ToString(), row.Cells[2].Value.ToString(), 0, RowLevel(row), 0, 0, Convert.ToInt32(row.Cells[9].Value.ToString()));
            }
        }

        /// <summary>
        /// 窗帘目标：选中的每个窗帘一个窗帘开关(0x5C)，状态为图片的(1 开，2 关，0 停)
        /// </summary>
        private void tsmC1_Click(object sender, EventArgs e)
        {
            dgvTargetTmp.Rows.Clear();
            foreach (DataGridViewRow row in SelectedRowsInOrder(dgvCurtain))
            {
                Image img = row.Cells[6].Value as Image;
                // A missing image or tag counts as state 1, the same start state
                // dgvCurtain_CellClick assumes for an untouched row.
                byte bytState = (byte)(img == null || img.Tag == null ? 1 : Convert.ToInt32(img.Tag));
                AddTargetRow(0x5C, row.Cells[1].Value.ToString(), row.Cells[2].Value.ToString(), Convert.ToByte(row.Cells[0].Value.ToString()),
                    bytState, 0, 0, Convert.ToInt32(row.Cells[9].Value.ToString()));
            }
        }

        /// <summary>
        /// 音乐目标：选中的每个设备一个音乐控制(0x67)，播放(种类 4 操作 1)
        /// </summary>
        private void tsmM1_Click(object sender, EventArgs e)
        {
            dgvTargetTmp.Rows.Clear();
            // The channel column is not read, so every selected device yields the same parameters
            // 4 and 1.
            foreach (DataGridViewRow row in SelectedRowsInOrder(dgvMusic))
                AddTargetRow(0x67, row.Cells[1].Value.ToString(), row.Cells[2].Value.ToString(), 4, 1, 0, 0, Convert.ToInt32(row.Cells[9].Value.ToString()));
        }

        /// <summary>
        /// 按键目标：选中的每个按键一个面板控制(0x5F)，按键号为参数2
        /// </summary>
        private void tsmB1_Click(object sender, EventArgs e)
        {
            dgvTargetTmp.Rows.Clear();
            // Parameter 1 stays 0 and the key number goes into parameter 2, so key 5 gives 0, 5,
            // 0, 0.
            foreach (DataGridViewRow row in SelectedRowsInOrder(dgvButton))
                AddTargetRow(0x5F, row.Cells[1].Value.ToString(), row.Cells[2].Value.ToString(), 0, Convert.ToByte(row.Cells[0].Value.ToString()), 0, 0, Convert.ToInt32(row.Cells[9].Value.ToString()));
        }

        /// <summary>
        /// 搜索结果的选中行复制到目标列表(单路调节，亮度 100)
        /// </summary>
        private void tsmAdd_Click(object sender, EventArgs e)
        {
            dgvTargetTmp.Rows.Clear();
            // Search rows hold eight columns, so the device type is at index 7 rather than 9,
            // following the copy order in tsbSearchlist_Click.
            foreach (DataGridViewRow row in SelectedRowsInOrder(dgvSeach))
                AddTargetRow(0x59, row.Cells[1].Value.ToString(), row.Cells[2].Value.ToString(), Convert.ToByte(row.Cells[0].Value.ToString()), 100, 0, 0, Convert.ToInt32(row.Cells[7].Value.ToString()));
        }

        private void tsmDelete_Click(object sender, EventArgs e)
        {
            // This clears all search results, not only the selected rows.
            dgvSeach.Rows.Clear();
        }
        #endregion

        #region 设备
        /// <summary>
        /// 右键菜单所在表格的当前行
        /// </summary>
        private static DataGridViewRow MenuRow(object sender)
        {
            // Only an item owned directly by a ContextMenuStrip opened over a DataGridView yields
            // a row. Submenu items, or a menu opened over another control, give null, and the
            // caller then does nothing.
            ToolStripItem item = sender as ToolStripItem;
            ContextMenuStrip cmsTmp = item == null ? null : item.Owner as ContextMenuStrip;
            DataGridView dgv = cmsTmp == null ? null : cmsTmp.SourceControl as DataGridView;
            return dgv == null ? null : dgv.CurrentRow;
        }

        private void cms_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DataGridView dgv = cms.SourceControl as DataGridView;
            // Cancelling when there is no grid or no rows keeps the menu from opening over an
            // empty list.
            e.Cancel = dgv == null || dgv.RowCount == 0;
        }

        /// <summary>
        /// 修改当前行设备的名字(备注)
        /// </summary>
        private void tsm3_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = MenuRow(sender);
            if (row == null) return;
            // The device is found by the DIndex in column 7, and the input box starts with the
            // part of DevName after the backslash.
            DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == Convert.ToInt32(row.Cells[7].Value.ToString()));
            if (online == null) return;
            string strName = InputText(((ToolStripItem)sender).Text, online.DevName.Split('\\')[1]);
            if (strName == null) return;
            // The local name and titles change only when ModifyDeviceMainRemark returns true.
            // Every row of this grid with the same DIndex gets the new title, so "Hall" with model
            // "M" becomes "Hall\r\n[M]". Other grids keep the old title until they are rebuilt.
            if (RENVETOSysPF.ModifyDeviceMainRemark(online.bytSub, online.bytDev, strName, online.DeviceType, online.strIP))
            {
                online.DevName = online.bytSub.ToString() + "-" + online.bytDev.ToString() + @"\" + strName;
                string strShort = DeviceTypeList.GetDisplayInformationFromPublicModeGroup(online.DeviceType)[0];
                foreach (DataGridViewRow r in row.DataGridView.Rows)
                    if (r.Cells[7].Value.ToString() == online.intDIndex.ToString())
                        r.Cells[5].Value = (strName + "\r\n[" + strShort + "]").Trim();
            }
        }

        /// <summary>
        /// The curtain, music and button menus reuse the same rename logic; MenuRow finds the grid
        /// from the clicked item.
        /// </summary>
        private void tsmC2_Click(object sender, EventArgs e) { tsm3_Click(sender, e); }

        private void tsmM2_Click(object sender, EventArgs e) { tsm3_Click(sender, e); }

        private void tsmB2_Click(object sender, EventArgs e) { tsm3_Click(sender, e); }

        /// <summary>
        /// 一行文字的输入框，取消时为 null
        /// </summary>
        private static string InputText(string strTitle, string strValue)
        {
            // The text is read inside the using block, before the form is disposed. Closing the
            // dialog any way other than OK returns null.
            using (Form frm = new Form())
            {
                TextBox txt = new TextBox { Text = strValue, Dock = DockStyle.Top };
                Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                frm.Text = strTitle;
                frm.ClientSize = new Size(260, 50);
                frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.Controls.Add(txt);
                frm.Controls.Add(btnOK);
                frm.AcceptButton = btnOK;
                return frm.ShowDialog() == DialogResult.OK ? txt.Text : null;
            }
        }

        /// <summary>
        /// 打开当前行设备的设置窗口
        /// </summary>
        private void tsmDFun1_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = MenuRow(sender);
            if (row == null) return;
            DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == Convert.ToInt32(row.Cells[7].Value.ToString()));
            if (online == null) return;
            // Nothing is shown when no form matches the device type.
            Form frm = RENVETOSysPF.OpenRightFormAccordingItsDeviceType(online.DevName, online.DeviceType, online.intDIndex);
            if (frm != null) RENVETOSysPF.FormShow(frm, online.DevName);
        }

        /// <summary>
        /// These menu items all open the device form through the same handler.
        /// </summary>
        private void tsmCFun1_Click(object sender, EventArgs e) { tsmDFun1_Click(sender, e); }

        private void tsmMFun1_Click(object sender, EventArgs e) { tsmDFun1_Click(sender, e); }

        private void tsmFun3_Click(object sender, EventArgs e) { tsmDFun1_Click(sender, e); }

        private void tsmFun2_Click(object sender, EventArgs e) { tsmDFun1_Click(sender, e); }

        /// <summary>
        /// 修改当前行面板的按键模式(设备要打开过)
        /// </summary>
        private void tsmFun1_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = MenuRow(sender);
            if (row == null) return;
            int DIndex = Convert.ToInt32(row.Cells[7].Value.ToString());
            // Only a device already returned by GetPublicDevice and derived from PanelBasic can be
            // edited; otherwise the click does nothing.
            PanelBasic tempPanel = OpenedDevices<PanelBasic>(DIndex).FirstOrDefault();
            if (tempPanel == null) return;
            // Subnet 1, device 20 and title "Hall\r\n[M]" give "1-20\Hall", since only the title's
            // first line is used.
            string strLoad = row.Cells[1].Value.ToString() + "-" + row.Cells[2].Value.ToString() + @"\" + row.Cells[5].Value.ToString().Split('\r')[0];
            new FrmEditPanelMode(strLoad, tempPanel, Convert.ToInt32(row.Cells[9].Value.ToString())).ShowDialog();
        }

        /// <summary>
        /// 读温度：当前行设备的温度(0xE3E7，回复第 26 字节)显示在备注列
        /// </summary>
        private void tsmTemperature_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = MenuRow(sender);
            if (row == null) return;
            DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == Convert.ToInt32(row.Cells[7].Value.ToString()));
            if (online == null) return;
            // The payload is the single byte 1. Byte 26 of the reply is cast to sbyte, so values
            // above 127 read as negative: 0xFB shows -5°C. Nothing is shown when the send returns
            // false.
            if (CsConst.mySends.AddBufToSndList(new byte[] { 1 }, 0xE3E7, online.bytSub, online.bytDev, false, false, true, false, online.strIP))
                MessageBox.Show(((sbyte)CsConst.myReceiveTmp.myRevBuf[26]).ToString() + "°C", online.DevName);
        }

        /// <summary>
        /// 剪贴板里的备注(一行一个)粘贴到当前表格选中行的备注列
        /// </summary>
        private void importRemarkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This targets column 3 of CurrentLightingGrid, so on any tab other than relay and DMX
            // it pastes into dgvLighting.
            RENVETOSysPF.PasteRemarkFromClipboardToDataGridView(CurrentLightingGrid(), 3, true);
        }
        #endregion

        #region 备注
        /// <summary>
        /// 读当前页全部通道的备注(0xF00E，回复第 26 字节起 20 字节)
        /// </summary>
        private void tsbAllRemark_Click(object sender, EventArgs e)
        {
            // The grid is the curtain grid on tabPage2, the button grid on tabPage3, and otherwise
            // the lighting-type grid. Each row sends its channel number from column 0, and a row
            // without a reply keeps its old remark.
            DataGridView dgv = tabDevice.SelectedTab == tabPage2 ? dgvCurtain : tabDevice.SelectedTab == tabPage3 ? dgvButton : CurrentLightingGrid();
            Cursor.Current = Cursors.WaitCursor;
            foreach (DataGridViewRow row in dgv.Rows)
            {
                DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == Convert.ToInt32(row.Cells[7].Value.ToString()));
                if (online == null) continue;
                byte[] arayTmp = new byte[] { Convert.ToByte(row.Cells[0].Value.ToString()) };
                if (CsConst.mySends.AddBufToSndList(arayTmp, 0xF00E, online.bytSub, online.bytDev, false, false, true, false, online.strIP))
                {
                    byte[] arayRemark = new byte[20];
                    // The 20 bytes starting at offset 26 of the reply become the remark text.
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, arayRemark, 0, 20);
                    row.Cells[3].Value = CommonFunction.Byte2String(arayRemark);
                }
                // The pause runs after every row, whether it was answered or not.
                HDLUDP.TimeBetwnNext(20);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 当前表格全部通道的备注写到设备(0xF010：通道、20 字节备注)
        /// </summary>
        private void SaveListRemark(DataGridView dgv)
        {
            Cursor.Current = Cursors.WaitCursor;
            foreach (DataGridViewRow row in dgv.Rows)
            {
                // Rows still showing mstrUnRead or mstrInvalid are skipped, so those texts are not
                // written to a device.
                string strRemark = row.Cells[3].Value == null ? "" : row.Cells[3].Value.ToString();
                if (strRemark == CsConst.mstrUnRead || strRemark == CsConst.mstrInvalid) continue;
                DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == Convert.ToInt32(row.Cells[7].Value.ToString()));
                if (online == null) continue;
                // Byte 0 is the channel and bytes 1 to 20 carry the remark; bytes not filled by
                // CopyRemarkBufferToSendBuffer stay 0.
                byte[] arayTmp = new byte[21];
                arayTmp[0] = Convert.ToByte(row.Cells[0].Value.ToString());
                RENVETOSysPF.CopyRemarkBufferToSendBuffer(CommonFunction.StringToByte(strRemark), arayTmp, 1);
                CsConst.mySends.AddBufToSndList(arayTmp, 0xF010, online.bytSub, online.bytDev, false, false, true, false, online.strIP);
                HDLUDP.TimeBetwnNext(20);
            }
            Cursor.Current = Cursors.Default;
        }

        private void tsL4_Click(object sender, EventArgs e)
        {
            SaveListRemark(CurrentLightingGrid());
        }

        private void tsC4_Click(object sender, EventArgs e)
        {
            SaveListRemark(dgvCurtain);
        }

        private void tsB4_Click(object sender, EventArgs e)
        {
            SaveListRemark(dgvButton);
        }
        #endregion

        #region 搜索
        /// <summary>
        /// 搜索：要搜的表格(搜索列表里勾选的，没有勾选时为全部)里备注或设备名含有输入文字的行放进搜索结果
        /// </summary>
        private void tsbSearchlist_Click(object sender, EventArgs e)
        {
            // Clearing comes before the empty-text check, so an empty search with chbSearch
            // checked just empties the results. Unchecked, new matches are appended after the old
            // ones.
            if (chbSearch.Checked) dgvSeach.Rows.Clear();
            string strText = tsbText.Text.Trim();
            if (strText == "") return;
            // SearchListTmp is used as it stands, so the grids ticked in
            // tsbList_DropDownItemClicked set the scope.
            List<DataGridView> grids = SearchListTmp.Count > 0 ? SearchListTmp
                : new List<DataGridView> { dgvLighting, dgvRelay, dgvDMX, dgvCurtain, dgvMusic, dgvButton };
            foreach (DataGridView dgv in grids)
            {
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    string strRemark = Convert.ToString(row.Cells[3].Value);
                    string strName = Convert.ToString(row.Cells[5].Value);
                    // The match is case-insensitive on the remark or the title, so "hall" matches
                    // "Hall\r\n[M]".
                    if (strRemark.IndexOf(strText, StringComparison.OrdinalIgnoreCase) < 0 && strName.IndexOf(strText, StringComparison.OrdinalIgnoreCase) < 0) continue;
                    // Columns 0 to 5 are copied, then DIndex and device type, so in the result
                    // grid DIndex is column 6 and device type column 7. The image and level are
                    // not copied.
                    dgvSeach.Rows.Add(row.Cells[0].Value, row.Cells[1].Value, row.Cells[2].Value, strRemark, row.Cells[4].Value, strName, row.Cells[7].Value, row.Cells[9].Value);
                }
            }
            // The results tab is selected even when nothing matched.
            tabSearch.SelectedTab = tab2;
        }

        private void tsbText_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter in the text box runs the same search as the button.
            if (e.KeyChar == (char)Keys.Enter) tsbSearchlist_Click(sender, e);
        }

        /// <summary>
        /// 搜索列表：勾选/取消一个要搜的表格(下拉项按页的名字)
        /// </summary>
        private void tsbList_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripMenuItem item = e.ClickedItem as ToolStripMenuItem;
            // The item is matched to a tab by text and then to the grid that tab contains. An item
            // whose tab holds none of the six grids is not toggled, and a grid is added to
            // SearchListTmp only once.
            TabPage page = tabDevice.TabPages.Cast<TabPage>().FirstOrDefault(p => p.Text == e.ClickedItem.Text);
            DataGridView dgv = new DataGridView[] { dgvLighting, dgvRelay, dgvDMX, dgvCurtain, dgvMusic, dgvButton }.FirstOrDefault(p => page != null && page.Contains(p));
            if (dgv == null || item == null) return;
            item.Checked = !item.Checked;
            if (item.Checked && !SearchListTmp.Contains(dgv)) SearchListTmp.Add(dgv);
            else if (!item.Checked) SearchListTmp.Remove(dgv);
        }
        #endregion

        #region 表格
        private void FrmEasyDesign_Shown(object sender, EventArgs e)
        {
            // Items are named exactly like the tabs, which tsbList_DropDownItemClicked depends on
            // to find the tab again.
            tsbList.DropDownItems.Clear();
            foreach (TabPage page in tabDevice.TabPages)
                tsbList.DropDownItems.Add(new ToolStripMenuItem(page.Text));
        }

        /// <summary>
        /// 点图片列开/关(灯光类)，点调光值列时在格子上放调光框
        /// </summary>
        private void dgvLighting_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any click first hides both level editors, so clicking elsewhere closes an open one.
            DataGridView dgv = (DataGridView)sender;
            txtLight.Visible = false;
            DMXtxtLight.Visible = false;
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            if (e.ColumnIndex == 6)
            {
                Image img = dgv[6, e.RowIndex].Value as Image;
                // Only tag 100 counts as on. An on row switches to image 0 with tag 0, and any
                // other tag, no tag or no image switches to image 1 with tag 100. RowLevel later
                // reads this tag.
                bool isOn = img != null && img.Tag != null && Convert.ToInt32(img.Tag) == 100;
                Image image = imgList.Images[isOn ? 0 : 1];
                image.Tag = isOn ? 0 : 100;
                dgv[6, e.RowIndex].Value = image;
            }
            else if (e.ColumnIndex == 8 && Convert.ToString(dgv[8, e.RowIndex].Value) != CsConst.mstrInvalid)
            {
                // The editor is placed over the clicked cell's rectangle. Grids other than
                // lighting and DMX return before it is shown.
                SingleChn txt = dgv == dgvDMX ? DMXtxtLight : txtLight;
                if (dgv != dgvLighting && dgv != dgvDMX) return;
                Rectangle rect = dgv.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                txt.SetBounds(rect.X, rect.Y, rect.Width, rect.Height);
                txt.UserControlText = Convert.ToString(dgv[8, e.RowIndex].Value);
                txt.Visible = true;
                txt.BringToFront();
            }
        }

        /// <summary>
        /// Committing on every dirty change puts edits into the cell value at once instead of when
        /// the cell loses focus.
        /// </summary>
        private void dgvLighting_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            ((DataGridView)sender).CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgvLighting_Scroll(object sender, ScrollEventArgs e)
        {
            // The editor sits in pixels over one cell, so scrolling hides it rather than leaving
            // it over the wrong row.
            txtLight.Visible = false;
        }

        private void dgvDMX_Scroll(object sender, ScrollEventArgs e)
        {
            DMXtxtLight.Visible = false;
        }

        /// <summary>
        /// 在第 0 列按下时把表格拖出去(到目标列表或按键)
        /// </summary>
        private void dgvLighting_MouseDown(object sender, MouseEventArgs e)
        {
            // Dragging starts only from column 0. Pressing on an unselected row replaces the
            // selection with that row, while pressing on a selected row keeps a multi-row
            // selection for the drag. The grid object itself is the drag data.
            if (e.Button != MouseButtons.Left) return;
            DataGridView dgv = (DataGridView)sender;
            DataGridView.HitTestInfo hitTest = dgv.HitTest(e.X, e.Y);
            if (hitTest.RowIndex >= 0 && hitTest.ColumnIndex == 0)
            {
                if (!dgv.Rows[hitTest.RowIndex].Selected)
                {
                    dgv.ClearSelection();
                    dgv.Rows[hitTest.RowIndex].Selected = true;
                }
                dgv.DoDragDrop(dgv, DragDropEffects.Copy);
            }
        }

        private void dgvButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Button rows start a drag the same way as lighting rows.
            dgvLighting_MouseDown(sender, e);
        }

        /// <summary>
        /// 点窗帘的图片列：开、关、停依次轮换(img2 的 0、1、2，Tag 1、2、0)
        /// </summary>
        private void dgvCurtain_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 6) return;
            Image img = dgvCurtain[6, e.RowIndex].Value as Image;
            // Tag 1 goes to 2 with image 1, tag 2 goes to 0 with image 2, and 0 or any other value
            // goes to 1 with image 0. A missing image counts as 1. Math.Min keeps the index valid
            // when img2 has fewer than three images.
            int intTag = img == null || img.Tag == null ? 1 : Convert.ToInt32(img.Tag);
            int intNext = intTag == 1 ? 2 : intTag == 2 ? 0 : 1;
            int intImage = intNext == 1 ? 0 : intNext == 2 ? 1 : 2;
            Image image = img2.Images[Math.Min(intImage, img2.Images.Count - 1)];
            image.Tag = intNext;
            dgvCurtain[6, e.RowIndex].Value = image;
        }

        /// <summary>
        /// 备注为无效的窗帘行不可编辑备注
        /// </summary>
        private void dgvCurtain_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Only cells whose remark equals mstrInvalid when they are added become read-only;
            // nothing here clears ReadOnly later.
            for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
                if (Convert.ToString(dgvCurtain[3, i].Value) == CsConst.mstrInvalid) dgvCurtain[3, i].ReadOnly = true;
        }

        private void dgvMusic_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Commits any pending edit in the music grid when a row is clicked.
            if (e.RowIndex >= 0) dgvMusic.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgvButton_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Moving the current cell to the clicked cell makes it the CurrentRow that MenuRow
            // later returns.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0) dgvButton.CurrentCell = dgvButton[e.ColumnIndex, e.RowIndex];
        }

        /// <summary>
        /// 按键备注(第 3 列)改了记进设备的简易编程备注
        /// </summary>
        private void dgvButton_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 3) return;
            // Edits in column 3 are mirrored into the device's first remark array. Key n goes to
            // slot n - 1, and a key number beyond the array length, such as 9 with 8 slots, is
            // ignored.
            DevOnLine online = CsConst.myOnlines.FirstOrDefault(p => p.intDIndex == Convert.ToInt32(dgvButton[7, e.RowIndex].Value.ToString()));
            if (online == null || online.myEasyDesignChannelRemark == null || online.myEasyDesignChannelRemark.Count == 0) return;
            int intKey = Convert.ToInt32(dgvButton[0, e.RowIndex].Value.ToString());
            if (intKey <= online.myEasyDesignChannelRemark[0].Length)
                online.myEasyDesignChannelRemark[0][intKey - 1] = Convert.ToString(dgvButton[3, e.RowIndex].Value);
        }
        #endregion
    }
}
