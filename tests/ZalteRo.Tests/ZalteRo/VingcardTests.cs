using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// The card-lock interface (type 4504) opened through RENVETOSysPF's type dispatch against the
    /// bus device stand-in with the shipped language files: its keys page reads the key names and shows
    /// each key's ID text, in English and, refreshed after the language turns Chinese, in Chinese; a name
    /// changed in the grid is written by the form's save and a new read of the stand-in gives it back.
    /// </summary>
    public class VingcardTests : StandInBus
    {
        public VingcardTests()
            : base(new[] { "--port", "0",
                "--device", "1,62,4504,Lock", "--data", "1,62,E004 01=" + Hex("Door") })
        {
            CsConst.MyEditMode = 1;
            ShippedCatalogue.Load();
            CsConst.mstrINIDefault = ShippedCatalogue.Language("Eng.ini");
        }

        static string Hex(string text)
        {
            return string.Join(" ", Encoding.Default.GetBytes(text.PadRight(20, '\0')).Select(b => b.ToString("X2")));
        }

        [Fact]
        public void KeyNameReadEditedAndWrittenBack()
        {
            Form frm = global::ZalteRo.RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-62\\Lock", 4504, 9603);
            Assert.IsType<global::ZalteRo.FrmVingcard>(frm);
            string read = null;
            string[] english = null, chinese = null;
            frm.Shown += (s, e) =>
            {
                ((TabControl)frm.Controls.Find("tab", true).Single()).SelectedIndex = 1;
                DataGridView dgv = (DataGridView)frm.Controls.Find("dgvKey", true).Single();
                Func<string[]> ids = () => dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray();
                read = dgv[1, 0].Value.ToString();
                english = ids();
                dgv[1, 0].Value = "Balcony";
                ((Button)frm.Controls.Find("btnSave", true).Single()).PerformClick();
                CsConst.mstrINIDefault = ShippedCatalogue.Language("Chn.ini"); // as Language > Chinese sets it
                ((Button)frm.Controls.Find("btnRef", true).Single()).PerformClick();
                chinese = ids();
                frm.Close();
            };
            Application.Run(frm);

            Assert.Equal("Door", read);
            Assert.Equal(new[] { "1-Button 1", "2-Button 2", "3-Button 3", "4-Button 4" }, english);
            Assert.Equal(new[] { "1-按键1", "2-按键2", "3-按键3", "4-按键4" }, chinese);
            var again = new global::ZalteRo.Vingcard();
            Assert.True(again.DownloadInfosToDevice("1-62\\", 4504, 2));
            Assert.Equal("Balcony", again.PanelKey[0].Remark);
        }
    }
}
