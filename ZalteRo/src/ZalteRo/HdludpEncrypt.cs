/*
 * Frames, checksums and TEA-encrypts UDP traffic for the locked-system mode, and opens the
 * broadcast socket it uses. ConvertorDataPacketToEncryFormat trims the bus header off an outgoing
 * packet and has AddEncryHeadPacketContentSendBuffer prepend a 16-byte header (flag, MAC, send
 * order, time window, command, length) and append a 4-byte word-sum checksum. It then hands the
 * frame on for encryption; received frames take the reverse path through
 * DecryCompareHeadPacketContentSendBuffer. encryptByTea and decryptByTea run the TEA round
 * function on little-endian 8-byte blocks after the first byte, with keyType choosing
 * passwordNowUsing or randomPassword as the key. All state is static: IniTheSocket must run first
 * to fill PhysicalMac and passwordNowUsing and bind hjSocket, and
 * BuildConnectionWithServerBeforeStartWorking then sends the two handshake requests, but only
 * while IsLockWholeSystem is true.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Net;

namespace ZalteRo
{
    public class HdludpEncrypt
    {
        private static uint[] KEY = new uint[] { 0x00000000, 0x00000000, 0x00000000, 0x00000000 };

        /// <summary>
        /// Local port the broadcast socket binds to; BuildConnectionWithServerBeforeStartWorking
        /// also sends to port 6880 at the destination.
        /// </summary>
        public static readonly int SendPort = 6880;

        /// <summary>
        /// 16 header bytes plus the 4-byte checksum at the end, so a frame is always this much
        /// longer than its payload.
        /// </summary>
        public const int EncryHeadLength = 20;

        /// <summary>
        /// Gate for the whole encrypted mode: IniTheSocket and
        /// BuildConnectionWithServerBeforeStartWorking do nothing while it is false.
        /// </summary>
        public static bool IsLockWholeSystem { get; set; }

        public Socket RenvetoEncrySocket { get; set; }

        public static System.Net.EndPoint ep = null;


        /// <summary>
        /// Key for keyType 2, used as given. It needs at least four words, otherwise encrypt fails
        /// and encryptByTea returns null.
        /// </summary>
        public static uint[] randomPassword { get; set; }

        public static String sServerPassword { get; set; }

        public static String sPublicPassword { get; set; }

        /// <summary>
        /// Key for keyType 1, filled by IniTheSocket from 16 random characters.
        /// </summary>
        public static uint[] passwordNowUsing { get; set; }

        /// <summary>
        /// 服务器和客户端数据加密
        /// </summary>
        /// <param name="offset">加密起始位置</param>
        /// <param name="times"> 加密循环次数</param>
        public static byte[] encryptByTea(byte[] contentBytes, byte keyType, uint offset = 1, uint times = 8)
        {
            byte[] tempBytes;
            byte[] encryptedBytes;
            try
            {
                // Pads the part after offset up to whole 8-byte blocks. Example: 21 bytes with
                // offset 1 leave 20, so the residue is 4, four zero bytes are added and blocks
                // start at 1, 9 and 17.
                uint residue = (uint)(contentBytes.Length - offset) % 8;
                if (0 < residue)
                {
                    residue = 8 - residue;
                }

                tempBytes = new byte[contentBytes.Length + residue];

                Array.Copy(contentBytes, 0, tempBytes, 0, contentBytes.Length);

                encryptedBytes = new byte[tempBytes.Length];

                UInt32[] mPasswordUsing = new UInt32[4] { 0x00000000, 0x00000000, 0x00000000, 0x00000000 };

                // Copies passwordNowUsing into the four key words two at a time. A source longer
                // than 16 bytes overruns the copy and the method returns null; a shorter one
                // leaves the later words untouched.
                if (keyType == 1)
                {
                    byte[] thePasswordBytes = intToByte(passwordNowUsing, 0);
                    for (uint i = 0; i < thePasswordBytes.Length; i = i + 8)
                    {
                        UInt32[] tempUint32 = byteToInt(thePasswordBytes, i);
                        Array.Copy(tempUint32, 0, mPasswordUsing, (int)i / 4, 2);
                    }

                }
                else if (keyType == 2)
                    mPasswordUsing = randomPassword;

                // Byte 0 stays unencrypted; DecryCompareHeadPacketContentSendBuffer passes it to
                // decryptByTea as keyType.
                encryptedBytes[0] = contentBytes[0];

                // Each 8-byte block is encrypted on its own with the same key, and offset doubles
                // as the block cursor.
                for (; offset < encryptedBytes.Length; offset += 8)
                {
                    byte[] buffer8Bytes = encrypt(tempBytes, offset, mPasswordUsing, times);
                    Array.Copy(buffer8Bytes, 0, encryptedBytes, offset, 8);
                }
                return encryptedBytes;
            }
            catch
            {
                return null;
            }
        }

        public static byte[] decryptByTea(byte[] bytes, byte keyType, uint offset = 1, uint times = 8)
        {
            // Only keyType 1 and 2 select a stored key; higher values give null at once.
            if (keyType > 2)
                return null;
            try
            {
                UInt32[] mPassword = new UInt32[4] { 0x00000000, 0x00000000, 0x00000000, 0x00000000 };


                if (keyType == 1)
                {
                    byte[] thepasswordBytes = intToByte(passwordNowUsing, 0);

                    for (uint i = 0; i < thepasswordBytes.Length; i = i + 8)
                    {
                        UInt32[] tempUintt32 = byteToInt(thepasswordBytes, i);
                        Array.Copy(tempUintt32, 0, mPassword, (int)i / 4, 2);
                    }
                }
                else if (keyType == 2)
                    mPassword = randomPassword;


                // The output has the input's length, and byte 0 is copied unchanged, as in
                // encryptByTea.
                byte[] decryptedBytes = new byte[bytes.Length];

                decryptedBytes[0] = bytes[0];

                // Data after offset must form whole 8-byte blocks, or the copy of a short last
                // block fails and null is returned. Padding added by encryptByTea remains in the
                // result.
                for (; offset < bytes.Length; offset += 8)
                {
                    byte[] buffer8Bytes = decrypt(bytes, offset, mPassword, times);

                    Array.Copy(buffer8Bytes, 0, decryptedBytes, offset, 8);
                }


                return decryptedBytes;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Tea加密算法
        /// </summary>
        /// <param name="content">待加密的内容</param>
        /// <param name="times">循环次数</param>
        /// <param name="key">密钥</param>
        /// <returns>加密后的数据</returns>
        public static byte[] encrypt(byte[] content, uint offset, uint[] key, uint times)
        {
            try
            {
                // Two little-endian words taken from content[offset..offset+7].
                UInt32[] buffer8Bytes = byteToInt(content, offset);

                UInt32 y = buffer8Bytes[0], z = buffer8Bytes[1], sum = 0, i;
                UInt32 delta = 0x9e3779b9;
                UInt32 a = key[0], b = key[1], c = key[2], d = key[3];

                // The TEA round function repeated times times (8 by default); sum grows by delta
                // each round, and decrypt must start from its final value.
                for (i = 0; i < times; i++)
                {
                    sum += delta;
                    y += ((z << 4) + a) ^ (z + sum) ^ ((z >> 5) + b);
                    z += ((y << 4) + c) ^ (y + sum) ^ ((y >> 5) + d);
                }

                buffer8Bytes[0] = y; buffer8Bytes[1] = z;

                return intToByte(buffer8Bytes, 0);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Tea解密算法
        /// </summary>
        /// <param name="content">待解密的内容</param>
        /// <param name="times">循环次数</param>
        /// <param name="key">密钥</param>
        /// <returns>解密后的数据</returns>
        public static byte[] decrypt(byte[] encryptContent, uint offset, uint[] key, uint times)
        {
            try
            {
                UInt32[] buffer8Bytes = byteToInt(encryptContent, offset);

                UInt32 y = buffer8Bytes[0], z = buffer8Bytes[1], sum = 0, i;
                UInt32 delta = 0x9e3779b9;
                UInt32 a = key[0], b = key[1],
                            c = key[2], d = key[3];

                // The starting sum is delta*times modulo 2^32. The two constants are exactly that
                // for 32 and 16 rounds, and the default 8 rounds gives 0xF1BBCDC8.
                if (times == 32)
                    sum = 0xC6EF3720;
                else if (times == 16)
                    sum = 0xE3779B90;
                else
                    sum = delta * times;

                // Undoes the encrypt rounds in reverse: z before y, then sum steps back by delta.
                for (i = 0; i < times; i++)
                {
                    z -= ((y << 4) + c) ^ (y + sum) ^ ((y >> 5) + d);
                    y -= ((z << 4) + a) ^ (z + sum) ^ ((z >> 5) + b);
                    sum -= delta;
                }

                buffer8Bytes[0] = y; buffer8Bytes[1] = z;

                return intToByte(buffer8Bytes, 0);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 每8个字节分割为2个int
        /// </summary>
        /// <param name="content">要分割的字节数组</param>
        /// <param name="offset">起始位置</param>
        /// <returns>分割后的数组</returns>
        public static uint[] byteToInt(byte[] content, uint offset)
        {
            uint[] buffer8Bytes = new uint[2];

            // Word 0 comes from bytes offset..offset+3 and word 1 from offset+4..offset+7, least
            // significant first; bytes 78 56 34 12 give 0x12345678.
            for (uint i = 0, start = offset; start < offset + 8 && start < content.Length; i++, start += 4)
            {
                buffer8Bytes[i] = content[start + 3] * 0x100u * 0x100u * 0x100u + content[start + 2] * 0x100u * 0x100u + content[start + 1] * 0x100u + content[start];
            }
            return buffer8Bytes;
        }

        public static byte[] intToByte(uint[] content, uint offset)
        {
            // Four bytes per word, least significant first, the inverse of byteToInt; every caller
            // here passes offset 0.
            byte[] intBuffer = new byte[content.Length << 2];

            for (uint i = 0, start = offset; start < intBuffer.Length; i++, start += 4)
            {
                intBuffer[start] = (byte)(content[i] & 0xffu);
                intBuffer[start + 1] = (byte)((content[i] >> 8) & 0xffu);
                intBuffer[start + 2] = (byte)((content[i] >> 16) & 0xffu);
                intBuffer[start + 3] = (byte)((content[i] >> 24) & 0xffu);
            }

            return intBuffer;
        }

        public static byte[] checksum(byte[] packet, int len)
        {

            try
            {

                int sum = 0;
                int count = 0;
                // Pads with zeros to a multiple of 4; an already aligned packet gets four extra
                // zero bytes, which leave the sum unchanged.
                UInt32 residue = 4 - ((uint)packet.Length) % 4;
                byte[] tempBytes = new byte[packet.Length + residue];

                Array.Copy(packet, 0, tempBytes, 0, packet.Length);

                // The word count rounds up: len 21 gives 6 words, the last holding byte 20 and
                // three zero pad bytes.
                int loops = len / 4;

                if ((len % 4) != 0)
                {
                    loops++;
                }

                // Little-endian words of the padded copy; only the first loops words are summed.
                uint[] uintDwordBufLoop = byteToInt(tempBytes);
                //把char转化成DWORD，此处把char类型的一部分转化为DWORD类型进行运算的原因是char类型的通常是短整型，
                //所有char类型连在一起做sum运算初值偏小，溢出概率小，导致效率降低。
                //把UDP封包内一部分char类型转化为DWORD类型做运算，增大了sum初值，提高了效率。

                for (count = 0; count < loops; count++)
                {
                    // Plain int addition, which wraps on overflow in the default unchecked
                    // context.
                    sum += (int)(uintDwordBufLoop[count]);
                }

                // The four bytes come out in machine byte order from BitConverter. The sender
                // stores them at the frame end, and the receiver compares them byte by byte.
                byte[] byteSum = BitConverter.GetBytes(sum);
                return byteSum;
            }
            catch
            {
                return null;
            }
        }

        private static UInt32 transform(byte temp)
        {
            UInt32 i = temp;
            if (i < 0)
            {
                i += 256;
            }
            return i;
        }

        /// <summary>
        /// Written to header bytes 1-6; filled by GetReadyEncryBasicParamsWhenFirstRun.
        /// </summary>
        public static byte[] PhysicalMac { get; set; }
        /// <summary>
        /// Written unchanged to header byte 7.
        /// </summary>
        public static byte bSendOrder { get; set; }

        /// <summary>
        /// Copied to header bytes 8-11; the header layout assumes exactly four bytes here.
        /// </summary>
        public static byte[] BusPortTimeWindow = { 0xFF, 0xFF, 0xFF, 0xFF };
        //1000		获取系统时间请求		硬件接口主动广播 
        //1001		获取系统时间请求		硬件接口应答 
        //1002		同步系统时间请求		硬件接口获取时间成功后主动广播 
        //2000		获取系统开锁密码请求		上位机主动查询 
        //2001		获得系统开锁密码响应	硬件接口应答 
        //2002		设置系统开锁密码请求	上位机主动发送 
        //2003		设置系统开锁密码响应	硬件接口应答 
        //2004		同步系统开锁密码通知	硬件接口主动发送 
        //3000		客户端与服务器进行握手过程中，客户端提出申请, 与硬件接口交换密钥分析余数后保存数据用于下一次加密
        //3001		客户端与服务器进行握手过程中，服务器响应,与硬件接口交换密钥天上需要发送的余数保存数据用于下一次加密
        //3002		客户端与服务器进行握手过程中，客户端通知服务器已经接受服务器传递过来的余数并已经准备好数据加密，开始通讯	
        //3003		客户端与服务器进行握手过程中，服务器响应客户端通知，从此确定开始数据通讯，
        //3004		保持数据通讯链路，或者当链路不活跃的时候，客户端作为询问,保证随时有数据通信的
        //3005		保持数据通讯链路，或者当链路不活跃的时候，服务端作为响应客户端
        //3006		退出数据服务器链接
        //3007		退出数据服务器链接，服务器响应
        //6000 	透传makeRenvetoBusDataPacket 生成的数据

        public enum EncryCommand
        {
            getSystemTicksRequest = 1000,
            getSystemTicksResponse = 1001,
            syncSystemTicks = 1002,

            getSystemPasswordRequest = 2000,
            getSystemPasswordResponse = 2001,
            setSystemPasswordRequest = 2002,
            setSystemPasswordResponse = 2003,
            syncSystemPassword = 2004,

            clientSystemServerKeyRequest = 3000,
            clientSystemServerKeyResponse = 3001,
            notifySystemServerConnectRequest = 3002,
            notifySystemServerConnectResponse = 3003,
            keepAliveSystemServerConnectRequest = 3004,
            keepAliveSystemServerConnectResponse = 3005,
            exitSystemServerConnectRequest = 3006,
            exitSystemServerConnectResponse = 3007,

            /// <summary>
            /// A command goes into the header as two little-endian bytes: 6000 is 0x1770, giving
            /// 0x70 then 0x17.
            /// </summary>
            busproSystemData = 6000,
        }

        /// <summary>
        /// Shared UDP socket, created and bound by IniTheSocket and closed by closeHJ.
        /// </summary>
        public static System.Net.Sockets.Socket hjSocket { get; set; }

        /// <summary>
        /// 初始化终端，为通信做必要准备
        /// </summary>
        /// <returns></returns>
        public static bool IniTheSocket()
        {
            //创建socket
            try
            {
                // Order matters: the MAC must be known before any header is built, and
                // passwordNowUsing must be set before keyType 1 encryption.
                if (IsLockWholeSystem)
                {
                    GetReadyEncryBasicParamsWhenFirstRun();
                    EcsinPairkey.ECSIN_MakePairkey(ref EcsinPairkey.selfE, ref EcsinPairkey.selfN);

                    // 16 random characters from the 94-character set, converted to bytes and read
                    // as little-endian words.
                    passwordNowUsing = byteToInt(getStr(true, 16));


                    if (hjSocket == null)
                    {
                        // Broadcast-enabled UDP bound to CsConst.myLocalIP on port 6880. Bind
                        // throws if that address is not local or the port is in use, and the
                        // method then returns false.
                        hjSocket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork,
                                                                 System.Net.Sockets.SocketType.Dgram,
                                                                 System.Net.Sockets.ProtocolType.Udp);

                        hjSocket.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket,
                                                                                     System.Net.Sockets.SocketOptionName.Broadcast,
                                                                                     true);//这样设置之后发送协议就是广播协议

                        System.Net.EndPoint selfLocalIpendpoint = new System.Net.IPEndPoint(IPAddress.Parse(CsConst.myLocalIP), SendPort);

                        hjSocket.Bind(selfLocalIpendpoint);
                    }
                    else
                    {
                        // A repeat call closes the old socket and binds a fresh one to the same
                        // endpoint.
                        closeHJ();
                        hjSocket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork,
                                                               System.Net.Sockets.SocketType.Dgram,
                                                               System.Net.Sockets.ProtocolType.Udp);

                        hjSocket.SetSocketOption(System.Net.Sockets.SocketOptionLevel.Socket,
                                                                                     System.Net.Sockets.SocketOptionName.Broadcast,
                                                                                     true);//这样设置之后发送协议就是广播协议

                        System.Net.EndPoint selfLocalIpendpoint = new System.Net.IPEndPoint(IPAddress.Parse(CsConst.myLocalIP), SendPort);

                        hjSocket.Bind(selfLocalIpendpoint);
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        public static bool closeHJ()
        {
            // Returns false when there is no socket or Close throws; hjSocket keeps its reference
            // in every case.
            if (hjSocket == null)
                return false;

            try
            {
                hjSocket.Close();

            }
            catch
            {
                return false;
            }
            return true;
        }

        public static void OnEndSendCallback(IAsyncResult iar)
        {
            // Completes an asynchronous SendTo on hjSocket, and does nothing once hjSocket is
            // null.
            if (hjSocket != null)
                hjSocket.EndSendTo(iar);
        }

        private static void GetReadyEncryBasicParamsWhenFirstRun()
        {
            // Expects six two-digit hex groups separated by ':', each converted into one byte of
            // PhysicalMac.
            String sMacAdress = HDLPF.GetNetworkAdpaterID();

            char[] cSplit = { ':' };

            string[] sSlitMacGroup = sMacAdress.Split(cSplit);

            PhysicalMac = new byte[6];

            if (sSlitMacGroup != null)
            {
                for (int i = 0; i < sSlitMacGroup.Length; i++)
                {
                    PhysicalMac[i] = Convert.ToByte(sSlitMacGroup[i], 16);
                }
            }


        }

        public static byte[] ConvertorDataPacketToEncryFormat(byte[] SendRenvetoFormatPacket, EncryCommand command)
        {
            int nLength = 0;

            byte[] returnData = null;


            // A bus-data frame needs a packet to wrap; other commands may pass null and take their
            // payload from RenvetoEncrySend.
            if (EncryCommand.busproSystemData == command && SendRenvetoFormatPacket == null)
                return null;

            try
            {
                if (command == HdludpEncrypt.EncryCommand.busproSystemData)
                {
                    // The first 14 bytes of the bus packet are dropped: a 40-byte packet gives a
                    // 26-byte payload and, with header and checksum, a 46-byte frame. A packet
                    // under 14 bytes makes the size negative, and null is returned.
                    nLength = SendRenvetoFormatPacket.Length - 14;
                    returnData = new byte[nLength];
                    Array.Copy(SendRenvetoFormatPacket, 14, returnData, 0, returnData.Length);
                }
                else if (SendRenvetoFormatPacket != null)
                {
                    returnData = SendRenvetoFormatPacket;
                }

                // Header first, then encryption; both replace returnData through ref.
                HdludpEncrypt.AddEncryHeadPacketContentSendBuffer(ref returnData, command);
                RenvetoEncrySend.EncryWholePacketBeforeSend(ref returnData);


                return returnData;
            }
            catch
            {
                return null;
            }

        }


        public static void AddEncryHeadPacketContentSendBuffer(ref byte[] SendSourceBuffer, EncryCommand Command)
        {
            int nLength = 0;

            // For every command except busproSystemData, the payload comes from
            // GetSendDataViaCommand and the buffer passed in is replaced.
            byte[] returnData = RenvetoEncrySend.GetSendDataViaCommand(Command);


            if (Command == HdludpEncrypt.EncryCommand.busproSystemData)
                returnData = SendSourceBuffer;

            // A null time window becomes four zero bytes, so the header keeps its fixed size.
            if (BusPortTimeWindow == null)
            {
                BusPortTimeWindow = new byte[4];
            }

            if (returnData != null)
                nLength = returnData.Length;

            // Header fields fill bytes 0-15 and the payload starts at 16; the last four bytes stay
            // zero until the checksum is written.
            byte[] MakeDataArrays = new byte[HdludpEncrypt.EncryHeadLength + nLength];

            // Any exception, such as PhysicalMac not yet set, is only logged, and SendSourceBuffer
            // then stays as passed in.
            try
            {
                //把send指令赋值到变量nSendCommand里
                int nSendCommand = (int)Command;
                //offset 目前的接收端仅仅只有一个接收是否校验后面CHECKSUM的参数可以是0x01有的话才进行校验
                int nOffset = 0;
                MakeDataArrays[nOffset] = 1;
                //物理地址
                HdludpEncrypt.PhysicalMac.CopyTo(MakeDataArrays, 1);
                // Skips byte 0 and the six MAC bytes, so the send order lands at byte 7.
                nOffset += 7;
                MakeDataArrays[nOffset] = HdludpEncrypt.bSendOrder;
                nOffset++;
                HdludpEncrypt.BusPortTimeWindow.CopyTo(MakeDataArrays, nOffset);
                nOffset += HdludpEncrypt.BusPortTimeWindow.Length;
                MakeDataArrays[nOffset] = (byte)(nSendCommand & 0x00ff);
                nOffset++;
                MakeDataArrays[nOffset] = (byte)((nSendCommand & 0xff00) >> 8);

                nOffset++;
                // Payload length as two little-endian bytes at 14-15; the receiver adds 16 to find
                // the checksum. Lengths over 65535 lose their high bits.
                MakeDataArrays[nOffset] = (byte)(nLength & 0x00ff);
                nOffset++;
                MakeDataArrays[nOffset] = (byte)((nLength & 0xff00) >> 8);
                nOffset++;

                if (returnData != null)
                {
                    returnData.CopyTo(MakeDataArrays, nOffset);
                    nOffset += returnData.Length;
                }


                // These four requests leave with byte 0 set to 0 instead of 1, and that byte is
                // what DecryCompareHeadPacketContentSendBuffer uses as keyType.
                switch (Command)
                {
                    case EncryCommand.getSystemPasswordRequest:
                    case EncryCommand.setSystemPasswordRequest:
                    case EncryCommand.clientSystemServerKeyRequest:
                    case EncryCommand.notifySystemServerConnectRequest:
                        {
                            MakeDataArrays[0] = 0;
                        }
                        break;
                }

                // The checksum covers the whole frame while its last four bytes are still zero,
                // which equals the receiver's sum over header and payload. If it fails, those four
                // bytes stay zero.
                byte[] bChksum = HdludpEncrypt.checksum(MakeDataArrays, MakeDataArrays.Length);

                if (bChksum != null)
                    bChksum.CopyTo(MakeDataArrays, MakeDataArrays.Length - 4);

                SendSourceBuffer = MakeDataArrays;
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.ToString());
            }

        }


        public static byte[] DecryCompareHeadPacketContentSendBuffer(byte[] ReceiveSourceBuffer)
        {
            // Byte 0 of the received frame selects the key; values above 2 give null.
            byte[] encryPackageBytes = decryptByTea(ReceiveSourceBuffer, ReceiveSourceBuffer[0]);

            // Frames under 24 bytes are rejected before the length field is read.
            if (encryPackageBytes == null || encryPackageBytes.Length < 24)
                return null;

            int nLength = encryPackageBytes.Length;
            try
            {
                //把收到的数据长度赋值到变量nLength里，
                nLength = encryPackageBytes[14] + encryPackageBytes[15] * 256 + 16;

                // Example: length bytes 10, 0 give nLength 26, so at least 30 bytes are required
                // and bytes 26-29 are checked against the sum of bytes 0-25.
                if (encryPackageBytes.Length < nLength + 4)
                    return null;

                byte[] calcChecksum = new byte[nLength];

                Array.Copy(encryPackageBytes, 0, calcChecksum, 0, calcChecksum.Length);
                byte[] bChksum = HdludpEncrypt.checksum(calcChecksum, nLength);

                if (bChksum[0] == encryPackageBytes[nLength]
                    && bChksum[1] == encryPackageBytes[nLength + 1]
                    && bChksum[2] == encryPackageBytes[nLength + 2]
                    && bChksum[3] == encryPackageBytes[nLength + 3])
                {
                    // Returns the whole decrypted frame, including header and any block padding; a
                    // mismatch falls through to null.
                    return encryPackageBytes;
                }

            }
            catch
            {
                return null;
            }
            return null;
        }

        public static byte[] getStr(bool b, int n)
        {
            try
            {
                // 62 digits and letters; when b is true, the 32 printable symbols are added, for
                // 94 in all.
                String str = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";

                if (b)
                    str += "!\"#$%&'()*+,-./:;<=>?@[\\]^_`{|}~";


                StringBuilder RandStr = new StringBuilder();

                using (RandomNumberGenerator random = RandomNumberGenerator.Create())
                {
                    byte[] randomBytes = new byte[4];

                    for (int i = 0; i < n; i++)
                    {
                        random.GetBytes(randomBytes);
                        // Each character is picked by a fresh 32-bit random value modulo the set
                        // size.
                        int index = (int)(BitConverter.ToUInt32(randomBytes, 0) % (uint)str.Length);
                        RandStr.Append(str.Substring(index, 1));
                    }
                }

                // Any exception during generation or conversion gives null.
                return HDLUDP.StringToByte(RandStr.ToString());
            }
            catch
            {
                return null;
            }
        }

		
        public static uint[] byteToInt(byte[] content)
        {
            try
            {
                // Trailing bytes beyond a multiple of 4 are ignored; more than 32767 words makes
                // Convert.ToInt16 throw, and null is returned.
                int size = Convert.ToInt16(content.Length / 4);

                uint[] intBuffer = new uint[size];

                for (int i = 0; i < size; i++)
                {
                    int start = i * 4;

                    // Least significant byte first, matching the offset overload.
                    intBuffer[i] = transform(content[start]) | (transform(content[start + 1]) << 8) | ((transform(content[start + 2])) << 16) | (transform(content[start + 3]) << 24);

                }
                return intBuffer;
            }
            catch
            {
                return null;
            }
        }

		public static uint byteToUint(byte[] content)
        {
            UInt32 retValue = 0;

            // Little-endian: bytes 78 56 34 12 give 0x12345678, while null or fewer than four
            // bytes give 0.
            if (content != null && content.Length >= 4)
            {
                retValue = content[3];
                retValue <<= 8;
                retValue |= content[2];
                retValue <<= 8;
                retValue |= content[1];
                retValue <<= 8;
                retValue |= content[0];
            }

            return retValue;
        }

        public static void BuildConnectionWithServerBeforeStartWorking()
        {
            try
            {
                if (IsLockWholeSystem)
                {
                    // The encrypted session targets CsConst.myDestIP on port 6880.
                    ep = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(CsConst.myDestIP), 6880);

                    // Handshake order is the key request (3000) first, then the connect notice
                    // (3002), each followed by a 2-second wait. Replies are not checked here, and
                    // any exception is only logged.
                    byte[] sendData = ConvertorDataPacketToEncryFormat(null, HdludpEncrypt.EncryCommand.clientSystemServerKeyRequest);
                    CsConst.mySends.SendBufToRemote(sendData, CsConst.myDestIP);
                    HDLUDP.TimeBetwnNext(2000);

                    sendData = ConvertorDataPacketToEncryFormat(null, HdludpEncrypt.EncryCommand.notifySystemServerConnectRequest);
                    CsConst.mySends.SendBufToRemote(sendData, CsConst.myDestIP);
                    HDLUDP.TimeBetwnNext(2000);
                }

            }
            catch(Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
    }
}
