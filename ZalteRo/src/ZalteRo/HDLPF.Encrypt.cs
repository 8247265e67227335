/*
 * Picks one local network adapter and returns its MAC address as colon-separated hex, preferring
 * the adapter that holds CsConst.myLocalIP.
 */
using System.Linq;
using System.Net.NetworkInformation;

namespace ZalteRo
{
    /// <summary>
    /// 程序的公共函数(加密通讯用)
    /// </summary>
    public static partial class HDLPF
    {
        /// <summary>
        /// 本机所选网卡(地址为 CsConst.myLocalIP 的网卡，没有时取第一块有物理地址的网卡)的物理地址，
        /// 形如 "00:1A:2B:3C:4D:5E"；没有网卡时为 ""
        /// </summary>
        public static string GetNetworkAdpaterID()
        {
            // Only adapters with a 6-byte physical address count, so adapters reporting an empty
            // address are skipped.
            NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.GetPhysicalAddress().GetAddressBytes().Length == 6).ToArray();
            // Matches by exact string comparison of each unicast address with CsConst.myLocalIP;
            // with no match, the first 6-byte adapter is used.
            NetworkInterface adapter = adapters.FirstOrDefault(n => n.GetIPProperties().UnicastAddresses
                .Any(a => a.Address.ToString() == CsConst.myLocalIP)) ?? adapters.FirstOrDefault();
            if (adapter == null) return "";
            // Each byte becomes two uppercase hex digits.
            return string.Join(":", adapter.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
        }
    }
}
