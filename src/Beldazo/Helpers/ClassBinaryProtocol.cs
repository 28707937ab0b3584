using System.IO;
using System.Text;
using System;
using NLog;
using BD_DAQ.Properties;
using Beldazo.Datalogger;

namespace Beldazo.Helpers
{
    /// <summary>
    /// Binary file of one downloaded datalogger session, kept in the local storage folder and
    /// listed and loaded from there again.
    /// </summary>
    /// <remarks>
    /// Layout, little endian as written by BinaryWriter:
    /// <list type="table">
    /// <item><description>Header: the 4 ASCII bytes "BDQB", a ushort format version (1), the uint
    /// DM01 serial number.</description></item>
    /// <item><description>Entry: uint StartAddress, uint EndAddress, uint SerialNumberModul,
    /// StartValue and EndValue as value records, the bytes HartPressureUnitModule,
    /// HartTemperatureUnitDm01, HartPressureUnitDm01 and HartPressureKindModule, the floats
    /// LowerPressureRangeModule, UpperPressureRangeModule, LeakageStartPressure,
    /// LeakageLowerLimitInPercent, LeakageUpperLimitInPercent, MinimumPressure and
    /// MaximumPressure, the bool LeakageResult and the string LeakageTag (UTF-8 with a 7-bit
    /// encoded length prefix).</description></item>
    /// <item><description>Values: value records up to the end of the file.</description></item>
    /// </list>
    /// A value record has 16 bytes: the time stamp as long DateTime ticks, then the float
    /// ScaledPressure and the float ScaledTemperature.
    /// </remarks>
    public class ClassBinaryProtocol : IProtocol
    {
        #region Constants
        /// <summary>
        /// First bytes of every file, so files of other kinds are refused.
        /// </summary>
        private static readonly byte[] FILE_SIGNATURE = Encoding.ASCII.GetBytes("BDQB");
        private const ushort FILE_VERSION = 1;
        /// <summary>
        /// Bytes of one value record: ticks (8), pressure (4), temperature (4).
        /// </summary>
        private const int VALUE_RECORD_SIZE = 16;
        private const string FILE_EXTENSION = "bin";
        #endregion

        #region Fields
        private BinaryWriter writer;
        private BinaryReader reader;
        private string filename = "";
        private Logger clLog = LogManager.GetCurrentClassLogger();
        #endregion

        #region Properties
        public string TargetPath
        {
            get { return filename; }
        }
        #endregion

        #region File path
        /// <summary>
        /// Names the file in LocalStoragePath after the address range, like the .csv export:
        /// 3 pages from 0x1000 to 0x2FFF give "3_pages_001000_002FFF.bin". No dialog is shown.
        /// </summary>
        public bool InitFilePath(uint spezStartAddress, uint spezEndAddress, ushort spezPageCount)
        {
            string lvBaseName = string.Format("{0}_pages_{1:X6}_{2:X6}", spezPageCount, spezStartAddress, spezEndAddress);
            filename = Path.Combine(Settings.Default.LocalStoragePath, lvBaseName + "." + FILE_EXTENSION);
            if (File.Exists(filename))
            {
                // The suffix starts at the number of files already suffixed plus one, and is
                // raised further until the name is free, so no earlier file is overwritten.
                string[] existingFiles = Directory.GetFiles(Settings.Default.LocalStoragePath, lvBaseName + "_*." + FILE_EXTENSION);
                int lvSuffix = existingFiles.Length + 1;
                do
                {
                    filename = Path.Combine(Settings.Default.LocalStoragePath, string.Format("{0}_{1}.{2}", lvBaseName, lvSuffix++, FILE_EXTENSION));
                } while (File.Exists(filename));
            }
            // Only the path is decided here. The file itself is created by AppendEntryContent.
            return true;
        }

        /// <summary>
        /// Evaluate saveDialog result. The dialog starts in LocalStoragePath, where the list of
        /// saved sessions looks for .bin files.
        /// </summary>
        /// <returns>False when the user cancelled; the previous path is kept then</returns>
        public bool InitFilePath<T>(T spezEntry)
        {
            DataloggerTableEntry entry = ToTableEntry(spezEntry);
            bool bRetOk;
            using (System.Windows.Forms.SaveFileDialog saveDlg = new System.Windows.Forms.SaveFileDialog())
            {
                saveDlg.Filter = ".bin File|*.bin";
                saveDlg.DefaultExt = FILE_EXTENSION;
                saveDlg.AddExtension = true;
                saveDlg.InitialDirectory = Settings.Default.LocalStoragePath;
                saveDlg.Title = string.Format(ErrorMessageGenerator.Instance.SaveEntryContent, entry.Count, entry.SerialNumberModul);
                saveDlg.FileName = string.Format("{0:yyyy-MM-dd}_{0:HHmmss}_{1}_{2}", entry.StartValue.TimeStamp, ErrorMessageGenerator.Instance.Module, entry.SerialNumberModul);
                bRetOk = (saveDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK);
                if (bRetOk)
                {
                    filename = saveDlg.FileName;
                    clLog.Trace("Start to save file at {0:HH:mm:ss.fff}", DateTime.Now);
                }
            }
            return bRetOk;
        }
        #endregion

