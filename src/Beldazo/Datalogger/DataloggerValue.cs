/*
 * Decodes one 12-byte datalogger record into a timestamp, a pressure and a temperature, and holds
 * the flash layout sizes that CheckEntryAddress uses. A record holds day, month, year past 2000,
 * hour, minute and second, then a 4-byte float pressure and a 2-byte signed temperature in
 * hundredths. Invalid date fields turn into DateTime.MinValue instead of raising an exception. The
 * default constructor marks pressure and temperature with negative infinity. AssignFrom copies
 * another value, and the SetTimeStamp overloads replace only the timestamp.
 */
using System;

namespace Beldazo.Datalogger
{
    public class DataloggerValue
    {
        /// <summary>
        /// Record size: six date and time bytes, four pressure bytes and two temperature bytes.
        /// </summary>
        public const byte DATALOGGER_LENGTH_ENTRY = 12;
        public const ushort DATALOGGER_LENGTH_GAP = 264;
        public const ushort DATALOGGER_LENGTH_FLASH_PAGE = 512;
        public const ushort DATALOGGER_FLASH_PAGES_COUNT = 27310;

        private byte day;
        private byte month;
        private ushort year;
        private byte hour;
        private byte minute;
        private byte second;
        private System.DateTime timeStamp;
        private short temperatureMul100;

        public DateTime TimeStamp => timeStamp;
        public float ScaledPressure { get; set; }
        public float ScaledTemperature { get; set; }

        private NLog.Logger clLog = NLog.LogManager.GetCurrentClassLogger ();

        public DataloggerValue()
        {
            timeStamp = DateTime.MinValue;
            ScaledPressure = float.NegativeInfinity;
            ScaledTemperature = float.NegativeInfinity;
        }
        public override string ToString()
        {
            return string.Format("{0} : {1:F4} : {2:F2}", timeStamp, ScaledPressure, ScaledTemperature);
        }

