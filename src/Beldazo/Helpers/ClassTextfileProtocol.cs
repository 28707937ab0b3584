/*
 * Writes device readings and leakage-entry metadata as semicolon-separated text lines into one
 * file, through the single StreamWriter held in writer. The target path comes from the string
 * constructor, from InitFilePath with a page range, or from a save dialog. The Append methods then
 * write through writer. The datalogger-value appenders and AppendEntryContent open filename
 * themselves while writer is still null. CloseFile or Dispose closes the stream, and the next such
 * append recreates the file from empty. The dm01 device service is fetched once at construction;
 * rows read it to pick an address format, and the entry header uses it to convert limits. Both
 * read methods throw NotImplementedException, so this protocol only writes.
 */
using System.IO;
using System.ComponentModel;
using System;
using NLog;
using BD_DAQ.Properties;
using Beldazo.Datalogger;
using Beldazo.PressureDevices;

namespace Beldazo.Helpers
{
    /// <summary>
    /// Summary description for ClassTextfileProtocol.
    /// </summary>
    public class ClassTextfileProtocol:IProtocol, IDisposable
    {
        /// <summary>
        /// Null until the string constructor or a lazy append opens it. AppendTextline, AppendText
        /// and AppendTextSeparated use it without a null check, so they need an open file first.
        /// </summary>
        private StreamWriter	writer;
        /// <summary>
        /// Static, so it is shared by every protocol object, and a change alters all later rows. A
        /// semicolon does not collide with a comma that current-culture number formatting may
        /// produce as the decimal separator.
        /// </summary>
        public static char		ValueSeparator = ';';

        /// <summary>
        /// The addressed AppendDataloggerValue reads IsGenFirst from it and AppendEntryContent
        /// reads DeviceSettings from it, so both need it non-null.
        /// </summary>
        private ClassDm01 dm01 = null;
        public string TargetPath
        {
            get { return filename; }
        }
        /// <summary>
        /// An empty string means no target yet. AppendEntryContent writes nothing while it stays
        /// empty.
        /// </summary>
        private string filename = "";

        /// <summary>
        /// int.MinValue marks that no indexed row has been written yet. CloseFile does not reset
        /// it, so numbering continues across files written by the same object.
        /// </summary>
        private int index = int.MinValue;
        private Logger clLog = LogManager.GetCurrentClassLogger();

        public ClassTextfileProtocol()
        {
            // The as-cast yields null when the service is missing or has another type, which
            // leaves dm01 null.
            dm01 = ClassDeviceManager.Default.GetService(typeof(ClassDl01)) as ClassDl01;
        }
        public ClassTextfileProtocol(string spezFilename)
            : this()
        {
            // StreamWriter creates the file or truncates an existing one, so output starts from an
            // empty file.
            writer = new StreamWriter(spezFilename);	
            filename = spezFilename;
        }

