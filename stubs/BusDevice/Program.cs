// Stand-in for the building-automation devices the program reaches over its UDP bus (no device
// can be had here). Started beside the program, it answers the program's bus packets as devices
// of the given subnet id, device id, device type and remark would (see StandInDevice).
//
//   mono BusDevice.exe [--settings FILE] [--listen IP] [--port N] [--reply-port N]
//                      [--device SUB,DEV,TYPE[,REMARK]]... [--data SUB,DEV,CMD KEY=DATA]...
//                      [--pressed SUB,DEV] [--mqtt HOST:PORT --gateway ID --aes-key KEY]
//
// TYPE is a device type number or one of dimmer, relay, panel, sensor. Without --device and
// without a settings file, busdevice.ini beside the program is read if it is there, else four
// devices 1-1 .. 1-4 (a dimmer, a relay, a panel and a sensor) answer. A settings file holds the
// same settings one a line, as name=value without the leading dashes; # starts a comment:
//   listen=127.0.0.1
//   port=6000
//   device=1,10,dimmer,Hall dimmer
//   data=1,10,F016 03=64 64 64 64
// "data" sets what device SUB-DEV answers to read command CMD (hex) with payload KEY (hex bytes).
// "pressed" holds the program button of device SUB-DEV (it answers the address-by-button commands).
// "mqtt", "gateway" and "aes-key" let the devices answer over an MQTT broker too, as the remote
// site of gateway ID with AES key KEY (see MqttGateway).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;

namespace BusDevice
{
    public static class Program
    {
        /// <summary>
        /// Device type numbers for the family names, taken from the program's device type lists:
        /// DimmerDeviceType.RENVETODimmerDeviceTypeList, RelayDeviceTypeList.RENVETORelayDeviceTypeList (3537),
        /// DLPPanelDeviceTypeList.HDLDLPPanelDeviceTypeList, Sensor_MiniDeviceTypeList.RENVETOMiniSenserDeviceTypeList.
        /// </summary>
        public static readonly Dictionary<string, int> FamilyTypes = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
        {
            { "dimmer", 606 },
            { "relay", 3537 },
            { "panel", 154 },
            { "sensor", 310 },
        };

        public static int Main(string[] args)
        {
            BusDeviceServer server;
            try
            {
                server = FromSettings(args);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("BusDevice: " + ex.Message);
                return 2;
            }
            server.Log = Console.Out;
            server.Start();
            foreach (StandInDevice d in server.Devices)
                Console.WriteLine("BusDevice: device {0}-{1}, type {2}, remark \"{3}\"", d.SubnetID, d.DeviceID, d.DeviceType, d.Remark);
            Console.WriteLine("BusDevice: listening on {0}:{1}", server.ListenAddress, server.Port);
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            server.Stop();
            return 0;
        }

        /// <summary>
        /// The server the command line (and the settings file it names) describes.
        /// </summary>
        public static BusDeviceServer FromSettings(string[] args)
        {
            List<KeyValuePair<string, string>> settings = new List<KeyValuePair<string, string>>();
            string file = null;
            for (int i = 0; i < args.Length; i++)
            {
                if (!args[i].StartsWith("--") || i + 1 >= args.Length)
                    throw new ArgumentException("expected --name value, got " + args[i]);
                string name = args[i].Substring(2);
                string value = args[++i];
                if (name == "settings")
                    file = value;
                else
                    settings.Add(new KeyValuePair<string, string>(name, value));
            }
            string defaultFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "busdevice.ini");
            if (file == null && !settings.Any(s => s.Key == "device") && File.Exists(defaultFile))
                file = defaultFile;
            if (file != null)
                settings.InsertRange(0, ReadSettingsFile(file));

