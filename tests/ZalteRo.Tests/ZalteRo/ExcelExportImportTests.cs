/*
 * Builds a DataGridView shaped like the online device list, with a checkbox column and six text
 * columns. The grid is exported to an .xls or .xlsx file and imported back with the header row as
 * column names. The test then compares the column names, the second row and every row against the
 * exported table.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// The online device list exported to an Excel file (ExcelHelp.GetDgvToTable, then
    /// ExcelUtility.DataTableToExcel) and imported again (ExcelUtility.ExcelToDataTable with the
    /// header row as column names) gives the same columns and devices.
    /// </summary>
    public class ExcelExportImportTests
    {
        [Theory]
        [InlineData(".xls")]
        [InlineData(".xlsx")]
        public void OnlineListExportedAndImportedGivesTheSameDevices(string extension)
        {
            var dgv = new DataGridView();
            // The header texts become the column names: "Subnet ID" keeps its space after import
            // even though the grid column itself is named "SubnetID".
            dgv.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Select" });
            foreach (string header in new[] { "No.", "Subnet ID", "Device ID", "Model", "Remark", "IP" })
                dgv.Columns.Add(header.Replace(" ", ""), header);
            dgv.Rows.Add(false, "1", "1", "1", "Relay", "Relay 1", "127.0.0.1");
            dgv.Rows.Add(true, "2", "1", "40", "Dimmer", "Hall", "127.0.0.1");
            // A random file name keeps the two InlineData runs and any parallel runs apart.
            string path = Path.Combine(Path.GetTempPath(), "OnlineDevices" + Path.GetRandomFileName() + extension);
            try
            {
                DataTable exported = global::ZalteRo.ExcelHelp.GetDgvToTable(dgv);
                Assert.True(global::ZalteRo.ExcelUtility.DataTableToExcel(exported, path));

                DataTable imported = global::ZalteRo.ExcelUtility.ExcelToDataTable(path, true);
                Assert.Equal(new[] { "Select", "No.", "Subnet ID", "Device ID", "Model", "Remark", "IP" },
                    imported.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
                // The checkbox value comes back as the text "True", and every imported cell is a
                // string, so the cast to string holds.
                Assert.Equal(new[] { "True", "2", "1", "40", "Dimmer", "Hall", "127.0.0.1" }, imported.Rows[1].ItemArray.Cast<string>().ToArray());
                Assert.Equal(exported.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)),
                    imported.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
            }
            finally
            {
                // Deleted even when an assert fails.
                File.Delete(path);
            }
        }
    }
}
