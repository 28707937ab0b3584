/*
 * Runs the ClassDl01 jobs against FakeLogger and checks what they read back and which frames they
 * send, both in order and by content. The constructor opens the port on the fake, then empties
 * Sent and subscribes to OnCommunication. As a result, Commands, the Sent indexes and the events
 * in each test count only that test's own calls. Logger memory is filled with Store, and memory
 * reads of addresses that were never stored come back as 0xFF.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Beldazo.Datalogger;
using Beldazo.Helpers;
using Beldazo.PressureDevices;
using Xunit;

namespace BD_DAQ.Tests
{
    /// <summary>
    /// The device jobs through ClassDl01, over a logger that checks the frames sent and answers them.
    /// </summary>
    public class DeviceJobsTests
    {
        private readonly ClassDl01 dl01 = ProgramServices.Dl01;
        private readonly FakeLogger logger = new FakeLogger();
        private readonly List<CommunicationType> events = new List<CommunicationType>();

        public DeviceJobsTests()
        {
            // FakeLogger looks up answers by key and throws for any command with no entry, so the
            // answers needed while opening are set before OpenPort.
            logger.HighLevel[0x02] = new byte[] { 0x01, 0x0D };
            logger.LowLevel[0x10] = new byte[] { 0x00 };
            dl01.OpenPort(logger, "/dev/ttyS0", 38400);
            logger.Sent.Clear();
            dl01.OnCommunication += (s, e) => events.Add(e.CommType);
        }

        [Fact]
        public void OpenPortReadsModuleInfoSettingsAndRecordedCount()
        {
            // In Bytes an int becomes one byte, a ushort two, a float or uint four, and the ulong
            // serial eight.
            logger.LowLevel[0x0D] = FakeLogger.Bytes(0, 0, (ushort)0x0104, 4711230ul, (ushort)2023, 3, 17, 0f, 10f, 7, 0, -20f, 80f, 32);
            logger.LowLevel[0x12] = FakeLogger.Bytes("VALVE.07", 0.5f, 2f, 0, 120u);
            // 14.05.2025 10:32:15, bar, °C, English, 1/s, auto off 3, mode 0, interval 1, 08:00,
            // no delete, buttons 1/2, backlight 3, brightness 7, 0..10 bar (HART 7), 318 values,
            // table index 3, serial 2301457, firmware 3.2, multiplier 5, damping 2
            logger.LowLevel[0x0B] = FakeLogger.Bytes(14, 5, 25, 10, 32, 15, 1, 0, 0, 1, 3, 0, 1, 8, 0, 0, 1, 2, 3, 7, 0f, 10f, 7, 318u, (ushort)3, 2301457u, 3, 2, 5, 2);
            logger.LowLevel[0x05] = new byte[] { 3 };
            logger.LowLevel[0x06] = FakeLogger.Bytes(318u);
            // The production date asserted below comes from these memory bytes at 0x4D, through
            // the HL06 memory read in the command list.
            logger.Store(0x4d, FakeLogger.Bytes(17, 3, 23, 9, 30));

            dl01.ReadModuleInfo();
            dl01.ReadDeviceSettings();
            uint count = dl01.ReadDataloggerRecordedValues();

            Assert.Equal("LL0D LL12 LL0B LL05 LL06 HL06 LL06", logger.Commands);
            Assert.Equal(4711230ul, dl01.ModuleInfo.SerialNumber);
            Assert.Equal(80f, dl01.ModuleInfo.NominalTemperatureUpper);
            Assert.Equal("°C", HartUnit.Units[dl01.ModuleInfo.TemperatureUnit]);
            Assert.Equal(2301457u, dl01.DeviceSettings.SerialNumber);
            Assert.Equal("bar", HartUnit.Units[dl01.DeviceSettings.PressureUnitHartIndex]);
            // The brightness byte 7 reads back as 70.
            Assert.Equal(70, dl01.DeviceSettings.BacklightBrightness);
            Assert.Equal(2, dl01.DeviceSettings.DampingTime);
            Assert.Equal(new DateTime(2023, 3, 17, 9, 30, 0), dl01.DeviceSettings.ProductionDate);
            Assert.Equal("VALVE.07", dl01.LeakageSettings.LeakageTag);
            Assert.Equal(120, dl01.LeakageSettings.LeakageLength);
            Assert.Equal(318u, count);
        }

        [Fact]
        public void MenuSettingsAndCalibrationAreWritten()
        {
            // Each write command gets the same four-byte answer; the contents of these answers are
            // not asserted.
            foreach (byte code in new byte[] { 0x0A, 0x06, 0x0F, 0x11, 0x09, 0x07, 0x08 })
                logger.LowLevel[code] = FakeLogger.Bytes(318u);
            // "psi" is stored with five zero bytes after it, so ReadUserUnit returns trailing
            // NULs, which the assertion below trims.
            logger.Store(0x26, FakeLogger.Bytes("psi", 0, 0, 0, 0, 0, 14.5f));
            logger.HighLevel[0x07] = new byte[] { 0 };

            dl01.WriteMenuSettings(14, 5, 25, 10, 32, 15, 1, 0, 1, 1, 3, 0, 1, 8, 0, 0, 1, 2, 6, 5, 5, 4);
            dl01.WriteDeviceLeakageSettings("VALVE.07", 1f, 3f, 180);
            dl01.WriteUserUnit("psi", 14.5f);
            string unit = dl01.ReadUserUnit();
            float factor = dl01.ReadUserUnitCorrectionFactor();
            dl01.SetUserOffset();
            dl01.ResetUserOffset();
            dl01.WriteFactorySettings(2301458, new DateTime(2023, 3, 17, 9, 30, 0));

            Assert.Equal("LL0A LL0F LL11 LL09 HL06 HL06 LL07 LL08 HL07 HL07", logger.Commands);
            // Skip(2) drops the command byte and the length byte of a low-level frame; the
            // high-level frames below skip three bytes: the 0x81, the length and the code.
            Assert.Equal(FakeLogger.Bytes(14, 5, 25, 10, 32, 15, 1, 0, 1, 1, 3, 0, 1, 8, 0, 0, 1, 2, 6, 5, 5, 4), logger.Sent[0].Skip(2).Take(22));
            Assert.Equal(FakeLogger.Bytes("VALVE.07"), logger.Sent[1].Skip(2).Take(8));
            Assert.Equal(FakeLogger.Bytes(1f, 3f, 180u), logger.Sent[2].Skip(2).Take(12));
            Assert.Equal(FakeLogger.Bytes("psi", 0, 0, 0, 0, 0, 14.5f), logger.Sent[3].Skip(2).Take(12));
            Assert.Equal(FakeLogger.Bytes(0x0D, 0, 0, 4, 2301458u), logger.Sent[8].Skip(3).Take(8));
            // The production date goes out as day, month, two-digit year, hour and minute.
            Assert.Equal(FakeLogger.Bytes(0x4D, 0, 0, 5, 17, 3, 23, 9, 30), logger.Sent[9].Skip(3).Take(9));
            Assert.Equal("psi", unit.TrimEnd('\0'));
            Assert.Equal(14.5f, factor);
            Assert.Equal(CommunicationType.CommunicationStoped, events.Last());
        }

        [Fact]
        public void EntriesAreReadFromTheIndexTable()
        {
            var start = new DateTime(2025, 5, 12, 9, 15, 0);
            logger.LowLevel[0x0C] = FakeLogger.Bytes((ushort)2);
            logger.LowLevel[0x0E] = new byte[] { 0 };
            // Two sessions of 3 and 2 values, each an index entry of 53 bytes.
            for (int i = 0; i < 5; i++)
                logger.Store((uint)(0x200 + 12 * i), FakeLogger.Value(start.AddSeconds(5 * i), 6f - i, 21.5f));
            // Records are 12 bytes apart: six date and time bytes, a float pressure and a short
            // temperature. The first entry spans 0x200 to 0x218, records 0 to 2, so its count is
            // 3. The second spans 0x224 to 0x230, records 3 and 4, so its count is 2, and it ends
            // 20 seconds after start.
            logger.Store(dl01.ADR_START_INDEX_TABLE, FakeLogger.Bytes(0x200u, 0x218u, 4711230u, 0f, 10f, 7, 0, 7, 32, 6f, 0.5f, 2f, "VALVE.07", 1, 4f, 6f));
            // This entry is placed 53 bytes on, right after the first one, whose fields add up to
            // 53 bytes.
            logger.Store(dl01.ADR_START_INDEX_TABLE + 53, FakeLogger.Bytes(0x224u, 0x230u, 4711231u, 0f, 16f, 7, 0, 7, 32, 6f, 0.5f, 2f, "VALVE.08", 1, 1f, 2f));

            ushort count = dl01.GetEntriesCount();
            // Remote and Run each send LL0E; the data byte is 1 for Remote and 0 for Run, as the
            // asserts on Sent[1] and Sent[8] show.
            dl01.SetDeviceState(DataloggerState.Remote);
            // The controls stay off while the device is under the program's control.
            Assert.Equal(CommunicationType.LogStart, events.Last());
            uint address = dl01.ADR_START_INDEX_TABLE;
            var entries = new List<DataloggerLeakageTableEntry>();
            for (int i = 0; i < count; i++)
                entries.Add(dl01.ReadDataloggerTableEntryByAddress<DataloggerLeakageTableEntry>(ref address));
            dl01.SetDeviceState(DataloggerState.Run);

            Assert.Equal("LL0C LL0E HL06 HL06 HL06 HL06 HL06 HL06 LL0E", logger.Commands);
            Assert.Equal(new byte[] { 1 }, logger.Sent[1].Skip(2).Take(1));
            Assert.Equal(new byte[] { 0 }, logger.Sent[8].Skip(2).Take(1));
            Assert.Equal(new[] { 3u, 2u }, entries.Select(e => e.Count));
            Assert.Equal(start, entries[0].StartValue.TimeStamp);
            Assert.Equal(start.AddSeconds(20), entries[1].EndValue.TimeStamp);
            Assert.Equal(4711231u, entries[1].SerialNumberModul);
            // The second entry's range floats, 0 and 16, are written with four decimals.
            Assert.Equal("0.0000..16.0000 bar", entries[1].PressureRangeFormated);
            // The list is enabled again only on CommunicationStoped.
            Assert.Equal(CommunicationType.CommunicationStoped, events.Last());
            // The whole table, without a progress bar, as entries of the base type.
            Assert.Equal(new[] { 3u, 2u }, dl01.ReadDataloggerTableIndizes<DataloggerTableEntry>(null).Select(e => e.Count));
        }

        [Fact]
        public void ValuesAreReadByNumberAcrossPagesAndAFailedReadIsThrown()
        {
            var stamp = new DateTime(2025, 5, 12, 9, 15, 0);
            // Record 22 starts the second page of generation 2.
            logger.Store(1024, FakeLogger.Value(stamp, 6f, 21.5f));

            // Only address 1024 holds this stamp; any other address reads 0xFF.
            Assert.Equal(stamp, dl01.ReadDataloggerValue(22).TimeStamp);

            uint address = 1024;
            // With the fake closed, SendCommand throws InvalidOperationException; the read lets
            // the exception through and leaves address unchanged.
            logger.CloseComm();
            Assert.Throws<InvalidOperationException>(() => dl01.ReadDataloggerValues(ref address, 2));
            Assert.Equal(1024u, address);
        }

        [Fact]
        public void PortThatFailedToOpenIsClosedWithoutError()
        {
            // A port that was never opened is closed without an exception and still reports that
            // it is not opened.
            var port = new ClassCommunicationDevice();

            port.CloseComm();

            Assert.False(port.IsOpened);
        }
    }
}
