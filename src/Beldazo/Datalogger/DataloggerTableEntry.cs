using System;

using Beldazo.PressureDevices;

namespace Beldazo.Datalogger
{
  /// <summary>
  /// This class contains data of one entry of the dl01 datalogger table
  /// </summary>
  public class DataloggerTableEntry
  {
    protected static NLog.Logger clLog = NLog.LogManager.GetCurrentClassLogger();
    public DataloggerTableEntry()
    {
      dm01 = ClassDeviceManager.Default.GetService(typeof(ClassDl01)) as ClassDl01;
      startAddress = 0;
      endAddress = 0;
      count = 0;

      SerialNumberModul = 0;
      StartValue = new DataloggerValue();
      EndValue = new DataloggerValue();

      HartPressureUnitModule = 0;
      HartTemperatureUnitDm01 = 0;
      HartPressureUnitDm01 = 0;
      HartPressureKindModule = 0;

      LowerPressureRangeModule = float.NegativeInfinity;
      UpperPressureRangeModule = float.NegativeInfinity;

    }

    public DataloggerTableEntry(
      uint spezStartAddress,
      uint spezEndAddress,
      uint spezSerialNumber,
      DataloggerValue spezStartValue,
      DataloggerValue spezEndValue,
      byte spezHartPressureUnitModule,
      byte spezHartTemperatureUnitDm01,
      byte spezHartPressureUnitDm01,
      byte spezHartPressureKindModule,
      float spezLowerPressureRangeModule,
      float spezUpperPressureRangeModule
      )
    {
      startAddress = spezStartAddress;
      endAddress = spezEndAddress;
      count = 0;

      SerialNumberModul = spezSerialNumber;
      StartValue = spezStartValue;
      EndValue = spezEndValue;

      HartPressureUnitModule = spezHartPressureUnitModule;
      clLog.Debug("Module pressure unit (hart index) {0} set", HartPressureUnitModule);
      HartPressureKindModule = spezHartPressureKindModule;
      clLog.Debug("Module pressure kind (hart index) {0} set", HartPressureKindModule);

      HartPressureUnitDm01 = spezHartPressureUnitDm01;
      clLog.Debug("DM01 pressure unit (hart index) {0} set", HartPressureUnitDm01);

      HartTemperatureUnitDm01 = spezHartTemperatureUnitDm01;
      clLog.Debug("DM01 temperature unit (hart index) {0} set", HartTemperatureUnitDm01);

      LowerPressureRangeModule = spezLowerPressureRangeModule;
      UpperPressureRangeModule = spezUpperPressureRangeModule;

    }


    public event EventHandler EntryValuesLoaded;

    /// <summary>
    /// The field initializer runs before either constructor body, so the parameterized constructor
    /// also gets the device service used by Count.
    /// </summary>
    private Beldazo.PressureDevices.ClassDm01 dm01 = Beldazo.PressureDevices.ClassDeviceManager.Default.GetService(typeof(Beldazo.PressureDevices.ClassDl01)) as Beldazo.PressureDevices.ClassDl01;
    private uint count;
    /// <summary>
    /// Total count of values in this datalogger area
    /// Note: This is NOT the count of all data in this area
    /// </summary>
    /// Because of gaps in the datalogger memory there's not only the distance between start and end
    /// address divided by the internal size of the value. We have to check each address in memory 
    /// 
    public uint Count
    {
      get 
      {
        // Zero means "not yet computed"; the StartAddress and EndAddress setters reset it to zero
        // to force a new calculation.
        if (count == 0)
        {
          if (startAddress > 0)
          {
            // Every 12 bytes hold one value. For example, start 100 and end 136 give (136 - 100) /
            // 12 + 1 = 4 values.
            if (dm01.IsGenFirst)
            {
              return (endAddress - startAddress) / DataloggerValue.DATALOGGER_LENGTH_ENTRY + 1;
            }
            else
            {
              if ( endAddress > startAddress )
              {
                // Walks the area in 12-byte steps. CheckValueAddress may move the address by ref,
                // and on false that step is not counted.
                uint lvAddress = startAddress;
                do 
                {
                  if (dm01.CheckValueAddress(true, ref lvAddress))
                  {
                    lvAddress += DataloggerValue.DATALOGGER_LENGTH_ENTRY;
                  }
                  else
                  {
                    if (count > 0)
                      count--;
                  }
                  count++;
                } while ( lvAddress < endAddress );
              }
              // Counts the value at the end address. When end is not above start, the loop is
              // skipped and Count is 1.
              count++;
            }
          }
          else
          {
            // With start address zero, the count is the distance divided by 12, with no extra
            // value for the end.
            count = (endAddress - startAddress) / DataloggerValue.DATALOGGER_LENGTH_ENTRY;
          }
        }
        return count; 
      }
    }

