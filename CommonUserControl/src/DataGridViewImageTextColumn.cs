/*
 * Grid column whose cells are DataGridViewImageTextCell and whose Image property is stored on the
 * cell template. Setting Image updates the template. Once the column is in a grid, it also updates
 * the Image of the matching cell in every row, so one image shows down the whole column. Columns
 * are not sortable by default, and a cloned column receives a clone of the template along with its
 * image.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace CommonUserControl
{
    [ToolboxBitmap(typeof(MaskedTextBox))]
    public class DataGridViewImageTextColumn : DataGridViewColumn
    {
        static Type columnType = typeof(DataGridViewImageTextColumn);
        /// <summary>
        /// Chains to the image constructor with null, so the column starts without an image.
        /// </summary>
        public DataGridViewImageTextColumn() :
            this(null)
        {
        }

        public DataGridViewImageTextColumn(Image maskString) :
            base(new DataGridViewImageTextCell())
        {
            // Goes through the Image property, which here can only update the new template because
            // the column is not in a grid yet.
            SortMode = DataGridViewColumnSortMode.NotSortable;

            this.Image = maskString;
        }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(64);
            sb.Append("DataGridViewImageTextColumn { Name=");
            sb.Append(Name);
            sb.Append(", Index=");
            sb.Append(Index.ToString());
            sb.Append(" }");
            return sb.ToString();
        }
        public override object Clone()
        {
            // The image is assigned before the template is replaced; the cloned template carries
            // the same image anyway.
            DataGridViewImageTextColumn c = (DataGridViewImageTextColumn)base.Clone();
            c.Image = Image;
            c.CellTemplate = (DataGridViewCell)((DataGridViewImageTextCell)CellTemplate).Clone();
            return c;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            // Null is allowed; any cell type other than DataGridViewImageTextCell throws
            // InvalidCastException.
            set
            {
                if ((value != null) &&
                    !(value is DataGridViewImageTextCell))
                {
                    throw new InvalidCastException("DataGridView: WrongCellTemplateType, must be DataGridViewMaskedTextCell");
                }
                base.CellTemplate = value;
            }
        }

        [DefaultValue(DataGridViewColumnSortMode.NotSortable)]
        public new DataGridViewColumnSortMode SortMode
        {
            get
            {
                return base.SortMode;
            }
            set
            {
                base.SortMode = value;

            }
        }

        /// <summary>
        /// The setter keeps CellTemplate a DataGridViewImageTextCell or null, so this cast
        /// succeeds.
        /// </summary>
        private DataGridViewImageTextCell MaskedTextCellTemplate
        {
            get
            {
                return (DataGridViewImageTextCell)CellTemplate;
            }
        }

        [Category("Masking")]
        [ReferencedDescription(typeof(PictureBox), "Mask")]
        public Image Image
        {
            get
            {
                // Reading the image needs a template; without one, InvalidOperationException is
                // thrown.
                if (MaskedTextCellTemplate == null)
                {
                    throw new InvalidOperationException("DataGridViewColumn: CellTemplate required");
                }
                return MaskedTextCellTemplate.Image;
            }
            set
            {
                // Assigning the same image reference does nothing, so the row loop is skipped.
                if (Image != value)
                {
                    MaskedTextCellTemplate.Image = value;
                    // Update all cells if the column is already associated with a DataGridView control.
                    if (DataGridView != null)
                    {
                        DataGridViewRowCollection rows = DataGridView.Rows;
                        int rowCount = rows.Count;
                        for (int i = 0; i < rowCount; i++)
                        {
                            // SharedRow returns rows without unsharing them, so a cell shared by
                            // several rows receives the image once for all of them; cells of other
                            // types are skipped.
                            DataGridViewImageTextCell cell = rows.SharedRow(i).Cells[Index] as DataGridViewImageTextCell;
                            if (cell != null)
                            {
                                cell.Image = value;
                            }
                        }
                    }
                }
            }
        }
    }
}
