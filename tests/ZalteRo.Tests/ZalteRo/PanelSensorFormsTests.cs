using System;
using System.Linq;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// A DLP panel opened as the main window's double-click opens it (RENVETOSysPF's type dispatch)
    /// against the bus device stand-in on 127.0.0.1: the form reads its keys through FrmDownloadShow
    /// and the device class's download, a click on a key reads its targets (FrmDownloadShow's key
    /// target read), a key remark changed in the form is written by its save and a new read gives it back.
    /// </summary>
    public class PanelSensorFormsTests : StandInBus
    {
        // a DLP panel (158, 8 keys a page in the shipped catalogue): key 1 in mode 1 (one target), remark "Hall",
        // its target 1: type 89, subnet 1, device 2, parameters 3..6
        public PanelSensorFormsTests()
            : base(new[] { "--port", "0",
                "--device", "1,70,158,Lobby", "--data", "1,70,E008 =01 00 00 00 00 00 00 00",
                "--data", "1,70,E004 01=48 61 6C 6C 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00", "--data", "1,70,E000 01 01=59 01 02 03 04 05 06" })
        {
            CsConst.MyEditMode = 1;
            CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(System.IO.Path.GetTempFileName());
            ShippedCatalogue.Load();
        }

        [Fact]
        public void DlpPanel_KeysAndTargetsReadAndRemarkWrittenBack()
        {
            Form frm = global::ZalteRo.RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-70\\Lobby", 158, 9631);
            Assert.IsType<global::ZalteRo.frmDLP>(frm);
            string remark = null, targetType = null;
            int keys = 0, targets = 0;
            frm.Shown += (s, e) =>
            {
                DataGridView dgvKey = (DataGridView)frm.Controls.Find("dgvKey", true).Single();
                keys = dgvKey.RowCount;
                remark = dgvKey[1, 0].Value.ToString();
                dgvKey.CurrentCell = dgvKey[0, 0];
                ((global::ZalteRo.frmDLP)frm).dgvKey_CellClick(dgvKey, new DataGridViewCellEventArgs(0, 0));
                DataGridView dgvTarget = ((global::ZalteRo.TargetsView)frm.Controls.Find("pnlTargets", true).Single().Controls[0]).dgvTarget;
                for (int i = 0; i < 200 && dgvTarget.RowCount == 0; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                targets = dgvTarget.RowCount;
                if (targets > 0) targetType = dgvTarget[1, 0].Value + "-" + dgvTarget[2, 0].Value + " " + dgvTarget[4, 0].Value;
                dgvKey[1, 0].Value = "Stair";
                ((ToolStrip)frm.Controls.Find("toolStrip1", true).Single()).Items["tsbSave"].PerformClick();
                frm.Close();
            };
            Application.Run(frm);

            Assert.Equal(8, keys);
            Assert.Equal("Hall", remark);
            Assert.Equal(1, targets);
            Assert.Equal("1-2 3", targetType);
            var again = new global::ZalteRo.DLP();
            Assert.True(again.DownloadDLPInfosToBuffer("1-70\\", 158, 1));
            Assert.Equal(32, again.PanelKey.Count);
            Assert.Equal("Stair", again.PanelKey[0].Remark);
            Assert.Equal(1, again.PanelKey[0].Mode);
        }
    }
}
