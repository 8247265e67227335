/*
 * Static helpers shared by the forms. They convert two-byte EIB group addresses to and from text,
 * split and join byte strings, compute time differences and Unix timestamps, and handle
 * DataGridView and TreeView controls. The grid helpers work together for copy and paste:
 * CopyDataGridViewToClipboard writes tab-separated rows, and the two paste methods read the
 * clipboard back and pick target rows through TargetRowsForPaste. addcontrols places an editing
 * control over a cell, and ModifyMultilinesIfNeeds spreads an edited value to all selected rows.
 * Several methods only forward to ControlCommonFunction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 程序的公共函数：EIB组地址、数组和字符串、时间、表格和控件
    /// </summary>
    public static partial class RENVETOSysPF
    {
        #region EIB 组地址
        /// <summary>
        /// 两个字节的EIB组地址转成 "主组/中间组/子组"：第一字节高5位是主组，低3位是中间组，第二字节是子组
        /// </summary>
        public static string EIBArrayGroupAddressConvertToString(byte Address, byte Address1)
        {
            try
            {
                string temp = "";
                // Builds an 8-digit binary string so the two substrings below can split it at bit
                // 3. Example: Address 10 gives "00001010", so "00001" is 1 and "010" is 2, and
                // with Address1 5 the result is "1/2/5".
                string a = GlobalClass.AddLeftZero(System.Convert.ToString((int)Address, 2), 8);

                string b = a.Substring(0, 5);
                string c = a.Substring(5, 3);
                temp = System.Convert.ToInt32(b, 2).ToString() + "/" + System.Convert.ToInt32(c, 2).ToString() + "/" + Address1.ToString();
                return temp;
            }
            catch
            {
                // Any exception during the conversion returns null instead of throwing.
                return null;
            }
        }

        /// <summary>
        /// "主组/中间组/子组" 转成两个字节的EIB组地址(EIBArrayGroupAddressConvertToString 的反过程)，格式不对时返回 null
        /// </summary>
        public static byte[] EIBGroupAddressConvertToArray(string strGroupAddress)
        {
            try
            {
                // Fewer than three parts, a non-number, or a sub group above 255 all throw and are
                // caught as null. Parts after the third are ignored.
                string[] parts = strGroupAddress.Split('/');
                int main = Convert.ToInt32(parts[0]);
                int middle = Convert.ToInt32(parts[1]);
                byte sub = Convert.ToByte(parts[2]);
                if (main > 31 || middle > 7 || main < 0 || middle < 0) return null;
                // Example: "1/2/5" gives (1 << 3) | 2 = 10 and 5, so the bytes are { 10, 5 }.
                return new byte[] { (byte)((main << 3) | middle), sub };
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region 数组和字符串
        /// <summary>
        /// 按分隔符拆开字符串，每段转成一个字节(例如 IP "192.168.1.10")
        /// </summary>
        public static byte[] StringToByteArray(string strValue, char chSeparator)
        {
            // Each segment is trimmed and converted. A segment that is empty or outside 0..255
            // throws, because nothing here catches the error.
            string[] parts = strValue.Split(chSeparator);
            byte[] result = new byte[parts.Length];
            for (int i = 0; i < parts.Length; i++)
                result[i] = Convert.ToByte(parts[i].Trim());
            return result;
        }

        /// <summary>
        /// 字节用 "." 连起来(例如 IP 地址)
        /// </summary>
        public static string ByteArrayToString(List<byte> bytes)
        {
            if (bytes == null) return "";
            return string.Join(".", bytes.Select(b => b.ToString()).ToArray());
        }

        public static bool IsNumeric(string value)
        {
            return ControlCommonFunction.IsNumeric(value);
        }

        /// <summary>
        /// 枚举的值：名字(字符串)按枚举解析，其它按数值
        /// </summary>
        public static int GetEnumValue(Type enumType, object value)
        {
            // A string goes through Enum.Parse, which accepts a member name or a numeric string.
            // Any other value goes through Convert.ToInt32.
            if (value is string)
                return Convert.ToInt32(Enum.Parse(enumType, (string)value));
            return Convert.ToInt32(value);
        }
        #endregion

        #region 时间
        /// <summary>
        /// dt1 比 dt2 晚多少毫秒
        /// </summary>
        public static int Compare(DateTime dt1, DateTime dt2)
        {
            return ControlCommonFunction.Compare(dt1, dt2);
        }

        /// <summary>
        /// dt1 比 dt2 晚多少毫秒(长整数，等待较长时间时用)
        /// </summary>
        public static long Compare2(DateTime dt1, DateTime dt2)
        {
            // Returning long avoids the int range for long waits. Fractional milliseconds are
            // truncated, and the result is negative when dt1 is earlier than dt2.
            return (long)(dt1 - dt2).TotalMilliseconds;
        }

        /// <summary>
        /// 现在的时间戳(1970-01-01 UTC 起的秒数)
        /// </summary>
        public static long ConvertDateTimeLong()
        {
            // Subtracts the tick count of 1970-01-01 and divides by 10,000,000 ticks per second.
            // Integer division drops the partial second.
            return (DateTime.Now.ToUniversalTime().Ticks - 621355968000000000) / 10000000;
        }

        /// <summary>
        /// 13位时间戳(1970-01-01 UTC 起的毫秒数)转成本地时间
        /// </summary>
        public static DateTime GetDateTime(long timeStamp)
        {
            // Milliseconds become ticks by multiplying by 10,000, and the result is then converted
            // from UTC to local time.
            return new DateTime(621355968000000000 + timeStamp * 10000, DateTimeKind.Utc).ToLocalTime();
        }
        #endregion

        #region 窗体和控件
        public static void MoveForm(Form form)
        {
            ControlCommonFunction.MoveForm(form);
        }

        /// <summary>
        /// 打开设备的配置窗体：非模式显示，标题带上设备名(子网-设备\备注)
        /// </summary>
        public static void FormShow(Form frm, string devName)
        {
            if (frm == null) return;
            if (!string.IsNullOrEmpty(devName)) frm.Text = devName;
            frm.StartPosition = FormStartPosition.CenterScreen;
            // Show is non-modal and returns at once; Activate then brings the form to the front.
            frm.Show();
            frm.Activate();
        }

        /// <summary>
        /// 释放面板里所有的控件，面板空出来放新的控件
        /// </summary>
        public static void DisposePanel(Control panel)
        {
            if (panel == null) return;
            // Walks backwards so that removing an item does not shift the indexes still to be
            // visited. Each control is removed before it is disposed.
            for (int i = panel.Controls.Count - 1; i >= 0; i--)
            {
                Control ctrl = panel.Controls[i];
                panel.Controls.RemoveAt(i);
                ctrl.Dispose();
            }
        }

        /// <summary>
        /// 把编辑控件放到表格第 intColumn 列、第 intRow 行的格子上
        /// </summary>
        public static void addcontrols(int intColumn, int intRow, Control ctrl, DataGridView dgv)
        {
            // A negative row or column, such as a header, is ignored.
            if (intRow < 0 || intColumn < 0) return;
            // The control is added to the grid only once and then reused for later cells.
            if (!dgv.Controls.Contains(ctrl)) dgv.Controls.Add(ctrl);
            // With cutOverflow set to true, the rectangle covers only the visible part of a cell
            // that is partly scrolled out.
            Rectangle rect = dgv.GetCellDisplayRectangle(intColumn, intRow, true);
            ctrl.Size = rect.Size;
            ctrl.Top = rect.Top;
            ctrl.Left = rect.Left;
            ctrl.Visible = true;
            ctrl.BringToFront();
        }

        /// <summary>
        /// 选中了多行时，把同一列的新值写到所有选中的行
        /// </summary>
        public static void ModifyMultilinesIfNeeds(DataGridView dgv, string strValue, int intColumn)
        {
            // Does nothing unless at least two rows are selected. It writes to every selected row,
            // including the one already edited.
            if (dgv == null || dgv.SelectedRows.Count < 2) return;
            foreach (DataGridViewRow row in dgv.SelectedRows)
                row.Cells[intColumn].Value = strValue;
        }

        /// <summary>
        /// Same as the overload above, with the arguments in a different order.
        /// </summary>
        public static void ModifyMultilinesIfNeeds(string strValue, int intColumn, DataGridView dgv)
        {
            ModifyMultilinesIfNeeds(dgv, strValue, intColumn);
        }

        /// <summary>
        /// 选中的行(按行号顺序)每行一行、格子之间用 Tab 分开，放到剪贴板
        /// </summary>
        public static void CopyDataGridViewToClipboard(DataGridView dgv)
        {
            // Sorted by Index so the copied lines follow the grid's row order, whatever order the
            // selection was made in.
            List<DataGridViewRow> rows = dgv.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).ToList();
            if (rows.Count == 0) return;
            List<string> lines = new List<string>();
            foreach (DataGridViewRow row in rows)
            {
                List<string> cells = new List<string>();
                foreach (DataGridViewCell cell in row.Cells)
                    cells.Add(cell.Value == null ? "" : cell.Value.ToString());
                lines.Add(string.Join("\t", cells.ToArray()));
            }
            Clipboard.SetText(string.Join("\r\n", lines.ToArray()));
        }

        /// <summary>
        /// 剪贴板里的行(Tab 分开的格子)贴到选中的行上，从第一个选中的行开始；
        /// intStartColumn 起的列被覆盖(只读的列跳过)，isPasteToSelectedOnly 时只贴到选中的行，
        /// intSkipColumns 是剪贴板每行开头跳过的格子数
        /// </summary>
        public static void PasteFromClipboardToDataGridView(DataGridView dgv, int intStartColumn = 1, bool isPasteToSelectedOnly = false, int intSkipColumns = 1)
        {
            string strClip = Clipboard.GetText();
            if (string.IsNullOrEmpty(strClip) || dgv.RowCount == 0) return;
            // CRLF is normalised to LF and blank lines are dropped before counting.
            string[] lines = strClip.Replace("\r\n", "\n").Split('\n').Where(l => l != "").ToArray();
            if (lines.Length == 0) return;
            List<int> targets = TargetRowsForPaste(dgv, lines.Length, isPasteToSelectedOnly);
            for (int i = 0; i < targets.Count; i++)
            {
                string[] cells = lines[i % lines.Length].Split('\t');
                // The clipboard index starts at intSkipColumns and the column index at
                // intStartColumn, and both advance together. With the defaults (1, 1), clipboard
                // cell 1 lands in column 1. The loop stops at whichever runs out first.
                for (int c = intSkipColumns, col = intStartColumn; c < cells.Length && col < dgv.ColumnCount; c++, col++)
                {
                    // A read-only column still uses up one clipboard cell, so the columns after it
                    // stay aligned.
                    if (dgv.Columns[col].ReadOnly) continue;
                    dgv[col, targets[i]].Value = cells[c];
                }
            }
        }

        /// <summary>
        /// 剪贴板里的一段文字(备注)贴到选中的行的第 intColumn 列
        /// </summary>
        public static void PasteRemarkFromClipboardToDataGridView(DataGridView dgv, int intColumn, bool isPasteToSelectedOnly)
        {
            string strClip = Clipboard.GetText();
            if (string.IsNullOrEmpty(strClip) || dgv.RowCount == 0) return;
            // Asks for one line, so the same trimmed text goes to every target row.
            foreach (int row in TargetRowsForPaste(dgv, 1, isPasteToSelectedOnly))
                dgv[intColumn, row].Value = strClip.Trim();
        }

        private static List<int> TargetRowsForPaste(DataGridView dgv, int intLines, bool isPasteToSelectedOnly)
        {
            List<int> selected = dgv.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToList();
            // With no selected rows, the current row is used; if there is no current row either,
            // the result is an empty list.
            if (selected.Count == 0 && dgv.CurrentRow != null) selected.Add(dgv.CurrentRow.Index);
            if (selected.Count == 0) return selected;
            if (isPasteToSelectedOnly) return selected;
            List<int> rows = new List<int>();
            // Takes consecutive rows from the first selected row, counting the larger of the line
            // count and the selection size, and stops at RowCount. Selected rows 3 and 7 with 3
            // lines give rows 3, 4 and 5, not 7. Starting at row 8 of 10 with 5 lines gives only
            // rows 8 and 9.
            for (int i = selected[0]; i < dgv.RowCount && rows.Count < Math.Max(intLines, selected.Count); i++)
                rows.Add(i);
            return rows;
        }

        /// <summary>
        /// 树的节点自己画：选中的节点(失去焦点时也)用高亮色
        /// </summary>
        public static void treeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (e.Node == null) return;
            TreeView tv = sender as TreeView;
            // Uses the node's own font if it has one, otherwise the tree's font, otherwise the
            // system default.
            Font font = e.Node.NodeFont ?? (tv != null ? tv.Font : SystemFonts.DefaultFont);
            // A selected node is always filled with the highlight colour, so it stays marked when
            // the tree loses focus.
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                TextRenderer.DrawText(e.Graphics, e.Node.Text, font, e.Bounds, SystemColors.HighlightText, TextFormatFlags.VerticalCenter);
            }
            else
            {
                // Other nodes are left to the default drawing.
                e.DrawDefault = true;
            }
        }
        #endregion
    }
}
