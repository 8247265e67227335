using System.Text;

namespace DeviceCommon
{
    /// <summary>
    /// 设备类(地热模块、灯光序列)和云端房间同步用到的 CommonFunction 方法
    /// </summary>
    public partial class CommonFunction
    {
        /// <summary>
        /// Name text as two bytes a character (UTF-16), high byte first when isHighByteFirst is set;
        /// the floor-heating channel names are sent and read this way (StringTo2Byte / Byte22String).
        /// </summary>
        public static byte[] StringTo2Byte(string InString, bool isHighByteFirst)
        {
            if (InString == null) InString = "";
            return (isHighByteFirst ? Encoding.BigEndianUnicode : Encoding.Unicode).GetBytes(InString);
        }

        /// <summary>
        /// Reverse of StringTo2Byte; NUL padding is left for the caller to trim.
        /// </summary>
        public static string Byte22String(byte[] InBytes, bool isHighByteFirst)
        {
            if (InBytes == null) return "";
            return (isHighByteFirst ? Encoding.BigEndianUnicode : Encoding.Unicode).GetString(InBytes);
        }

        /// <summary>
        /// A time in milliseconds shown as seconds with three decimals, e.g. 1500 gives "1.500".
        /// </summary>
        public static string GetStringFrmTimeMs(int intTimeMs)
        {
            return (intTimeMs / 1000).ToString() + "." + (intTimeMs % 1000).ToString("D3");
        }

        /// <summary>
        /// Adds a new, empty room to the company project and to the program's project list, and
        /// returns it. Building, unit and floor are "1", the numbers the cloud sync falls back to
        /// when it matches local rooms.
        /// </summary>
        public static ProjectStruct AddEmptyProject(CompanyProject company)
        {
            ProjectStruct project = new ProjectStruct();
            project.buildNo = "1";
            project.unitNo = "1";
            project.floorNo = "1";
            company.ProjectStructList.Add(project);
            CheckProjectExitInCscont(project);
            return project;
        }
    }
}
