namespace ZalteRo
{
    /// <summary>
    /// The IP gateway search address as a setting: ini\Default.ini, [ProgramMode] GatewaySearchIP.
    /// Set (a gateway stand-in on this machine, e.g. 127.0.0.2), the search goes there in place of
    /// the multicast group and broadcast address the code names; not set, the code's address.
    /// </summary>
    public static class GatewaySetting
    {
        /// <summary>
        /// The setting's value ("" when not set); read from ini\Default.ini on first use.
        /// </summary>
        public static string sGatewaySearchIP = null;

        public static string SearchIP(string codeAddress)
        {
            if (sGatewaySearchIP == null)
            {
                try
                {
                    sGatewaySearchIP = new IniFile(Program.DefaultIniPath).IniReadValue("ProgramMode", "GatewaySearchIP", "").Trim();
                }
                catch
                {
                    sGatewaySearchIP = "";
                }
            }
            return sGatewaySearchIP != "" ? sGatewaySearchIP : codeAddress;
        }
    }
}
