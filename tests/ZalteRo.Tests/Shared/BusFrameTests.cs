/*
 * Builds frames with Target.SendBytes and checks their layout and check code against fixed byte
 * values, and checks CRC.ConCRC on its own.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using Shared;
using Xunit;

namespace ZalteRo.Tests.Shared
{
    /// <summary>
    /// The packet a Target puts on the bus: header, addresses, operation code, payload, check code.
    /// </summary>
    public class BusFrameTests
    {
        [Fact]
        public void CheckCode_OfTheCatalogueInput_Is31C3_HighByteFirst()
        {
            // The two bytes after the nine input bytes receive the code ConCRC writes. "123456789"
            // giving 0x31C3 is the standard check value of CRC-16/XMODEM.
            byte[] data = new byte[11];
            Encoding.ASCII.GetBytes("123456789").CopyTo(data, 0);

            CRC.ConCRC(ref data, 0, 9);

            Assert.Equal(0x31, data[9]);
            Assert.Equal(0xC3, data[10]);
        }

        [Fact]
        public void ShortFrame_CarriesAddressesCodeAndPayload_AndChecksFromTheLengthByte()
        {
            Target target = new Target(new IPEndPoint(IPAddress.Loopback, 6000))
            {
                Command = Command.SetSingleLight,
                SubnetID = 1,
                DeviceID = 12,
                AddData = new byte[] { 3, 100, 0, 0 },
            };

            byte[] frame = target.SendBytes;

            // The frame is 31 bytes: 16 bytes before the length byte, plus its value 15, which
            // counts 9 header bytes, 4 payload bytes and 2 check bytes.
            Assert.Equal(31, frame.Length);
            Assert.Equal(new byte[] { 0xAA, 0xAA, 15, 0xFC, 0xFC, 0xFF, 0xFC, 0x00, 0x31, 1, 12, 3, 100, 0, 0 },
                frame.Skip(14).Take(15).ToArray());
            byte[] check = (byte[])frame.Clone();
            // Recomputing the code over the clone must change nothing. That shows the code covers
            // the bytes from the length byte up to itself and sits in the last two bytes.
            CRC.ConCRC(ref check, 16, check.Length - 2);
            Assert.Equal(check, frame);
        }

        [Fact]
        public void Frame_StartsWithTheAddressThisMachineSendsFrom()
        {
            Target target = new Target(new IPEndPoint(IPAddress.Loopback, 6000))
            {
                Command = Command.SetSingleLight,
                SubnetID = 1,
                DeviceID = 12,
                AddData = new byte[] { 3, 100, 0, 0 },
            };

            Assert.Equal(new byte[] { 127, 0, 0, 1 }, target.SendBytes.Take(4).ToArray());
        }

        /// <summary>
        /// At 68 bytes the short form still fits: the length byte is 11 + 68 = 79, and the frame is
        /// 16 + 79 = 95 bytes. From 69 on, the length byte is 0xFF, the real length goes high byte
        /// first in bytes 25 and 26, and the payload ends the frame. Example: 300 puts 1 and 44
        /// there, giving 25 + 2 + 300 = 327 bytes.
        /// </summary>
        [Theory]
        [InlineData(68, 95, 79)]
        [InlineData(69, 96, 0xFF)]
        [InlineData(300, 327, 0xFF)]
        public void PayloadsOver68Bytes_GoInTheLongFrame_WithATwoByteLengthAndNoCheckCode(int payload, int frameLength, int lengthByte)
        {
            byte[] addData = new byte[payload];
            addData[payload - 1] = 0x5A;
            Target target = new Target { Command = Command.SetScene, SubnetID = 1, DeviceID = 2, AddData = addData };

            byte[] frame = target.SendBytes;

            Assert.Equal(frameLength, frame.Length);
            Assert.Equal(lengthByte, frame[16]);
            if (lengthByte == 0xFF)
            {
                Assert.Equal(payload / 256, frame[25]);
                Assert.Equal(payload % 256, frame[26]);
                Assert.Equal(0x5A, frame[frame.Length - 1]);
            }
        }
    }
}
