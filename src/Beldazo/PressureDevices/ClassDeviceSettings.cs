using System;
using NLog;
using Beldazo.Helpers;

namespace Beldazo.PressureDevices
{
    /// <summary>
    /// Device (DM01) settings block stored in the device EEPROM
    /// </summary>
    public class ClassDeviceSettings
    {
        #region member_variables
        /// <summary>
        /// Logger for debugging the encoding and decoding of the settings block.
        /// </summary>
        private NLog.Logger clLog = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Brightness increment for normal speed communication
        /// </summary>
        internal const byte BRIGHTNESS_DIV_NORMAL_MODE = 20;
        /// <summary>
        /// Brightness increment for high speed communication
        /// </summary>
        internal const byte BRIGHTNESS_DIV_HIGHSPEED_MODE = 10;
        /// <summary>
        /// Brightness multiplier for normal speed communication
        /// </summary>
        internal const byte BRIGHTNESS_MUL_NORMAL_MODE = 5;
        /// <summary>
        /// Brightness multiplier for high speed communication
        /// </summary>
        internal const byte BRIGHTNESS_MUL_HIGHSPEED_MODE = 10;
        /// <summary>
        /// Modules production date
        /// </summary>
        private DateTime productionDate;
        /// <summary>
        /// Current date
        /// </summary>
        private DateTime date;
        /// <summary>
        /// Current time
        /// </summary>
        private DateTime time;
        /// <summary>
        /// Pressure unit
        /// </summary>
        private byte pressureUnitIndex;
        /// <summary>
        /// Temperature unit
        /// </summary>
        private byte temperatureUnitIndex;
        /// <summary>
        /// UI language
        /// </summary>
        private byte language;
        /// <summary>
        /// Measurement rate 1 or 10/sec
        /// </summary>
        private byte measurementRate;
        /// <summary>
        /// Auto-switch-off time
        /// </summary>
        private byte switchOffTime;
        /// <summary>
        /// Datalogger mode off or interval
        /// </summary>
        private byte dataloggerMode;
        /// <summary>
        /// Datalogger interval
        /// </summary>
        private byte dataloggerIntervall;
        /// <summary>
        /// Datalogger time
        /// </summary>
        private DateTime dataloggerTime;
        /// <summary>
        /// Delete logged values
        /// </summary>
        private byte deleteLoggedValues;
        /// <summary>
        /// Left function button usage
        /// </summary>
        private byte functionButtonLeft;
        /// <summary>
        /// Right function button usage
        /// </summary>
        private byte functionButtonRight;
        /// <summary>
        /// Backlight duration
        /// </summary>
        private byte backlightOnTime;
        /// <summary>
        /// Backlight brightness
        /// </summary>
        private byte backlightBrightness;
        // UI customizable parameters
        /// <summary>
        /// Module lower pressure range limit in MPa
        /// </summary>
        private float lowerRangePressure;
        /// <summary>
        /// Module upper pressure range limit in MPa
        /// </summary>
        private float upperRangePressure;
        /// <summary>
        /// Device serial number
        /// </summary>
        private UInt32 serialNumber;
        /// <summary>
        /// Number of records in device datalogger
        /// </summary>
        private UInt32 dataloggerRecordedValues;
        /// <summary>
        /// Index to last table entry used for sequential reading
        /// </summary>
        private UInt16 dataloggerTableIndex;
        /// <summary>
        /// Sensor unit index according to HART specification
        /// </summary>
        private byte pressureUnitHartIndex;
        /// <summary>
        /// Firmware revision
        /// </summary>
		private byte firmwareRevisionMajor;
        /// <summary>
        /// Firmware revision
        /// </summary>
		private byte firmwareRevisionMinor;
        /// <summary>
        /// Microcontroller type id (Atmel ATMega128, ATMega1281, Silicon Laboratories SiM3U1x6 and so on)
        /// </summary>
        private byte mcTypeID;
        /// <summary>
        /// Datalogger event multiplier for events other than measurement multiple of 5 sec
        /// </summary>
        byte dataloggerEventMultiplier;
        /// <summary>
        /// The damping time
        /// </summary>
        byte dampingTime;
        /// <summary>
        /// Accepts current date/time from the computer
        /// </summary>
        private bool synchronizeDateTime;
        #endregion

