/*
 * Draws a DataGridView text-box cell in one of several styles, and switches its editor to a custom
 * combo box in drop-down mode. The styles are a rounded drop-down box with an arrow image, a plain
 * rounded border, an RGB/RGBW color swatch with optional channel text, minute:second or
 * minute:second.millisecond fields, a number box between two images with an optional percent sign,
 * and a text box followed by a hint. Ten mode flags are kept mutually exclusive: turning any of
 * them on first calls SetCellAllFlagFalse. Paint checks the modes in a fixed order, after the
 * isInvalidCell and isUnPaintCell overrides. The time layouts take their sub-rectangles from the
 * host grid when it is a BaseDataGirdViewControl, and time values live in Minute, Seconds and
 * Millisecond rather than in Value. CurrentSelectIndex maps a position in Items onto Value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.ComponentModel;
using CommonUserControl.Properties;

namespace CommonUserControl
{
    /// <summary>
    /// Inherits text-box editing and painting from DataGridViewTextBoxCell; each custom look is
    /// either layered on that base painting or drawn instead of it inside Paint, and the editor
    /// type changes only in drop-down mode.
    /// </summary>
    public class CustomComboBoxDatagridvieCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Setting the index also writes Value, but only once the cell belongs to a row (RowIndex
        /// &gt;= 0; shared cells report -1). A negative index clears Value to null. An index inside
        /// Items copies that entry, so with Items {"A","B"} an index of 1 sets Value to "B". An
        /// index of Items.Count or more is stored while Value keeps its old content.
        /// </summary>
        public int CurrentSelectIndex
        {
            get
            {
                return _CurrentSelectIndex;
            }
            set
            {
                _CurrentSelectIndex = value;
                if (RowIndex >= 0)
                {
                    if (_CurrentSelectIndex < 0)
                    {
                        Value = null;
                    }
                    else
                    {
                        if (Items.Count > _CurrentSelectIndex)
                        {
                            Value = Items[_CurrentSelectIndex];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turning drop-down mode on first clears every other mode flag through
        /// SetCellAllFlagFalse; turning it off clears only itself. While it is true, EditType
        /// reports the custom combo box editor and Paint draws the rounded box with an arrow image.
        /// </summary>
        public bool isDropDown
        {
            get
            {
                return _isDropDown;
            }
            set
            {
                if (value) SetCellAllFlagFalse();
                _isDropDown = value;
            }
        }

        /// <summary>
        /// Read only in the drop-down branch of Paint, and only when the cell's own style has the
        /// special back colors; a dashed line is then also drawn along the cell's bottom edge.
        /// </summary>
        public bool isDrawUnderLineWhenDrop { get; set; }

        /// <summary>
        /// Rounded-border mode: Paint draws a 20-pixel-high outline with the value inside and no
        /// arrow. Setting it true clears the other mode flags first, like each mode setter.
        /// </summary>
        public bool isDrawBorder
        {
            get
            {
                return _isDrawBorder;
            }
            set
            {
                if (value) SetCellAllFlagFalse();
                _isDrawBorder = value;
            }
        }

        /// <summary>
        /// Text-with-hint mode: the normal text cell is painted, then an outlined input box at the
        /// host grid's TextInputRect, with strTextInputHint drawn just to its right.
        /// </summary>
        public bool isTextInputAndHint
        {
            get
            {
                return _isTextInputAndHint;
            }
            set
            {
                if (value) SetCellAllFlagFalse();
                _isTextInputAndHint = value;
            }
        }

        /// <summary>
        /// The grid creates an editing control of this type when editing begins; outside drop-down
        /// mode the inherited text-box editor is used. Because it reads the live flag, switching a
        /// cell's mode changes the editor it gets the next time it is edited.
        /// </summary>
        public override Type EditType
        {
            get
            {
                if (isDropDown)
                {
                    return editorType;
                }
                else
                {
                    return base.EditType;
                }
            }
        }

        /// <summary>
        /// Percent mode shares the Paint branch of single-number mode and adds a gray "%" right
        /// after the displayed value when the cell is not being edited.
        /// </summary>
        public bool isPercentInput
        {
            get
            {
                return _isPercentInput;
            }
            set
            {
                if (value) SetCellAllFlagFalse();
                _isPercentInput = value;
            }
        }

        /// <summary>
        /// Single-number mode: the standard text cell is drawn, then two images at the host grid's
        /// CountLeftRect and CountRightRect and an outlined box at CountMediumRect.
        /// </summary>
        public bool isSingleNumberInput
        {
            get
            {
                return _isSingleNumberInput;
            }
            set
            {
                if (value) SetCellAllFlagFalse();
                _isSingleNumberInput = value;
            }
        }

        /// <summary>
        /// Hex mode has no branch of its own in Paint, so a hex cell is drawn by the base text-box
        /// painting; setting it still clears the other mode flags.
        /// </summary>
        public bool isHexInput
        {
            get
            {
                return _isHexInput;
            }
            set
            {
                if (value) SetCellAllFlagFalse();
                _isHexInput = value;
            }
        }

        /// <summary>
        /// Minute-and-seconds mode: Paint draws the Minute and Seconds properties rather than
        /// Value, in slots taken from the host grid; isMinuteInput decides whether the editor
        /// starts with minutes or seconds.
        /// </summary>
        public bool isMinuteAndSecondsInput
        {
            get
            {
                return _isMinuteAndSecondsInput;
            }
            set
            {
                if (value) SetCellAllFlagFalse();
                _isMinuteAndSecondsInput = value;
            }
        }

        /// <summary>
        /// Adds Millisecond as a third field after a "." separator. The editor starts with Minute,
        /// Seconds or Millisecond according to the sub-flag that is set, and falls back to
        /// Millisecond when neither the minute nor the seconds sub-flag is chosen.
        /// </summary>
        public bool isMinuteAndSecondsAndMillisecondInput
        {
            get
            {
                return _isMinuteAndSecondsAndMillisecondInput;
            }
            set
            {
                if (value) SetCellAllFlagFalse();
                _isMinuteAndSecondsAndMillisecondInput = value;
            }
        }

        /// <summary>
        /// RGB mode draws an 18x18 swatch in the color built from R, G and B, optionally followed
        /// by channel text (see isDrawRGBValue).
        /// </summary>
        public bool isRGBInput
        {
            get
            {
                return _isRGBInput;
            }
            set
            {
                if (value) SetCellAllFlagFalse();
                _isRGBInput = value;
            }
        }

        /// <summary>
        /// RGBW mode draws the same swatch and then the W channel as text, plus a translated hint
        /// when isDrawRGBWColorAlphHint is true.
        /// </summary>
        public bool isRGBWInput
        {
            get
            {
                return _isRGBWInput;
            }
            set
            {
                if (value) SetCellAllFlagFalse();
                _isRGBWInput = value;
            }
        }

        /// <summary>
        /// Enables the channel text beside the swatch. The default text is "R:..,G:..,B:..".
        /// isDrawRGBWAFValue, isDrawRGBWValue, isDrawRGBCWValue and isDrawXYValue replace it; they
        /// are checked in that order, so the first one that is set wins.
        /// </summary>
        public bool isDrawRGBValue
        {
            get
            {
                return _isDrawRGBValue;
            }
            set
            {
                _isDrawRGBValue = value;
            }
        }

        public bool isDrawRGBWPercentHint
        {
            get
            {
                return _isDrawRGBWPercentHint;
            }
            set
            {
                _isDrawRGBWPercentHint = value;
            }
        }

        /// <summary>
        /// Defaults to true. In RGBW mode it forces the W text to be drawn even while editing or
        /// with a null value, and adds a hint in parentheses taken from the shared language list.
        /// </summary>
        public bool isDrawRGBWColorAlphHint
        {
            get
            {
                return _isDrawRGBWColorAlphHint;
            }
            set
            {
                _isDrawRGBWColorAlphHint = value;
            }
        }

        public bool isDrawRGBWAFValue
        {
            get
            {
                return _isDrawRGBWAFValue;
            }
            set
            {
                _isDrawRGBWAFValue = value;
            }
        }

        public bool isDrawRGBWValue
        {
            get
            {
                return _isDrawRGBWValue;
            }
            set
            {
                _isDrawRGBWValue = value;
            }
        }

        public bool isDrawRGBCWValue
        {
            get
            {
                return _isDrawRGBCWValue;
            }
            set
            {
                _isDrawRGBCWValue = value;
            }
        }

        /// <summary>
        /// Besides switching the channel text to x/y values, this flag stops the swatch from being
        /// filled, leaving only its outline.
        /// </summary>
        public bool isDrawXYValue
        {
            get
            {
                return _isDrawXYValue;
            }
            set
            {
                _isDrawXYValue = value;
            }
        }

        /// <summary>
        /// Chooses the time field the editor is initialised with. Setting it true clears
        /// isSecondsInput and isMillisecondInput through SetMinuteInput; those clearing assignments
        /// pass false, so they do not call back into SetMinuteInput.
        /// </summary>
        public bool isMinuteInput
        {
            get
            {
                return _isMinuteInput;
            }
            set
            {
                _isMinuteInput = value;
                if (_isMinuteInput) SetMinuteInput(MinuteOrSeconds.Minute);
            }
        }

        public bool isSecondsInput
        {
            get
            {
                return _isSecondsInput;
            }
            set
            {
                _isSecondsInput = value;
                if (_isSecondsInput) SetMinuteInput(MinuteOrSeconds.Seconds);
            }
        }

        public bool isMillisecondInput
        {
            get
            {
                return _isMillisecondInput;
            }
            set
            {
                _isMillisecondInput = value;
                if (_isMillisecondInput) SetMinuteInput(MinuteOrSeconds.Millisecond);
            }
        }

        /// <summary>
        /// Takes precedence over every mode: Paint fills the background and draws a single "-" at
        /// the left padding, ignoring Value. SetCellAllFlagFalse does not touch it, so it stays set
        /// when modes change.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool isInvalidCell { get; set; }

        /// <summary>
        /// Also overrides every mode: the cell gets only its background fill, with no text, border
        /// or images. Like isInvalidCell it survives SetCellAllFlagFalse, and isInvalidCell wins if
        /// both are set.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool isUnPaintCell { get; set; }

        /// <summary>
        /// Time fields are held here rather than in Value. Paint prints them with plain ToString,
        /// so 5 shows as "5", not "05", and this class enforces no range on them.
        /// </summary>
        public int Minute
        {
            get;
            set;
        }

        public int Seconds
        {
            get;
            set;
        }

        public int Millisecond
        {
            get;
            set;
        }

        public int MinValue
        {
            get;
            set;
        }

        public int MaxValue
        {
            get;
            set;
        }

        /// <summary>
        /// Channel bytes for the color modes. R, G and B build the swatch color; W is printed in
        /// RGBW mode; C, A and F appear only in the longer channel texts; in the x/y text, R and G
        /// are read as hundredths.
        /// </summary>
        public Byte R { get; set; }
        public Byte G { get; set; }
        public Byte B { get; set; }
        public Byte C { get; set; }
        public Byte W { get; set; }
        public Byte A { get; set; }
        public Byte F { get; set; }

        /// <summary>
        /// Separator drawn between minutes and seconds in minute-and-seconds mode; the millisecond
        /// layout draws a fixed ":" and "." instead.
        /// </summary>
        public string strTimeSplit
        {
            get
            {
                return _strTimeSplit;
            }
            set
            {
                _strTimeSplit = value;
            }
        }

        /// <summary>
        /// Read by both time modes and by the text-hint mode. In the time modes only the exact
        /// string "-" has an effect, a gray line to the right of the box. In text-hint mode any
        /// non-empty value is drawn as text beside the input box.
        /// </summary>
        public string strTextInputHint
        {
            get
            {
                return _strTextInputHint;
            }
            set
            {
                _strTextInputHint = value;
            }
        }

        /// <summary>
        /// Turns off the ten mutually exclusive mode flags. Each setter it calls gets false, and a
        /// setter only calls back here when given true, so there is no recursion. isInvalidCell,
        /// isUnPaintCell, the drawing options and the time sub-flags are left as they are.
        /// </summary>
        public void SetCellAllFlagFalse()
        {
            isHexInput = false;
            isDropDown = false;
            isDrawBorder = false;
            isPercentInput = false;
            isSingleNumberInput = false;
            isTextInputAndHint = false;
            isMinuteAndSecondsInput = false;
            isMinuteAndSecondsAndMillisecondInput = false;
            isRGBInput = false;
            isRGBWInput = false;
        }

        /// <summary>
        /// Names the time sub-flag that was just turned on, so SetMinuteInput knows which two to
        /// clear.
        /// </summary>
        private enum MinuteOrSeconds
        {
            Minute,
            Seconds,
            Millisecond,
        }
        /// <summary>
        /// Keeps isMinuteInput, isSecondsInput and isMillisecondInput mutually exclusive by
        /// clearing the two not named. The setters call this only when set to true, so these false
        /// assignments end the chain.
        /// </summary>
        private void SetMinuteInput(MinuteOrSeconds minuteOrSeconds)
        {
            if (minuteOrSeconds == MinuteOrSeconds.Minute)
            {
                isSecondsInput = false;
                isMillisecondInput = false;
            }
            else if (minuteOrSeconds == MinuteOrSeconds.Seconds)
            {
                isMinuteInput = false;
                isMillisecondInput = false;
            }
            else if (minuteOrSeconds == MinuteOrSeconds.Millisecond)
            {
                isMinuteInput = false;
                isSecondsInput = false;
            }
        }

        private readonly System.Type cellType = typeof(CustomComboBoxDatagridvieCell);
        /// <summary>
        /// Returned by ValueType; the cell's value is handled as a string in every mode.
        /// </summary>
        private readonly System.Type valueType = typeof(System.String);
        /// <summary>
        /// Editor type that EditType reports in drop-down mode.
        /// </summary>
        private readonly System.Type editorType = typeof(CustomComboBoxDatagridvieControl);
        /// <summary>
        /// -1 means no item is selected; the field keeps this value until CurrentSelectIndex is
        /// set.
        /// </summary>
        private int _CurrentSelectIndex = -1;
        private bool _isDropDown = false;
        private bool _isDrawBorder = false;
        private bool _isTextInputAndHint = false;
        /// <summary>
        /// Radius of the corner arcs in the drop-down and border outlines; each arc is drawn inside
        /// a 4x4 box.
        /// </summary>
        private readonly float CornerRadius = 2;
        /// <summary>
        /// Left inset of the drop-down text inside its rounded box, in pixels.
        /// </summary>
        private readonly int MargeeLeft = 2;
        /// <summary>
        /// Entries that the drop-down index refers to. CurrentSelectIndex copies one of them into
        /// Value, and Clone adds each of them to the new cell's list.
        /// </summary>
        public List<String> Items = new List<String>();
        private bool _isPercentInput = false;
        private bool _isSingleNumberInput = false;
        private bool _isHexInput = false;
        private bool _isMinuteAndSecondsInput = false;
        private bool _isMinuteAndSecondsAndMillisecondInput = false;
        private bool _isRGBInput = false;
        private bool _isRGBWInput = false;
        private bool _isDrawRGBValue = false;
        private bool _isDrawRGBWPercentHint = true;
        /// <summary>
        /// Defaults to true, so an RGBW cell shows its W text and hint unless this is cleared.
        /// </summary>
        private bool _isDrawRGBWColorAlphHint = true;
        private bool _isDrawRGBWAFValue = false;
        private bool _isDrawRGBWValue = false;
        private bool _isDrawRGBCWValue = false;
        private bool _isDrawXYValue = false;
        private bool _isMinuteInput = false;
        private bool _isSecondsInput = false;
        private bool _isMillisecondInput = false;
        /// <summary>
        /// Default separator between minutes and seconds.
        /// </summary>
        private string _strTimeSplit = ":";
        private string _strTextInputHint = "";

        public override Type ValueType
        {
            get
            {

                return valueType;
            }
        }

        public CustomComboBoxDatagridvieCell()
            : base()
        {
            
        }

        /// <summary>
        /// Copies the items, the drop-down, underline, border, text-hint, single-number and hex
        /// flags, and MinValue/MaxValue onto the clone produced by the base class. The source's
        /// mode flags are exclusive, so at most one copied flag is true, and setting it on the
        /// clone clears the rest.
        /// </summary>
        public override object Clone()
        {
            CustomComboBoxDatagridvieCell d = base.Clone() as CustomComboBoxDatagridvieCell;
            foreach (string item in Items)
            {
                d.Items.Add(item);
            }
            d.isDropDown = this.isDropDown;
            d.isDrawUnderLineWhenDrop = this.isDrawUnderLineWhenDrop;
            d.isDrawBorder = this.isDrawBorder;
            d.isTextInputAndHint = this.isTextInputAndHint;
            d.isSingleNumberInput = this.isSingleNumberInput;
            d.isHexInput = this.isHexInput;

            d.MinValue = this.MinValue;
            d.MaxValue = this.MaxValue;

            return d;
        }

        /// <summary>
        /// Diagnostic text with the cell's position, for example "CustomComboBoxDatagridvieCell {
        /// ColumnIndex=2, RowIndex=5 }"; a shared cell reports RowIndex=-1.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(64);
            sb.Append("CustomComboBoxDatagridvieCell { ColumnIndex=");
            sb.Append(this.ColumnIndex.ToString());
            sb.Append(", RowIndex=");
            sb.Append(this.RowIndex.ToString());
            sb.Append(" }");
            return sb.ToString();
        }

        /// <summary>
        /// Stores values exactly as the base cell does; Minute, Seconds and the color bytes are not
        /// updated by this path.
        /// </summary>
        protected override bool SetValue(int rowIndex, object value)
        {
            return base.SetValue(rowIndex, value);
        }

        /// <summary>
        /// Fills the background itself, then picks one drawing branch: isInvalidCell,
        /// isUnPaintCell, drop-down, border, RGB/RGBW, minute-seconds, minute-seconds-millisecond,
        /// single-number/percent, text-with-hint, and finally the base painting. The custom-drawn
        /// branches skip base.Paint. The number and text-hint branches call base.Paint first and
        /// draw on top of it.
        /// </summary>
        protected override void Paint(Graphics graphics,
            Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value,
            object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            // ClearType grid fitting and bicubic interpolation affect the text and the scaled
            // images drawn below; neither setting is restored before returning.
            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            Brush bkColorBrush = new SolidBrush(cellStyle.BackColor);
            Brush foreColorBrush = new SolidBrush(cellStyle.ForeColor);
            Brush WhiteColorBrush = new SolidBrush(Color.White);
            Rectangle FillRect = cellBounds;
            // Selection is read from the row's state rather than from cellState, so the selection
            // colors follow row selection. Only the drop-down and border branches draw text with
            // foreColorBrush; the other branches use cellStyle.ForeColor directly.
            if ((this.DataGridView.Rows.GetRowState(rowIndex) & DataGridViewElementStates.Selected) != 0)
            {
                bkColorBrush.Dispose();
                foreColorBrush.Dispose();
                bkColorBrush = new SolidBrush(cellStyle.SelectionBackColor);
                foreColorBrush = new SolidBrush(cellStyle.SelectionForeColor);
            }
            // The fill covers the whole cell, and it is all that remains visible when
            // isUnPaintCell is set (the empty branch below).
            graphics.FillRectangle(bkColorBrush, FillRect);
            bkColorBrush.Dispose();
            // The "-" is placed at the left padding, centered vertically, and drawn in the normal
            // fore color even on a selected row.
            if (isInvalidCell)
            {
                using (StringFormat cellStringFormat = new StringFormat())
                {
                    cellStringFormat.Alignment = StringAlignment.Near;
                    cellStringFormat.LineAlignment = StringAlignment.Center;
                    RectangleF strRect1 = (RectangleF)cellBounds;
                    strRect1.Offset(cellStyle.Padding.Left, 0);
                    using (Brush cellBrush = new SolidBrush(cellStyle.ForeColor))
                    {
                        graphics.DrawString("-", cellStyle.Font, cellBrush, strRect1, cellStringFormat);
                    }
                }
            }
            else if (isUnPaintCell)
            {
            }
            else if (isDropDown)
            {
                // Example: with a 30-pixel row template and a merged cell 60 pixels high,
                // cellHeight becomes 30, so the box below is 24 pixels high, the same as in a
                // single row.
                int cellHeight = cellBounds.Height;
                if (this.DataGridView != null && this.DataGridView.RowTemplate != null && cellHeight > this.DataGridView.RowTemplate.Height)
                {//重新计算cellHeight，因为有一个功能是列可以合并，所以会出现cellHeight值不正确的情况
                    cellHeight = this.DataGridView.RowTemplate.Height;
                }
                int controlHeight = cellHeight - 6;
                int controlWidth = 12;
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                RectangleF viewRect = (RectangleF)cellBounds;
                viewRect.Offset(cellStyle.Padding.Left, 2);
                // The box is inset by the left padding on both sides, or by 5 pixels when there is
                // no left padding. A 120-pixel cell with padding 0 gives a 110-pixel box, and with
                // padding 8 a 104-pixel box; its top is 2 pixels below the cell top.
                viewRect.Width = cellBounds.Width - (cellStyle.Padding.Left > 0 ? cellStyle.Padding.Left : 5) * 2;
                viewRect.Height = controlHeight;
                // Four 90-degree arcs, clockwise from the top-left corner, are joined by
                // CloseFigure into a rounded rectangle. The right and bottom arcs are moved in by
                // one pixel so the stroke stays inside viewRect.
                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                path.AddArc(viewRect.X, viewRect.Y, CornerRadius * 2, CornerRadius * 2, 180, 90);
                path.AddArc(viewRect.X + viewRect.Width - CornerRadius * 2 - 1, viewRect.Y, CornerRadius * 2, CornerRadius * 2, 270, 90);
                path.AddArc(viewRect.X + viewRect.Width - CornerRadius * 2 - 1, viewRect.Y + viewRect.Height - CornerRadius * 2 - 1, CornerRadius * 2, CornerRadius * 2, 0, 90);
                path.AddArc(viewRect.X, viewRect.Y + viewRect.Height - CornerRadius * 2 - 1, CornerRadius * 2, CornerRadius * 2, 90, 90);
                path.CloseFigure();
                //绘制矩形边框
                using (Pen drawPen = new Pen(Color.FromArgb(187, 187, 187)))
                {
                    graphics.DrawPath(drawPen, path);
                }
                // The 12x12 arrow image sits 4 pixels from the box's right edge and is centered
                // vertically: in a 110-by-24 box it starts 94 pixels right of the box's left edge
                // and 6 pixels below its top.
                RectangleF innerRect = new RectangleF(viewRect.X + viewRect.Width - controlWidth - 4, viewRect.Y + (viewRect.Height - controlWidth) / 2, controlWidth, controlWidth);
                graphics.DrawImage(Resources.Drop1, innerRect);//image 带三角形边框
                // Blank or whitespace-only values leave the box empty. Example: a 110-pixel box
                // leaves 86 pixels for text, and LineLimit lays out only lines that fit whole.
                if (value != null && value.ToString().Trim() != "")
                {
                    string content = value.ToString();
                    using (StringFormat strFormat = new StringFormat())
                    {
                        strFormat.Alignment = StringAlignment.Near;
                        strFormat.LineAlignment = StringAlignment.Center;
                        strFormat.FormatFlags = StringFormatFlags.LineLimit;
                        RectangleF strRect = viewRect;
                        strRect.Offset(MargeeLeft, 0);//左边距（自己调出来的）
                        strRect.Width = viewRect.Width - controlWidth - 12;//右边距（去掉下拉图标和自己调出来的）
                        graphics.DrawString(content, cellStyle.Font, foreColorBrush, strRect, strFormat);
                    }
                }
                // The dashed outline is drawn only when the cell's own Style (not the effective
                // cellStyle) has both its back color and its selection back color set to this
                // exact shade; any other style skips it.
                if (this.Style.BackColor == Color.FromArgb(247, 250, 252) &&
                        this.Style.SelectionBackColor == Color.FromArgb(247, 250, 252))
                {
                    using (Pen cellBoundsPen = new Pen(ControlCommonCscont.SelectedColorBlue))
                    {
                        cellBoundsPen.DashStyle = DashStyle.Dash;
                        graphics.DrawLine(cellBoundsPen,
                            cellBounds.X,
                            cellBounds.Y,
                            cellBounds.X + cellBounds.Width,
                            cellBounds.Y);
                        if (isDrawUnderLineWhenDrop)
                            graphics.DrawLine(cellBoundsPen,
                                cellBounds.X,
                                cellBounds.Y + cellBounds.Height - 1,
                                cellBounds.X + cellBounds.Width,
                                cellBounds.Y + cellBounds.Height - 1);
                        // Finds the highest-indexed visible column by scanning Columns from the
                        // end; this follows column index order, not display order. If no column is
                        // visible, the index stays 0.
                        if (this.DataGridView != null)
                        {
                            int showColumnIndex = 0;
                            for (int i = (this.DataGridView.ColumnCount - 1); i >= 0; i--)
                            {
                                if (this.DataGridView.Columns[i].Visible)
                                {
                                    showColumnIndex = i;
                                    break;
                                }
                            }
                            // Only cells in that last visible column draw a right-hand dashed
                            // edge, and no cell draws a left edge.
                            if (showColumnIndex == this.ColumnIndex)
                            {
                                graphics.DrawLine(cellBoundsPen,
                                    cellBounds.X + cellBounds.Width - 1,
                                    cellBounds.Y,
                                    cellBounds.X + cellBounds.Width - 1,
                                    cellBounds.Y + cellBounds.Height - 1);
                            }
                        }
                    }
                }
                // Smoothing is reset to None at the end of each antialiased branch, so the
                // Graphics is handed back without antialiasing.
                graphics.SmoothingMode = SmoothingMode.None;
            }
            else if (isDrawBorder)
            {
                // Border mode uses a fixed 20-pixel box height whatever the row height. The box is
                // 2 pixels in from the top-left and 4 pixels narrower than the cell, so a
                // 100-pixel cell gets a 96-by-20 box.
                int cellHeight = 20;
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                RectangleF viewRect = (RectangleF)cellBounds;
                viewRect.Offset(2, 2);
                viewRect.Width = cellBounds.Width - 4;
                viewRect.Height = cellHeight;
                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                path.AddArc(viewRect.X, viewRect.Y, CornerRadius * 2, CornerRadius * 2, 180, 90);
                path.AddArc(viewRect.X + viewRect.Width - CornerRadius * 2 - 1, viewRect.Y, CornerRadius * 2, CornerRadius * 2, 270, 90);
                path.AddArc(viewRect.X + viewRect.Width - CornerRadius * 2 - 1, viewRect.Y + viewRect.Height - CornerRadius * 2 - 1, CornerRadius * 2, CornerRadius * 2, 0, 90);
                path.AddArc(viewRect.X, viewRect.Y + viewRect.Height - CornerRadius * 2 - 1, CornerRadius * 2, CornerRadius * 2, 90, 90);
                path.CloseFigure();
                //绘制矩形边框
                using (Pen drawPen = new Pen(Color.FromArgb(187, 187, 187)))
                {
                    graphics.DrawPath(drawPen, path);
                }
                // The text is centered vertically in the 20-pixel box; the outline above is built
                // from the same four arcs as the drop-down outline.
                if (value != null && value.ToString().Trim() != "")
                {
                    string content = value.ToString();
                    using (StringFormat strFormat = new StringFormat())
                    {
                        strFormat.Alignment = StringAlignment.Near;
                        strFormat.LineAlignment = StringAlignment.Center;
                        strFormat.FormatFlags = StringFormatFlags.LineLimit;
                        RectangleF strRect = viewRect;
                        strRect.Offset(5, 0);//左边距（自己调出来的）
                        strRect.Width = viewRect.Width - 4;//右边距
                        graphics.DrawString(content, cellStyle.Font, foreColorBrush, strRect, strFormat);
                    }
                }
                graphics.SmoothingMode = SmoothingMode.None;
            }
            else if (isRGBInput || isRGBWInput)
            {
                /********绘制自定义样式单元格********/
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                //绘制色块
                Color backColor = System.Drawing.Color.FromArgb(R,G,B);
                // The swatch is 18x18, 4 pixels from the cell's left edge and 1 pixel from its
                // top. The outline is stroked first, and then, unless x/y text is shown, the
                // interior is filled with the opaque R,G,B color.
                RectangleF strRect1 = new RectangleF(cellBounds.X + 4, cellBounds.Y + 1, 18, 18);
                using (Brush cellBrush = new SolidBrush(backColor))
                {
                    using (System.Drawing.Drawing2D.GraphicsPath cellPath = ControlCommonFunction.GetRoundRectPath(strRect1, 2.0F))
                    {
                        using (Pen drawPen = new Pen(Color.FromArgb(112, 112, 112)))
                        {
                            graphics.DrawPath(drawPen, cellPath);
                        }
                    }
                    if (!isDrawXYValue)
                    {
                        using (System.Drawing.Drawing2D.GraphicsPath cellPath = ControlCommonFunction.GetRoundRectPath(strRect1, 2.0F))
                        {
                            graphics.FillPath(cellBrush, cellPath);//绘制填充色
                        }
                    }
                    //绘制文字
                    if (isDrawRGBValue) 
                    {
                        string content = "R:" + R.ToString() + ",G:" + G.ToString() + ",B:" + B.ToString();
                        if (isDrawRGBWAFValue)
                        {
                            content = "R:" + R.ToString() + ",G:" + G.ToString() + ",B:" + B.ToString() + ",W:" + W.ToString() + ",A:" + A.ToString() + ",F:" + F.ToString();
                        }
                        else if (isDrawRGBWValue)
                        {
                            content = "R:" + R.ToString() + ",G:" + G.ToString() + ",B:" + B.ToString() + ",W:" + W.ToString();
                        }
                        else if (isDrawRGBCWValue)
                        {
                            content = "R:" + R.ToString() + ",G:" + G.ToString() + ",B:" + B.ToString() + ",C:" + C.ToString() + ",W:" + W.ToString();
                        }
                        else if (isDrawXYValue)
                        {
                            // Example: R=31 and G=33 give "x:0.31,y:0.33". Since R and G are
                            // bytes, x and y range from 0 to 2.55.
                            double X = Math.Round(R / 100.0, 2);
                            double Y = Math.Round(G / 100.0, 2);
                            content = "x:" + X + ",y:" + Y;
                        }
                        RectangleF strRect2 = (RectangleF)cellBounds;
                        SizeF sizef = graphics.MeasureString(content, cellStyle.Font);
                        float widthRect = cellBounds.X + cellStyle.Padding.Left;
                        float heightRect = cellBounds.Y + (cellBounds.Height - sizef.Height) / 2 + 1;
                        // The channel text starts 12 pixels right of the swatch (cell X + 34) and
                        // is centered vertically in the cell; its width is the cell width less the
                        // left padding.
                        strRect2.X = strRect1.X + strRect1.Width + 12;
                        strRect2.Width = cellBounds.Width - cellStyle.Padding.Left;
                        using (StringFormat cellStringFormat = new StringFormat())
                        {
                            cellStringFormat.LineAlignment = StringAlignment.Center;
                            cellStringFormat.Alignment = StringAlignment.Near;
                            using (Brush textBrush = new SolidBrush(cellStyle.ForeColor))
                            {
                                graphics.DrawString(content, cellStyle.Font, textBrush, strRect2, cellStringFormat);
                            }
                        }
                    }
                }
                // RGBW cells also print the W channel starting at the cell's left padding, while
                // the swatch occupies cell X + 4 to X + 22, so the padding decides where the text
                // falls relative to the swatch.
                if (isRGBWInput)
                {
                    RectangleF strRect2 = (RectangleF)cellBounds;
                    string content = W.ToString();
                    // && binds before ||, so the W text is drawn either when the cell has a value
                    // and is not being edited, or whenever isDrawRGBWColorAlphHint is set.
                    if (value != null && !this.IsInEditMode || isDrawRGBWColorAlphHint)
                    {
                        SizeF sizef = graphics.MeasureString(content, cellStyle.Font);
                        float widthRect = cellBounds.X + cellStyle.Padding.Left;
                        float heightRect = cellBounds.Y + (cellBounds.Height - sizef.Height) / 2 + 1;
                        strRect2.X = widthRect;
                        strRect2.Width = cellBounds.Width - cellStyle.Padding.Left;
                        using (StringFormat cellStringFormat = new StringFormat())
                        {
                            cellStringFormat.LineAlignment = StringAlignment.Center;
                            cellStringFormat.Alignment = StringAlignment.Near;
                            using (Brush cellBrush = new SolidBrush(cellStyle.ForeColor))
                            {
                                graphics.DrawString(content, cellStyle.Font, cellBrush, strRect2, cellStringFormat);
                            }
                        }
                        if (isDrawRGBWColorAlphHint)
                        {
                            using (Brush cellBrush = new SolidBrush(cellStyle.ForeColor))
                            {
                                // The hint's x is cell X + left padding + cell width - right
                                // padding + 5: with X 0, width 150, left padding 60 and right
                                // padding 100 it lands at 115. The text is the CurrentDisplay of
                                // an entry in the shared language list.
                                string info = "(" + ControlCommonCscont.myLanguageList[2037].CurrentDisplay + ")";
                                graphics.DrawString(info, cellStyle.Font, cellBrush, widthRect + cellBounds.Width - cellStyle.Padding.Right + 5, heightRect);
                            }
                        }
                    }
                }
                graphics.SmoothingMode = SmoothingMode.None;
            }
            else if (isMinuteAndSecondsInput)
            {
                // The time layouts come from the host grid; in any other DataGridView the cell
                // shows only its background.
                if (this.DataGridView != null && this.DataGridView is BaseDataGirdViewControl)
                {
                    graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    RectangleF strRect = (RectangleF)cellBounds;
                    // TimeMediumRect works as an offset and a size relative to the cell: its X and
                    // Y are added to the cellBounds origin, and its width and height replace the
                    // cell's.
                    strRect.Offset(((BaseDataGirdViewControl)DataGridView).TimeMediumRect.X, ((BaseDataGirdViewControl)DataGridView).TimeMediumRect.Y);
                    strRect.Width = ((BaseDataGirdViewControl)DataGridView).TimeMediumRect.Width;
                    strRect.Height = ((BaseDataGirdViewControl)DataGridView).TimeMediumRect.Height;
                    using (System.Drawing.Drawing2D.GraphicsPath cellPath = ControlCommonFunction.GetRoundRectPath(strRect, 2.0F))
                    {
                        using (Pen drawPen = new Pen(Color.FromArgb(187, 187, 187)))
                        {
                            graphics.DrawPath(drawPen, cellPath);
                        }
                    }
                    using (Brush cellBrush = new SolidBrush(cellStyle.ForeColor))
                    {
                        SizeF strSize = graphics.MeasureString(strTimeSplit, cellStyle.Font);
                        // The separator's x is cell X + TimeMediumRect.X + half its width - 3. The
                        // vertical position uses integer division: a 30-pixel cell and a
                        // 17.3-pixel text height give (30 - 17) / 2 = 6 pixels below the cell top.
                        graphics.DrawString(strTimeSplit, cellStyle.Font, cellBrush, cellBounds.X + (((BaseDataGirdViewControl)DataGridView).TimeMediumRect.X + ((BaseDataGirdViewControl)DataGridView).TimeMediumRect.Width / 2 - 3), cellBounds.Y + (cellBounds.Height - (int)strSize.Height) / 2);
                    }
                    // Minutes and seconds are each centered in their own slot, TimeMediumRect1 and
                    // TimeMediumRect2, both positioned relative to the cell like the outer box.
                    string sMinute = Minute.ToString();
                    string sSeconds = Seconds.ToString();
                    using (Brush cellBrush = new SolidBrush(cellStyle.ForeColor))
                    {
                        using (StringFormat cellStringFormat = new StringFormat())
                        {
                            cellStringFormat.Alignment = StringAlignment.Center;
                            cellStringFormat.LineAlignment = StringAlignment.Center;
                            RectangleF strRect1 = (RectangleF)cellBounds;
                            strRect1.Offset(((BaseDataGirdViewControl)DataGridView).TimeMediumRect1.X, ((BaseDataGirdViewControl)DataGridView).TimeMediumRect1.Y);
                            strRect1.Width = ((BaseDataGirdViewControl)DataGridView).TimeMediumRect1.Width;
                            strRect1.Height = ((BaseDataGirdViewControl)DataGridView).TimeMediumRect1.Height;
                            RectangleF strRect2 = (RectangleF)cellBounds;
                            strRect2.Offset(((BaseDataGirdViewControl)DataGridView).TimeMediumRect2.X, ((BaseDataGirdViewControl)DataGridView).TimeMediumRect2.Y);
                            strRect2.Width = ((BaseDataGirdViewControl)DataGridView).TimeMediumRect2.Width;
                            strRect2.Height = ((BaseDataGirdViewControl)DataGridView).TimeMediumRect2.Height;
                            graphics.DrawString(sMinute, cellStyle.Font, cellBrush, strRect1, cellStringFormat);
                            graphics.DrawString(sSeconds, cellStyle.Font, cellBrush, strRect2, cellStringFormat); 
                        }
                    }
                    if (strTextInputHint != null && strTextInputHint != "")
                    {
                        // Only a hint of exactly "-" is drawn: a gray horizontal line from 4
                        // pixels past the box's right edge to the cell's right edge, one pixel
                        // below mid-height. Any other non-empty hint draws nothing in this mode.
                        if (strTextInputHint == "-")
                        {
                            float x1 = cellBounds.X + ((BaseDataGirdViewControl)DataGridView).TimeMediumRect.X + ((BaseDataGirdViewControl)DataGridView).TimeMediumRect.Width + 4;
                            float y = cellBounds.Y + cellBounds.Height / 2 + 1;
                            using (Pen lightGrayPen = new Pen(Color.FromArgb(153, 153, 153)))
                            {
                                graphics.DrawLine(lightGrayPen, x1, y, cellBounds.X + cellBounds.Width, y);
                            }
                        }
                    }
                    graphics.SmoothingMode = SmoothingMode.None;
                }
            }
            else if (isMinuteAndSecondsAndMillisecondInput)
            {
                // Same layout as minute-and-seconds, but the outline uses MSTimeMediumRect while
                // the separators and the hint line are still placed from TimeMediumRect.
                if (this.DataGridView != null && this.DataGridView is BaseDataGirdViewControl)
                {
                    graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    RectangleF strRect = (RectangleF)cellBounds;
                    strRect.Offset(((BaseDataGirdViewControl)DataGridView).MSTimeMediumRect.X, ((BaseDataGirdViewControl)DataGridView).MSTimeMediumRect.Y);
                    strRect.Width = ((BaseDataGirdViewControl)DataGridView).MSTimeMediumRect.Width;
                    strRect.Height = ((BaseDataGirdViewControl)DataGridView).MSTimeMediumRect.Height;
                    using (System.Drawing.Drawing2D.GraphicsPath cellPath = ControlCommonFunction.GetRoundRectPath(strRect, 2.0F))
                    {
                        using (Pen drawPen = new Pen(Color.FromArgb(187, 187, 187)))
                        {
                            graphics.DrawPath(drawPen, cellPath);
                        }
                    }
                    using (Brush cellBrush = new SolidBrush(cellStyle.ForeColor))
                    {
                        SizeF strSize = graphics.MeasureString(":", cellStyle.Font);
                        // ":" sits at the middle of TimeMediumRect less 3 pixels and "." at its
                        // right edge, giving the form m:s.ms; these separators ignore
                        // strTimeSplit.
                        graphics.DrawString(":", cellStyle.Font, cellBrush, cellBounds.X + (((BaseDataGirdViewControl)DataGridView).TimeMediumRect.X + ((BaseDataGirdViewControl)DataGridView).TimeMediumRect.Width / 2 - 3), cellBounds.Y + (cellBounds.Height - (int)strSize.Height) / 2);
                        graphics.DrawString(".", cellStyle.Font, cellBrush, cellBounds.X + (((BaseDataGirdViewControl)DataGridView).TimeMediumRect.X + ((BaseDataGirdViewControl)DataGridView).TimeMediumRect.Width), cellBounds.Y + (cellBounds.Height - (int)strSize.Height) / 2);
                    }
                    // Milliseconds get a third slot, TimeMediumRect3, and all three numbers are
                    // centered and printed with plain ToString.
                    string sMinute = Minute.ToString();
                    string sSeconds = Seconds.ToString();
                    string sMillisecond = Millisecond.ToString();
                    using (Brush cellBrush = new SolidBrush(cellStyle.ForeColor))
                    {
                        using (StringFormat cellStringFormat = new StringFormat())
                        {
                            cellStringFormat.Alignment = StringAlignment.Center;
                            cellStringFormat.LineAlignment = StringAlignment.Center;
                            RectangleF strRect1 = (RectangleF)cellBounds;
                            strRect1.Offset(((BaseDataGirdViewControl)DataGridView).TimeMediumRect1.X, ((BaseDataGirdViewControl)DataGridView).TimeMediumRect1.Y);
                            strRect1.Width = ((BaseDataGirdViewControl)DataGridView).TimeMediumRect1.Width;
                            strRect1.Height = ((BaseDataGirdViewControl)DataGridView).TimeMediumRect1.Height;
                            RectangleF strRect2 = (RectangleF)cellBounds;
                            strRect2.Offset(((BaseDataGirdViewControl)DataGridView).TimeMediumRect2.X, ((BaseDataGirdViewControl)DataGridView).TimeMediumRect2.Y);
                            strRect2.Width = ((BaseDataGirdViewControl)DataGridView).TimeMediumRect2.Width;
                            strRect2.Height = ((BaseDataGirdViewControl)DataGridView).TimeMediumRect2.Height;
                            RectangleF strRect3 = (RectangleF)cellBounds;
                            strRect3.Offset(((BaseDataGirdViewControl)DataGridView).TimeMediumRect3.X, ((BaseDataGirdViewControl)DataGridView).TimeMediumRect3.Y);
                            strRect3.Width = ((BaseDataGirdViewControl)DataGridView).TimeMediumRect3.Width;
                            strRect3.Height = ((BaseDataGirdViewControl)DataGridView).TimeMediumRect3.Height;
                            graphics.DrawString(sMinute, cellStyle.Font, cellBrush, strRect1, cellStringFormat);
                            graphics.DrawString(sSeconds, cellStyle.Font, cellBrush, strRect2, cellStringFormat);
                            graphics.DrawString(sMillisecond, cellStyle.Font, cellBrush, strRect3, cellStringFormat);
                        }
                    }
                    // Same "-" hint line as in the two-field layout, measured from
                    // TimeMediumRect's right edge.
                    if (strTextInputHint != null && strTextInputHint != "")
                    {
                        if (strTextInputHint == "-")
                        {
                            float x1 = cellBounds.X + ((BaseDataGirdViewControl)DataGridView).TimeMediumRect.X + ((BaseDataGirdViewControl)DataGridView).TimeMediumRect.Width + 4;
                            float y = cellBounds.Y + cellBounds.Height / 2 + 1;
                            using (Pen lightGrayPen = new Pen(Color.FromArgb(153, 153, 153)))
                            {
                                graphics.DrawLine(lightGrayPen, x1, y, cellBounds.X + cellBounds.Width, y);
                            }
                        }
                    }
                    graphics.SmoothingMode = SmoothingMode.None;
                }
            }
            else if (isSingleNumberInput || isPercentInput)
            {
                // The base text-box painting draws the value first; the images and outline are
                // then drawn on top, at rectangles that the host grid supplies.
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                if (this.DataGridView != null && this.DataGridView is BaseDataGirdViewControl)
                {
                    graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    RectangleF strRect = (RectangleF)cellBounds;
                    strRect.Offset(((BaseDataGirdViewControl)DataGridView).CountLeftRect.X, ((BaseDataGirdViewControl)DataGridView).CountLeftRect.Y);
                    strRect.Width = ((BaseDataGirdViewControl)DataGridView).CountLeftRect.Width;
                    strRect.Height = ((BaseDataGirdViewControl)DataGridView).CountLeftRect.Height;
                    // Drop3 goes in CountLeftRect and, further down, Drop2 in CountRightRect, with
                    // the outlined value box at CountMediumRect between them.
                    graphics.DrawImage(Resources.Drop3, strRect);
                    strRect = (RectangleF)cellBounds;
                    strRect.Offset(((BaseDataGirdViewControl)DataGridView).CountMediumRect.X, ((BaseDataGirdViewControl)DataGridView).CountMediumRect.Y);
                    strRect.Width = ((BaseDataGirdViewControl)DataGridView).CountMediumRect.Width;
                    strRect.Height = ((BaseDataGirdViewControl)DataGridView).CountMediumRect.Height;
                    using (System.Drawing.Drawing2D.GraphicsPath cellPath = ControlCommonFunction.GetRoundRectPath(strRect, 2.0F))
                    {
                        using (Pen drawPen = new Pen(Color.FromArgb(187, 187, 187)))
                        {
                            graphics.DrawPath(drawPen, cellPath);
                        }
                    }
                    // The gray "%" is drawn only outside edit mode, right after the text. Its x is
                    // cell X + measured width of this.Value (not the value argument) + left
                    // padding + 2, so a value measuring 16 pixels with padding 4 puts it at X +
                    // 22.
                    if (value != null && !this.IsInEditMode && isPercentInput)
                    {
                        SizeF strSize = graphics.MeasureString(this.Value.ToString(), cellStyle.Font);
                        SizeF strSize1 = graphics.MeasureString("%", cellStyle.Font);
                        float heightRect = cellBounds.Y + (cellBounds.Height - strSize1.Height) / 2;
                        float widthRect = cellBounds.X + strSize.Width + cellStyle.Padding.Left + 2;
                        using (Brush cellBrush = new SolidBrush(Color.FromArgb(153, 153, 153)))
                        {
                            graphics.DrawString("%", cellStyle.Font, cellBrush, widthRect, heightRect);
                        }
                    }
                    strRect = (RectangleF)cellBounds;
                    strRect.Offset(((BaseDataGirdViewControl)DataGridView).CountRightRect.X, ((BaseDataGirdViewControl)DataGridView).CountRightRect.Y);
                    strRect.Width = ((BaseDataGirdViewControl)DataGridView).CountRightRect.Width;
                    strRect.Height = ((BaseDataGirdViewControl)DataGridView).CountRightRect.Height;
                    graphics.DrawImage(Resources.Drop2, strRect);
                    graphics.SmoothingMode = SmoothingMode.None;
                }
            }
            else if (isTextInputAndHint)
            {
                // The base painting supplies the value text; the outline and hint are overlaid
                // only when the grid is a BaseDataGirdViewControl.
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                if (this.DataGridView != null && this.DataGridView is BaseDataGirdViewControl)
                {
                    graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    RectangleF strRect = (RectangleF)cellBounds;
                    strRect.Offset(((BaseDataGirdViewControl)DataGridView).TextInputRect.X, ((BaseDataGirdViewControl)DataGridView).TextInputRect.Y);
                    strRect.Width = ((BaseDataGirdViewControl)DataGridView).TextInputRect.Width;
                    strRect.Height = ((BaseDataGirdViewControl)DataGridView).TextInputRect.Height;
                    using (System.Drawing.Drawing2D.GraphicsPath cellPath = ControlCommonFunction.GetRoundRectPath(strRect, 2.0F))
                    {
                        using (Pen drawPen = new Pen(Color.FromArgb(187, 187, 187)))
                        {
                            graphics.DrawPath(drawPen, cellPath);
                        }
                    }
                    //绘制静态文字
                    if (strTextInputHint != null && strTextInputHint != "")
                    {
                        SizeF strSize = graphics.MeasureString(strTextInputHint.ToString(), cellStyle.Font);
                        // The hint starts at the right edge of TextInputRect (its Left plus Width,
                        // measured from the cell's X) and is centered vertically, one pixel lower.
                        float widthRect = cellBounds.X + ((BaseDataGirdViewControl)DataGridView).TextInputRect.Width + ((BaseDataGirdViewControl)DataGridView).TextInputRect.Left;
                        float heightRect = cellBounds.Y + (cellBounds.Height - strSize.Height) / 2 + 1;
                        using (Brush cellBrush = new SolidBrush(cellStyle.ForeColor))
                        {
                            graphics.DrawString(strTextInputHint, cellStyle.Font, cellBrush, widthRect, heightRect);
                        }
                    }
                    graphics.SmoothingMode = SmoothingMode.None;
                }
            }
            else
            {
                // Hex mode and cells with no mode flag set fall through to the standard text-box
                // painting.
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            }
            // The two brushes created at the top are disposed here for every branch; bkColorBrush
            // was already disposed right after the fill.
            foreColorBrush.Dispose();
            WhiteColorBrush.Dispose();
        }

        /// <summary>
        /// Refuses to detach when the cell is not in a grid or the grid has no editing control,
        /// throwing InvalidOperationException before the base call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public override void DetachEditingControl()
        {
            DataGridView dataGridView = this.DataGridView;
            if (dataGridView == null || dataGridView.EditingControl == null)
            {
                throw new InvalidOperationException();
            }
            base.DetachEditingControl();
        }

        // Customizes the DataGridViewCell.PositionEditingControl method.
        public override void PositionEditingControl(bool setLocation, bool setSize,
            Rectangle cellBounds, Rectangle cellClip, DataGridViewCellStyle cellStyle,
            bool singleVerticalBorderAdded, bool singleHorizontalBorderAdded,
            bool isFirstDisplayedColumn, bool isFirstDisplayedRow)
        {
            try
            {
                // The base call places the editing control. In drop-down mode the combo box is
                // then moved to Top 2, Left 0 within its parent and sized to the cell width less
                // twice the left padding, e.g. 120 - 2 × 8 = 104.
                base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip, cellStyle,
                    singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
                if (isDropDown)
                {
                    CustomComboBoxDatagridvieControl cmb = this.DataGridView.EditingControl as CustomComboBoxDatagridvieControl;
                    if (cmb != null)
                    {
                        cmb.Top = 2;
                        cmb.Left = 0;
                        cmb.Width = cellBounds.Width - 2 * cellStyle.Padding.Left;
                        // The combo box font comes from the row template's default cell style, not
                        // from the cellStyle passed in.
                        cmb.Font = this.DataGridView.RowTemplate.DefaultCellStyle.Font;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during positioning is written to the debug output and swallowed,
                // so positioning errors never propagate to the grid.
                Debug.WriteLine(ex.ToString());
            }
        }

        // Customizes the DataGridViewCell.InitializeEditingControl method.
        public override void InitializeEditingControl(int rowIndex, object
            initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Time cells keep their numbers outside Value, so the editor's starting text is
            // replaced before the base call. Minute-and-seconds mode uses Minute when
            // isMinuteInput is set and Seconds otherwise.
            if (isMinuteAndSecondsInput)
            {
                if (isMinuteInput) initialFormattedValue = Minute.ToString();
                else initialFormattedValue = Seconds.ToString();
            }
            else if (isMinuteAndSecondsAndMillisecondInput)
            {
                // The three-field mode checks minutes, then seconds, and falls back to Millisecond
                // when neither sub-flag is set.
                if (isMinuteInput) initialFormattedValue = Minute.ToString();
                else if (isSecondsInput) initialFormattedValue = Seconds.ToString();
                else initialFormattedValue = Millisecond.ToString();
            }
            // The base call loads the chosen text into the editing control, so it has to come
            // after the substitution above.
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            if (isDropDown)
            {
                CustomComboBoxDatagridvieControl cmb = this.DataGridView.EditingControl as CustomComboBoxDatagridvieControl;
                if (cmb != null)
                {
                    // The drop-down item height is the row height, capped at the row template
                    // height, minus 12: a 30-pixel row gives 18-pixel items.
                    int cellHeight = this.DataGridView.Rows[rowIndex].Height;
                    if (this.DataGridView != null && this.DataGridView.RowTemplate != null && cellHeight > this.DataGridView.RowTemplate.Height)
                    {//重新计算cellHeight，因为有一个功能是列可以合并，所以会出现cellHeight值不正确的情况
                        cellHeight = this.DataGridView.RowTemplate.Height;
                    }
                    cmb.ItemHeight = cellHeight - 12;
                }
            }
        }
    }
}
