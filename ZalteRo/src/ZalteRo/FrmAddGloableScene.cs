/*
 * Builds a scrolling pick list with one UserZoneID row for each zone number or scene number that
 * is not there yet. Both public constructors first run the private one, which sizes the control
 * and docks the scrolling panel. They then walk the numbers from the top down and skip the ones
 * already present.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 全局场景窗口加区域/加场景的选择表(放在 FrmBorder 里弹出)：每个还没有的区域号或场景号一行
    /// (UserZoneID)，勾选即加进区域表(pnlZone2)或场景表(dgvScenes 和这个区域的全局场景)，可填备注。
    /// </summary>
    public class FrmAddGloableScene : UserControl
    {
        private Panel pnlList = new Panel();

        private FrmAddGloableScene()
        {
            Width = 320;
            Height = 400;
            pnlList.Dock = DockStyle.Fill;
            pnlList.AutoScroll = true;
            Controls.Add(pnlList);
        }

        /// <summary>区域 1..bytMaxZone 里还没配置的</summary>
        public FrmAddGloableScene(Panel pnlZone, byte bytMaxZone, byte bytSubnetID, byte bytDeviceID, int intDeviceType, List<byte> areaHasBeenConfiged) : this()
        {
            // Rows added later dock above earlier ones, so counting down from bytMaxZone puts zone
            // 1 at the top of the list.
            for (int intZoneID = bytMaxZone; intZoneID >= 1; intZoneID--)
            {
                if (areaHasBeenConfiged.Contains((byte)intZoneID)) continue;
                UserZoneID oZone = new UserZoneID((byte)intZoneID, true, pnlZone, bytSubnetID, bytDeviceID, intDeviceType);
                oZone.Dock = DockStyle.Top;
                pnlList.Controls.Add(oZone);
            }
        }

        /// <summary>场景 1..intMaxScene 里这个设备在这个区域还没有的</summary>
        public FrmAddGloableScene(DataGridView dgvScenes, GloableScen oScene, int intMaxScene, byte bytSubnetID, byte bytDeviceID, int intDeviceType) : this()
        {
            for (int intSceneID = intMaxScene; intSceneID >= 1; intSceneID--)
            {
                // A scene counts as present only when subnet, device and scene number all match.
                // The same scene number under another device still gets a row.
                if (oScene.myGloableSceneList.Any(P => P.SubnetID == bytSubnetID && P.DeviceID == bytDeviceID && P.SceneID == intSceneID)) continue;
                UserZoneID oItem = new UserZoneID((byte)intSceneID, true, dgvScenes, oScene, bytSubnetID, bytDeviceID, intDeviceType);
                oItem.Dock = DockStyle.Top;
                pnlList.Controls.Add(oItem);
            }
        }
    }
}