        #region Writing
        /// <summary>
        /// Creates the file (an existing one is overwritten) and writes the header with the DM01
        /// serial number and the entry. With no file name chosen, nothing is written.
        /// </summary>
        /// <param name="spezSerial">Serial number of the DM01</param>
        /// <param name="spezEntry">A DataloggerTableEntry; the leakage fields are taken from a
        /// DataloggerLeakageTableEntry, otherwise their defaults are written</param>
        public void AppendEntryContent<T>(uint spezSerial, T spezEntry)
        {
            if (filename != "")
            {
                DataloggerTableEntry entry = ToTableEntry(spezEntry);
                DataloggerLeakageTableEntry leakageEntry = entry as DataloggerLeakageTableEntry ?? new DataloggerLeakageTableEntry();
                CloseFile();
                writer = new BinaryWriter(new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.Read), Encoding.UTF8);
                clLog.Trace("DL01 serial [{0}] will be written to .bin-Protocol", spezSerial);

                writer.Write(FILE_SIGNATURE);
                writer.Write(FILE_VERSION);
                writer.Write(spezSerial);

                writer.Write(entry.StartAddress);
                writer.Write(entry.EndAddress);
                writer.Write(entry.SerialNumberModul);
                WriteValue(entry.StartValue);
                WriteValue(entry.EndValue);
                writer.Write(entry.HartPressureUnitModule);
                writer.Write(entry.HartTemperatureUnitDm01);
                writer.Write(entry.HartPressureUnitDm01);
                writer.Write(entry.HartPressureKindModule);
                writer.Write(entry.LowerPressureRangeModule);
                writer.Write(entry.UpperPressureRangeModule);

                writer.Write(leakageEntry.LeakageStartPressure);
                writer.Write(leakageEntry.LeakageLowerLimitInPercent);
                writer.Write(leakageEntry.LeakageUpperLimitInPercent);
                writer.Write(leakageEntry.MinimumPressure);
                writer.Write(leakageEntry.MaximumPressure);
                writer.Write(leakageEntry.LeakageResult);
                // BinaryWriter refuses null strings, so a missing tag is stored as empty.
                writer.Write(leakageEntry.LeakageTag ?? string.Empty);
            }
        }

        /// <summary>
        /// write a DataloggerValue to the file
        /// </summary>
        /// <param name="spezValue"></param>
        public void AppendDataloggerValue(DataloggerValue spezValue)
        {
            if (writer == null)
            {
                // Without the header the file could not be read back.
                throw new InvalidOperationException("AppendEntryContent must be called before values are appended");
            }
            WriteValue(spezValue);
        }

        /// <summary>
        /// write a DataloggerValue to the file. The binary file keeps no addresses, so this is
        /// the same as the overload without address.
        /// </summary>
        /// <param name="spezValue"></param>
        /// <param name="spezAddress">Not stored</param>
        public void AppendDataloggerValue(DataloggerValue spezValue, uint spezAddress)
        {
            AppendDataloggerValue(spezValue);
        }

        /// <summary>
        /// Writes one value record: ticks of the time stamp, pressure, temperature.
        /// </summary>
        private void WriteValue(DataloggerValue spezValue)
        {
            writer.Write(spezValue.TimeStamp.Ticks);
            writer.Write(spezValue.ScaledPressure);
            writer.Write(spezValue.ScaledTemperature);
        }
        #endregion

