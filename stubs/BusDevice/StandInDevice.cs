// Stand-in for one device on the building-automation UDP bus (no device can be had here). It
// keeps, per command the program reads with, the data it answers, and follows the rules the
// program's own read and write code implies:
//   - every command X is answered by X + 1 (0x2090 by 0x209D), to the sender of X;
//   - a read X with payload K (K names what is read, e.g. a channel) is answered by K followed by
//     the data kept for (X, K); data never written reads as zeros, but data kept with no key
//     answers any K that has none of its own (e.g. a request number, as the Zigbee converter's
//     group read sends);
//   - a write is the read command + 2 (read 0x000E / write 0x0010 for the remark, 0xF016 / 0xF018,
//     ...): X + 2 with payload K followed by data overwrites the data kept for (X, K) and is answered
//     by X + 3 with K followed by 0xF8 (done; the program takes 0xF5 as failed), so a later read X
//     with K returns what was written (a few writes sit two below their read, WritesBelowTheirRead,
//     and a few reads two above another read, ReadsAboveARead);
//   - a write that finds nothing kept for its read is kept as well: a later read X with payload K,
//     with nothing kept for (X, K), answers K followed by what such a write of X carried after K;
//   - a few reads (ReadsWithAByteBeforeTheData: the 12-in-1 sensor's and the logic blocks') answer
//     one byte (0) after K before the data their write carries;
//   - a few writes carry one byte (WritesOfOneByte: the Zigbee converter's access write 0xF622);
//     a longer payload of theirs is a request, answered as a read of it, and changes nothing kept;
//   - the remark is the data of the search/remark read 0x000E: 20 bytes, answered by 0x000F from
//     this device's subnet id, device id and device type.
// A frame sent to subnet 255, device 255 reaches every device and is only ever read.
// Firmware upload 0xE46A (EnviroPanel.UpgradeUIFirmwareFunction), first payload byte the step:
//   0x11 + file length (3 bytes, high first) + 16 MD5 bytes starts an image, answered 0x12 0x00;
//   0x13 + offset (3 bytes, high first) + data puts the data in the image at offset, answered
//   0x14 0x00 + the offset; 0x15 ends it, answered 0x16 0x00 when the image has the start's
//   length and MD5, else 0x16 0xF5. The image is kept (FirmwareImage).
//   Any other first byte is a memory write (EnviroPanel's raw file and pictures): address (3 bytes,
//   high first) + data puts the data in the device's memory at that address (Memory), answered by
//   the address followed by 0xF8.
// Address by button (FrmAddDeviceByPressButton): only a device whose program button is pressed
// (ButtonPressed) answers the broadcasts 0xE5F5 and 0xE5F7; 0xE5F5 is answered by 0xE5F6 with its
// subnet id and device id, 0xE5F7 with payload new subnet id, new device id gives it that address
// and releases the button, answered by 0xE5F8 (new address, 0xF8) from the new address.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BusDevice
{
    public class StandInDevice
    {
        public const int CMD_ReadRemark = 0x000E;
        public const int RemarkLength = 20;
        public const byte Done = 0xF8;
        public const int CMD_UpgradeFirmware = 0xE46A;
        public const int CMD_ReadAddressByButton = 0xE5F5;
        public const int CMD_ModifyAddressByButton = 0xE5F7;

        class Kept
        {
            public byte[] Key;
            public byte[] Data;
        }

        readonly object sync = new object();
        readonly Dictionary<int, List<Kept>> kept = new Dictionary<int, List<Kept>>();

        public byte SubnetID { get; private set; }
        public byte DeviceID { get; private set; }
        public int DeviceType { get; private set; }

        /// <summary>
        /// The device's program button is held: it answers the address-by-button commands.
        /// </summary>
        public bool ButtonPressed { get; set; }

        byte[] firmwareImage;
        byte[] firmwareMD5;
        readonly Dictionary<int, byte> memory = new Dictionary<int, byte>();

        /// <summary>
        /// length bytes of the memory the 0xE46A memory writes filled, from address (never written: 0).
        /// </summary>
        public byte[] Memory(int address, int length)
        {
            lock (sync)
            {
                byte[] data = new byte[length];
                for (int i = 0; i < length; i++)
                    memory.TryGetValue(address + i, out data[i]);
                return data;
            }
        }

        /// <summary>
        /// The firmware image the last upload (0xE46A) put in this device, null before one started.
        /// </summary>
        public byte[] FirmwareImage
        {
            get { lock (sync) return firmwareImage == null ? null : (byte[])firmwareImage.Clone(); }
        }

        public StandInDevice(byte subnetID, byte deviceID, int deviceType, string remark)
        {
            SubnetID = subnetID;
            DeviceID = deviceID;
            DeviceType = deviceType;
            byte[] name = new byte[RemarkLength];
            byte[] text = Encoding.Default.GetBytes(remark ?? "");
            Array.Copy(text, name, Math.Min(text.Length, RemarkLength));
            Keep(CMD_ReadRemark, new byte[0], name);
        }

        /// <summary>
        /// Sets the data this device answers to read command readCommand with payload key.
        /// </summary>
        public void Keep(int readCommand, byte[] key, byte[] data)
        {
            lock (sync)
            {
                Kept k = Find(readCommand, key);
                if (k == null)
                {
                    k = new Kept { Key = key };
                    if (!kept.ContainsKey(readCommand))
                        kept[readCommand] = new List<Kept>();
                    kept[readCommand].Add(k);
                }
                k.Data = data;
            }
        }

        public string Remark
        {
            get
            {
                lock (sync)
                {
                    byte[] name = Find(CMD_ReadRemark, new byte[0]).Data;
                    int len = Array.IndexOf(name, (byte)0);
                    return Encoding.Default.GetString(name, 0, len < 0 ? name.Length : len);
                }
            }
        }

        public bool IsAddressedBy(BusFrame request)
        {
            return (request.TargetSubnetID == SubnetID && request.TargetDeviceID == DeviceID)
                || (request.TargetSubnetID == 0xFF && request.TargetDeviceID == 0xFF);
        }

        /// <summary>
        /// The answer to request, sent back to the request's source address; null for none.
        /// </summary>
        public BusFrame Answer(BusFrame request)
        {
            bool isBroadcast = request.TargetSubnetID == 0xFF && request.TargetDeviceID == 0xFF;
            int command = request.Command;
            byte[] payload = request.Payload;
            byte[] answer;
            lock (sync)
            {
                if (command == CMD_ReadAddressByButton || command == CMD_ModifyAddressByButton)
                {
                    if (!ButtonPressed || (command == CMD_ModifyAddressByButton && payload.Length < 2))
                        return null;
                    if (command == CMD_ModifyAddressByButton)
                    {
                        SubnetID = payload[0];
                        DeviceID = payload[1];
                        ButtonPressed = false;
                        answer = new byte[] { SubnetID, DeviceID, Done };
                    }
                    else
                        answer = new byte[] { SubnetID, DeviceID };
                }
                else if (command == CMD_UpgradeFirmware && !isBroadcast && payload.Length > 0)
                    answer = UpgradeStep(payload);
                else
                {
                    Kept written = isBroadcast || !MayWrite(command, payload) ? null : FindWritten(ReadCommandOf(command), payload);
                    if (written != null)
                    {
                        byte[] data = ByteBeforeTheData(ReadCommandOf(command)).Concat(payload.Skip(written.Key.Length)).ToArray();
                        // Kept data longer than the write keeps its tail, as a device's memory would.
                        if (written.Data != null && written.Data.Length > data.Length)
                            data = data.Concat(written.Data.Skip(data.Length)).ToArray();
                        written.Data = data;
                        answer = written.Key.Concat(new byte[] { Done }).ToArray();
                    }
                    else
                    {
                        Kept read = Find(command, payload);
                        Kept anyKey = read == null ? Find(command, new byte[0]) : null;
                        if (anyKey != null)
                            read = new Kept { Key = payload, Data = anyKey.Data };
                        else if (read == null)
                        {
                            Kept write = EarlierWrite(command, payload);
                            read = new Kept { Key = payload, Data = write != null ? ByteBeforeTheData(command).Concat(write.Key.Skip(payload.Length)).ToArray()
                                : new byte[Math.Max(0, BusFrame.MaxShortPayload - payload.Length)] };
                            if (!kept.ContainsKey(command))
                                kept[command] = new List<Kept>();
                            kept[command].Add(read);
                        }
                        else if (kept[command].Remove(read))
                            kept[command].Add(read); // the last of repeated writes is the one EarlierWrite finds
                        answer = read.Key.Concat(read.Data).ToArray();
                    }
                }
            }
            BusFrame f = new BusFrame();
            f.SourceSubnetID = SubnetID;
            f.SourceDeviceID = DeviceID;
            f.SourceDeviceType = DeviceType;
            f.Command = AnswerCommand(command);
            f.TargetSubnetID = request.SourceSubnetID;
            f.TargetDeviceID = request.SourceDeviceID;
            f.Payload = answer;
            f.IsLong = request.IsLong;
            return f;
        }

        /// <summary>
        /// The command the program waits for after sending command (HDLUDP.AddBufToSndList).
        /// </summary>
        public static int AnswerCommand(int command)
        {
            if (command == 0x2090)
                return 0x209D;
            return (command + 1) & 0xFFFF;
        }

        /// <summary>
        /// One step of a firmware upload (0xE46A): start, block or end; the answer's payload.
        /// </summary>
        byte[] UpgradeStep(byte[] payload)
        {
            switch (payload[0])
            {
                case 0x11:
                    int length = payload.Length > 3 ? (payload[1] << 16) | (payload[2] << 8) | payload[3] : 0;
                    firmwareImage = new byte[length];
                    firmwareMD5 = payload.Skip(4).Take(16).ToArray();
                    return new byte[] { 0x12, 0x00 };
                case 0x13:
                    if (firmwareImage == null)
                        return new byte[] { 0x14, 0xF5 };
                    int offset = (payload[1] << 16) | (payload[2] << 8) | payload[3];
                    byte[] data = payload.Skip(4).ToArray();
                    if (firmwareImage.Length < offset + data.Length)
                    {
                        byte[] larger = new byte[offset + data.Length];
                        Array.Copy(firmwareImage, larger, firmwareImage.Length);
                        firmwareImage = larger;
                    }
                    Array.Copy(data, 0, firmwareImage, offset, data.Length);
                    return new byte[] { 0x14, 0x00, payload[1], payload[2], payload[3] };
                case 0x15:
                    byte[] md5;
                    using (var hash = System.Security.Cryptography.MD5.Create())
                        md5 = hash.ComputeHash(firmwareImage ?? new byte[0]);
                    return new byte[] { 0x16, md5.SequenceEqual(firmwareMD5 ?? new byte[0]) ? (byte)0x00 : (byte)0xF5 };
                default:
                    if (payload.Length <= 3)
                        break;
                    int address = (payload[0] << 16) | (payload[1] << 8) | payload[2];
                    for (int i = 3; i < payload.Length; i++)
                        memory[address + i - 3] = payload[i];
                    return new byte[] { payload[0], payload[1], payload[2], Done };
            }
            return new byte[] { payload[0], 0xF5 };
        }

        /// <summary>
        /// Writes whose read is two above them instead of below: the curtain motor settings, write
        /// 0x7030 / read 0x7032 (TrietexCurtainModule).
        /// </summary>
        static readonly int[] WritesBelowTheirRead = { 0x7030 };

        /// <summary>
        /// Reads two above another read, not writes of it: the 12-in-1 sensor's IR code list 0x168C and
        /// name 0x168E reads, after its IR code count read 0x168A (Sensor_12In1).
        /// </summary>
        static readonly int[] ReadsAboveARead = { 0x168C, 0x168E };

        /// <summary>
        /// Reads that answer one byte after the key before the data their write carries: the 12-in-1
        /// sensor's reads (Sensor_12In1: e.g. logic enable 0x165A / 0x165C, target 0x1654 / 0x1656,
        /// power-on and delay 0x169E / 0x16A0, logic names 0x1648, logic 0x1650) and DeviceCommon.Logic's
        /// block reads (table count and IDs 0xDA14, table bytes 0xDA18, table name 0xDA38).
        /// </summary>
        static readonly int[] ReadsWithAByteBeforeTheData = { 0x1641, 0x1648, 0x1650, 0x1654, 0x165A, 0x165E, 0x1662,
            0x1666, 0x166E, 0x167E, 0x1682, 0x169E, 0x16A9, 0xDA14, 0xDA18, 0xDA38 };

        /// <summary>
        /// Writes of one byte whose longer payloads are requests, not data: the Zigbee converter's
        /// access write 0xF622, whose status, battery and removal requests carry a sub-command and a
        /// channel (ZigbeeToBusproConverter).
        /// </summary>
        static readonly int[] WritesOfOneByte = { 0xF622 };

        static bool MayWrite(int command, byte[] payload)
        {
            return !ReadsAboveARead.Contains(command) && (payload.Length < 2 || !WritesOfOneByte.Contains(command));
        }

        static byte[] ByteBeforeTheData(int readCommand)
        {
            return new byte[ReadsWithAByteBeforeTheData.Contains(readCommand) ? 1 : 0];
        }

        /// <summary>
        /// The read command whose data the write command overwrites.
        /// </summary>
        static int ReadCommandOf(int writeCommand)
        {
            return WritesBelowTheirRead.Contains(writeCommand) ? writeCommand + 2 : writeCommand - 2;
        }

        Kept Find(int readCommand, byte[] key)
        {
            List<Kept> list;
            if (!kept.TryGetValue(readCommand, out list))
                return null;
            return list.FirstOrDefault(k => k.Key.SequenceEqual(key));
        }

        /// <summary>
        /// The last write of readCommand's data, kept as a read of the write command (nothing being
        /// kept for readCommand then), whose payload starts with key and goes beyond.
        /// </summary>
        Kept EarlierWrite(int readCommand, byte[] key)
        {
            return kept.Where(c => ReadCommandOf(c.Key) == readCommand).SelectMany(c => c.Value.Where(k => MayWrite(c.Key, k.Key)))
                .LastOrDefault(k => k.Key.Length > key.Length && k.Key.Take(key.Length).SequenceEqual(key));
        }

        /// <summary>
        /// The data a write of readCommand's data replaces: kept data of readCommand whose key the
        /// payload starts with and goes beyond (the longest such key).
        /// </summary>
        Kept FindWritten(int readCommand, byte[] payload)
        {
            List<Kept> list;
            if (!kept.TryGetValue(readCommand, out list))
                return null;
            Kept found = list.Where(k => payload.Length > k.Key.Length && payload.Take(k.Key.Length).SequenceEqual(k.Key))
                .OrderByDescending(k => k.Key.Length).FirstOrDefault();
            if (found != null || list.Count == 0)
                return found;
            // Another key of the same length as the kept ones (e.g. a channel not read yet).
            int keyLength = list[0].Key.Length;
            if (list.Any(k => k.Key.Length != keyLength) || payload.Length <= keyLength)
                return null;
            found = new Kept { Key = payload.Take(keyLength).ToArray() };
            list.Add(found);
            return found;
        }
    }
}
