/*
 * Carries one datagram's bytes and a remote endpoint, plus a time stamp and a send counter kept as
 * public fields for callers to manage.
 */
using System;
using System.Net;

namespace Shared
{
	public class Packet
	{
		/// <summary>
		/// Size equals the buffer length that the default constructor allocates.
		/// </summary>
		public const int Size = 1024;

		/// <summary>
		/// 收发的数据
		/// </summary>
		public byte[] Bytes;
		/// <summary>
		/// 远程Ip
		/// </summary>
		public EndPoint RemoteEndPoint;
		/// <summary>
		/// 标记值
		/// </summary>
		public DateTime FlagDateTime;
		/// <summary>
		/// 已发送次数
		/// </summary>
		public int HaveSendCount;
		/// <summary>
		/// Nested delegate type for handlers that take a sender's subnet and device ids, a command
		/// and its data bytes.
		/// </summary>
		public delegate void DelegateReceive(byte subnetID, byte deviceID, Command command, Byte[] usefullBytes);



    public Packet()
    {
      this.Bytes = new byte[1024];
          // A placeholder endpoint with any address and port 0.
          this.RemoteEndPoint = new IPEndPoint(IPAddress.Any, 0);
    }

    public Packet(byte[] data, EndPoint remoteEndPoint)
    {
      // Keeps the caller's array itself, so later changes to that array show in Bytes.
      this.Bytes = data;
      this.RemoteEndPoint = remoteEndPoint;
    }
    }
}
