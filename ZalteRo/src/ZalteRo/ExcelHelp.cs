/*
 * Converts a DataGridView's contents into an all-string DataTable, then writes that table as
 * tab-separated UTF-16 text. StreamExport only needs column names and each cell's ToString, so it
 * accepts the output of GetDgvToTable or any other DataTable; the two methods share no state.
 */
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// 表格导出：把 DataGridView 的内容变成 DataTable，再以制表符分隔的文本流写成 Excel 能打开的文件
    /// </summary>
    public static class ExcelHelp
    {
        /// <summary>
        /// 表格的列标题作为列名，单元格的值作为文字(空值为 "")，不含新增行
        /// </summary>
        public static DataTable GetDgvToTable(DataGridView dgv)
        {
            DataTable dt = new DataTable();
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                string strName = dgv.Columns[i].HeaderText;
                // The fallback runs header text, then column Name, then "Column"+i. Two columns
                // both titled "Qty" with Names colA and colB become "Qty" and "colB".
                if (string.IsNullOrEmpty(strName) || dt.Columns.Contains(strName)) strName = dgv.Columns[i].Name;
                if (string.IsNullOrEmpty(strName) || dt.Columns.Contains(strName)) strName = "Column" + i.ToString();
                dt.Columns.Add(strName, typeof(string));
            }
            for (int r = 0; r < dgv.Rows.Count; r++)
            {
                // This skips the placeholder row for new entries that the grid shows when adding
                // rows is allowed.
                if (dgv.Rows[r].IsNewRow) continue;
                DataRow dr = dt.NewRow();
                for (int c = 0; c < dgv.Columns.Count; c++)
                {
                    object value = dgv.Rows[r].Cells[c].Value;
                    // Indexing by c lines up because the table columns were added in grid column
                    // order.
                    dr[c] = value == null ? "" : value.ToString();
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// 写到 strFilePath\strFileName：第一行列名，之后每行一条记录，列之间用制表符
        /// </summary>
        public static void StreamExport(DataTable dt, string strFileName, string strFilePath)
        {
            // Missing folders along the path are created first.
            if (!Directory.Exists(strFilePath)) Directory.CreateDirectory(strFilePath);
            // false overwrites any existing file; Encoding.Unicode writes UTF-16 with a byte-order
            // mark.
            using (StreamWriter sw = new StreamWriter(Path.Combine(strFilePath, strFileName), false, Encoding.Unicode))
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    if (i > 0) sb.Append('\t');
                    sb.Append(dt.Columns[i].ColumnName);
                }
                sw.WriteLine(sb.ToString());
                foreach (DataRow dr in dt.Rows)
                {
                    sb.Clear();
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        if (i > 0) sb.Append('\t');
                        // Tabs and line breaks become spaces so each record stays on one line with
                        // its columns aligned; DBNull prints as "".
                        sb.Append(dr[i].ToString().Replace('\t', ' ').Replace("\r", " ").Replace("\n", " "));
                    }
                    sw.WriteLine(sb.ToString());
                }
            }
        }
    }
}
