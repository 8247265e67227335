/*
 * AppSession is a per-receive context that carries the socket, the receive buffer and its length,
 * the arrival time, and the addresses and port parsed from a packet.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace DeviceCommon
{
    public class AppSession : IDisposable
    {
        public EndPoint UdpEndPoint = null;
        public AppSession()
        {
        }
        ~AppSession()
        {
            Dispose(false);
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The base cleanup does nothing. The finalizer passes false, and the public Dispose passes
        /// true and then skips finalization.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
        public Socket WorkSocket { get; set; }

        public DateTime ReceivedTime { get; set; }

        public byte[] BytesData { get; set; }

        public string strContext { get; set; }

        public bool isSearchedSlave { get; set; }

        public int ReceiveLength { get; set; }

        public string IPAddress { get; set; }
        public string DesIPAddress { get; set; }
        public string Port { get; set; }
    }
}
