/*
 * Writes and reads INI files through IniFile. Sections and keys match without regard to case or
 * surrounding spaces, a missing file, section or key gives the default, and written values replace
 * earlier ones.
 */
using System;
using System.IO;
using CommonUserControl;
using Xunit;

namespace ZalteRo.Tests.CommonUserControl
{
    public class IniFileTests
    {
        [Fact]
        public void WriteThenRead_CreatesFileSectionAndKey_IgnoresCase_AndOverwritesInPlace()
        {
            // The GUID folder and its "ini" subfolder do not exist yet, so the first write must
            // create them. The finally block removes the GUID folder, two levels above the file.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "ini", "Default.ini");
            try
            {
                IniFile ini = new IniFile(path);
                ini.IniWriteValue("Remote", "isOfficialServer", "True");
                ini.IniWriteValue("Public", "00035", "ON");
                ini.IniWriteValue("public", "00035", "On");
                ini.IniWriteValue("Public", "00034", "OFF");

                Assert.Equal("True", ini.IniReadValue("Remote", "isOfficialServer", "False"));
                Assert.Equal("On", ini.IniReadValue("PUBLIC", "00035", ""));
                // Exactly two values, with "On" first, show that the lower-case section and the
                // repeated key reused the existing section and line.
                Assert.Equal(new[] { "On", "OFF" }, ini.IniReadValuesInALlSectionStr("public"));
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(Path.GetDirectoryName(path)), true);
            }
        }

        [Fact]
        public void Read_WindowsStyleFile_TrimsAndUnquotes_SkipsComments_DefaultWhenMissing()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            // The file has Windows line ends, a ";" comment line, spaces around "= 1 " and a
            // quoted value. Reads must return "1" and the address without its quotes.
            File.WriteAllText(path, "[LanguageID]\r\n; 0 English, 1 Chinese\r\nValue = 1 \r\n[ProgramMode]\r\nIP=\"192.168.1.5\"\r\n");
            try
            {
                IniFile ini = new IniFile(path);
                Assert.Equal("1", ini.IniReadValue("LanguageID", "Value", "0"));
                // spaces around the section and key asked for don't count (RENVETOModbus asks for "10000 ")
                Assert.Equal("1", ini.IniReadValue(" LanguageID ", "Value ", "0"));
                Assert.Equal("192.168.1.5", ini.IniReadValue("ProgramMode", "IP", ""));
                Assert.Equal("True", ini.IniReadValue("ProgramMode", "SearchBusproDevice", "True"));
                Assert.Equal("", ini.IniReadValue("Public", "00035"));
                Assert.Equal("0", new IniFile(path + ".missing").IniReadValue("LanguageID", "Value", "0"));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
