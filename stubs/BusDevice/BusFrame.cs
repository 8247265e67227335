// Stand-in for a device on the building-automation UDP bus: the frame a device takes and sends.
// Same layout as the program builds it (Shared.Target.SendBytes, HDLUDP.PackAndSend):
//   0..3   sender's IP address
//   4..13  "HDLMIRACLE"
//   14,15  0xAA 0xAA
//   16     length, counted from byte 16 through the CRC (11 + payload), or 0xFF for a long frame
//   17,18  source subnet id, device id
//   19,20  source device type, high byte first
//   21,22  command, high byte first
//   23,24  target subnet id, device id
//   short frame: payload from 25, then 2 CRC bytes over bytes 16 .. end of payload
//   long frame:  payload length (2 bytes, high first) at 25, payload from 27, no CRC
// The CRC is the one the program puts on a short frame (Shared.CRC.ConCRC, used by Target.SendBytes
// and HDLUDP.Pack_crc), written high byte first.
using System;
using System.Net;
using System.Text;

namespace BusDevice
{
    public class BusFrame
    {
        public const int MaxShortPayload = 68;

        static readonly byte[] Miracle = Encoding.ASCII.GetBytes("HDLMIRACLE");

        public byte SourceSubnetID;
        public byte SourceDeviceID;
        public int SourceDeviceType;
        public int Command;
        public byte TargetSubnetID;
        public byte TargetDeviceID;
        public byte[] Payload = new byte[0];
        public bool IsLong;

        /// <summary>
        /// The check code over count bytes of buf from start, as the program computes it for a
        /// short frame (Shared.CRC.ConCRC, which HDLUDP.Pack_crc uses): CRC-16, polynomial 0x1021,
        /// start value 0, bits high first.
        /// </summary>
        public static ushort PackCRC(byte[] buf, int start, int count)
        {
            ushort crc = 0x0000;
            for (int i = start; i < start + count; i++)
            {
                crc ^= (ushort)(buf[i] << 8);
                for (int j = 0; j < 8; j++)
                {
                    if ((crc & 0x8000) != 0)
                        crc = (ushort)((crc << 1) ^ 0x1021);
                    else
                        crc = (ushort)(crc << 1);
                }
            }
            return crc;
        }

        /// <summary>
        /// Reads one frame; returns null and says why in error when the framing, length or CRC is
        /// not as the program makes them.
        /// </summary>
        public static BusFrame Parse(byte[] data, int count, out string error)
        {
            error = null;
            if (count < 25)
            {
                error = "shorter than a frame head (" + count + " bytes)";
                return null;
            }
            for (int i = 0; i < Miracle.Length; i++)
            {
                if (data[4 + i] != Miracle[i])
                {
                    error = "no HDLMIRACLE mark";
                    return null;
                }
            }
            if (data[14] != 0xAA || data[15] != 0xAA)
            {
                error = "no 0xAA 0xAA start code";
                return null;
            }
            BusFrame f = new BusFrame();
            f.SourceSubnetID = data[17];
            f.SourceDeviceID = data[18];
            f.SourceDeviceType = data[19] * 256 + data[20];
            f.Command = data[21] * 256 + data[22];
            f.TargetSubnetID = data[23];
            f.TargetDeviceID = data[24];
            if (data[16] == 0xFF)
            {
                f.IsLong = true;
                if (count < 27)
                {
                    error = "long frame without its length";
                    return null;
                }
                int len = data[25] * 256 + data[26];
                if (count < 27 + len)
                {
                    error = "long frame shorter than its length " + len;
                    return null;
                }
                f.Payload = new byte[len];
                Array.Copy(data, 27, f.Payload, 0, len);
                return f;
            }
            int length = data[16];
            if (length < 11 || count < 16 + length)
            {
                error = "length byte " + length + " does not fit the " + count + " bytes received";
                return null;
            }
            ushort crc = PackCRC(data, 16, length - 2);
            if (data[16 + length - 2] != crc / 256 || data[16 + length - 1] != crc % 256)
            {
                error = string.Format("CRC {0:X2}{1:X2} is not {2:X4}", data[16 + length - 2], data[16 + length - 1], crc);
                return null;
            }
            f.Payload = new byte[length - 11];
            Array.Copy(data, 25, f.Payload, 0, f.Payload.Length);
            return f;
        }

        /// <summary>
        /// Builds the frame as the program builds its own: a payload of up to 68 bytes goes in a
        /// short frame with a CRC, a longer one (or any when IsLong) in a long frame.
        /// </summary>
        public byte[] ToBytes(IPAddress senderIP)
        {
            bool isLong = IsLong || Payload.Length > MaxShortPayload;
            byte[] data = isLong ? new byte[27 + Payload.Length] : new byte[25 + Payload.Length + 2];
            byte[] ip = senderIP.GetAddressBytes();
            Array.Copy(ip, 0, data, 0, 4);
            Array.Copy(Miracle, 0, data, 4, Miracle.Length);
            data[14] = 0xAA;
            data[15] = 0xAA;
            data[16] = isLong ? (byte)0xFF : (byte)(11 + Payload.Length);
            data[17] = SourceSubnetID;
            data[18] = SourceDeviceID;
            data[19] = (byte)(SourceDeviceType / 256);
            data[20] = (byte)(SourceDeviceType % 256);
            data[21] = (byte)(Command / 256);
            data[22] = (byte)(Command % 256);
            data[23] = TargetSubnetID;
            data[24] = TargetDeviceID;
            if (isLong)
            {
                data[25] = (byte)(Payload.Length / 256);
                data[26] = (byte)(Payload.Length % 256);
                Array.Copy(Payload, 0, data, 27, Payload.Length);
            }
            else
            {
                Array.Copy(Payload, 0, data, 25, Payload.Length);
                ushort crc = PackCRC(data, 16, data.Length - 2 - 16);
                data[data.Length - 2] = (byte)(crc / 256);
                data[data.Length - 1] = (byte)(crc % 256);
            }
            return data;
        }
    }
}
