/*
 * Captures IPv4 traffic from one local interface. It binds a raw IP socket to the given address
 * and enables receive-all through IOControl. It then keeps a chain of asynchronous receives
 * running, and each receive gets its own AppSession and buffer. Each completed datagram is parsed
 * against the IPHeader layout; only TCP and UDP packets go on. Their transport header is stripped
 * into the session's BytesData, and the packet is reported through OnPacketArrival. Callers use
 * CreateAndBindSocket, then Run, and end with Close. The callbacks share the socket field and the
 * KeepRunning flag.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace DeviceCommon
{
    public class RowSocket
    {
        /// <summary>
        /// The explicit offsets mirror the fixed 20-byte IPv4 header, so casting a pointer onto a
        /// receive buffer reads each field at its wire position. Multi-byte fields stay in network
        /// byte order.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct IPHeader
        {
            [FieldOffset(0)]
            public byte ip_verlen;        // byte 0 = header length (4 bits) + IP version(4 bits)
            [FieldOffset(1)]
            public byte ip_tos;           // byte 1 = packet service type
            [FieldOffset(2)]
            public ushort ip_totallength; // bytes 2 + 3 = total length of the packet

            [FieldOffset( 4)]
            public ushort ip_id;          // identification
            [FieldOffset( 6)]
            public ushort ip_offset;      // fragment flags (3 bits) + offset (13 bits)

            [FieldOffset( 8)]
            public byte ip_ttl;           // time-to-live
            [FieldOffset( 9)]
            public byte ip_protocol;      // next level protocol in the datagram (TCP, UDP... etc)
            [FieldOffset(10)]
            public ushort ip_checksum;    // 1's complement checksum of the IP header

            [FieldOffset(12)]
            public uint ip_srcaddr;       // bytes 12-15 source IP address
            [FieldOffset(16)]
            public uint ip_destaddr;      // bytes 16-19 destination IP address
        }
        /// <summary>
        /// Raised by Receive once for each parsed TCP or UDP packet. The sender is the AppSession
        /// that received it.
        /// </summary>
        public event PacketArrivedEventHandler OnPacketArrival;
        /// <summary>
        /// Checked before every re-arm of the receive chain. Close sets it to false so the chain
        /// stops.
        /// </summary>
        public bool KeepRunning = true;

        private bool error_occurred = false;
        /// <summary>
        /// Returns false only when creating or binding the socket throws. When the socket option
        /// step fails, the method still returns true and records the failure in ErrorOccurred.
        /// Binding to port 0 leaves port selection to the system.
        /// </summary>
        public bool CreateAndBindSocket(String ip)
        {
            try
            {
                this.error_occurred = false;
                this.KeepRunning = true;
                // Create the socket on the most common: IP,TCP
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Raw, ProtocolType.IP);
                // Bind to the socket with the primary address
                socket.Bind(new IPEndPoint(System.Net.IPAddress.Parse(ip), 0));
                // Set the socket option
                if (!this.SetSocketOption())
                    this.error_occurred = true;
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString());
                return false;
            }
            return true;
        }
        
        private const int SIO_RCVALL = -1744830463;
        /// <summary>
        /// The local error_occurred shadows the field, and its value is the result. The method
        /// returns true only when IOControl succeeds and all four OUT bytes are zero. A nonzero
        /// output or a SocketException returns false.
        /// </summary>
        private bool SetSocketOption()
        {
            // Set some optional socket options
            bool error_occurred = true;
            try
            {
                socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AcceptConnection,1);
                byte[] IN = new byte[] { 1, 0, 0, 0 };
                byte[] OUT = new byte[4];
                //Allow the ip layer recieve                            
                int ret_code = socket.IOControl(SIO_RCVALL, IN, OUT);
                // The sum of the four output bytes is zero only when every byte is zero.
                ret_code = OUT[0] + OUT[1] + OUT[2] + OUT[3];
                if (ret_code != 0)
                    error_occurred = false;
            }
            catch (SocketException)
            {
                // socket-layer protocol/options not supported
                error_occurred = false;
            }
            return error_occurred;
        }

        /// <summary>
        /// True after the latest CreateAndBindSocket when SetSocketOption returned false. It is
        /// reset at the start of each CreateAndBindSocket call.
        /// </summary>
        public bool ErrorOccurred
        {
            get
            {
                return error_occurred;
            }
        }
        
        /// <summary>
        /// Filled by Receive. Addresses and ports are held as decimal strings, and the two buffers
        /// are copies split at the IP header length.
        /// </summary>
        public class PacketArrivedEventArgs
        {
            public uint HeaderLength;
            public string Protocol;
            public string IPVersion;
            public string DestinationAddress;
            public string OriginationPort;//来源端口
            public string DestinationPort;//目的端口
            public UInt32 PacketLength;
            public UInt32 MessageLength;
            public byte[] ReceiveBuffer;
            public byte[] IPHeaderBuffer;
            public string OriginationAddress;
            public Byte[] MessageBuffer;
        }

        private Socket socket = null;
        /// <summary>
        /// 建立监听
        /// </summary>
        public void Run()
        {
            try
            {
                // Each call builds a new session and a new buffer of CommonHelper.Len_Receive_Buf
                // bytes. A buffer still being parsed is therefore never reused by the next
                // receive.
                AppSession session = new AppSession();
                session.WorkSocket = socket;
                session.UdpEndPoint = new IPEndPoint(IPAddress.Any, 0);
                session.BytesData = new Byte[CommonHelper.Len_Receive_Buf];
                socket.BeginReceive(session.BytesData,
                            0, session.BytesData.Length, SocketFlags.None, new AsyncCallback(CallReceive), session);
            }
            catch (Exception ex)
            {
                // An exception here is only logged. The receive chain stops until Run is called
                // again.
                Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// 接收并转换数据
        /// </summary>
        /// <param name="ar"></param>
        private void CallReceive(IAsyncResult ar)
        {
            try
            {
                // Completions whose state is not an AppSession are ignored, and no new receive is
                // started for them.
                if (ar.AsyncState is AppSession)
                {
                    AppSession session = (AppSession)ar.AsyncState;
                    session.ReceivedTime = DateTime.Now;

                    if (session.BytesData != null && session.BytesData.Length > 0 &&
                        session.BytesData[session.BytesData.Length - 1] != 0) Run();
                    else
                    {
                        session.ReceiveLength = socket.EndReceive(ar);
                        // re-arm the receive
                        if (KeepRunning) Run();
                        // Run is called before Receive, so the next receive fills a fresh buffer
                        // while this one is parsed. Receive and any OnPacketArrival handlers run
                        // on this callback thread.
                        Receive(session, session.BytesData, session.ReceiveLength);
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                // A failing completion re-arms capture unless Close has cleared KeepRunning. A
                // single bad packet therefore does not end the chain.
                if (KeepRunning)
                    Run();
            }
        }
        public delegate void PacketArrivedEventHandler(object sender,PacketArrivedEventArgs e);
        /// <summary>
        /// 数据转换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="buf"></param>
        /// <param name="len"></param>
        private void Receive(object sender,byte[] buf, int len)
        {
            byte Protocol = 0;
            UInt32 HeaderLength = 0;
            UInt32 SourceAddress = 0;
            UInt32 DestinationAddress = 0;
            short SourcePort = 0;
            short DestinationPort = 0;
            IPAddress source;
            PacketArrivedEventArgs e = new PacketArrivedEventArgs();
            // Fewer than 20 bytes cannot hold a minimal IPv4 header, and len must fit inside the
            // buffer.
            if (buf == null || len < 20 || len > buf.Length)
                return;
            unsafe
            {
                fixed (byte* fixed_buf = buf)
                {
                    IPHeader* header = (IPHeader*)fixed_buf;
                    // The low nibble counts 32-bit words. For example, ip_verlen 0x45 gives 5 << 2
                    // = 20 bytes.
                    e.HeaderLength = (uint)(header->ip_verlen & 0x0F) << 2; // 数据头长度
                    // The extra 4 bytes are needed to read the two 16-bit ports that follow the IP
                    // header.
                    if (e.HeaderLength < 20 || (uint)len < e.HeaderLength + 4)
                        return;
                    Protocol = header->ip_protocol;
                    switch (Protocol)
                    {
                        case 1: e.Protocol = "ICMP"; break;
                        case 2: e.Protocol = "IGMP"; break;
                        case 6: e.Protocol = "TCP"; break;
                        case 17: e.Protocol = "UDP"; break;
                        default: e.Protocol = "UNKNOWN"; break;
                    }
                    // ICMP, IGMP and unknown protocols return here, so no event is raised for
                    // them.
                    if (e.Protocol != "TCP" && e.Protocol != "UDP")
                        return;
                    // build up the IP version and header length
                    HeaderLength = (uint)((header->ip_verlen & 0xF0) >> 4); // IP版本
                    // The high nibble of 0x45 gives version 4.
                    e.IPVersion = HeaderLength.ToString();
                    // get the source and destination address
                    SourceAddress = header->ip_srcaddr; // 源地址 
                    DestinationAddress = header->ip_destaddr; // 目的地地址

                    // The uint is read straight from memory, so it keeps the wire byte order that
                    // the IPAddress(long) constructor expects.
                    source = new IPAddress(SourceAddress);
                    e.OriginationAddress = source.ToString();
                    source = new IPAddress(DestinationAddress);
                    e.DestinationAddress = source.ToString();

                    // Both transport protocols carry source and destination ports as their first
                    // two 16-bit fields, right after the IP header.
                    SourcePort = *(short*)(fixed_buf + e.HeaderLength);
                    DestinationPort = *(short*)(fixed_buf + e.HeaderLength + 2);

                    short n_SourcePort = IPAddress.NetworkToHostOrder(SourcePort);
                    Int32 dSourcePort = n_SourcePort;
                    // A port above 32767 comes out negative as a short. For example, bytes C3 50
                    // give -15536, and adding 65536 restores 50000.
                    if (n_SourcePort < 0)
                        dSourcePort = 65536 + n_SourcePort;
                    e.OriginationPort = dSourcePort.ToString(); // 来源端口

                    n_SourcePort = IPAddress.NetworkToHostOrder(DestinationPort);
                    dSourcePort = n_SourcePort;
                    if (n_SourcePort < 0)
                        dSourcePort = 65536 + n_SourcePort;
                    e.DestinationPort = dSourcePort.ToString(); // 目的端口

                    e.PacketLength = (uint)len;
                    // MessageLength counts everything after the IP header, which is the transport
                    // header plus its payload.
                    e.MessageLength = (uint)len - e.HeaderLength;
                    // This is the whole receive array, whose length is Len_Receive_Buf. Only the
                    // first PacketLength bytes belong to the packet.
                    e.ReceiveBuffer = buf;
                    e.IPHeaderBuffer = new byte[e.HeaderLength];
                    Array.Copy(buf, 0, e.IPHeaderBuffer, 0, (int)e.HeaderLength);
                    e.MessageBuffer = new byte[e.MessageLength];
                    Array.Copy(buf, (int)e.HeaderLength, e.MessageBuffer, 0, (int)e.MessageLength);
                    AppSession session = (AppSession)sender;
                    if (e.Protocol == "UDP")
                    {
                        // The UDP header is 8 bytes. With 8 or fewer bytes there is no payload,
                        // and BytesData keeps the raw receive buffer.
                        if (e.MessageBuffer.Length > 8)
                        {
                            session.BytesData = new byte[e.MessageBuffer.Length - 8];
                            Array.Copy(e.MessageBuffer, 8, session.BytesData, 0, e.MessageBuffer.Length - 8);
                        }
                    }
                    else if (e.Protocol == "TCP")
                    {
                        // Removes the TCP header, options included, using its data offset field.
                        // If the segment is shorter than its header, BytesData keeps the raw buffer.
                        int tcpHeaderLength = e.MessageBuffer.Length > 12 ? (e.MessageBuffer[12] >> 4) << 2 : 20;
                        if (e.MessageBuffer.Length >= tcpHeaderLength)
                        {
                            // A data-offset byte of 0x80 means a 32-byte header. A 40-byte segment
                            // then leaves 8 payload bytes.
                            session.BytesData = new byte[e.MessageBuffer.Length - tcpHeaderLength];
                            Array.Copy(e.MessageBuffer, tcpHeaderLength, session.BytesData, 0, e.MessageBuffer.Length - tcpHeaderLength);
                        }
                    }
                    // Source and destination addresses are stored on the session, but Port holds
                    // the destination port.
                    session.IPAddress = e.OriginationAddress;
                    session.DesIPAddress = e.DestinationAddress;
                    session.Port = e.DestinationPort;
                }
            }
            // The event is raised after the pinned block ends. Handlers receive the session, whose
            // BytesData now holds only the transport payload.
            if (OnPacketArrival != null) OnPacketArrival(sender, e);
        }
        public void Close()
        {
            try
            {
                // KeepRunning is cleared before the socket closes, so the failing pending receive
                // does not re-arm in CallReceive's catch.
                KeepRunning = false;
                if (socket != null)
                {
                    socket.Shutdown(SocketShutdown.Both);
                    // Any exception from shutdown or close is swallowed. The null check lets Close
                    // run even when CreateAndBindSocket never created a socket.
                    socket.Close();
                }
            }
            catch
            {
            }
        }
    }
}
