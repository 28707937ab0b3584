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
    /// <item><description>Header: the uint DM01 serial number.</description></item>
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
            filename = Path.Combine(Settings.Default.LocalStoragePath, string.Format("{0}_pages_{1:X6}_{2:X6}.{3}", spezPageCount, spezStartAddress, spezEndAddress, FILE_EXTENSION));
            return true;
        }

        /// <summary>
        /// Evaluate saveDialog result. The dialog starts in LocalStoragePath, where the list of
        /// saved sessions looks for .bin files.
        /// </summary>
        /// <returns>False when the user cancelled; the previous path is kept then</returns>
        public bool InitFilePath<T>(T spezEntry)
        {
            DataloggerTableEntry entry = (DataloggerTableEntry)(object)spezEntry;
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
                DataloggerTableEntry entry = (DataloggerTableEntry)(object)spezEntry;
                DataloggerLeakageTableEntry leakageEntry = entry as DataloggerLeakageTableEntry ?? new DataloggerLeakageTableEntry();
                CloseFile();
                writer = new BinaryWriter(new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.Read), Encoding.UTF8);
                clLog.Trace("DL01 serial [{0}] will be written to .bin-Protocol", spezSerial);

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
        /// for ReadNextDataloggerValue.
        /// </summary>
        /// <param name="spezPath">Path of a .bin file</param>
        /// <param name="spezSerial">Receives the serial number of the DM01</param>
        /// <param name="spezEntry">Entry filled in place; the leakage fields are only kept in a
        /// DataloggerLeakageTableEntry.</param>
        public void ReadEntryContentFromFile<T>(string spezPath, ref uint spezSerial, ref T spezEntry)
        {
            DataloggerTableEntry entry = (DataloggerTableEntry)(object)spezEntry;
            CloseFile();
            filename = spezPath;
            reader = new BinaryReader(new FileStream(spezPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Encoding.UTF8);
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

        /// <summary>
        /// Reads the next value record as a new value into spezValue, so the values already taken
        /// stay as they are.
        /// </summary>
        /// <returns>False at the end of the file</returns>
        public bool ReadNextDataloggerValue(ref DataloggerValue spezValue)
        {
            if (reader.BaseStream.Length - reader.BaseStream.Position < VALUE_RECORD_SIZE)
            {
                return false;
            }
            spezValue = ReadValue();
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
