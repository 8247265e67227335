/*
 * Drives the hotel control module form page by page. A tab change maps the tab to a page number;
 * the page is read from the device through FrmDownloadShow the first time and only redrawn after
 * that. Reads and writes go through shared CsConst fields: one parameter row in MyUPload2DownLists
 * and the direction in MyUpload2Down, set just before the modal dialog opens. Each Show method
 * fills its grids while isLoad is set, so the change handlers ignore the filling. Edit handlers
 * copy values into myRCU and raise its save flags for a later write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 混合酒店中控的配置窗体：构造、按页读写(FrmDownloadShow，页号和 MHRCU 上传的页号一样)、各页的显示和编辑。
    /// 每页第一次显示时从设备读；"读"按钮重读当前页，"保存"按钮写当前页。
    /// </summary>
    public partial class FrmMHRCU : Form
    {
        private MHRCU myRCU;
        private string mystrName;
        private int mywdDevicerType;
        private int myintDIndex;
        private byte SubnetID;
        private byte DeviceID;
        private int MyActivePage = 1;
        private bool isLoad = false;
        /// <summary>
        /// Indexed by page number 1 to 20; slot 0 is never used, hence 21 entries.
        /// </summary>
        private readonly bool[] isPageRead = new bool[21];
        /// <summary>场景页选中的区域(Areas 里的位置)</summary>
        private int iSelectedArea = 0;
        /// <summary>复制的场景灯光、按键目标</summary>
        private List<byte> copiedLights;
        private List<UVCMD.ControlTargets> copiedTargets;

        public FrmMHRCU(MHRCU oRCU, string strName, int intDeviceType, int intDIndex)
        {
            myRCU = oRCU;
            mystrName = strName;
            mywdDevicerType = intDeviceType;
            myintDIndex = intDIndex;
            // The name must begin with "subnet-device" before any backslash: "1-20\Room" gives
            // subnet 1 and device 20. Any other form throws before InitializeComponent.
            string strdan = strName.Split('\\')[0];
            SubnetID = Convert.ToByte(strdan.Split('-')[0]);
            DeviceID = Convert.ToByte(strdan.Split('-')[1]);
            InitializeComponent();
            this.Text = strName;
        }

        /// <summary>
        /// 标签页对应的上传/下载页号
        /// </summary>
        private int PageOf(TabPage tab)
        {
            if (tab == tabConn) return 1;
            if (tab == tabZone) return 2;
            if (tab == tabChn) return 3;
            if (tab == tabSence) return 4;
            if (tab == tabCurtain) return 5;
            if (tab == tabDry) return 6;
            if (tab == tabSec) return 7;
            if (tab == tabNew) return 8;
            if (tab == tabHVAC) return 9;
            if (tab == tabPage1) return 10;
            if (tab == tabPage2) return 11;
            if (tab == tabPage6) return 12;
            if (tab == tabLogic) return 13;
            if (tab == tab485BUS) return 14;
            if (tab == tabBUS485) return 15;
            if (tab == tabDoorbell) return 16;
            if (tab == tabNewLogic) return 17;
            if (tab == tabSys) return 18;
            if (tab == tabThirdPartyPanel) return 19;
            // Any tab not listed above, including null, maps to 20, which still fits isPageRead.
            return 20;
        }

        /// <summary>
        /// bytTag 0 从设备读当前页，1 写当前页(离线时只刷新显示)
        /// </summary>
        private void tsbDown_Click(byte bytTag)
        {
            // Mode 1 talks to the device. Mode 0 only redraws for a read and ignores a write. Any
            // other mode does nothing.
            if (CsConst.MyEditMode == 1)
            {
                Cursor.Current = Cursors.WaitCursor;
                // The scene count of the selected zone, or 0 when there are no zones or scenes. A
                // zone position left past the end after deletions also gives 0.
                int sceneCount = myRCU.Areas != null && iSelectedArea < myRCU.Areas.Count && myRCU.Areas[iSelectedArea].Scen != null && myRCU.Areas[iSelectedArea].Scen.Count > 0
                    ? myRCU.Areas[iSelectedArea].Scen.Count : 0;
                CsConst.MyUPload2DownLists = new List<byte[]>();
                // A nine-byte row: subnet, device, type high and low byte, page, DIndex high and
                // low byte, zone position and scene count. Type 300 gives the bytes 1 and 44. The
                // type and DIndex must stay below 65536 and the scene count below 256, or
                // Convert.ToByte throws.
                byte[] buffer = new byte[] { SubnetID, DeviceID, Convert.ToByte(mywdDevicerType / 256), Convert.ToByte(mywdDevicerType % 256),
                    Convert.ToByte(MyActivePage), Convert.ToByte(myintDIndex / 256), Convert.ToByte(myintDIndex % 256),
                    Convert.ToByte(iSelectedArea), Convert.ToByte(sceneCount) };
                CsConst.MyUPload2DownLists.Add(buffer);
                // The list and the direction are replaced before each dialog, so only this page's
                // request is pending.
                CsConst.MyUpload2Down = bytTag;
                FrmDownloadShow fd = new FrmDownloadShow();
                // Only a read redraws, and it does so when the dialog closes; a write leaves the
                // grids as they were edited.
                if (bytTag == 0)
                    fd.FormClosing += UpdateDisplayInformationAccordingly;
                fd.ShowDialog();
                Cursor.Current = Cursors.Default;
            }
            else if (CsConst.MyEditMode == 0 && bytTag == 0)
                UpdateDisplayInformationAccordingly(null, null);
        }

        private void UpdateDisplayInformationAccordingly(object sender, FormClosingEventArgs e)
        {
            // The page is marked read even after a mode-0 redraw, so later visits to the tab only
            // redraw it.
            isPageRead[MyActivePage] = true;
            // isLoad stays set during the redraw, and finally clears it even if a Show method
            // throws.
            isLoad = true;
            try
            {
                // Pages 1 to 5 are redrawn here; for any other page number this method only sets
                // the read flag.
                switch (MyActivePage)
                {
                    case 1: ShowConnection(); break;
                    case 2: ShowZones(); break;
                    case 3: ShowChannels(); break;
                    case 4: ShowScenes(); break;
                    case 5: ShowCurtains(); break;
                }
            }
            finally
            {
                isLoad = false;
            }
        }

        private void FrmMHRCU_Load(object sender, EventArgs e)
        {
            // Runs when the form loads, before Shown triggers the first page read.
            myRCU.ReadDefaultInfo();
            dgvSceneChn.ContextMenuStrip = cmsScenes;
            // 区域树是自绘文字(OwnerDrawText)，没有自己的画法：照常画
            tvZone.DrawNode += (s, ev) => ev.DrawDefault = true;
        }

        private void FrmMHRCU_Shown(object sender, EventArgs e)
        {
            // Runs the tab logic once for the tab selected at start, which reads that page unless
            // it has already been read.
            tabControl_SelectedIndexChanged(null, null);
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            MyActivePage = PageOf(tabControl.SelectedTab);
            // A page is read from the device only on its first visit; later tab switches redraw
            // from myRCU and keep unsaved edits.
            if (!isPageRead[MyActivePage])
                tsbDown_Click(0);
            else
                UpdateDisplayInformationAccordingly(null, null);
        }

        // 窗体下方的 读 / 保存 / 保存并关闭
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tsbDown_Click(0);
        }

        private void btnSaveCurtain_Click(object sender, EventArgs e)
        {
            // Open grid edits are committed first, so a value still in an editor reaches myRCU
            // before the write.
            DgChns.EndEdit();
            dgvZoneChn1.EndEdit();
            dgvScenes.EndEdit();
            dgvSceneChn.EndEdit();
            dgvCurtain.EndEdit();
            tsbDown_Click(1);
        }

        private void btnSaveAndClose5_Click(object sender, EventArgs e)
        {
            // The modal write dialog has already closed by the time the form closes.
            btnSaveCurtain_Click(null, null);
            this.Close();
        }

        #region 连接(第 1 页)
        private void ShowConnection()
        {
            // AdjustV is clamped into the scroll bar range because setting Value outside
            // Minimum..Maximum throws. With a range of 0..100, a stored 120 shows as 100 on the
            // bar while the label still shows 120.
            sbVAdjust.Value = Math.Max(sbVAdjust.Minimum, Math.Min(sbVAdjust.Maximum, myRCU.AdjustV));
            lbVadjust.Text = myRCU.AdjustV.ToString();
            // A mode beyond the list leaves the current selection as it is.
            if (cbMode.Items.Count > myRCU.bytMode) cbMode.SelectedIndex = myRCU.bytMode;
            // Broadcast shows as on only when the first byte is 1; a null or empty array shows as
            // off.
            chbBroadcast.Checked = myRCU.arayBroadcastChannel != null && myRCU.arayBroadcastChannel.Length > 0 && myRCU.arayBroadcastChannel[0] == 1;
        }

        private void btnReadV_Click(object sender, EventArgs e) { tsbDown_Click(0); }
        private void btnSaveV_Click(object sender, EventArgs e) { tsbDown_Click(1); }
        private void btnRefMode_Click(object sender, EventArgs e) { tsbDown_Click(0); }

        private void btnSaveMode_Click(object sender, EventArgs e)
        {
            // isHavebytMode is raised even with nothing selected, in which case the stored mode is
            // sent unchanged.
            if (cbMode.SelectedIndex >= 0) myRCU.bytMode = (byte)cbMode.SelectedIndex;
            myRCU.isHavebytMode = true;
            tsbDown_Click(1);
        }

        private void btnRefreshStatus_Click(object sender, EventArgs e) { tsbDown_Click(0); }

        private void btnSaveStatus_Click(object sender, EventArgs e)
        {
            // Creates a one-byte array when none was read; a longer array keeps its other bytes.
            if (myRCU.arayBroadcastChannel == null || myRCU.arayBroadcastChannel.Length == 0) myRCU.arayBroadcastChannel = new byte[1];
            myRCU.arayBroadcastChannel[0] = (byte)(chbBroadcast.Checked ? 1 : 0);
            tsbDown_Click(1);
        }

        private void sbVAdjust_ValueChanged(object sender, EventArgs e)
        {
            lbVadjust.Text = sbVAdjust.Value.ToString();
            // Bar moves made during a redraw are not copied back, so the clamped display value
            // never overwrites AdjustV.
            if (!isLoad) myRCU.AdjustV = (byte)sbVAdjust.Value;
        }

        /// <summary>
        /// 232、485 口都用同样两个参数字节，有哪个口由类型定(上传按 isHave232Port / isHave485Port 发)
        /// </summary>
        private void btnPort_Click(object sender, EventArgs e)
        {
            myRCU.isHave232Port = true;
            tsbDown_Click(1);
        }

        private void btn485_Click(object sender, EventArgs e)
        {
            myRCU.isHave485Port = true;
            tsbDown_Click(1);
        }

        private void chbBroadcastForMHD_CheckedChanged(object sender, EventArgs e)
        {
            pnlBroadcastForMHD.Enabled = chbBroadcastForMHD.Checked;
        }
        #endregion

        #region 回路(第 3 页)
        private void ShowChannels()
        {
            DgChns.Rows.Clear();
            foreach (MHRCU.Channel ch in myRCU.ChnList)
            {
                // Combination limits are stored by loop number, loop n at index n-1. A loop past
                // the end of the array shows 0: with a 4-byte array, loop 6 shows 0.
                string combination = myRCU.arayCombinationLimit != null && myRCU.arayCombinationLimit.Length >= ch.ID ? myRCU.arayCombinationLimit[ch.ID - 1].ToString() : "0";
                // Columns: 0 number, 1 remark, 2 load type, 3 min, 4 max, 5 max level, 6 power-on
                // delay, 7 protect delay, 8 combination, 9 switch. The handlers below rely on
                // these positions, and the switch column always starts as OFF.
                DgChns.Rows.Add(ch.ID.ToString(), ch.Remark, ch.LoadType.ToString(), ch.MinValue.ToString(), ch.MaxValue.ToString(), ch.MaxLevel.ToString(),
                    ch.PowerOnDelay.ToString(), ch.ProtectDealy.ToString(), combination, "OFF");
            }
        }

        private MHRCU.Channel ChannelOfRow(DataGridView dgv, int row)
        {
            // Finds the loop by the number in column 0, not by row position. Returns null for a
            // header row, a row past the end or an empty number cell.
            if (row < 0 || row >= dgv.Rows.Count || dgv[0, row].Value == null) return null;
            int id = Convert.ToInt32(dgv[0, row].Value);
            return myRCU.ChnList.FirstOrDefault(p => p.ID == id);
        }

        private void DgChns_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Ignored while the grid is being filled.
            if (isLoad || e.RowIndex < 0) return;
            MHRCU.Channel ch = ChannelOfRow(DgChns, e.RowIndex);
            if (ch == null) return;
            string value = DgChns[e.ColumnIndex, e.RowIndex].Value == null ? "" : DgChns[e.ColumnIndex, e.RowIndex].Value.ToString();
            switch (e.ColumnIndex)
            {
                case 1: ch.Remark = value; ch.isSaveRemark = true; break;
                // Each number goes through IsNumStringMode with its column's range before parsing:
                // load type 0-255, min, max and max level 0-100, power-on delay 0-250, protect
                // delay 0-60.
                case 2: ch.LoadType = int.Parse(HDLPF.IsNumStringMode(value, 0, 255)); break;
                case 3: ch.MinValue = int.Parse(HDLPF.IsNumStringMode(value, 0, 100)); break;
                case 4: ch.MaxValue = int.Parse(HDLPF.IsNumStringMode(value, 0, 100)); break;
                case 5: ch.MaxLevel = int.Parse(HDLPF.IsNumStringMode(value, 0, 100)); break;
                case 6: ch.PowerOnDelay = int.Parse(HDLPF.IsNumStringMode(value, 0, 250)); break;
                case 7: ch.ProtectDealy = int.Parse(HDLPF.IsNumStringMode(value, 0, 60)); break;
                case 8:
                    // A missing or short array is recreated at the loop count, which drops the
                    // values it held. Loop n is then written at index n-1.
                    if (myRCU.arayCombinationLimit == null || myRCU.arayCombinationLimit.Length < myRCU.ChnList.Count)
                        myRCU.arayCombinationLimit = new byte[myRCU.ChnList.Count];
                    myRCU.arayCombinationLimit[ch.ID - 1] = byte.Parse(HDLPF.IsNumStringMode(value, 0, 100));
                    myRCU.isSaveMinValueWhenCombination = true;
                    break;
            }
        }

        private void DgChns_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits as soon as the cell turns dirty, so CellValueChanged and the copy into myRCU
            // happen without leaving the cell. The other grids below do the same.
            if (DgChns.IsCurrentCellDirty) DgChns.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void DgChns_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // 回路号和开关列不能编辑
            if (e.ColumnIndex == 0 || e.ColumnIndex == 9) e.Cancel = true;
        }

        /// <summary>
        /// 数值列编辑完把值限在范围里(名称列除外)
        /// </summary>
        private void DgChns_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only columns 2 to 8 are handled, with the same ranges CellValueChanged uses; 300
            // typed as power-on delay goes through IsNumStringMode with 250.
            if (e.RowIndex < 0 || e.ColumnIndex < 2 || e.ColumnIndex > 8) return;
            object value = DgChns[e.ColumnIndex, e.RowIndex].Value;
            int max = e.ColumnIndex == 2 ? 255 : e.ColumnIndex == 6 ? 250 : e.ColumnIndex == 7 ? 60 : 100;
            string text = HDLPF.IsNumStringMode(value == null ? "" : value.ToString(), 0, max);
            // The cell is rewritten only when the text changed, which avoids a second change event
            // for a value that is already valid.
            if (value == null || value.ToString() != text) DgChns[e.ColumnIndex, e.RowIndex].Value = text;
        }

        /// <summary>
        /// 开关列：点一下在 ON / OFF 之间切换
        /// </summary>
        private void DgChns_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 9) return;
            // The toggle changes only the cell text; nothing here stores it in myRCU or sends it.
            DgChns[9, e.RowIndex].Value = Convert.ToString(DgChns[9, e.RowIndex].Value) == "ON" ? "OFF" : "ON";
        }

        private void DgChns_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Counts unassigned loops (intBelongs 0) in myRCU, not the grid rows.
            lb11.Text = myRCU.ChnList.Count(p => p.intBelongs == 0).ToString();
        }

        private void DgChns_Scroll(object sender, ScrollEventArgs e)
        {
            DgChns.EndEdit();
        }
        #endregion

        #region 区域(第 2 页)
        private void ShowZones()
        {
            tvZone.Nodes.Clear();
            // The root key "0" stands for unassigned loops. Zone nodes use the zone ID as their
            // key, which SelectedZoneID parses back.
            TreeNode root = tvZone.Nodes.Add("0", "Zones");
            foreach (MHRCU.Area area in myRCU.Areas)
                root.Nodes.Add(area.ID.ToString(), area.ID.ToString() + "-" + area.Remark);
            root.Expand();
            tvZone.SelectedNode = root;
            ShowZoneChannels();
            // The scene page zone list is rebuilt in Areas order, so its index equals the position
            // iSelectedArea uses.
            cbScene.Items.Clear();
            foreach (MHRCU.Area area in myRCU.Areas)
                cbScene.Items.Add(area.ID.ToString() + "-" + area.Remark);
        }

        private int SelectedZoneID()
        {
            // 0 for no selection or for the root, otherwise the node key as a number.
            return tvZone.SelectedNode == null || tvZone.SelectedNode.Level == 0 ? 0 : int.Parse(tvZone.SelectedNode.Name);
        }

        /// <summary>
        /// 选中区域(根节点为未分配)的回路；ON 列标出属于选中区域的回路
        /// </summary>
        private void ShowZoneChannels()
        {
            // isLoad is saved and restored rather than cleared, so when this runs inside a redraw
            // the outer flag stays set.
            bool wasLoad = isLoad;
            isLoad = true;
            int zone = SelectedZoneID();
            dgvZoneChn1.Rows.Clear();
            foreach (MHRCU.Channel ch in myRCU.ChnList)
                dgvZoneChn1.Rows.Add(ch.ID.ToString(), ch.Remark, ch.intBelongs == zone ? "ON" : "");
            lb11.Text = myRCU.ChnList.Count(p => p.intBelongs == 0).ToString();
            lb22.Text = myRCU.Areas.Count.ToString();
            isLoad = wasLoad;
        }

        private void tvZone_MouseDown(object sender, MouseEventArgs e)
        {
            TreeNode node = tvZone.GetNodeAt(e.X, e.Y);
            if (node == null) return;
            tvZone.SelectedNode = node;
            // The lookup expects every node key to be an area ID, which holds because ShowZones
            // builds the nodes from Areas.
            txtAddZone.Text = node.Level == 0 ? "" : myRCU.Areas.First(p => p.ID.ToString() == node.Name).Remark;
            ShowZoneChannels();
        }

        /// <summary>
        /// 区域表改了：上传按回路的 intBelongs 重建(不用读到的表)
        /// </summary>
        private void ZoneTableChanged()
        {
            myRCU.arayZoneChnInfo = null;
            ShowZones();
        }

        private void btnAddZone_Click(object sender, EventArgs e)
        {
            // The new ID is one above the highest: zones 1, 2 and 5 give 6, and an empty list
            // starts at 1.
            byte id = (byte)(myRCU.Areas.Count == 0 ? 1 : myRCU.Areas.Max(p => p.ID) + 1);
            myRCU.Areas.Add(new MHRCU.Area { ID = id, Remark = txtAddZone.Text, isSaveRemark = true, Scen = new List<MHRCU.Scene>() });
            ZoneTableChanged();
        }

        /// <summary>
        /// 删除选中区域：它的回路回到未分配，后面的区域号前移
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Nothing happens on the root, since no area has ID 0.
            int zone = SelectedZoneID();
            MHRCU.Area area = myRCU.Areas.FirstOrDefault(p => p.ID == zone);
            if (area == null) return;
            myRCU.Areas.Remove(area);
            foreach (MHRCU.Channel ch in myRCU.ChnList)
            {
                // With zone 2 removed, loops of zone 2 become unassigned and loops of zone 3 move
                // to 2, so every loop keeps matching its area.
                if (ch.intBelongs == zone) ch.intBelongs = 0;
                else if (ch.intBelongs > zone) ch.intBelongs--;
            }
            // Later areas move down one and are marked to save their remarks under the new ID.
            foreach (MHRCU.Area other in myRCU.Areas.Where(p => p.ID > zone))
            {
                other.ID--;
                other.isSaveRemark = true;
            }
            ZoneTableChanged();
        }

        private void btnModifyRemark_Click(object sender, EventArgs e)
        {
            MHRCU.Area area = myRCU.Areas.FirstOrDefault(p => p.ID == SelectedZoneID());
            if (area == null) return;
            area.Remark = txtAddZone.Text;
            area.isSaveRemark = true;
            // Only the node text changes; the scene page list keeps the old text until its item
            // count changes.
            tvZone.SelectedNode.Text = area.ID.ToString() + "-" + area.Remark;
        }

        /// <summary>
        /// &lt;&lt;&lt; 选中的回路放进选中区域
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            int zone = SelectedZoneID();
            // With the root selected there is no target zone, so nothing moves.
            if (zone == 0) return;
            foreach (DataGridViewRow row in dgvZoneChn1.SelectedRows)
            {
                MHRCU.Channel ch = ChannelOfRow(dgvZoneChn1, row.Index);
                if (ch != null) ch.intBelongs = zone;
            }
            // The zone table is cleared after every membership change.
            myRCU.arayZoneChnInfo = null;
            ShowZoneChannels();
        }

        /// <summary>
        /// &gt;&gt;&gt; 选中的回路移出选中区域(回到未分配)
        /// </summary>
        private void btn2_Click(object sender, EventArgs e)
        {
            int zone = SelectedZoneID();
            foreach (DataGridViewRow row in dgvZoneChn1.SelectedRows)
            {
                MHRCU.Channel ch = ChannelOfRow(dgvZoneChn1, row.Index);
                // Only loops of the shown zone are released; on the root this changes nothing.
                if (ch != null && ch.intBelongs == zone) ch.intBelongs = 0;
            }
            myRCU.arayZoneChnInfo = null;
            ShowZoneChannels();
        }

        private void dgvZoneChn1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only the remark column is copied to myRCU; the ON column changes through the
            // buttons.
            if (isLoad || e.RowIndex < 0 || e.ColumnIndex != 1) return;
            MHRCU.Channel ch = ChannelOfRow(dgvZoneChn1, e.RowIndex);
            if (ch == null) return;
            ch.Remark = Convert.ToString(dgvZoneChn1[1, e.RowIndex].Value);
            ch.isSaveRemark = true;
        }

        private void dgvZoneChn1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvZoneChn1.IsCurrentCellDirty) dgvZoneChn1.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgvZoneChn1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            lb11.Text = myRCU.ChnList.Count(p => p.intBelongs == 0).ToString();
        }

        private void dgvZoneChn1_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            lb11.Text = myRCU.ChnList.Count(p => p.intBelongs == 0).ToString();
        }
        #endregion

        #region 场景(第 4 页)
        private void ShowScenes()
        {
            // The list is rebuilt only when its count differs from Areas, so a renamed zone keeps
            // its old text until then.
            if (cbScene.Items.Count != myRCU.Areas.Count)
            {
                cbScene.Items.Clear();
                foreach (MHRCU.Area area in myRCU.Areas)
                    cbScene.Items.Add(area.ID.ToString() + "-" + area.Remark);
            }
            if (cbScene.Items.Count == 0) return;
            // Clamped so that a position past the end selects the last zone. The change event runs
            // under isLoad here, so it only redraws.
            if (cbScene.SelectedIndex != iSelectedArea) cbScene.SelectedIndex = Math.Min(iSelectedArea, cbScene.Items.Count - 1);
            ShowAreaScenes();
        }

        private MHRCU.Area SelectedArea()
        {
            // A position in Areas, not a zone ID; null once the position is past the end.
            return iSelectedArea < myRCU.Areas.Count ? myRCU.Areas[iSelectedArea] : null;
        }

        private void ShowAreaScenes()
        {
            bool wasLoad = isLoad;
            isLoad = true;
            dgvScenes.Rows.Clear();
            MHRCU.Area area = SelectedArea();
            if (area != null)
            {
                if (area.Scen == null) area.Scen = new List<MHRCU.Scene>();
                foreach (MHRCU.Scene scene in area.Scen)
                    dgvScenes.Rows.Add(scene.ID.ToString(), scene.Remark, HDLPF.GetStringFromTime(scene.Time, ":"));
                // 255 selects the first option and leaves the box empty; any other value is shown
                // in the box.
                rbScenes1.Checked = area.bytDefaultSce == 255;
                rbScenes2.Checked = area.bytDefaultSce != 255;
                txtSceneRestore.Text = area.bytDefaultSce == 255 ? "" : area.bytDefaultSce.ToString();
            }
            ShowSceneChannels();
            isLoad = wasLoad;
        }

        private MHRCU.Scene SelectedScene()
        {
            MHRCU.Area area = SelectedArea();
            // Scene rows map to Scen by position, row n to Scen[n].
            if (area == null || area.Scen == null || dgvScenes.CurrentRow == null || dgvScenes.CurrentRow.Index >= area.Scen.Count) return null;
            return area.Scen[dgvScenes.CurrentRow.Index];
        }

        /// <summary>
        /// 选中区域的回路和选中场景里各自的亮度
        /// </summary>
        private void ShowSceneChannels()
        {
            bool wasLoad = isLoad;
            isLoad = true;
            dgvSceneChn.Rows.Clear();
            MHRCU.Area area = SelectedArea();
            MHRCU.Scene scene = SelectedScene();
            if (area != null)
            {
                foreach (MHRCU.Channel ch in myRCU.ChnList.Where(p => p.intBelongs == area.ID))
                {
                    // Levels are stored by loop number, loop n at index n-1, not by row. A list
                    // shorter than the loop number shows 0.
                    string level = scene != null && scene.light != null && scene.light.Count >= ch.ID ? scene.light[ch.ID - 1].ToString() : "0";
                    dgvSceneChn.Rows.Add(ch.ID.ToString(), ch.Remark, level);
                }
            }
            isLoad = wasLoad;
        }

        /// <summary>
        /// 换区域：这个区域的场景还没读过时从设备读
        /// </summary>
        private void cbScene_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns early only when the user picks the zone already shown and its scenes are
            // listed; during a redraw it always continues.
            if (cbScene.SelectedIndex < 0 || cbScene.SelectedIndex == iSelectedArea && !isLoad && dgvScenes.Rows.Count > 0) return;
            // Set before any read, because the read request takes the zone position from
            // iSelectedArea.
            iSelectedArea = cbScene.SelectedIndex;
            MHRCU.Area area = SelectedArea();
            // Online, a zone with no scenes yet is read from the device; otherwise it only
            // redraws.
            if (!isLoad && area != null && (area.Scen == null || area.Scen.Count == 0) && CsConst.MyEditMode == 1)
                tsbDown_Click(0);
            else
                ShowAreaScenes();
        }

        private void dgvScenes_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isLoad || e.RowIndex < 0) return;
            MHRCU.Area area = SelectedArea();
            // Scen was made non-null when the table was filled; rows past it are ignored.
            if (area == null || e.RowIndex >= area.Scen.Count) return;
            MHRCU.Scene scene = area.Scen[e.RowIndex];
            string value = Convert.ToString(dgvScenes[e.ColumnIndex, e.RowIndex].Value);
            if (e.ColumnIndex == 1)
            {
                scene.Remark = value;
                scene.isSaveRemark = true;
            }
            else if (e.ColumnIndex == 2)
            {
                // The ':' text is turned back into a number with GetTimeFromString, and the run
                // time uses the light-value save flag.
                scene.Time = int.Parse(HDLPF.GetTimeFromString(value, ':'));
                scene.isSaveLightValue = true;
            }
        }

        private void dgvScenes_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvScenes.IsCurrentCellDirty) dgvScenes.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgvScenes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking a scene row redraws the loop levels of that scene.
            if (e.RowIndex >= 0) ShowSceneChannels();
        }

        private void dgvScenes_Scroll(object sender, ScrollEventArgs e)
        {
            dgvScenes.EndEdit();
        }

        /// <summary>
        /// 场景里一个回路的亮度(0-100)
        /// </summary>
        private void dgvSceneChn_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isLoad || e.RowIndex < 0 || e.ColumnIndex != 2) return;
            MHRCU.Scene scene = SelectedScene();
            MHRCU.Channel ch = ChannelOfRow(dgvSceneChn, e.RowIndex);
            if (scene == null || ch == null) return;
            if (scene.light == null) scene.light = new List<byte>();
            while (scene.light.Count < ch.ID) scene.light.Add(0);
            // The text goes through IsNumStringMode with 0-100 before it is parsed to a byte.
            scene.light[ch.ID - 1] = byte.Parse(HDLPF.IsNumStringMode(Convert.ToString(dgvSceneChn[2, e.RowIndex].Value), 0, 100));
            scene.isSaveLightValue = true;
        }

        private void dgvSceneChn_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvSceneChn.IsCurrentCellDirty) dgvSceneChn.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgvSceneChn_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Opens the editor on a single click in the level column.
            if (e.RowIndex >= 0 && e.ColumnIndex == 2) dgvSceneChn.BeginEdit(true);
        }

        private void dgvSceneChn_SelectionChanged(object sender, EventArgs e)
        {
            // Paste becomes available once any scene's levels have been copied.
            tsmPasteScenes.Enabled = copiedLights != null;
        }

        private void dgvSceneChn_Scroll(object sender, ScrollEventArgs e)
        {
            dgvSceneChn.EndEdit();
        }

        /// <summary>
        /// 上电后恢复：上电前的场景(255)或指定场景
        /// </summary>
        private void rbScenes1_CheckedChanged(object sender, EventArgs e)
        {
            // The box is enabled or disabled even during a redraw, so its state always follows the
            // loaded setting.
            txtSceneRestore.Enabled = rbScenes2.Checked;
            if (isLoad) return;
            MHRCU.Area area = SelectedArea();
            if (area == null) return;
            // The range 0-254 keeps a typed number from ever becoming the 255 marker.
            area.bytDefaultSce = rbScenes1.Checked ? (byte)255 : byte.Parse(HDLPF.IsNumStringMode(txtSceneRestore.Text, 0, 254));
        }

        private void txtSceneRestore_TextChanged(object sender, EventArgs e)
        {
            if (isLoad || !rbScenes2.Checked) return;
            MHRCU.Area area = SelectedArea();
            if (area != null) area.bytDefaultSce = byte.Parse(HDLPF.IsNumStringMode(txtSceneRestore.Text, 0, 254));
        }

        private void tsmScenes_Click(object sender, EventArgs e)
        {
            MHRCU.Scene scene = SelectedScene();
            // A copy, so later edits to the source scene do not change what is pasted.
            if (scene != null && scene.light != null) copiedLights = new List<byte>(scene.light);
        }

        private void tsmPasteScenes_Click(object sender, EventArgs e)
        {
            MHRCU.Scene scene = SelectedScene();
            if (scene == null || copiedLights == null) return;
            // Each paste copies again, so two pasted scenes never share one list; levels stay at
            // their loop-number positions.
            scene.light = new List<byte>(copiedLights);
            scene.isSaveLightValue = true;
            ShowSceneChannels();
        }

        /// <summary>
        /// 读当前亮度：重读这个区域的场景
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            tsbDown_Click(0);
        }

        private void readCurrentLevelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnLoad_Click(null, null);
        }

        /// <summary>
        /// 现场输出：勾上时场景的亮度改了就马上写这个场景
        /// </summary>
        private void chbOutput_CheckedChanged(object sender, EventArgs e)
        {
            // Writes only when the selected scene already has unsaved level changes, and the check
            // happens only when the box is ticked.
            if (chbOutput.Checked && SelectedScene() != null && SelectedScene().isSaveLightValue)
                tsbDown_Click(1);
        }
        #endregion

        #region 窗帘(第 5 页)
        private void ShowCurtains()
        {
            dgvCurtain.Rows.Clear();
            for (int i = 0; i < myRCU.Curtains.Count; i++)
            {
                MHRCU.Curtain curtain = myRCU.Curtains[i];
                // Curtains are numbered from 1 by position. Columns: number, Yes/No, start delay,
                // close delay, run time in ':' form, and an empty last column.
                dgvCurtain.Rows.Add((i + 1).ToString(), curtain.Enable ? "Yes" : "No", HDLPF.GetStringFromTime(curtain.StartDelay, ":"),
                    HDLPF.GetStringFromTime(curtain.CloseDelay, ":"), HDLPF.GetStringFromTime(curtain.Runtime, ":"), "");
            }
        }

        private void dgvCurtain_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Rows map to curtains by position; rows past the list are ignored.
            if (isLoad || e.RowIndex < 0 || e.RowIndex >= myRCU.Curtains.Count) return;
            MHRCU.Curtain curtain = myRCU.Curtains[e.RowIndex];
            string value = Convert.ToString(dgvCurtain[e.ColumnIndex, e.RowIndex].Value);
            switch (e.ColumnIndex)
            {
                // Any text other than Yes counts as disabled.
                case 1: curtain.Enable = value == "Yes"; break;
                case 2: curtain.StartDelay = int.Parse(HDLPF.GetTimeFromString(value, ':')); break;
                case 3: curtain.CloseDelay = int.Parse(HDLPF.GetTimeFromString(value, ':')); break;
                case 4: curtain.Runtime = int.Parse(HDLPF.GetTimeFromString(value, ':')); break;
            }
        }

        private void dgvCurtain_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvCurtain.IsCurrentCellDirty) dgvCurtain.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// 使能列点一下在 Yes / No 之间切换，不用打字
        /// </summary>
        private void dgvCurtain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex != 1) return;
            // The edit is cancelled and the text flipped in code; the resulting CellValueChanged
            // stores the new Enable value.
            e.Cancel = true;
            dgvCurtain[1, e.RowIndex].Value = Convert.ToString(dgvCurtain[1, e.RowIndex].Value) == "Yes" ? "No" : "Yes";
        }

        /// <summary>
        /// 时间列编辑完写成 分:秒
        /// </summary>
        private void dgvCurtain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 2 || e.ColumnIndex > 4) return;
            string value = Convert.ToString(dgvCurtain[e.ColumnIndex, e.RowIndex].Value);
            // The round trip through a number normalises the typed text; the cell is rewritten
            // only when the result differs.
            string text = HDLPF.GetStringFromTime(int.Parse(HDLPF.GetTimeFromString(value, ':')), ":");
            if (value != text) dgvCurtain[e.ColumnIndex, e.RowIndex].Value = text;
        }

        private void dgvCurtain_Scroll(object sender, ScrollEventArgs e)
        {
            dgvCurtain.EndEdit();
        }
        #endregion
    }
}
