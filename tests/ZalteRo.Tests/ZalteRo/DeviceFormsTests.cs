using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;
using static ZalteRo.Tests.Ui;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// A device opened as the main window's double-click opens it (RENVETOSysPF's type dispatch)
    /// against the bus device stand-in on 127.0.0.1: the form reads the device when shown (through
    /// FrmDownloadShow and the device class's download), a remark changed in the grid is written
    /// by the form's save (the device class's upload) and a new read of the stand-in gives it back.
    /// </summary>
    public class DeviceFormsTests : StandInBus
    {
        // a D96 (851) and an MC01L1 (0x1900 = 6400); the MC01L1 is in mode 1, its key 1 named "Entry";
        // a curtain motor (9700) with drag start and the other direction set in its motor settings (0x7032)
        public DeviceFormsTests()
            : base(new[] { "--port", "0",
                "--device", "1,60,851,D96", "--data", "1,60,F00E 01=" + Hex("Stage"),
                "--device", "1,61,6400,MC", "--data", "1,61,3382 =01", "--data", "1,61,E004 01=" + Hex("Entry"),
                "--device", "1,62,9700,Curtain", "--data", "1,62,7032 =03" })
        {
            CsConst.MyEditMode = 1;
            CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(System.IO.Path.GetTempFileName());
        }

        static string Hex(string text)
        {
            return string.Join(" ", Encoding.Default.GetBytes(text.PadRight(20, '\0')).Select(b => b.ToString("X2")));
        }

        [Fact]
        public void D96_ChannelRemarkReadEditedAndWrittenBack()
        {
            Form frm = global::ZalteRo.RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-60\\D96", 851, 9601);
            Assert.IsType<global::ZalteRo.frmD96>(frm);
            string read = null;
            frm.Shown += (s, e) =>
            {
                DataGridView dgv = Find<DataGridView>(frm, "dgvChannel");
                read = dgv[1, 0].Value.ToString();
                dgv.Rows[0].Selected = true;
                dgv[1, 0].Value = "Bar";
                Find<Button>(frm, "btnSave1").PerformClick();
                frm.Close();
            };
            Application.Run(frm);

            Assert.Equal("Stage", read);
            var again = new global::ZalteRo.HDLD96();
            again.ReadDefaultInfo();
            Assert.True(again.DownloadD96InfosToBuffer("1-60\\", 1, 851, 0, 0, 0));
            Assert.Equal("Bar", again.Channels[0].remark);
        }

        /// <summary>
        /// The D96's 96 groups read (0xF904 names, 0xF900 brightness and fade times of groups 1-48), group 1's
        /// rise time changed and the groups saved: group 1's frame (0xF902) carries group 49's first half.
        /// </summary>
        [Fact]
        public void D96_GroupFadeTimeEdited_IsSaved()
        {
            // groups 1-48's brightness read: the group number, two bytes, 96 brightness bytes and the fade times
            for (byte i = 0; i < 48; i++)
                server.Devices.Single(d => d.DeviceType == 851).Keep(0xF900, new[] { i }, new byte[102]);
            var d96 = new global::ZalteRo.HDLD96();
            d96.ReadDefaultInfo();
            Assert.True(d96.DownloadD96InfosToBuffer("1-60\\", 2, 851, 0, 0, 0));
            Assert.Equal(96, d96.Groups.Count);
            d96.Groups[0].iRiseTime = 300;
            d96.Groups[0].isSaveBrightness = true;

            Assert.True(d96.UploadD96InfosToDevice("1-60\\D96", 2, 851, 0));
        }

        /// <summary>
        /// On the D96's group page a click on the group grid's column header, then group 1's remark
        /// typed and the page saved: the remark reads back.
        /// </summary>
        [Fact]
        public void D96_GroupRemarkEditedAfterAHeaderClick_IsSaved()
        {
            for (byte i = 0; i < 48; i++)
                server.Devices.Single(d => d.DeviceType == 851).Keep(0xF900, new[] { i }, new byte[102]);
            Form frm = global::ZalteRo.RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-60\\D96", 851, 9604);
            frm.Shown += (s, e) =>
            {
                try
                {
                    Find<TabControl>(frm, "tabD96").SelectedTab = Find<TabPage>(frm, "tabGroup");
                    DataGridView dgv = Find<DataGridView>(frm, "dgvGroup");
                    // a click on a column header: the grid's CellClick with row -1
                    typeof(global::ZalteRo.frmD96).GetMethod("dgvGroup_CellClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(frm, new object[] { dgv, new DataGridViewCellEventArgs(1, -1) });
                    dgv.Rows[0].Selected = true;
                    dgv[1, 0].Value = "Hall";
                    Find<Button>(frm, "btnSave1").PerformClick();
                }
                finally { frm.Close(); }
            };
            Application.Run(frm);

            var again = new global::ZalteRo.HDLD96();
            again.ReadDefaultInfo();
            Assert.True(again.DownloadD96InfosToBuffer("1-60\\", 2, 851, 0, 0, 0));
            Assert.Equal("Hall", again.Groups[0].remark);
        }

        [Fact]
        public void MC01L1_ModeAndKeyRemarkReadAndTheRemarkWrittenBack()
        {
            Form frm = global::ZalteRo.RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-61\\MC", 6400, 9602);
            Assert.IsType<global::ZalteRo.FrmMC01L1>(frm);
            int mode = -1;
            string read = null;
            frm.Shown += (s, e) =>
            {
                mode = Find<ComboBox>(frm, "cbMode").SelectedIndex;
                TabControl tab = Find<TabControl>(frm, "tabControl");
                tab.SelectedIndex = 1;
                DataGridView dgv = Find<DataGridView>(frm, "dgvKey");
                read = dgv[1, 0].Value.ToString();
                dgv[1, 0].Value = "Exit";
                Find<Button>(frm, "btnSave").PerformClick();
                frm.Close();
            };
            Application.Run(frm);

            Assert.Equal(1, mode);
            Assert.Equal("Entry", read);
            var again = new global::ZalteRo.MC01L1();
            Assert.True(again.DownloadInfoFrmDeviceToBuf("1-61\\", 6400, 2, 0, 0));
            Assert.Equal("Exit", again.myKeys[0].Remark);
        }

        [Fact]
        public void CurtainMotor_SettingsReadAndDragStartClearedWrittenBack()
        {
            Form frm = global::ZalteRo.RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-62\\Curtain", 9700, 9603);
            Assert.IsType<global::ZalteRo.FrmChuanMingCurtain>(frm);
            bool drag = false, otherWay = false;
            frm.Shown += (s, e) =>
            {
                CheckBox chbDrag = Find<CheckBox>(frm, "chbDrag");
                drag = chbDrag.Checked;
                otherWay = Find<RadioButton>(frm, "rb2").Checked;
                chbDrag.Checked = false;
                Find<Button>(frm, "btnSave").PerformClick();
                frm.Close();
            };
            Application.Run(frm);

            Assert.True(drag);
            Assert.True(otherWay);
            var again = new global::ZalteRo.Curtain();
            Assert.True(again.DownloadCurtainInfosToBuffer("1-62\\", 9700, 0));
            Assert.Equal(2, again.arayChuangMingMotelParam[0]);
        }
    }
}
