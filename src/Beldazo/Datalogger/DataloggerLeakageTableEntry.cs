/*
 * Describes one leakage test record of the datalogger. It holds the base entry's addresses, serial
 * number, start and end values and unit and range settings, plus the test's start pressure,
 * percent limits, tag, result and pressure extremes. Its own scalar fields default to negative
 * infinity as a not-set marker. The static CheckEntryAddress moves entry addresses around the
 * skipped tail of each flash page, using the page and gap sizes from DataloggerValue and this
 * entry's 53-byte size. The conversion methods map linearly between percent and pressure over a
 * module or device range.
 */
using Beldazo.PressureDevices;
using System;

namespace Beldazo.Datalogger
{
    public class DataloggerLeakageTableEntry : DataloggerTableEntry
    {
        private float minimumPressure;
        private float maximumPressure;

        private float leackageStartPressure;
        private float leackageLowerLimitInPercent;
        private float leackageUpperLimitInPercent;
        private string leackageTag;
        private bool leackageResult;

        /// <summary>
        /// Bytes one entry takes in flash. CheckEntryAddress steps back by this amount so that a
        /// backward read ends right at the gap start.
        /// </summary>
        private const byte DATALOGGER_LENGTH_TABLE_LEAKAGE_ENTRY = 53;

        public float LeakageStartPressure { get => leackageStartPressure; set => leackageStartPressure = value; }
        public float LeakageLowerLimitInPercent { get => leackageLowerLimitInPercent; set => leackageLowerLimitInPercent = value; }
        public float LeakageUpperLimitInPercent { get => leackageUpperLimitInPercent; set => leackageUpperLimitInPercent = value; }
        public string LeakageTag { get => leackageTag; set => leackageTag = value; }
        public bool LeakageResult { get => leackageResult; set => leackageResult = value; }
        public float MinimumPressure { get => minimumPressure; set => minimumPressure = value; }
        public float MaximumPressure { get => maximumPressure; set => maximumPressure = value; }

        public DataloggerLeakageTableEntry()
            : base()
        {
            // Negative infinity marks a value as not set, and the tag reads "n.def" until one is
            // given.
            minimumPressure = float.NegativeInfinity;
            maximumPressure = float.NegativeInfinity;

            leackageStartPressure = float.NegativeInfinity;
            leackageLowerLimitInPercent = float.NegativeInfinity;
            leackageUpperLimitInPercent = float.NegativeInfinity;

            leackageTag = "n.def";
            leackageResult = false;
        }
        public DataloggerLeakageTableEntry(uint spezStartAddress, uint spezEndAddress, uint spezSerialNumber, DataloggerValue spezStartValue, DataloggerValue spezEndValue, byte spezHartPressureUnitModule, byte spezHartTemperatureUnitDm01, byte spezHartPressureUnitDm01, byte spezHartPressureKindModule, float spezLowerPressureRangeModule, float spezUpperPressureRangeModule, float spezLeakageStartPressure, float spezLeakageLowerLimitInPercent, float spezLeakageUpperLimitInPercent, string spezLeakageTag, bool spezLeakageResult, float spezMinimumPressure, float spezMaximumPressure)
            : base(spezStartAddress, spezEndAddress, spezSerialNumber, spezStartValue, spezEndValue, spezHartPressureUnitModule, spezHartTemperatureUnitDm01, spezHartPressureUnitDm01, spezHartPressureKindModule, spezLowerPressureRangeModule, spezUpperPressureRangeModule)
        {
            leackageStartPressure = spezLeakageStartPressure;
            leackageLowerLimitInPercent = spezLeakageLowerLimitInPercent;
            leackageUpperLimitInPercent = spezLeakageUpperLimitInPercent;
            leackageTag = spezLeakageTag;
            leackageResult = spezLeakageResult;
            minimumPressure = spezMinimumPressure;
            maximumPressure = spezMaximumPressure;
        }
        public static byte EntryInternalSize => DATALOGGER_LENGTH_TABLE_LEAKAGE_ENTRY;

