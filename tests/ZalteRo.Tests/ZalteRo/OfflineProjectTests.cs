/*
 * Drives the offline device editor through a save-and-reload round trip. A temporary INI file maps
 * control type 00003 to Curtain and becomes the program-wide default. A project name with a fresh
 * GUID gives the test its own folder under ProjectData, and the shared offline list in CsConst is
 * cleared so the editor starts empty. The first editor adds three entries and writes them when it
 * closes. The list is cleared again so the second editor can only get them back from the file, and
 * the finally block cleans up even when an assertion fails.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// The offline device list (FrmEcexlEditor) of a project: entries added from its control-type
    /// toolbar are written to ProjectData/&lt;project&gt;/GloableOfflineDevice.dat when it closes and
    /// come back when it opens again.
    /// </summary>
    public class OfflineProjectTests
    {
        [Fact]
        public void OfflineDevicesSavedOnCloseShowAgainWhenReopened()
        {
            string iniPath = Path.GetTempFileName();
            var ini = new global::CommonUserControl.IniFile(iniPath);
            ini.IniWriteValue("OFFlineControlType", "00003", "Curtain");
            global::DeviceCommon.CsConst.mstrINIDefault = ini;
            global::DeviceCommon.CsConst.strProjectName = "OfflineTest" + Guid.NewGuid().ToString("N");
            string folder = Path.Combine(Application.StartupPath, "ProjectData", global::DeviceCommon.CsConst.strProjectName);
            Directory.CreateDirectory(folder);
            global::DeviceCommon.CsConst.myGloableOfflineDevice = null;
            try
            {
                var editor = new global::ZalteRo.FrmEcexlEditor();
                editor.Show();
                // DoEvents lets the shown form handle its pending messages before the test sets
                // its controls.
                Application.DoEvents();
                ((CheckBox)editor.Controls.Find("chbMulti", true).Single()).Checked = true;
                editor.Controls.Find("txtCount", true).Single().Text = "3";
                ((ToolStrip)editor.Controls.Find("ts1", true).Single()).Items[3].PerformClick();
                editor.Close();
                Assert.True(File.Exists(Path.Combine(folder, "GloableOfflineDevice.dat")));

                // Without this reset the second editor could reuse the list still in memory, and
                // the assertions would not show that anything was read from the .dat file.
                global::DeviceCommon.CsConst.myGloableOfflineDevice = null;
                var again = new global::ZalteRo.FrmEcexlEditor();
                again.Show();
                Application.DoEvents();
                // The sequence 1, 2, 3 shows the entries come back numbered from one, in the order
                // they were added.
                Assert.Equal(new[] { 1, 2, 3 }, global::DeviceCommon.CsConst.myGloableOfflineDevice.Select(d => d.DeviceDataIndex).ToArray());
                Assert.All(global::DeviceCommon.CsConst.myGloableOfflineDevice, d => Assert.Equal("Curtain", d.strControlType));
                // P7 must hold exactly one userTypeName group; its name and count labels sum up
                // the reloaded entries.
                var group = again.Controls.Find("P7", true).Single().Controls.OfType<global::ZalteRo.userTypeName>().Single();
                Assert.Equal("Curtain", group.lbName.Text);
                Assert.Equal("3", group.lbCount.Text);
                again.Close();
            }
            finally
            {
                // The shared list is reset again so a later test does not start with these
                // entries.
                global::DeviceCommon.CsConst.myGloableOfflineDevice = null;
                Directory.Delete(folder, true);
                File.Delete(iniPath);
            }
        }
    }
}