        public void AssignFrom(DataloggerValue spezSource)
        {
            timeStamp = spezSource.TimeStamp;
            // DateTime.MinValue converts to OA date 0, so an unset source timestamp leaves the
            // separate date fields as they were.
            if (spezSource.TimeStamp.ToOADate() > 0)
            {
                day = (byte)spezSource.timeStamp.Day;
                month = (byte)spezSource.timeStamp.Month;
                // Stores the year as an offset from 2000 through a byte cast, so 2024 becomes 24.
                year = (byte)(spezSource.timeStamp.Year - 2000);
                hour = (byte)spezSource.timeStamp.Hour;
                minute = (byte)spezSource.timeStamp.Minute;
                second = (byte)spezSource.timeStamp.Second;
            }
            ScaledPressure = spezSource.ScaledPressure;
            ScaledTemperature = spezSource.ScaledTemperature;
        }
        public DataloggerValue(byte[] spezByteArray, byte spezStartIndex)
        {
            // This logs all twelve bytes from spezStartIndex before the length check, so the array
            // must hold at least spezStartIndex + 12 bytes.
            clLog.Debug("(DataloggerValue.ctor) Buffer read: {0}; {1}; {2}; {3}; {4}; {5}; {6}; {7}; {8}; {9}; {10}; {11}", spezByteArray[spezStartIndex + 0], spezByteArray[spezStartIndex + 1], spezByteArray[spezStartIndex + 2], spezByteArray[spezStartIndex + 3], spezByteArray[spezStartIndex + 4], spezByteArray[spezStartIndex + 5], spezByteArray[spezStartIndex + 6], spezByteArray[spezStartIndex + 7], spezByteArray[spezStartIndex + 8], spezByteArray[spezStartIndex + 9], spezByteArray[spezStartIndex + 10], spezByteArray[spezStartIndex + 11]);
            int lvIndex = spezStartIndex;
            // Arrays of other lengths are not parsed. This constructor does not run the default
            // one, so in that case the timestamp stays DateTime.MinValue and both readings stay 0.
            if (spezByteArray.Length == 16 || spezByteArray.Length == 12)
            {
                clLog.Trace("Try to parse {0}. byte [0x{1:X2}] as Date.Day", lvIndex, spezByteArray[lvIndex]);
                day = spezByteArray[lvIndex++];
                clLog.Trace("Try to parse {0}. byte [0x{1:X2}] as Date.Month", lvIndex, spezByteArray[lvIndex]);
                month = spezByteArray[lvIndex++];
                clLog.Trace("Try to parse {0}. byte [0x{1:X2}] as Date.Year", lvIndex, spezByteArray[lvIndex]);
                year = (ushort)(spezByteArray[lvIndex++] + 2000);
                clLog.Trace("Try to parse {0}. byte [0x{1:X2}] as Date.Hour", lvIndex, spezByteArray[lvIndex]);
                hour = spezByteArray[lvIndex++];
                clLog.Trace("Try to parse {0}. byte [0x{1:X2}] as Date.Minute", lvIndex, spezByteArray[lvIndex]);
                minute = spezByteArray[lvIndex++];
                clLog.Trace("Try to parse {0}. byte [0x{1:X2}] as Date.Second", lvIndex, spezByteArray[lvIndex]);
                second = spezByteArray[lvIndex++];
                try
                {
                    // Out-of-range fields, such as month 0 or all bytes 0xFF, make the DateTime
                    // constructor throw, and the catch falls back to DateTime.MinValue.
                    timeStamp = new DateTime(year, month, day, hour, minute, second);
                    clLog.Trace("Datalog date parsed {0} {1}", timeStamp.ToShortDateString(), timeStamp.ToLongTimeString());
                }
                catch
                {
                    timeStamp = DateTime.MinValue;
                }
                clLog.Trace("Try to parse 4 bytes from {0} [0x{1:X2}{2:X2}{3:X2}{4:X2}] as scaled pressure", lvIndex, spezByteArray[lvIndex + 3], spezByteArray[lvIndex + 2], spezByteArray[lvIndex + 1], spezByteArray[lvIndex]);
                // BitConverter reads in machine byte order; the log line above lists the bytes
                // highest first.
                ScaledPressure = BitConverter.ToSingle(spezByteArray, lvIndex);
                lvIndex += 4;
                clLog.Trace("Try to parse 4 bytes from {0} [0x{1:X2}{2:X2}] as unscaled temperature", lvIndex, spezByteArray[lvIndex + 1], spezByteArray[lvIndex]);
                temperatureMul100 = BitConverter.ToInt16(spezByteArray, lvIndex);
                lvIndex += 2;
                // A raw value of 2345 becomes 23.45, and -150 becomes -1.5.
                ScaledTemperature = (float)(temperatureMul100 / 100d);
                clLog.Trace("Scaled pressure [{0:F6}] and temperature [{1:F2}] parsed", ScaledPressure, ScaledTemperature);
            }
        }
        public void SetTimeStamp(byte[] spezByteArray)
        {
            // Fewer than six bytes leave everything unchanged; the byte layout matches the start
            // of a record.
            if (spezByteArray.Length > 5)
            {
                day = spezByteArray[0];
                month = spezByteArray[1];
                year = (ushort)(spezByteArray[2] + 2000);
                hour = spezByteArray[3];
                minute = spezByteArray[4];
                second = spezByteArray[5];
                try
                {
                    timeStamp = new DateTime(year, month, day, hour, minute, second);
                }
                catch
                {
                    timeStamp = DateTime.MinValue;
                }
            }
        }
        public void SetTimeStamp(double spezOADate)
        {
            try
            {
                // Values outside the OA date range make FromOADate throw, and the timestamp falls
                // back to DateTime.MinValue. The separate date fields are not updated here.
                this.timeStamp = DateTime.FromOADate(spezOADate);
            }
            catch
            {
                this.timeStamp = DateTime.MinValue;
            }
        }
    }
}
