/*
 * Describes one outgoing command (destination endpoint, target subnet and device IDs, payload) and
 * turns it into a packet through SendBytes. SendBytes asks LocalIp for the local IPv4 address
 * facing the destination and writes it as the first four bytes. It then adds a fixed 12-byte
 * marker, a header with Global's source IDs and device type, the command, the target and the
 * payload. Short payloads get a one-byte length and a checksum pass; long ones get a 0xFF marker
 * and a two-byte length instead.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms.VisualStyles;

namespace Shared
{
    public class Target
    {
        public Target()
        { }

        public Target(IPEndPoint ipEndPoint)
        {
            IPEndPoint = ipEndPoint;
        }

        public IPEndPoint IPEndPoint;

        public byte[] AddData;

        public byte SubnetID;

        public byte DeviceID;

        public Command Command;

        private string LocalIp()
        {
            try
            {
                // Connecting a UDP socket sends nothing, but it makes the OS choose the local
                // address it would use to reach IPEndPoint. Broadcast is enabled so that a
                // broadcast destination is accepted.
                if (IPEndPoint != null && IPEndPoint.AddressFamily == AddressFamily.InterNetwork)
                {
                    using (Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                    {
                        s.EnableBroadcast = true;
                        s.Connect(IPEndPoint);
                        return ((IPEndPoint)s.LocalEndPoint).Address.ToString();
                    }
                }
                // Without a usable IPv4 endpoint, this takes the first non-loopback IPv4 address
                // of the host. If none is found or a SocketException occurs, control falls through
                // to the fixed fallback address.
                foreach (IPAddress a in Dns.GetHostAddresses(Dns.GetHostName()))
                    if (a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a))
                        return a.ToString();
            }
            catch (SocketException)
            { }
            return "192.168.1.20";
        }

        public byte[] SendBytes
        {
            get
            {
                // AddData must be set before reading. LocalIp always yields a dotted IPv4 string,
                // so the split below has four parts.
                string sendIp = LocalIp();

                // The test holds for payloads of up to 68 bytes. For example, a 4-byte AddData
                // gives a 31-byte array with data[16] = 15 (11 + 4) and the payload at 25 to 28.
                // The two trailing bytes are zeroed before CRC.ConCRC is called with 16 and
                // data.Length - 2.
                if (11 + (AddData).Length + 2 <= 81)
                {
                    byte[] data = new byte[25 + (AddData).Length + 2];

                    string[] ss = sendIp.Split(new char[] { '.' });
                    data[0] = byte.Parse(ss[0]);
                    data[1] = byte.Parse(ss[1]);
                    data[2] = byte.Parse(ss[2]);
                    data[3] = byte.Parse(ss[3]);

                    data[4] = 0x48;
                    data[5] = 0x44;
                    data[6] = 0x4c;
                    data[7] = 0x4d;
                    data[8] = 0x49;
                    data[9] = 0x52;
                    data[10] = 0x41;
                    data[11] = 0x43;
                    data[12] = 0x4c;
                    data[13] = 0x45;
                    data[14] = 0xaa;
                    data[15] = 0xaa;
                    data[16] = (byte)(11 + (AddData).Length);
                    data[17] = Global.LocalSubnetID;
                    data[18] = Global.LocalDeviceID;
                    // DeviceType 0xFFFC splits big-endian into 0xFF then 0xFC, and the command
                    // below is split the same way.
                    data[19] = (byte)(Global.DeviceType / 256);
                    data[20] = (byte)(Global.DeviceType % 256);
                    data[21] = (byte)((int)Command / 256);
                    data[22] = (byte)((int)Command % 256);

                    data[23] = SubnetID;
                    data[24] = DeviceID;
                    Array.Copy((AddData), 0, data, 25, (AddData).Length);
                    data[data.Length - 2] = 0;
                    data[data.Length - 1] = 0;

                    CRC.ConCRC(ref data, 16, data.Length - 2);
                    return data;
                    
                }
                else
                {
                    byte[] data = new byte[27 + (AddData).Length];
                    
                    string[] ss = sendIp.Split(new char[] { '.' });
                    data[0] = byte.Parse(ss[0]);
                    data[1] = byte.Parse(ss[1]);
                    data[2] = byte.Parse(ss[2]);
                    data[3] = byte.Parse(ss[3]);

                    data[4] = 0x48;
                    data[5] = 0x44;
                    data[6] = 0x4c;
                    data[7] = 0x4d;
                    data[8] = 0x49;
                    data[9] = 0x52;
                    data[10] = 0x41;
                    data[11] = 0x43;
                    data[12] = 0x4c;
                    data[13] = 0x45;
                    data[14] = 0xaa;
                    data[15] = 0xaa;
                    // 0xFF in the length slot marks the long form, whose real payload length
                    // follows the target IDs as two big-endian bytes; for example, 100 bytes gives
                    // 0x00, 0x64 at 25 and 26. This form has no trailing bytes and no CRC call.
                    data[16] = 0xff;
                    data[17] = Global.LocalSubnetID;
                    data[18] = Global.LocalDeviceID;
                    data[19] = (byte)(Global.DeviceType / 256);
                    data[20] = (byte)(Global.DeviceType % 256);
                    data[21] = (byte)((int)Command / 256);
                    data[22] = (byte)((int)Command % 256);
                    data[23] = SubnetID;
                    data[24] = DeviceID;
                    data[25] = (byte)((AddData).Length / 256);
                    data[26] = (byte)((AddData).Length % 256);
                    Array.Copy((AddData), 0, data, 27, (AddData).Length);
                    return data;
                }
            }
        }
    }
}
