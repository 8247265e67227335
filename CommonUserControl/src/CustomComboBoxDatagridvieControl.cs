using System;
using System.Windows.Forms;

namespace CommonUserControl
{
    /// <summary>
    /// Drop-down editor for CustomComboBoxDatagridvieCell in drop-down mode: it lists the cell's
    /// Items, starts on the cell's value, and a choice becomes the cell's value and CurrentSelectIndex.
    /// </summary>
    public class CustomComboBoxDatagridvieControl : ComboBox, IDataGridViewEditingControl
    {
        DataGridView dataGridView;
        bool valueChanged;
        int rowIndex;

        public CustomComboBoxDatagridvieControl()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.FlatStyle = FlatStyle.Flat;
        }

        public DataGridView EditingControlDataGridView
        {
            get { return dataGridView; }
            set { dataGridView = value; }
        }

        public object EditingControlFormattedValue
        {
            get { return this.Text; }
            set
            {
                this.SelectedIndex = value == null ? -1 : this.Items.IndexOf(value.ToString());
            }
        }

        public int EditingControlRowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }

        public bool EditingControlValueChanged
        {
            get { return valueChanged; }
            set { valueChanged = value; }
        }

        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.BackColor = dataGridViewCellStyle.BackColor;
            this.ForeColor = dataGridViewCellStyle.ForeColor;
            CustomComboBoxDatagridvieCell currentCell = dataGridView.CurrentCell as CustomComboBoxDatagridvieCell;
            if (currentCell != null)
            {
                this.Items.Clear();
                foreach (string item in currentCell.Items) this.Items.Add(item);
                this.SelectedIndex = currentCell.Value == null ? -1 : this.Items.IndexOf(currentCell.Value.ToString());
                valueChanged = false;
            }
        }

        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // Up and Down move through the list; the other keys go to the grid.
            switch (key & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return !dataGridViewWantsInputKey;
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            EditingControlValueChanged = true;
            if (EditingControlDataGridView != null)
            {
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
                CustomComboBoxDatagridvieCell currentCell = EditingControlDataGridView.CurrentCell as CustomComboBoxDatagridvieCell;
                if (currentCell != null) currentCell.CurrentSelectIndex = this.SelectedIndex;
            }
        }
    }
}
