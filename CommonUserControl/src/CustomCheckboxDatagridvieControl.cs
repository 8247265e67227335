/*
 * Check box control that implements the grid editing-control contract for boolean cells. Its
 * Checked state is the formatted value, and ApplyCellStyleToEditingControl loads it from the
 * grid's current CustomCheckBoxCell. Every change of Checked is written straight back to the
 * current cell's Value and flags the edit as changed. EditingControlDataGridView must be set
 * before the style is applied, since that method reads the grid's CurrentCell.
 */
using System;
using System.Windows.Forms;

namespace CommonUserControl
{
    public class CustomCheckboxDatagridvieControl : UserCheckBox, IDataGridViewEditingControl
    {
        DataGridView dataGridView;
        bool valueChanged;
        int rowIndex;

        public CustomCheckboxDatagridvieControl()
        {
            // Sizes itself to its content and uses a 12-pixel font, no caption and a light grey
            // (187, 187, 187) check rectangle.
            this.AutoSize = true;

            this.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.CheckRectangleColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.Text = "";
        }


        public DataGridView EditingControlDataGridView
        {
            get { return dataGridView; }
            set { dataGridView = value; }
        }

        public object EditingControlFormattedValue
        {
            get { return this.Checked; }
            set
            {

                // The value must be a bool; anything else, including null, makes the unboxing
                // throw.
                this.Checked = (bool)value;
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

        /// <summary>
        /// The style argument is ignored; only the checked state is taken from the cell.
        /// </summary>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            CustomCheckBoxCell currentCell = dataGridView.CurrentCell as CustomCheckBoxCell;
            if (currentCell != null)
            {
                // A null, DBNull or non-bool cell value shows as unchecked.
                this.Checked = currentCell.Value is bool && (bool)currentCell.Value;
            }
        }
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // Modifier bits are masked off, so Shift+Up counts as Up; only Up and Down stay with
            // the control, and every other key goes to the grid.
            switch (key & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                    return true;

            }
            return false;
        }


        public object GetEditingControlFormattedValue(
            DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {

        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);

            // Writing the cell value here means the cell holds the new state without the grid
            // having to read GetEditingControlFormattedValue.
            EditingControlValueChanged = true;
            if (EditingControlDataGridView != null)
            {
                EditingControlDataGridView.CurrentCell.Value = this.Checked;
            }
        }

    }
}
