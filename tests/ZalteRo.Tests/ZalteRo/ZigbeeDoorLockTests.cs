using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DeviceCommon;
using Xunit;
using static ZalteRo.Tests.Ui;

namespace ZalteRo.Tests.ZalteRo
{
    /// <summary>
    /// A Zigbee converter (1162) opened as the main window's double-click opens it, against the bus
    /// device stand-in: its key grid shows the shipped catalogue's channels, its channel 1 is a door
    /// lock (the converter's function block 0E 04 answers the function read with type 0x0E04, name
    /// "Front", channel 1), a double-click opens the door-lock editor, a user's remark changed there
    /// is saved and the editor's Refresh reads it back.
    /// </summary>
    public class ZigbeeDoorLockTests : StandInBus
    {
        static string Text20(string text)
        {
            return string.Join(" ", Encoding.Default.GetBytes(text.PadRight(20, '\0')).Select(b => b.ToString("X2")));
        }

        public ZigbeeDoorLockTests()
            : base(new[] { "--port", "0", "--device", "1,60,1162,Zigbee",
                // group read (any request number): one function block, address 0E 04, one function
                "--data", "1,60,F684 =" + string.Join(" ", Enumerable.Repeat("00", 23)) + " 0E 04 01",
                "--data", "1,60,F680 0E 04 01=" + Text20("Front") + " 00 00 00",
                // lock 1's administrators (one bit each from the second byte): user 0 valid, remark "Anna"
                "--data", "1,60,33A0 00 01=00 01" + string.Concat(Enumerable.Repeat(" 00", 12)),
                "--data", "1,60,1F4E 00 01 00=" + Text20("Anna") })
        {
            CsConst.MyEditMode = 1;
            CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(System.IO.Path.GetTempFileName());
            ShippedCatalogue.Load();
        }

        [Fact]
        public void Channels_Shown_DoorLockUserRemark_SavedInItsEditor_ReadBack()
        {
            Form frm = global::ZalteRo.RENVETOSysPF.OpenRightFormAccordingItsDeviceType("1-60\\Zigbee", 1162, 9622);
            int channels = 0;
            string name = null, remark = null, readBack = null;
            frm.Shown += (s, e) =>
            {
                DataGridView dgvKey = Find<DataGridView>(frm, "dgvKey");
                channels = dgvKey.RowCount;
                name = dgvKey[1, 0].Value.ToString();
                frm.GetType().GetMethod("dgvKey_CellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(frm, new object[] { dgvKey, new DataGridViewCellEventArgs(0, 0) });
                Form doorLock = Application.OpenForms.Cast<Form>().Single(f => f.Name == "frmRENVETOZigbeeDoorLock");
                DataGridView dgvUsers = Find<DataGridView>(doorLock, "dgvUsers");
                remark = dgvUsers.RowCount + " " + dgvUsers[2, 0].Value;
                dgvUsers[2, 0].Value = "Bob";
                Find<Button>(doorLock, "btnSave1").PerformClick();
                dgvUsers[2, 0].Value = "";
                Find<Button>(doorLock, "btnRef1").PerformClick();
                readBack = dgvUsers.RowCount + " " + dgvUsers[2, 0].Value;
                doorLock.TopLevelControl.Dispose();
                frm.Close();
            };
            Application.Run(frm);

            Assert.Equal(4, channels);
            Assert.Equal("Front", name);
            Assert.Equal("1 Anna", remark);
            Assert.Equal("1 Bob", readBack);
        }
    }
}
