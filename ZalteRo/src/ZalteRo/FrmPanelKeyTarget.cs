/*
 * Edits the control targets of one key on a panel-type device or a wireless receiver. The
 * constructor finds the key by its index in PanelKey or, for a receiver, inside the address that
 * matches the page, and Load fills the grid from the key's KeyTargets. Read clears those targets,
 * asks the key to read the chosen count from the device and redisplays them. Save rebuilds
 * KeyTargets from the grid rows and asks the key to write them back. Both buttons do nothing when
 * no key was found.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Panel = ZalteRo.PanelDevices.Panel;

namespace ZalteRo
{
    /// <summary>
    /// 面板类设备(门卡取电接口等，基类 PanelDevices.Panel)一个按键的控制目标：
    /// 表格里是按键的 KeyTargets(目标号、类型、子网、设备、参数1..4)；读取从设备读前“数量”个目标，保存把表格写回设备。
    /// 构造参数：("子网-设备\备注", 设备对象, 页(无线接收器是遥控地址), 按键序号(从 0 起), 设备类型, 保留)
    /// </summary>
    public partial class FrmPanelKeyTarget : Form
    {
        private Panel myPanel;
        private RENVETOButton myKey;
        private byte SubnetID;
        private byte DeviceID;
        private int mywdDeviceType;
        /// <summary>
        /// 按键所在的遥控地址(无线接收器的按键按地址分组，构造的“页”就是地址；别的面板为 0)
        /// </summary>
        private int intAddress = 0;

        /// <summary>
        /// 打开这个窗体的设备的 DIndex(同一设备已打开时找回窗体用)
        /// </summary>
        public int DIndex = -1;

        public FrmPanelKeyTarget(string strName, object obj, byte bytPage, int intKeyIndex, int intDeviceType, int intParam)
        {
            InitializeComponent();
            myPanel = obj as Panel;
            string strSubDev = strName.Split('\\')[0];
            SubnetID = byte.Parse(strSubDev.Split('-')[0]);
            DeviceID = byte.Parse(strSubDev.Split('-')[1]);
            mywdDeviceType = intDeviceType;
            if (myPanel != null)
            {
                DIndex = myPanel.DIndex;
                // An index outside PanelKey leaves myKey null, which turns Read and Save into
                // no-ops.
                if (myPanel.PanelKey != null && intKeyIndex >= 0 && intKeyIndex < myPanel.PanelKey.Count)
                    myKey = myPanel.PanelKey[intKeyIndex];
            }
            WirelessReceiver oReceiver = obj as WirelessReceiver;
            if (oReceiver != null && oReceiver.MyAddress != null)
            {
                // For a receiver the page is kept as the address passed to the read and save
                // calls, and a key found in that address replaces any key already taken from
                // PanelKey.
                intAddress = bytPage;
                foreach (WirelessReceiver.Address oAddress in oReceiver.MyAddress)
                {
                    if (oAddress.AddressID == bytPage && oAddress.WirelessReceiverKey != null && intKeyIndex >= 0 && intKeyIndex < oAddress.WirelessReceiverKey.Count)
                        myKey = oAddress.WirelessReceiverKey[intKeyIndex];
                }
            }
            this.Text = strName + (myKey == null ? "" : " - " + myKey.ID.ToString() + " " + myKey.Remark);
        }

        private void FrmPanelKeyTarget_Load(object sender, EventArgs e)
        {
            ShowTargets();
        }

        private void ShowTargets()
        {
            dgvTargets.Rows.Clear();
            if (myKey == null || myKey.KeyTargets == null) return;
            foreach (UVCMD.ControlTargets oTarget in myKey.KeyTargets)
            {
                dgvTargets.Rows.Add(oTarget.ID, oTarget.Type, oTarget.SubnetID, oTarget.DeviceID,
                                    oTarget.Param1, oTarget.Param2, oTarget.Param3, oTarget.Param4);
            }
            // The count is clamped to the spinner's 1..99 range: a key with no targets shows 1,
            // and one with 120 targets shows 99.
            numCount.Value = Math.Max(numCount.Minimum, Math.Min(numCount.Maximum, myKey.KeyTargets.Count));
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            if (myKey == null) return;
            Cursor.Current = Cursors.WaitCursor;
            // Starting from an empty list means the grid afterwards shows only what the read
            // leaves in KeyTargets, not earlier entries.
            myKey.KeyTargets = new List<UVCMD.ControlTargets>();
            myKey.readTargetInfo(SubnetID, DeviceID, mywdDeviceType, true, intAddress, (int)numCount.Value, myPanel.DevicestrIP);
            ShowTargets();
            Cursor.Current = Cursors.Default;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (myKey == null) return;
            // Commits the cell being edited so that its value is included below.
            dgvTargets.EndEdit();
            List<UVCMD.ControlTargets> tmpTargets = new List<UVCMD.ControlTargets>();
            foreach (DataGridViewRow row in dgvTargets.Rows)
            {
                // Skips the blank row that the grid keeps for adding entries.
                if (row.IsNewRow) continue;
                UVCMD.ControlTargets oTarget = new UVCMD.ControlTargets();
                // A null cell becomes 0; text that is not a whole number from 0 to 255 throws, and
                // then nothing is saved.
                oTarget.ID = Convert.ToByte(row.Cells[0].Value);
                oTarget.Type = Convert.ToByte(row.Cells[1].Value);
                oTarget.SubnetID = Convert.ToByte(row.Cells[2].Value);
                oTarget.DeviceID = Convert.ToByte(row.Cells[3].Value);
                oTarget.Param1 = Convert.ToByte(row.Cells[4].Value);
                oTarget.Param2 = Convert.ToByte(row.Cells[5].Value);
                oTarget.Param3 = Convert.ToByte(row.Cells[6].Value);
                oTarget.Param4 = Convert.ToByte(row.Cells[7].Value);
                tmpTargets.Add(oTarget);
            }
            myKey.KeyTargets = tmpTargets;
            Cursor.Current = Cursors.WaitCursor;
            myKey.SaveTargetInfo(SubnetID, DeviceID, mywdDeviceType, true, intAddress, myPanel.DevicestrIP);
            Cursor.Current = Cursors.Default;
        }
    }
}
