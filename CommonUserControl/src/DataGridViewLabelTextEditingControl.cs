/*
 * Label that serves as the grid's editing control for DataGridViewImageTextCell, showing the value
 * as centred text. Its Text is the formatted value. Each Text change, including one made through
 * EditingControlFormattedValue, marks the edit as changed and writes the text straight into the
 * grid's current cell.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommonUserControl
{
    [ToolboxItem(false)]
    public class DataGridViewLabelTextEditingControl : Label, IDataGridViewEditingControl
    {
        DataGridView dataGridView;
        bool valueChanged;
        int rowIndex;

        public DataGridViewLabelTextEditingControl()
        {
            this.TextAlign = ContentAlignment.MiddleCenter;
            this.ImageAlign = ContentAlignment.MiddleCenter;
        }


        public DataGridView EditingControlDataGridView
        {
            get { return dataGridView; }
            set { dataGridView = value; }
        }

        public object EditingControlFormattedValue
        {
            get { return Text; }
            set
            {
                // Non-string values, including null, are ignored and leave Text unchanged.
                if (value is string)
                    Text = (string)value;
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
            // Only the cell style's font is applied to the label.
            this.Font = dataGridViewCellStyle.Font;

            DataGridViewImageTextCell currentCell = dataGridView.CurrentCell as DataGridViewImageTextCell;
            if (currentCell != null && currentCell.Value != null)
            {
            }

        }


        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // Modifier bits are masked off; End, Home, Left and Right stay with the control, and
            // every other key is left to the grid.
            Keys keyCode = (key & Keys.KeyCode);
            switch (keyCode)
            {
                case Keys.End:
                case Keys.Home:
                case Keys.Left:
                case Keys.Right:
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

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            EditingControlValueChanged = true;
            // Without a grid the change is only flagged; with one, CurrentCell is expected to be
            // set when the assignment runs.
            if (EditingControlDataGridView != null)
            {
                EditingControlDataGridView.CurrentCell.Value = Text;
            }

        }


    }


}
