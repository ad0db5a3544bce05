/*
 * Defines the byte-sized enums kept in the data file header, and the 32-byte header that holds the
 * meter's display, unit, battery, emissivity and serial-number settings. A buffer constructor
 * parses the header. A value constructor backs Clone and CreateDefaultHeader. AsBinary writes the
 * layout back using a record count supplied by the caller. Dump and DumpRaw print the settings,
 * and GetDeviceConfigurationString packs a subset into a one-line text command.
 */
using System;
using System.Text;

namespace VibrationMeter
{
  #region DataFileHeader

  /// <summary>
  /// These enums are byte-backed because each value occupies one header byte.
  /// </summary>
  public enum VMDateFormat : byte
  {
    DDMMYYYY = 0,
    MMDDYYYY = 1
  }

  public enum VMLanguageType : byte
  {
    English = 0,
    French = 1,
    German = 2,
    Portuguese = 3,
    Italian = 4,
    Spanish = 5,
    Norwegian = 6,
    Swedish = 7,
    Danish = 8,
    Finnish = 9,
    Dutch = 10,
    Russian = 11,
    Japanese = 12,
    Chinese = 13,
    Turkish = 14
  }

  public enum VMBatteryType : byte
  {
    Lithium = 0,
    Alkaline = 1
  }

  #endregion

  internal class DataFileHeader
  {
    /// <summary>
    /// Builds a header from values. termination is always set to 0x0A, so headers built here report
    /// IsValid.
    /// </summary>
    internal DataFileHeader(VMDateFormat dateID, VMTimeFormat timeID, long blTimeout, VMLanguageType languageID,
                          VMOverallUnit overallUnitsID,
                          VMTemperatureUnit temperatureUnitsID, VMBatteryType batteryTypeID,
                          VMMaterialEmissivity materialEmissivityID, string sn, byte sysTime, short wrCount, short lastID,
                          short autoSaveID)
    {
      dateFormat = dateID;
      timeFormat = timeID;
      // Backlight TimeOut value is 'off', '2 minutes', '5 minutes', or '10 minutes'
      backLightTimeout = blTimeout;
      language = languageID;
      overallUnits = overallUnitsID;
      temperatureUnits = temperatureUnitsID;
      batteryType = batteryTypeID;
      materialEmissivity = materialEmissivityID;
      deviceSerialNumber = sn;
      systemTime = sysTime;
      WrRdCount = wrCount;
      lastUsed = lastID;
      autoSaveIndex = autoSaveID;
      termination = 0x0A;
    }

    /// <summary>
    /// Writes overlap here, so the order of these lines decides the final bytes.
    /// </summary>
    internal byte[] AsBinary(int recordCount)
    {
      byte[] header = new byte[32];
      header[0] = (byte) dateFormat;
      header[1] = (byte) timeFormat;
      header[2] = 0x00;
      header[3] = 0x00;
      // The long timeout yields eight bytes at 4 to 11. The next four single-byte settings then
      // overwrite 8 to 11, leaving the low four bytes that the buffer constructor reads with
      // ToInt32.
      BitConverter.GetBytes(backLightTimeout).CopyTo(header, 4);
      header[8] = (byte) language;
      header[9] = (byte) overallUnits;
      header[10] = (byte) temperatureUnits;
      header[11] = systemTime;
      // Each int writes four bytes, and the following write covers the upper two. On a
      // little-endian machine, 12-13 end up holding the low half of recordCount, 14-15 hold
      // 0xFFFF, and 16-17 hold 0. Read back, these become WrRdCount, a lastUsed of -1, and an
      // autoSaveIndex of 0, whatever this header's own fields held.
      BitConverter.GetBytes(recordCount).CopyTo(header, 12);
      BitConverter.GetBytes(0xFFFF).CopyTo(header, 14);
      BitConverter.GetBytes(0).CopyTo(header, 16);
      // Bytes 18 and 19 overwrite the upper half of the zero int written at 16.
      header[18] = (byte) batteryType;
      header[19] = (byte) materialEmissivity;
      // The serial number is padded with spaces to nine ASCII characters at 20 to 28. Byte 29 is
      // zero.
      string sn = deviceSerialNumber.PadRight(9);
      Encoding.ASCII.GetBytes(sn).CopyTo(header, 20);
      header[29] = 0x00;
      header[30] = termination;
      header[31] = 0x00;

      return header;
    }

