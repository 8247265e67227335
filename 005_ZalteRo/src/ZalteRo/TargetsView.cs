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

        /// <summary>Shows or hides the "insert a row" menu item.</summary>
        public void setInsertVisble(bool isVisible)
        {
            tsmInsert.Visible = isVisible;
        }
    }
}
