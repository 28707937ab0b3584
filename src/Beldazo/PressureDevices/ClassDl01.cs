using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO.Ports;
using NLog;
using Beldazo.Helpers;
using Beldazo.Dataframes;
using Beldazo.Datalogger;

namespace Beldazo.PressureDevices
{
    /// <summary>
    /// Communication classes for DL01
    /// Class derived from Dm01 for overwrite module specific operations
    /// </summary>
    public class ClassDl01 : ClassDm01
    {
        #region member_variables

        /// <summary>
        /// Model variable of leakage device settings
        /// </summary>
        private ClassDeviceLeakageSettings leakageSettings;
        /// <summary>
        /// Selected datalogger leakage entry
        /// </summary>
        private DataloggerLeakageTableEntry loadedLeakageEntry;
        /// <summary>
        /// Command code for write device settings into EEPROM
        /// </summary>
        private const byte WRITE_DEVICE_LEACKAGE_SETTINGS_GEN1 = 0x0F;
        /// <summary>
        /// Command code for read device settings from EEPROM
        /// </summary>
        private const byte READ_DEVICE_LEACKAGE_SETTINGS_GEN1 = 0x10;
        /// <summary>
        /// Command code for write device settings into EEPROM
        /// </summary>
        private const byte WRITE_DEVICE_LEACKAGE_SETTINGS_GEN2 = 0x11;
        /// <summary>
        /// Command code for read device settings from EEPROM
        /// </summary>
        private const byte READ_DEVICE_LEACKAGE_SETTINGS_GEN2 = 0x12;
        /// <summary>
        /// Command code for write device settings into EEPROM
        /// </summary>
        private readonly byte WRITE_DEVICE_LEACKAGE_SETTINGS;
        /// <summary>
        /// Command code for read device settings from EEPROM
        /// </summary>
        private readonly byte READ_DEVICE_LEACKAGE_SETTINGS;
        /// <summary>
        /// Leakage tag length
        /// </summary>
        private const byte LEAKAGE_TAG_LENGTH = 8;
        #endregion

        #region constructors
        /// <summary>
        /// Constructor of the pressure device class DL01
        /// </summary>
        public ClassDl01()
            : base()
        {
            // Gen1 and Gen2 firmware use different command codes for the leakage settings block,
            // so the pair is chosen once here and every later read and write goes through these
            // two fields. IsGenFirst must already be known when the base constructor returns.
            if (IsGenFirst)
            {
                this.WRITE_DEVICE_LEACKAGE_SETTINGS = WRITE_DEVICE_LEACKAGE_SETTINGS_GEN1;
                this.READ_DEVICE_LEACKAGE_SETTINGS = READ_DEVICE_LEACKAGE_SETTINGS_GEN1;
            }
            else
            {
                this.WRITE_DEVICE_LEACKAGE_SETTINGS = WRITE_DEVICE_LEACKAGE_SETTINGS_GEN2;
                this.READ_DEVICE_LEACKAGE_SETTINGS = READ_DEVICE_LEACKAGE_SETTINGS_GEN2;
            }
        }
        #endregion

