using System.Threading;

namespace ZalteRo
{
    /// <summary>
    /// 程序的公共函数(网关、Modbus 网关读写用)
    /// </summary>
    public static partial class HDLPF
    {
        /// <summary>
        /// 清掉上一次的回复，再等 300 毫秒(较慢的回复之后，下一次请求之前)
        /// </summary>
        public static void InitialBufferAndWait300Mseconds()
        {
            CsConst.myReceiveTmp.myRevBuf = new byte[0];
            Thread.Sleep(300);
        }
    }
}
