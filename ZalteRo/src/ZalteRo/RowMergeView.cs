/*
 * A DataGridView that paints runs of equal consecutive values in the listed columns as a single
 * block. Each such cell draws only its right border, draws its bottom border only where the run
 * ends, and draws text only in the first row of the run; every other cell is painted normally.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// DataGridView that draws the cells of the columns named in MergeColumnNames as one cell
    /// where consecutive rows hold the same value.
    /// </summary>
    public class RowMergeView : DataGridView
    {
        public List<string> MergeColumnNames { get; set; } = new List<string>();
        public Color MergeColumnHeaderBackColor { get; set; } = SystemColors.Control;

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            // Only data cells of listed columns are custom-painted; header cells (index -1) and
            // other columns fall through to the default painting.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && MergeColumnNames.Contains(Columns[e.ColumnIndex].Name))
            {
                object value = e.Value;
                // The static Equals treats two nulls as equal, so a run of empty cells merges too.
                bool sameAsUp = e.RowIndex > 0 && Equals(Rows[e.RowIndex - 1].Cells[e.ColumnIndex].Value, value);
                bool sameAsDown = e.RowIndex < Rows.Count - 1 && Equals(Rows[e.RowIndex + 1].Cells[e.ColumnIndex].Value, value);
                // False leaves out the selection highlight, so a selected row in a run does not
                // split the block visually.
                e.PaintBackground(e.CellBounds, false);
                using (Pen pen = new Pen(GridColor))
                {
                    e.Graphics.DrawLine(pen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);
                    // Example: values A, A, B give no bottom line under row 0, a line under row 1
                    // and a line under row 2.
                    if (!sameAsDown)
                        e.Graphics.DrawLine(pen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right, e.CellBounds.Bottom - 1);
                }
                // With A, A, B, "A" is drawn only in row 0, centred within that row's own bounds
                // rather than the whole run.
                if (!sameAsUp && value != null)
                    TextRenderer.DrawText(e.Graphics, value.ToString(), e.CellStyle.Font, e.CellBounds, e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                // Handled stops the grid from painting the cell again over the custom drawing.
                e.Handled = true;
                return;
            }
            base.OnCellPainting(e);
        }
    }
}
