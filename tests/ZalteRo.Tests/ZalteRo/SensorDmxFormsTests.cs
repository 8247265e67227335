using System;
using System.Linq;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;
using static ZalteRo.Tests.Ui;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// A motion sensor and a DMX module opened as the main window's double-click opens them
    /// (RENVETOSysPF's type dispatch) against the bus device stand-in on 127.0.0.1: the form reads
    /// the device through FrmDownloadShow and the device class's download, a value changed in the
    /// form is written by its save (the device class's upload) and a new read gives it back; the DMX
    /// module reopened shows its channels again.
    /// </summary>
    public class SensorDmxFormsTests : StandInBus
    {
        // a motion sensor (133): enable 1 on, enable 2 off, sensitivity byte 15 (shown 115 - 15); its action 0
        // targets 1 and 2 kept in the sensor's short types: 04 single channel (1-10, channel 1 at 100) and 00 scene (1-11);
        // a DMX module (10): IP 192.168.1.10, forwarding to the bus, channel 1 targets 2-3 with trigger 7
        public SensorDmxFormsTests()
            : base(new[] { "--port", "0",
                "--device", "1,63,133,Hall", "--data", "1,63,F280 =01 00 0F",
                "--data", "1,63,F28C 00 00=04 01 0A 01 64 00 00 01", "--data", "1,63,F28C 00 01=00 01 0B 05 00 00 00 01",
                "--device", "1,64,10,Stage", "--data", "1,64,F037 =C0 A8 01 0A C0 A8 01 01 48 44 4C 00 00 01 17 70 01 00 00 FF FF FF 00", "--data", "1,64,F2C0 =01",
                "--data", "1,64,F2C4 00 01=00 02 03 00 00 00 00 07" })
        {
            CsConst.MyEditMode = 1;
            CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(System.IO.Path.GetTempFileName());
        }

        [Fact]
        public void MotionSensor_BasicInfoReadAndSensitivityWrittenBack()
        {
            Form frm = global::ZalteRo.RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-63\\Hall", 133, 9611);
            Assert.IsType<global::ZalteRo.frmMotion>(frm);
            int enable1 = -1;
            decimal sensitivity = 0;
            frm.Shown += (s, e) =>
            {
                enable1 = Find<ComboBox>(frm, "cbEnable1").SelectedIndex;
                NumericUpDown num = Find<NumericUpDown>(frm, "numSensitivity");
                sensitivity = num.Value;
                num.Value = 50;
                Find<Button>(frm, "btnSave1").PerformClick();
                frm.Close();
            };
            Application.Run(frm);

            Assert.Equal(1, enable1);
            Assert.Equal(100, sensitivity);
            var again = new global::ZalteRo.MotionSensor();
            Assert.True(again.DownloadMotionInfosToBuffer("1-63\\", 133, 1, 0, 0, 0));
            Assert.Equal(65, again.bytSensitivity);
            Assert.Equal(1, again.bytEnable1);
        }

        /// <summary>
        /// The sensor's targets in the shipped target type catalogue and language file: the grid
        /// shows each type by name under worded headers, the type chosen on a type cell with the
        /// grid's chooser is saved, the other target keeps its type.
        /// </summary>
        [Fact]
        public void MotionSensor_TargetTypesShownByName_TheTypeChosenInTheGridIsSavedAndTheOtherKept()
        {
            CsConst.mstrINIDefault = ShippedCatalogue.Language("Eng.ini");
            global::CommonUserControl.ControlCommonCscont.LanguageID = 0;
            ShippedCatalogue.Load();
            Form frm = global::ZalteRo.RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-63\\Hall", 133, 9613);
            string[] shown = null;
            frm.Shown += (s, e) =>
            {
                Find<TabControl>(frm, "tabControl1").SelectedIndex = 1;
                Find<TextBox>(frm, "txtTo").Text = "2";
                Find<Button>(frm, "btnSure").PerformClick();
                var view = (global::ZalteRo.TargetsView)Find<Panel>(frm, "pnlTarget").Controls[0];
                DataGridView dgv = view.dgvTarget;
                shown = new[] { dgv.Columns[3].HeaderText, dgv[3, 0].Value.ToString(), dgv[3, 1].Value.ToString() };
                dgv.CurrentCell = dgv[3, 1];
                view.dgvTarget_CellClick(dgv, new DataGridViewCellEventArgs(3, 1));
                view.cbControlType.SelectedItem = "Universal switch";
                Find<Button>(frm, "btnSave1").PerformClick();
                frm.Close();
            };
            Application.Run(frm);

            Assert.Equal(new[] { "Type", "Single channel", "Scene" }, shown);
            var again = new global::ZalteRo.MotionSensor();
            Assert.True(again.DownloadMotionInfosToBuffer("1-63\\", 133, 2, 0, 0, 1));
            Assert.Equal(new byte[] { 4, 2 }, again.myTargetList1.Select(t => t.Type));
        }

        [Fact]
        public void DmxModule_NetworkAndChannelReadAndChannelTargetWrittenBack_ReopenedShowsItsChannels()
        {
            Form frm = global::ZalteRo.RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-64\\Stage", 10, 9612);
            Assert.IsType<global::ZalteRo.frmHDLDMX>(frm);
            string ip = null, subnet = null, trigger = null;
            bool forward = false;
            frm.Shown += (s, e) =>
            {
                ip = Find<global::ZalteRo.IPAddressNew>(frm, "txtIP").UserControlText;
                Find<TabControl>(frm, "tabHDLDMX").SelectedIndex = 1;
                forward = Find<CheckBox>(frm, "chkbForwardToBus").Checked;
                DataGridView dgv = ((global::ZalteRo.TargetsView)Find<Panel>(frm, "p2").Controls[0]).dgvTarget;
                subnet = dgv[1, 0].Value.ToString();
                trigger = dgv[8, 0].Value.ToString();
                dgv[1, 0].Value = "9";
                Find<Button>(frm, "btnSavePage1").PerformClick();
                frm.Close();
            };
            Application.Run(frm);

            Assert.Equal("192.168.1.10", ip);
            Assert.True(forward);
            Assert.Equal("2", subnet);
            Assert.Equal("7", trigger);
            var again = new global::ZalteRo.HDLDMX();
            Assert.True(again.DownloadDMXInfosToBuffer("1-64\\", 10, 2));
            Assert.Equal(new byte[] { 9, 3, 7 }, new[] { again.myDMXinfo[0].subnet, again.myDMXinfo[0].device, again.myDMXinfo[0].trigger });

            Form reopened = global::ZalteRo.RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-64\\Stage", 10, 9612);
            string subnetShown = null;
            reopened.Shown += (s, e) =>
            {
                Find<TabControl>(reopened, "tabHDLDMX").SelectedIndex = 1;
                Panel p2 = Find<Panel>(reopened, "p2");
                subnetShown = p2.Controls.Count == 0 ? null : ((global::ZalteRo.TargetsView)p2.Controls[0]).dgvTarget[1, 0].Value.ToString();
                reopened.Close();
            };
            Application.Run(reopened);
            Assert.Equal("9", subnetShown);
        }
    }
}
