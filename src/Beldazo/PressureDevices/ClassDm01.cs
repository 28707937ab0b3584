/*
 * Drives a pressure device with a datalogger through an ICommunicationDevice: it opens and closes
 * the port, writes settings, and reads settings, live pressure and temperature, memory blocks, and
 * logged records with their index table. Control goes through numbered low-level commands. Device
 * memory is read with high-level command 6 and written with command 7 at a three-byte address, and
 * the read reply's data starts at offset 4. The constructor fixes the device generation from the
 * command line, and that choice sets the record address layout and some count widths. OpenPort
 * must run first, since it sets the comm field that every command uses.
 */
namespace Beldazo.PressureDevices
{
    using Beldazo.Datalogger;
    using Beldazo.Dataframes;
    using Beldazo.Helpers;
    using Beldazo.TypeConversions;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Holds one device connection and the state read from it: the settings and module info
    /// objects, a cached count of logger table entries, the entry currently shown, and the values
    /// loaded from local storage. Every method blocks the calling thread until the device answers,
    /// and several also wait for fixed times after sending.
    /// </summary>
    public class ClassDm01
    {
        /// <summary>
        /// Byte addresses in device memory.
        /// </summary>
        private const byte ADR_LOWER_RANGE_FACTORY = 0;
        /// <summary>
        /// ADR_SERIAL_NUMBER, ADR_DEV_PRODUCTION_DATE_TIME, the two factory range addresses,
        /// ADR_TEST_POINT_TAG, ADR_USER_UNIT and ADR_USER_UNIT_CORRECTION_FACTOR are used below as
        /// UInt24 addresses for high-level reads (command 6) and writes (command 7).
        /// </summary>
        private const byte ADR_UPPER_RANGE_FACTORY = 4;
        private const byte ADR_DECIMAL_PLACES = 12;
        private const byte ADR_SERIAL_NUMBER = 13;
        private const byte ADR_DATE_TIME = 17;
        private const byte ADR_UNIT_PRESSURE = 22;
        private const byte ADR_UNIT_TEMPERATURE = 23;
        private const byte ADR_LANGUAGE = 0x18;
        private const byte ADR_TEST_POINT_TAG = 0x3f;
        private const byte ADR_USER_UNIT = 0x26;
        private const byte ADR_USER_UNIT_CORRECTION_FACTOR = 0x2e;
        private const byte ADR_USE_USER_UNIT = 50;
        private const byte ADR_DEVICE_PASSWORD = 0x3a;
        private const byte ADRDEV_PASSWORD_PROTECTION_FLAG = 0x3e;
        private const byte ADR_MASTER_PASSWORD = 0x49;
        private const byte ADR_DEV_PRODUCTION_DATE_TIME = 0x4d;
        /// <summary>
        /// The two datalogger addresses below appear only in debug messages of the matching
        /// readers, which ask the device through low-level commands 6 and 12 instead of reading
        /// memory at these addresses.
        /// </summary>
        private const byte ADR_DATALOGGER_RECORDED_VALUES = 0x52;
        private const byte ADR_DATALOGGER_INDEX_TABLE_COUNT = 0x56;
        private const byte ADR_DEV_DAMPING_TIME = 0x58;
        /// <summary>
        /// Start addresses per generation. The constructor copies one pair into
        /// ADR_START_DATALOGGER_VALUES and ADR_START_INDEX_TABLE, and the generation checks compare
        /// those copies against these constants.
        /// </summary>
        protected const ushort ADR_START_DATALOGGER_VALUES_GEN_2 = 512;
        protected const uint ADR_START_INDEX_TABLE_GEN_2 = 13982720;
        protected const ushort ADR_START_DATALOGGER_VALUES_GEN_1 = 0x40;
        protected const uint ADR_START_INDEX_TABLE_GEN_1 = 102100;
        public const float DEFAULT_USER_UNIT_FACTOR = 1f;
        public const string DEFAULT_USER_UNIT_CAPTION = "user";
        /// <summary>
        /// Set only in the constructor. IsGenFirst, CheckValueAddress and
        /// ConvertDataloggerAddressToIndex compare these against the constants above, so an
        /// instance keeps one memory layout for its whole lifetime.
        /// </summary>
        public readonly ushort ADR_START_DATALOGGER_VALUES;
        public readonly uint ADR_START_INDEX_TABLE;
        /// <summary>
        /// Null until ReadModuleInfo succeeds.
        /// </summary>
        private ClassModuleInfo moduleInfo;
        /// <summary>
        /// Created from an empty byte array so that DeviceSettings is never null.
        /// ReadDeviceSettings refills it, and WriteMenuSettings updates its recorded-value count.
        /// </summary>
        private ClassDeviceSettings deviceSettings;
        /// <summary>
        /// Cached table entry count. FillDataloggerTableIndizes and the EntriesCount getter write
        /// it, and ReadDataloggerTableEntryByIndex clears it after the last index.
        /// </summary>
        protected uint entriesCount;
        protected LoadedData loadedData;
        /// <summary>
        /// Set by OpenPort for generation 2 devices, from the second identification read.
        /// </summary>
        protected uint deviceIdent;
        /// <summary>
        /// The entry whose EntryValuesLoaded event is wired to OnEntryDataLoaded; it is replaced
        /// only through LoadedEntry.
        /// </summary>
        private DataloggerTableEntry loadedEntry;
        public byte DATALOGGER_POOL_LENGTH;
        public int DEFAULT_BAUDRATE;
        /// <summary>
        /// Set by OpenPort and used by every command method, so none of them can run before a port
        /// has been opened.
        /// </summary>
        protected ICommunicationDevice comm;
        public event EventHandler OnDeviceSettingsRead;
        public event EventHandler OnPortClosed;
        public event EventHandler OnPortOpened;
        /// <summary>
        /// Most operations raise this with their own CommunicationType before talking to the
        /// device, and with CommunicationStoped from a finally block. Handlers therefore see a
        /// begin and end pair even when the command throws.
        /// </summary>
        public event CommunicationEventHandler OnCommunication;
        public event EventHandler OnLocalStorageEntryLoaded;
        /// <summary>
        /// Shared timer, started by the constructor, started again by ReadDataloggerTableIndizes
        /// and reset by ReadDataloggerValues. It only feeds the elapsed-seconds figures in log
        /// messages.
        /// </summary>
        protected Stopwatch sw;
        protected NLog.Logger clLog;

        /// <summary>
        /// Defaults to the generation 2 layout. If the first command-line argument contains "gen"
        /// in any letter case, it switches the layout: generation 1 when the argument contains the
        /// digit 1, generation 2 otherwise. For example "-gen1" or "GEN1" selects generation 1, and
        /// "gen2" or "gen" keeps generation 2. With no argument nothing changes.
        /// </summary>
        public ClassDm01()
        {
            ADR_START_DATALOGGER_VALUES = ADR_START_DATALOGGER_VALUES_GEN_2;
            ADR_START_INDEX_TABLE = ADR_START_INDEX_TABLE_GEN_2;
            deviceSettings = new ClassDeviceSettings(new byte[0]);
            DATALOGGER_POOL_LENGTH = 4;
            DEFAULT_BAUDRATE = 38400;
            loadedData = new LoadedData();
            sw = new Stopwatch();
            clLog = NLog.LogManager.GetCurrentClassLogger();

            sw.Start();

            // Index 0 of GetCommandLineArgs is the program itself, so arrArgs[1] is the first real
            // argument.
            String[] arrArgs = Environment.GetCommandLineArgs();

            if (arrArgs.Length > 1 && arrArgs[1].ToLower().IndexOf("gen") > -1)
            {
                if (arrArgs[1].IndexOf('1') > -1)
                {
                    ADR_START_DATALOGGER_VALUES = ADR_START_DATALOGGER_VALUES_GEN_1;
                    ADR_START_INDEX_TABLE = ADR_START_INDEX_TABLE_GEN_1;
                }
                else
                {
                    ADR_START_DATALOGGER_VALUES = ADR_START_DATALOGGER_VALUES_GEN_2;
                    ADR_START_INDEX_TABLE = ADR_START_INDEX_TABLE_GEN_2;
                }
            }

            clLog.Debug("Index table start address: 0x{0:X8}", ADR_START_INDEX_TABLE);
            clLog.Debug("Datalogger values start address: 0x{0:X8}", ADR_START_DATALOGGER_VALUES);
        }

