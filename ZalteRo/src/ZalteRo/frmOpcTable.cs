/*
 * The table is rebuilt from CsConst.myOnlines on every load, so it shows the list as it was when
 * the form opened; the type column holds the raw DeviceType value and the last column DevName.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// OPC 表(工具菜单)。代码里没有别的 OPC 内容，这里只把在线设备列表(CsConst.myOnlines)按
    /// 子网ID、设备ID、设备类型、备注列成表。
    /// </summary>
    public partial class frmOpcTable : Form
    {
        public frmOpcTable()
        {
            InitializeComponent();
        }

        private void frmOpcTable_Load(object sender, EventArgs e)
        {
            dgvTable.Rows.Clear();
            foreach (DevOnLine device in CsConst.myOnlines)
            {
                dgvTable.Rows.Add(device.bytSub, device.bytDev, device.DeviceType, device.DevName);
            }
        }
    }
}