        #region properties
        /// <summary>
        /// Device (leakage) settings
        /// </summary>
        public ClassDeviceLeakageSettings LeakageSettings
        {
            get
            {
                return this.leakageSettings;
            }
            set
            {
                this.leakageSettings = value;
            }
        }
        /// <summary>
        /// Overridden. Selected datalogger table entry
        /// </summary>
        public override DataloggerTableEntry LoadedEntry
        {
            get { return this.loadedLeakageEntry; }
            set
            {
                // Unhook the previous entry before switching so a stale entry can no longer raise
                // OnEntryDataLoaded against this device.
                if (this.loadedLeakageEntry != null)
                {
                    this.loadedLeakageEntry.EntryValuesLoaded -= OnEntryDataLoaded;
                }
                // The cast throws InvalidCastException for any entry that is not a
                // DataloggerLeakageTableEntry, and a null value throws on the next line, so
                // callers must always pass a leakage entry.
                this.loadedLeakageEntry = (DataloggerLeakageTableEntry)value;
                this.loadedLeakageEntry.EntryValuesLoaded += OnEntryDataLoaded;

                // Tells listeners that curve loading for the newly selected entry has started.
                CallOnCommunication(new CommunicationEventArgs(CommunicationType.EntryCurvesLoadingLocal));
            }
        }
        #endregion
        #region methods
        /// <summary>
        /// Read the device leakage settings from DL01
        /// </summary>
        public void ReadDeviceLeakageSettings()
        {
            // Uses the generation-specific read code chosen in the constructor.
            LowLevelCommand sReq = new LowLevelCommand(READ_DEVICE_LEACKAGE_SETTINGS);

            LowLevelCommand sResp = (LowLevelCommand)comm.SendCommand(sReq);

            // The first read creates the settings object. Later reads refill the same instance, so
            // references held elsewhere stay valid.
            if (this.leakageSettings == null)
                this.leakageSettings = new ClassDeviceLeakageSettings(sResp.Data.ToArray());
            else
                this.leakageSettings.AssignByteArray(sResp.Data.ToArray());
        }
        /// <summary>
        /// Overridden. Read device settings of DL01
        /// </summary>
        public override void ReadDeviceSettings()
        {
            // The leakage block is read before the common DM01 settings. The base read still runs
            // after this one finishes, and is skipped if this one throws.
            ReadDeviceLeakageSettings();
            // DevDM01 common method
            base.ReadDeviceSettings();
        }
        /// <summary>
        /// Overridden. Write test point tag for overwriting the datalogger entries
        /// </summary>
        /// <param name="spezTagCaption">Tag entered by the user</param>
        public override void WriteTestPointTag(string spezTagCaption)
        {
            // This always uses the Gen1 write code, whatever the generation. On Gen2 that code
            // carries only the tag, as in WriteDeviceLeakageSettings.
            LowLevelCommand sLameReq = new LowLevelCommand(WRITE_DEVICE_LEACKAGE_SETTINGS_GEN1);

            // The tag is sent as exactly LEAKAGE_TAG_LENGTH ASCII bytes, truncated or zero-padded.
            // For example, "AB" becomes 41 42 00 00 00 00 00 00. Non-ASCII characters become '?'.
            byte[] arTag = Encoding.ASCII.GetBytes(spezTagCaption);
            for (int loop = 0; loop < LEAKAGE_TAG_LENGTH; loop++)
            {
                // The check uses the string length because ASCII encoding gives one byte per
                // character, so it matches arTag.Length.
                if (loop < spezTagCaption.Length)
                    sLameReq.Data.Add(arTag[loop]);
                else
                    sLameReq.Data.Add(0);
            }
            // The device doesn't give a response on this telegram. Hence, We will wait forever if we don't ignore the response!!
            LowLevelCommand sResp = (LowLevelCommand)comm.SendCommand(sLameReq);
        }
        /// <summary>
        /// Write device leakage settings
        /// </summary>
        /// <param name="spezLeakageTag">Test point tag</param>
        /// <param name="spezLeakageLowerLimit">Lower range limit</param>
        /// <param name="spezLeakageUpperLimit">Upper range limit</param>
        /// <param name="spezLeakageLength">Periodic time in seconds</param>
        public void WriteDeviceLeakageSettings(string spezLeakageTag, float spezLeakageLowerLimit, float spezLeakageUpperLimit, Int32 spezLeakageLength)
        {
            // Gen2 splits the write into two telegrams, tag first and limits second. Gen1 puts the
            // tag at the start of the single settings telegram.
            LowLevelCommand sReq = null;
            byte[] arTag = new byte[0];
            if (!IsGenFirst)
            {
                /// Send test point tag write command first with leakage tag length of 0x08 byte at the very first
                sReq = new LowLevelCommand(WRITE_DEVICE_LEACKAGE_SETTINGS_GEN1);
                // The tag is padded to 8 bytes in the same way as WriteTestPointTag.
                arTag = Encoding.ASCII.GetBytes(spezLeakageTag);
                for (int loop = 0; loop < LEAKAGE_TAG_LENGTH; loop++)
                {
                    if (loop < spezLeakageTag.Length)
                        sReq.Data.Add(arTag[loop]);
                    else
                        sReq.Data.Add(0);
                }
                // The device doesn't give a response on this telegram. Hence, We will wait forever if we don't ignore the response!!
                LowLevelCommand sLameTPTagResp = (LowLevelCommand)comm.SendCommand(sReq);
            }
            // The second telegram uses the generation-specific write code. It must carry every
            // remaining field at once, because the device resets after receiving it.
            sReq = new LowLevelCommand(WRITE_DEVICE_LEACKAGE_SETTINGS);
            if (IsGenFirst)
            {
                // Gen1 payload layout: 8 tag bytes, lower limit float, upper limit float, one zero
                // byte, then a 16-bit period.
                arTag = Encoding.ASCII.GetBytes(spezLeakageTag);
                for (int loop = 0; loop < LEAKAGE_TAG_LENGTH; loop++)
                {
                    if (loop < spezLeakageTag.Length)
                        sReq.Data.Add(arTag[loop]);
                    else
                        sReq.Data.Add(0);
                }
            }
            // Both limits are 4-byte floats in little-endian host order.
            sReq.Data.AddRange(BitConverter.GetBytes(spezLeakageLowerLimit));
            sReq.Data.AddRange(BitConverter.GetBytes(spezLeakageUpperLimit));
            // Disable auto start leakage measurement
            if (IsGenFirst)
            {
                // A zero in this byte keeps the leakage measurement from starting automatically.
                sReq.Data.Add(0x00);/// 015h byte
                // Gen1 stores the period as 16 bits, so values above 32767 are truncated by the
                // cast. Gen2 sends the full 32-bit value instead.
                sReq.Data.AddRange(BitConverter.GetBytes((Int16)spezLeakageLength));
            }
            else
                sReq.Data.AddRange(BitConverter.GetBytes(spezLeakageLength));

            /// Send leakage settings write command second; all data have to transfered at once since after receiving
            /// the command the device will reset himself
            LowLevelCommand sResp = (LowLevelCommand)comm.SendCommand(sReq);
        }
        /// <summary>
        /// Overridden. Fill a self populating collection with datalogger leakage table entries
        /// using datalogger indices from pressure device.
        /// </summary>
        /// <param name="spezList">collection of type T</param>
        /// <param name="spezProgressBar">progress bar instance for user notifications</param>
        public override void FillDataloggerTableIndizes<T>(List<T> spezList, ProgressBar spezProgressBar)
        {
            // The count is fetched from the device and stored in a member, because
            // ReadDataloggerTableEntryByIndex compares against it later.
            this.entriesCount = GetEntriesCount();
            this.clLog.Debug("{0} entries in logger table", this.entriesCount);

            // fill tracker passed to us
            if (spezProgressBar != null)
            {
                spezProgressBar.Minimum = 0;
                spezProgressBar.Value = spezProgressBar.Minimum;
                spezProgressBar.Step = 1;
                // The maximum is the entry count, so one PerformStep per entry fills the bar
                // exactly.
                spezProgressBar.Maximum = (int)this.entriesCount;
            }

            // sOffset advances by ref inside ReadDataloggerTableEntryByAddress, so each pass reads
            // the next entry in sequence.
            uint sOffset = ADR_START_INDEX_TABLE;
            for (int i = 0; i < this.entriesCount; i++)
            {
                /// Read a datalogger leakage entry and increase the progress bar once, if there is one
                DataloggerLeakageTableEntry sEntry = ReadDataloggerTableEntryByAddress<DataloggerLeakageTableEntry>(ref sOffset);
                try
                {
                    // A failed conversion is logged and the entry is skipped, and the progress
                    // bar then does not step for it. A read timeout from the device is outside
                    // the try and propagates.
                    T sNew = default(T);
                    sNew = (T)Convert.ChangeType(sEntry, typeof(T));
                    spezList.Add(sNew);
                    spezProgressBar?.PerformStep();
                    // Keeps the UI responsive during the long EEPROM read, which also means UI
                    // events can re-enter while the loop is running.
                    Application.DoEvents();
                }
                catch (Exception ex)
                {
                    this.clLog.Debug(ex);
                }
            }
            // cleanup tracker
            if (spezProgressBar != null)
            {
                // Resetting to zero leaves the bar ready for the next load.
                spezProgressBar.Value = 0;
            }
        }

