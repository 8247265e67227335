/*
 * Holds process-wide settings and shared lists as mutable statics, the two text encodings used
 * across the program, and small helpers. MyEncodingUTF8 serves saved JSON files and
 * MyEncodingGB2312 serves device remarks sent on the bus.
 */
using Shared;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace Shared.SimpleControl
{
	public static class CommonPage
	{
		public static IPEndPoint EndPoint
		{
			get
			{
				// A new endpoint for a fixed address on port 6000 is built on every read.
				return new IPEndPoint(IPAddress.Parse("224.0.168.188"), 6000);
			}
		}

		public static Encoding MyEncodingUTF8 = Encoding.UTF8;

		public static Encoding MyEncodingGB2312 = Encoding.GetEncoding("gb2312");


		/// <summary>
		/// 选择了查看远程项目
		/// </summary>
		public static bool IsRemote = false;


		public static string byteToHex16(byte b)
		{
			// Gives two uppercase hex digits for any byte: 0x0A gives A, padded to 0A, and 0xFF
			// stays FF.
			string ret = System.Convert.ToString(b, 16).ToUpper();
			if (ret.Length > 1)
			{
				return ret;
			}
			else

				return "0" + ret;
		}
		public static bool FindGateway = false;
		public static bool FindGatewayChilren = true;
		public static string FindGatewayChilrenIPAddress = "255.255.255.255";
		public static bool LocalPhoneFindDevice = false;
		public static bool HasNotInListMAC = false;

		public static List<Common> DeviceList = new List<Common>();
		public static List<Common> GateWayList = new List<Common>();
		public static List<Common> DeviceLoopList = new List<Common>();


		/// <summary>  
		/// 增加项目备注内容。
		/// </summary>  
		public static void UpdateRemark(byte subnetID, byte deviceID, string remark)
		{
			// The remark is encoded as GB2312 and copied into a fixed 20-byte field. Shorter text
			// is zero-padded; longer text is cut at byte 20, which can split a two-byte character.
			byte[] sendBytes = new byte[20];
			byte[] tempArray = MyEncodingGB2312.GetBytes(remark);
			Array.Copy(tempArray, 0, sendBytes, 0, (tempArray.Length < 20 ? tempArray.Length : 20));
			Control.ControlBytesSend(Command.YIPanelName, subnetID, deviceID, sendBytes, SendCount.Three, null, true);

		}

		public static int Port = 5555;
		public static DateTime dt;
		public static byte RandomHigh;
		public static byte RandomLow;
	}
}
