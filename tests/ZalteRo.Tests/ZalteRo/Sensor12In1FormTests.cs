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
    /// dispatch -> frm12in1 on DeviceCommon's Sensor_12In1) against the bus device stand-in on 127.0.0.1: the
    /// form reads the sensor through FrmDownloadShow (its IR codes, power-on delay and logic
    /// targets); a delay typed in the form is written by its save button (0x16A0) and a true-target
    /// row changed in FrmTargetFor12In1 by that window's save button (0x1656); opened again, the
    /// form reads both back.
    /// </summary>
    public class Sensor12In1FormTests : StandInBus
    {
        // logic 1 enabled, its true target 1 a single-channel target (4) to 1-10 channel 1 level 100,
        // power-on delay 5 (each after a byte before the data); one IR code, number 3 (device index 2),
        // named "TV ON"
        public Sensor12In1FormTests()
            : base(new[] { "--port", "0",
                "--device", "1,80,321,Sensor", "--data", "1,80,169E =" + string.Join(" ", Enumerable.Repeat("00", 25)) + " 05",
                "--data", "1,80,165A =00 01" + string.Concat(Enumerable.Repeat(" 00", 23)), "--data", "1,80,1654 01 01=00 04 01 0A 01 64 00 00",
                "--data", "1,80,168A =00 01 00", "--data", "1,80,168C 00 0B=00 00 02" + string.Concat(Enumerable.Repeat(" 00", 40)),
                "--data", "1,80,168E 02 00=00 00 54 56 20 4F 4E 00 00 00 00 00" })
        {
            CsConst.MyEditMode = 1;
            CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(System.IO.Path.GetTempFileName());
        }

        /// <summary>
        /// Opens the sensor's window; on it, runs changes with the delay shown and the true-target
        /// window's first row.
        /// </summary>
        static void OpenSensor(Action<Form, TextBox, DataGridView> changes)
        {
            Form frm = global::ZalteRo.RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-80\\Sensor", 321, 9624);
            Assert.IsType<global::ZalteRo.frm12in1>(frm);
            frm.Shown += (s, e) =>
            {
                Find<Button>(frm, "btnTure").PerformClick();
                Form targets = Application.OpenForms.Cast<Form>().Single(f => f is global::ZalteRo.FrmTargetFor12In1);
                changes(frm, Find<TextBox>(frm, "txtDelay"), Find<DataGridView>(targets, "dgvTarget"));
                targets.Close();
                frm.Close();
            };
            Application.Run(frm);
        }

        static string[] Cells(DataGridViewRow row)
        {
            return row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();
        }

        [Fact]
        public void Sensor_IRCodesDelayAndTargetsRead_DelayAndTargetSavedReadBack()
        {
            string[] row = null, target = null, targetAgain = null;
            string delay = null, delayAgain = null;
            OpenSensor((frm, txtDelay, dgvTarget) =>
            {
                row = Cells(Find<DataGridView>(frm, "dgvIR").Rows[2]);
                target = Cells(dgvTarget.Rows[0]);
                delay = txtDelay.Text;
                dgvTarget[3, 0].Value = "12";
                dgvTarget[5, 0].Value = "60";
                Find<Button>(dgvTarget.FindForm(), "btnSave").PerformClick();
                txtDelay.Text = "30";
                typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(txtDelay, new object[] { EventArgs.Empty });
                Find<Button>(frm, "btnSave").PerformClick();
            });
            OpenSensor((frm, txtDelay, dgvTarget) =>
            {
                targetAgain = Cells(dgvTarget.Rows[0]);
                delayAgain = txtDelay.Text;
            });

            Assert.Equal(new[] { "3", "TV ON", "Valid" }, row);
            Assert.Equal("5", delay);
            Assert.Equal(new[] { "1", "4", "1", "10", "1", "100", "0", "0" }, target);
            Assert.Equal("30", delayAgain);
            Assert.Equal(new[] { "1", "4", "1", "12", "1", "60", "0", "0" }, targetAgain);
        }
    }
}