        /// <summary>
        /// Lets other classes raise OnCommunication with this instance as sender. It does nothing
        /// when no handler is attached.
        /// </summary>
        public void CallOnCommunication(CommunicationEventArgs spezArgs)
        {
            if (OnCommunication != null)
            {
                OnCommunication(this, spezArgs);
            }
        }

        /// <summary>
        /// The LoadedEntry setter attaches this handler to the loaded entry's EntryValuesLoaded
        /// event. It closes the EntryCurvesLoadingLocal phase with CommunicationStoped and then
        /// raises OnLocalStorageEntryLoaded.
        /// </summary>
        protected void OnEntryDataLoaded(object sender, EventArgs e)
        {
            if (OnCommunication != null)
            {
                OnCommunication(this, new CommunicationEventArgs(CommunicationType.CommunicationStoped));
            }
            if (OnLocalStorageEntryLoaded != null)
            {
                OnLocalStorageEntryLoaded(this, new EventArgs());
            }
        }

        public ClassModuleInfo ModuleInfo
        {
            get
            {
                return moduleInfo;
            }
        }

        /// <summary>
        /// Appends to loadedData.Data and returns the new value's zero-based index, so the first
        /// value added to an empty list gets 0.
        /// </summary>
        public int AddLoadedValue(DataloggerValue spezValue)
        {
            loadedData.Data.Add(spezValue);
            return (loadedData.Data.Count - 1);
        }

        public LoadedData LoadedData
        {
            get { return loadedData; }
        }

        /// <summary>
        /// Forwards to the communication device, and does nothing before OpenPort has set comm.
        /// </summary>
        public void SaveDefaultSettings()
        {
            if (comm != null)
            {
                comm.SaveDefaultSettings();
            }
        }

        /// <summary>
        /// Stores spezComm and opens it before sending any command. For generation 2, the first
        /// identification read may time out once, and then the code waits 500 ms. The protection
        /// flag is checked either way. A protected device only gets a message box and an early
        /// return, without OnPortOpened. Otherwise the identification is read again and kept in
        /// deviceIdent. Generation 1 reads the identification once and discards it.
        /// </summary>
        public void OpenPort(ICommunicationDevice spezComm, string spezPortName, int spezBaudrate)
        {
            try
            {
                this.comm = spezComm;
                comm.OpenComm(spezPortName, spezBaudrate);
                clLog.Debug("Starts for generation {0}", IsGenFirst ? "1" : "2");

                if (!IsGenFirst)
                {
                    try
                    {
                        deviceIdent = ReadDeviceIdentification();
                    }
                    catch (ECommunicationTimeout ex)
                    {
                        clLog.Debug("(retry) error while first try: " + ex.ToString());
                        Thread.Sleep(500);
                    }
                    if (CheckDeviceProtection())
                    {
                        MessageBox.Show(ErrorMessageGenerator.Instance.DeviceProtectionOn);
                        return;
                    }
                    deviceIdent = ReadDeviceIdentification();
                }
                else
                {
                    ReadDeviceIdentification();
                }
                if (OnPortOpened != null)
                {
                    OnPortOpened(this, new EventArgs());
                }
            }
            catch (System.InvalidOperationException)
            {
                // InvalidOperationException passes through unchanged. Every other failure,
                // including timeouts from the identification and protection reads, is wrapped in a
                // TimeoutException that carries the CommunicationError text.
                throw;
            }
            catch (Exception ex)
            {
                throw new System.TimeoutException(ErrorMessageGenerator.Instance.CommunicationError, ex);
            }
        }

