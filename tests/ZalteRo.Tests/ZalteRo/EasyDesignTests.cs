using System;
using System.Linq;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// Target creation (FrmEasyDesign, opened from the main window's Templates menu) lists an online
    /// dimmer's channels; a channel remark typed in the list is saved to the bus device stand-in
    /// ("Save current list remark", 0xF010) before any read and read back ("Read all channel
    /// remark", 0xF00E);
    /// targets dropped on a panel button are written by the download window (mode 5, 0xE002) and
    /// the panel then answers the target read (0xE000) with them. Its export writes the listed
    /// channels and remarks to the Excel file chosen in the save dialog.
    /// </summary>
    public class EasyDesignTests : StandInBus
    {
        readonly DevOnLine online = new DevOnLine { bytSub = 1, bytDev = 1, DeviceType = 606, intDIndex = 9001, DevName = "1-1\\Dimmer 1", strIP = "" };
        readonly DevOnLine enviro = new DevOnLine { bytSub = 1, bytDev = 3, DeviceType = 9102, intDIndex = 9003, DevName = "1-3\\Enviro 1", strIP = "" };

        public EasyDesignTests()
            : base(new[]
            {
                "--port", "0",
                "--device", "1,1,dimmer,Dimmer 1",
                // button 2 target 1 of the panel 1-2, empty
                "--device", "1,2,panel,Panel 1",
                "--data", "1,2,E000 02 01=00 00 00 00 00 00 00",
                "--device", "1,3,9102,Enviro 1",
            })
        {
            ShippedCatalogue.Load();
            CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(System.IO.Path.GetTempFileName());
            // only this test's device: another test's leftovers (types not in the catalogue) would
            // stop the window's sort by type name
            CsConst.myOnlines.Clear();
            CsConst.myOnlines.Add(online);
        }

        public override void Dispose()
        {
            CsConst.myOnlines.Remove(online);
            CsConst.myOnlines.Remove(enviro);
            RENVETOSysPF.myPublicDevices.Remove(enviro.intDIndex);
            base.Dispose();
        }

        static ToolStripItem Item(Control parent, string name)
        {
            foreach (Control c in parent.Controls)
            {
                ToolStrip strip = c as ToolStrip;
                if (strip != null && strip.Items.ContainsKey(name)) return strip.Items[name];
                ToolStripItem found = Item(c, name);
                if (found != null) return found;
            }
            return null;
        }

        [Fact]
        public void ChannelRemark_SavedFromTheList_IsReadBackFromTheDevice()
        {
            using (FrmEasyDesign frm = new FrmEasyDesign())
            {
                frm.Show();
                Assert.Equal(4, frm.dgvLighting.RowCount);
                frm.dgvLighting[3, 0].Value = "Hall";
                Item(frm, "tsL4").PerformClick();

                frm.dgvLighting[3, 0].Value = "";
                Item(frm, "tsbAllRemark").PerformClick();
                Assert.Equal("Hall", frm.dgvLighting[3, 0].Value);
            }
        }

        [Fact]
        public void Export_WritesTheListedChannelsToTheChosenFile()
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "design_" + Guid.NewGuid().ToString("N") + ".xls");
            try
            {
                using (FrmEasyDesign frm = new FrmEasyDesign())
                {
                    frm.Show();
                    frm.dgvLighting[3, 0].Value = "Hall";
                    using (Ui.AnswerDialogs(file, new System.Collections.Generic.List<string>()))
                        Item(frm, "tsbExport").PerformClick();
                }
                System.Data.DataTable list = ExcelUtility.ExcelToDataTable(file, true);
                Assert.Equal(4, list.Rows.Count);
                Assert.Equal("Hall", list.Rows[0]["Remark"]);
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }

        [Fact]
        public void TargetsDroppedOnAButton_AreWrittenToThePanel()
        {
            // what a drop on button 2 of the panel queues: button, target number, type, subnet, device, parameters 1-4
            CsConst.TargetsBuf = new System.Collections.Generic.Queue<byte[]>();
            CsConst.TargetsBuf.Enqueue(new byte[] { 2, 1, 0x59, 1, 1, 3, 100, 0, 0 });
            CsConst.MyUPload2DownLists = new System.Collections.Generic.List<byte[]> { new byte[] { 1, 2, 0xE0, 0x02, 0, 100, 0, 0, 1, 1, 1, 0, 2 } };
            CsConst.MyUpload2Down = 5;
            using (FrmDownloadShow frm = new FrmDownloadShow())
            {
                frm.ShowDialog();
                Assert.Equal(1, frm.SucceededCount);
            }
            Assert.True(CsConst.mySends.AddBufToSndList(new byte[] { 2, 1 }, 0xE000, 1, 2, false, false, true, false, "", 0));
            Assert.Equal(new byte[] { 2, 1, 0x59, 1, 1, 3, 100 }, CsConst.myReceiveTmp.myRevBuf.Skip(25).Take(7).ToArray());
        }

        [Fact]
        public void ChannelDroppedOnAGroupedEnviroPanelButton_IsWrittenToThePanel()
        {
            // button 1 of the opened Enviro panel 1-3 has the two-group mode 9
            CsConst.myOnlines.Add(enviro);
            EnviroPanel panel = new EnviroPanel { SubnetID = 1, DeviceID = 3, DeviceType = 9102, DeviceIP = "" };
            panel.myButtonList.Add(new ButtonBasic { LoopID = 1, Mode = 9 });
            RENVETOSysPF.AddBackupsBufferToPublicDevices(panel, enviro.DevName, enviro.intDIndex, true, false, false, 9102);
            using (FrmEasyDesign frm = new FrmEasyDesign())
            using (Timer answer = new Timer { Interval = 100 })
            {
                // the group dialog keeps group 1, the hints are cancelled (no read of the button's targets)
                answer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        if (f is FrmChooseKeyTargetType) f.DialogResult = DialogResult.OK;
                        else if (f is global::CommonUserControl.FrmHint) f.DialogResult = DialogResult.Cancel;
                };
                answer.Start();
                frm.Show();
                int row = Enumerable.Range(0, frm.dgvButton.RowCount).First(r => frm.dgvButton[1, r].Value.ToString() == "1" && frm.dgvButton[2, r].Value.ToString() == "3");
                System.Drawing.Rectangle cell = frm.dgvButton.GetCellDisplayRectangle(0, row, false);
                System.Drawing.Point at = frm.dgvButton.PointToScreen(new System.Drawing.Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
                typeof(Control).GetMethod("OnDragDrop", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(frm.dgvButton,
                    new object[] { new DragEventArgs(new DataObject(frm.dgvLighting), 0, at.X, at.Y, DragDropEffects.Copy, DragDropEffects.Copy) });
            }
            Assert.True(CsConst.mySends.AddBufToSndList(new byte[] { 1, 1 }, 0xE000, 1, 3, false, false, true, false, "", 0));
            Assert.Equal(new byte[] { 1, 1, 0x59, 1, 1, 1 }, CsConst.myReceiveTmp.myRevBuf.Skip(25).Take(6).ToArray());
        }
    }
}
