// Stand-in for the graphical-monitoring server: the request handling (see Program.cs for how it
// is started).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GvpServer
{
    /// <summary>
    /// Answers the program's monitoring-server calls, named by the query (?RENVETOUpdate=NAME or
    /// ?RENVETORequest=NAME). A request body is AES (ECB, PKCS7, the given key padded with '0' to
    /// 32 bytes) or GZip, both Base64; a reply is {ReplyCode, ReplyMessage, ReplyObject, ...},
    /// GZip'd and Base64'd (CheckOnline answers plain JSON and names no server version, so the
    /// program keeps decompressing). Areas, data boxes, modules, functions and Modbus parameters
    /// sent are kept (by their Guid) and given back by the matching list calls. With accounts
    /// given, UserLogin/BUSAPPLogin hands out a token that every other call must carry.
    /// </summary>
    public class GvpService
    {
        readonly string aesKey;
        readonly Dictionary<string, string> accounts;
        readonly HashSet<string> tokens = new HashSet<string>();
        readonly List<JObject> zones = new List<JObject>();
        readonly List<JObject> boxes = new List<JObject>();
        readonly List<JObject> modules = new List<JObject>();
        readonly List<JObject> functions = new List<JObject>();
        readonly List<JObject> spks = new List<JObject>();
        readonly object sync = new object();
        HttpListener listener;

        public GvpService(string aesKey, Dictionary<string, string> accounts)
        {
            this.aesKey = aesKey;
            this.accounts = new Dictionary<string, string>(accounts);
        }

        public void Start(string prefix)
        {
            listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch { return; }
                    ThreadPool.QueueUserWorkItem(_ => Serve(context));
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
            listener.Close();
        }

        void Serve(HttpListenerContext context)
        {
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            string name = context.Request.QueryString["RENVETOUpdate"] ?? context.Request.QueryString["RENVETORequest"] ?? "";
            string answer;
            try
            {
                lock (sync)
                    answer = Answer(name, Decode(body), context.Request.Headers["Authorization"]).ToString(Formatting.None);
            }
            catch (Exception ex)
            {
                answer = Reply("Fail", ex.Message, null).ToString(Formatting.None);
            }
            if (name != "CheckOnline")
                answer = Compress(answer);
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            try
            {
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.OutputStream.Close();
            }
            catch (ObjectDisposedException)
            {
                // The listener has answered this request itself already (411 for a POST without a length).
            }
        }

        JObject Answer(string name, JToken request, string token)
        {
            if (name == "CheckOnline")
                return Reply("Success", "Online", new JObject());
            if (name == "UserLogin" || name == "BUSAPPLogin")
            {
                string user = (string)request["UserName"];
                string password;
                if (user == null || !accounts.TryGetValue(user, out password) || password != (string)request["UserPassword"])
                    return Reply("Fail", "User name or password is wrong", null);
                string newToken = Guid.NewGuid().ToString("N");
                tokens.Add(newToken);
                return Reply("Success", "Login successfully", new JObject { { "Authorization", newToken }, { "UserGuid", Guid.NewGuid().ToString() } });
            }
            if (accounts.Count > 0 && (token == null || !tokens.Contains(token)))
                return Reply("Fail", "Not logged in", null);

            switch (name)
            {
                case "ZoneAddSameLevel":
                    foreach (JObject zone in (JArray)request)
                        Keep(zones, "ZoneGuid", zone);
                    return Reply("Success", "Successful", null);
                case "ZoneAddNextLevel":
                    Keep(zones, "ZoneGuid", new JObject
                    {
                        { "ZoneGuid", request["NewZoneGuid"] },
                        { "ZoneName", request["ZoneName"] },
                        { "ParentZoneGuid", request["ZoneGuid"] },
                    });
                    return Reply("Success", "Add successfully", null);
                case "ZoneAddProjectName":
                    Keep(zones, "ZoneGuid", new JObject { { "ZoneGuid", request["ZoneGuid"] }, { "ZoneName", request["ZoneName"] }, { "ParentZoneGuid", "0" } });
                    return Reply("Success", "Successful", new JObject { { "ZoneGuid", request["ZoneGuid"] }, { "ZoneName", request["ZoneName"] } });
                case "ZoneModify":
                case "ZoneUpdateProjectName":
                    {
                        JObject zone = zones.FirstOrDefault(z => (string)z["ZoneGuid"] == (string)request["ZoneGuid"]);
                        if (zone == null)
                            return Reply("Fail", "No such zone", null);
                        zone["ZoneName"] = request["ZoneName"];
                        return Reply("Success", "Successful", null);
                    }
                case "ZoneDelete":
                    {
                        var gone = new HashSet<string> { (string)request["ZoneGuid"] };
                        int before;
                        do
                        {
                            before = gone.Count;
                            foreach (JObject zone in zones.Where(z => gone.Contains((string)z["ParentZoneGuid"])))
                                gone.Add((string)zone["ZoneGuid"]);
                        } while (gone.Count != before);
                        int removed = zones.RemoveAll(z => gone.Contains((string)z["ZoneGuid"]));
                        return removed > 0 ? Reply("Success", "Delete successfully", null) : Reply("Fail", "No such zone", null);
                    }
                case "ZoneListShow":
                    return Reply("Success", "Successful", new JArray(zones));
                case "PowerBoxAddNew":
                    Keep(boxes, "PowerBoxGuid", (JObject)request);
                    return Reply("Success", "Successful", new JObject { { "PowerBoxGuid", request["PowerBoxGuid"] }, { "PowerBoxName", request["PowerBoxName"] } });
                case "ModuleListUpdate":
                    foreach (JObject module in (JArray)request)
                        Keep(modules, "ModuleGuid", module);
                    return Reply("Success", "Successful", null);
                case "ModuleListDelete":
                    {
                        var guids = new HashSet<string>(((string)request["ModuleGuidList"] ?? "").Split(','));
                        modules.RemoveAll(m => guids.Contains((string)m["ModuleGuid"]));
                        return Reply("Success", "Successful", null);
                    }
                case "GetModuleInfoList":
                    return Reply("Success", "Successful", new JArray(modules));
                case "BasicDeviceListUpdate":
                    foreach (JObject function in (JArray)request)
                    {
                        if (string.IsNullOrEmpty((string)function["DeviceGuid"]))
                            function["DeviceGuid"] = Guid.NewGuid().ToString();
                        if (functions.Any(f => (string)f["DeviceName"] == (string)function["DeviceName"] && (string)f["DeviceGuid"] != (string)function["DeviceGuid"]))
                            return Reply("XHDL_Water_Device_NameCongfict", "Device name " + function["DeviceName"] + " is used already", null);
                    }
                    foreach (JObject function in (JArray)request)
                        Keep(functions, "DeviceGuid", function);
                    return Reply("Success", "Add successfully", null);
                case "BasicDeviceListDelete":
                    {
                        var guids = new HashSet<string>(((string)request["DeviceGuidList"] ?? "").Split(','));
                        functions.RemoveAll(f => guids.Contains((string)f["DeviceGuid"]));
                        return Reply("Success", "Successful", null);
                    }
                case "GetBasicDeviceList":
                    return Reply("Success", "Successful", new JArray(functions));
                case "updateSpk":
                    foreach (JObject spk in (JArray)request)
                    {
                        if (string.IsNullOrEmpty((string)spk["spkId"]))
                            spk["spkId"] = Guid.NewGuid().ToString();
                        Keep(spks, "spkId", spk);
                    }
                    return Reply("Success", "Successful", null);
                case "GetModbusSpkByDeviceId":
                    return Reply("Success", "Successful", new JArray(spks.Where(s => (string)s["modbusId"] == (string)request["DeviceGuid"])));
                case "GetModbusBaseSpk":
                    // No base parameter table is known here: the list of a type is empty.
                    return Reply("Success", "Successful", new JArray());
            }
            return Reply("Fail", "Unknown request " + name, null);
        }

        static void Keep(List<JObject> list, string key, JObject item)
        {
            list.RemoveAll(o => (string)o[key] == (string)item[key]);
            list.Add(item);
        }

        static JObject Reply(string code, string message, JToken replyObject)
        {
            return new JObject
            {
                { "ReplyCode", code },
                { "ReplyMessage", message },
                { "ReplyObject", replyObject },
                { "TotalRowCount", replyObject is JArray ? ((JArray)replyObject).Count : 0 },
                { "PageCount", 1 },
            };
        }

        /// <summary>
        /// The request as JSON: AES-decrypted if it is that, else un-GZip'd, else as sent.
        /// </summary>
        JToken Decode(string body)
        {
            if (string.IsNullOrEmpty(body))
                return new JObject();
            try { return JToken.Parse(DecryptAes(body)); }
            catch { }
            try { return JToken.Parse(Decompress(body)); }
            catch { }
            return JToken.Parse(body);
        }

        string DecryptAes(string source)
        {
            string key = aesKey.Length < 32 ? aesKey.PadRight(32, '0') : aesKey.Substring(0, 32);
            using (var aes = new AesCryptoServiceProvider())
            {
                aes.Key = Encoding.UTF8.GetBytes(key);
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.PKCS7;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    byte[] data = Convert.FromBase64String(source);
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
                }
            }
        }

        static string Compress(string text)
        {
            var ms = new MemoryStream();
            using (var zip = new GZipStream(ms, CompressionMode.Compress, true))
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                zip.Write(data, 0, data.Length);
            }
            return Convert.ToBase64String(ms.ToArray());
        }

        static string Decompress(string text)
        {
            using (var zip = new GZipStream(new MemoryStream(Convert.FromBase64String(text)), CompressionMode.Decompress))
            using (var reader = new StreamReader(zip, Encoding.UTF8))
                return reader.ReadToEnd();
        }
    }
}
