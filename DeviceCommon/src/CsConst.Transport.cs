/*
 * Holds the SSL gateway connections and the shared send object. SSLConnectObj carries a gateway
 * address, its TcpClient and its SslStream. RunTask blocks while reading the stream and passes
 * each chunk to HDLUDP.RevBuf as an AppSession stamped with the gateway address. sslStream must be
 * set before RunTask runs. However the loop ends (a zero-length read, an exception or a null
 * stream), isNeedReConnectSSL is left set.
 */
using System;
using System.Collections.Generic;
using System.Net.Security;
using System.Net.Sockets;

namespace DeviceCommon
{
    public static partial class CsConst
    {
        /// <summary>
        /// 与网关的 TCP SSL 连接(端口 9000)
        /// </summary>
        public class SSLConnectObj
        {
            public string strCurrentSSLGatewayIpAddress { get; set; }
            public TcpClient client { get; set; }
            public SslStream sslStream { get; set; }
            /// <summary>
            /// 读取失败后置位，下次发送时重连
            /// </summary>
            public bool isNeedReConnectSSL { get; set; }

            /// <summary>
            /// 读取连接上收到的数据，每次读到的内容交给总线接收处理，直到连接断开
            /// </summary>
            public void RunTask()
            {
                // One buffer is reused for every read, so each chunk is copied into a new array of
                // exactly len bytes before it is passed on; a 40-byte read yields a 40-byte data
                // array.
                byte[] buffer = new byte[CommonHelper.Len_Receive_Buf];
                try
                {
                    // The stream is checked on each pass, so setting sslStream to null ends the
                    // loop once the current read returns.
                    while (sslStream != null)
                    {
                        int len = sslStream.Read(buffer, 0, buffer.Length);
                        // A read that returns 0 means the remote side closed the stream.
                        if (len <= 0)
                            break;
                        byte[] data = new byte[len];
                        Array.Copy(buffer, data, len);
                        HDLUDP.RevBuf(new AppSession() { BytesData = data, ReceiveLength = len, IPAddress = strCurrentSSLGatewayIpAddress, ReceivedTime = DateTime.Now });
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex.ToString());
                }
                // This line is reached on every exit path, including exceptions, which are only
                // written to the debug output.
                isNeedReConnectSSL = true;
            }
        }

        /// <summary>
        /// 各网关的 SSL 连接
        /// </summary>
        public static List<SSLConnectObj> mySSLConnectObjs = new List<SSLConnectObj>();
        /// <summary>
        /// 全局使用的 SSL 连接
        /// </summary>
        public static SSLConnectObj CurrentSSLConnectObjs = new SSLConnectObj();

        /// <summary>
        /// 程序的发送对象(实例方式的 AddBufToSndList / SendBufToRemote)
        /// </summary>
        public static HDLUDP mySends = new HDLUDP();
    }
}