        #region Reading
        /// <summary>
        /// Opens the file, reads the DM01 serial number into spezSerial and the entry fields into
        /// spezEntry, whose TargetFileName becomes spezPath. The file stays open at the first value
        /// for ReadNextDataloggerValue; on an error it is closed and the exception passed on.
        /// </summary>
        /// <param name="spezPath">Path of a .bin file</param>
        /// <param name="spezSerial">Receives the serial number of the DM01</param>
        /// <param name="spezEntry">Entry filled in place; the leakage fields are only kept in a
        /// DataloggerLeakageTableEntry. A null entry is replaced by a new
        /// DataloggerLeakageTableEntry.</param>
        public void ReadEntryContentFromFile<T>(string spezPath, ref uint spezSerial, ref T spezEntry)
        {
            if (spezEntry == null)
            {
                spezEntry = (T)(object)new DataloggerLeakageTableEntry();
            }
            DataloggerTableEntry entry = ToTableEntry(spezEntry);
            CloseFile();
            filename = spezPath;
            reader = new BinaryReader(new FileStream(spezPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.UTF8);
            try
            {
                byte[] lvSignature = reader.ReadBytes(FILE_SIGNATURE.Length);
                if (lvSignature.Length != FILE_SIGNATURE.Length || Encoding.ASCII.GetString(lvSignature) != Encoding.ASCII.GetString(FILE_SIGNATURE))
                {
                    throw new InvalidDataException(string.Format("[{0}] is no BD_DAQ binary file", spezPath));
                }
                ushort lvVersion = reader.ReadUInt16();
                if (lvVersion != FILE_VERSION)
                {
                    throw new InvalidDataException(string.Format("[{0}] has the unknown format version {1}", spezPath, lvVersion));
                }
                spezSerial = reader.ReadUInt32();

                // The addresses are set through their setters, which also reset the computed
                // Count, so it follows from the range read.
                entry.StartAddress = reader.ReadUInt32();
                entry.EndAddress = reader.ReadUInt32();
                entry.SerialNumberModul = reader.ReadUInt32();
                entry.StartValue = ReadValue();
                entry.EndValue = ReadValue();
                entry.HartPressureUnitModule = reader.ReadByte();
                entry.HartTemperatureUnitDm01 = reader.ReadByte();
                entry.HartPressureUnitDm01 = reader.ReadByte();
                entry.HartPressureKindModule = reader.ReadByte();
                entry.LowerPressureRangeModule = reader.ReadSingle();
                entry.UpperPressureRangeModule = reader.ReadSingle();

                float lvStartPressure = reader.ReadSingle();
                float lvLowerLimit = reader.ReadSingle();
                float lvUpperLimit = reader.ReadSingle();
                float lvMinimum = reader.ReadSingle();
                float lvMaximum = reader.ReadSingle();
                bool lvResult = reader.ReadBoolean();
                string lvTag = reader.ReadString();
                DataloggerLeakageTableEntry leakageEntry = entry as DataloggerLeakageTableEntry;
                if (leakageEntry != null)
                {
                    leakageEntry.LeakageStartPressure = lvStartPressure;
                    leakageEntry.LeakageLowerLimitInPercent = lvLowerLimit;
                    leakageEntry.LeakageUpperLimitInPercent = lvUpperLimit;
                    leakageEntry.MinimumPressure = lvMinimum;
                    leakageEntry.MaximumPressure = lvMaximum;
                    leakageEntry.LeakageResult = lvResult;
                    leakageEntry.LeakageTag = lvTag;
                }
                entry.TargetFileName = spezPath;
                clLog.Trace("DL01 serial [{0}] and entry of module [{1}] read from [{2}]", spezSerial, entry.SerialNumberModul, spezPath);
            }
            catch
            {
                // The caller may not close the file after an error, which would keep it locked.
                CloseFile();
                throw;
            }
        }

        /// <summary>
        /// Reads the next value record into spezValue (a null spezValue is replaced by a new
        /// value).
        /// </summary>
        /// <returns>False at the end of the file, when no file is open, or when the last record
        /// is incomplete</returns>
        public bool ReadNextDataloggerValue(ref DataloggerValue spezValue)
        {
            if (reader == null || reader.BaseStream.Length - reader.BaseStream.Position < VALUE_RECORD_SIZE)
            {
                return false;
            }
            DataloggerValue lvValue = ReadValue();
            if (spezValue == null)
            {
                spezValue = lvValue;
            }
            else
            {
                spezValue.AssignFrom(lvValue);
            }
            return true;
        }

        /// <summary>
        /// Reads one value record. DataloggerValue.SetTimeStamp takes an OLE date, which keeps
        /// whole milliseconds, so finer parts of the stored ticks are dropped. DateTime.MinValue,
        /// the mark of an unknown time, is kept as it is.
        /// </summary>
        private DataloggerValue ReadValue()
        {
            DataloggerValue lvValue = new DataloggerValue();
            DateTime lvTimeStamp = new DateTime(reader.ReadInt64());
            if (lvTimeStamp != DateTime.MinValue)
            {
                lvValue.SetTimeStamp(lvTimeStamp.ToOADate());
            }
            lvValue.ScaledPressure = reader.ReadSingle();
            lvValue.ScaledTemperature = reader.ReadSingle();
            return lvValue;
        }
        #endregion

        #region Helpers
        /// <summary>
        /// The entry as DataloggerTableEntry; T may be the entry's own type or any base of it.
        /// </summary>
        private static DataloggerTableEntry ToTableEntry<T>(T spezEntry)
        {
            DataloggerTableEntry entry = (object)spezEntry as DataloggerTableEntry;
            if (entry == null)
            {
                throw new ArgumentException("A DataloggerTableEntry is expected", "spezEntry");
            }
            return entry;
        }
        #endregion

        /// <summary>
        /// Schliessen des Files. May be called more than once.
        /// </summary>
        public void CloseFile()
        {
            if (writer != null)
            {
                writer.Close();
                writer = null;
                clLog.Trace("File [{0}] written", filename);
            }
            if (reader != null)
            {
                reader.Close();
                reader = null;
            }
        }

        #region IDisposable Members
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Dispose the object.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                CloseFile();
            }
        }
        #endregion
    }
}
