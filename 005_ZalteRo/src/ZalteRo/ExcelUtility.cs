using System;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace ZalteRo
{
    /// <summary>
    /// Excel (.xls) 表格与 DataTable 互转：批量升级的房间清单导入、升级记录与清单模板导出、
    /// 序列号表 mySnMacSecret.xls 的读取
    /// </summary>
    public static class ExcelUtility
    {
        /// <summary>
        /// 读第一个工作表；isColumnName 为真时第一行是列名，否则每一行都是数据(列名 Column1..)。
        /// 单元格的值取其显示的文字，空单元格为 ""
        /// </summary>
        public static DataTable ExcelToDataTable(string filePath, bool isColumnName)
        {
            DataTable dataTable = new DataTable();
            IWorkbook workbook;
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                workbook = WorkbookFactory.Create(fs);
            ISheet sheet = workbook.GetSheetAt(0);
            if (sheet == null)
                return dataTable;
            DataFormatter formatter = new DataFormatter();
            int firstRow = sheet.FirstRowNum;
            IRow header = sheet.GetRow(firstRow);
            int columns = 0;
            for (int r = firstRow; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row != null && row.LastCellNum > columns)
                    columns = row.LastCellNum;
            }
            for (int c = 0; c < columns; c++)
            {
                string name = "Column" + (c + 1);
                if (isColumnName && header != null && header.GetCell(c) != null)
                {
                    string text = formatter.FormatCellValue(header.GetCell(c)).Trim();
                    if (text != "" && !dataTable.Columns.Contains(text))
                        name = text;
                }
                dataTable.Columns.Add(name);
            }
            for (int r = isColumnName ? firstRow + 1 : firstRow; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null)
                    continue;
                DataRow dataRow = dataTable.NewRow();
                for (int c = 0; c < columns; c++)
                {
                    ICell cell = row.GetCell(c);
                    dataRow[c] = cell == null ? "" : formatter.FormatCellValue(cell);
                }
                dataTable.Rows.Add(dataRow);
            }
            return dataTable;
        }

        /// <summary>
        /// 写成 .xls：第一行是列名，其后每行一条记录；成功返回 true
        /// </summary>
        public static bool DataTableToExcel(DataTable dataTable, string filePath)
        {
            try
            {
                HSSFWorkbook workbook = new HSSFWorkbook();
                ISheet sheet = workbook.CreateSheet("Sheet1");
                IRow header = sheet.CreateRow(0);
                for (int c = 0; c < dataTable.Columns.Count; c++)
                    header.CreateCell(c).SetCellValue(dataTable.Columns[c].ColumnName);
                for (int r = 0; r < dataTable.Rows.Count; r++)
                {
                    IRow row = sheet.CreateRow(r + 1);
                    for (int c = 0; c < dataTable.Columns.Count; c++)
                        row.CreateCell(c).SetCellValue(Convert.ToString(dataTable.Rows[r][c]));
                }
                using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                    workbook.Write(fs);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
