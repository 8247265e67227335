/*
 * Reads the first sheet of an .xls or .xlsx file into an all-string DataTable, and writes a
 * DataTable back as a single-sheet workbook. Both directions go through NPOI's IWorkbook. For
 * reading, WorkbookFactory works out the format from the stream; for writing, the format is chosen
 * from the file extension. Cells are handled as the text DataFormatter shows, and any exception
 * becomes a null or false result instead of propagating.
 */
using System;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace ZalteRo
{
    /// <summary>
    /// Excel 文件与 DataTable 互转(NPOI)：.xlsx 用 XSSF，其它(.xls)用 HSSF；只读写第一个工作表
    /// </summary>
    public static class ExcelUtility
    {
        /// <summary>
        /// 读第一个工作表。isColumnName 为 true 时第一行是列名，数据从第二行起；否则列名为 Column0..，每行都是数据。
        /// 单元格的值都作为文字。读不了(文件不存在、格式不对)返回 null。
        /// </summary>
        public static DataTable ExcelToDataTable(string filePath, bool isColumnName)
        {
            try
            {
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    // The format is detected from the file content, not from its extension.
                    IWorkbook workbook = WorkbookFactory.Create(fs);
                    ISheet sheet = workbook.GetSheetAt(0);
                    DataTable dt = new DataTable();
                    // A missing sheet gives an empty table with no columns.
                    if (sheet == null) return dt;
                    DataFormatter formatter = new DataFormatter();
                    int firstRow = sheet.FirstRowNum;
                    int columnCount = 0;
                    // The first pass finds the widest row. LastCellNum is one past the last cell
                    // index, so a row ending at index 2 gives 3 columns, and shorter rows are
                    // padded later.
                    for (int r = firstRow; r <= sheet.LastRowNum; r++)
                    {
                        IRow row = sheet.GetRow(r);
                        if (row != null && row.LastCellNum > columnCount) columnCount = row.LastCellNum;
                    }
                    // The header row also counts toward the column width found above.
                    IRow header = isColumnName ? sheet.GetRow(firstRow) : null;
                    for (int c = 0; c < columnCount; c++)
                    {
                        string strName = "Column" + c.ToString();
                        if (header != null && header.GetCell(c) != null)
                        {
                            string strCell = formatter.FormatCellValue(header.GetCell(c));
                            // Empty or repeated header text falls back to "Column"+c, so headers
                            // "A","A" become "A","Column1".
                            if (!string.IsNullOrEmpty(strCell) && !dt.Columns.Contains(strCell)) strName = strCell;
                        }
                        dt.Columns.Add(strName, typeof(string));
                    }
                    // Data starts one row below the header only when the first row holds names.
                    for (int r = isColumnName ? firstRow + 1 : firstRow; r <= sheet.LastRowNum; r++)
                    {
                        IRow row = sheet.GetRow(r);
                        // Rows that do not exist in the sheet are skipped, so gaps never become
                        // empty records.
                        if (row == null) continue;
                        DataRow dr = dt.NewRow();
                        for (int c = 0; c < columnCount; c++)
                        {
                            ICell cell = row.GetCell(c);
                            // Missing cells inside a row become "".
                            dr[c] = cell == null ? "" : formatter.FormatCellValue(cell);
                        }
                        dt.Rows.Add(dr);
                    }
                    return dt;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 写成一个工作表：第一行列名，之后每行一条记录(值作为文字)。写成返回 true。
        /// </summary>
        public static bool DataTableToExcel(DataTable dt, string filePath)
        {
            try
            {
                IWorkbook workbook;
                // The extension check ignores case. ".XLSX" gets XSSF, and anything else, .xls
                // included, gets HSSF.
                if (Path.GetExtension(filePath).ToLower() == ".xlsx") workbook = new XSSFWorkbook();
                else workbook = new HSSFWorkbook();
                // The sheet is named after the table, or "Sheet1" when the table has no name.
                ISheet sheet = workbook.CreateSheet(string.IsNullOrEmpty(dt.TableName) ? "Sheet1" : dt.TableName);
                IRow header = sheet.CreateRow(0);
                for (int c = 0; c < dt.Columns.Count; c++)
                    header.CreateCell(c).SetCellValue(dt.Columns[c].ColumnName);
                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    // Data rows are shifted down by one because row 0 holds the column names.
                    IRow row = sheet.CreateRow(r + 1);
                    for (int c = 0; c < dt.Columns.Count; c++)
                    {
                        object value = dt.Rows[r][c];
                        // Null and DBNull both become "", and every other value is written as its
                        // ToString text.
                        row.CreateCell(c).SetCellValue(value == null || value == DBNull.Value ? "" : value.ToString());
                    }
                }
                // FileMode.Create overwrites an existing file.
                using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                {
                    workbook.Write(fs);
                }
                return true;
            }
            catch
            {
                // Any exception, from building the workbook or from writing the file, yields
                // false.
                return false;
            }
        }
    }
}
