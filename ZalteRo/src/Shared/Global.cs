/*
 * Holds this program's own bus identity and looks up a local IPv4 address. Target copies
 * LocalSubnetID, LocalDeviceID and DeviceType into the source fields of each frame it builds.
 */
using System;

namespace Shared
{
    [Serializable]
	public static class Global
	{
		/// <summary>
		/// 本地IP
		/// </summary>
		public static string IpAddress
		{
			// Recomputed on every read: returns the first IPv4 unicast address that is not
			// loopback, in the order the interfaces are listed, or the loopback text when there is
			// none.
			get
			{
				foreach (var item in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
				{
					foreach (var info in item.GetIPProperties().UnicastAddresses)
					{
						if (info.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork && info.Address.ToString() != "127.0.0.1")
						{
							return info.Address.ToString();
						}
					}
				}
				return "127.0.0.1";
			}
		}

		public static readonly byte LocalSubnetID = 0xfc;

		public static readonly byte LocalDeviceID = 0xfc;

		/// <summary>
		/// Sent as two bytes, high then low: 0xFFFC gives 255 and 252.
		/// </summary>
		public static readonly int DeviceType = 0xFFFC;
	}
}