        /// <summary>
        /// Returns true when the address may hold an entry. On non-Gen1 flash the bytes from GAP
        /// up to the page end (offsets 264..511 of each 512-byte page) are skipped. When the
        /// address falls there, it is moved and false is returned, so callers must re-read at the
        /// new address.
        /// </summary>
        public static bool CheckEntryAddress(bool spezForNext, ref uint spezAddress, bool spezIsGen1)
        {
            if (!spezIsGen1)
            {
                // Offset within the 512-byte page; an address of 784 is offset 272 of page 1.
                uint lvCompareAdress = spezAddress % DataloggerValue.DATALOGGER_LENGTH_FLASH_PAGE;
                clLog.Debug("Check if address {0:X8} - {1:x8} is in GAP area", spezAddress, lvCompareAdress);
                // Offsets from GAP (264) on lie inside the gap.
                if (lvCompareAdress >= DataloggerValue.DATALOGGER_LENGTH_GAP)
                {
                    // The page index serves both to step forward to the next page and to find this
                    // page's gap start.
                    uint lvPage = spezAddress / DataloggerValue.DATALOGGER_LENGTH_FLASH_PAGE;
                    clLog.Debug("Address {0:X8} is in the {1}. page", spezAddress, lvPage);
                    if (spezForNext)
                    {
                        spezAddress = (lvPage + 1) * DataloggerValue.DATALOGGER_LENGTH_FLASH_PAGE;
                        // The overshoot past the gap start carries into the next page; offset 272
                        // gives 272 - 264 = 8, so 784 moves to 1024 + 8 = 1032.
                        int lvOffset = (int)lvCompareAdress - DataloggerValue.DATALOGGER_LENGTH_GAP;
                        spezAddress += (uint)lvOffset;
                    }
                    else
                    {
                        // Going backward, the entry is placed so it ends at the gap start: 784
                        // moves to 512 + 264 - 53 = 723.
                        spezAddress = lvPage * DataloggerValue.DATALOGGER_LENGTH_FLASH_PAGE + DataloggerValue.DATALOGGER_LENGTH_GAP - DataloggerLeakageTableEntry.EntryInternalSize;
                    }
                    clLog.Debug("Adjusted address to return {0:X8}", spezAddress);
                    return false;
                }
                // Offsets below 264 leave the address unchanged.
                return true;
            }
            else
            {
                //no GAP, check is not necessary
                return true;
            }
        }

        private float ConvertPercentIntoUnitModule(float spezValueInPercent)
        {
            // Linear map onto the module range: with a range of 0 to 10 and 25 percent, (10 - 0) *
            // 0.25 + 0 = 2.5.
            return ((UpperPressureRangeModule - LowerPressureRangeModule) * (spezValueInPercent / 100) + LowerPressureRangeModule);
        }
        public float ConvertFromUnitDeviceIntoPercent(float spezValue, ClassDeviceSettings spezDeviceSettings)
        {
            if (spezDeviceSettings != null)
            {
                // Inverse of ConvertPercentIntoUnitDevice: value 4 in a 0 to 16 range gives 4 / 16
                // * 100 = 25. Equal bounds divide by zero and give infinity or NaN.
                return ((spezValue - spezDeviceSettings.LowerRangePressure) / (spezDeviceSettings.UpperRangePressure - spezDeviceSettings.LowerRangePressure) * 100);
            }
            else
            {
                throw new NullReferenceException("DataloggerValue.cs, Fkt. ConvertFromUnitDeviceIntoPercent");
            }
        }
        public float ConvertPercentIntoUnitDevice(float spezValueInPercent, ClassDeviceSettings spezDeviceSettings)
        {
            if (spezDeviceSettings != null)
            {
                // 25 percent of a 0 to 16 range gives 16 * 0.25 + 0 = 4.
                return ((spezDeviceSettings.UpperRangePressure - spezDeviceSettings.LowerRangePressure) * (spezValueInPercent / 100) + spezDeviceSettings.LowerRangePressure);
            }
            else
            {
                throw new NullReferenceException("DataloggerValue.cs, Fkt. ConvertPercentIntoUnitDevice");
            }
        }
    }
}