        public void AppendTextline(string spezTextline)
        {
            writer.WriteLine(spezTextline);
        }
        public void AppendText(string spezText)
        {
            writer.Write(spezText);
        }
        public void AppendTextSeparated(string spezText, bool spezUseValueSeparator)
        {
            // With the flag set, ValueSeparator follows the text: calling it with "a" then "b"
            // writes "a;b;". Without the flag the text is written bare.
            if(spezUseValueSeparator)
            {
                writer.Write(spezText + ValueSeparator.ToString());
            }
            else
            {
                AppendText(spezText);
            }
        }
        public void AppendBindingList(BindingList<DataValue> spezBindingList)
        {
            // Each item becomes one row, X;date;time;Y1;Y2;, with a separator before the line end.
            // An empty list writes nothing. A null writer makes every item be skipped instead of
            // throwing.
            foreach(DataValue akt in spezBindingList)
            {
                if(writer!=null)
                {
                    writer.Write(akt.X);
                    writer.Write(ValueSeparator);
                    writer.Write(akt.XDateTime.ToString("dd.MM.yyyy"));	
                    writer.Write(ValueSeparator);
                    writer.Write(akt.XDateTime.ToString("HH:mm:ss"));
                    writer.Write(ValueSeparator);
                    writer.Write(akt.Y1);
                    writer.Write(ValueSeparator);
                    writer.Write(akt.Y2);	
                    writer.Write(ValueSeparator);
                    writer.WriteLine();
                }
            }
        }
        /// <summary>
        /// write a DataloggerValue to the file
        /// </summary>
        /// <param name="spezValue"></param>
        /// <param name="spezAddress"></param>
        public void AppendDataloggerValue(DataloggerValue spezValue, uint spezAddress)
        {
            // Opens filename lazily. File.CreateText truncates an existing file, so after
            // CloseFile the next row starts a fresh file rather than adding to the old one.
            if (writer == null)
            {
                writer = File.CreateText(filename);
            }

            // When IsGenFirst is set, the address is written unchanged as a single column.
            if (dm01.IsGenFirst)
            {
                writer.Write(spezAddress);
                writer.Write(ValueSeparator);
            }
            else
            {
                // Otherwise the address is split into two columns, the bits above the low nine and
                // the low nine bits. Address 1030 writes "2;6;", because 1030 = 2 * 512 + 6.
                writer.Write(spezAddress >> 9);
                writer.Write(ValueSeparator);
                writer.Write(spezAddress & 0x1FF);
                writer.Write(ValueSeparator);
            }
            // Milliseconds, when present, go into the date column after a dot, while the time
            // column stays HH:mm:ss. The unaddressed overload appends them to the time column
            // instead.
            if (spezValue.TimeStamp.Millisecond > 0)
            {
                writer.Write(spezValue.TimeStamp.ToString("dd.MM.yyyy.fff"));
            }
            else
            {
                writer.Write(spezValue.TimeStamp.ToString("dd.MM.yyyy"));	
            }
            writer.Write(ValueSeparator);
            writer.Write(spezValue.TimeStamp.ToString("HH:mm:ss"));	
            writer.Write(ValueSeparator);
            // Pressure gets six decimals and temperature two, both formatted with the current
            // culture.
            writer.Write(spezValue.ScaledPressure.ToString("F6"));	
            writer.Write(ValueSeparator);
            writer.Write(spezValue.ScaledTemperature.ToString("F2"));	
            writer.Write(ValueSeparator);
            writer.WriteLine();	

            clLog.Trace("New file length {0}byte", writer.BaseStream.Length);
        }
        /// <summary>
        /// write a DataloggerValue to the file
        /// </summary>
        /// <param name="spezValue"></param>
        public void AppendDataloggerValue(DataloggerValue spezValue)
        {
            // The first call turns the sentinel into 1, and later calls give 2, 3 and so on, so
            // the first column holds a running row number.
            if (index == int.MinValue)
            {
                index = 1;
            }
            else
            {
                ++index;
            }
            if (writer == null)
            {
                writer = File.CreateText(filename);
            }
            writer.Write(index);
            writer.Write(ValueSeparator);
            writer.Write(spezValue.TimeStamp.ToString("dd.MM.yyyy"));	
            writer.Write(ValueSeparator);
            if (spezValue.TimeStamp.Millisecond > 0)
            {
                writer.Write(spezValue.TimeStamp.ToString("HH:mm:ss.fff"));
            }
            else
            {
                writer.Write(spezValue.TimeStamp.ToString("HH:mm:ss"));
            }
            writer.Write(ValueSeparator);
            writer.Write(spezValue.ScaledPressure.ToString("F6"));	
            writer.Write(ValueSeparator);
            writer.Write(spezValue.ScaledTemperature.ToString("F2"));	
            writer.Write(ValueSeparator);
            writer.WriteLine();	

            clLog.Trace("New file length {0}byte", writer.BaseStream.Length);
        }

