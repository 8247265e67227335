// Stand-in for the cloud service: the request handling (see Program.cs for how it is started).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    /// <summary>
    /// Answers the program's cloud calls. Replies are the envelope the program reads:
    /// {code, data, message} (code 0 = success) and, for the region cluster paths (/AcCluster,
    /// /HomeCluster, ...), {code: 200, msg, data}. Sign-in gives a token for a known account with
    /// its password; every other call needs one of the tokens handed out. Whatever is added under
    /// a path ".../add" or ".../sync" is kept and returned by the matching ".../list". Licence
    /// checks are always refused. The region server list (.../region/globalRegionList) names this
    /// stand-in as the one region.
    /// </summary>
    public class CloudService
    {
        readonly Dictionary<string, string> accounts;
        readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
        readonly Dictionary<string, List<JObject>> kept = new Dictionary<string, List<JObject>>();
        readonly Dictionary<string, string> smsCodes = new Dictionary<string, string>();
        readonly object sync = new object();
        HttpListener listener;
        string regionUrl;
        long nextId = 1000;

        public CloudService(Dictionary<string, string> accounts)
        {
            this.accounts = new Dictionary<string, string>(accounts);
        }

        public void Start(string prefix)
        {
            listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            regionUrl = prefix.TrimEnd('/');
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
            string answer;
            try
            {
                answer = Answer(context.Request.Url.AbsolutePath, body, context.Request.Headers["Authorization"]).ToString(Formatting.None);
            }
            catch (Exception ex)
            {
                answer = Reply(false, 500, null, ex.Message).ToString(Formatting.None);
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// The cluster paths answer code 200 with msg; the other paths code 0 with message.
        /// </summary>
        static bool IsCluster(string path)
        {
            return path.Split('/').Any(p => p.EndsWith("Cluster"));
        }

        static JObject Reply(bool cluster, int errorCode, JToken data, string message)
        {
            var reply = new JObject();
            reply["code"] = errorCode == 0 ? (cluster ? 200 : 0) : errorCode;
            reply[cluster ? "msg" : "message"] = message ?? (errorCode == 0 ? "success" : "");
            reply["data"] = data;
            return reply;
        }

        JObject Answer(string path, string body, string authorization)
        {
            bool cluster = IsCluster(path);
            JObject request = body.Trim().StartsWith("{") ? JObject.Parse(body) : new JObject();
            string lower = path.ToLowerInvariant();

            if (lower.StartsWith("/feerview/") || lower.StartsWith("/api/"))
                return AccountService(lower, request, authorization);
            if (lower.EndsWith("/login"))
                return Login(cluster, request);
            // The region server list: one region, this stand-in.
            if (lower.EndsWith("/region/globalregionlist"))
                return Reply(true, 0, new JArray(new JObject { ["regionId"] = "1", ["regionName"] = "local", ["regionUrl"] = regionUrl }), null);

            string token = (authorization ?? "").Replace("Bearer ", "").Trim();
            lock (sync)
            {
                if (!tokens.ContainsKey(token))
                    return Reply(cluster, 401, null, "not signed in");
            }

            if (lower.Contains("licens") || lower.Contains("licenc"))
                return Reply(cluster, 403, false, "licence refused");

            string resource = path.Substring(0, path.LastIndexOf('/'));
            string action = lower.Substring(lower.LastIndexOf('/') + 1);
            lock (sync)
            {
                if (!kept.TryGetValue(resource, out List<JObject> list))
                    kept[resource] = list = new List<JObject>();
                if (action.StartsWith("add") || action == "sync" || action.StartsWith("update"))
                {
                    var stored = (JObject)request.DeepClone();
                    stored.Remove("sign");
                    if (stored["homeId"] == null || stored["homeId"].Type == JTokenType.Null || (stored["homeId"].Type == JTokenType.Integer && (long)stored["homeId"] == 0))
                    {
                        long id = nextId++;
                        stored["homeId"] = id;
                        stored["homeIdStr"] = id.ToString();
                    }
                    stored["id"] = stored["id"] ?? nextId++;
                    list.Add(stored);
                    return Reply(cluster, 0, stored, null);
                }
                if (action.StartsWith("list") || action.StartsWith("get"))
                    return Reply(cluster, 0, new JArray(list.Select(o => o.DeepClone())), null);
                if (action.StartsWith("delete") || action.StartsWith("untie"))
                {
                    list.RemoveAll(o => request.Properties().Where(p => p.Name != "sign" && p.Name != "appKey" && p.Name != "timestamp")
                        .All(p => JToken.DeepEquals(o[p.Name], p.Value)));
                    return Reply(cluster, 0, null, null);
                }
            }
            return Reply(cluster, 404, null, "unknown call " + path);
        }

        static JObject State(string stateCode, JToken responseData)
        {
            var reply = new JObject();
            reply["stateCode"] = stateCode;
            reply["errorInfo"] = stateCode == "SUCCESS" ? "" : stateCode;
            reply["responseData"] = responseData;
            return reply;
        }

        /// <summary>
        /// The account service (/FeerView/..., /api/...): account check, SMS code (written to the
        /// console instead of sent), code check, registration and sign-in.
        /// </summary>
        JObject AccountService(string path, JObject request, string authorization)
        {
            string account = (string)request["Account"] ?? "";
            string phone = (string)request["Phone"] ?? "";
            lock (sync)
            {
                switch (path.Substring(path.LastIndexOf('/') + 1))
                {
                    case "isexistingaccount":
                        return State(accounts.ContainsKey(account) ? "ACCOUNT_EXISTS" : "SUCCESS", null);
                    case "signphone":
                        smsCodes[phone] = new Random().Next(100000, 1000000).ToString();
                        Console.WriteLine("SMS code for " + phone + ": " + smsCodes[phone]);
                        return State("SUCCESS", null);
                    case "validatesmscode":
                        return State(smsCodes.TryGetValue(phone, out string code) && code == (string)request["Code"] ? "SUCCESS" : "CODE_ERROR", null);
                    case "signin":
                        if (account == "" || accounts.ContainsKey(account))
                            return State("ACCOUNT_EXISTS", null);
                        accounts[account] = (string)request["Password"] ?? "";
                        return State("SUCCESS", null);
                    case "login":
                        if (!accounts.TryGetValue(account, out string known) || known != ((string)request["Password"] ?? ""))
                            return State("PASSWORD_ERROR", null);
                        string token = Guid.NewGuid().ToString("N");
                        tokens[token] = account;
                        var data = new JObject();
                        data["Token"] = token;
                        data["Account"] = account;
                        data["TimeStamp"] = DateTime.UtcNow.ToString("o");
                        data["Homes"] = new JArray(Records("home").Where(h => (string)h["Account"] == account).Select(h => h.DeepClone()));
                        return State("SUCCESS", data);
                }
                return HomeService(path.Substring(path.LastIndexOf('/') + 1), request, authorization);
            }
        }

        List<JObject> Records(string kind)
        {
            if (!kept.TryGetValue("/api/" + kind, out List<JObject> list))
                kept["/api/" + kind] = list = new List<JObject>();
            return list;
        }

        /// <summary>
        /// The cloud window's calls (/api/...: houses, gateways, devices, scenes and their bound
        /// devices, rooms) for an account given as Basic authorization (e-mail:password). Houses
        /// are kept per account with a RegionID; the rest by the RegionID (bound devices: SceneID)
        /// they were sent with, each given an Id (bound devices: SceneOBJId).
        /// </summary>
        JObject HomeService(string call, JObject request, string authorization)
        {
            string[] basic = Encoding.UTF8.GetString(Convert.FromBase64String((authorization ?? "Basic ").Substring(6))).Split(new[] { ':' }, 2);
            if (basic.Length < 2 || !accounts.TryGetValue(basic[0], out string known) || known != basic[1])
                return State("PASSWORD_ERROR", null);
            string[] kinds = { "home", "gateway", "device", "scene", "binddevice", "room" };
            string kind = call == "uploaddevices" || call == "delgateway" ? "gateway" : call.EndsWith("todevice") || call.Contains("bind") ? "binddevice"
                : kinds.FirstOrDefault(k => call.Contains(k)) ?? "";
            List<JObject> list = Records(kind);
            string idName = kind == "home" ? "RegionID" : kind == "binddevice" ? "SceneOBJId" : "Id";
            JObject record = kind == "gateway" && call == "uploaddevices" ? (JObject)request["Gateway"] : request;
            long id = (long?)record[idName] ?? 0;
            if (id == 0) id = (long?)record["Id"] ?? 0;
            JObject old = list.FirstOrDefault(o => (long)o[idName] == id && (kind != "home" || (string)o["Account"] == basic[0]));
            if (call.StartsWith("delete") || call.StartsWith("del") || call.StartsWith("remove"))
            {
                list.Remove(old);
                return State(old != null ? "SUCCESS" : "NOT_FOUND", null);
            }
            if (call.EndsWith("list"))
            {
                string by = kind == "home" ? "Account" : kind == "binddevice" ? "SceneID" : "RegionID";
                JToken value = kind == "home" ? basic[0] : request[by];
                return State("SUCCESS", new JArray(list.Where(o => JToken.DeepEquals(o[by], value)).Select(o => o.DeepClone())));
            }
            if (old == null && !(call.StartsWith("add") || call == "uploaddevices" || call == "binddevicetoscene"))
                return State("NOT_FOUND", null);
            if (old == null)
            {
                list.Add(old = new JObject());
                old[idName] = nextId++;
                if (kind == "home") old["Account"] = basic[0];
            }
            foreach (JProperty p in record.Properties().Where(p => p.Name != idName && p.Name != "Id" && p.Value.Type != JTokenType.Null))
                old[p.Name] = p.Value.DeepClone();
            if (kind == "home") old["RegionName"] = old["Name"];
            if (kind == "room") old["RoomName"] = old["RoomMark"];
            return State("SUCCESS", old.DeepClone());
        }

        JObject Login(bool cluster, JObject request)
        {
            string account = (string)(request["account"] ?? request["userName"] ?? request["email"]) ?? "";
            string password = (string)(request["loginPwd"] ?? request["password"]) ?? "";
            lock (sync)
            {
                if (!accounts.TryGetValue(account, out string known) || known != password)
                    return Reply(cluster, 10001, null, "wrong account or password");
                string token = Guid.NewGuid().ToString("N");
                tokens[token] = account;
                var data = new JObject();
                data["accessToken"] = token;
                data["account"] = account;
                data["tokenType"] = "Bearer";
                return Reply(cluster, 0, data, null);
            }
        }
    }
}
