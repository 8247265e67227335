/*
 * Receives the gateway's JSON replies on local UDP port 8585 and hands each one to
 * row_OnPacketArrival, the handler used for raw-socket captures. StartGatewayReplyReceive binds
 * the shared static socket. StarAsyncGatewayReplyReceive posts one receive at a time. The callback
 * wraps each datagram as a captured packet, handles it, then posts the next receive.
 * CloseGatewayReplySocket ends the loop.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace DeviceCommon
{
    /// <summary>
    /// 网关(JSON)回复的接收：网关把回复发往本机的 8585 端口，程序用原始套接字(RowSocket)截取。
    /// 原始套接字打不开(或不能收全部 IP 包)时，用绑定本机 IP 8585 端口的 UDP socket 收这些回复，
    /// 交给与原始套接字相同的处理(row_OnPacketArrival，目的端口 8585)
    /// </summary>
    public partial class HDLUDP
    {
        private static Socket GatewayReplySocket = null;

        private static void StartGatewayReplyReceive()
        {
            CloseGatewayReplySocket();
            try
            {
                GatewayReplySocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                // If parsing myLocalIP or binding fails, the socket stays null and no receive is
                // posted.
                GatewayReplySocket.Bind(new IPEndPoint(IPAddress.Parse(CommonHelper.myLocalIP), 8585));
            }
            catch
            {
                GatewayReplySocket = null;
                return;
            }
            StarAsyncGatewayReplyReceive();
        }

        private static void StarAsyncGatewayReplyReceive()
        {
            if (GatewayReplySocket == null) return;
            // Each receive gets a fresh session and buffer, so a buffer handed to
            // row_OnPacketArrival is never reused by a later receive.
            AppSession session = new AppSession();
            session.WorkSocket = GatewayReplySocket;
            session.UdpEndPoint = new IPEndPoint(IPAddress.Any, 0);
            session.BytesData = new byte[CommonHelper.Len_Receive_Buf];
            GatewayReplySocket.BeginReceiveFrom(session.BytesData, 0, session.BytesData.Length, SocketFlags.None,
                ref session.UdpEndPoint, GatewayReplyRecvCallback, session);
        }

        private static void GatewayReplyRecvCallback(IAsyncResult ar)
        {
            try
            {
                AppSession session = (AppSession)ar.AsyncState;
                session.ReceiveLength = session.WorkSocket.EndReceiveFrom(ar, ref session.UdpEndPoint);
                session.ReceivedTime = DateTime.Now;
                // For example, a 120-byte datagram leaves a 120-byte array.
                session.BytesData = session.BytesData.Take(session.ReceiveLength).ToArray();
                IPEndPoint from = (IPEndPoint)session.UdpEndPoint;
                RowSocket.PacketArrivedEventArgs e = new RowSocket.PacketArrivedEventArgs();
                e.Protocol = "UDP";
                e.OriginationAddress = from.Address.ToString();
                e.OriginationPort = from.Port.ToString();
                // The destination is filled in as this machine on 8585, as a raw capture of the
                // same reply would show it.
                e.DestinationAddress = CommonHelper.myLocalIP;
                e.DestinationPort = "8585";
                row_OnPacketArrival(session, e);
                // the next receive once this reply is handled, as the bus receive does
                StarAsyncGatewayReplyReceive();
            }
            catch (Exception ex)
            {
                // ObjectDisposedException follows CloseGatewayReplySocket and ends the loop. Other
                // errors re-post a receive, and if that re-post fails the loop stops.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                if (!(ex is ObjectDisposedException))
                {
                    try
                    {
                        StarAsyncGatewayReplyReceive();
                    }
                    catch (Exception ex2)
                    {
                        System.Diagnostics.Debug.WriteLine(ex2.ToString());
                    }
                }
            }
        }

        private static void CloseGatewayReplySocket()
        {
            if (GatewayReplySocket == null) return;
            try
            {
                // Close errors are ignored so that the field is always reset.
                GatewayReplySocket.Close();
            }
            catch
            {
            }
            GatewayReplySocket = null;
        }
    }
}