            IPAddress listen = IPAddress.Loopback;
            int port = 6000;
            int replyPort = 0;
            string mqtt = null, gateway = null, aesKey = null;
            foreach (var s in settings)
            {
                if (s.Key == "listen") listen = IPAddress.Parse(s.Value);
                else if (s.Key == "port") port = int.Parse(s.Value);
                else if (s.Key == "reply-port") replyPort = int.Parse(s.Value);
                else if (s.Key == "mqtt") mqtt = s.Value;
                else if (s.Key == "gateway") gateway = s.Value;
                else if (s.Key == "aes-key") aesKey = s.Value;
                else if (s.Key != "device" && s.Key != "data" && s.Key != "pressed") throw new ArgumentException("unknown setting " + s.Key);
            }
            BusDeviceServer server = new BusDeviceServer(listen, port);
            server.ReplyPort = replyPort;
            if (mqtt != null)
            {
                if (gateway == null || aesKey == null)
                    throw new ArgumentException("mqtt needs gateway and aes-key too");
                server.Mqtt = new MqttGateway(mqtt, gateway, aesKey);
            }
            foreach (var s in settings.Where(s => s.Key == "device"))
            {
                string[] parts = s.Value.Split(new[] { ',' }, 4);
                if (parts.Length < 3)
                    throw new ArgumentException("device needs SUB,DEV,TYPE[,REMARK]: " + s.Value);
                server.Add(byte.Parse(parts[0].Trim()), byte.Parse(parts[1].Trim()), ParseType(parts[2].Trim()), parts.Length > 3 ? parts[3] : "");
            }
            if (server.Devices.Count == 0)
            {
                byte id = 1;
                foreach (var family in FamilyTypes)
                {
                    server.Add(1, id, family.Value, char.ToUpper(family.Key[0]) + family.Key.Substring(1) + " " + id);
                    id++;
                }
            }
            foreach (var s in settings.Where(s => s.Key == "data"))
                ApplyData(server, s.Value);
            foreach (var s in settings.Where(s => s.Key == "pressed"))
            {
                string[] parts = s.Value.Split(',');
                StandInDevice d = server.Devices.FirstOrDefault(x => parts.Length == 2 && x.SubnetID == byte.Parse(parts[0].Trim()) && x.DeviceID == byte.Parse(parts[1].Trim()));
                if (d == null)
                    throw new ArgumentException("pressed needs SUB,DEV of a device set up: " + s.Value);
                d.ButtonPressed = true;
            }
            return server;
        }

        static IEnumerable<KeyValuePair<string, string>> ReadSettingsFile(string file)
        {
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                if (line == "" || line.StartsWith("#"))
                    continue;
                int eq = line.IndexOf('=');
                if (eq < 0)
                    throw new ArgumentException(file + ": expected name=value, got " + line);
                yield return new KeyValuePair<string, string>(line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim());
            }
        }

        static int ParseType(string type)
        {
            int number;
            if (FamilyTypes.TryGetValue(type, out number))
                return number;
            return int.Parse(type);
        }

        /// <summary>
        /// "SUB,DEV,CMD KEY=DATA": the data device SUB-DEV answers to read command CMD with KEY.
        /// </summary>
        static void ApplyData(BusDeviceServer server, string value)
        {
            string[] parts = value.Split(new[] { ',' }, 3);
            int eq = parts.Length == 3 ? parts[2].IndexOf('=') : -1;
            if (eq < 0)
                throw new ArgumentException("data needs SUB,DEV,CMD KEY=DATA: " + value);
            byte sub = byte.Parse(parts[0].Trim());
            byte dev = byte.Parse(parts[1].Trim());
            StandInDevice d = server.Devices.FirstOrDefault(x => x.SubnetID == sub && x.DeviceID == dev);
            if (d == null)
                throw new ArgumentException("data for a device not set up: " + value);
            string[] head = parts[2].Substring(0, eq).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int command = int.Parse(head[0].Replace("0x", ""), NumberStyles.HexNumber);
            byte[] key = head.Skip(1).Select(h => byte.Parse(h, NumberStyles.HexNumber)).ToArray();
            byte[] data = parts[2].Substring(eq + 1).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(h => byte.Parse(h, NumberStyles.HexNumber)).ToArray();
            d.Keep(command, key, data);
        }
    }
}
