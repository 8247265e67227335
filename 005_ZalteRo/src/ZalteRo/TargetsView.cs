using System.Windows.Forms;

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
        /// <summary>When set, a click on the type cell lays the type chooser over it.</summary>
        public bool isShowControls;
        private readonly int mywdDeviceType;

        public TargetsView() : this(0) { }

        public TargetsView(int wdDeviceType)
        {
            mywdDeviceType = wdDeviceType;
            dgvTarget.Dock = DockStyle.Fill;
            dgvTarget.AllowUserToAddRows = false;
            dgvTarget.RowHeadersVisible = false;
            foreach (string name in new[] { "clNo", "clSubnet", "clDevice", "clType", "clParam1", "clParam2", "clParam3", "clParam4" })
                dgvTarget.Columns.Add(name, name);
            tsmInsert.Click += (s, e) => dgvTarget.Rows.Add(dgvTarget.RowCount + 1, "0", "0", "", "0", "0", "0", "0");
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
            dgvTarget.Controls.Add(cbControlType);
            Controls.Add(dgvTarget);
        }

        /// <summary>Shows or hides the editing controls laid over the grid.</summary>
        public void setAllControlVisible(bool isVisible)
        {
            cbControlType.Visible = isVisible;
        }

        /// <summary>Places the type chooser over the clicked type cell while editing is on.</summary>
        public void dgvTarget_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            cbControlType.Visible = false;
            if (!isShowControls || e.RowIndex < 0 || e.ColumnIndex != 3) return;
            System.Drawing.Rectangle rect = dgvTarget.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
            cbControlType.SetBounds(rect.X, rect.Y, rect.Width, rect.Height);
            cbControlType.Text = System.Convert.ToString(dgvTarget[e.ColumnIndex, e.RowIndex].Value);
            cbControlType.Visible = true;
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
