using Beldazo.Dataframes;
using Beldazo.TypeConversions;
using Xunit;

namespace BD_DAQ.Tests
{
    /// <summary>
    /// The 24-bit addresses that the frames carry.
    /// </summary>
    public class DataframesTests
    {
        [Fact]
        public void UInt24ConvertsLeastSignificantByteFirst()
        {
            Assert.Equal(new byte[] { 0x56, 0x34, 0x12 }, new UInt24(0x123456u).GetBytes());
            Assert.Equal(70196.0, (double)new UInt24(0x34, 0x12, 0x01));
            Assert.Throws<System.Exception>(() => new UInt24(0x1000000u));
        }
    }
}
