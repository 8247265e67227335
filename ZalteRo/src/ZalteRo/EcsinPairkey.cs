/*
 * Derives a shared 128-bit key from a random private value and a peer's e and n, using modular
 * products over a fixed 32-entry table and an MD5 hash. ECSIN_MakePairkey must run first: it
 * stores the private value in the static D and hands back the local e and n. GetTemperatureKey
 * then reads the peer's e and n, combines them with D and hashes the result into four uints. All
 * state is static, so the whole process shares one pair.
 */
using System;
using System.Text;

namespace ZalteRo
{
    using System.Security.Cryptography;

    public class EcsinPairkey
    {
        /// <summary>
        /// Written by ECSIN_MakePairkey and read by GetTemperatureKey; making a new pair overwrites
        /// it.
        /// </summary>
        public static uint D;
        public static uint clientE;
        public static uint clientN;
        public static uint selfE;
        public static uint selfN;
        private static readonly uint pi = 3141592;
        /// <summary>
        /// The modulus is picked with n % 32, so every n maps to an entry.
        /// </summary>
        private static readonly uint[] ntb =
        {
            127, 509, 883, 1163, 1667, 2377, 2543, 2239,
            103, 3109, 3719, 239,  4423, 853, 4861, 1231,
            5387, 139,  1741, 2131, 13,   47,  193,  1997,
            2003, 7,    191, 1297, 619, 1987, 15173, 59
        };//n_table

        /// <summary>
        /// The product is formed in ulong because two uints can exceed 32 bits. For example,
        /// d=1000, e=600, n=33 uses entry 509, and 600000 % 509 = 398.
        /// </summary>
        private static uint ECSIN_PublicKey(uint d, uint e, uint n)
        {
            uint tm_n = ntb[n % 32];
            ulong result = (d * (ulong)e) % tm_n;
            return (uint)result;
        }

        /// <summary>
        /// Same reduction as ECSIN_PublicKey with e fixed to pi, so the returned e is below the
        /// chosen table entry.
        /// </summary>
        private static uint ECSIN_MakePublicKey(uint d, uint n)
        {
            uint tm_n = ntb[n % 32];
            ulong resutl = d * (ulong)pi;
            resutl = resutl % tm_n;
            return (uint)resutl;
        }

        private static uint NextRandom(RandomNumberGenerator rd)
        {
            byte[] buffer = new byte[4];
            rd.GetBytes(buffer);
            // The modulo keeps the value in 0..2147483646.
            return BitConverter.ToUInt32(buffer, 0) % int.MaxValue;
        }

        public static void ECSIN_MakePairkey(ref uint e, ref uint n)
        {
            using (RandomNumberGenerator rd = RandomNumberGenerator.Create())
            {
                //private key
                D = NextRandom(rd);
                //Public Key
                uint tm_n = NextRandom(rd);
                // The returned e depends only on D and on tm_n % 32.
                uint tm_e = ECSIN_MakePublicKey(D, tm_n);
                n = tm_n;
                e = tm_e;
            }
        }

        public static uint[] GetTemperatureKey(byte[] tmpEAndN)
        {
            try
            {
                // The first two values become the peer's e and n; a throw here, for example from
                // too few values, ends in the catch and returns null.
                uint[] keys = HdludpEncrypt.byteToInt(tmpEAndN, 0);
                clientE = keys[0];
                clientN = keys[1];

                byte[] key = new byte[4];
                uint tmp = ECSIN_PublicKey(D, clientE, clientN);
                // tmp is below the largest table entry before the addition, so the sum cannot
                // wrap.
                tmp += 451893176;
                // The bytes are stored least significant first.
                key[0] = (byte)(tmp & 0xff);
                key[1] = (byte)((tmp >> 8) & 0xff);
                key[2] = (byte)((tmp >> 16) & 0xff);
                key[3] = (byte)((tmp >> 24) & 0xff);

                byte[] resultBytes = MD5.Create().ComputeHash(key);
                uint[] resultInts = new uint[4];
                for (int i = 0; i < resultInts.Length; i++)
                {
                    // Each group of four hash bytes is read little-endian: bytes 0-3 form the
                    // first uint, 4-7 the second, and so on.
                    resultInts[i] = (uint)((resultBytes[i * 4]) + (resultBytes[i * 4 + 1] * 256) + (resultBytes[i * 4 + 2] * 256 * 256) + (resultBytes[i * 4 + 3] * 256 * 256 * 256));
                }
                return resultInts;
            }
            catch
            {
                // Any failure yields null, so callers must check the result before use.
                return null;
            }
        }
    }
}
