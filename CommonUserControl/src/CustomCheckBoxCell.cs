/*
 * Draws a boolean grid cell as a 14-pixel check image chosen by per-cell flags, in place of the
 * standard check box glyph. Paint lets the base cell draw first, then covers the whole cell with
 * the back or selection colour. It then draws one of the resource images, a dash, or nothing, with
 * optional ValueText beside the box. The flags and ValueText are plain per-cell state that Clone
 * carries to copies, so a column's template passes them on to new rows. EditType returns null, so
 * the cell names no editing control type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

namespace CommonUserControl
{
    public class CustomCheckBoxCell : DataGridViewCheckBoxCell
    {

        static Type cellType = typeof(CustomCheckBoxCell);

        static Type valueType = typeof(bool);
        static Type editorType = typeof(CustomCheckboxDatagridvieControl);

        /// <summary>
        /// When true, Paint uses the disabled check images, and this takes precedence over
        /// isInvalidCell.
        /// </summary>
        [DefaultValue(false)]
        private bool _isShowDisable = false;

        public override Type EditType
        {
            get
            {
                return null;
            }
        }
        public override Type ValueType
        {
            get
            {
                return valueType;
            }
        }
        public bool isShowDisable
        {
            get { return _isShowDisable; }
            set { _isShowDisable = value; }
        }

        /// <summary>
        /// When true, and neither isUnShowCell nor isShowDisable is set, Paint draws a dash in the
        /// fore colour instead of a check image.
        /// </summary>
        [DefaultValue(false)]
        public bool isInvalidCell
        {
            get;
            set;
        }

        /// <summary>
        /// When true, Paint draws nothing over the background, so the cell shows only its back or
        /// selection colour.
        /// </summary>
        [DefaultValue(false)]
        public bool isUnShowCell { get; set; }
        /// <summary>
        /// When true, the check image is centred in the full cell height instead of in a height
        /// capped at 26 pixels or at the row template height.
        /// </summary>
        public bool isMidiumHeight { get; set; }

        /// <summary>
        /// Drawn 25 pixels right of the box in the normal branch only; null or whitespace-only text
        /// is not drawn.
        /// </summary>
        public string ValueText { get; set; }
        public CustomCheckBoxCell() :
            base()
        {
        }
        public override object Clone()
        {
            // The base state is copied, then isShowDisable, isInvalidCell, isUnShowCell,
            // isMidiumHeight and ValueText are carried over to the clone.
            CustomCheckBoxCell c = base.Clone() as CustomCheckBoxCell;
            if (c != null)
            {
                c.isShowDisable = this.isShowDisable;
                c.isInvalidCell = this.isInvalidCell;
                c.isUnShowCell = this.isUnShowCell;
                c.isMidiumHeight = this.isMidiumHeight;
                c.ValueText = this.ValueText;
            }

            return c;
        }
        /// <summary>
        /// Gives a debug form such as "CustomCheckBoxCell { ColumnIndex=2, RowIndex=5 }".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(64);
            sb.Append("CustomCheckBoxCell { ColumnIndex=");
            sb.Append(ColumnIndex.ToString());
            sb.Append(", RowIndex=");
            sb.Append(RowIndex.ToString());
            sb.Append(" }");
            return sb.ToString();
        }
        protected override bool SetValue(int rowIndex, object value)
        {
            return base.SetValue(rowIndex, value);
        }

        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseDown(e);
        }
        protected override void Paint(Graphics graphics, Rectangle clipBounds,
            Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState,
            object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {

            // The base cell paints first, and the fill below then covers the whole cellBounds,
            // including what the base drew.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState,
                value, formattedValue, errorText, cellStyle,
                advancedBorderStyle, paintParts);

            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            Brush backColor = new SolidBrush(cellStyle.BackColor);
            // Selection is read from the row state, not cellState, so only a selected row switches
            // the background to SelectionBackColor.
            if ((DataGridView.Rows.GetRowState(rowIndex) & DataGridViewElementStates.Selected) != 0)
            {
                backColor = new SolidBrush(cellStyle.SelectionBackColor);
            }

            graphics.FillRectangle(backColor, cellBounds);


            // Horizontal position of the 14x14 box is the left padding by default, or centred when
            // the alignment is MiddleCenter; a 100-pixel-wide cell puts it at X + 43.
            int x = cellBounds.X + cellStyle.Padding.Left;
            if (cellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter)
            {
                x = cellBounds.X + (cellBounds.Width - 14) / 2;
            }

            // Vertical centring uses the cell height capped at 26 pixels; when a grid is present,
            // that cap is replaced by RowTemplate.Height. A cell 40 high with a template of 30
            // gives Y + (30 - 14) / 2 = Y + 8.
            Rectangle radio = new Rectangle(x, cellBounds.Y + ((cellBounds.Height > 26 ? 26 : cellBounds.Height) - 14) / 2, 14, 14);

            if (DataGridView != null && DataGridView.RowTemplate != null)
                radio = new Rectangle(x, cellBounds.Y + ((cellBounds.Height > DataGridView.RowTemplate.Height ? DataGridView.RowTemplate.Height : cellBounds.Height) - 14) / 2, 14, 14);

            // Centres within the full height instead, so a 40-pixel cell gives Y + 13.
            if (isMidiumHeight)
            {
                radio = new Rectangle(x, cellBounds.Y + (cellBounds.Height - 14) / 2, 14, 14);
            }
            // Precedence is isUnShowCell (draw nothing), then isShowDisable, then isInvalidCell,
            // then the normal check images.
            if (!isUnShowCell)
            {
                if (isShowDisable)
                {
                    // A value that is not a bool, such as null or DBNull, draws no image here or
                    // in the normal branch.
                    if (value is bool)
                    {
                        bool isCheck = (bool)value;
                        if (isCheck)
                        {
                            graphics.DrawImage(Properties.Resources.DiableUserChekc, radio.X, radio.Y);
                        }
                        else
                        {
                            graphics.DrawImage(Properties.Resources.DisableUserUncheck, radio.X, radio.Y);
                        }
                    }
                }
                else if (isInvalidCell)
                {
                    using (Brush foreColor = new SolidBrush(cellStyle.ForeColor))
                    {
                        graphics.DrawString("-", cellStyle.Font, foreColor, radio.X, radio.Y);

                    }
                }
                else
                {
                    if (value is bool)
                    {
                        bool isCheck = (bool)value;
                        if (isCheck)
                        {
                            graphics.DrawImage(Properties.Resources.Check, radio.X, radio.Y);
                        }
                        else
                        {
                            graphics.DrawImage(Properties.Resources.Uncheck, radio.X, radio.Y);
                        }
                        if (ValueText != null && ValueText.Trim() != "")
                        {
                            using (Brush foreColor = new SolidBrush(cellStyle.ForeColor))
                            {
                                // The text starts 25 pixels right of the box's left edge, which is
                                // 11 pixels past its right edge, level with the box's top.
                                graphics.DrawString(ValueText, cellStyle.Font, foreColor, (float)radio.X + 25, radio.Y);

                            }
                        }
                    }
                }
            }

            // Antialiasing is switched off again before the Graphics goes back to the grid; the
            // text and interpolation settings are left as set.
            graphics.SmoothingMode = SmoothingMode.None;


        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public override void DetachEditingControl()
        {
            // Throws InvalidOperationException if the cell is not in a grid or the grid has no
            // editing control, before the base detaches it.
            DataGridView dataGridView = this.DataGridView;
            if (dataGridView == null || dataGridView.EditingControl == null)
            {
                throw new InvalidOperationException();
            }

            base.DetachEditingControl();
        }
        public override void PositionEditingControl(bool setLocation,
            bool setSize, Rectangle cellBounds, Rectangle cellClip,
            DataGridViewCellStyle cellStyle, bool singleVerticalBorderAdded,
            bool singleHorizontalBorderAdded, bool isFirstDisplayedColumn,
            bool isFirstDisplayedRow)
        {
            base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip,
                cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded,
                isFirstDisplayedColumn, isFirstDisplayedRow);
        }
        public override void InitializeEditingControl(int rowIndex,
            object initialFormattedValue, DataGridViewCellStyle
            dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
        }
    }
}
