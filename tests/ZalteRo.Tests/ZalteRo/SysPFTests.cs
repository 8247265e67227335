/*
 * Pins down RENVETOSysPF's text and byte conversions: EIB group addresses in both directions,
 * dotted IP text to bytes and back, and a 13-digit time stamp to a DateTime.
 */
using System;
using System.Linq;
using Xunit;

namespace ZalteRo.Tests.ZalteRo
{
    public class SysPFTests
    {
        [Theory]
        [InlineData(0x00, 0, "0/0/0")]
        [InlineData(0x0A, 200, "1/2/200")]
        [InlineData(0xFF, 250, "31/7/250")]
        public void EIBGroupAddress_ArrayAndString_AreEachOthersInverse(byte high, byte low, string text)
        {
            // The cases fit a main group in the top five bits of the first byte and a middle group
            // in its low three: 0x0A = 1*8 + 2 gives 1/2, and 0xFF = 31*8 + 7 gives 31/7.
            Assert.Equal(text, RENVETOSysPF.EIBArrayGroupAddressConvertToString(high, low));
            Assert.Equal(new byte[] { high, low }, RENVETOSysPF.EIBGroupAddressConvertToArray(text));
        }

        /// <summary>
        /// Each text breaks one limit: a main group above 31, a middle group above 7, a sub group
        /// above 255, two parts instead of three, or parts that are not numbers.
        /// </summary>
        [Theory]
        [InlineData("32/0/1")]
        [InlineData("1/8/1")]
        [InlineData("1/2/256")]
        [InlineData("1/2")]
        [InlineData("a/b/c")]
        public void EIBGroupAddressConvertToArray_OutOfRangeOrMalformed_GivesNull(string text)
        {
            Assert.Null(RENVETOSysPF.EIBGroupAddressConvertToArray(text));
        }

        [Fact]
        public void IpText_ToBytesAndBack()
        {
            // The second argument is the separator the text is split on.
            byte[] ip = RENVETOSysPF.StringToByteArray("192.168.1.10", '.');
            Assert.Equal(new byte[] { 192, 168, 1, 10 }, ip);
            Assert.Equal("192.168.1.10", RENVETOSysPF.ByteArrayToString(ip.ToList()));
        }

        [Fact]
        public void GetDateTime_ReadsA13DigitTimeStamp()
        {
            DateTime utc = new DateTime(2020, 1, 2, 3, 4, 5, 678, DateTimeKind.Utc);
            // The last three digits, 678, become the milliseconds. Converting with ToUniversalTime
            // keeps the comparison independent of the runner's time zone when the result is in
            // local time.
            Assert.Equal(utc, RENVETOSysPF.GetDateTime(1577934245678).ToUniversalTime());
        }
    }
}