    private uint startAddress;
    public uint StartAddress
    {
      get { return startAddress; }
      set { startAddress = value; count = 0; }
    }


    private uint endAddress;
    public uint EndAddress
    {
      get { return endAddress; }
      set { endAddress = value; count = 0; }
    }


    /// <summary>
    /// Number of DL01 (internal number)
    /// </summary>
    public uint SerialNumberModul
    {
      get;
      set;
    }

    public DataloggerValue StartValue
    {
      get;
      set;
    }

    public DataloggerValue EndValue
    {
      get;
      set;
    }

    /// <summary>
    /// currently selected unit at the module (hart index) at the time the value was recorded
    /// </summary>
    public byte HartPressureUnitModule 
    {
      get;
      set; 
    }

    /// <summary>
    /// currently selected unit at DM01 (hart index) at the time the value was recorded
    /// </summary>
    public byte HartTemperatureUnitDm01 
    {
      get;
      set; 
    }

    /// <summary>
    /// currently selected unit at DM01 (hart index) at the time the value was recorded
    /// </summary>
    public byte HartPressureUnitDm01
    {
      get;
      set;
    }

    public byte HartPressureKindModule
    {
      get;
      set;
    }

    public float LowerPressureRangeModule
    {
      get;
      set;
    }

    public float UpperPressureRangeModule
    {
      get;
      set;
    }

    public string TargetFileName
    {
      get; set;
    }

    public static byte EntryInternalSize { get { return DATALOGGER_LENGTH_TABLE_ENTRY; } }

    #region Some infos for end user as string

    public string PressureRangeFormated
    {
      get
      {
        // HartPressureUnitModule is used directly as the index into HartUnit.Units. Both range
        // limits are shown with four decimals.
        return String.Format("{0:F4}..{1:F4} {2}", LowerPressureRangeModule, UpperPressureRangeModule, HartUnit.Units[HartPressureUnitModule]);
      }
    }
    public string StartTimeFormated
    {
      get
      {
        return String.Format("{0}", StartValue.TimeStamp);
      }
    }
    private bool loaded;
    public bool Loaded 
    {
      get
      {
        return loaded;
      }
      // EntryValuesLoaded is raised on every assignment, even when the value does not change.
      set
      {
        loaded = value;
        if (EntryValuesLoaded != null)
        {
          EntryValuesLoaded.Invoke(this, new EventArgs());
        }
      }
    }

    public string EndTimeFormated
    {
      get
      {
        return String.Format("{0}", EndValue.TimeStamp);
      }
    }
    #endregion

    #region Constants
    const byte DATALOGGER_LENGTH_TABLE_ENTRY = 24;

    /// <summary>
    /// Is address in GAP area
    /// </summary>
    public static bool CheckAddress(bool spezForNext, ref uint spezAddress, bool spezIsGen1 = false )
    {
      if (!spezIsGen1)
      {
        clLog.Debug("Check if address {0:X8} - {1:x8} is in GAP area", spezAddress, spezAddress % DataloggerValue.DATALOGGER_LENGTH_FLASH_PAGE);
        // For example, address 928 has 928 % 512 = 416, which is past the gap start at 264, so it
        // lies in block 1. With spezForNext it becomes 1024, the start of block 2. Otherwise it
        // becomes 512 + 264 - 24 = 752.
        if (spezAddress % DataloggerValue.DATALOGGER_LENGTH_FLASH_PAGE >= DataloggerValue.DATALOGGER_LENGTH_GAP)
        {
          uint lvPage = spezAddress / DataloggerValue.DATALOGGER_LENGTH_FLASH_PAGE;
          clLog.Debug("Address {0:X8} is in the {1}. page", spezAddress, lvPage);
          if (spezForNext)
          {
            spezAddress = (lvPage + 1) * DataloggerValue.DATALOGGER_LENGTH_FLASH_PAGE;
          }
          else
          {
            spezAddress = (lvPage * DataloggerValue.DATALOGGER_LENGTH_FLASH_PAGE) + DataloggerValue.DATALOGGER_LENGTH_GAP - DATALOGGER_LENGTH_TABLE_ENTRY;
          }
          clLog.Debug("Adjusted address to return {0:X8}", spezAddress);
          return false;
        }
      }
      return true;
    }
    #endregion
  }
}