    /// <summary>
    /// Reads the same offsets AsBinary writes, so the buffer needs at least 31 bytes. Enum bytes
    /// are cast without range checks.
    /// </summary>
    internal DataFileHeader(byte[] buffer)
    {
      dateFormat = (VMDateFormat) (buffer[0]);
      timeFormat = (VMTimeFormat) (buffer[1]);
      // Only four of the eight timeout bytes are read, which suffices for any value up to
      // int.MaxValue.
      backLightTimeout = BitConverter.ToInt32(buffer, 4);
      language = (VMLanguageType) (buffer[8]);
      overallUnits = (VMOverallUnit) (buffer[9]);
      temperatureUnits = (VMTemperatureUnit) (buffer[10]);
      systemTime = buffer[11];
      WrRdCount = BitConverter.ToInt16(buffer, 12);
      lastUsed = BitConverter.ToInt16(buffer, 14);
      autoSaveIndex = BitConverter.ToInt16(buffer, 16);
      batteryType = (VMBatteryType) (buffer[18]);
      materialEmissivity = (VMMaterialEmissivity) (buffer[19]);
      // Ten characters at 20 to 29 cover the nine serial bytes plus the zero at 29. Trim then
      // removes the space padding.
      string tempSN = DataFile.CharsToString(Encoding.ASCII.GetChars(buffer, 20, 10));
      deviceSerialNumber = tempSN.Trim();
      termination = buffer[30];
    }

#pragma warning disable 169

    #region Private Fields

    private VMDateFormat dateFormat;
    private VMTimeFormat timeFormat;
    private long backLightTimeout;
    private VMLanguageType language;
    private VMOverallUnit overallUnits;
    private VMTemperatureUnit temperatureUnits;
    private VMBatteryType batteryType;
    private VMMaterialEmissivity materialEmissivity;
    private string deviceSerialNumber;
    private byte systemTime;
    private short WrRdCount;
    private short lastUsed;
    private short autoSaveIndex;
    private byte termination;

    #endregion

#pragma warning restore 169

    #region Properties

    internal VMDateFormat DateFormat
    {
      get { return dateFormat; }
      set { dateFormat = value; }
    }

    internal VMTimeFormat TimeFormat
    {
      get { return timeFormat; }
      set { timeFormat = value; }
    }

    public long BackLightTimeout
    {
      get { return backLightTimeout; }
      set { backLightTimeout = value; }
    }

    internal VMLanguageType Language
    {
      get { return language; }
      set { language = value; }
    }

    public VMOverallUnit OverallUnits
    {
      get { return overallUnits; }
      set { overallUnits = value; }
    }

    internal VMTemperatureUnit TemperatureUnits
    {
      get { return temperatureUnits; }
      set { temperatureUnits = value; }
    }

    internal VMBatteryType BatteryType
    {
      get { return batteryType; }
      set { batteryType = value; }
    }

    internal VMMaterialEmissivity MaterialEmissivity
    {
      get { return materialEmissivity; }
      set { materialEmissivity = value; }
    }

    public string DeviceSerialNumber
    {
      get { return deviceSerialNumber; }
      set { deviceSerialNumber = value; }
    }

    /// <summary>
    /// True only when byte 30 held 0x0A, or when the header came from the value constructor.
    /// </summary>
    public bool IsValid
    {
      get
      {
        if (termination == 0x0A)
        {
          return true;
        }
        return false;
      }
    }

    #endregion

    /// <summary>
    /// Each setting prints as the description held by its settings class.
    /// </summary>
    public void Dump()
    {
      Console.WriteLine("  < Device Information >");
      Console.WriteLine("    Date Format: {0}", DateFormatSetting.GetString(dateFormat));
      Console.WriteLine("    Time Format: {0}", TimeFormatSetting.GetString(timeFormat));
      Console.WriteLine("    Backlight Timeout: {0}", backLightTimeout);
      Console.WriteLine("    Language: {0}", LanguageTypeSetting.GetString(language));
      Console.WriteLine("    Overall Vibration Units: {0}", OverallUnitSetting.GetString(overallUnits));
      Console.WriteLine("    Temperature Units: {0}", TemperatureUnitSetting.GetString(temperatureUnits));
      Console.WriteLine("    System Time: {0}", systemTime);
      Console.WriteLine("    Read/Write Count: {0}", WrRdCount);
      Console.WriteLine("    Last Used: {0}", lastUsed);
      Console.WriteLine("    AutoSave Index: {0}", autoSaveIndex);
      Console.WriteLine("    Battery Select: {0}", BatteryTypeSetting.GetString(batteryType));
      Console.WriteLine("    Material Emmissivity: {0}", MaterialEmissivitySetting.GetString(materialEmissivity));
      Console.WriteLine("    Serial Number: {0}", deviceSerialNumber);
      Console.WriteLine("    IsValid: {0}", IsValid.ToString());
      Console.WriteLine("    Termination: {0}", termination);
      Console.WriteLine();
    }

