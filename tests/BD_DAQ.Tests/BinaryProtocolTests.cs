using System;
using System.Collections.Generic;
using System.IO;
using BD_DAQ.Properties;
using Beldazo.Datalogger;
using Beldazo.Helpers;
using Xunit;

namespace BD_DAQ.Tests
{
    /// <summary>
    /// The .bin file of a downloaded session, written and read back.
    /// </summary>
    public class BinaryProtocolTests
    {
        private static DataloggerValue Value(DateTime spezTimeStamp, float spezPressure, float spezTemperature)
        {
            var value = new DataloggerValue { ScaledPressure = spezPressure, ScaledTemperature = spezTemperature };
            value.SetTimeStamp(spezTimeStamp.ToOADate());
            return value;
        }

        [Fact]
        public void EntryAndValuesComeBackFromBinFile()
        {
            var folder = Path.Combine(Path.GetTempPath(), "BD_DAQ.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The raw setting, read without the getter that would make the default folder.
            var oldPath = Settings.Default["LocalStoragePath"];
            try
            {
                Settings.Default.LocalStoragePath = folder;
                var start = new DateTime(2024, 3, 5, 14, 7, 9, 120);
                var values = new List<DataloggerValue>
                {
                    Value(start, 1.5f, 21.25f),
                    Value(start.AddMilliseconds(20), -0.0023f, 21.5f),
                    Value(start.AddMilliseconds(980), 1013.25f, -3.75f),
                };
                // Start address 0: Count is then (end - start) / 12 without the device.
                var written = new DataloggerLeakageTableEntry(0, 36, 100748596, values[0], values[2], 237, 32, 7, 1, -1f, 10f,
                    2.5f, 5f, 95f, "Prüfpunkt 7", true, -0.0023f, 1013.25f);

                string path;
                using (IProtocol protocol = new ClassBinaryProtocol())
                {
                    Assert.True(protocol.InitFilePath(written.StartAddress, written.EndAddress, 1));
                    path = protocol.TargetPath;
                    protocol.AppendEntryContent(4711u, written);
                    foreach (var value in values)
                        protocol.AppendDataloggerValue(value);
                    protocol.CloseFile();
                }
                Assert.Equal(Path.Combine(folder, "1_pages_000000_000024.bin"), path);

                uint serial = 0;
                var read = new DataloggerLeakageTableEntry();
                var readValues = new List<DataloggerValue>();
                using (IProtocol protocol = new ClassBinaryProtocol())
                {
                    protocol.ReadEntryContentFromFile(path, ref serial, ref read);
                    // One variable for all values, as the PC list's loader reads them.
                    var value = new DataloggerValue();
                    while (protocol.ReadNextDataloggerValue(ref value))
                    {
                        readValues.Add(value);
                    }
                    protocol.CloseFile();
                    protocol.CloseFile();
                }

                Assert.Equal(4711u, serial);
                Assert.Equal(path, read.TargetFileName);
                Assert.Equal(written.StartAddress, read.StartAddress);
                Assert.Equal(written.EndAddress, read.EndAddress);
                Assert.Equal(3u, read.Count);
                Assert.Equal(written.SerialNumberModul, read.SerialNumberModul);
                Assert.Equal(written.StartValue.TimeStamp, read.StartValue.TimeStamp);
                Assert.Equal(written.EndValue.TimeStamp, read.EndValue.TimeStamp);
                Assert.Equal(written.HartPressureUnitModule, read.HartPressureUnitModule);
                Assert.Equal(written.HartTemperatureUnitDm01, read.HartTemperatureUnitDm01);
                Assert.Equal(written.HartPressureUnitDm01, read.HartPressureUnitDm01);
                Assert.Equal(written.HartPressureKindModule, read.HartPressureKindModule);
                Assert.Equal(written.LowerPressureRangeModule, read.LowerPressureRangeModule);
                Assert.Equal(written.UpperPressureRangeModule, read.UpperPressureRangeModule);
                Assert.Equal(written.LeakageStartPressure, read.LeakageStartPressure);
                Assert.Equal(written.LeakageLowerLimitInPercent, read.LeakageLowerLimitInPercent);
                Assert.Equal(written.LeakageUpperLimitInPercent, read.LeakageUpperLimitInPercent);
                Assert.Equal(written.MinimumPressure, read.MinimumPressure);
                Assert.Equal(written.MaximumPressure, read.MaximumPressure);
                Assert.Equal(written.LeakageTag, read.LeakageTag);
                Assert.Equal(written.LeakageResult, read.LeakageResult);

                Assert.Equal(values.Count, readValues.Count);
                for (var i = 0; i < values.Count; i++)
                {
                    Assert.Equal(values[i].TimeStamp, readValues[i].TimeStamp);
                    Assert.Equal(values[i].ScaledPressure, readValues[i].ScaledPressure);
                    Assert.Equal(values[i].ScaledTemperature, readValues[i].ScaledTemperature);
                }
                Assert.Equal(120, readValues[0].TimeStamp.Millisecond);
            }
            finally
            {
                Settings.Default["LocalStoragePath"] = oldPath;
                Directory.Delete(folder, true);
            }
        }
    }
}
