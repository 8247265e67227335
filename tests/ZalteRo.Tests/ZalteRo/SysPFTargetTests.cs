using System.Collections.Generic;
using System.IO;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    public class SysPFTargetTests
    {
        /// <summary>
        /// The language texts and control types a target grid shows (a few, as the language file holds them).
        /// </summary>
        private static void LoadTexts()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "[public]\n00034=OFF\n00035=ON\n00036=Stop\n00037=Open\n00038=Close\n00041=Invalid\n00042=Valid\n00044=Play\n00045=Pause\n00048=Speed\n00049=Auto\n00095=Volume\n00141=All\n00142=Zone\n00143=Source\n99872=Level\n99878=Minute mode\n[PanelControlType]\n00016=Fan speed\n");
            global::DeviceCommon.CsConst.mstrINIDefault = new global::CommonUserControl.IniFile(path);
            global::CommonUserControl.ControlCommonCscont.LanguageID = 0;
            var types = new List<global::DeviceCommon.TargetControlType>();
            foreach (var t in new (byte, string)[] { (0x58, "Universal switch"), (0x59, "Single channel"), (0x5C, "Curtain switch"), (0x5F, "Panel control"), (0x67, "Audio control"), (0x68, "Cover") })
                types.Add(new global::DeviceCommon.TargetControlType { KeyFunType = t.Item1, NoteInEng = t.Item2 });
            global::DeviceCommon.CsConst.TargetControlTypeList = types;
        }

        /// <summary>
        /// A target read from a device is shown in the grid as text (SetParams) and saved back from
        /// that text (GetParamValue): every type gives back the bytes it was shown from.
        /// </summary>
        [Theory]
        [InlineData(0x58, 7, 255, 0, 0, "7|ON|N/A|N/A")]
        [InlineData(0x59, 3, 80, 0x80, 90, "3|80|01:30|Minute mode")]   // 90 s with the flag in the top bit
        [InlineData(0x5C, 0x12, 40, 0, 0, "2|40%|N/A|N/A")]             // curtain 2 to 40 %
        [InlineData(0x5C, 1, 2, 0, 0, "1|Close|N/A|N/A")]
        [InlineData(0x5F, 16, 3, 1, 0, "Fan speed|Speed3|Valid|N/A")]
        [InlineData(0x67, 5, 1, 3, 0x4A, "Volume|All|Level:5|N/A")]
        [InlineData(0x68, 1, 2, 3, 4, "1/2|3/4|N/A|N/A")]
        public void SetParams_ThenGetParamValue_GivesTheBytesBack(byte type, byte b1, byte b2, byte b3, byte b4, string shown)
        {
            LoadTexts();
            string strType = global::ZalteRo.RENVETOSysPF.InquireKeyFunTypeStringFromDB(type);
            string p1 = b1.ToString(), p2 = b2.ToString(), p3 = b3.ToString(), p4 = b4.ToString();
            global::ZalteRo.RENVETOSysPF.SetParams(ref strType, ref p1, ref p2, ref p3, ref p4, 0);
            Assert.Equal(shown, string.Join("|", p1, p2, p3, p4));

            byte r1 = 0, r2 = 0, r3 = 0, r4 = 0;
            global::ZalteRo.RENVETOSysPF.GetParamValue(type, p1, p2, p3, p4, ref r1, ref r2, ref r3, ref r4);
            Assert.Equal(new[] { b1, b2, b3, b4 }, new[] { r1, r2, r3, r4 });
        }

        /// <summary>
        /// Saving a target grid: a row becomes [0, number, type, subnet, device, params 1-4], a
        /// "(...)" note after a parameter is not part of its value.
        /// </summary>
        [Fact]
        public void GetReadyCMDDataFromDataGrid_PacksARow()
        {
            LoadTexts();
            var dgv = new System.Windows.Forms.DataGridView { AllowUserToAddRows = false };
            for (int i = 0; i < 8; i++) dgv.Columns.Add("c" + i, "c" + i);
            dgv.Rows.Add("4", "1", "12", "Single channel", "3(channel)", "80", "01:30", "N/A");
            byte[] data = global::ZalteRo.RENVETOSysPF.GetReadyCMDDataFromDataGrid(dgv, 0, 0);
            Assert.Equal(new byte[] { 0, 4, 0x59, 1, 12, 3, 80, 0, 90 }, data);
        }

        /// <summary>
        /// Reading targets one by one stops at the third invalid target in a row; a valid one
        /// starts the count again.
        /// </summary>
        [Fact]
        public void IfNReadThreeInvalidCommands_StopsAtTheThirdInvalidInARow()
        {
            var results = new List<bool>();
            foreach (byte type in new byte[] { 85, 0, 0, 89, 0, 0, 0 })
                results.Add(global::ZalteRo.RENVETOSysPF.IfNReadThreeInvalidCommands(type));
            Assert.Equal(new[] { false, false, false, false, false, false, true }, results);
        }
    }
}
