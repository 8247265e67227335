using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;
using static ZalteRo.Tests.Ui;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// The OTA batch upgrade window (frmQCOTAUpgrade, Upgrade > OTA batch): its Template button
    /// writes the import layout to the file chosen in the save dialog, which the program's Excel
    /// reader reads back with the five columns the import takes, and says so in a box.
    /// </summary>
    public class OTAUpgradeTests
    {
        [Fact]
        public void Template_IsWrittenToTheChosenFile()
        {
            CsConst.mstrINIDefault = ShippedCatalogue.Language("Eng.ini");
            string file = Path.Combine(Path.GetTempPath(), "ota_" + Guid.NewGuid().ToString("N") + ".xls");
            var boxes = new List<string>();
            try
            {
                using (var frm = new frmQCOTAUpgrade())
                {
                    frm.Show();
                    using (AnswerDialogs(file, boxes))
                        Find<Button>(frm, "btnExportDemo").PerformClick();
                    frm.Close();
                }
                DataTable template = ExcelUtility.ExcelToDataTable(file, true);
                Assert.Equal(new[] { "RoomName", "P2Pusername", "RoomIpaddress", "RoomPassword", "NeedUpgradeDeviceAddress" },
                    template.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                Assert.Equal(new[] { CsConst.mstrINIDefault.IniReadValue("P2PHotelUpgrade", "00009", "") }, boxes);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
