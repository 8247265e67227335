/*
 * Turns a DataGridView-based control into a borderless list of rows, each with a check box, a
 * read-only text and two optional remark columns, the second of which is editable. The columns
 * exist only after Initialize runs. Until then the column fields are null, and the index
 * properties that read them would throw. Initialize also hooks CellPainting, which draws a rounded
 * frame and an empty-text hint in the editable remark cell. Clicking within the measured width of
 * the text toggles the row's check box. Rows are styled white, and data errors are dropped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;

namespace CommonUserControl
{
    public class MyCustomCheckBoxeList : BaseDataGirdViewControl
    {
        /// <summary>
        /// Column fields are assigned only in Initialize; the null checks below guard code that can
        /// run before it.
        /// </summary>
        CustomCheckBoxColumn clCheck;
        DataGridViewTextBoxColumn clText;
        DataGridViewTextBoxColumn clRemark1;
        DataGridViewTextBoxColumn clRemark2;

        /// <summary>
        /// 是否显示备注列
        /// </summary>
        private bool _isShowRemarkColumn = false;
        /// <summary>
        /// Before Initialize this only stores the flag, and Initialize applies it to the newly
        /// created remark columns; after Initialize it shows or hides both remark columns at once.
        /// </summary>
        public bool isShowRemarkColumn
        {
            get
            {
                return _isShowRemarkColumn;
            }
            set
            {
                _isShowRemarkColumn = value;

                if (clRemark1 != null) clRemark1.Visible = _isShowRemarkColumn;
                if (clRemark2 != null) clRemark2.Visible = _isShowRemarkColumn;
            }
        }

        /// <summary>
        /// 获取CheckBox检查列的Index
        /// </summary>
        public int clCheckIndex
        {
            get
            {
                return clCheck.Index;
            }
        }
        /// <summary>
        /// 获取文本列的Index
        /// </summary>
        public int clTextIndex
        {
            get
            {
                return clText.Index;
            }
        }
        /// <summary>
        /// Like the other index properties, needs Initialize to have run first, or clRemark2 is
        /// null.
        /// </summary>
        public int clRemark2Index
        {
            get
            {
                return clRemark2.Index;
            }
        }



        /// <summary>
        /// Turns on user painting with double buffering and resize redraw; columns are not built
        /// here.
        /// </summary>
        public MyCustomCheckBoxeList()
        {
            if (Columns.Count > 0) Columns.Clear();

            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }


        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Initialize()
        {
            // Replaces any existing columns, so calling Initialize again rebuilds all four
            // columns; each call also adds one more CellPainting subscription.
            if (Columns.Count > 0) Columns.Clear();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyCustomCheckBoxeList));
            this.clCheck = new CustomCheckBoxColumn();
            this.clText = new DataGridViewTextBoxColumn();
            this.clRemark1 = new DataGridViewTextBoxColumn();
            this.clRemark2 = new DataGridViewTextBoxColumn();

            this.clCheck.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;//根据单元格内容自动确定宽度
            this.clCheck.MinimumWidth = 40;
            this.clCheck.MinimumWidth = 26;
            this.clCheck.Width = 26;
            this.clCheck.HeaderText = "";
            this.clCheck.Name = "clCheck";//设置控件名称,便于后面识别检查
            this.clCheck.Resizable = DataGridViewTriState.False;//不允许调整单元格尺寸大小
            this.clCheck.SortMode = DataGridViewColumnSortMode.NotSortable;//不进行排序

            this.clText.HeaderText = "";
            this.clText.Name = "clText";
            this.clText.ReadOnly = true;
            this.clText.Resizable = DataGridViewTriState.False;//不允许调整单元格尺寸大小
            this.clText.SortMode = DataGridViewColumnSortMode.NotSortable;//不进行排序
            this.clText.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

            this.clRemark1.HeaderText = "";
            this.clRemark1.Name = "clRemark1";
            this.clRemark1.ReadOnly = true;
            this.clRemark1.Visible = false;
            this.clRemark1.Resizable = DataGridViewTriState.False;//不允许调整单元格尺寸大小
            this.clRemark1.SortMode = DataGridViewColumnSortMode.NotSortable;//不进行排序
            this.clRemark1.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.clRemark1.DefaultCellStyle.Padding = new Padding(20, 0, 0, 0);

            this.clRemark2.HeaderText = "";
            this.clRemark2.Name = "clRemark2";
            // The editable remark accepts at most 26 characters and sets no AutoSizeMode of its
            // own, so under the grid's Fill mode it takes space by its FillWeight of 50.
            this.clRemark2.MaxInputLength = 26;
            this.clRemark2.ReadOnly = false;
            this.clRemark2.Visible = false;
            this.clRemark2.Resizable = DataGridViewTriState.False;//不允许调整单元格尺寸大小
            this.clRemark2.SortMode = DataGridViewColumnSortMode.NotSortable;//不进行排序
            // The 20-pixel right padding matches the 20 pixels that CellPainting trims from the
            // column width for the frame.
            this.clRemark2.DefaultCellStyle.Padding = new Padding(7, 4, 20, 4);
            this.clRemark2.FillWeight = 50;

            // Columns that set DisplayedCells size to their content; the remaining column shares
            // the leftover width under Fill.
            this.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.MultiSelect = false;
            this.RowHeadersVisible = false;
            this.GridColor = Color.White;
            this.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.ColumnHeadersVisible = false;
            this.BackgroundColor = Color.White;
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.AllowUserToResizeRows = false;
            this.AllowUserToResizeColumns = false;
            this.BorderStyle = BorderStyle.None;
            this.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            this.EditMode = DataGridViewEditMode.EditOnEnter;
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.ScrollBars = ScrollBars.None;

            this.Columns.Clear();
            this.Columns.AddRange(new DataGridViewColumn[]{
             clCheck, clText,clRemark1, clRemark2});

            RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            RowTemplate.DefaultCellStyle.BackColor = Color.White;
            RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            RowTemplate.DefaultCellStyle.SelectionBackColor = Color.White;
            // The 26-pixel row height leaves room for the 20-pixel frame drawn 3 pixels below the
            // top of the cell.
            RowTemplate.Height = 26;

            // Applies a flag that may have been set before the columns existed.
            if (isShowRemarkColumn)
            {
                clRemark1.Visible = true;
                clRemark2.Visible = true;
            }

            CellPainting += new DataGridViewCellPaintingEventHandler(MyCustomCheckBoxeList_CellPainting);


        }


        /// <summary>
        /// Paints every cell itself and marks the event handled, so the grid's default painting
        /// never runs.
        /// </summary>
        void MyCustomCheckBoxeList_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

            e.PaintBackground(e.CellBounds, true);

            if (clRemark2 != null && e.ColumnIndex == clRemark2.Index && e.RowIndex >= 0)//绘制编辑器外边框
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                // Frame is 20 pixels tall from 3 pixels below the cell top, and 20 pixels narrower
                // than the column; e.g. a 120-wide column gives a 100 × 20 frame.
                Rectangle rect = new Rectangle(e.CellBounds.X, e.CellBounds.Y + 3, clRemark2.Width - 20, 20);
                using (GraphicsPath path = ControlCommonFunction.GetRoundRectPath(rect, 2F))//绘制正方形边框
                {
                    using (Pen framePen = new Pen(ControlCommonCscont.BorderColor))//绘制边框
                    {
                        e.Graphics.DrawPath(framePen, path);
                    }
                }

                // The hint is shown only while the cell is not being edited and its value is null
                // or empty; otherwise the normal content is drawn inside the frame.
                if (this[e.ColumnIndex, e.RowIndex].IsInEditMode == false && (e.Value == null || e.Value.ToString() == ""))
                {
                    using (Brush textBrush = new SolidBrush(ControlCommonCscont.TextEmptyHint))
                    {
                        // The hint text comes from the shared language list and is indented by the
                        // cell's left padding.
                        e.Graphics.DrawString(ControlCommonCscont.myLanguageList[2240].CurrentDisplay, RowTemplate.DefaultCellStyle.Font, textBrush, rect.X + e.CellStyle.Padding.Left, rect.Y + 3);
                    }
                }
                else
                {
                    e.PaintContent(e.CellBounds);
                }

                e.Graphics.SmoothingMode = SmoothingMode.None;

            }
            else
            {
                e.PaintContent(e.CellBounds);
            }

            e.Handled = true;
        }

        /// <summary>
        /// e.X and e.Y are relative to the clicked cell. The hit box runs from x 0 to the text
        /// width − 3 and from y 8 to 24, so for 60-pixel text only x 0 to 56 toggles.
        /// </summary>
        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            if (clText != null && e.ColumnIndex == clText.Index)
            {
                // Expects a non-null text value; the check cell read below must hold a bool for
                // the cast to succeed.
                SizeF lengthF = ControlCommonFunction.MeasureString(this[e.ColumnIndex, e.RowIndex].Value.ToString(), this.RowTemplate.DefaultCellStyle.Font);
                Rectangle itemRect = new Rectangle(0, 8, (int)lengthF.Width - 3, 16);

                if (itemRect.Contains(e.X, e.Y))
                {
                    bool ch = (bool)this[clCheck.Index, e.RowIndex].Value;
                    this[clCheck.Index, e.RowIndex].Value = !ch;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// Styles only the row at e.RowIndex, the first row of the added block, with a white
        /// background and white selection colour.
        /// </summary>
        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            base.OnRowsAdded(e);

            Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
            Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = Color.White;
        }


        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
        }

        /// <summary>
        /// Empty override: the base call is skipped, so no DataError event is raised and no error
        /// dialog is shown for bad cell values.
        /// </summary>
        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
        }
    }
}
