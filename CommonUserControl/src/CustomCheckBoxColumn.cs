/*
 * Defines a grid column type whose cells are CustomCheckBoxCell: the constructor installs a new
 * one as the cell template, and the template setter rejects any other cell type. Columns are not
 * sortable by default. Cloning a column gives the copy its own cloned template, so the flags set
 * on one template are not shared.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace CommonUserControl
{
    [ToolboxItem(false)]
    [ToolboxBitmap(typeof(CheckBox))]
    public class CustomCheckBoxColumn : DataGridViewColumn
    {
        /// <summary>
        /// Redeclared with a DefaultValue so the designer treats NotSortable as the default and
        /// leaves it out of generated code.
        /// </summary>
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
        static Type columnType = typeof(CustomCheckBoxColumn);
        public CustomCheckBoxColumn()
            : base(new CustomCheckBoxCell())
        {
            this.SortMode = DataGridViewColumnSortMode.NotSortable;
        }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(64);
            sb.Append("CustomCheckBoxColumn { Name=");
            sb.Append(Name);
            sb.Append(", Index=");
            sb.Append(Index.ToString());
            sb.Append(" }");
            return sb.ToString();
        }
        public override object Clone()
        {
            CustomCheckBoxColumn c = (CustomCheckBoxColumn)base.Clone();
            // Template cloned so columns don't share one; the cell Clone carries the template's
            // custom flags.
            c.CellTemplate = (DataGridViewCell)((CustomCheckBoxCell)CellTemplate).Clone();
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
            // Null is accepted; any cell type other than CustomCheckBoxCell throws
            // InvalidCastException.
            set
            {
                if ((value != null) &&
                    !(value is CustomCheckBoxCell))
                {
                    throw new InvalidCastException("DataGridView: WrongCellTemplateType, must be CustomCheckBoxCell");
                }
                base.CellTemplate = value;
            }
        }

        /// <summary>
        /// The setter keeps CellTemplate a CustomCheckBoxCell or null, so this cast succeeds and
        /// yields null when no template is set.
        /// </summary>
        private CustomCheckBoxCell CustomCheckBoxColumnCellTemplate
        {
            get
            {
                return (CustomCheckBoxCell)CellTemplate;
            }
        }



    }
}