        /// <summary>
        /// Closes the device, then stores its default settings and raises OnPortClosed. comm keeps
        /// its reference after closing.
        /// </summary>
        public void ClosePort()
        {
            if (comm != null)
            {
                comm.CloseComm();
                SaveDefaultSettings();
                if (OnPortClosed != null)
                {
                    OnPortClosed(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Low-level command 1 carries the address and then the byte. Timeouts are logged and
        /// rethrown; other exceptions pass through without a log entry.
        /// </summary>
        public void WriteByteToEeprom(byte spezAddress, byte spezData)
        {
            byte[] buff = new byte[] { spezAddress, spezData };
            LowLevelCommand ll = new LowLevelCommand(1, buff);

            try
            {
                comm.SendCommand(ll);
            }
            catch (ECommunicationTimeout x)
            {
                clLog.Debug("while writing  byte [{0}] to EEPROM address 0x{1:X2}: {2}", spezData, spezAddress, x.ToString());
                throw;
            }
        }

        /// <summary>
        /// Low-level command 0 carries only the address, and the byte is taken from index 1 of the
        /// reply data. A timeout is logged and rethrown, so the 0xff start value is not returned in
        /// that case.
        /// </summary>
        public byte ReadByteFromEeprom(byte spezAddress)
        {
            byte b = 0xff;
            LowLevelCommand ll = new LowLevelCommand(0, new byte[] { spezAddress });
            try
            {
                b = ((LowLevelCommand)comm.SendCommand(ll)).Data.ToArray()[1];
            }
            catch (ECommunicationTimeout x)
            {
                clLog.Debug("while reading  byte from EEPROM address 0x{0:X2}: {1}", spezAddress, x.ToString());
                throw;
            }
            return b;
        }

        /// <summary>
        /// Low-level command 5 has no payload. The first reply byte is the value, which
        /// ReadDeviceSettings stores as MicrocontrollerTypeID.
        /// </summary>
        private byte ReadMicrocontrollerVersion()
        {
            byte value = 1;
            LowLevelCommand ll = new LowLevelCommand(5);

            try
            {
                ll = (LowLevelCommand)comm.SendCommand(ll);
                value = ll.Data.ToArray()[0];

                clLog.Debug("[{0}] read as MC type", value);
            }
            catch (ECommunicationTimeout x)
            {
                clLog.Debug("while reading microcontroller type: {0}", x.ToString());
                throw;
            }
            return value;
        }

        /// <summary>
        /// Low-level command 6. A 4-byte reply is read as UInt32, and any other length as UInt16
        /// from its first two bytes; for example, the bytes 0x10 0x00 give 16 on a little-endian
        /// host. ReadDeviceSettings and WriteMenuSettings send the same command but choose the
        /// width by generation instead of by reply length.
        /// </summary>
        public uint ReadDataloggerRecordedValues()
        {
            uint recordedValuesCount = 0;

            clLog.Debug("Try to read datalogger recorded values");

            LowLevelCommand ll = new LowLevelCommand(6);

            try
            {
                ll = (LowLevelCommand)comm.SendCommand(ll);

                if (ll.Data.Count == 4)
                {
                    recordedValuesCount = BitConverter.ToUInt32(ll.Data.ToArray(), 0);
                }
                else
                {
                    recordedValuesCount = BitConverter.ToUInt16(ll.Data.ToArray(), 0);
                }
            }
            catch (ECommunicationTimeout x)
            {
                clLog.Debug("while reading data from EEPROM address 0x{0:X2}: {1}", ADR_DATALOGGER_RECORDED_VALUES, x.ToString());
                throw;
            }
            return recordedValuesCount;
        }

        /// <summary>
        /// Low-level command 12 returns the table entry count in its first two reply bytes. For the
        /// mock device, the method first opens it with 12 as the second argument, the same number
        /// as the command code. ReadDeviceSettings and ReadModuleInfo do the same with 11 and 13.
        /// </summary>
        public ushort GetEntriesCount()
        {
            ushort entryCount = 0;
            if (comm is Beldazo.Helpers.ClassMockCommDevice)
            {
                comm.OpenComm("COM37", 12);
            }

            LowLevelCommand ll = new LowLevelCommand(12);
            try
            {
                ll = (LowLevelCommand)comm.SendCommand(ll);
                clLog.Debug("Try to parse [{0:X2} {1:X2}] as UInt16",
                    ll.Data[0], ll.Data[1]);
                entryCount = System.BitConverter.ToUInt16(ll.Data.ToArray(), 0);
                clLog.Debug("{0} entries in logger table", entryCount);
            }
            catch (ECommunicationTimeout x)
            {
                clLog.Debug("while reading data from EEPROM address 0x{0:X2}: {1}", ADR_DATALOGGER_INDEX_TABLE_COUNT, x.ToString());
                throw;
            }
            return entryCount;
        }

        /// <summary>
        /// Reads the entry count from the device into entriesCount. It then walks the index table
        /// from ADR_START_INDEX_TABLE, converting each entry to T and appending it to spezList. A
        /// conversion failure is logged and that entry is skipped without a progress step. The
        /// progress bar, if given, runs from 0 to the count, one step per added entry, and is set
        /// back to 0 at the end. Application.DoEvents lets the form repaint between entries.
        /// </summary>
        public virtual void FillDataloggerTableIndizes<T>(List<T> spezList, ProgressBar spezProgressBar)
        {
            entriesCount = GetEntriesCount();
            clLog.Debug("{0} entries in logger table", entriesCount);
            if (spezProgressBar != null)
            {
                spezProgressBar.Minimum = 0;
                spezProgressBar.Value = spezProgressBar.Minimum;
                spezProgressBar.Step = 1;
                spezProgressBar.Maximum = (int)entriesCount;
            }
            uint entryAddress = ADR_START_INDEX_TABLE;
            for(int i = 0; i < entriesCount; i++)
            {
                // entryAddress is advanced by the call, and a read timeout here ends the whole fill.
                DataloggerTableEntry entry = ReadDataloggerTableEntryByAddress<DataloggerTableEntry>(ref entryAddress);
                try
                {
                    T typedEntry = default(T);
                    typedEntry = (T)Convert.ChangeType(entry, typeof(T));
                    spezList.Add(typedEntry);
                    spezProgressBar?.PerformStep();
                    Application.DoEvents();
                }
                catch (Exception ex)
                {
                    clLog.Debug(ex);
                }
            }
            if (spezProgressBar != null)
            {
                spezProgressBar.Value = 0;
            }
        }

        /// <summary>
        /// Only T equal to DataloggerTableEntry gives a list, because the entries are collected as
        /// that type and the 'as' cast yields null for any other T.
        /// </summary>
        public virtual List<T> ReadDataloggerTableIndizes<T>(ProgressBar spezProgressBar)
        {
            sw.Start();
            List<DataloggerTableEntry> entries = new List<DataloggerTableEntry>();
            FillDataloggerTableIndizes(entries, spezProgressBar);
            return (entries as List<T>);
        }

        /// <summary>
        /// DataloggerTableEntry.CheckAddress may move spezLastAddress first. The entry is read in
        /// one request and parsed at fixed offsets of the returned buffer: the start and end value
        /// addresses at 4 and 8, the item count at 12, the pressure range floats at 16 and 20, and
        /// four unit and kind bytes at 24 to 27. The first and last logged values are then read
        /// from the value area.
        /// </summary>
        public virtual T ReadDataloggerTableEntryByAddress<T>(ref uint spezLastAddress)
        {
            DataloggerTableEntry.CheckAddress(true, ref spezLastAddress, IsGenFirst);
            clLog.Debug("Read bytes for entry @ {0:X8}", spezLastAddress);
            byte[] bytes = new byte[0];
            try
            {
                bytes = ReadBytesFromEeprom(spezLastAddress, DataloggerTableEntry.EntryInternalSize);
                clLog.Debug("{0} bytes read for table entry at address 0x{1:X6}", bytes.Length, spezLastAddress);
            }
            catch (ECommunicationTimeout ex)
            {
                clLog.Debug("while reading data from EEPROM address 0x{0:X6}: {1}", spezLastAddress, ex.ToString());
                throw;
            }
            // The start address is moved forward past a page tail by CheckValueAddress; for
            // example, 0x508 (page 2, byte 0x108) becomes 0x600.
            uint addressFirst = BitConverter.ToUInt32(bytes, 4);
            uint checkAddress = addressFirst;
            CheckValueAddress(true, ref checkAddress);
            clLog.Debug("Check start address: 0x{0:X6} - 0x{1:X6}", addressFirst, checkAddress);
            addressFirst = checkAddress;
            clLog.Debug(
                "Start address for entry @ {0:X8} [{2:X2} {3:X2} {4:X2} {5:X2}] encoded as 0x{1:X6} - {1} - page {6} - byte {7}",
                new object[] { spezLastAddress, addressFirst, bytes[4], bytes[5], bytes[6], bytes[7], addressFirst >> 9, addressFirst & 0x1ff }
                );

            // The end address moves the other way: CheckValueAddress with false pulls an address
            // in the page tail back into that page's record area.
            uint addressLast = BitConverter.ToUInt32(bytes, 8);
            checkAddress = addressLast;
            CheckValueAddress(false, ref checkAddress);
            clLog.Debug("Check end address: 0x{0:X6} - 0x{1:X6}", addressLast, checkAddress);
            addressLast = checkAddress;
            clLog.Debug(
                "End address for entry @ {0:X8} [{2:X2} {3:X2} {4:X2} {5:X2}] encoded as 0x{1:X6} - {1} - page {6} - byte {7}",
                new object[] { spezLastAddress, addressLast, bytes[8], bytes[9], bytes[10], bytes[11], addressLast >> 9, addressLast & 0x1ff }
                );
            uint itemCount = BitConverter.ToUInt32(bytes, 12);

            DataloggerValue first = null;
            DataloggerValue last = null;
            try
            {
                this.clLog.Debug(
                    "Try to read first value for entry @ {0:X8} from address 0x{1:X6}",
                    spezLastAddress, addressFirst
                    );
                first = ReadDataloggerValue(ref addressFirst);
            }
            catch (ECommunicationTimeout ex)
            {
                clLog.Debug("while reading data from EEPROM address 0x{0:X2}: {1}", addressFirst, ex.ToString());
                throw;
            }

            try
            {
                this.clLog.Debug(
                    "Try to read last value for entry @ {0} from address 0x{1:X6}",
                    spezLastAddress, addressLast
                    );
                last = ReadDataloggerValue(ref addressLast);
            }
            catch (ECommunicationTimeout ex)
            {
                clLog.Debug("while reading data from EEPROM address 0x{0:X2}: {1}", addressLast, ex.ToString());
                throw;
            }

            float pressureLowerRange = BitConverter.ToSingle(bytes, 0x10);
            float pressureUpperRange = BitConverter.ToSingle(bytes, 20);
            byte unitPressure = bytes[0x18];
            clLog.Debug("Module pressure unit (hart index) {0} read", unitPressure);
            byte kindPressure = bytes[0x19];
            clLog.Debug("Module pressure kind (hart index) {0} read", kindPressure);
            byte unitPressureDm01 = bytes[0x1a];
            clLog.Debug("DM01 pressure unit (hart index) {0} read", unitPressureDm01);
            byte unitTemperature = bytes[0x1b];
            clLog.Debug("DM01 temperature unit (hart index) {0} read", unitTemperature);

            // Advances from the address as corrected by CheckAddress, so a moved address also
            // shifts where the next call reads.
            spezLastAddress += DataloggerTableEntry.EntryInternalSize;
            return (T)Convert.ChangeType(new DataloggerTableEntry(addressFirst, addressLast, itemCount, first, last, unitPressure, unitTemperature, unitPressureDm01, kindPressure, pressureLowerRange, pressureUpperRange), typeof(T));
        }

        /// <summary>
        /// The address comes straight from the index, so index 2 reads at ADR_START_INDEX_TABLE
        /// plus twice EntryInternalSize. Reading the last index clears the cached entriesCount.
        /// After that, EntriesCount reports 0 unless the port is open and the getter asks the
        /// device again. When entriesCount is already 0 no index matches, since entriesCount - 1
        /// wraps to uint.MaxValue.
        /// </summary>
        public virtual T ReadDataloggerTableEntryByIndex<T>(int spezIndex)
        {
            uint address = (uint)(ADR_START_INDEX_TABLE + (spezIndex * DataloggerTableEntry.EntryInternalSize));
            if (spezIndex == (entriesCount - 1))
            {
                entriesCount = 0;
            }

            return (T)Convert.ChangeType(ReadDataloggerTableEntryByAddress<DataloggerTableEntry>(ref address), typeof(T));
        }

        /// <summary>
        /// Low-level command 0x0e with the state as one byte. The finally block always waits 500
        /// ms, then reports LogStart for Remote and LogStop for every other state, and adds
        /// CommunicationStoped for Run. These events fire even when the command failed.
        /// </summary>
        public void SetDeviceState(DataloggerState spezDeviceState)
        {
            try
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.SetDeviceState));
                }
                LowLevelCommand ll = new LowLevelCommand(0x0e);
                ll.Data.Add((byte)spezDeviceState);
                ll = (LowLevelCommand)comm.SendCommand(ll);
            }
            finally
            {
                Thread.Sleep(500);
                if (OnCommunication != null)
                {
                    OnCommunication(
                        this,
                        new CommunicationEventArgs(
                            spezDeviceState == DataloggerState.Remote ? CommunicationType.LogStart : CommunicationType.LogStop
                            )
                        );
                }
                if (OnCommunication != null && spezDeviceState == DataloggerState.Run)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.CommunicationStoped));
                }
            }
        }

        /// <summary>
        /// Low-level command 0x10; any nonzero first reply byte means the device is protected. It
        /// reports itself as SetDeviceState and always waits 500 ms afterwards, which also
        /// lengthens OpenPort.
        /// </summary>
        public bool CheckDeviceProtection()
        {
            bool isProtected = false;
            try
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.SetDeviceState));
                }
                LowLevelCommand ll = new LowLevelCommand(0x10);
                ll = (LowLevelCommand)comm.SendCommand(ll);
                isProtected = ll.Data[0] > 0;
            }
            finally
            {
                Thread.Sleep(500);
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.CommunicationStoped));
                }
            }
            return isProtected;
        }

        /// <summary>
        /// Low-level command 0x07 without payload, framed by ZeroSet and CommunicationStoped with a
        /// 500 ms wait. ResetUserOffset below is the same except that it uses command 8.
        /// </summary>
        public void SetUserOffset()
        {
            try
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.ZeroSet));
                }
                LowLevelCommand ll = new LowLevelCommand(0x07);
                ll = (LowLevelCommand)comm.SendCommand(ll);
            }
            finally
            {
                Thread.Sleep(500);
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.CommunicationStoped));
                }
            }
        }

        public void ResetUserOffset()
        {
            try
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.ZeroSet));
                }
                LowLevelCommand ll = new LowLevelCommand(8);
                ll = (LowLevelCommand)comm.SendCommand(ll);
            }
            finally
            {
                Thread.Sleep(500);
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.CommunicationStoped));
                }
            }
        }

        /// <summary>
        /// Low-level command 0x0f with exactly 10 ASCII bytes: longer captions are cut and shorter
        /// ones are padded with zeros, so "PT-1" is sent as its 4 bytes plus 6 zeros. ASCII
        /// encoding gives one byte per character, so the Length test matches the byte array. Unlike
        /// the state commands, there is no wait afterwards.
        /// </summary>
        public virtual void WriteTestPointTag(string spezTagCaption)
        {
            try
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.UserUnitWrite));
                }
                LowLevelCommand ll = new LowLevelCommand(0x0f);
                byte[] bytes = System.Text.Encoding.ASCII.GetBytes(spezTagCaption);
                for (int i = 0; i < 10; i++)
                {
                    if (i < spezTagCaption.Length)
                    {
                        ll.Data.Add(bytes[i]);
                    }
                    else
                    {
                        ll.Data.Add(0);
                    }
                }
                ll = (LowLevelCommand)comm.SendCommand(ll);
            }
            finally
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.CommunicationStoped));
                }
            }
        }

        /// <summary>
        /// Sends two high-level writes (command 7), each laid out as the address bytes, a length
        /// byte and the data. The first writes the serial as 4 bytes at ADR_SERIAL_NUMBER, the
        /// second writes 5 date bytes at ADR_DEV_PRODUCTION_DATE_TIME. If the first write throws,
        /// the date is not written.
        /// </summary>
        public void WriteFactorySettings(int spezSerial, DateTime spezProductionDate)
        {
            try
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.FactorySettingsWrite));
                }
                clLog.Debug("Try to set {0} as device serial", spezSerial);
                UInt24 address = ADR_SERIAL_NUMBER;
                HighLevelCommand hl = new HighLevelCommand(7);
                hl.Data.AddRange(address.GetBytes());
                hl.Data.Add(4);
                hl.Data.AddRange(BitConverter.GetBytes(spezSerial));
                // Debug read-back of the built buffer: the data starts at offset 4, after the
                // address bytes and the length byte.
                byte[] arrByteTest = hl.Data.ToArray();
                clLog.Debug("Serial to write to device {0}", BitConverter.ToInt32(arrByteTest, 4));
                hl = (HighLevelCommand)comm.SendCommand(hl);
                clLog.Debug("Try to set {0} as device production date", spezProductionDate);
                address = ADR_DEV_PRODUCTION_DATE_TIME;
                hl = new HighLevelCommand(7);
                hl.Data.AddRange(address.GetBytes());
                hl.Data.Add(5);
                hl.Data.Add((byte)spezProductionDate.Day);
                hl.Data.Add((byte)spezProductionDate.Month);
                // The year is one byte counted from 2000, so 2023 is sent as 23, and only years
                // 2000 to 2255 survive the round trip through ReadProductionDate. Seconds are not
                // stored.
                hl.Data.Add((byte)(spezProductionDate.Year - 2000));
                hl.Data.Add((byte)spezProductionDate.Hour);
                hl.Data.Add((byte)spezProductionDate.Minute);
                arrByteTest = hl.Data.ToArray();
                clLog.Debug("Date to write to device {0:D2}.{1:D2}.{2:D2} {3:D2}:{4:D2}", arrByteTest[4], arrByteTest[5], arrByteTest[6], arrByteTest[7], arrByteTest[8]);
                hl = (HighLevelCommand)comm.SendCommand(hl);
                clLog.Debug("Factory settings written");
            }
            finally
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.CommunicationStoped));
                }
            }
        }

        /// <summary>
        /// Low-level command 9 with 12 bytes: the unit text cut or zero-padded to 8 ASCII bytes,
        /// followed by the 4-byte float factor. For example, "kPa" with factor 1 sends 3 text
        /// bytes, 5 zeros and the float 1.0.
        /// </summary>
        public void WriteUserUnit(string spezUnitString, float spezUnitConversionFactor)
        {
            try
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.UserUnitWrite));
                }
                LowLevelCommand ll = new LowLevelCommand(9);
                byte[] bytes = System.Text.Encoding.ASCII.GetBytes(spezUnitString);
                for (int i = 0; i < 8; i++)
                {
                    if (i < spezUnitString.Length)
                    {
                        ll.Data.Add(bytes[i]);
                    }
                    else
                    {
                        ll.Data.Add(0);
                    }
                }
                ll.Data.AddRange(BitConverter.GetBytes(spezUnitConversionFactor));
                ll = (LowLevelCommand)comm.SendCommand(ll);
            }
            finally
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.CommunicationStoped));
                }
            }
        }

        /// <summary>
        /// Sends a ready-made settings block with low-level command 10. It then reads the
        /// recorded-value count again with command 6 into deviceSettings, as 2 bytes for generation
        /// 1 and 4 for generation 2, and raises OnDeviceSettingsRead. spezSettingsRaw needs at
        /// least 10 bytes. Byte 9 is the one the field overload below fills with the measurement
        /// rate, and when it is 50 the method waits 200 ms before the count request.
        /// </summary>
        public void WriteMenuSettings(byte[] spezSettingsRaw)
        {
            try
            {
                LowLevelCommand ll;

                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.MenuSettingsWrite));
                }
                ll = new LowLevelCommand(10);
                ll.Data.AddRange(spezSettingsRaw);
                ll = (LowLevelCommand)comm.SendCommand(ll);
                if (spezSettingsRaw[9] == 50)
                {
                    Thread.Sleep(200);
                }
                ll = new LowLevelCommand(6);
                ll = (LowLevelCommand)comm.SendCommand(ll);
                if (IsGenFirst)
                {
                    deviceSettings.DataloggerRecordedValues = BitConverter.ToUInt16(ll.Data.ToArray(), 0);
                }
                else
                {
                    deviceSettings.DataloggerRecordedValues = BitConverter.ToUInt32(ll.Data.ToArray(), 0);
                }
                if (OnDeviceSettingsRead != null)
                {
                    OnDeviceSettingsRead(this, new EventArgs());
                }
            }
            finally
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.CommunicationStoped));
                }
            }
        }

        /// <summary>
        /// Builds the same command 10 block field by field, and the Add order is the wire layout.
        /// It is 22 bytes, from the day at offset 0 to the damping time at offset 21, with the
        /// measurement rate at 9 and the interval multiplier at 0x14. Unlike the byte-array
        /// overload, it neither waits nor reads the recorded-value count again.
        /// </summary>
        public void WriteMenuSettings(byte spezDay, byte spezMonth, byte spezYear,
            byte spezHour, byte spezMinute, byte spezSecond,
            byte spezPressureUnit, byte spezTemperatureUnit, byte spezLanguage,
            byte spezMeasurementRate, byte spezAutoOffTime,
            byte spezDataloggerWorkingMode, byte spezDataloggerIntervallMode, byte spezDataloggerHour, byte spezDataloggerMinute,
            byte spezDataloggerDeleteValues,
            byte spezFunctionLeftButton, byte spezFunctionRightButton, byte spezBacklightOnTime, byte spezBacklightBrightness,
            byte spezDataloggerEventMultiplierCounterValue,
            byte spezDampingTime)
        {
            try
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.MenuSettingsWrite));
                }
                LowLevelCommand ll = new LowLevelCommand(10);
                ll.Data.Add(spezDay);
                ll.Data.Add(spezMonth);
                ll.Data.Add(spezYear);
                clLog.Debug("Current date set to {0:D2}.{1:D2}.{2:D4}", ll.Data.ToArray()[0], ll.Data.ToArray()[1], ll.Data.ToArray()[2]);
                ll.Data.Add(spezHour);
                ll.Data.Add(spezMinute);
                ll.Data.Add(spezSecond);
                clLog.Debug("Current time set to {0:D2}:{1:D2}:{2:D2}", ll.Data.ToArray()[3], ll.Data.ToArray()[4], ll.Data.ToArray()[5]);
                ll.Data.Add(spezPressureUnit);
                clLog.Debug("Pressure unit index set to {0}", ll.Data.ToArray()[6]);
                ll.Data.Add(spezTemperatureUnit);
                clLog.Debug("Temperature unit index set to {0}", ll.Data.ToArray()[7]);
                ll.Data.Add(spezLanguage);
                ll.Data.Add(spezMeasurementRate);
                clLog.Debug("Measurement rate set to {0}", ll.Data.ToArray()[9]);
                ll.Data.Add(spezAutoOffTime);
                ll.Data.Add(spezDataloggerWorkingMode);
                clLog.Debug("Datalogger mode set to {0}", ll.Data.ToArray()[11]);
                ll.Data.Add(spezDataloggerIntervallMode);
                clLog.Debug("Datalogger interval set to {0}", ll.Data.ToArray()[12]);
                ll.Data.Add(spezDataloggerHour);
                ll.Data.Add(spezDataloggerMinute);
                ll.Data.Add(spezDataloggerDeleteValues);
                ll.Data.Add(spezFunctionLeftButton);
                ll.Data.Add(spezFunctionRightButton);
                ll.Data.Add(spezBacklightOnTime);
                ll.Data.Add(spezBacklightBrightness);
                ll.Data.Add(spezDataloggerEventMultiplierCounterValue);
                clLog.Debug("Datalogger interval multiplier set to {0}", ll.Data.ToArray()[0x14]);
                ll.Data.Add(spezDampingTime);
                ll = (LowLevelCommand)comm.SendCommand(ll);
            }
            finally
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.CommunicationStoped));
                }
            }
        }

        /// <summary>
        /// Reads the identification. A timeout is logged at info level, followed by a 500 ms wait
        /// and one more read, and a failure of that read goes to the caller.
        /// </summary>
        public void WakeUp()
        {
            try
            {
                clLog.Debug("Try to wake up device");
                ReadDeviceIdentification();
            }
            catch (ECommunicationTimeout ex)
            {
                clLog.Info(ex.ToString());
                Thread.Sleep(500);
                ReadDeviceIdentification();
            }
        }

        /// <summary>
        /// Low-level command 11 returns the settings block, and an empty reply throws
        /// InvalidOperationException before anything changes. Commands 5 and 6 then add the
        /// microcontroller type and the recorded-value count. Generation 2 reads the production
        /// date from memory only when DataloggerMode is 0 and otherwise keeps the earlier
        /// ProductionDate. Generation 1 sets DateTime.MinValue.
        /// </summary>
        public virtual void ReadDeviceSettings()
        {
            try
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.MenuSettingsRead));
                }
                if (comm is ClassMockCommDevice)
                {
                    comm.OpenComm("COM37", 11);
                }
                LowLevelCommand ll = new LowLevelCommand(11);

                ll = (LowLevelCommand)comm.SendCommand(ll);

                clLog.Debug("{0} bytes read for device settings", ll.Data.Count);

                if (ll.Data.Count == 0)
                {
                    throw new InvalidOperationException(ErrorMessageGenerator.Instance.NoSettingsFromDeviceAvailable);
                }
                // deviceSettings is set in the constructor and never cleared, so the existing
                // object is refilled in place and references obtained from DeviceSettings stay
                // current.
                if (deviceSettings == null)
                {
                    deviceSettings = new ClassDeviceSettings(ll.Data.ToArray());
                }
                else
                {
                    deviceSettings.AssignByteArray(ll.Data.ToArray());
                }

                deviceSettings.MicrocontrollerTypeID = ReadMicrocontrollerVersion();

                ll = new LowLevelCommand(6);

                ll = (LowLevelCommand)comm.SendCommand(ll);

                if (IsGenFirst)
                {
                    deviceSettings.DataloggerRecordedValues = BitConverter.ToUInt16(ll.Data.ToArray(), 0);
                }
                else
                {
                    deviceSettings.DataloggerRecordedValues = BitConverter.ToUInt32(ll.Data.ToArray(), 0);
                }

                if (!IsGenFirst)
                {
                    clLog.Debug("Try to read device production date from EEPROM");

                    if (deviceSettings.DataloggerMode == 0)
                    {
                        deviceSettings.ProductionDate = ReadProductionDate();
                    }
                }
                else
                {
                    deviceSettings.ProductionDate = DateTime.MinValue;
                }

                if (OnDeviceSettingsRead != null)
                {
                    OnDeviceSettingsRead(this, new EventArgs());
                }
            }
            finally
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.CommunicationStoped));
                }
            }
        }

        /// <summary>
        /// Low-level command 13 returns the module data, and an empty reply throws
        /// InvalidOperationException. moduleInfo is assigned only after the finally block, so a
        /// failed read keeps the previous ModuleInfo.
        /// </summary>
        public void ReadModuleInfo()
        {
            ClassModuleInfo info;
            try
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.ModuleSettingsRead));
                }
                if (comm is ClassMockCommDevice)
                {
                    comm.OpenComm("COM37", 13);
                }
                clLog.Debug("Try to read module settings");
                LowLevelCommand ll = new LowLevelCommand(13);

                ll = (LowLevelCommand)comm.SendCommand(ll);

                clLog.Debug("{0} bytes read for module settings", ll.Data.Count);

                if (ll.Data.Count <= 0)
                {
                    throw new InvalidOperationException(ErrorMessageGenerator.Instance.NoDataFromModuleAvailable);
                }
                info = new ClassModuleInfo(ll.Data.ToArray());
            }
            finally
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.CommunicationStoped));
                }
            }
            moduleInfo = info;
        }

        /// <summary>
        /// High-level write of the serial as 4 bytes at ADR_SERIAL_NUMBER. It is the same write
        /// WriteFactorySettings starts with, but it takes an unsigned value. The write methods from
        /// here through WriteUpperRange all report SerialNumberWrite as their communication type.
        /// </summary>
        public void WriteSerialNumber(uint spezSerialNumber)
        {
            try
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.SerialNumberWrite));
                }
                UInt24 address = ADR_SERIAL_NUMBER;
                HighLevelCommand hl = new HighLevelCommand(7);
                hl.Data.AddRange(address.GetBytes());
                hl.Data.Add(4);
                hl.Data.AddRange(BitConverter.GetBytes(spezSerialNumber));
                hl = (HighLevelCommand)comm.SendCommand(hl);
            }
            finally
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.CommunicationStoped));
                }
            }
        }

        public void WriteProductionDate(DateTime spezProductionDate)
        {
            try
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.SerialNumberWrite));
                }
                UInt24 address = ADR_DEV_PRODUCTION_DATE_TIME;
                HighLevelCommand hl = new HighLevelCommand(7);
                hl.Data.AddRange(address.GetBytes());
                hl.Data.Add(5);
                hl.Data.Add((byte)spezProductionDate.Day);
                hl.Data.Add((byte)spezProductionDate.Month);
                hl.Data.Add((byte)(spezProductionDate.Year - 2000));
                hl.Data.Add((byte)spezProductionDate.Hour);
                hl.Data.Add((byte)spezProductionDate.Minute);
                hl = (HighLevelCommand)comm.SendCommand(hl);
            }
            finally
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.CommunicationStoped));
                }
            }
        }

        /// <summary>
        /// Writes the float as 4 bytes at address 0. WriteUpperRange does the same at address 4, so
        /// the two ranges sit back to back in bytes 0 to 7.
        /// </summary>
        public void WriteLowerRange(float spezLowerRange)
        {
            try
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.SerialNumberWrite));
                }
                UInt24 address = ADR_LOWER_RANGE_FACTORY;
                HighLevelCommand hl = new HighLevelCommand(7);
                hl.Data.AddRange(address.GetBytes());
                hl.Data.Add(4);
                hl.Data.AddRange(BitConverter.GetBytes(spezLowerRange));
                hl = (HighLevelCommand)comm.SendCommand(hl);
            }
            finally
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.CommunicationStoped));
                }
            }
        }

        public void WriteUpperRange(float spezUpperRange)
        {
            try
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.SerialNumberWrite));
                }
                UInt24 address = ADR_UPPER_RANGE_FACTORY;
                HighLevelCommand hl = new HighLevelCommand(7);
                hl.Data.AddRange(address.GetBytes());
                hl.Data.Add(4);
                hl.Data.AddRange(BitConverter.GetBytes(spezUpperRange));
                hl = (HighLevelCommand)comm.SendCommand(hl);
            }
            finally
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.CommunicationStoped));
                }
            }
        }

        /// <summary>
        /// High-level read (command 6) of 4 bytes at ADR_SERIAL_NUMBER, with the value starting at
        /// reply offset 4. Any failure is passed with its message and stack trace to
        /// SendEmailOnException and then rethrown.
        /// </summary>
        public uint ReadSerialNumber()
        {
            uint serialNumber = 0;
            try
            {
                UInt24 address = ADR_SERIAL_NUMBER;
                HighLevelCommand hl = new HighLevelCommand(6);
                hl.Data.AddRange(address.GetBytes());
                hl.Data.Add(4);
                hl = (HighLevelCommand)comm.SendCommand(hl);
                serialNumber = BitConverter.ToUInt32(hl.Data.ToArray(), 4);
            }
            catch (Exception ex)
            {
                ErrorMessageGenerator.Instance.SendEmailOnException("while reading device serial number", ex.Message + Environment.NewLine + ex.StackTrace);
                throw;
            }
            return serialNumber;
        }

        /// <summary>
        /// Reads the 5 date bytes: reply bytes 4 to 8 are day, month, year minus 2000, hour and
        /// minute, and seconds are set to 0. Stored bytes that form no valid date, such as month 0,
        /// make the DateTime constructor throw. That failure is reported and rethrown like any
        /// other.
        /// </summary>
        public DateTime ReadProductionDate()
        {
            DateTime productionDate = DateTime.MinValue;
            clLog.Debug("Try to read device production date from address 0x{0:8X}", ADR_DEV_PRODUCTION_DATE_TIME);
            try
            {
                UInt24 address = ADR_DEV_PRODUCTION_DATE_TIME;
                HighLevelCommand hl = new HighLevelCommand(6);
                hl.Data.AddRange(address.GetBytes());
                hl.Data.Add(5);
                clLog.Debug("Command {0} will be sent to device", hl.ToString());
                hl = (HighLevelCommand)comm.SendCommand(hl);
                byte[] data = hl.Data.ToArray();
                productionDate = new DateTime(data[6] + 2000, data[5], data[4], data[7], data[8], 0);
            }
            catch (Exception ex)
            {
                ErrorMessageGenerator.Instance.SendEmailOnException("while reading production date", ex.Message + Environment.NewLine + ex.StackTrace);
                throw;
            }
            return productionDate;
        }

        /// <summary>
        /// High-level command 0x12 without payload. Unlike the memory reads, the float starts at
        /// reply offset 0. The readers down to ReadTemperatureUnit follow the same pattern and
        /// raise no OnCommunication events.
        /// </summary>
        public float ReadLowerRange()
        {
            HighLevelCommand hl = new HighLevelCommand(0x12);

            hl = (HighLevelCommand)comm.SendCommand(hl);

            return BitConverter.ToSingle(hl.Data.ToArray(), 0);
        }

        public float ReadUpperRange()
        {
            HighLevelCommand hl = new HighLevelCommand(0x13);

            hl = (HighLevelCommand)comm.SendCommand(hl);

            return BitConverter.ToSingle(hl.Data.ToArray(), 0);
        }

        public float ReadTemperatureLowerRange()
        {
            HighLevelCommand hl = new HighLevelCommand(0x22);

            hl = (HighLevelCommand)comm.SendCommand(hl);

            return BitConverter.ToSingle(hl.Data.ToArray(), 0);
        }

        public float ReadTemperatureUpperRange()
        {
            HighLevelCommand hl = new HighLevelCommand(0x23);

            hl = (HighLevelCommand)comm.SendCommand(hl);

            return BitConverter.ToSingle(hl.Data.ToArray(), 0);
        }

        public byte ReadTemperatureUnit()
        {
            HighLevelCommand hl = new HighLevelCommand(0x24);

            hl = (HighLevelCommand)comm.SendCommand(hl);

            return hl.Data[0];
        }

        /// <summary>
        /// High-level read of 10 bytes at ADR_TEST_POINT_TAG. The decoded length is taken from
        /// reply byte 3 and the text from byte 4 on. Zero padding within that length stays in the
        /// string as NUL characters, so a padded "PT-1" returned in full comes back followed by six
        /// NULs.
        /// </summary>
        public string ReadTestPointTag()
        {
            UInt24 address = ADR_TEST_POINT_TAG;
            string testPointTag = "";
            clLog.Debug("Try to read test point tag from address 0x{0:X8}", ADR_TEST_POINT_TAG);
            try
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.TestPointTagRead));
                }
                HighLevelCommand hl = new HighLevelCommand(6);
                hl.Data.AddRange(address.GetBytes());
                hl.Data.Add(10);
                hl = (HighLevelCommand)comm.SendCommand(hl);
                int count = hl.Data.ToArray()[3];
                clLog.Debug("Try to encode {0} bytes for test point tag", count);
                byte[] bytes = new byte[count];
                Array.Copy(hl.Data.ToArray(), 4, bytes, 0, bytes.Length);
                testPointTag = System.Text.Encoding.ASCII.GetString(bytes);
            }
            finally
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.CommunicationStoped));
                }
            }
            return testPointTag;
        }

        /// <summary>
        /// Uses the same scheme as ReadTestPointTag for the 8-byte unit text at ADR_USER_UNIT.
        /// </summary>
        public string ReadUserUnit()
        {
            UInt24 address = ADR_USER_UNIT;
            string userUnit = "";
            try
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.UserUnitRead));
                }
                HighLevelCommand hl = new HighLevelCommand(6);

                hl.Data.AddRange(address.GetBytes());
                hl.Data.Add(8);

                hl = (HighLevelCommand)comm.SendCommand(hl);

                byte[] bytes = new byte[hl.Data[3]];

                Array.Copy(hl.Data.ToArray(), 4, bytes, 0, bytes.Length);

                userUnit = System.Text.Encoding.ASCII.GetString(bytes);
            }
            finally
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.CommunicationStoped));
                }
            }
            return userUnit;
        }

        /// <summary>
        /// Reads the 4-byte float at ADR_USER_UNIT_CORRECTION_FACTOR from reply offset 4. A failed
        /// read throws, so the NegativeInfinity start value is not returned in that case.
        /// </summary>
        public float ReadUserUnitCorrectionFactor()
        {
            float correctionFactor = float.NegativeInfinity;
            UInt24 address = ADR_USER_UNIT_CORRECTION_FACTOR;
            try
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.UserUnitRead));
                }
                HighLevelCommand hl = new HighLevelCommand(6);

                hl.Data.AddRange(address.GetBytes());
                hl.Data.Add(4);

                hl = (HighLevelCommand)comm.SendCommand(hl);

                correctionFactor = BitConverter.ToSingle(hl.Data.ToArray(), 4);
            }
            finally
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.CommunicationStoped));
                }
            }
            return correctionFactor;
        }

        public DataloggerValue ReadDataloggerValue(ushort spezNumber)
        {
            // Records are 12 bytes, so record 3 in generation 2 is read from 512 + 36 = 548. A
            // generation 2 page holds 22 records, so record 22 starts the next page at 1024.
            UInt24 address = IsGenFirst ? ADR_START_DATALOGGER_VALUES + (spezNumber * DataloggerValue.DATALOGGER_LENGTH_ENTRY) : ADR_START_DATALOGGER_VALUES + (spezNumber / 22 * DataloggerValue.DATALOGGER_LENGTH_FLASH_PAGE) + (spezNumber % 22 * DataloggerValue.DATALOGGER_LENGTH_ENTRY);
            // In generation 1, records follow each other without gaps, so record 3 is at 64 + 36 =
            // 100. One record is requested and parsed from reply offset 4.
            HighLevelCommand hl = new HighLevelCommand(6);

            hl.Data.AddRange(address.GetBytes());
            hl.Data.Add(DataloggerValue.DATALOGGER_LENGTH_ENTRY);

            hl = (HighLevelCommand)comm.SendCommand(hl);
            return new DataloggerValue(hl.Data.ToArray(), 4);
        }

        /// <summary>
        /// Reads one record at spezAddress as given. Unlike ReadDataloggerValues, it neither checks
        /// the page tail nor changes spezAddress, even though the parameter is ref.
        /// </summary>
        public DataloggerValue ReadDataloggerValue(ref uint spezAddress)
        {
            UInt24 address = spezAddress;
            HighLevelCommand hl = new HighLevelCommand(6);

            hl.Data.AddRange(address.GetBytes());
            hl.Data.Add(DataloggerValue.DATALOGGER_LENGTH_ENTRY);

            hl = (HighLevelCommand)comm.SendCommand(hl);
            return new DataloggerValue(hl.Data.ToArray(), 4);
        }

        /// <summary>
        /// Reads spezCount consecutive records in one request, returns them in order and moves
        /// spezAddress past them. The length byte is the record size times spezCount, so up to 21
        /// records (252 bytes) fit. Any exception, not only a timeout, counts as a failed attempt.
        /// </summary>
        public DataloggerValue[] ReadDataloggerValues(ref uint spezAddress, byte spezCount)
        {
            UInt24 address = spezAddress;
            byte count = (byte)(DataloggerValue.DATALOGGER_LENGTH_ENTRY * spezCount);
            clLog.Trace("Try to read {0} values from address 0x{1:X6}", spezCount, spezAddress);
            byte[] buffer = new byte[0];
            int attempt = 0;
            sw.Reset();
            // Makes at most 5 attempts. The fifth failure is thrown to the caller, and spezAddress
            // is left unchanged.
            while (attempt < 5)
            {
                try
                {
                    HighLevelCommand hl = new HighLevelCommand(6);
                    hl.Data.AddRange(address.GetBytes());
                    hl.Data.Add(count);

                    hl = (HighLevelCommand)comm.SendCommand(hl);

                    buffer = new byte[hl.Data.ToArray().Length];
                    clLog.Trace("Try to parse {0} values from address 0x{1:X6} (page {2} - byte {3})", new object[] { (hl.Data.Count - 4) / DataloggerValue.DATALOGGER_LENGTH_ENTRY, spezAddress, spezAddress >> 9, spezAddress & 0x1ff });
                    Array.Copy(hl.Data.ToArray(), buffer, buffer.Length);
                    // Setting attempt to 5 ends the loop after the first successful reply.
                    attempt = 5;

                }
                catch (Exception exception)
                {
                    clLog.Debug("(in {2} s) Error while {1}. reading next values: {0}", new object[] { exception.ToString(), attempt, sw.ElapsedMilliseconds * 0.001 });
                    attempt++;
                    if (attempt == 5)
                    {
                        throw;
                    }
                }
            }
            List<DataloggerValue> values = new List<DataloggerValue>();
            byte[] record = new byte[DataloggerValue.DATALOGGER_LENGTH_ENTRY];
            // Each record is copied from a record-sized slice that starts after the four leading
            // reply bytes, so a 28-byte reply yields records from offsets 4 and 16.
            for (int i = 4; i < buffer.Length; i += DataloggerValue.DATALOGGER_LENGTH_ENTRY)
            {
                Array.Copy(buffer, i, record, 0, DataloggerValue.DATALOGGER_LENGTH_ENTRY);
                values.Add(new DataloggerValue(record, 0));
            }
            clLog.Trace("{0} values parsed from address 0x{1:X6} (in {2} s)", new object[] { values.Count, spezAddress, sw.ElapsedMilliseconds * 0.001 });

            // Moves spezAddress forward one record per parsed value. When a step lands in a
            // generation 2 page tail, CheckValueAddress jumps to the next page and returns false,
            // and i-- repeats the step there. For example, starting at 764 with 2 values: 764
            // moves to 776, which lies in page 1's tail, so it moves to 1024, and the repeated
            // step ends at 1036.
            for (int i = 0; i < values.Count; i++)
            {
                if (CheckValueAddress(true, ref spezAddress))
                {
                    spezAddress += DataloggerValue.DATALOGGER_LENGTH_ENTRY;
                }
                else
                {
                    i--;
                }
            }

            clLog.Trace("New address to read: {0} - 0x{0:X6}", spezAddress);

            return values.ToArray();

        }

        /// <summary>
        /// High-level read of spezCount bytes. The reply is returned whole, so callers index into
        /// it as ReadDataloggerTableEntryByAddress does with its fixed offsets.
        /// </summary>
        public byte[] ReadBytesFromEeprom(uint spezAddress, byte spezCount)
        {
            UInt24 address = spezAddress;
            byte[] buffer = new byte[0];
            clLog.Trace("Try to read {0} bytes from 0x{1:X4}", spezCount, spezAddress);
            HighLevelCommand hl = new HighLevelCommand(6);

            hl.Data.AddRange(address.GetBytes());
            hl.Data.Add(spezCount);

            hl = (HighLevelCommand)comm.SendCommand(hl);

            buffer = hl.Data.ToArray();

            clLog.Trace("{0} bytes read from device 0x{1:X4}: {2}", spezCount, spezAddress, BitConverter.ToString(buffer));

            return buffer;
        }

        /// <summary>
        /// High-level command 20 without payload; the first reply byte is returned.
        /// </summary>
        public byte ReadUnit()
        {
            HighLevelCommand hl = new HighLevelCommand(20);

            hl = (HighLevelCommand)comm.SendCommand(hl);

            return hl.Data[0];
        }

        /// <summary>
        /// Always returns true here; derived classes may override it.
        /// </summary>
        public virtual bool CheckEntryAddress(bool spezForNext, ref uint spezAddress)
        {
            return true;
        }

        /// <summary>
        /// Only the generation 2 layout has page tails. Each 512-byte page keeps records at byte
        /// offsets 0 to 0x107, which is 22 records of 12 bytes. An address beyond that is moved and
        /// false is returned. With spezForNext it goes to the next page start, otherwise to this
        /// page's start plus DATALOGGER_LENGTH_GAP minus one record. Addresses inside the record
        /// area, and every generation 1 address, return true unchanged.
        /// </summary>
        public bool CheckValueAddress(bool spezForNext, ref uint spezAddress)
        {
            if (ADR_START_DATALOGGER_VALUES == ADR_START_DATALOGGER_VALUES_GEN_2)
            {
                if ((spezAddress & 0x1ff) > 0x107)
                {
                    uint page = spezAddress >> 9;
                    if (spezForNext)
                    {
                        spezAddress = (page + 1) << 9;
                    }
                    else
                    {
                        spezAddress = ((page << 9) + DataloggerValue.DATALOGGER_LENGTH_GAP) - DataloggerValue.DATALOGGER_LENGTH_ENTRY;
                    }
                    return false;
                }
                return true;
            }
            return true;
        }


        /// <summary>
        /// High-level command 2. The identification is the first two reply bytes, and an empty
        /// reply gives 0.
        /// </summary>
        public ushort ReadDeviceIdentification()
        {
            HighLevelCommand hl = new HighLevelCommand(2);

            hl = (HighLevelCommand)comm.SendCommand(hl);
            if (hl.Data.Count > 0)
            {
                return BitConverter.ToUInt16(hl.Data.ToArray(), 0);
            }

            return 0;
        }

        /// <summary>
        /// High-level command 0x11 with the float at reply offset 0, framed by CurrentPressureRead
        /// and CommunicationStoped. ReadTemperatureValue does the same with command 0x21.
        /// </summary>
        public float ReadPressureValue()
        {
            float pressure = float.NegativeInfinity;
            try
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.CurrentPressureRead));
                }
                HighLevelCommand hl = new HighLevelCommand(0x11);

                hl = (HighLevelCommand)comm.SendCommand(hl);

                pressure = BitConverter.ToSingle(hl.Data.ToArray(), 0);
            }
            finally
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.CommunicationStoped));
                }
            }
            return pressure;
        }

        public float ReadTemperatureValue()
        {
            float temperature = float.NegativeInfinity;
            try
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.CurrentTemperatureRead));
                }
                HighLevelCommand hl = new HighLevelCommand(0x21);

                hl = (HighLevelCommand)comm.SendCommand(hl);

                temperature = BitConverter.ToSingle(hl.Data.ToArray(), 0);
            }
            finally
            {
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.CommunicationStoped));
                }
            }
            return temperature;
        }

        public void Reset()
        {
        }

        /// <summary>
        /// Turns a value address into a one-based record number, one more than the number
        /// ReadDataloggerValue(ushort) takes for that address. Generation 2 counts 22 records per
        /// full 512-byte page plus the records before the address in its own page: 548 gives offset
        /// 36 and index 4, and 1024 gives index 23. Generation 1 divides the offset by the 12-byte
        /// record size, so 100 gives 36 / 12 + 1 = 4.
        /// </summary>
        public ushort ConvertDataloggerAddressToIndex(uint spezAddress)
        {
            ushort index = 0;
            uint offset = spezAddress - ADR_START_DATALOGGER_VALUES;
            if (ADR_START_INDEX_TABLE == ADR_START_INDEX_TABLE_GEN_2)
            {
                clLog.Debug("(gen2) Try to calc index from address 0x{0:X6}", offset);
                if (offset != 0)
                {
                    uint offsetInPage = offset % DataloggerValue.DATALOGGER_LENGTH_FLASH_PAGE;
                    clLog.Debug("Page count up to address {0}", offsetInPage);
                    offset = ((offset / DataloggerValue.DATALOGGER_LENGTH_FLASH_PAGE) * 22)
                        + (offsetInPage / DataloggerValue.DATALOGGER_LENGTH_ENTRY);
                }
                index = (ushort)(offset + 1);
            }
            else
            {
                clLog.Debug("(gen1) Try to calc index from address 0x{0:X6}", offset);
                index = (ushort)((offset / DataloggerValue.DATALOGGER_LENGTH_ENTRY) + 1);
            }
            clLog.Debug("Index to return {0}", index);
            return index;
        }

        /// <summary>
        /// While the port is open, every read asks the device again. Otherwise it returns the last
        /// cached count, which ReadDataloggerTableEntryByIndex may have cleared.
        /// </summary>
        public uint EntriesCount
        {
            get
            {
                if ((comm != null) && comm.IsOpened)
                {
                    entriesCount = GetEntriesCount();
                }
                return entriesCount;
            }
        }

        public ClassDeviceSettings DeviceSettings
        {
            get
            {
                return deviceSettings;
            }
        }

        /// <summary>
        /// True only when the constructor chose the generation 1 value address.
        /// </summary>
        public bool IsGenFirst
        {
            get
            {
                return (ADR_START_DATALOGGER_VALUES == ADR_START_DATALOGGER_VALUES_GEN_1);
            }
        }

        /// <summary>
        /// Setting moves the EntryValuesLoaded subscription from the old entry to the new one, so
        /// only the current entry triggers OnEntryDataLoaded, and setting the same entry twice
        /// still leaves one subscription. The setter then raises EntryCurvesLoadingLocal. The value
        /// must not be null, because the subscription dereferences it.
        /// </summary>
        public virtual DataloggerTableEntry LoadedEntry
        {
            get
            {
                return loadedEntry;
            }
            set
            {
                if (loadedEntry != null)
                {
                    loadedEntry.EntryValuesLoaded -= new EventHandler(OnEntryDataLoaded);
                }
                loadedEntry = value;
                loadedEntry.EntryValuesLoaded += new EventHandler(OnEntryDataLoaded);
                if (OnCommunication != null)
                {
                    OnCommunication(this, new CommunicationEventArgs(CommunicationType.EntryCurvesLoadingLocal));
                }
            }
        }
    }
}
