using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;
using static ZalteRo.Tests.Ui;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// A 12-in-1 sensor (321) opened as the main window's double-click opens it (RENVETOSysPF's type
    /// dispatch -> frm12in1 on 002's Sensor_12In1) against the bus device stand-in on 127.0.0.1: the
    /// form reads the sensor through FrmDownloadShow (its IR codes and power-on delay), and a delay
    /// typed in the form is written by its save button (0x16A0: the 24 logic power-on bytes, then the
    /// delay). The family's reads carry a byte before the data that its writes don't, so the stand-in
    /// (which answers a read with what was written) can't give the delay back: its log is checked.
    /// </summary>
    public class Sensor12In1FormTests : StandInBus
    {
        // power-on delay 5 (after a byte and the 24 logic power-on bytes); one IR code, number 3 (device index 2), named "TV ON"
        public Sensor12In1FormTests()
            : base(new[] { "--port", "0",
                "--device", "1,80,321,Sensor", "--data", "1,80,169E =" + string.Join(" ", Enumerable.Repeat("00", 25)) + " 05",
                "--data", "1,80,168A =00 01 00", "--data", "1,80,168C 00 0B=00 00 02" + string.Concat(Enumerable.Repeat(" 00", 40)),
                "--data", "1,80,168E 02 00=00 00 54 56 20 4F 4E 00 00 00 00 00" })
        {
            CsConst.MyEditMode = 1;
            CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(System.IO.Path.GetTempFileName());
        }

        [Fact]
        public void Sensor_IRCodesAndDelayRead_DelayWritten()
        {
            var log = new System.IO.StringWriter();
            var synchronizedLog = System.IO.TextWriter.Synchronized(log);
            server.Log = synchronizedLog;
            Form frm = global::ZalteRo.RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-80\\Sensor", 321, 9624);
            Assert.IsType<global::ZalteRo.frm12in1>(frm);
            string[] row = null;
            string delay = null;
            frm.Shown += (s, e) =>
            {
                DataGridView dgvIR = Find<DataGridView>(frm, "dgvIR");
                row = dgvIR.Rows[2].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();
                TextBox txtDelay = Find<TextBox>(frm, "txtDelay");
                delay = txtDelay.Text;
                txtDelay.Text = "30";
                typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(txtDelay, new object[] { EventArgs.Empty });
                Find<Button>(frm, "btnSave").PerformClick();
                frm.Close();
            };
            Application.Run(frm);

            Assert.Equal(new[] { "3", "TV ON", "Valid" }, row);
            Assert.Equal("5", delay);
            string[] written;
            lock (synchronizedLog) written = log.ToString().Split('\n').Where(l => l.Contains("command 0x16A0 from")).ToArray();
            Assert.Equal(string.Join(" ", Enumerable.Repeat("00", 24)) + " 1E", Assert.Single(written).Substring(written[0].LastIndexOf(": ") + 2).Trim());
        }
    }
}
