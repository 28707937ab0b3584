/*
 * Checks how a low-level command wraps another command's data, and how the 24-bit integer, the
 * 24-bit float and the time-span converter turn values into bytes and text.
 */
using System;
using System.Globalization;
using Beldazo.Dataframes;
using Beldazo.Datalogger;
using Beldazo.TypeConversions;
using Xunit;

namespace BD_DAQ.Tests
{
    /// <summary>
    /// The frames and the number and time types that they carry.
    /// </summary>
    public class DataframesTests
    {
        [Fact]
        public void LowLevelCommandTakesTheDataOfAnotherCommand()
        {
            // The inner command's code 6 comes first, then its two data bytes.
            var command = new LowLevelCommand(new HighLevelCommand(6, new byte[] { 1, 2 }));

            Assert.Equal(new byte[] { 6, 1, 2 }, command.Data.ToArray());
        }

        [Fact]
        public void UInt24ConvertsLeastSignificantByteFirst()
        {
            // The byte constructor reads the bytes in the same order: 0x34, 0x12, 0x01 is
            // 0x011234, which is 70196.
            Assert.Equal(new byte[] { 0x56, 0x34, 0x12 }, new UInt24(0x123456u).GetBytes());
            Assert.Equal(70196.0, (double)new UInt24(0x34, 0x12, 0x01));
            // 0x1000000 is one past the largest 24-bit value, and 65536 × 65536 is 2^32, so both
            // throw; Assert.Throws requires exactly System.Exception.
            Assert.Throws<System.Exception>(() => new UInt24(0x1000000u));
            Assert.Throws<System.Exception>(() => new UInt24(65536u) * new UInt24(65536u));
            Assert.Equal("70196", new UInt24(70196u).ToString());
            Assert.Equal("11234", new UInt24(70196u).ToString("X"));
            Assert.Equal("70196", new UInt24(70196u).ToString(CultureInfo.InvariantCulture));
            Assert.Equal("70,196", new UInt24(70196u).ToString("N0", CultureInfo.InvariantCulture));
        }

        [Fact]
        public void Float24KeepsTheExponentOfPowersOfTwoAndCarriesARoundedMantissa()
        {
            var four = new float24(4.0);
            var almostTwo = new float24(1.99999);

            // 1.99999 rounds up to 2, so its mantissa bytes are zero and its high byte is one
            // below that of 4.
            Assert.Equal(new byte[] { 0, 0, 0x81 }, new[] { four.LowByte, four.MidByte, four.HighByte });
            Assert.Equal(new byte[] { 0, 0, 0x80 }, new[] { almostTwo.LowByte, almostTwo.MidByte, almostTwo.HighByte });
        }

        [Fact]
        public void TimespanConverterWithoutCultureUsesTheCurrentOne()
        {
            // The expected text uses the current culture's full date-time pattern, so the test
            // holds under any culture.
            var value = new DataloggerValue(FakeLogger.Value(new DateTime(2025, 5, 12, 9, 15, 0), 6f, 21.5f), 0);

            Assert.Equal(new DateTime(2025, 5, 12, 9, 15, 0).ToString(CultureInfo.CurrentCulture.DateTimeFormat.FullDateTimePattern),
                new DataloggerTimespanConverter().ConvertTo(value, typeof(string)));
        }
    }
}
