using System;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 表格页(云端场景的对象表): 一个 DataGridView, 列为 0 选择框, 1 设备名称, 2 设备类型, 3 MAC,
    /// 4 控制类型, 5 空, 6 场景对象 id, 7 数据, 8 回路, 9 设备 id; 第 7 列可编辑。
    /// 嵌在表格中的编辑控件名为 "Control"+序号, ControCount 为其计数。
    /// </summary>
    public partial class UserTable : UserControl
    {
        public int ControCount = 0;

        public UserTable()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表格大小或内容改变后按显示的内容重排列宽
        /// </summary>
        public void dgvTable_SizeChanged(object sender, EventArgs e)
        {
            dgvTable.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }
    }
}
