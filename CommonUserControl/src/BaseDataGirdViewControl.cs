/*
 * Computes the pixel areas, relative to a cell's top-left corner, that custom cells draw inside a
 * DataGridView row: a minutes:seconds field with an optional third field, a minus/value/plus
 * counter, and a text box. Each rectangle is rebuilt on every read from fixed constants and
 * RowTemplate.Height. Later rectangles start from the Right edge of earlier ones, so changing one
 * width shifts everything to its right.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommonUserControl
{
    /// <summary>
    /// 表格基类。提供自定义单元格（CustomComboBoxDatagridvieCell）绘制时间、计数、文本输入框所用的区域，
    /// 均相对于单元格左上角，高度随行高（RowTemplate.Height）变化：
    /// 分:秒 框 TimeMediumRect（分 TimeMediumRect1、秒 TimeMediumRect2），分:秒.毫秒 框 MSTimeMediumRect（毫秒 TimeMediumRect3），
    /// 计数 减 CountLeftRect、数值框 CountMediumRect、加 CountRightRect，文本框 TextInputRect。
    /// </summary>
    public class BaseDataGirdViewControl : DataGridView
    {
        private const int CellMargin = 4;
        private const int FieldWidth = 26;
        private const int SplitWidth = 8;
        private const int ArrowSize = 16;
        private const int CountWidth = 50;
        private const int TextWidth = 100;

        public BaseDataGirdViewControl()
        {
            // Paints through an off-screen buffer and skips the separate background erase, which
            // reduces flicker when cells repaint.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        private int BoxHeight
        {
            // A 30-pixel row template gives 30 - 8 = 22. Row heights below 8 give a negative
            // height, and nothing here clamps it.
            get { return RowTemplate.Height - 2 * CellMargin; }
        }

        /// <summary>
        /// 分:秒 整个输入框
        /// </summary>
        [Browsable(false)]
        public Rectangle TimeMediumRect
        {
            get { return new Rectangle(CellMargin, CellMargin, 2 * FieldWidth + SplitWidth, BoxHeight); }
        }

        /// <summary>
        /// 分
        /// </summary>
        [Browsable(false)]
        public Rectangle TimeMediumRect1
        {
            get { return new Rectangle(CellMargin, CellMargin, FieldWidth, BoxHeight); }
        }

        /// <summary>
        /// 秒
        /// </summary>
        [Browsable(false)]
        public Rectangle TimeMediumRect2
        {
            // Starts at 4 + 26 + 8 = 38 and ends at 64, the same Right as TimeMediumRect, which
            // leaves an 8-pixel gap for the separator.
            get { return new Rectangle(CellMargin + FieldWidth + SplitWidth, CellMargin, FieldWidth, BoxHeight); }
        }

        /// <summary>
        /// 毫秒（在 TimeMediumRect 右边的“.”之后）
        /// </summary>
        [Browsable(false)]
        public Rectangle TimeMediumRect3
        {
            // Begins one separator width past TimeMediumRect: x = 64 + 8 = 72 and width 34, so
            // Right is 106.
            get { return new Rectangle(TimeMediumRect.Right + SplitWidth, CellMargin, FieldWidth + SplitWidth, BoxHeight); }
        }

        /// <summary>
        /// 分:秒.毫秒 整个输入框
        /// </summary>
        [Browsable(false)]
        public Rectangle MSTimeMediumRect
        {
            // The width is TimeMediumRect3.Right minus the left margin, so the box spans 4 to 106
            // and ends exactly where the third field ends.
            get { return new Rectangle(CellMargin, CellMargin, TimeMediumRect3.Right - CellMargin, BoxHeight); }
        }

        /// <summary>
        /// 计数：减
        /// </summary>
        [Browsable(false)]
        public Rectangle CountLeftRect
        {
            // Centres the 16-pixel square using integer division: a 30-pixel row gives y = 7, and
            // a 31-pixel row also gives 7.
            get { return new Rectangle(CellMargin, (RowTemplate.Height - ArrowSize) / 2, ArrowSize, ArrowSize); }
        }

        /// <summary>
        /// 计数：数值框
        /// </summary>
        [Browsable(false)]
        public Rectangle CountMediumRect
        {
            get { return new Rectangle(CountLeftRect.Right + CellMargin, CellMargin, CountWidth, BoxHeight); }
        }

        /// <summary>
        /// 计数：加
        /// </summary>
        [Browsable(false)]
        public Rectangle CountRightRect
        {
            get { return new Rectangle(CountMediumRect.Right + CellMargin, (RowTemplate.Height - ArrowSize) / 2, ArrowSize, ArrowSize); }
        }

        /// <summary>
        /// 文本输入框
        /// </summary>
        [Browsable(false)]
        public Rectangle TextInputRect
        {
            get { return new Rectangle(CellMargin, CellMargin, TextWidth, BoxHeight); }
        }
    }
}