        public bool InitFilePath(uint spezStartAddress, uint spezEndAddress, ushort spezPageCount)
        {
            // Builds count_pages_start_end.csv with both addresses as six hex digits. Count 4,
            // start 0x200 and end 0x9FF give 4_pages_000200_0009FF.csv in the local storage
            // folder.
            filename = Path.Combine(Settings.Default.LocalStoragePath, string.Format("{0}_pages_{1:X6}_{2:X6}.csv", spezPageCount, spezStartAddress, spezEndAddress));
            if (File.Exists(filename))
            {
                // If the plain name exists, the suffix is the number of files already suffixed
                // plus one, raised past any name still taken. With "_1" and "_2" present, the new
                // file ends in "_3"; with only "_2" left, in "_3" as well.
                string[] existingFiles = Directory.GetFiles(Settings.Default.LocalStoragePath, string.Format("{0}_pages_{1:X6}_{2:X6}_*.csv", spezPageCount, spezStartAddress, spezEndAddress));
                for (int suffix = existingFiles.Length + 1; File.Exists(filename); suffix++)
                {
                    filename = string.Format("{0}_pages_{1:X6}_{2:X6}_{3}.csv", spezPageCount, spezStartAddress, spezEndAddress, suffix);
                    filename = Path.Combine(Settings.Default.LocalStoragePath, filename);
                }
            }
            // Always returns true. It only sets filename and opens nothing, so a writer that is
            // already open keeps writing to its old file.
            return true;
        }

