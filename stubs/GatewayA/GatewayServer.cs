// Stand-in for one IP gateway (see Program.cs): the gateway's side of the program's JSON protocol.
// A message, both ways, is "Topic:" TOPIC CRLF "Length:" N CRLF CRLF and N bytes of UTF-8 JSON
// (GateWay.CreatFinalSendContent). A reply goes on the request's topic with "_reply" added,
// carries the request's id, and is one TCP write (the program reads one message per receive).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace GatewayA
{
    public partial class GatewayServer
    {
        /// <summary>
        /// The gateway's settings as the program reads them (GateWay.gateWayOid's field names):
        /// the search reply and gateway/get answer them, gateway/edit changes them.
        /// </summary>
        public readonly Dictionary<string, string> Fields = new Dictionary<string, string>();
        /// <summary>
        /// The gateway's location (latitude, longitude): gateway/location/get answers it,
        /// gateway/location/edit changes it.
        /// </summary>
        public readonly Dictionary<string, string> Location = new Dictionary<string, string>();
        /// <summary>
        /// The gateway's clock, as its offset from this machine's clock (gateway/time/edit sets it,
        /// the clock runs on from there), and its broadcast_time: gateway/time/get answers them.
        /// </summary>
        public TimeSpan ClockOffset;
        public string BroadcastTime = "0";
        /// <summary>
        /// The driver configurations written by driverconfig/edit, by driver_name (the AI+
        /// project id and room uuid): driverconfig/read answers a stored one.
        /// </summary>
        public readonly Dictionary<string, Dictionary<string, string>> DriverConfigs = new Dictionary<string, Dictionary<string, string>>();

        public IPAddress ListenAddress { get; private set; }
        public int UdpPort { get; private set; }
        public int TcpPort { get; private set; }
        public int ReplyPort { get; private set; }
        public TextWriter Log;
        /// <summary>
        /// Not 0: this stand-in is an IR box (frmWifiIr / frmMAC): after a search it connects from
        /// its own address to the searching address at this port (the program's TCP listener,
        /// 8586) and takes the program's box requests on that connection (see AnswerIrBox).
        /// </summary>
        public int ProgramPort;
        /// <summary>
        /// The IR box's state as the program's requests leave it: the remotes added (device/add),
        /// the keys learnt (irCodeStudy/down), the last key sent out (thing/property/down).
        /// </summary>
        public readonly List<string> Remotes = new List<string>();
        public readonly List<string> LearntKeys = new List<string>();
        public string LastKeySent;

        readonly object sync = new object();
        UdpClient udp;
        TcpListener tcp;
        readonly List<TcpClient> clients = new List<TcpClient>();
        volatile bool running;

        public GatewayServer(IPAddress listen, int udpPort, int tcpPort, int replyPort)
        {
            ListenAddress = listen;
            UdpPort = udpPort;
            TcpPort = tcpPort;
            ReplyPort = replyPort;
            Fields["device_mac"] = "AABBCCDDEEFF";
            Fields["device_name"] = "Gateway";
            Fields["device_model"] = "GatewayA";
            Fields["gatewayType"] = "gateway";
            Fields["master"] = "true";
            Fields["remote"] = "false";
            Fields["dhcp"] = "false";
            Fields["isLocalEncrypt"] = "false";
            Fields["IsSetSecret"] = "false";
            Fields["ip_address"] = listen.ToString();
        }

        public void Start()
        {
            if (!Fields.ContainsKey("gatewayId")) Fields["gatewayId"] = Fields["device_mac"];
            // the IR box window takes a box's gateway id (its topics) from oid, and lists only A_DEVICE
            if (ProgramPort != 0 && !Fields.ContainsKey("oid")) Fields["oid"] = Fields["gatewayId"];
            if (ProgramPort != 0 && !Fields.ContainsKey("gateway_type")) Fields["gateway_type"] = "A_DEVICE";
            foreach (string key in new[] { "latitude", "longitude" })
            {
                if (Fields.ContainsKey(key)) { Location[key] = Fields[key]; Fields.Remove(key); }
            }
            udp = new UdpClient(new IPEndPoint(ListenAddress, UdpPort));
            tcp = new TcpListener(ListenAddress, TcpPort);
            tcp.Start();
            running = true;
            new Thread(UdpLoop) { IsBackground = true, Name = "GatewayA UDP" }.Start();
            new Thread(AcceptLoop) { IsBackground = true, Name = "GatewayA TCP" }.Start();
        }

        public void Stop()
        {
            running = false;
            try { udp.Close(); } catch { }
            try { tcp.Stop(); } catch { }
            lock (clients)
            {
                foreach (TcpClient c in clients)
                    try { c.Close(); } catch { }
                clients.Clear();
            }
        }

        void UdpLoop()
        {
            while (running)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] data;
                try { data = udp.Receive(ref from); }
                catch { if (!running) return; continue; }
                string topic, json;
                if (ParseMessage(data, 0, data.Length, out topic, out json) == 0) continue;
                WriteLog("UDP " + from + " " + topic + " " + json);
                // The search goes to every gateway (topic /user/all/...); the reply goes to the
                // searching address at the port the program takes replies on.
                // Another request sent by UDP (the IR box window's gateway/get) is answered the same way.
                byte[] reply = topic == "/user/all/custom/gateway/search" ? Message(topic + "_reply", Reply(json, SearchObjects())) : Answer(topic, json, null);
                if (reply == null) continue;
                try { udp.Send(reply, reply.Length, new IPEndPoint(from.Address, ReplyPort)); } catch { }
                if (ProgramPort != 0 && topic == "/user/all/custom/gateway/search")
                    ConnectToProgram(from.Address);
            }
        }

        void AcceptLoop()
        {
            while (running)
            {
                TcpClient client;
                try { client = tcp.AcceptTcpClient(); }
                catch { if (!running) return; continue; }
                lock (clients) clients.Add(client);
                new Thread(() => ClientLoop(client)) { IsBackground = true, Name = "GatewayA client" }.Start();
            }
        }

        TcpClient boxConnection;

        /// <summary>
        /// The IR box connects to the program (the searching address) at ProgramPort, from the
        /// box's own address (the program tells its boxes apart by their address), trying again
        /// for a minute: the program opens its listener after its first search. Once connected
        /// it reports a heartbeat (/custom/gateway/heartbeat) and then every 30 s.
        /// </summary>
        void ConnectToProgram(IPAddress program)
        {
            lock (sync)
            {
                if (boxConnection != null) return;
                boxConnection = new TcpClient(new IPEndPoint(ListenAddress, 0));
            }
            new Thread(() =>
            {
                TcpClient client = boxConnection;
                DateTime until = DateTime.Now.AddSeconds(60);
                while (running)
                {
                    try { client.Connect(program, ProgramPort); break; }
                    catch
                    {
                        client.Close();
                        if (DateTime.Now > until) { lock (sync) boxConnection = null; return; }
                        Thread.Sleep(300);
                        client = boxConnection = new TcpClient(new IPEndPoint(ListenAddress, 0));
                    }
                }
                if (!running) return;
                WriteLog("connected to " + program + ":" + ProgramPort);
                lock (clients) clients.Add(client);
                NetworkStream stream = client.GetStream();
                Timer heartbeat = new Timer(o => Send(stream, Message("/user/" + Fields["oid"] + "/custom/gateway/heartbeat", Reply("{}", null))), null, 0, 30000);
                ClientLoop(client);
                heartbeat.Dispose();
                lock (sync) boxConnection = null;
            }) { IsBackground = true, Name = "GatewayA IR box" }.Start();
        }

        static void Send(NetworkStream stream, byte[] message)
        {
            try { lock (stream) stream.Write(message, 0, message.Length); } catch { }
        }

        void ClientLoop(TcpClient client)
        {
            List<byte> pending = new List<byte>();
            byte[] buffer = new byte[65536];
            try
            {
                NetworkStream stream = client.GetStream();
                while (running)
                {
                    int n = stream.Read(buffer, 0, buffer.Length);
                    if (n <= 0) break;
                    pending.AddRange(buffer.Take(n));
                    while (true)
                    {
                        byte[] all = pending.ToArray();
                        int frame = HexFrame(all);
                        if (frame == 0) break;
                        if (frame > 0)
                        {
                            pending.RemoveRange(0, frame);
                            AnswerHex(all.Take(frame).ToArray(), stream);
                            continue;
                        }
                        string topic, json;
                        int used = ParseMessage(all, 0, all.Length, out topic, out json);
                        if (used == 0) break;
                        pending.RemoveRange(0, used);
                        WriteLog("TCP " + topic + " " + json);
                        byte[] reply = Answer(topic, json, stream);
                        if (reply != null)
                            Send(stream, reply);
                    }
                }
            }
            catch { }
            finally
            {
                lock (clients) clients.Remove(client);
                try { client.Close(); } catch { }
            }
        }

        /// <summary>
        /// The reply to one request on the TCP connection, or null for a request this stand-in
        /// does not answer.
        /// </summary>
        byte[] Answer(string topic, string json, NetworkStream stream)
        {
            string path = topic.Contains("/custom/") ? topic.Substring(topic.IndexOf("/custom/") + 8) : topic;
            Dictionary<string, object> request = Parse(json);
            lock (sync)
            {
                if (ProgramPort != 0 && topic.Split('/').Length > 2 && topic.Split('/')[2] == Fields["oid"])
                {
                    byte[] boxReply = AnswerIrBox(topic, path, json, request, stream);
                    if (boxReply != null || path == "gateway/heartbeat_reply") return boxReply;
                }
                if (path == "gateway/get" || path == "gateway/remote/get")
                    return Message(topic + "_reply", Reply(json, GatewayObjects()));
                if (path == "gateway/edit")
                {
                    // Only the fields the request carries change (the program leaves the others out).
                    Store(request, Fields);
                    return Message(topic + "_reply", Reply(json, null));
                }
                if (path == "gateway/location/get")
                    return Message(topic + "_reply", Reply(json, new Dictionary<string, string>(Location)));
                if (path == "gateway/location/edit")
                {
                    Store(request, Location);
                    return Message(topic + "_reply", Reply(json, null));
                }
                if (path == "gateway/time/get")
                {
                    DateTime now = DateTime.Now + ClockOffset;
                    return Message(topic + "_reply", Reply(json, new Dictionary<string, string>
                    {
                        { "date", now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) },
                        { "time", now.ToString("HH:mm:ss", CultureInfo.InvariantCulture) },
                        { "broadcast_time", BroadcastTime },
                    }));
                }
                if (path == "gateway/time/edit")
                {
                    DateTime set;
                    if (DateTime.TryParseExact(Value(request, "date") + " " + Value(request, "time"), "yyyy-M-d H:m:s", CultureInfo.InvariantCulture, DateTimeStyles.None, out set))
                        ClockOffset = set - DateTime.Now;
                    if (Value(request, "broadcast_time") != null) BroadcastTime = Value(request, "broadcast_time");
                    return Message(topic + "_reply", Reply(json, null));
                }
                if (path == "gateway/mac/edit")
                {
                    // The reply goes on the new MAC's topic: the program takes its gateway's MAC from it.
                    Fields["device_mac"] = Value(request, "device_mac");
                    return Message("/user/" + Fields["device_mac"] + "/custom/gateway/mac/edit_reply", Reply(json, null));
                }
                string driver = request != null && request.ContainsKey("driver_name") ? Convert.ToString(request["driver_name"]) : "";
                if (path == "driverconfig/edit")
                {
                    if (!DriverConfigs.ContainsKey(driver)) DriverConfigs[driver] = new Dictionary<string, string>();
                    Store(request, DriverConfigs[driver]);
                    return Message(topic + "_reply", Reply(json, null));
                }
                if (path == "driverconfig/read" && DriverConfigs.ContainsKey(driver))
                    return Message(topic + "_reply", Reply(json, new Dictionary<string, string>(DriverConfigs[driver])));
            }
            return null;
        }

        /// <summary>
        /// The IR box's answers to the requests frmWifiIr and frmMAC send it (wifi_ir's messages),
        /// on the request's topic with "_reply", code "200" (what the window takes for success);
        /// null for another request. A key to learn is reported learnt a second after the reply
        /// (thing/event/irCodeStudyDone/up): no IR is received here.
        /// </summary>
        byte[] AnswerIrBox(string topic, string path, string json, Dictionary<string, object> request, NetworkStream stream)
        {
            string key = Value(request, "key");
            if (path == "wifi/set")
            {
                Fields["ssid"] = request != null && request.ContainsKey("ssid") ? Convert.ToString(request["ssid"]) : "";
                Fields["password"] = request != null && request.ContainsKey("password") ? Convert.ToString(request["password"]) : "";
            }
            else if (path == "device/add")
                Remotes.Add(key);
            else if (topic.EndsWith("/thing/service/irCodeStudy/down") && stream != null)
            {
                string done = topic.Substring(0, topic.IndexOf("/thing/")) + "/thing/event/irCodeStudyDone/up";
                new Thread(() =>
                {
                    Thread.Sleep(1000);
                    lock (sync) LearntKeys.Add(key);
                    Send(stream, Message(done, Reply("{}", new Dictionary<string, string> { { "key", key } }, "200")));
                }) { IsBackground = true }.Start();
            }
            else if (topic.EndsWith("/thing/property/down"))
                LastKeySent = key;
            else if (path == "gateway/mac/edit")
                Fields["device_mac"] = Value(request, "device_mac");
            else if (path != "gateway/initialize")
                return null;
            return Message(topic + "_reply", Reply(json, null, "200"));
        }

        static string Value(Dictionary<string, object> request, string name)
        {
            object objects;
            Dictionary<string, object> values = request != null && request.TryGetValue("objects", out objects) ? objects as Dictionary<string, object> : null;
            return values != null && values.ContainsKey(name) ? Convert.ToString(values[name]) : null;
        }

        /// <summary>
        /// What a search reply tells of the gateway: what the gateway list shows and keeps
        /// (frmGateWayAList.addRow, GateWay.DownloadDimmerInfosToBuffer's wait for gatewayType).
        /// </summary>
        Dictionary<string, string> SearchObjects()
        {
            string[] keys = { "device_name", "device_model", "device_mac", "ip_address", "gatewayType", "gatewayId", "master", "isLocalEncrypt", "oid", "gateway_type", "fw_version" };
            lock (sync) return Fields.Where(f => keys.Contains(f.Key)).ToDictionary(f => f.Key, f => f.Value);
        }

        Dictionary<string, string> GatewayObjects()
        {
            lock (sync) return new Dictionary<string, string>(Fields);
        }

        static void Store(Dictionary<string, object> request, Dictionary<string, string> into)
        {
            object objects;
            if (request == null || !request.TryGetValue("objects", out objects)) return;
            Dictionary<string, object> values = objects as Dictionary<string, object>;
            if (values == null) return;
            foreach (var v in values)
            {
                if (v.Value == null || v.Value is Dictionary<string, object> || v.Value is object[] || v.Value is System.Collections.ArrayList) continue;
                into[v.Key] = v.Value is bool ? v.Value.ToString().ToLower() : Convert.ToString(v.Value, System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// A reply: the request's id, a 13-digit time stamp, the code ("0" success; the IR box's "200")
        /// and the objects.
        /// </summary>
        static string Reply(string requestJson, Dictionary<string, string> objects, string code = "0")
        {
            Dictionary<string, object> request = Parse(requestJson);
            object id;
            Dictionary<string, object> reply = new Dictionary<string, object>();
            reply["id"] = request != null && request.TryGetValue("id", out id) && id != null ? id.ToString() : "0";
            reply["time_stamp"] = ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds).ToString();
            reply["code"] = code;
            if (objects != null) reply["objects"] = objects;
            return new JavaScriptSerializer().Serialize(reply);
        }

        static Dictionary<string, object> Parse(string json)
        {
            try { return new JavaScriptSerializer().DeserializeObject(json) as Dictionary<string, object>; }
            catch { return null; }
        }

        static byte[] Message(string topic, string json)
        {
            byte[] body = Encoding.UTF8.GetBytes(json);
            byte[] head = Encoding.UTF8.GetBytes("Topic:" + topic + "\r\nLength:" + body.Length + "\r\n\r\n");
            return head.Concat(body).ToArray();
        }

        /// <summary>
        /// Reads one message from data (its topic and JSON); gives the bytes it took, 0 while the
        /// message is not complete (or is not one).
        /// </summary>
        static int ParseMessage(byte[] data, int offset, int count, out string topic, out string json)
        {
            topic = json = null;
            string text = Encoding.UTF8.GetString(data, offset, count);
            int end = text.IndexOf("\r\n\r\n");
            if (end < 0) return 0;
            string head = text.Substring(0, end);
            int length = -1;
            foreach (string line in head.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (line.StartsWith("Topic:")) topic = line.Substring(6).Trim();
                else if (line.StartsWith("Length:")) int.TryParse(line.Substring(7).Trim(), out length);
            }
            int headBytes = Encoding.UTF8.GetByteCount(text.Substring(0, end + 4));
            if (topic == null || length < 0 || count < headBytes + length) return 0;
            json = Encoding.UTF8.GetString(data, offset + headBytes, length);
            return headBytes + length;
        }

        void WriteLog(string line)
        {
            TextWriter log = Log;
            if (log != null) lock (log) log.WriteLine("GatewayA: " + line);
        }
    }
}
