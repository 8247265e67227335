using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Cloud server addresses as settings: ini\Default.ini, section [Remote]. A key that is not
    /// set gives the address the code names.
    /// </summary>
    public static class CloudSetting
    {
        public static string Get(string key, string defaultValue)
        {
            try
            {
                IniFile iniFile = new IniFile(Application.StartupPath + "\\ini\\Default.ini");
                string value = iniFile.IniReadValue("Remote", key, "");
                if (value != null && value.Trim() != "")
                    return value.Trim();
            }
            catch { }
            return defaultValue;
        }
    }
}
