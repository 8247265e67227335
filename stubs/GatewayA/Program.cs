// Stand-in for one IP gateway of the kind the program's gateway list (frmGateWayAList) searches
// and its gateway window (frmGatewayA) configures (no gateway can be had here). Started beside the
// program, it answers the gateway search (UDP) and the gateway's JSON requests (TCP) from the
// settings it was given and keeps what the program writes (see GatewayServer); on the same TCP
// link it answers the gateway window's backup and restore (binary "hex" frames, GatewayBackup).
//
//   mono GatewayA.exe [--listen IP] [--udp-port N] [--tcp-port N] [--reply-port N]
//                     [--mac MAC] [--name NAME] [--model MODEL] [--type TYPE] [--id GATEWAYID]
//                     [--master true|false|no_config] [--ir-box PORT] [--FIELD VALUE]...
//
// --listen is the gateway's own address (default 127.0.0.2, so the program can bind 127.0.0.1:8585
// for the replies); the program sends the search to 8585 and connects to 8586. A search reply goes
// to the searching address at --reply-port (8585, where the program takes the replies). Any other
// --FIELD VALUE sets a field of the gateway's settings (e.g. --netmask 255.255.255.0, --dhcp false,
// --latitude 22.54). --ir-box PORT makes it an IR box (the IR box test window, frmWifiIr): listed
// as A_DEVICE, its oid the gateway id, it connects after a search to the searching address at PORT
// (the program's 8586) and answers the box requests there (GatewayServer.AnswerIrBox).
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;

namespace GatewayA
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            GatewayServer server;
            try
            {
                server = FromSettings(args);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("GatewayA: " + ex.Message);
                return 2;
            }
            server.Log = Console.Out;
            server.Start();
            Console.WriteLine("GatewayA: gateway {0} \"{1}\" on {2} (UDP {3}, TCP {4})", server.Fields["device_mac"], server.Fields["device_name"], server.ListenAddress, server.UdpPort, server.TcpPort);
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            server.Stop();
            return 0;
        }

        /// <summary>
        /// The gateway the command line describes.
        /// </summary>
        public static GatewayServer FromSettings(string[] args)
        {
            IPAddress listen = IPAddress.Parse("127.0.0.2");
            int udpPort = 8585, tcpPort = 8586, replyPort = 8585, programPort = 0;
            Dictionary<string, string> fields = new Dictionary<string, string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (!args[i].StartsWith("--") || i + 1 >= args.Length)
                    throw new ArgumentException("expected --name value, got " + args[i]);
                string name = args[i].Substring(2);
                string value = args[++i];
                if (name == "listen") listen = IPAddress.Parse(value);
                else if (name == "udp-port") udpPort = int.Parse(value);
                else if (name == "tcp-port") tcpPort = int.Parse(value);
                else if (name == "reply-port") replyPort = int.Parse(value);
                else if (name == "ir-box") programPort = int.Parse(value);
                else if (name == "mac") fields["device_mac"] = value.Replace(".", "").Replace(":", "").ToUpper();
                else if (name == "name") fields["device_name"] = value;
                else if (name == "model") fields["device_model"] = value;
                else if (name == "type") fields["gatewayType"] = value;
                else if (name == "id") fields["gatewayId"] = value;
                else fields[name] = value;
            }
            GatewayServer server = new GatewayServer(listen, udpPort, tcpPort, replyPort);
            server.ProgramPort = programPort;
            foreach (var f in fields)
                server.Fields[f.Key] = f.Value;
            return server;
        }
    }
}