        /// <summary>
        /// Evaluate saveDialog result
        /// </summary>
        public bool InitFilePath<T>(T spezEntry)
        {
            // Convert.ChangeType passes the argument through when it already is a
            // DataloggerLeakageTableEntry. Otherwise it needs IConvertible and throws
            // InvalidCastException when the conversion fails.
            DataloggerLeakageTableEntry entry = (DataloggerLeakageTableEntry)Convert.ChangeType(spezEntry, typeof(DataloggerLeakageTableEntry));
            System.Windows.Forms.SaveFileDialog saveDlg = new System.Windows.Forms.SaveFileDialog();
            saveDlg.Filter = ".csv File|*.csv";
            saveDlg.Title = string.Format("{0}: {1} {2}{3:dd.MM.yyyy HH:mm:ss} {4}{5:dd.MM.yyyy HH:mm:ss}"
                                                , ErrorMessageGenerator.Instance.SerialNumberModule
                                                , entry.SerialNumberModul
                                                , ErrorMessageGenerator.Instance.StartDate
                                                , entry.StartValue.TimeStamp
                                                , ErrorMessageGenerator.Instance.EndDate
                                                , entry.EndValue.TimeStamp);
            // The suggested name starts with the entry's start time as yyyy-MM-dd and HHmmss, then
            // the localized module word and the module serial number.
            saveDlg.FileName = string.Format("{0:yyyy-MM-dd}_{0:HHmmss}_{1}_{2}", entry.StartValue.TimeStamp, ErrorMessageGenerator.Instance.Module, entry.SerialNumberModul);
            // A cancelled dialog leaves filename unchanged and returns false, so callers should
            // skip writing on false.
            bool bRetOk = (saveDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK);
            if (bRetOk)
            {
                filename = saveDlg.FileName;
                clLog.Trace("Start to save file at {0:HH:mm:ss.fff}", DateTime.Now);
            }
            return bRetOk;
        }
        public void AppendEntryContent<T>(uint spezSerial, T spezEntry)
        {
            // Writes nothing while no path is set, for example after a cancelled dialog on a new
            // object.
            if (filename != "")
            {
                DataloggerLeakageTableEntry entry = (DataloggerLeakageTableEntry)Convert.ChangeType(spezEntry, typeof(DataloggerLeakageTableEntry));
                if (writer == null)
                {
                    // File.Create overwrites an existing file of that name, which the save dialog
                    // may have chosen.
                    writer = new StreamWriter(File.Create(filename));
                }
                clLog.Trace("DL01 serial [{0}] will be written to .csv-Protocol", spezSerial);
                // Each header line is a localized label, the separator and a value. Values use
                // their default ToString, so the timestamps follow the current culture.
                writer.WriteLine(ErrorMessageGenerator.Instance.SerialNumberDm01 + ValueSeparator + spezSerial);
                writer.WriteLine(ErrorMessageGenerator.Instance.SerialNumberModule + ValueSeparator + entry.SerialNumberModul);
                writer.WriteLine(ErrorMessageGenerator.Instance.StartOfRecording + ValueSeparator + entry.StartValue.TimeStamp);
                writer.WriteLine(ErrorMessageGenerator.Instance.EndOfRecording + ValueSeparator + entry.EndValue.TimeStamp);
                // The unit bytes are indexes into HartUnit.Units. A value outside that array
                // throws IndexOutOfRangeException.
                writer.WriteLine(ErrorMessageGenerator.Instance.UnitPressureDm01 + ValueSeparator + HartUnit.Units[entry.HartPressureUnitDm01]);
                writer.WriteLine(ErrorMessageGenerator.Instance.UnitPressureModule + ValueSeparator + HartUnit.Units[entry.HartPressureUnitModule]);
                writer.WriteLine(ErrorMessageGenerator.Instance.UnitTemperature + ValueSeparator + HartUnit.Units[entry.HartTemperatureUnitDm01]);
                writer.WriteLine(ErrorMessageGenerator.Instance.LowerPressureRangeModule + ValueSeparator + entry.LowerPressureRangeModule);
                writer.WriteLine(ErrorMessageGenerator.Instance.UpperPressureRangeModule + ValueSeparator + entry.UpperPressureRangeModule);
                writer.WriteLine(ErrorMessageGenerator.Instance.LeakageStartPressure + ValueSeparator + entry.LeakageStartPressure);
                // The percent limits are converted into device units using the settings of dm01.
                writer.WriteLine(ErrorMessageGenerator.Instance.LeakageLowerLimitInPercent + ValueSeparator + entry.ConvertPercentIntoUnitDevice(entry.LeakageLowerLimitInPercent, this.dm01.DeviceSettings));
                writer.WriteLine(ErrorMessageGenerator.Instance.LeakageUpperLimitInPercent + ValueSeparator + entry.ConvertPercentIntoUnitDevice(entry.LeakageUpperLimitInPercent, this.dm01.DeviceSettings));
                writer.WriteLine(ErrorMessageGenerator.Instance.Minimum + ValueSeparator + entry.MinimumPressure);
                writer.WriteLine(ErrorMessageGenerator.Instance.Maximum + ValueSeparator + entry.MaximumPressure);
                writer.WriteLine(ErrorMessageGenerator.Instance.LeakageTag + ValueSeparator + entry.LeakageTag);
                writer.WriteLine(ErrorMessageGenerator.Instance.LeakageResult + ValueSeparator + entry.LeakageResult);
            }
        }

        public void ReadEntryContentFromFile<T>(string spezPath, ref uint spezSerial, ref T spezEntry)
        {
            // Always throws, for any path and entry.
            throw new NotImplementedException("Not implemented for this protocol");
        }

        public bool ReadNextDataloggerValue(ref DataloggerValue spezValue)
        {
            // Always throws; rows written by this protocol cannot be read back through it.
            throw new NotImplementedException("Not implemented for this protocol");
        }

        /// <summary>
        /// Schliessen des Files
        /// </summary>
        public void CloseFile()
        {
            // Close flushes the buffered text; the cleared field lets the next append create
            // the file at filename.
            if(writer!=null)
                writer.Close();
            writer = null;
        }
        #region IDisposable Members
        public void Dispose()
        {
            // Dispose(true) closes the writer. SuppressFinalize tells the runtime it need not
            // finalize this object.
            this.Dispose(true);	
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Dispose the object.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Only the StreamWriter is released, and only on the Dispose path. A second call finds
            // writer null and does nothing.
            if(disposing)
            {
                if(writer!=null)
                {
                    writer.Close();
                    writer = null;
                }
            }
        }
        #endregion
    }
}