    /// <summary>
    /// Prints enum values directly, so undefined bytes show as numbers.
    /// </summary>
    public void DumpRaw()
    {
      Console.WriteLine("  < Device Information >");
      Console.WriteLine("    Date Format: {0}", dateFormat);
      Console.WriteLine("    Time Format: {0}", timeFormat);
      Console.WriteLine("    Backlight Timeout: {0}", backLightTimeout);
      Console.WriteLine("    Language: {0}", language);
      Console.WriteLine("    Overall Vibration Units: {0}", overallUnits);
      Console.WriteLine("    Temperature Units: {0}", temperatureUnits);
      Console.WriteLine("    System Time: {0}", systemTime);
      Console.WriteLine("    Read/Write Count: {0}", WrRdCount);
      Console.WriteLine("    Last Used: {0}", lastUsed);
      Console.WriteLine("    AutoSave Index: {0}", autoSaveIndex);
      Console.WriteLine("    Battery Select: {0}", batteryType);
      Console.WriteLine("    Material Emmissivity: {0}", materialEmissivity);
      Console.WriteLine("    Serial Number: {0}", deviceSerialNumber);
      Console.WriteLine("    IsValid: {0}", IsValid.ToString());
      Console.WriteLine("    Termination: {0}", termination);
      Console.WriteLine();
    }

    /// <summary>
    /// Copies every field through the value constructor. termination is reset to 0x0A, so a clone
    /// reports IsValid even when the source did not.
    /// </summary>
    public DataFileHeader Clone()
    {
      return new DataFileHeader(dateFormat, timeFormat, backLightTimeout, language, overallUnits, temperatureUnits,
                                batteryType,
                                materialEmissivity, deviceSerialNumber, systemTime, WrRdCount, lastUsed, autoSaveIndex);
    }

    /// <summary>
    /// The defaults are a 120000 ms backlight, an empty serial number, and a lastUsed of -1.
    /// </summary>
    public static DataFileHeader CreateDefaultHeader()
    {
      DataFileHeader fileHeader = new DataFileHeader(VMDateFormat.MMDDYYYY, VMTimeFormat.TwentyFourHourClock, 120000L,
                                                     VMLanguageType.English,
                                                     VMOverallUnit.AccelerationEnglishRMS, VMTemperatureUnit.Celsius,
                                                     VMBatteryType.Alkaline,
                                                     VMMaterialEmissivity.Paint, string.Empty, 0x00, 0, -1, 0);

      return fileHeader;
    }

    public string GetDeviceConfigurationString()
    {
      // Turns the millisecond timeout into a device code: 120000 becomes 1, 300000 becomes 2,
      // 600000 becomes 3, and any other value becomes 0.
      int backlightTimeoutSetting = 0;
      switch (backLightTimeout)
      {
        case 120000L:
          backlightTimeoutSetting = 1;
          break;

        case 300000L:
          backlightTimeoutSetting = 2;
          break;

        case 600000L:
          backlightTimeoutSetting = 3;
          break;

        default:
          backlightTimeoutSetting = 0;
          break;
      }

      // The line is '$' followed by time format, date format, backlight code, language, battery
      // and emissivity as decimal bytes, then a newline. For the default header, the second to
      // fifth fields read 1,1,0,1.
      string txt = String.Format("${0},{1},{2},{3},{4},{5}\n",
                                 ((byte) timeFormat).ToString(), ((byte) dateFormat).ToString(),
                                 backlightTimeoutSetting.ToString(),
                                 ((byte) language).ToString(), ((byte) batteryType).ToString(),
                                 ((byte) materialEmissivity).ToString());

      return txt;
    }
  }
}
