using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// The IP gateway search address as a setting: ini\Default.ini, [ProgramMode] GatewaySearchIP.
    /// Set (a gateway stand-in on this machine, e.g. 127.0.0.2), the search goes there in place of
    /// the multicast group and broadcast address the code names; not set, the code's address.
    /// </summary>
    public static class GatewaySetting
    {
        public static string SearchIP(string codeAddress)
        {
            try
            {
                IniFile iniFile = new IniFile(Application.StartupPath + "\\ini\\Default.ini");
                string value = iniFile.IniReadValue("ProgramMode", "GatewaySearchIP", "");
                if (value != null && value.Trim() != "")
                    return value.Trim();
            }
            catch { }
            return codeAddress;
        }
    }
}
