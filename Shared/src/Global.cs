/*
 * Holds process-wide addressing values. IpAddress picks a local IPv4 address on each read. Three
 * read-only fields give the source subnet ID, device ID and device type that Target.SendBytes
 * writes into every outgoing packet header.
 */
using System;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace Shared
{
    [Serializable]
    public static class Global
    {
        public static string IpAddress
        {
            get
            {
                foreach (NetworkInterface netI in NetworkInterface.GetAllNetworkInterfaces())
                {
                    foreach (UnicastIPAddressInformation ip in netI.GetIPProperties().UnicastAddresses)
                    {
                        if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            if (ip.Address.ToString() != "127.0.0.1")
                            {
                                return ip.Address.ToString();
                            }
                        }
                    }
                }
                return "127.0.0.1";
            }
        }

        public static readonly byte LocalSubnetID = 0xFC;
        public static readonly byte LocalDeviceID = 0xFC;
        public static readonly int DeviceType = 0xFFFC;
    }
}
