/*
 * Starts a mosquitto broker from a configuration written to a new temporary folder, and waits
 * until both listeners accept TCP connections. Dispose kills the broker and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace ZalteRo.Tests.DeviceCommon
{
    /// <summary>
    /// Starts Debian's mosquitto on two free loopback ports: one open to anonymous clients, one
    /// that refuses them. .ci/run installs mosquitto.
    /// </summary>
    public sealed class MosquittoFixture : IDisposable
    {
        private readonly Process _broker;
        private readonly string _dir;
        public int OpenPort { get; }
        public int ClosedPort { get; }

        public MosquittoFixture()
        {
            // FreePort binds port 0 on loopback to learn a port the system chose, then releases it
            // for mosquitto.
            OpenPort = FreePort();
            ClosedPort = FreePort();
            _dir = Path.Combine(Path.GetTempPath(), "mosq-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            string conf = Path.Combine(_dir, "mosquitto.conf");
            // per_listener_settings true makes each allow_anonymous line apply to the listener
            // above it. Without it, allow_anonymous is one global setting for both ports.
            File.WriteAllText(conf, "per_listener_settings true\n" +
                $"listener {OpenPort} 127.0.0.1\nallow_anonymous true\n" +
                $"listener {ClosedPort} 127.0.0.1\nallow_anonymous false\n");
            string exe = File.Exists("/usr/sbin/mosquitto") ? "/usr/sbin/mosquitto" : "mosquitto";
            _broker = Process.Start(new ProcessStartInfo(exe, "-c " + conf) { UseShellExecute = false, RedirectStandardError = true });
            var deadline = DateTime.UtcNow.AddSeconds(10);
            // Polls both ports every 100 ms, and throws after 10 seconds.
            while (!Listening(OpenPort) || !Listening(ClosedPort))
            {
                if (DateTime.UtcNow > deadline) throw new InvalidOperationException("mosquitto did not start");
                Thread.Sleep(100);
            }
        }

        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static bool Listening(int port)
        {
            try { using (var c = new TcpClient()) { c.Connect(IPAddress.Loopback, port); return true; } }
            catch (SocketException) { return false; }
        }

        public void Dispose()
        {
            // Errors here are ignored so that a failed kill still lets the folder be removed.
            try { if (!_broker.HasExited) _broker.Kill(); _broker.WaitForExit(5000); } catch { }
            try { Directory.Delete(_dir, true); } catch { }
        }
    }
}
