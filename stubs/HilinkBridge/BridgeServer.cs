// Stand-in for the smart-home bridge module's configuration service (frmHilink's download posts
// its device list to http://IP:8000/updown_hilink_config); no such module can be had here. It
// listens on 127.0.0.1 and keeps the configuration it was last sent.
//
//   mono HilinkBridge.exe [--prefix http://127.0.0.1:8000/]
//
// POST /updown_hilink_config keeps the body (the bridge configuration JSON) and answers with it;
// GET /updown_hilink_config answers with the kept configuration ("" before one was posted).
// The module's address is the IP the bus device reports in its network settings (0xF037), so a
// bus device stand-in whose network data holds 127.0.0.1 points the program at this one.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace HilinkBridge
{
    public class BridgeServer
    {
        public const string ConfigPath = "/updown_hilink_config";
        readonly object sync = new object();
        readonly HttpListener listener = new HttpListener();
        string config = "";

        public BridgeServer(string prefix)
        {
            listener.Prefixes.Add(prefix.EndsWith("/") ? prefix : prefix + "/");
        }

        /// <summary>
        /// The configuration last posted, "" before one was.
        /// </summary>
        public string Config
        {
            get { lock (sync) return config; }
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                try { Answer(context); }
                catch (Exception ex) { Console.Error.WriteLine(ex.Message); }
            }
        }

        void Answer(HttpListenerContext context)
        {
            string answer;
            int status = 200;
            if (context.Request.Url.AbsolutePath != ConfigPath)
            {
                status = 404;
                answer = "";
            }
            else if (context.Request.HttpMethod == "POST")
            {
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    lock (sync) config = reader.ReadToEnd();
                }
                answer = Config;
                Console.WriteLine("configuration kept: " + answer.Length + " characters");
            }
            else
                answer = Config;
            byte[] body = Encoding.UTF8.GetBytes(answer);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            string prefix = "http://127.0.0.1:8000/";
            for (int i = 0; i + 1 < args.Length; i += 2)
                if (args[i] == "--prefix") prefix = args[i + 1];
            BridgeServer server = new BridgeServer(prefix);
            server.Start();
            Console.WriteLine("bridge configuration service on " + prefix);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
