/*
 * DES-encrypts a password block using a random key for gateway pairing during upgrade. The key is
 * cut to 8 bytes, the data is zero-filled to whole 8-byte blocks for ECB without padding, and the
 * ciphertext is trimmed back to the caller's length.
 */
using System;
using System.Security.Cryptography;

namespace ZalteRo
{
    /// <summary>
    /// 程序的公共函数：升级时与房间网关匹对(0x303F)用的密码加密
    /// </summary>
    public static partial class RENVETOSysPF
    {
        /// <summary>
        /// 用 key 的前 keyLength 字节(8 字节随机数)加密 data 的前 dataLength 字节(8 字节密码)，
        /// 返回 dataLength 字节密文(DES, ECB, 不补位)
        /// </summary>
        public static byte[] encryption(byte[] key, int keyLength, byte[] data, int dataLength)
        {
            byte[] arayKey = new byte[8];
            // A key shorter than 8 bytes leaves the remaining key bytes zero; extra bytes beyond 8
            // are ignored.
            Array.Copy(key, 0, arayKey, 0, Math.Min(keyLength, 8));
            // Rounds up to a whole number of blocks, which PaddingMode.None requires. Example: 10
            // bytes -> 16 bytes, with the tail zeroed.
            byte[] arayData = new byte[(dataLength + 7) / 8 * 8];
            Array.Copy(data, 0, arayData, 0, dataLength);
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                des.Mode = CipherMode.ECB;
                des.Padding = PaddingMode.None;
                using (ICryptoTransform encryptor = des.CreateEncryptor(arayKey, null))
                {
                    byte[] arayResult = encryptor.TransformFinalBlock(arayData, 0, arayData.Length);
                    // The output is trimmed to dataLength, so for 10 input bytes the last 6 bytes
                    // of the second block are dropped.
                    Array.Resize(ref arayResult, dataLength);
                    return arayResult;
                }
            }
        }
    }
}