        #region properties
        /// <summary>
        /// Module production date
        /// </summary>
        public DateTime ProductionDate
        {
            get { return productionDate; }
            set { productionDate = value; }
        }
        /// <summary>
        /// Current date
        /// </summary>
        public DateTime Date
        {
            get { return date; }
        }
        /// <summary>
        /// Current time
        /// </summary>
        public DateTime Time
        {
            get { return time; }
        }
        /// <summary>
        /// Pressure unit
        /// </summary>
        public byte PressureUnitIndex
        {
            get { return pressureUnitIndex; }
        }
        /// <summary>
        /// Temperature unit
        /// </summary>
        public byte TemperatureUnitIndex
        {
            get { return temperatureUnitIndex; }
        }
        /// <summary>
        /// UI language
        /// </summary>
        public byte Language
        {
            get { return language; }
        }
        /// <summary>
        /// Measurement rate in 1/s
        /// </summary>
        public byte MeasurementRate
        {
            get { return this.measurementRate; }
        }
        /// <summary>
        /// Automatic power down time in minutes
        /// </summary>
        public byte SwitchOffTime
        {
            get { return this.switchOffTime; }
        }
        /// <summary>
        /// Datalogger mode on or off
        /// </summary>
        public byte DataloggerMode
        {
            get { return this.dataloggerMode; }
        }
        /// <summary>
        /// Datalogger recording interval
        /// </summary>
        public byte DataloggerIntervall
        {
            get { return this.dataloggerIntervall; }
        }
        /// <summary>
        /// Datalogger recording time
        /// </summary>
        public DateTime DataloggerTime
        {
            get { return this.dataloggerTime; }
        }
        /// <summary>
        /// Delete all datalogger values
        /// </summary>
        public byte DeleteLoggedValues
        {
            get { return this.deleteLoggedValues; }
        }
        /// <summary>
        /// Function defined for left pushbutton
        /// </summary>
        public byte FunctionButtonLeft
        {
            get { return this.functionButtonLeft; }
        }
        /// <summary>
        /// Function defined for right pushbutton
        /// </summary>
        public byte FunctionButtonRight
        {
            get { return this.functionButtonRight; }
        }
        /// <summary>
        /// Time in seconds after which the backlight will be dimmed
        /// </summary>
        public byte BacklightOnTime
        {
            get { return this.backlightOnTime; }
        }
        /// <summary>
        /// Display brightness
        /// </summary>
        public byte BacklightBrightness
        {
            get { return this.backlightBrightness; }
        }
        /// <summary>
        /// Module lower pressure range limit in MPa
        /// </summary>
        public float LowerRangePressure
        {
            get { return this.lowerRangePressure; }
        }
        /// <summary>
        /// Module upper pressure range limit in MPa
        /// </summary>
        public float UpperRangePressure
        {
            get { return this.upperRangePressure; }
        }
        /// <summary>
        /// Export device serial number
        /// </summary>
        public UInt32 SerialNumber
        {
            get { return this.serialNumber; }
        }
        /// <summary>
        /// Export amount of records in device datalogger
        /// </summary>
        public UInt32 DataloggerRecordedValues
        {
            get { return this.dataloggerRecordedValues; }
            set { this.dataloggerRecordedValues = value; }
        }
        /// <summary>
        /// Index to last table entry used for sequential reading
        /// </summary>
        public UInt16 DataloggerTableIndex
        {
            get { return this.dataloggerTableIndex; }
        }
        /// <summary>
        /// Pressure unit index according to HART specification
        /// </summary>
        public byte PressureUnitHartIndex
        {
            get { return this.pressureUnitHartIndex; }
        }
        /// <summary>
        /// Export Firmware revision major
        /// </summary>
        public byte FirmwareRevisionMajor
        {
            get { return this.firmwareRevisionMajor; }
        }
        /// <summary>
        /// Export Firmware revision minor
        /// </summary>
        public byte FirmwareRevisionMinor
        {
            get { return this.firmwareRevisionMinor; }
        }
        /// <summary>
        /// Firmware revision
        /// </summary>
        public string FirmwareRevisionFormated
        {
            get { return string.Format("{0}.{1}", firmwareRevisionMajor, firmwareRevisionMinor); }
        }
        /// <summary>
        /// Export microcontroller type id (Atmel ATMega128, ATMega1281 ...)
        /// </summary>
        public byte MicrocontrollerTypeID
        {
            get { return this.mcTypeID; }
            /// setter call can be significantly only for test purposes in order to check functionality
            /// for other microcontrollers by using another type id byte boot sector
            set { this.mcTypeID = value; }
        }
        /// <summary>
        /// Datalogger interval multiplier for all events other than measurement events,i.e. pressure unit change
        /// </summary>
        public byte DataloggerEventMultiplier
        {
            get { return this.dataloggerEventMultiplier; }
        }
        /// <summary>
        /// The damping time
        /// </summary>
        public byte DampingTime
        {
            get { return this.dampingTime; }
        }
        /// <summary>
        /// Synchronize device DateTime and the computers
        /// </summary>
        public bool SynchronizeDateTime
        {
            get { return synchronizeDateTime; }
            set { synchronizeDateTime = value; }
        }
        #endregion

