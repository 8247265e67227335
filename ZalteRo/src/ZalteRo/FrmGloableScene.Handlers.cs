/*
 * Sets up the global scene window when it loads and handles selection and editing in it. Load
 * hosts the two hidden editors in the scene grid and builds the device kind strip and the target
 * kind strip. It then stores the page widths, shows the channel page and selects the first kind.
 * Choosing a device lists its zones from CsConst.myGloableScene. Choosing a zone fills the scene
 * table from that zone's global scene, and the hidden editors write back into the current row of
 * that table.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 全局场景窗口：打开时的布局和设备种类表，区域表(选中区域即列出它的场景)，场景表里运行时间/DALI 渐变时间的编辑控件
    /// </summary>
    public partial class FrmGloableScene : Form
    {
        /// <summary>
        /// The device kind strip is created in code and docked above the channel list in Load.
        /// </summary>
        private Panel pnlChannelKinds = new Panel();

        private void FrmGloableScene_Load(object sender, EventArgs e)
        {
            LoadControlsText.DisplayTextToFormWhenFirstShow(this);
            TimeTextTmp.Visible = false;
            TimeTextTmp.UserControlTextChanged += TimeTextTmp_UserControlTextChanged;
            // The drop-down offers exactly the entries of CsConst.arayDALITime, and DropDownList
            // rules out free text.
            ComboBoxTmp.Items.AddRange(CsConst.arayDALITime);
            ComboBoxTmp.Visible = false;
            ComboBoxTmp.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBoxTmp.SelectedIndexChanged += ComboBoxTmp_SelectedIndexChanged;
            // Both editors are children of the grid and start hidden. Their change handlers check
            // Visible, so changes made while they are hidden never touch the table.
            dgvScenes.Controls.Add(ComboBoxTmp);
            dgvScenes.Controls.Add(TimeTextTmp);

            // 通道页：设备种类(调光、继电器、DMX、带区域的干接点模块、RCU)在回路表上方
            pnlChannelKinds.Dock = DockStyle.Top;
            pnlChannelKinds.Height = 28;
            pnlChannle.Controls.Add(pnlChannelKinds);
            string[] arayKinds = { "Dimmer", "Relay", "DMX", "MS04", "RCU" };
            // Adding the kinds from last to first with Dock Left makes them read left to right in
            // array order. The first kind, Dimmer with number 1, ends up as the last control,
            // which is the one Load selects at the end.
            for (int i = arayKinds.Length; i >= 1; i--)
            {
                UserZoneItem oItem = new UserZoneItem(i, arayKinds[i - 1]);
                oItem.Dock = DockStyle.Left;
                oItem.UserControlClick += temp_UserControlClick;
                pnlChannelKinds.Controls.Add(oItem);
            }
            // 目标页：带目标的设备种类(面板、DLP、新环境面板、干接点、RCU、逻辑)
            string[] arayTargetKinds = { "Channel", "Panel", "DLP", "Enviro", "MS04", "RCU", "Logic" };
            // The target kinds use the same reverse order, numbered from 1 for Channel to 7 for
            // Logic.
            for (int i = arayTargetKinds.Length; i >= 1; i--)
            {
                UserZoneItem oItem = new UserZoneItem(i, arayTargetKinds[i - 1]);
                oItem.Dock = DockStyle.Left;
                oItem.UserControlClick += Targettemp_UserControlClick;
                pnlTarget1.Controls.Add(oItem);
            }
            pnlTarget1.Visible = true;

            // The widths are read before the page switch and the Fill docking below can change
            // them.
            P2Width = P2.Width;
            P15With = P15.Width;
            // 打开时是通道页
            btnSwitch.Tag = 1;
            tsbTarget_Click(btnSwitch, null);
            pnlChannle.Dock = DockStyle.Fill;
            P2.Dock = DockStyle.Fill;
            (pnlChannelKinds.Controls[pnlChannelKinds.Controls.Count - 1] as UserZoneItem).BackColor = System.Drawing.SystemColors.Highlight;
            // Highlights the Dimmer item and runs its click handler once, as if the user had
            // clicked it.
            temp_UserControlClick(pnlChannelKinds.Controls[pnlChannelKinds.Controls.Count - 1], null);
        }

        /// <summary>
        /// 设备的区域(读过区域后 CsConst.myGloableScene 里有这个设备的)列到区域表
        /// </summary>
        private void getZoneList(byte bytSubnetID, byte bytDeviceID, int intDeviceType)
        {
            RENVETOSysPF.DisposePanel(pnlZone2);
            // A global scene belongs to the device when any of its zone remarks carries the
            // device's subnet and device ID. Zones are added highest first because the last
            // control docked Top sits at the top, so zone 1 is shown first.
            foreach (GloableScen oScene in CsConst.myGloableScene.Where(P => P.myZoneRemarkList.Any(Q => Q.SubnetID == bytSubnetID && Q.DeviceID == bytDeviceID))
                .OrderByDescending(P => P.ZoneID))
            {
                UserZoneID oZone = new UserZoneID(oScene, bytSubnetID, bytDeviceID, intDeviceType, true);
                oZone.Dock = DockStyle.Top;
                pnlZone2.Controls.Add(oZone);
            }
        }

        private void pnlZone_ControlAdded(object sender, ControlEventArgs e)
        {
            // Every UserZoneID added here gets the zone click handler at that moment, so
            // getZoneList does not subscribe on its own.
            if (e.Control is UserZoneID)
                (e.Control as UserZoneID).UserControlClick += UserZoneID_UserControlClick;
        }

        /// <summary>
        /// 选中一个区域：它的全局场景成为当前的，场景表列出这个设备在这个区域的场景
        /// (场景数不到 99 的设备列出全部场景，其余的用加场景按钮加)
        /// </summary>
        private void UserZoneID_UserControlClick(object sender, EventArgs e)
        {
            UserZoneID oZone = sender as UserZoneID;
            // Zones are matched on ZoneID alone across all global scenes. A zone with no global
            // scene leaves the current selection and the table unchanged.
            GloableScenTmp = CsConst.myGloableScene.FirstOrDefault(P => P.ZoneID == oZone.ZoneID);
            if (GloableScenTmp == null) return;
            CurrentSelectedZoneID = oZone.ZoneID;
            isLoadScene = true;
            RENVETOSysPF.DisposePanel(pnlScene2);
            dgvScenes.Rows.Clear();
            // A device with fewer than 99 scenes gets an entry for every scene number: maxCount 8
            // gives scenes 1 to 8. Existing entries for this device are kept, so clicking the zone
            // again adds nothing. With 99 or more, only entries already present are listed.
            int maxCount = RENVETOSysPF.GetDeviceMaxSceneCount(CurDeviceType);
            if (maxCount < 99)
            {
                for (int intSceneID = 1; intSceneID <= maxCount; intSceneID++)
                {
                    if (GloableScenTmp.myGloableSceneList.Any(P => P.SubnetID == CurSubnetID && P.DeviceID == CurDeviceID && P.SceneID == intSceneID)) continue;
                    GloableScenTmp.myGloableSceneList.Add(new GloableSceneList
                    {
                        SubnetID = CurSubnetID, DeviceID = CurDeviceID, DeviceType = CurDeviceType, ZoneID = GloableScenTmp.ZoneID, SceneID = intSceneID
                    });
                }
            }
            // Each row follows the fixed column order that SceneRemarkIndex, SceneRuntimeIndex and
            // SceneDALITimeIndex point at.
            foreach (GloableSceneList oScene in GloableScenTmp.myGloableSceneList.Where(P => P.SubnetID == CurSubnetID && P.DeviceID == CurDeviceID).OrderBy(P => P.SceneID))
                dgvScenes.Rows.Add(oScene.SceneID.ToString(), oScene.SceneRemark, oScene.strSceneruntime, oScene.strDALITime);
            // Cleared before the first row is selected, so selecting it is handled as a normal
            // change.
            isLoadScene = false;
            if (dgvScenes.RowCount > 0)
            {
                // Setting the first cell and calling the selection handler directly makes the
                // first scene current even if the grid raises no selection event.
                dgvScenes.CurrentCell = dgvScenes[0, 0];
                dgvScenes_SelectionChanged(dgvScenes, null);
            }
        }

        /// <summary>目标页里目标回路改了亮度：目标表里这个回路的目标亮度跟着改(保存时写到设备)</summary>
        private void TargetUserChannelTmp_SaveSingleChannelEvent(UserChannel temp)
        {
            // Walks every device control on the target page and every row of its target grid.
            // Columns 1 to 5 hold the subnet, device, target type text, channel and level.
            foreach (Control oControl in pnlTarget4.Controls)
            {
                UserControlDeviceControl oDevice = oControl as UserControlDeviceControl;
                if (oDevice == null) continue;
                foreach (DataGridViewRow oRow in oDevice.myTagetsView.dgvTarget.Rows)
                {
                    string strItemValue = Convert.ToString(oRow.Cells[4].Value);
                    // The channel cell may carry text in parentheses, so only the part before '('
                    // is compared: "3(...)" matches channel 3.
                    if (strItemValue.Contains("(")) strItemValue = strItemValue.Split('(')[0];
                    // The type and level texts come from the INI default file, so a row matches
                    // only if it was written with the same text.
                    if (Convert.ToString(oRow.Cells[1].Value) == temp.SubnetID.ToString() && Convert.ToString(oRow.Cells[2].Value) == temp.DeviceID.ToString()
                        && Convert.ToString(oRow.Cells[3].Value) == CsConst.mstrINIDefault.IniReadValue("TargetType", "00005", "") && strItemValue == temp.ChannelID.ToString())
                        oRow.Cells[5].Value = temp.bytLevel.ToString() + "(" + CsConst.mstrINIDefault.IniReadValue("public", "99860", "") + ")";
                }
            }
        }

        private void ComboBoxTmp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes only while the drop-down is shown, so filling or hiding it leaves the table
            // alone. It needs a current row.
            if (ComboBoxTmp.Visible)
                dgvScenes[SceneDALITimeIndex, dgvScenes.CurrentRow.Index].Value = ComboBoxTmp.Text;
        }

        private void TimeTextTmp_UserControlTextChanged(object sender, EventArgs e)
        {
            // The editor text is taken as whole seconds and put into the table in the ':' time
            // format. Text that is not a number makes Convert.ToInt32 throw.
            if (TimeTextTmp.Visible)
                dgvScenes[SceneRuntimeIndex, dgvScenes.CurrentRow.Index].Value = HDLPF.GetStringFromTime(Convert.ToInt32(TimeTextTmp.UserControlText), ":");
        }
    }
}
