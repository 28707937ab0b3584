using System;
using NLog;

namespace Beldazo.PressureDevices
{
    public class ClassModuleInfo
    {
        readonly private NLog.Logger clLog;

        private UInt16 moduleType;
        private UInt64 serialNumber;
        private UInt16 year;
        private byte month;
        private byte day;
        private float nominalPressureLower;
        private float nominalPressureUpper;
        private byte pressureUnit;
        private byte pressureKind;
        private float nominalTemperatureLower;
        private float nominalTemperatureUpper;
        private byte temperatureUnit;

        /// <summary>
        /// Property is reserved for factory production number of device
        /// </summary>
        public UInt16 ModuleType { get { return moduleType; } }

        /// <summary>
        /// Property is reserved for factory production number of device
        /// </summary>
        public UInt64 SerialNumber { get { return serialNumber; } }

        /// <summary>
        /// Property is reserved for production date of device
        /// </summary>
        public UInt16 Year { get { return year; } }

        /// <summary>
        /// Property is reserved for production date of device
        /// </summary>
        public byte Month { get { return month; } }

        /// <summary>
        /// Property is reserved for production date of device
        /// </summary>
        public byte Day { get { return day; } }

        /// <summary>
        /// Property is reserved for factory calibration values of device
        /// </summary>
        public float NominalPressureLower { get { return nominalPressureLower; } }

        /// <summary>
        /// Property is reserved for factory calibration values of device
        /// </summary>
        public float NominalPressureUpper { get { return nominalPressureUpper; } }

        /// <summary>
        /// Property is reserved for factory calibration values of device
        /// </summary>
        public float NominalTemperatureLower { get { return nominalTemperatureLower; } }

        /// <summary>
        /// Property is reserved for factory calibration values of device
        /// </summary>
        public float NominalTemperatureUpper { get { return nominalTemperatureUpper; } }

        /// <summary>
        /// Property is reserved for factory calibration values of device
        /// </summary>
        public byte PressureUnit { get { return pressureUnit; } }

        /// <summary>
        /// Property is reserved for factory calibration values of device
        /// </summary>
        public byte PressureKind { get { return pressureKind; } }

        /// <summary>
        /// Property is reserved for factory calibration values of device
        /// </summary>
        public byte TemperatureUnit { get { return temperatureUnit; } }

        /// <summary>
        /// Decodes a fixed layout starting at offset 2, so the array must hold at least 35 bytes;
        /// the last field read is at offset 34. A shorter array throws from BitConverter or the
        /// indexer, and a null array throws too. Multi-byte fields are read in the machine's byte
        /// order, little-endian on usual Windows hardware.
        /// </summary>
        public ClassModuleInfo(byte[] spezBytes)
        {
            clLog = LogManager.GetCurrentClassLogger();

            // The first two bytes of the block are skipped and never decoded.
            int index = 2;

            moduleType = BitConverter.ToUInt16(spezBytes, index);
            clLog.Debug("Encode 1 byte from index {0} as moduleType", index);
            index += 2;

            serialNumber = BitConverter.ToUInt64(spezBytes, index);
            clLog.Debug("Encode 8 bytes from index {0} as serialNumber", index);
            // Offsets so far: module type at 2..3, serial number at 4..11, and the year starts at
            // 12.
            index += 8;

            clLog.Debug("Encode 2 bytes from index {0} as prodDate.Year", index);
            year     = BitConverter.ToUInt16(spezBytes, index);
            index   += 2;
            
            clLog.Debug("Encode 1 byte from index {0} as prodDate.Month", index);
            // Month sits at offset 14 and day at 15. Neither is range-checked, so the stored date
            // may be invalid.
            month    = spezBytes[index++];

            clLog.Debug("Encode 1 byte from index {0} as prodDate.Day", index);
            day      = spezBytes[index++];

            nominalPressureLower = BitConverter.ToSingle(spezBytes, index);
            clLog.Debug("Encode 4 bytes from index {0} as pressureLower", index);
            index += 4;

            nominalPressureUpper = BitConverter.ToSingle(spezBytes, index);
            clLog.Debug("Encode 4 bytes from index {0} as pressureUpper", index);
            index += 4;
            
            clLog.Debug("Encode 1 byte from index {0} as pressureUnit.HartIndex", index);
            // Pressure unit and kind are single-byte indexes at offsets 24 and 25, stored as raw
            // codes and not translated here.
            pressureUnit             = spezBytes[index++];

            clLog.Debug("Encode 1 byte from index {0} as pressureKind.HartIndex", index);
            pressureKind             = spezBytes[index++];

            nominalTemperatureLower = BitConverter.ToSingle(spezBytes, index);
            clLog.Debug("Encode 4 bytes from index {0} as temperatureLower", index);
            index += 4;

            nominalTemperatureUpper = BitConverter.ToSingle(spezBytes, index);
            clLog.Debug("Encode 4 bytes from index {0} as temperatureUpper", index);
            index += 4;

            clLog.Debug("Encode 1 byte from index {0} as temperatureUnit.HartIndex", index);
            // Plain read without an increment, because this is the final field.
            temperatureUnit          = spezBytes[index];
        }

        /// <summary>
        /// Maps the reading linearly onto the nominal pressure span. The argument is a fraction of
        /// that span: with lower 0 and upper 10, an input of 0.5 yields 5 and an input of 1 yields
        /// the upper limit. Nothing clamps the result, so inputs outside 0..1 give values outside
        /// the nominal range.
        /// </summary>
        public double ScaledPressure(float spezPressureInPercent)
        {
            return (nominalPressureUpper - nominalPressureLower) * spezPressureInPercent + nominalPressureLower; 
        }

    }
}