        /// <summary>
        /// Read datalogger entries from device
        /// </summary>
        /// <typeparam name="T">DataloggerTableEntry</typeparam>
        /// <param name="spezProgressBar">Progress bar instance for operation notification</param>
        /// <returns>List of DataloggerTableEntry</returns>
        public override List<T> ReadDataloggerTableIndizes<T>(ProgressBar spezProgressBar)
        {
            this.sw.Start();
            List<DataloggerLeakageTableEntry> sNewCollection = new List<DataloggerLeakageTableEntry>();
            FillDataloggerTableIndizes(sNewCollection, spezProgressBar);
            // Each entry is cast, so T may be DataloggerLeakageTableEntry or its base type.
            return sNewCollection.Cast<T>().ToList();
        }
        /// <summary>
        /// Overridden. Read datalogger entry from device identified by address
        /// </summary>
        /// <typeparam name="T">Datalogger entry</typeparam>
        /// <param name="spezLastAddress">Address in EEPROM memory of the entry</param>
        /// <returns>DataloggerTableEntry read from device</returns>
        public override T ReadDataloggerTableEntryByAddress<T>(ref uint spezLastAddress)
        {
            // Lets the entry type adjust the table address for the device generation before the
            // read.
            DataloggerLeakageTableEntry.CheckEntryAddress(true, ref spezLastAddress, this.IsGenFirst);

            this.clLog.Debug("Read bytes for entry @ {0:X8}", spezLastAddress);
            byte[] ar_values = new byte[0];
            try
            {
                // Reads one fixed-size entry block. A timeout is logged and rethrown so the caller
                // stops the table scan.
                ar_values = ReadBytesFromEeprom(spezLastAddress, DataloggerLeakageTableEntry.EntryInternalSize);
                this.clLog.Debug("{0} bytes read for table entry at address 0x{1:X6}", ar_values.Length, spezLastAddress);
            }
            catch (ECommunicationTimeout ex)
            {
                this.clLog.Debug("while reading data from EEPROM address 0x{0:X6}: {1}", spezLastAddress, ex.ToString());
                throw;
            }

            // The first 4 bytes of the block are skipped. Offsets 4, 8 and 12 hold the start
            // address, end address and serial number.
            int sIdx = 0x04;
            uint sTmp = 0x00;
            // start and end address contained in entry block, as well as datalogger serial number
            uint sValuesStartAdr = BitConverter.ToUInt32(ar_values, sIdx), sValuesStartAdrTrim = sValuesStartAdr;
            // UInt32.MaxValue marks an address that was never written, meaning erased EEPROM. Such
            // an address is kept as is and no value is read from it.
            if (sValuesStartAdrTrim != UInt32.MaxValue)
            {
                CheckValueAddress(true, ref sValuesStartAdrTrim);
                this.clLog.Debug("Check start address: 0x{0:X6} - 0x{1:X6}", sValuesStartAdr, sValuesStartAdrTrim);
                sValuesStartAdr = sValuesStartAdrTrim;
                // Page and byte assume 512-byte pages. For example, 0x000603 is page 3, byte 3.
                this.clLog.Debug("Start address for entry @ {0:X8} [{2:X2} {3:X2} {4:X2} {5:X2}] encoded as 0x{1:X6} - {1} - page {6} - byte {7}", spezLastAddress, sValuesStartAdr, ar_values[sIdx], ar_values[sIdx + 0x01], ar_values[sIdx + 0x02], ar_values[sIdx + 0x03], sValuesStartAdr >> 9, sValuesStartAdr & 0x1FF);
            }
            sIdx += 0x04;
            uint sValuesEndAdr = BitConverter.ToUInt32(ar_values, sIdx), sValuesEndAdrTrim = sValuesEndAdr;
            if (sValuesEndAdrTrim != UInt32.MaxValue)
            {
                CheckValueAddress(false, ref sValuesEndAdrTrim);
                this.clLog.Debug("Check end address: 0x{0:X6} - 0x{1:X6}", sValuesEndAdr, sValuesEndAdrTrim);
                sValuesEndAdr = sValuesEndAdrTrim;
                this.clLog.Debug("End address for entry @ {0:X8} [{2:X2} {3:X2} {4:X2} {5:X2}] encoded as 0x{1:X6} - {1} - page {6} - byte {7}", spezLastAddress, sValuesEndAdr, ar_values[sIdx], ar_values[sIdx + 0x01], ar_values[sIdx + 0x02], ar_values[sIdx + 0x03], sValuesEndAdr >> 9, sValuesEndAdr & 0x1FF);
            }
            sIdx += 0x04;
            uint sDataloggerSerialNumber = BitConverter.ToUInt32(ar_values, sIdx);
            this.clLog.Debug("Serial number for entry @ {0:X8} [{2:X2} {3:X2} {4:X2} {5:X2}] encoded as {1}", spezLastAddress, sDataloggerSerialNumber, ar_values[sIdx], ar_values[sIdx + 0x01], ar_values[sIdx + 0x02], ar_values[sIdx + 0x03]);
            sIdx += 0x04;

            // initialize with null references
            DataloggerValue sFirstValue = null, sLastValue = null;
            // Reads the first and last logged values at the entry's bounds. sTmp is reused because
            // ReadDataloggerValue moves it by ref.
            sTmp = sValuesStartAdr;
            if (sTmp != UInt32.MaxValue)
            {
                try
                {
                    this.clLog.Debug("Try to read first value for entry @ {0:X8} from address 0x{1:X6}", spezLastAddress, sTmp);
                    sFirstValue = ReadDataloggerValue(ref sTmp);
                }
                catch (ECommunicationTimeout ex)
                {
                    this.clLog.Debug("while reading data from EEPROM address 0x{0:X2}: {1}", sTmp, ex.ToString());
                    throw;
                }
            }
            sTmp = sValuesEndAdr;
            if (sTmp != UInt32.MaxValue)
            {
                try
                {
                    this.clLog.Debug("Try to read last value for entry @ {0} from address 0x{1:X6}", spezLastAddress, sTmp);
                    sLastValue = ReadDataloggerValue(ref sTmp);
                }
                catch (ECommunicationTimeout ex)
                {
                    this.clLog.Debug("while reading data from EEPROM address 0x{0:X2}: {1}", sTmp, ex.ToString());
                    throw;
                }
            }

            // sIdx is 16 here, so the lower range limit is at offset 0x10.
            float sLowerPressureRange = BitConverter.ToSingle(ar_values, sIdx);
            this.clLog.Debug("Module lower pressure range for entry @ {0:X8} [{2:X2} {3:X2} {4:X2} {5:X2}] encoded as {1}", spezLastAddress, sLowerPressureRange, ar_values[sIdx], ar_values[sIdx + 0x01], ar_values[sIdx + 0x02], ar_values[sIdx + 0x03]);
            sIdx += 0x04;

            // The fixed offset 0x14 equals sIdx at this point (16 + 4), so the upper range limit
            // immediately follows the lower one.
            float sUpperPressureRange = BitConverter.ToSingle(ar_values, 0x14);
            this.clLog.Debug("Module upper pressure range for entry @ {0:X8} [{2:X2} {3:X2} {4:X2} {5:X2}] encoded as {1}", spezLastAddress, sUpperPressureRange, ar_values[sIdx], ar_values[sIdx + 0x01], ar_values[sIdx + 0x02], ar_values[sIdx + 0x03]);
            sIdx += 0x04;

            // Four single-byte unit and kind indices follow at offsets 0x18 to 0x1B.
            byte sModulePressureUnitIndex = ar_values[sIdx];
            this.clLog.Debug("Module pressure unit (hart index) {0} read", sModulePressureUnitIndex);
            sIdx++;
            byte sModulePressureKindIndex = ar_values[sIdx];
            this.clLog.Debug("Module pressure kind (hart index) {0} read", sModulePressureKindIndex);
            sIdx++;
            byte sDM01PressureUnitIndex = ar_values[sIdx];
            this.clLog.Debug("DM01 pressure unit (hart index) {0} read", sDM01PressureUnitIndex);
            sIdx++;
            byte sDM01TemperatureUnitIndex = ar_values[sIdx];
            this.clLog.Debug("DM01 temperature unit (hart index) {0} read", sDM01TemperatureUnitIndex);
            sIdx++;

            // Leakage measurement params
            Int32 sLeakageStartPressure = 0;
            float sLeakageStartPressureSingle = BitConverter.ToSingle(ar_values, sIdx);
            try
            {
                // Casting a NaN or out-of-range float to Int32 does not throw in unchecked C#, so
                // the value is only used for the log line.
                sLeakageStartPressure = (Int32)sLeakageStartPressureSingle;
                this.clLog.Debug("Leakage StartPressure for entry @ {0:X8} [{2}] encoded as 0x{3:X8} -{1}", spezLastAddress, sLeakageStartPressureSingle, BitConverter.ToString(ar_values, sIdx, 4), sLeakageStartPressure);
            }
            catch (Exception ex)
            {
                this.clLog.Debug(ex);
            }
            sIdx += 4;
            float sLeakageLowerLimitInPercent = BitConverter.ToSingle(ar_values, sIdx);
            try
            {
                sLeakageStartPressure = (Int32)sLeakageLowerLimitInPercent;
                this.clLog.Debug("Leakage LowerLimitInPercent for entry @ {0:X8} [{2}] encoded as 0x{3:X8} -{1}", spezLastAddress, sLeakageLowerLimitInPercent, BitConverter.ToString(ar_values, sIdx, 4), sLeakageStartPressure);
            }
            catch (Exception ex)
            {
                this.clLog.Debug(ex);
            }
            sIdx += 4;
            float sLeakageUpperLimitInPercent = BitConverter.ToSingle(ar_values, sIdx);
            try
            {
                sLeakageStartPressure = (Int32)sLeakageUpperLimitInPercent;
                this.clLog.Debug("Leakage UpperLimitInPercent for entry @ {0:X8} [{2}] encoded as 0x{3:X8} -{1}", spezLastAddress, sLeakageUpperLimitInPercent, BitConverter.ToString(ar_values, sIdx, 4), sLeakageStartPressure);
            }
            catch (Exception ex)
            {
                this.clLog.Debug(ex);
            }
            sIdx += 4;
            // Tag bytes are mapped one to one to chars, and trailing zero padding stays in the
            // string as '\0' characters.
            string sLeakageTag = string.Empty;
            for (int loop = 0x00; loop < LEAKAGE_TAG_LENGTH; loop++)
                sLeakageTag += ((char)ar_values[sIdx + loop]).ToString();
            this.clLog.Debug("Leakage tag for entry @ {0:X8} [{2}] encoded as {1}", spezLastAddress, sLeakageTag, BitConverter.ToString(ar_values, sIdx, LEAKAGE_TAG_LENGTH));
            sIdx += LEAKAGE_TAG_LENGTH;

            // Any nonzero byte counts as true. The index moves past this single flag byte.
            bool sLeakageResult = BitConverter.ToBoolean(ar_values, sIdx++);

            // Single.MinValue stands in if the read throws, for example when the block is too
            // short.
            float sLeakageMinPress = Single.MinValue;
            try
            {
                sLeakageMinPress = BitConverter.ToSingle(ar_values, sIdx);
                sLeakageStartPressure = (Int32)sLeakageMinPress;
                this.clLog.Debug("MinimumPressure for entry @ {0:X8} [{2}] encoded as 0x{3:X8} -{1}", spezLastAddress, sLeakageMinPress, BitConverter.ToString(ar_values, sIdx, 4), sLeakageStartPressure);
            }
            catch (Exception ex)
            {
                this.clLog.Debug(ex);
            }
            sIdx += 4;
            float sLeakageMaxPress = Single.MinValue;
            try
            {
                sLeakageMaxPress = BitConverter.ToSingle(ar_values, sIdx);
                sLeakageStartPressure = (Int32)sLeakageMaxPress;
                this.clLog.Debug("MaximumPressure for entry @ {0:X8} [{2}] encoded as 0x{3:X8} -{1}", spezLastAddress, sLeakageMaxPress, BitConverter.ToString(ar_values, sIdx, 4), sLeakageStartPressure);
            }
            catch (Exception ex)
            {
                this.clLog.Debug(ex);
            }
            // prepare next entry: same function can be used sequentially to read an entire logger table
            spezLastAddress += DataloggerLeakageTableEntry.EntryInternalSize;

            return (T)Convert.ChangeType(new DataloggerLeakageTableEntry(sValuesStartAdr, sValuesEndAdr, sDataloggerSerialNumber, sFirstValue, sLastValue, sModulePressureUnitIndex, sDM01TemperatureUnitIndex, sDM01PressureUnitIndex, sModulePressureKindIndex, sLowerPressureRange, sUpperPressureRange, sLeakageStartPressureSingle, sLeakageLowerLimitInPercent, sLeakageUpperLimitInPercent, sLeakageTag, sLeakageResult, sLeakageMinPress, sLeakageMaxPress), typeof(T));
        }
        /// <summary>
        /// Overridden. Read datalogger entry from device by previously re-indexed position
        /// </summary>
        /// <typeparam name="T">DataloggerTableEntry</typeparam>
        /// <param name="spezIndex">Index of the entry</param>
        /// <returns>Datalogger entry</returns>
        public override T ReadDataloggerTableEntryByIndex<T>(int spezIndex)
        {
            /// determine entry address by position index
            uint sAdr = (uint)((int)ADR_START_INDEX_TABLE + spezIndex * DataloggerLeakageTableEntry.EntryInternalSize);
            // Reading the last index clears entriesCount, so a new table fill has to fetch the
            // count again.
            if (spezIndex == (this.entriesCount - 1))
                this.entriesCount = 0;

            /// address read increases until maximum table address for sequential access while reading entry data;
            return (T)Convert.ChangeType(ReadDataloggerTableEntryByAddress<DataloggerLeakageTableEntry>(ref sAdr), typeof(T));
        }
        #endregion

    }   // class
}   //namespace
