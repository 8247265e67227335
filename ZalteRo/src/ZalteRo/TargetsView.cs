using System.Linq;
using System.Windows.Forms;
using DeviceCommon;

namespace ZalteRo
{
    /// <summary>
    /// Grid of control targets (No., subnet, device, target type, parameters 1-4) with the
    /// in-cell type chooser and a context menu to insert a row.
    /// </summary>
    public class TargetsView : UserControl
    {
        public DataGridView dgvTarget = new DataGridView();
        public ComboBox cbControlType = new ComboBox();
        private readonly ToolStripMenuItem tsmInsert = new ToolStripMenuItem("+");
        /// <summary>Delete every row / the selected rows; hidden unless a form turns them on.</summary>
        public ToolStripMenuItem tsmDelAll = new ToolStripMenuItem("-*");
        public ToolStripMenuItem tsmDelSel = new ToolStripMenuItem("-");
        /// <summary>When set (as it is unless a form clears it), a click on the type cell or the last cell lays its chooser over it.</summary>
        public bool isShowControls = true;
        private readonly int mywdDeviceType;

        /// <summary>Chooser of the last column (column 7), laid over its cell like the type chooser; the forms fill its items.</summary>
        public ComboBox cbbox4 = new ComboBox();
        /// <summary>Set by a form while it fills the grid: nothing it puts in counts as changed.</summary>
        public bool isLoad;
        /// <summary>Rows (DMX channels) changed in the grid since it was filled; only for the DMX module's types.</summary>
        public bool[] HDLDMXhadChangedChannel;
        /// <summary>The most rows the grid takes (the insert item adds none beyond it).</summary>
        private int myMaxCount = int.MaxValue;

        public TargetsView() : this(0) { }

        /// <summary>
        /// A grid of at most intMaxCount targets; for the DMX module's types (DMXDeviceTypeList.HDLDMXDeviceTypeList)
        /// one column more, the channel's trigger, and each changed row is marked in HDLDMXhadChangedChannel.
        /// </summary>
        public TargetsView(int wdDeviceType, int intMaxCount) : this(wdDeviceType)
        {
            myMaxCount = intMaxCount;
            if (DMXDeviceTypeList.HDLDMXDeviceTypeList.Contains(wdDeviceType))
            {
                dgvTarget.Columns.Add("clTrigger", HeaderText("clTrigger"));
                HDLDMXhadChangedChannel = new bool[intMaxCount];
                dgvTarget.CellValueChanged += (s, e) =>
                {
                    if (!isLoad && e.RowIndex >= 0 && e.RowIndex < HDLDMXhadChangedChannel.Length) HDLDMXhadChangedChannel[e.RowIndex] = true;
                };
            }
        }

        /// <summary>
        /// 串口转总线目标(FrmRS232BUSTargets)：目标号范围在窗体的 txtFrm、txtTo 里，最多的行数是 lbMaxCount 显示的数(窗体加载时填入)
        /// </summary>
        public TargetsView(int wdDeviceType, TextBox txtFrm, TextBox txtTo, Label lbMaxCount) : this(wdDeviceType)
        {
            myMaxCountLabel = lbMaxCount;
        }

        /// <summary>
        /// A grid inside a per-device key control (UserControlDeviceControl), whose range boxes and maximum label
        /// stay the host's; isShowControls as given.
        /// </summary>
        public TargetsView(int wdDeviceType, TextBox txtFrm, TextBox txtTo, Label lbMaxCount, bool isShowControls) : this(wdDeviceType, txtFrm, txtTo, lbMaxCount)
        {
            this.isShowControls = isShowControls;
        }

        /// <summary>The label whose number, when set, is the most rows the grid takes.</summary>
        private readonly Label myMaxCountLabel;

