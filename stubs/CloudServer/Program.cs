// Stand-in for the cloud service (sign-in, homes, rooms, devices, scenes, licences) that the
// program calls over HTTP; no such server can be had here. It listens on 127.0.0.1 and answers
// from the accounts it was given and the data it was sent.
//
//   mono CloudServer.exe [--prefix http://127.0.0.1:18080/] [--account NAME:PASSWORD]...
//
// Point the program at it in ini\Default.ini, section [Remote]:
//   sTestRegionServerURL=http://127.0.0.1:18080      (RenvetoMqttG2 / HttpHelper calls)
//   sCurrentRegionServerURL=http://127.0.0.1:18080   (RenvetoMqtt calls)
//   sDeveloperServerURL=http://127.0.0.1:18080       (account service: register, account check, SMS code; cloud window)
//   sCloudServiceURL=http://127.0.0.1:18080          (cloud login window)
//   sSmartDeveloperServerURL=http://127.0.0.1:18080  (RenvetoMqtt's older calls)
//   sNearestServerURL=http://127.0.0.1:18080         (region lists)
// Without a key the program uses the address its code names.
using System;
using System.Collections.Generic;
using System.Threading;

namespace CloudServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string prefix = "http://127.0.0.1:18080/";
            var accounts = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--prefix")
                    prefix = args[i + 1].EndsWith("/") ? args[i + 1] : args[i + 1] + "/";
                else if (args[i] == "--account")
                {
                    int colon = args[i + 1].IndexOf(':');
                    if (colon > 0)
                        accounts[args[i + 1].Substring(0, colon)] = args[i + 1].Substring(colon + 1);
                }
            }
            var server = new CloudService(accounts);
            server.Start(prefix);
            Console.WriteLine("cloud stand-in listening on " + prefix + " (" + accounts.Count + " account(s))");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
