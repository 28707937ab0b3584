using Beldazo.Dataframes;
using Beldazo.TypeConversions;
using Xunit;

namespace BD_DAQ.Tests
{
    /// <summary>
    /// The frames put on the wire and read back from a reply.
    /// </summary>
    public class DataframesTests
    {
        [Fact]
        public void LowLevelCommandFramesDataWithLengthAndXorCheck()
        {
            var ll = new LowLevelCommand(0x0e);
            ll.Data.Add(0x01);
            ll.Data.AddRange(new byte[] { 0x10, 0x20 });

            Assert.Equal(new byte[] { 0x0e, 0x03, 0x01, 0x10, 0x20, 0x0e ^ 0x03 ^ 0x01 ^ 0x10 ^ 0x20 }, ll.ToArray());
        }

        [Fact]
        public void HighLevelCommandIsWrappedInCommand0x81()
        {
            var hl = new HighLevelCommand(0x06, new byte[] { 0x00, 0x01, 0x02, 0x0c });

            Assert.Equal(new byte[] { 0x81, 0x05, 0x06, 0x00, 0x01, 0x02, 0x0c, 0x81 ^ 0x05 ^ 0x06 ^ 0x00 ^ 0x01 ^ 0x02 ^ 0x0c }, hl.ToArray());
        }

        [Fact]
        public void ReplyIsParsedIntoData()
        {
            var ll = new LowLevelCommand(0x0c);
            ll.ByteArrayToCommand(new byte[] { 0x0c, 0x02, 0x05, 0x00, 0x0b });

            Assert.Equal(0x02, ll.DataLength);
            Assert.Equal(new byte[] { 0x05, 0x00 }, ll.Data.ToArray());
        }

        [Fact]
        public void HighLevelReadReplyKeepsAddressEchoBeforeTheBytes()
        {
            var hl = new HighLevelCommand(0x06, new byte[] { 0x10, 0x00, 0x00, 0x02 });
            hl.ByteArrayToCommand(new byte[] { 0x81, 0x07, 0x06, 0x10, 0x00, 0x00, 0x02, 0xAA, 0xBB, 0x00 });

            Assert.Equal(0x06, hl.CommandByte);
            Assert.Equal(new byte[] { 0x10, 0x00, 0x00, 0x02, 0xAA, 0xBB }, hl.Data.ToArray());
        }

        [Fact]
        public void UInt24ConvertsLeastSignificantByteFirst()
        {
            Assert.Equal(new byte[] { 0x56, 0x34, 0x12 }, new UInt24(0x123456u).GetBytes());
            Assert.Equal(70196.0, (double)new UInt24(0x34, 0x12, 0x01));
            Assert.Throws<System.Exception>(() => new UInt24(0x1000000u));
        }
    }
}
