/*
 * Holds shared static state for device control: discovery flags, text encodings, device and
 * gateway lists, a fixed endpoint and a port. It also has helpers that format a byte as hex and
 * send a device remark.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace Shared.SimpleControl
{
    public static class CommonPage
    {
        public static DateTime dt;

        public static byte RandomHigh;
        public static byte RandomLow;

        /// <summary>
        /// Builds a new IPEndPoint on every read.
        /// </summary>
        public static IPEndPoint EndPoint
        {
            get
            { return new IPEndPoint(IPAddress.Parse("224.0.168.188"), 6000); }
        }

        /// <summary>
        /// Returns uppercase two-digit hex: 0x0A gives "A", padded to "0A"; 0xFC gives "FC".
        /// </summary>
        public static string byteToHex16(byte b)
        {
            string s = Convert.ToString(b, 16).ToUpper();
            if (s.Length <= 1)
            {
                return '0' + s;
            }
            return s;
        }

        public static void UpdateRemark(byte subnetID, byte deviceID, string remark)
        {
            // The remark always goes out as exactly 20 GB2312 bytes. Shorter text is zero-padded,
            // and longer text is cut at 20 bytes.
            byte[] data = new byte[20];
            byte[] datas = MyEncodingGB2312.GetBytes(remark);
            Array.Copy(datas, 0, data, 0, datas.Length < 20 ? datas.Length : 20);

            Control.ControlBytesSend(Command.YIPanelName, subnetID, deviceID, data, SendCount.Three, null, true);
        }

        public static bool IsRemote = false;

        public static bool FindGateway = false;
        public static bool FindGatewayChilren = true;
        /// <summary>
        /// Defaults to the limited broadcast address.
        /// </summary>
        public static string FindGatewayChilrenIPAddress = "255.255.255.255";

        public static bool LocalPhoneFindDevice = false;
        public static bool HasNotInListMAC = false;

        public static Encoding MyEncodingUTF8 = Encoding.UTF8;
        public static Encoding MyEncodingGB2312 = Encoding.GetEncoding("gb2312");

        public static List<Common> DeviceList = new List<Common>();
        public static List<Common> GateWayList = new List<Common>();
        public static List<Common> DeviceLoopList = new List<Common>();

        public static int Port = 5555;
    }
}