        public TargetsView(int wdDeviceType)
        {
            mywdDeviceType = wdDeviceType;
            dgvTarget.Dock = DockStyle.Fill;
            dgvTarget.AllowUserToAddRows = false;
            dgvTarget.RowHeadersVisible = false;
            foreach (string name in new[] { "clNo", "clSubnet", "clDevice", "clType", "clParam1", "clParam2", "clParam3", "clParam4" })
                dgvTarget.Columns.Add(name, HeaderText(name));
tsmInsert.Click += (s, e) => { int intMax; if (myMaxCountLabel == null || !int.TryParse(myMaxCountLabel.Text, out intMax)) intMax = myMaxCount; if (dgvTarget.RowCount < intMax) dgvTarget.Rows.Add(dgvTarget.RowCount + 1, "0", "0", "", "0", "0", "0", "0"); };
            dgvTarget.ContextMenuStrip = new ContextMenuStrip();
            dgvTarget.ContextMenuStrip.Items.Add(tsmInsert);
            tsmDelAll.Visible = false;
            tsmDelSel.Visible = false;
            tsmDelAll.Click += (s, e) => dgvTarget.Rows.Clear();
            tsmDelSel.Click += (s, e) => { foreach (DataGridViewRow r in dgvTarget.SelectedRows) dgvTarget.Rows.Remove(r); };
            dgvTarget.ContextMenuStrip.Items.Add(tsmDelSel);
            dgvTarget.ContextMenuStrip.Items.Add(tsmDelAll);
            dgvTarget.AllowDrop = true;
            dgvTarget.CellClick += dgvTarget_CellClick;
            cbControlType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbControlType.Visible = false;
            // 控制类型的名字(当前语言)，选中的名字放进类型格
            cbControlType.Items.AddRange(CsConst.TargetControlTypeList.Select(p => p.strCurrent).ToArray());
            cbControlType.SelectedIndexChanged += (s, e) =>
            {
                if (cbControlType.Visible && dgvTarget.CurrentCell != null && dgvTarget.CurrentCell.ColumnIndex == 3) dgvTarget.CurrentCell.Value = cbControlType.Text;
            };
            dgvTarget.Controls.Add(cbControlType);
            cbbox4.DropDownStyle = ComboBoxStyle.DropDownList;
            cbbox4.Visible = false;
            cbbox4.SelectedIndexChanged += (s, e) =>
            {
                if (cbbox4.Visible && dgvTarget.CurrentCell != null && dgvTarget.CurrentCell.ColumnIndex == 7) dgvTarget.CurrentCell.Value = cbbox4.Text;
            };
            dgvTarget.Controls.Add(cbbox4);
            Controls.Add(dgvTarget);
        }

        /// <summary>A column's header: the language file's [TargetsView] text of its name.</summary>
        private static string HeaderText(string name)
        {
            return CsConst.mstrINIDefault.IniReadValue("TargetsView", name, name);
        }

        /// <summary>Width of the first (number or name) column.</summary>
        public void setIndexWidth(int intWidth)
        {
            dgvTarget.Columns[0].Width = intWidth;
        }

        /// <summary>Shows or hides the editing controls laid over the grid.</summary>
        public void setAllControlVisible(bool isVisible)
        {
            cbControlType.Visible = isVisible;
            cbbox4.Visible = isVisible;
        }

        /// <summary>Shows or hides the columns of parameters 3 and 4.</summary>
        public void setParam34Visible(bool isVisible)
        {
            dgvTarget.Columns[6].Visible = isVisible;
            dgvTarget.Columns[7].Visible = isVisible;
        }

        /// <summary>Places the type chooser (or the last column's) over the clicked cell while editing is on and it has items, showing the cell's value.</summary>
        public void dgvTarget_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            cbControlType.Visible = false;
            cbbox4.Visible = false;
            if (!isShowControls || e.RowIndex < 0 || (e.ColumnIndex != 3 && e.ColumnIndex != 7)) return;
            ComboBox cbChooser = e.ColumnIndex == 3 ? cbControlType : cbbox4;
            if (cbChooser.Items.Count == 0) return;
            System.Drawing.Rectangle rect = dgvTarget.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
            cbChooser.SetBounds(rect.X, rect.Y, rect.Width, rect.Height);
            cbChooser.SelectedIndex = cbChooser.Items.IndexOf(System.Convert.ToString(dgvTarget[e.ColumnIndex, e.RowIndex].Value));
            cbChooser.Visible = true;
        }

        /// <summary>Accepts rows dragged from another grid.</summary>
        public void dgvTarget_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>Shows or hides the "insert a row" menu item.</summary>
        public void setInsertVisble(bool isVisible)
        {
            tsmInsert.Visible = isVisible;
        }
    }
}
