/*
 * Prepares encrypted packets in two steps: it picks the payload a command must carry, then
 * encrypts the whole packet in place using the key type held in its first byte.
 */
using System;

namespace ZalteRo
{
    /// <summary>
    /// 加密通讯(HdludpEncrypt，端口 6880)发送前的两步：按命令取要带的数据，整包加密。
    /// 包的第0字节是密钥类型(0 全零密钥，1 当前密码 passwordNowUsing，2 交换得到的 randomPassword)，
    /// 它不加密，收方按它解密(HdludpEncrypt.DecryCompareHeadPacketContentSendBuffer)。
    /// </summary>
    public class RenvetoEncrySend
    {
        /// <summary>
        /// 命令要带的数据：申请密钥(3000)带本方公钥 selfE、selfN(各4字节，低位在前，收方按 EcsinPairkey.GetTemperatureKey 取)，
        /// 设置开锁密码(2002)带当前密码(16字节)；其余命令不带数据，返回 null
        /// </summary>
        public static byte[] GetSendDataViaCommand(HdludpEncrypt.EncryCommand Command)
        {
            switch (Command)
            {
                case HdludpEncrypt.EncryCommand.clientSystemServerKeyRequest:
                    // Both public-key values go into one array, so the payload is selfE followed
                    // by selfN, four bytes each.
                    return HdludpEncrypt.intToByte(new uint[] { EcsinPairkey.selfE, EcsinPairkey.selfN }, 0);
                case HdludpEncrypt.EncryCommand.setSystemPasswordRequest:
                    // When no current password is set, there is nothing to carry, so the command
                    // goes out with no payload.
                    if (HdludpEncrypt.passwordNowUsing == null) return null;
                    return HdludpEncrypt.intToByte(HdludpEncrypt.passwordNowUsing, 0);
            }
            return null;
        }

        /// <summary>
        /// 整包(第0字节之后)按第0字节的密钥类型加密，8字节一组，不足补零
        /// </summary>
        public static void EncryWholePacketBeforeSend(ref byte[] SendBuffer)
        {
            // A null or empty buffer has no key-type byte to read, so it is left as it is.
            if (SendBuffer == null || SendBuffer.Length == 0) return;
            byte[] encrypted = HdludpEncrypt.encryptByTea(SendBuffer, SendBuffer[0]);
            // The caller's buffer is replaced only when encryptByTea returns a result; on null it
            // keeps the bytes it had.
            if (encrypted != null) SendBuffer = encrypted;
        }
    }
}
