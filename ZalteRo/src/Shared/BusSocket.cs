/*
 * Sends UDP packets through one shared static socket bound to all IPv4 addresses with broadcast
 * enabled. AsyncBeginSend opens that socket on port 6000 when it is closed, stamps the packet and
 * starts the send, and asyncEndSend finishes it. IsRunning only checks the field for null, so Stop
 * nulls it to let a later Start bind again.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace Shared
{
    public static class BusSocket
    {
        static int port;
        static Socket busSocket;

        public static void Start(int port)
        {
            if (IsRunning) return;
            BusSocket.port = port;
            busSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            busSocket.EnableBroadcast = true;
            busSocket.Bind(new IPEndPoint(IPAddress.Any, port));
            Console.WriteLine("BusSocket启动成功！");
        }

        public static void Stop()
        {
            if (!IsRunning) return;
            try
            {
                busSocket.Close();
            }
            catch { }
            busSocket = null;
            Console.WriteLine("BusSocket关闭成功!");
        }

        public static bool IsRunning { get { return busSocket != null; } }

        public static void AsyncBeginSend(Packet tempPacket)
        {
            try
            {
                // Returns at once when already running, so the port from an earlier Start stays in
                // use.
                Start(6000);
                tempPacket.FlagDateTime = DateTime.Now;
                // Stamped and counted before sending, so a send that throws still counts as an
                // attempt.
                tempPacket.HaveSendCount++;
                busSocket.BeginSendTo(tempPacket.Bytes, 0, tempPacket.Bytes.Length, SocketFlags.None, tempPacket.RemoteEndPoint, asyncEndSend, tempPacket);
            }
            catch { }

        }

        private static void asyncEndSend(IAsyncResult iar)
        {
            Packet myPacket = (Packet)iar.AsyncState;
            try
            {
                int bytesSent = busSocket.EndSendTo(iar);
            }
            catch { }
        }
    }
}
