// Stand-in for the IP gateway's side of the configuration backup and restore (see GatewayServer):
// the program's binary "hex" frames on the gateway's TCP link (GateWay.AskGatewayForBackUpData,
// StartBackupGatewayData, RestoreGateWay, SendPacketRestore and its receive branches 0x02 0x02,
// 0x02 0x04, 0x02 0x05). A frame, both ways, is "hex", 4 id bytes (1, 1, then the command pair),
// a 4-byte big-endian length and that many bytes; a packet number is 2 bytes big-endian.
// The backup file is the gateway's settings (Fields) as JSON, named gateway.bak; a restore
// replaces the settings with the file's, all but the gateway's own MAC, address and id. The program reads one frame per receive, so frames sent
// one after another are spaced out.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace GatewayA
{
    public partial class GatewayServer
    {
        /// <summary>
        /// The backup file's name as the gateway reports it, and the KiB per packet it asks for
        /// in a restore.
        /// </summary>
        const string BackupFileName = "gateway.bak";
        const int RestoreKiB = 100;
        /// <summary>
        /// What a restore leaves as it is: the gateway's own identity and address (the program
        /// tells gateways apart by their MAC, e.g. the gateway/get reply's).
        /// </summary>
        static readonly string[] Identity = { "device_mac", "ip_address", "gatewayId" };

        byte[] backupFile;
        int backupKiB = 100;
        byte[] restoreFile;
        int restorePackets;

        /// <summary>
        /// The length of the hex frame data starts with, 0 while it is not complete, -1 when data
        /// does not start with "hex".
        /// </summary>
        static int HexFrame(byte[] data)
        {
            if (data.Length < 3 || data[0] != 'h' || data[1] != 'e' || data[2] != 'x') return -1;
            if (data.Length < 11) return 0;
            int frame = 11 + BigEndian(data, 7);
            return data.Length < frame ? 0 : frame;
        }

        /// <summary>
        /// Backup (0x02 0x01): packet 0 starts it (byte 13: the KiB per packet) and is answered
        /// with the file's name and length (0x02 0x02: packet 0, CRLF, name, CRLF, length); each
        /// packet asked for after it is answered with its number, length and bytes, the last one
        /// followed by "success". Restore: the start (0x02 0x03, the file's length) is answered
        /// with the packet count and KiB per packet (0x02 0x04), then each packet (0x02 0x06) is
        /// asked for in turn (0x02 0x05, its number); after the last, "success" (or "failed" for a
        /// file that is no settings).
        /// </summary>
        void AnswerHex(byte[] frame, NetworkStream stream)
        {
            int packet = frame.Length >= 13 ? frame[11] << 8 | frame[12] : 0;
            WriteLog("TCP hex " + frame[5] + " " + frame[6] + " packet " + packet);
            if (frame[5] == 2 && frame[6] == 1)
            {
                if (packet == 0)
                {
                    lock (sync) backupFile = Encoding.UTF8.GetBytes(new JavaScriptSerializer().Serialize(Fields));
                    if (frame.Length > 13 && frame[13] > 0) backupKiB = frame[13];
                    Send(stream, Hex(2, 2, new byte[] { 0, 0 }, Encoding.ASCII.GetBytes("\r\n" + BackupFileName + "\r\n"), BigEndian(backupFile.Length)));
                    return;
                }
                int size = backupKiB * 1024, offset = (packet - 1) * size;
                if (backupFile == null || offset >= backupFile.Length) return;
                int count = Math.Min(size, backupFile.Length - offset);
                Send(stream, Hex(2, 2, new[] { frame[11], frame[12] }, BigEndian(count), backupFile.Skip(offset).Take(count).ToArray()));
                if (offset + count < backupFile.Length) return;
                Thread.Sleep(300);
                Send(stream, Hex(2, 2, Encoding.ASCII.GetBytes("success")));
            }
            else if (frame[5] == 2 && frame[6] == 3 && frame.Length >= 15)
            {
                restoreFile = new byte[BigEndian(frame, 11)];
                restorePackets = (restoreFile.Length + RestoreKiB * 1024 - 1) / (RestoreKiB * 1024);
                Send(stream, Hex(2, 4, new byte[] { (byte)(restorePackets >> 8), (byte)restorePackets, RestoreKiB }));
                Thread.Sleep(300);
                Send(stream, Hex(2, 5, new byte[] { 0, 1 }));
            }
            else if (frame[5] == 2 && frame[6] == 6 && frame.Length >= 17 && restoreFile != null)
            {
                int offset = (packet - 1) * RestoreKiB * 1024, count = BigEndian(frame, 13);
                if (offset < 0 || count > frame.Length - 17 || offset + count > restoreFile.Length) return;
                Array.Copy(frame, 17, restoreFile, offset, count);
                if (packet < restorePackets)
                {
                    Send(stream, Hex(2, 5, new byte[] { (byte)((packet + 1) >> 8), (byte)(packet + 1) }));
                    return;
                }
                Dictionary<string, object> restored = Parse(Encoding.UTF8.GetString(restoreFile));
                if (restored != null)
                {
                    lock (sync)
                    {
                        Dictionary<string, string> own = Fields.Where(f => Identity.Contains(f.Key)).ToDictionary(f => f.Key, f => f.Value);
                        Fields.Clear();
                        foreach (var f in restored)
                            Fields[f.Key] = Convert.ToString(f.Value);
                        foreach (var f in own)
                            Fields[f.Key] = f.Value;
                    }
                }
                Send(stream, Hex(2, 5, Encoding.ASCII.GetBytes(restored != null ? "success" : "failed")));
            }
        }

        static byte[] Hex(byte command, byte sub, params byte[][] parts)
        {
            byte[] payload = parts.SelectMany(p => p).ToArray();
            return Encoding.ASCII.GetBytes("hex").Concat(new byte[] { 1, 1, command, sub }).Concat(BigEndian(payload.Length)).Concat(payload).ToArray();
        }

        static byte[] BigEndian(int value)
        {
            return new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        static int BigEndian(byte[] data, int offset)
        {
            return data[offset] << 24 | data[offset + 1] << 16 | data[offset + 2] << 8 | data[offset + 3];
        }
    }
}
