using System;
using System.Linq;
using System.Text;
using DeviceCommon;
using Xunit;

namespace ZalteRo.Tests.DeviceCommon
{
    /// <summary>
    /// The frame the send path builds (HDLUDP.PackAndSend) and its check code (HDLUDP.Pack_crc).
    /// </summary>
    public class TransportPacketTests
    {
        /// <summary>
        /// The check code is CRC-16 with polynomial 0x1021 from 0, written high byte first:
        /// "123456789" gives the standard check value 0x31C3.
        /// </summary>
        [Fact]
        public void PackCrc_WritesTheCheckCodeBehindTheCheckedBytes()
        {
            byte[] buf = Encoding.ASCII.GetBytes("123456789").Concat(new byte[2]).ToArray();

            int crc = HDLUDP.Pack_crc(buf, 9);

            Assert.Equal(0x31C3, crc);
            Assert.Equal(new byte[] { 0x31, 0xC3 }, buf.Skip(9).ToArray());
        }

        /// <summary>
        /// A short frame: 16-byte head (local IP, the fixed marker, 0xAA 0xAA), then length (data
        /// + 11), source address and type, command, destination, data and the check code over
        /// everything from the length byte on. A big frame carries 0xFF and a two-byte data
        /// length instead, and no check code.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void PackAndSend_BuildsTheFrame(bool isBigPack)
        {
            CommonHelper.myLocalIP = "10.1.2.3";
            byte[] data = { 0x01, 0x64, 0x00, 0x00 };

            byte[] frame = HDLUDP.PackAndSend(data, 0x0031, 1, 5, isBigPack, true, 0x0C, 0x22, 0xFFFE);

            Assert.Equal(new byte[] { 10, 1, 2, 3 }, frame.Take(4).ToArray());
            Assert.Equal(new byte[] { 0xAA, 0xAA }, frame.Skip(14).Take(2).ToArray());
            Assert.Equal(new byte[] { 0x0C, 0x22, 0xFF, 0xFE, 0x00, 0x31, 1, 5 }, frame.Skip(17).Take(8).ToArray());
            if (!isBigPack)
            {
                Assert.Equal(16 + 15, frame.Length);
                Assert.Equal(15, frame[16]);
                Assert.Equal(data, frame.Skip(25).Take(4).ToArray());
                byte[] check = frame.Skip(16).ToArray();
                global::Shared.CRC.ConCRC(ref check, 0, check.Length - 2);
                Assert.Equal(check.Skip(13).ToArray(), frame.Skip(29).ToArray());
            }
            else
            {
                Assert.Equal(0xFF, frame[16]);
                Assert.Equal(new byte[] { 0x00, 0x04 }, frame.Skip(25).Take(2).ToArray());
                Assert.Equal(data, frame.Skip(27).Take(4).ToArray());
            }
        }
    }
}
