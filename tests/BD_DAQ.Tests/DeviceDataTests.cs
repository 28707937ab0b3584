/*
 * Checks that the settings parsers read fields whose place or presence depends on the device
 * generation and the firmware minor version.
 */
using Beldazo.PressureDevices;
using Xunit;

namespace BD_DAQ.Tests
{
    /// <summary>
    /// The layouts of the device replies that differ by generation and firmware.
    /// </summary>
    public class DeviceDataTests
    {
        public DeviceDataTests()
        {
            // xUnit builds a new instance for each test, so this runs before every test.
            ProgramServices.EnsureRegistered();
        }

        [Fact]
        public void LeakageSettingsOfFirstGenerationHaveA16BitLength()
        {
            // The last two bytes are the ushort 300, little-endian.
            var settings = new ClassDeviceLeakageSettings(FakeLogger.Bytes("AB", 0, 0, 0, 0, 0, 0, 1f, 2.5f, 0, (ushort)300));

            Assert.Equal("AB", settings.LeakageTag);
            Assert.Equal(2.5f, settings.LeakageUpperLimit);
            Assert.Equal(300, settings.LeakageLength);
        }

        [Theory]
        [InlineData(3, 5, 0)]
        [InlineData(6, 5, 4)]
        public void ShortSettingsCarryDampingFromFirmware26On(int spezMinor, int spezMultiplier, int spezDamping)
        {
            // Only the last byte, the minor version, differs: with 3 the damping reads 0 and with
            // 6 it reads 4, while the multiplier stays 5.
            var settings = new ClassDeviceSettings(FakeLogger.Bytes(14, 5, 25, 10, 32, 15, 1, 0, 0, 1, 3, 0, 1, 8, 0, 0, 1, 2, 3, 7, 5, 4, 2, spezMinor));

            Assert.Equal(2, settings.FirmwareRevisionMajor);
            Assert.Equal(spezMultiplier, settings.DataloggerEventMultiplier);
            Assert.Equal(spezDamping, settings.DampingTime);
        }
    }
}