        #region constructors
        /// <summary>
        /// Constructor with assigning the member variables from serial stream
        /// </summary>
        /// <param name="spezBytes">Serial stream with raw settings</param>
        public ClassDeviceSettings(byte[] spezBytes)
        {
            // An empty array leaves every field at its default, so an instance can be made before
            // the device has been read.
            if (spezBytes.Length != 0)
                AssignByteArray(spezBytes);
            // Date and time are written back unchanged unless a caller sets SynchronizeDateTime.
            this.synchronizeDateTime = false;
        }
        #endregion

        #region methods
        /// <summary>
        /// Convert data for serial transmission for DM01 Gen2
        /// </summary>
        /// <param name="spezDeleteValues">Indicates if the datalogger values are to delete</param>
        /// <returns>Serial transmission data</returns>
        public byte[] ToByteArray(bool spezDeleteValues)
        {
            /// Assign data stream for download now retrieved from member variables
            byte[] arEditedParams = new byte[22];
            // The year is stored as an offset from 2000 in one byte, so 2024 becomes 24. Years
            // outside 2000 to 2255 wrap around.
            if (this.synchronizeDateTime)
            {
                // One instant for all fields, so a write across a second or midnight boundary
                // does not mix two.
                DateTime sNow = DateTime.Now;
                arEditedParams[0] = (byte)sNow.Day;
                arEditedParams[1] = (byte)sNow.Month;
                arEditedParams[2] = (byte)(sNow.Year - 2000);
                arEditedParams[3] = (byte)sNow.Hour;
                arEditedParams[4] = (byte)sNow.Minute;
                arEditedParams[5] = (byte)sNow.Second;
            }
            else
            {
                arEditedParams[0] = (byte)this.Date.Day;
                arEditedParams[1] = (byte)this.Date.Month;
                arEditedParams[2] = (byte)(this.Date.Year - 2000);
                arEditedParams[3] = (byte)this.Time.Hour;
                arEditedParams[4] = (byte)this.Time.Minute;
                arEditedParams[5] = (byte)this.Time.Second;
            }
            arEditedParams[6] = this.PressureUnitIndex;
            this.clLog.Debug("Pressure unit index assigned: {0}", arEditedParams[6]);
            arEditedParams[7] = this.TemperatureUnitIndex;
            this.clLog.Debug("Temperature unit index assigned: {0}", arEditedParams[7]);
            arEditedParams[8] = this.Language;
            this.clLog.Debug("Measurement rate to assign: {0}", this.MeasurementRate);
            arEditedParams[9] = this.MeasurementRate;
            this.clLog.Debug("Measurement rate assigned: {0}", arEditedParams[9]);
            // damping time assigned as supplement entry in order to preserve compatibility with older firmware
            arEditedParams[21] = this.DampingTime;

            arEditedParams[10] = this.SwitchOffTime;
            arEditedParams[11] = this.DataloggerMode;
            this.clLog.Debug("Datalogger mode assigned: {0}", arEditedParams[11]);
            arEditedParams[12] = this.DataloggerIntervall;
            this.clLog.Debug("Datalogger interval mode assigned: {0}", arEditedParams[12]);
            // Bytes 13 and 14 are left at zero. Byte 20 holds the event multiplier and byte 21 the
            // damping time.
            arEditedParams[20] = this.DataloggerEventMultiplier;
            this.clLog.Debug("Datalogger interval multiplier assigned: {0}", arEditedParams[20]);
            // The delete flag comes from the argument rather than the stored deleteLoggedValues,
            // so a write clears the logger only when a caller asks for it.
            arEditedParams[15] = Convert.ToByte(spezDeleteValues);
            arEditedParams[16] = this.FunctionButtonLeft;
            arEditedParams[17] = this.FunctionButtonRight;
            arEditedParams[18] = this.BacklightOnTime;
            this.clLog.Debug("Backlight brightness to assign: {0}", this.BacklightBrightness);
            // This reverses the times-10 applied on read. For example, 70 is sent as 7, and values
            // that are not multiples of 10 are rounded down.
            arEditedParams[19] = (byte)(this.BacklightBrightness / 10);
            this.clLog.Debug("Backlight brightness assigned: {0}", arEditedParams[19]);
            return arEditedParams;
        }
        /// <summary>
        /// Assign the member variables from an array of raw device data
        /// </summary>
        /// <param name="spezBytes">Serial stream received from device</param>
        public void AssignByteArray(byte[] spezBytes)
        {
            int sIdx = 0;

            // Blocks under 25 bytes are the short layout, with no range, serial or recorded-count
            // fields. In that layout the firmware revision is taken from the last two bytes.
            if (spezBytes.Length < 25)
            {
                // assign any params in byte array spezBytes into member variables
                this.date = UILanguageFormatter.Instance.ParseDateTime(spezBytes, sIdx, true); sIdx += 3;
                this.time = UILanguageFormatter.Instance.ParseDateTime(spezBytes, sIdx, false); sIdx += 3;
                this.pressureUnitIndex = spezBytes[sIdx++];
                this.temperatureUnitIndex = spezBytes[sIdx++];
                this.language = spezBytes[sIdx++];
                this.measurementRate = spezBytes[sIdx++];
                this.switchOffTime = spezBytes[sIdx++];
                this.dataloggerMode = spezBytes[sIdx++];
                this.dataloggerIntervall = spezBytes[sIdx++];

                // UI - no time without month and year ;)
                this.dataloggerTime = UILanguageFormatter.Instance.ParseShortTime(spezBytes, sIdx); sIdx += 2;

                this.deleteLoggedValues = spezBytes[sIdx++];
                this.functionButtonLeft = spezBytes[sIdx++];
                this.functionButtonRight = spezBytes[sIdx++];
                this.backlightOnTime = spezBytes[sIdx++];
                this.backlightBrightness = spezBytes[sIdx++];
                // The raw byte is scaled by 10 on read. A raw value above 25 overflows the byte
                // and wraps around.
                this.backlightBrightness *= 10;

                // Firmware revision as last entries
                this.firmwareRevisionMajor = spezBytes[spezBytes.Length - 2];
                this.firmwareRevisionMinor = spezBytes[spezBytes.Length - 1];
                /// Firmware 2.1 - 2.5 with entry for datalogger event multiplier and no damping time
                /// Firmware since 2.6 with entry for datalogger event multiplier and with damping time
                /// i.e. before that date the datalogger console shows erroneous datalogger event multiplier information
                if (this.firmwareRevisionMajor == 2)
                {
                    // 2.1 to 2.5 carry only the event multiplier, and 2.6 and later also carry the
                    // damping time. Versions 2.0 and 1.x carry neither, and both fields keep their
                    // previous values.
                    if ((this.firmwareRevisionMinor >= 1) && (this.firmwareRevisionMinor <= 5))
                    {
                        this.dataloggerEventMultiplier = spezBytes[sIdx++];
                        this.dampingTime = 0x00;
                    }
                    if (this.firmwareRevisionMinor >= 6)
                    {
                        this.dataloggerEventMultiplier = spezBytes[sIdx++];
                        this.dampingTime = spezBytes[sIdx++];
                    }
                }
                else if (this.firmwareRevisionMajor > 2)
                {
                    this.dataloggerEventMultiplier = spezBytes[sIdx++];
                    this.dampingTime = spezBytes[sIdx++];
                }
            }
            else
            {
                // assign any params in byte array spezBytes into member variables
                this.date = UILanguageFormatter.Instance.ParseDateTime(spezBytes, sIdx, true); sIdx += 3;
                this.time = UILanguageFormatter.Instance.ParseDateTime(spezBytes, sIdx, false); sIdx += 3;
                this.pressureUnitIndex = spezBytes[sIdx++];
                this.temperatureUnitIndex = spezBytes[sIdx++];
                this.language = spezBytes[sIdx++];
                this.measurementRate = spezBytes[sIdx++];
                this.switchOffTime = spezBytes[sIdx++];
                this.dataloggerMode = spezBytes[sIdx++];
                this.dataloggerIntervall = spezBytes[sIdx++];

                // no time without month and year ;)
                this.dataloggerTime = UILanguageFormatter.Instance.ParseShortTime(spezBytes, sIdx); sIdx += 2;

                this.deleteLoggedValues = spezBytes[sIdx++];
                this.functionButtonLeft = spezBytes[sIdx++];
                this.functionButtonRight = spezBytes[sIdx++];
                this.backlightOnTime = spezBytes[sIdx++];
                this.backlightBrightness = spezBytes[sIdx++];
                this.backlightBrightness *= 10;

                // The long layout adds range limits, HART unit index, recorded value count, table
                // index and serial number, all in little-endian order, before the firmware
                // revision.
                this.lowerRangePressure = BitConverter.ToSingle(spezBytes, sIdx); sIdx += 4;
                this.upperRangePressure = BitConverter.ToSingle(spezBytes, sIdx); sIdx += 4;
                this.pressureUnitHartIndex = spezBytes[sIdx++];
                this.dataloggerRecordedValues = BitConverter.ToUInt32(spezBytes, sIdx); sIdx += 4;
                this.dataloggerTableIndex = BitConverter.ToUInt16(spezBytes, sIdx); sIdx += 2;
                this.serialNumber = BitConverter.ToUInt32(spezBytes, sIdx); sIdx += 4;
                this.firmwareRevisionMajor = spezBytes[sIdx++];
                this.firmwareRevisionMinor = spezBytes[sIdx++];
                /// Firmware 2.1 - 2.5 with entry for datalogger event multiplier and no damping time
                /// Firmware since 2.6 with entry for datalogger event multiplier and with damping time
                /// i.e. before that date the datalogger console shows erroneous datalogger event multiplier information
                if (this.firmwareRevisionMajor == 2)
                {
                    if ((this.firmwareRevisionMinor >= 1) && (this.firmwareRevisionMinor <= 5))
                    {
                        this.dataloggerEventMultiplier = spezBytes[sIdx++];
                        this.dampingTime = 0x00;
                    }
                    if (this.firmwareRevisionMinor >= 6)
                    {
                        this.dataloggerEventMultiplier = spezBytes[sIdx++];
                        this.dampingTime = spezBytes[sIdx++];
                    }
                }
                else if (this.firmwareRevisionMajor > 2)
                {
                    this.dataloggerEventMultiplier = spezBytes[sIdx++];
                    this.dampingTime = spezBytes[sIdx++];
                }
                this.clLog.Debug("Damping time encoded {0} s", dampingTime);
            }
        }
        /// <summary>
        /// Format a pressure value according to current UI language and pressure range
        /// </summary>
        /// <param name="spezPressureValue">Pressure value</param>
        /// <param name="IsInputInPercent">True, if the value is given in % otherwise false</param>
        /// <returns>Formatted pressure string</returns>
        public string FormattedPressure(float spezPressureValue, bool IsInputInPercent)
        {
            // The display precision is based on the full calibrated range. For example, a range of
            // 10 at an accuracy of 0.1% gives a step of 0.01, which produces the format "0.000".
            double sPressureRange = this.upperRangePressure - this.lowerRangePressure;
            string sFormattedPressure = "";
            if (IsInputInPercent)
                sFormattedPressure = ScaledPressure(spezPressureValue).ToString(GetFormatString(0.1, sPressureRange));
            else
                sFormattedPressure = spezPressureValue.ToString(GetFormatString(0.1, sPressureRange));
            return sFormattedPressure;
        }
        /// <summary>
        /// Format a pressure value according to current pressure range with given pressure unit
        /// </summary>
        /// <param name="spezPressureValue">Pressure value</param>
        /// <param name="IsInputInPercent">True, if the value is given in % otherwise false</param>
        /// <param name="spezUnit">Pressure unit like bar,mbar,kPa,Pa, etc</param>
        /// <returns>Formatted pressure string</returns>
        public string FormattedPressure(float spezPressureValue, bool IsInputInPercent, string spezUnit)
        {
            double sPressureRange = this.upperRangePressure - this.lowerRangePressure;
            string sFormattedPressure = "";
            if (IsInputInPercent)
                sFormattedPressure = ScaledPressure(spezPressureValue).ToString(GetFormatString(0.1, sPressureRange, spezUnit));
            else
                sFormattedPressure = spezPressureValue.ToString(GetFormatString(0.1, sPressureRange, spezUnit));
            return sFormattedPressure;
        }
        /// <summary>
        /// Format the format string for pressure display purpose according to current module calibration,
        /// current used pressure unit and give accuracy
        /// </summary>
        /// <param name="spezAccuracy">Pressure range accuracy in %</param>
        /// <param name="spezPressureRange">Pressure range</param>
        /// <param name="spezUnit">Unit to convert to eg for thermometers "°C"</param>
        /// <returns>Pressure format string IEEE754; so INaN - Infinity and NaN supported</returns>
        public string GetFormatString(double spezAccuracy, double spezPressureRange, string spezUnit)
        {
            // The accuracy is given in percent, so it is converted to a fraction before the range
            // is multiplied by it.
            spezAccuracy /= 100.0;
            // Each decade smaller adds one decimal place, with precision capped at 6 decimals.
            // Anything smaller, or a NaN range, falls through to "#.#".
            if (spezPressureRange * spezAccuracy >= 1.0)
                return "0.0 " + spezUnit;
            if (spezPressureRange * spezAccuracy >= 0.1)
                return "0.00 " + spezUnit;
            if (spezPressureRange * spezAccuracy >= 0.01)
                return "0.000 " + spezUnit;
            if (spezPressureRange * spezAccuracy >= 0.001)
                return "0.0000 " + spezUnit;
            if (spezPressureRange * spezAccuracy >= 0.0001)
                return "0.00000 " + spezUnit;
            if (spezPressureRange * spezAccuracy >= 0.00001)
                return "0.000000 " + spezUnit;
            return "#.# " + spezUnit;
        }
        /// <summary>
        /// Format the format string for pressure display purpose according to current module calibration,
        /// current used pressure unit and give accuracy
        /// </summary>
        /// <param name="spezAccuracy">Pressure range accuracy in %</param>
        /// <param name="spezPressureRange">Pressure range</param>
        /// <returns>Pressure format string IEEE754; so INaN - Infinity and NaN supported</returns>
        private string GetFormatString(double spezAccuracy, double spezPressureRange)
        {
            spezAccuracy /= 100.0;
            // This is the same decade ladder as the public overload, but the unit label is looked
            // up from the stored HART pressure unit index.
            if (spezPressureRange * spezAccuracy >= 1.0)
                return "0.0 " + HartUnit.Units[pressureUnitHartIndex];
            if (spezPressureRange * spezAccuracy >= 0.1)
                return "0.00 " + HartUnit.Units[pressureUnitHartIndex];
            if (spezPressureRange * spezAccuracy >= 0.01)
                return "0.000 " + HartUnit.Units[pressureUnitHartIndex];
            if (spezPressureRange * spezAccuracy >= 0.001)
                return "0.0000 " + HartUnit.Units[pressureUnitHartIndex];
            if (spezPressureRange * spezAccuracy >= 0.0001)
                return "0.00000 " + HartUnit.Units[pressureUnitHartIndex];
            if (spezPressureRange * spezAccuracy >= 0.00001)
                return "0.000000 " + HartUnit.Units[pressureUnitHartIndex];
            return "#.# " + HartUnit.Units[pressureUnitHartIndex];
        }
        /// <summary>
        /// Format a temperature value according to current UI language and temperature range
        /// </summary>
        /// <param name="spezModuleInfo">Module info containing calibration information for thermometers</param>
        /// <param name="spezTemperatureInPercent">Temperature value</param>
        /// <returns>Formatted temperature string</returns>
        public string FormattedTemperature(ClassModuleInfo spezModuleInfo, float spezTemperatureInPercent)
        {
            // Always one decimal place, using the module's temperature unit label.
            return this.ScaledTemperature(spezModuleInfo, spezTemperatureInPercent).ToString("0.0") + " " + HartUnit.Units[spezModuleInfo.TemperatureUnit];
        }
        /// <summary>
        /// Scale a pressure indication in percentage to current pressure range upper and lower limit
        /// </summary>
        /// <param name="spezPressureInPercent">Pressure indication in percent</param>
        /// <returns>Pressure value</returns>
        public double ScaledPressure(float spezPressureInPercent)
        {
            // note: this are MegaPasscal values formatted according to current UI language
            return (this.upperRangePressure - this.lowerRangePressure)
                * spezPressureInPercent + this.lowerRangePressure;
        }
        /// <summary>
        /// Scale a temperature indication in percentage to current temperature range upper and lower limit
        /// </summary>
        /// <param name="spezModuleInfo">Module info including nominal temperature range informations</param>
        /// <param name="spezTemperatureInPercent">Temperature indication in percent</param>
        /// <returns>Temperature value in °C</returns>
        public double ScaledTemperature(ClassModuleInfo spezModuleInfo, float spezTemperatureInPercent)
        {
            // This is a linear mapping of a 0 to 1 fraction onto the module's nominal temperature
            // range, the same as ScaledPressure.
            return (spezModuleInfo.NominalTemperatureUpper - spezModuleInfo.NominalTemperatureLower)
                * spezTemperatureInPercent + spezModuleInfo.NominalTemperatureLower;
        }
        #endregion
    }
}
