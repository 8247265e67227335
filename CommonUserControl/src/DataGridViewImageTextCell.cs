/*
 * Text cell that can also show an image, which it keeps on the cell itself rather than in its
 * value. SetValue diverts an Image value into the Image property and stores an empty string
 * instead. Paint draws the background, then the image at the left padding sized to the row
 * template height, then the value text trimmed with "..." to fit the image or cell width. Editing
 * uses DataGridViewLabelTextEditingControl, which InitializeEditingControl fills with the cell
 * value as text. Hovering over a cell invalidates the whole grid so it repaints.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace CommonUserControl
{
    public class DataGridViewImageTextCell : DataGridViewTextBoxCell
    {

        Image _Image;
        static Type cellType = typeof(DataGridViewImageTextCell);

        static Type valueType = typeof(string);
        static Type editorType = typeof(DataGridViewLabelTextEditingControl);
        StringFormat sf = new StringFormat();
        public DataGridViewImageTextCell()
        {
            Image = null;
        }
        /// <summary>
        /// Tells the grid to host a DataGridViewLabelTextEditingControl when the cell is edited.
        /// </summary>
        public override Type EditType
        {
            get
            {
                return editorType;
            }
        }
        public override Type ValueType
        {
            get
            {
                return valueType;
            }
        }



        public Image Image
        {
            get
            {
                return _Image == null ? null : _Image;
            }
            set { _Image = value; }
        }

        /// <summary>
        /// The base state is cloned, and the copy refers to the same Image object rather than a
        /// duplicate.
        /// </summary>
        public override object Clone()
        {
            DataGridViewImageTextCell c = base.Clone() as DataGridViewImageTextCell;

            c.Image = Image;

            return c;
        }
        /// <summary>
        /// Returns an empty string for every cell.
        /// </summary>
        public override string ToString()
        {
            return "";
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public override void DetachEditingControl()
        {
            // Throws InvalidOperationException when there is no grid or no active editing control.
            DataGridView dataGridView = this.DataGridView;
            if (dataGridView == null || dataGridView.EditingControl == null)
            {
                throw new InvalidOperationException();
            }

            Label tb = dataGridView.EditingControl as Label;

            if (tb != null)
            {

            }

            base.DetachEditingControl();
        }
        protected override bool SetValue(int rowIndex, object value)
        {
            // An image becomes cell state, and the stored value becomes an empty string so the
            // text part stays blank; the result is true whatever the base call returns.
            if (value is Image)
            {
                Image = (Image)value;
                base.SetValue(rowIndex, "");
            }
            else
            {
                base.SetValue(rowIndex, value);
            }
            return true;
        }
        protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {



            graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            Brush backColor = new SolidBrush(cellStyle.BackColor);
            Brush foreColor = new SolidBrush(cellStyle.ForeColor);
            // Uses the cell's own selection state, and both brushes switch to the selection
            // colours.
            if (this.Selected)
            {
                backColor = new SolidBrush(cellStyle.SelectionBackColor);
                foreColor = new SolidBrush(cellStyle.SelectionForeColor);
            }
            string text = "";
            Image image = Image;
            // A value that is itself an Image overrides the Image property for this paint; any
            // other non-null value is shown through ToString.
            if (value != null)
            {

                if (value is Image)
                    image = (Image)value;
                else
                    text = value.ToString();
            }



            // With an image and blank text, the base text cell does the painting; otherwise the
            // whole cell is filled with the back colour.
            if (Image != null || (value != null && value is Image))
            {
                if (text.Trim() == "")
                    base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                else
                    graphics.FillRectangle(backColor, cellBounds);
            }
            else
                graphics.FillRectangle(backColor, cellBounds);
            backColor.Dispose();

            if (image != null)
            {
                if (DataGridView != null)
                {
                    // An image no taller than the row template is drawn at its own size minus one
                    // pixel, centred vertically after the left padding. A taller one is drawn from
                    // the cell top, reduced in both width and height by its excess over the
                    // template, so a 60x40 image with a 30-pixel template is drawn 49x29.
                    if (image.Height <= DataGridView.RowTemplate.Height)
                        graphics.DrawImage(image, cellBounds.X + cellStyle.Padding.Left, cellBounds.Y + (cellBounds.Height - image.Height) / 2, image.Width - 1, image.Height - 1);
                    else
                    {
                        graphics.DrawImage(image, cellBounds.X + cellStyle.Padding.Left, cellBounds.Y, image.Width - (image.Height - DataGridView.RowTemplate.Height) - 1, image.Height - (image.Height - DataGridView.RowTemplate.Height) - 1);
                    }
                }

            }

            ControlCommonFunction.GetStringFormat(cellStyle.Alignment, ref sf);


            if (image != null)
            {
                // Text wider than the image is cut by adding characters one at a time until the
                // prefix plus "..." measures more than the image width minus 5; that prefix plus
                // "..." then replaces the text. The result ends with the character that crossed
                // the limit.
                if (graphics.MeasureString(text, cellStyle.Font).Width > image.Width)
                {
                    string temp = "";
                    foreach (var item in text)
                    {
                        temp += item;
                        if (graphics.MeasureString(temp + "...", cellStyle.Font).Width > image.Width - 5)
                        {
                            text = temp + "...";
                            break;
                        }

                    }
                }
            }
            else
            {
                // The same cut is made against the cell width when there is no image; a 100-pixel
                // cell stops at the first prefix whose "..." form exceeds 95 pixels.
                if (graphics.MeasureString(text, cellStyle.Font).Width > cellBounds.Width)
                {
                    string temp = "";
                    foreach (var item in text)
                    {
                        temp += item;
                        if (graphics.MeasureString(temp + "...", cellStyle.Font).Width > cellBounds.Width - 5)
                        {
                            text = temp + "...";
                            break;
                        }

                    }
                }
            }

            // Blank or whitespace text draws nothing, and the size used for placement is measured
            // on the trimmed text.
            if (text.Trim() != "")
            {

                SizeF size = graphics.MeasureString(text.Trim(), cellStyle.Font);
                float x = cellBounds.X;
                if (image != null)
                {
                    // Left padding where the image is drawn, then centre of the text on it.
                    // Example: padding 20, image 60, text 40 gives x = X + 20 + 10.
                    x += cellStyle.Padding.Left;
                    x += (image.Width - size.Width) / 2;
                }
                else
                {
                    // Without an image, MiddleLeft adds the left padding and MiddleCenter centres
                    // the text (a cell of 100 with text of 40 gives X + 30); any other alignment
                    // draws from the cell's left edge.
                    if (cellStyle.Alignment == DataGridViewContentAlignment.MiddleLeft)
                    {
                        x += cellStyle.Padding.Left;
                    }
                    else if (cellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter)
                    {
                        x += ((cellBounds.Width - size.Width) / 2);
                    }
                }

                // Y is taken from cellBounds.Y, with the text centred vertically in the cell.
                graphics.DrawString(text, cellStyle.Font, foreColor, x,
                  cellBounds.Y + (cellBounds.Height - size.Height) / 2);

            }
            foreColor.Dispose();

        }

        /// <summary>
        /// Invalidates the whole grid, not just this cell, each time the pointer enters a cell,
        /// then runs the base behaviour.
        /// </summary>
        protected override void OnMouseEnter(int rowIndex)
        {
            this.DataGridView.Invalidate();
            base.OnMouseEnter(rowIndex);
        }

        /// <summary>
        /// Repaints the whole grid in the same way when the pointer leaves a cell.
        /// </summary>
        protected override void OnMouseLeave(int rowIndex)
        {
            this.DataGridView.Invalidate();
            base.OnMouseLeave(rowIndex);
        }
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue,
            DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Set the value of the editing control to the current cell value.
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            DataGridViewLabelTextEditingControl ctl =
            DataGridView.EditingControl as DataGridViewLabelTextEditingControl;
            if (ctl != null)
            {
                // A null or DBNull value shows DefaultNewRowValue converted to a string instead.
                if (Value == null || Value is DBNull)
                {
                    ctl.Text = Convert.ToString(DefaultNewRowValue);
                }
                else
                {
                    ctl.Text = Value.ToString();
                }
            }
        }
    }
}
