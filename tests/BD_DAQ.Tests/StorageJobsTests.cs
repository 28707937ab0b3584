/*
 * Drives the storage views' private click handlers and workers by reflection against a fake
 * logger, then checks the files written to a temp folder and the frames the logger received. Each
 * test instance points the LocalStoragePath setting at its own new folder and opens the shared
 * dl01 port over its own fake logger; Dispose restores the setting and deletes the folder. Session
 * stores values on the fake logger and builds the matching table entry. Download feeds that entry
 * through UCDeviceStorage's saving method, and ReadBin reads a binary file back for the checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BD_DAQ.GUI;
using BD_DAQ.Properties;
using Beldazo.Datalogger;
using Beldazo.Helpers;
using Beldazo.PressureDevices;
using Xunit;

namespace BD_DAQ.Tests
{
    /// <summary>
    /// Downloads, exports and the PC list, through the views' own workers over a logger that
    /// answers the frames.
    /// </summary>
    public class StorageJobsTests : IDisposable
    {
        /// <summary>
        /// Base time of every session; timestamps are checked as millisecond offsets from it.
        /// </summary>
        private static readonly DateTime T = new DateTime(2025, 5, 12, 9, 15, 0);
        /// <summary>
        /// The program's shared instance, so settings and handlers changed here outlast the test;
        /// the constructor subscribes to its events anew for each test.
        /// </summary>
        private readonly ClassDl01 dl01 = ProgramServices.Dl01;
        private readonly FakeLogger logger = new FakeLogger();
        private readonly List<CommunicationType> events = new List<CommunicationType>();
        /// <summary>
        /// A new folder per test instance, so the file-name checks never meet another test's
        /// exports.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "BD_DAQ.Tests." + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the setting from
        /// before the constructor redirects it.
        /// </summary>
        private readonly object oldPath = Settings.Default["LocalStoragePath"];

        public StorageJobsTests()
        {
            Directory.CreateDirectory(folder);
            Settings.Default.LocalStoragePath = folder;
            // Answers the fake logger returns for these frame codes while the port opens.
            logger.HighLevel[0x02] = new byte[] { 0x01, 0x0D };
            logger.LowLevel[0x10] = new byte[] { 0x00 };
            dl01.OpenPort(logger, "/dev/ttyS0", 38400);
            // Drops the frames sent while opening, so each test indexes Sent from its own first
            // frame.
            logger.Sent.Clear();
            dl01.OnCommunication += (s, e) => events.Add(e.CommType);
        }

        public void Dispose()
        {
            Settings.Default["LocalStoragePath"] = oldPath;
            Directory.Delete(folder, true);
        }

        internal static object Call(object spezTarget, string spezMethod, params object[] spezArgs)
        {
            // A wrong name leaves GetMethod null and fails with NullReferenceException; an
            // exception thrown inside the method arrives wrapped in TargetInvocationException,
            // which is why callers read InnerException.
            return spezTarget.GetType().GetMethod(spezMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(spezTarget, spezArgs);
        }

        internal static T Field<T>(object spezTarget, string spezField)
        {
            // Reads a private field declared on the target's own type; the cast throws if the
            // field holds another type.
            return (T)spezTarget.GetType().GetField(spezField, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(spezTarget);
        }

        /// <summary>
        /// A session on the logger whose values lie at 0x200 on, 12 bytes each.
        /// </summary>
        private DataloggerLeakageTableEntry Session(params DateTime[] spezTimes)
        {
            // Pressure falls by one per value (6, 5, 4 and so on) while the temperature stays at
            // 21.5.
            var values = spezTimes.Select((t, i) => FakeLogger.Value(t, 6f - i, 21.5f)).ToArray();
            for (int i = 0; i < values.Length; i++)
                logger.Store((uint)(0x200 + 12 * i), values[i]);
            // The end address is that of the last value: three values give 0x200 + 2 × 12 = 0x218,
            // which appears in the CSV names as 000218.
            return new DataloggerLeakageTableEntry(0x200, (uint)(0x200 + 12 * (values.Length - 1)), 4711230,
                new DataloggerValue(values[0], 0), new DataloggerValue(values.Last(), 0), 7, 32, 7, 0, 0f, 10f,
                6f, 0.5f, 2f, "VALVE.07", true, 1f, 6f);
        }

        private void Download(DataloggerLeakageTableEntry spezEntry, IProtocol spezProtocol)
        {
            var storage = new UCDeviceStorage();
            storage.Device = logger;
            Field<List<DataloggerLeakageTableEntry>>(storage, "entries").Add(spezEntry);
            // Invoke writes by-reference arguments back into this array, so args[3] holds what the
            // method left in its fourth parameter if that is ref or out; the test expects false.
            var args = new object[] { 0, spezProtocol, new BackgroundWorker { WorkerReportsProgress = true }, false };
            Call(storage, "ProcessDataSaving", args);
            Assert.False((bool)args[3]);
        }

        /// <summary>
        /// Runs the job and answers each dialog that it opens with Yes, which a save dialog takes
        /// as Cancel; returns the dialogs' titles.
        /// </summary>
        private static List<string> Answering(Action spezJob)
        {
            var dialogs = new List<string>();
            // A WinForms timer ticks through the message loop that a modal dialog runs, so it
            // fires while the job waits on a dialog.
            using (var answer = new Timer { Interval = 50 })
            {
                answer.Tick += (s, e) =>
                {
                    // OpenForms is copied first because setting DialogResult closes the modal
                    // form, which changes the collection.
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        dialogs.Add(form.Text);
                        form.DialogResult = DialogResult.Yes;
                    }
                };
                answer.Start();
                spezJob();
            }
            return dialogs;
        }

        private static List<DataloggerValue> ReadBin(string spezPath, DataloggerLeakageTableEntry spezEntry)
        {
            uint serial = 0;
            var values = new List<DataloggerValue>();
            using (IProtocol protocol = new ClassBinaryProtocol())
            {
                // The serial read through ref is dropped, so tests check the entry's own
                // SerialNumberModul instead.
                protocol.ReadEntryContentFromFile(spezPath, ref serial, ref spezEntry);
                var value = new DataloggerValue();
                while (protocol.ReadNextDataloggerValue(ref value))
                    values.Add(value);
            }
            return values;
        }

        [Fact]
        public void DownloadWritesBinFileAndSpreadsValuesOfOneSecond()
        {
            // 50 values a second carry the same second: the download spreads them 20 ms apart.
            var entry = Session(T, T, T, T.AddSeconds(1), T.AddSeconds(1), T.AddSeconds(1));
            IProtocol protocol = new ClassBinaryProtocol();
            protocol.InitFilePath(entry.StartAddress, entry.EndAddress, 1);

            Download(entry, protocol);

            var read = new DataloggerLeakageTableEntry();
            var values = ReadBin(protocol.TargetPath, read);
            // The three values stamped T land at +940, +960 and +980 ms, and the three at T + 1 s
            // at +1000, +1020 and +1040, so all six sit 20 ms apart across the second boundary.
            Assert.Equal(new[] { 940, 960, 980, 1000, 1020, 1040 }, values.Select(v => (int)(v.TimeStamp - T).TotalMilliseconds));
            Assert.Equal(new[] { 6f, 5f, 4f, 3f, 2f, 1f }, values.Select(v => v.ScaledPressure));
            Assert.Equal(4711230u, read.SerialNumberModul);
            Assert.Equal(6u, read.Count);
            // Exactly two HL06 commands, and no other, reach the logger during the download.
            Assert.Equal("HL06 HL06", logger.Commands);
            // The PC list is read again when the download ends.
            Assert.Contains(CommunicationType.EntryDownloadingDevice, events);
        }

        [Fact]
        public void CsvExportWritesHeaderAndOneLinePerValue()
        {
            var entry = Session(T, T.AddSeconds(2), T.AddSeconds(4));
            IProtocol protocol = new ClassTextfileProtocol();
            protocol.InitFilePath(entry.StartAddress, entry.EndAddress, 1);

            Download(entry, protocol);

            string[] lines = File.ReadAllLines(protocol.TargetPath);
            // Sixteen header lines, then one line per value: the value stamped T + 4 s is the
            // third, at index 18, with pressure 6 − 2 = 4.
            Assert.Equal(16 + 3, lines.Length);
            Assert.EndsWith(";4711230", lines[1]);
            Assert.Equal(string.Format("3;12.05.2025;09:15:04;{0};{1};", 4f.ToString("F6"), 21.5f.ToString("F2")), lines[18]);
        }

        [Fact]
        public void CsvExportsTakeAFreeNameEachAndAFileCanBeNamed()
        {
            var entry = Session(T, T.AddSeconds(2), T.AddSeconds(4));
            // Both the plain name and its _2 variant are taken before the first export, so each
            // export needs another free name and the _2 file must stay untouched.
            string plain = Path.Combine(folder, "1_pages_000200_000218.csv");
            File.WriteAllText(plain, "1;");
            File.WriteAllText(plain.Replace(".csv", "_2.csv"), "2;");
            IProtocol protocol = new ClassTextfileProtocol();

            protocol.InitFilePath(entry.StartAddress, entry.EndAddress, 1);
            Download(entry, protocol);
            string first = protocol.TargetPath;
            // The same protocol writes the next export once the first is closed.
            protocol.InitFilePath(entry.StartAddress, entry.EndAddress, 1);
            Download(entry, protocol);
            string named = Path.Combine(folder, "named.csv");
            // Built with a path, the protocol writes straight to that file without InitFilePath;
            // disposing it closes the file before it is read back.
            using (var byName = new ClassTextfileProtocol(named))
                byName.AppendDataloggerValue(new DataloggerValue(FakeLogger.Value(T, 6f, 21.5f), 0), 0x200);

            Assert.Equal("2;", File.ReadAllText(plain.Replace(".csv", "_2.csv")));
            Assert.NotEqual(first, protocol.TargetPath);
            Assert.Equal(new[] { 16 + 3, 16 + 3 }, new[] { first, protocol.TargetPath }.Select(p => File.ReadAllLines(p).Length));
            Assert.StartsWith("1;0;12.05.2025;09:15:00;", File.ReadAllText(named));
        }

        [Fact]
        public void DeleteAllWritesTheDeleteFlagAndLeavesNothingToDownloadOrExport()
        {
            // Settings block the logger answers for low-level code 0x0B, also assigned to dl01
            // below so the view starts from the same values.
            byte[] settings = FakeLogger.Bytes(14, 5, 25, 10, 32, 15, 1, 0, 0, 1, 3, 0, 1, 8, 0, 0, 1, 2, 3, 7, 0f, 10f, 7, 318u, (ushort)3, 2301457u, 3, 2, 5, 2);
            logger.LowLevel[0x0A] = new byte[] { 0 };
            logger.LowLevel[0x12] = FakeLogger.Bytes("VALVE.07", 0.5f, 2f, 0, 120u);
            logger.LowLevel[0x0B] = settings;
            logger.LowLevel[0x05] = new byte[] { 3 };
            logger.LowLevel[0x06] = FakeLogger.Bytes(0u);
            logger.Store(0x4d, FakeLogger.Bytes(17, 3, 23, 9, 30));
            dl01.DeviceSettings.AssignByteArray(settings);
            var storage = new UCDeviceStorage { Device = logger };
            Field<List<DataloggerLeakageTableEntry>>(storage, "entries").Add(Session(T, T.AddSeconds(1)));

            var dialogs = Answering(() =>
            {
                // Delete, download and export run in one job, so the timer answers every dialog
                // any of them opens; only one is expected.
                Call(storage, "ButtonDeleteClick", null, EventArgs.Empty);
                Call(storage, "ButtonDownloadClick", null, EventArgs.Empty);
                Call(storage, "ButtonExportCsvClick", null, EventArgs.Empty);
            });

            Assert.Equal("LL0A LL06 LL12 LL0B LL05 LL06 HL06", logger.Commands);
            Assert.Single(dialogs);
            // The first frame sent carries the written settings after its first two bytes: byte 15
            // is expected at 1, and bytes 6 to 12 as given in settings.
            byte[] data = logger.Sent[0].Skip(2).Take(22).ToArray();
            Assert.Equal(1, data[15]);
            Assert.Equal(FakeLogger.Bytes(1, 0, 0, 1, 3, 0, 1), data.Skip(6).Take(7));
            Assert.Equal(0u, dl01.DeviceSettings.DataloggerRecordedValues);
        }

        [Fact]
        public void DeveloperToolsWriteASerialAndDumpTheFlash()
        {
            logger.HighLevel[0x07] = new byte[] { 0 };
            logger.Store(0x0D, FakeLogger.Bytes(2301457u));
            // Two values, 12 bytes apart, at the start of the value area become the first two
            // lines of the dump.
            logger.Store((uint)dl01.ADR_START_DATALOGGER_VALUES, FakeLogger.Value(T, 6f, 21.5f));
            logger.Store((uint)dl01.ADR_START_DATALOGGER_VALUES + 12, FakeLogger.Value(T.AddSeconds(1), 5f, 21.5f));
            var storage = new UCDeviceStorage { Device = logger };

            Call(storage, "ButtonWriteSerialClick", null, EventArgs.Empty);
            Assert.Equal("HL06 HL07", logger.Commands);
            // Sent[1] is the HL07 frame; its bytes 3 to 6 are expected as 0x0D, 0, 0, 4, and the
            // four bytes from 7 on must read as a serial between 100000000 and 100999998.
            Assert.Equal(FakeLogger.Bytes(0x0D, 0, 0, 4), logger.Sent[1].Skip(3).Take(4));
            Assert.InRange(BitConverter.ToUInt32(logger.Sent[1], 7), 100000000u, 100999998u);

            logger.Sent.Clear();
            // The dump is written before it is opened, which fails where no viewer is set up.
            Exception opening = Record.Exception(() => Call(storage, "backgroundWorkerFlashReader_DoWork", new BackgroundWorker(), new DoWorkEventArgs(null)));
            Assert.True(opening == null || opening.InnerException is Win32Exception);

            string[] lines = File.ReadAllLines(Directory.GetFiles(folder, "*.csv").Single());
            // A value a read over 30 pages of 22 values, as page and offset, then one index entry.
            Assert.Equal(30 * 22, lines.Length);
            Assert.Equal(string.Format("1;0;12.05.2025;09:15:00;{0};{1};", 6f.ToString("F6"), 21.5f.ToString("F2")), lines[0]);
            Assert.StartsWith("1;12;12.05.2025;09:15:01;", lines[1]);
            Assert.StartsWith("30;252;", lines.Last());
            // One HL06 frame per value, 660 in all, plus one for the index entry gives 661.
            Assert.Equal(30 * 22 + 1, logger.Sent.Count(f => f[2] == 0x06));
        }

        [Fact]
        public void PcListShowsTheBinFilesAndLoadsOneIntoTheViews()
        {
            var entry = Session(T, T, T, T.AddSeconds(1));
            using (IProtocol protocol = new ClassBinaryProtocol())
            {
                protocol.InitFilePath(entry.StartAddress, entry.EndAddress, 1);
                // The entry head goes in first, then the values; leaving the using block closes
                // the file before the list reads it.
                protocol.AppendEntryContent(2301457u, entry);
                // Values of one second are spread over it when loaded: the last gets +980 ms.
                foreach (var time in new[] { T, T, T, T.AddSeconds(1) })
                    protocol.AppendDataloggerValue(new DataloggerValue(FakeLogger.Value(time, 6f, 21.5f), 0));
            }
            // A CSV in the same folder that the list must leave out, since exactly one entry is
            // expected.
            File.WriteAllText(Path.Combine(folder, "export.csv"), "1;");
            var storage = new UCLocalStorage();

            // Both workers run synchronously on the test thread, the enumeration first; the
            // download reads the listed entry's file, as the second half shows by breaking that
            // file.
            Call(storage, "BackgroundWorkerEnumerateFilesDoWork", null, new DoWorkEventArgs(null));
            var listed = Field<List<DataloggerTableEntry>>(storage, "savedEntries");
            storage.GetType().GetField("tmpEntry", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(storage, new DataloggerLeakageTableEntry());
            // Cleared so that only the values loaded from the file are checked.
            dl01.LoadedData.Data.Clear();
            Call(storage, "BackgroundWorkerDownloadDoWork", null, new DoWorkEventArgs(0));

            Assert.Equal(4711230u, Assert.Single(listed).SerialNumberModul);
            Assert.Equal(4u, listed[0].Count);
            // The three values stamped T become 0, 960 and 980 ms, and the one at T + 1 s stays at
            // 1000.
            Assert.Equal(new[] { 0, 960, 980, 1000 }, dl01.LoadedData.Data.ToArray().Select(v => (int)(v.TimeStamp - T).TotalMilliseconds));
            Assert.Equal("VALVE.07", ((DataloggerLeakageTableEntry)dl01.LoadedEntry).LeakageTag);

            // A file that can no longer be read is reported, and the entry shown before stays as
            // it was.
            File.WriteAllBytes(listed[0].TargetFileName, new byte[] { 1, 2, 3 });
            var previous = Session(T, T.AddSeconds(1));
            dl01.LoadedEntry = previous;
            // The exception Invoke throws wraps the worker's own; its InnerException goes to the
            // completed handler as the error, as a real worker would pass it.
            var error = Record.Exception(() => Call(storage, "BackgroundWorkerDownloadDoWork", null, new DoWorkEventArgs(0)));
            var dialogs = Answering(() => Call(storage, "BackgroundWorkerDownloadRunWorkerCompleted", null, new RunWorkerCompletedEventArgs(null, error.InnerException, false)));
            Assert.Single(dialogs);
            Assert.False(previous.Loaded);
        }
    }
}
