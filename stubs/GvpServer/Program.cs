// Stand-in for the graphical-monitoring server (areas, data boxes, modules, functions, Modbus
// parameters of a monitoring project) that the program uploads to over HTTP; no such server can be
// had here. It listens on 127.0.0.1 and answers from the accounts it was given and the data it
// was sent.
//
//   mono GvpServer.exe [--prefix http://127.0.0.1:18081/] [--aes-key KEY] [--account NAME:PASSWORD]...
//
// KEY is the key the program encrypts its requests with (UserHelper.AesKey). Point the program at
// it in ini\Default.ini, section [Remote]:
//   sGvpServerURL=127.0.0.1:18081      (UserHelper.Http_Url: host:port, no scheme)
// Without the key the program uses the address its code names.
using System;
using System.Collections.Generic;
using System.Threading;

namespace GvpServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string prefix = "http://127.0.0.1:18081/";
            string aesKey = "";
            var accounts = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--prefix")
                    prefix = args[i + 1].EndsWith("/") ? args[i + 1] : args[i + 1] + "/";
                else if (args[i] == "--aes-key")
                    aesKey = args[i + 1];
                else if (args[i] == "--account")
                {
                    int colon = args[i + 1].IndexOf(':');
                    if (colon > 0)
                        accounts[args[i + 1].Substring(0, colon)] = args[i + 1].Substring(colon + 1);
                }
            }
            var server = new GvpService(aesKey, accounts);
            server.Start(prefix);
            Console.WriteLine("monitoring server stand-in listening on " + prefix + " (" + accounts.Count + " account(s))");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
