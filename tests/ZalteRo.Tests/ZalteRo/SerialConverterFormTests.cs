using System;
using System.Linq;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// A serial converter (SH5106BG family, 4534) opened as the main window's double-click opens it
    /// (RENVETOSysPF's type dispatch -> FrmSH5106BG on DeviceCommon's SH5106BG) against the bus device stand-in
    /// on 127.0.0.1: the RS485 port 7 page reads its list through FrmDownloadShow, a bus ID changed in
    /// the grid is written by the save button and a new read of the port gives it back; the targets of
    /// an RS232->bus command are read by FrmRS232BUSTargets through FrmDownloadShow's target read
    /// (command number in two bytes, then the target number) into the converter's command. On DeviceCommon's
    /// RS232 base: a curtain module's channel saved with a name keeps its 14 configuration bytes, and
    /// the RS485->bus list read in mode 1 with an entry left from an earlier read completes.
    /// </summary>
    public class SerialConverterFormTests : StandInBus
    {
        // port 7: interval 5, 2 entries; entry 1: bus ID 10, params 1 2, extend 3, name "Hall"
        public SerialConverterFormTests()
            : base(new[] { "--port", "0",
                "--device", "1,70,4534,Converter", "--data", "1,70,6004 07=05", "--data", "1,70,6008 07=02",
                "--data", "1,70,600C 07 01=0A 01 02 03 48 61 6C 6C 00 00 00 00 00 00",
                // command 1: target 1 type 0x59 to 1-2, target 2 to 1-3
                "--data", "1,70,E414 00 01 01=00 59 01 02 03 04 05 06", "--data", "1,70,E414 00 01 02=00 59 01 03 03 04 05 06",
                // a third-party curtain module (14 configuration bytes a channel) and an RS232/485 module
                "--device", "1,71,1114,Curtains", "--device", "1,72,1018,RS485 module" })
        {
            CsConst.MyEditMode = 1;
            CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(System.IO.Path.GetTempFileName());
        }

        [Fact]
        public void Converter_Port7ListRead_BusIDChangeWrittenBack()
        {
            Form frm = global::ZalteRo.RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-70\\Converter", 4534, 9622);
            Assert.IsType<global::ZalteRo.FrmSH5106BG>(frm);
            string[] row = null;
            int rows = 0;
            frm.Shown += (s, e) =>
            {
                TabControl tabs = (TabControl)frm.Controls.Find("tabControl1", true).Single();
                tabs.SelectedTab = (TabPage)frm.Controls.Find("tabPort7", true).Single();
                DataGridView dgv7 = (DataGridView)frm.Controls.Find("dgv7", true).Single();
                rows = dgv7.RowCount;
                row = dgv7.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();
                dgv7[2, 0].Value = "20";
                ((Button)frm.Controls.Find("btnSave", true).Single()).PerformClick();
                frm.Close();
            };
            Application.Run(frm);

            Assert.Equal(2, rows);
            Assert.Equal(new[] { "1", "Hall", "10", "1", "2", "3" }, row);
            var again = new SH5106BG { SubnetID = 1, DeviceID = 70, DeviceType = 4534, DeviceIP = "" };
            Assert.True(again.ReadPortList(7));
            Assert.Equal(new byte[] { 20, 1, 2, 3 }, again.myPort7List[0].ThirdPartConfig.ToArray());
            Assert.Equal("Hall", again.myPort7List[0].Name);
        }

        [Fact]
        public void TargetsForm_CommandTargetsRead()
        {
            global::ZalteRo.RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-70\\Converter", 4534, 9623);
            var converter = (SH5106BG)global::ZalteRo.RENVETOSysPF.GetPublicDevice(9623);
            Assert.True(converter.ReadRS232ToBusList(1, 1));
            var frm = new global::ZalteRo.FrmRS232BUSTargets("1-70\\Converter", converter, 4534, 1, 20, 1, new DataGridView());
            frm.Shown += (s, e) =>
            {
                ((TextBox)frm.Controls.Find("txtFrm", true).Single()).Text = "1";
                ((TextBox)frm.Controls.Find("txtTo", true).Single()).Text = "3";
                ((Button)frm.Controls.Find("btnSure", true).Single()).PerformClick();
                frm.Close();
            };
            Application.Run(frm);

            var targets = converter.myRS232ToBus.First(p => p.LoopID == 1).Targets;
            Assert.Equal(3, targets.Count);
            Assert.Equal(new[] { 0x59, 0x59, 0 }, targets.Select(t => (int)t.Type));
            Assert.Equal(new[] { 2, 3, 0 }, targets.Select(t => (int)t.DeviceID));
        }

        [Fact]
        public void TargetsForm_SaveOfARowThatDoesNotConvert_IsReported()
        {
            global::ZalteRo.RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-70\\Converter", 4534, 9624);
            var converter = (SH5106BG)global::ZalteRo.RENVETOSysPF.GetPublicDevice(9624);
            var rows = new DataGridView { ColumnCount = 7 };
            rows.Rows.Add("1", "300", "2", "", "0", "0", "0");
            var frm = new global::ZalteRo.FrmRS232BUSTargets("1-70\\Converter", converter, 4534, 1, 20, 1, rows);
            var boxes = new System.Collections.Generic.List<string>();
            frm.Shown += (s, e) =>
            {
                using (global::ZalteRo.Tests.Ui.AnswerDialogs("", boxes))
                    ((Button)frm.Controls.Find("btnSave", true).Single()).PerformClick();
                frm.Close();
            };
            Application.Run(frm);

            Assert.Single(boxes);
        }

        [Fact]
        public void CurtainChannel_SavedWithAName_KeepsItsFourteenConfigurationBytes()
        {
            var module = new RS232 { SubnetID = 1, DeviceID = 71, DeviceType = 1114, DeviceIP = "" };
            var curtain = new CurtainChannelBasic(module.DeviceGuid, module.ProjectGuid) { LoopID = 1, Name = "Hall" };
            byte[] config = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14 };
            foreach (byte b in config)
                curtain.ThirdPartConfig.Add(b);

            Assert.True(module.SaveThirdPartFHConfigInfo(DeviceBasic.DeviceReadPageDefine.AllInfo, curtain));
            byte[] read = { 1 };
            Assert.True(HDLUDP.AddBufToSndList(ref read, 12548, 1, 71, false, true, false, "", module, true, 1));
            Assert.Equal(config, read.Skip(26).Take(14).ToArray());
        }

        [Fact]
        public void Rs485ToBusList_ReadInMode1_WithAnEntryFromAnEarlierRead()
        {
            var module = new RS232 { SubnetID = 1, DeviceID = 72, DeviceType = 1018, DeviceIP = "" };
            module.ProRS232Mode.Add(1);
            module.myRS485ToBus.Add(new RS232ToBus(module.DeviceGuid, module.ProjectGuid) { LoopID = 1 });

            Assert.True(module.ReadRS485ToBusCommandList());
            Assert.Single(module.myRS485ToBus);
        }
    }
}
