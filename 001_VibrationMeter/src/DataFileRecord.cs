/*
 * Holds one 88-byte measurement record of the meter's data file and converts it between raw bytes
 * and typed fields. The buffer constructor parses fixed byte offsets, and AsBinary writes the same
 * layout back, so offsets in both places must stay in step. The value constructor builds a new
 * record in code. The computed properties turn the stored raw readings into g, m/s², in/s, mm/s,
 * mils and microns: each divides by the record's own sensor sensitivity and applies the factors in
 * Constants. Dump and DumpRaw print the record to the console, the first through setting
 * descriptions and the second with bare enum values.
 */
using System;

namespace VibrationMeter
{
  internal class DataFileRecord
  {
    // Construction
    public DataFileRecord(string lvlOneName, string lvlTwoName, VMMachineCategory catID, VMRpmRange rpmRange,
                          float accelPeak, float accelRMS, float veloRMS, float dispRMS, float crestFactPlus,
                          float hfAccelPeak, float hfAccelRMS, float temp, float sensorSens, DateTime recTimeStamp)
    {
      // Builds a record from given values. isDeleted stays false, and termination is set to 0x0A,
      // so a record made this way always reports IsValid.
      levelOneName = lvlOneName;
      levelTwoName = lvlTwoName;
      categoryID = catID;
      this.rpm = rpmRange;
      accelerationPeak = accelPeak;
      accelerationRMS = accelRMS;
      velocityRMS = veloRMS;
      displacementRMS = dispRMS;
      crestFactorPlus = crestFactPlus;
      hFAccelerationPeak = hfAccelPeak;
      hFAccelerationRMS = hfAccelRMS;
      temperature = temp;
      sensorSensitivity = sensorSens;
      timeStamp = recTimeStamp;
      termination = 0x0A;
    }

    /// <summary>
    /// Parses a record from fixed offsets. The buffer must reach at least offset 86, and AsBinary
    /// produces 88 bytes. Numbers are read by BitConverter in the machine's byte order.
    /// </summary>
    public DataFileRecord(byte[] buffer)
    {
      // Each name is 16 ASCII bytes, the first at offset 0 and the second at offset 16.
      levelOneName = DataFile.CharsToString(System.Text.Encoding.ASCII.GetChars(buffer, 0, 16));
      levelTwoName = DataFile.CharsToString(System.Text.Encoding.ASCII.GetChars(buffer, 16, 16));
      // Byte 32 is cast without a range check, so an unknown byte gives an enum value with no
      // named member.
      categoryID = (VMMachineCategory) (buffer[32]);
      byte tempRPM = buffer[33];
      // An RPM byte of 100 marks a deleted record. In that case isDeleted is set and rpm becomes
      // GreaterThan600rpm instead of the cast value 100. This is the only place isDeleted turns
      // true.
      if (tempRPM == 100)
      {
        isDeleted = true;
        rpm = VMRpmRange.GreaterThan600rpm;
      }
      else
      {
        rpm = (VMRpmRange) (buffer[33]);
      }
      // Nine four-byte floats fill offsets 36 to 71. Bytes 34 and 35 are skipped.
      accelerationPeak = BitConverter.ToSingle(buffer, 36);
      accelerationRMS = BitConverter.ToSingle(buffer, 40);
      velocityRMS = BitConverter.ToSingle(buffer, 44);
      displacementRMS = BitConverter.ToSingle(buffer, 48);
      crestFactorPlus = BitConverter.ToSingle(buffer, 52);
      hFAccelerationPeak = BitConverter.ToSingle(buffer, 56);
      hFAccelerationRMS = BitConverter.ToSingle(buffer, 60);
      temperature = BitConverter.ToSingle(buffer, 64);
      sensorSensitivity = BitConverter.ToSingle(buffer, 68);
      // The time stamp is seven 16-bit fields at offsets 72 to 85, interpreted as local time.
      short year = BitConverter.ToInt16(buffer, 72);
      short month = BitConverter.ToInt16(buffer, 74);
      short day = BitConverter.ToInt16(buffer, 76);
      short hour = BitConverter.ToInt16(buffer, 78);
      short minute = BitConverter.ToInt16(buffer, 80);
      short second = BitConverter.ToInt16(buffer, 82);
      short millisecond = BitConverter.ToInt16(buffer, 84);
      // An impossible date, such as month 0 from a zeroed buffer, makes the DateTime constructor
      // throw. The record then takes the current time instead of failing the whole parse.
      try
      {
        timeStamp = new DateTime(year, month, day, hour, minute, second, millisecond, DateTimeKind.Local);
      }
      catch (Exception)
      {
        timeStamp = DateTime.Now;
      }
      // Byte 86 is kept exactly as read, and IsValid compares it with 0x0A.
      termination = buffer[86];
    }

#pragma warning disable 169

    #region Private Variables

    private string levelOneName;
    private string levelTwoName;
    private VMMachineCategory categoryID;
    private VMRpmRange rpm;
    /// <summary>
    /// Has no setter, so it reflects only what the buffer constructor found.
    /// </summary>
    private bool isDeleted;
    private float accelerationPeak;
    private float accelerationRMS;
    private float velocityRMS;
    private float displacementRMS;
    private float crestFactorPlus;
    private float temperature;
    private float hFAccelerationPeak;
    private float hFAccelerationRMS;
    /// <summary>
    /// Both constructors assign timeStamp and sensorSensitivity, so these initial values never
    /// survive construction.
    /// </summary>
    private DateTime timeStamp = DateTime.Now;
    /// <summary>
    /// This is the divisor in every converted property, so a record's readings are only comparable
    /// through its own sensitivity.
    /// </summary>
    private float sensorSensitivity = 0.1f;
    private byte termination = 0x0A;

    #endregion

#pragma warning restore 169

    #region Properties

    public string LevelOneName
    {
      get { return levelOneName; }
      set { levelOneName = value; }
    }

    public string LevelTwoName
    {
      get { return levelTwoName; }
      set { levelTwoName = value; }
    }

    public VMMachineCategory CategoryID
    {
      get { return categoryID; }
      set { categoryID = value; }
    }

    /// <summary>
    /// Returns the description MachineCategorySetting holds for the stored category, not the enum
    /// name.
    /// </summary>
    public string CategoryName()
    {
      return VibrationMeter.MachineCategorySetting.GetString(categoryID);
    }

    public VMRpmRange RPM
    {
      get { return rpm; }
      set { rpm = value; }
    }


    public bool IsDeleted
    {
      get { return isDeleted; }
    }

    public float AccelerationPeak
    {
      get { return accelerationPeak; }
    }

    public float AccelerationRMS
    {
      get { return accelerationRMS; }
    }

    public float VelocityRMS
    {
      get { return velocityRMS; }
    }

    public float DisplacementRMS
    {
      get { return displacementRMS; }
    }

    public float CrestFactorPlus
    {
      get { return crestFactorPlus; }
    }

    public float Temperature
    {
      get { return temperature; }
    }

    public float HFAccelerationPeak
    {
      get { return hFAccelerationPeak; }
    }

    public float HFAccelerationRMS
    {
      get { return hFAccelerationRMS; }
    }

    // These are checks for Setup
    // If all fields are '0' it is a Setup Record
    public bool IsSetup
    {
      // The sum covers the eight measurement floats only. Names, category, RPM, sensitivity and
      // time stamp do not count, so a setup record can still carry them.
      get
      {
        float sum = accelerationPeak + accelerationRMS + velocityRMS + displacementRMS + crestFactorPlus + temperature +
                    hFAccelerationPeak + hFAccelerationRMS;
        if (sum == 0.0)
        {
          return true;
        }
        return false;
      }
    }

    // Time and date info
    public DateTime TimeStamp
    {
      get { return timeStamp; }
    }

    public float SensorSensitivity
    {
      get { return sensorSensitivity; }
    }

    // If termination is '10' it is a valid measurement
    public bool IsValid
    {
      get
      {
        // A parsed record passes only when byte 86 held 0x0A.
        if (termination == 0x0A)
        {
          return true;
        }
        return false;
      }
    }

    // Checks for converted values from records
    public float AccelerationPeakEnglish
    {
      // Dividing the raw value by sensitivity gives g. For example, a raw 0.05 at sensitivity 0.1
      // gives 0.5 g. These are float divisions, so a sensitivity of 0 yields infinity, or NaN when
      // the raw value is also 0.
      get { return accelerationPeak/sensorSensitivity; }
    }

    public float AccelerationPeakMetric
    {
      // Multiplies the g value by G. The 0.5 g example becomes 0.5 × 9.8067 = 4.90335 m/s².
      get { return accelerationPeak*Constants.G/sensorSensitivity; }
    }

    public float AccelerationRMSEnglish
    {
      get { return accelerationRMS/sensorSensitivity; }
    }

    public float AccelerationRMSMetric
    {
      get { return accelerationRMS*Constants.G/sensorSensitivity; }
    }

    public float AccelerationPeakToPeakEnglish
    {
      // Peak-to-peak is twice the stored peak, so the example gives 1.0 g.
      get { return accelerationPeak*2/sensorSensitivity; }
    }

    public float AccelerationPeakToPeakMetric
    {
      get { return accelerationPeak*Constants.G*2/sensorSensitivity; }
    }

    public float VelocityPeakEnglish
    {
      // Raw velocity times G over sensitivity gives m/s RMS. RMS_TO_PEAK then lifts it to peak,
      // and METER_TO_INCH converts the result. Example: raw 0.001 at 0.1 gives 0.098067 m/s RMS,
      // then 0.138688 m/s peak, then 5.460 in/s.
      get { return velocityRMS*Constants.RMS_TO_PEAK*Constants.G/sensorSensitivity*Constants.METER_TO_INCH; }
    }

    public float VelocityPeakMetric
    {
      // The same chain scaled by 1000 gives 138.69 mm/s for the example.
      get { return velocityRMS*Constants.RMS_TO_PEAK*Constants.G/sensorSensitivity*Constants.METER_TO_MM; }
    }

    public float VelocityPeakToPeakEnglish
    {
      get
      {
        // Doubling the peak gives 10.92 in/s for the example.
        return velocityRMS*2*Constants.RMS_TO_PEAK*Constants.G/sensorSensitivity*Constants.METER_TO_INCH;
      }
    }

    public float VelocityPeakToPeakMetric
    {
      get
      {
        return velocityRMS*2*Constants.RMS_TO_PEAK*Constants.G/sensorSensitivity*Constants.METER_TO_MM;
      }
    }

    public float VelocityRMSEnglish
    {
      // Uses no RMS_TO_PEAK factor: 0.098067 m/s RMS × 39.37008 = 3.861 in/s. The metric form
      // gives 98.067 mm/s.
      get { return velocityRMS*Constants.G/sensorSensitivity*Constants.METER_TO_INCH; }
    }

    public float VelocityRMSMetric
    {
      get { return velocityRMS*Constants.G/sensorSensitivity*Constants.METER_TO_MM; }
    }

    public float DisplacementPeakEnglish
    {
      get
      {
        // Follows the same chain as velocity, ending in mils. Example: raw 0.00001 at 0.1 gives
        // 0.00098067 m RMS, then 0.0013869 m peak, then 54.60 mils.
        return displacementRMS*Constants.RMS_TO_PEAK*Constants.G/sensorSensitivity*Constants.METER_TO_MILS;
      }
    }

    public float DisplacementPeakMetric
    {
      get
      {
        // The same example scaled by METER_TO_MICRON gives 1386.9.
        return displacementRMS*Constants.RMS_TO_PEAK*Constants.G/sensorSensitivity*Constants.METER_TO_MICRON;
      }
    }

    public float DisplacementPeakToPeakEnglish
    {
      get
      {
        return
          displacementRMS*2*Constants.RMS_TO_PEAK*Constants.G/sensorSensitivity*Constants.METER_TO_MILS;
      }
    }

    public float DisplacementPeakToPeakMetric
    {
      get
      {
        return
          displacementRMS*2*Constants.RMS_TO_PEAK*Constants.G/sensorSensitivity*Constants.METER_TO_MICRON;
      }
    }

    public float DisplacementRMSEnglish
    {
      // The RMS form skips RMS_TO_PEAK: 0.00098067 m × 39370.08 = 38.61 mils. The metric form
      // gives 980.67.
      get { return displacementRMS*Constants.G/sensorSensitivity*Constants.METER_TO_MILS; }
    }

    public float DisplacementRMSMetric
    {
      get { return displacementRMS*Constants.G/sensorSensitivity*Constants.METER_TO_MICRON; }
    }

    #endregion

    /// <summary>
    /// Prints a setup or measurement banner chosen by IsSetup, then the stored fields and every
    /// converted value. Category and RPM go through their settings lookups.
    /// </summary>
    public void Dump()
    {
      if (IsSetup)
      {
        Console.WriteLine("    < Setup Record >");
      }
      else
      {
        Console.WriteLine("    < Measurement Record >");
      }
      Console.WriteLine("      Level One: {0}", levelOneName);
      Console.WriteLine("      Level Two: {0}", levelTwoName);
      Console.WriteLine("      Category: {0}", MachineCategorySetting.GetString(categoryID));
      Console.WriteLine("      RPM: {0}", RpmRangeSetting.GetString(RPM));
      Console.WriteLine("      IsDeleted: {0}", IsDeleted.ToString());
      Console.WriteLine("      Acceleration Peak: {0}", accelerationPeak.ToString());
      Console.WriteLine("      Acceleration RMS: {0}", accelerationRMS.ToString());
      Console.WriteLine("      Velocity RMS: {0}", velocityRMS.ToString());
      Console.WriteLine("      Displacement RMS: {0}", displacementRMS.ToString());
      Console.WriteLine("      CrestFactor+: {0}", crestFactorPlus.ToString());
      Console.WriteLine("      HF Acceleration Peak: {0}", hFAccelerationPeak.ToString());
      Console.WriteLine("      HF Acceleration RMS: {0}", hFAccelerationRMS.ToString());
      Console.WriteLine("      Temperature: {0}", temperature.ToString());
      Console.WriteLine("      Sensor Sensitivity: {0}", sensorSensitivity.ToString());
      Console.WriteLine("      Date/Time: {0} {1}", timeStamp.ToLongDateString(), timeStamp.ToLongTimeString());
      Console.WriteLine("      IsValid: {0}", IsValid.ToString());
      Console.WriteLine("      Acceleration Peak(g): {0}", AccelerationPeakEnglish.ToString());
      Console.WriteLine("      Acceleration Peak(m/s2): {0}", AccelerationPeakMetric.ToString());
      Console.WriteLine("      Acceleration RMS(g): {0}", AccelerationRMSEnglish.ToString());
      Console.WriteLine("      Acceleration RMS(m/s2): {0}", AccelerationRMSMetric.ToString());
      Console.WriteLine("      Acceleration Peak-Peak(g): {0}", AccelerationPeakToPeakEnglish.ToString());
      Console.WriteLine("      Acceleration Peak-Peak(m/s2): {0}", AccelerationPeakToPeakMetric.ToString());
      Console.WriteLine("      Velocity Peak(in/s): {0}", VelocityPeakEnglish.ToString());
      Console.WriteLine("      Velocity Peak(mm/s): {0}", VelocityPeakMetric.ToString());
      Console.WriteLine("      Velocity RMS(in/s): {0}", VelocityRMSEnglish.ToString());
      Console.WriteLine("      Velocity RMS(mm/s): {0}", VelocityRMSMetric.ToString());
      Console.WriteLine("      Velocity Peak-Peak(in/s): {0}", VelocityPeakToPeakEnglish.ToString());
      Console.WriteLine("      Velocity Peak-Peak(mm/s): {0}", VelocityPeakToPeakMetric.ToString());
      Console.WriteLine("      Displacement Peak(mils): {0}", DisplacementPeakEnglish.ToString());
      Console.WriteLine("      Displacement Peak(mm): {0}", DisplacementPeakMetric.ToString());
      Console.WriteLine("      Displacement RMS(mils): {0}", DisplacementRMSEnglish.ToString());
      Console.WriteLine("      Displacement RMS(mm): {0}", DisplacementRMSMetric.ToString());
      Console.WriteLine("      Displacement Peak-Peak(mils): {0}", DisplacementPeakToPeakEnglish.ToString());
      Console.WriteLine("      Displacement Peak-Peak(mm): {0}", DisplacementPeakToPeakMetric.ToString());
      Console.WriteLine();
    }

    /// <summary>
    /// Produces the same output as Dump, except that category and RPM print as enum values. An
    /// undefined byte therefore still prints, as a number.
    /// </summary>
    public void DumpRaw()
    {
      if (IsSetup)
      {
        Console.WriteLine("    < Setup Record >");
      }
      else
      {
        Console.WriteLine("    < Measurement Record >");
      }
      Console.WriteLine("      Level One: {0}", levelOneName);
      Console.WriteLine("      Level Two: {0}", levelTwoName);
      Console.WriteLine("      Category: {0}", categoryID);
      Console.WriteLine("      RPM: {0}", RPM);
      Console.WriteLine("      IsDeleted: {0}", IsDeleted.ToString());
      Console.WriteLine("      Acceleration Peak: {0}", accelerationPeak.ToString());
      Console.WriteLine("      Acceleration RMS: {0}", accelerationRMS.ToString());
      Console.WriteLine("      Velocity RMS: {0}", velocityRMS.ToString());
      Console.WriteLine("      Displacement RMS: {0}", displacementRMS.ToString());
      Console.WriteLine("      CrestFactor+: {0}", crestFactorPlus.ToString());
      Console.WriteLine("      HF Acceleration Peak: {0}", hFAccelerationPeak.ToString());
      Console.WriteLine("      HF Acceleration RMS: {0}", hFAccelerationRMS.ToString());
      Console.WriteLine("      Temperature: {0}", temperature.ToString());
      Console.WriteLine("      Sensor Sensitivity: {0}", sensorSensitivity.ToString());
      Console.WriteLine("      Date/Time: {0} {1}", timeStamp.ToLongDateString(), timeStamp.ToLongTimeString());
      Console.WriteLine("      IsValid: {0}", IsValid.ToString());
      Console.WriteLine("      Acceleration Peak(g): {0}", AccelerationPeakEnglish.ToString());
      Console.WriteLine("      Acceleration Peak(m/s2): {0}", AccelerationPeakMetric.ToString());
      Console.WriteLine("      Acceleration RMS(g): {0}", AccelerationRMSEnglish.ToString());
      Console.WriteLine("      Acceleration RMS(m/s2): {0}", AccelerationRMSMetric.ToString());
      Console.WriteLine("      Acceleration Peak-Peak(g): {0}", AccelerationPeakToPeakEnglish.ToString());
      Console.WriteLine("      Acceleration Peak-Peak(m/s2): {0}", AccelerationPeakToPeakMetric.ToString());
      Console.WriteLine("      Velocity Peak(in/s): {0}", VelocityPeakEnglish.ToString());
      Console.WriteLine("      Velocity Peak(mm/s): {0}", VelocityPeakMetric.ToString());
      Console.WriteLine("      Velocity RMS(in/s): {0}", VelocityRMSEnglish.ToString());
      Console.WriteLine("      Velocity RMS(mm/s): {0}", VelocityRMSMetric.ToString());
      Console.WriteLine("      Velocity Peak-Peak(in/s): {0}", VelocityPeakToPeakEnglish.ToString());
      Console.WriteLine("      Velocity Peak-Peak(mm/s): {0}", VelocityPeakToPeakMetric.ToString());
      Console.WriteLine("      Displacement Peak(mils): {0}", DisplacementPeakEnglish.ToString());
      Console.WriteLine("      Displacement Peak(mm): {0}", DisplacementPeakMetric.ToString());
      Console.WriteLine("      Displacement RMS(mils): {0}", DisplacementRMSEnglish.ToString());
      Console.WriteLine("      Displacement RMS(mm): {0}", DisplacementRMSMetric.ToString());
      Console.WriteLine("      Displacement Peak-Peak(mils): {0}", DisplacementPeakToPeakEnglish.ToString());
      Console.WriteLine("      Displacement Peak-Peak(mm): {0}", DisplacementPeakToPeakMetric.ToString());
      Console.WriteLine();
    }

    /// <summary>
    /// Writes the layout the buffer constructor reads. Names sit at 0 and 16, category and RPM at
    /// 32 and 33, and zeros at 34 and 35. Nine floats start at 36 and the time stamp at 72,
    /// followed by termination at 86 and a zero at 87. isDeleted is not written.
    /// </summary>
    internal byte[] AsBinary()
    {
      byte[] record = new byte[88];
      int nameLength = levelOneName.Length;
      // Name bytes start at offset 0. Positions after a name shorter than 16 characters hold zero.
      System.Text.Encoding.ASCII.GetBytes(levelOneName).CopyTo(record, 0);
      if (nameLength < 16)
      {
        for (int i = nameLength; i < 16; ++i)
        {
          record[i] = 0;
        }
      }
      nameLength = levelTwoName.Length;
      System.Text.Encoding.ASCII.GetBytes(levelTwoName).CopyTo(record, 16);
      if (nameLength < 16)
      {
        for (int i = nameLength; i < 16; ++i)
        {
          record[i + 16] = 0;
        }
      }
      record[32] = (byte) CategoryID;
      record[33] = (byte) RPM;
      record[34] = 0x00;
      record[35] = 0x00;
      BitConverter.GetBytes(accelerationPeak).CopyTo(record, 36);
      BitConverter.GetBytes(accelerationRMS).CopyTo(record, 40);
      BitConverter.GetBytes(VelocityRMS).CopyTo(record, 44);
      BitConverter.GetBytes(displacementRMS).CopyTo(record, 48);
      BitConverter.GetBytes(crestFactorPlus).CopyTo(record, 52);
      BitConverter.GetBytes(hFAccelerationPeak).CopyTo(record, 56);
      BitConverter.GetBytes(hFAccelerationRMS).CopyTo(record, 60);
      BitConverter.GetBytes(temperature).CopyTo(record, 64);
      BitConverter.GetBytes(sensorSensitivity).CopyTo(record, 68);
      // Each date part is an int, so GetBytes yields four bytes for a two-byte slot. On a
      // little-endian machine the two high bytes are zero for these ranges, and the next write
      // overwrites them. These lines must therefore stay in increasing offset order. The
      // millisecond's high bytes at 86 and 87 are then replaced below.
      BitConverter.GetBytes(timeStamp.Year).CopyTo(record, 72);
      BitConverter.GetBytes(timeStamp.Month).CopyTo(record, 74);
      BitConverter.GetBytes(timeStamp.Day).CopyTo(record, 76);
      BitConverter.GetBytes(timeStamp.Hour).CopyTo(record, 78);
      BitConverter.GetBytes(timeStamp.Minute).CopyTo(record, 80);
      BitConverter.GetBytes(timeStamp.Second).CopyTo(record, 82);
      BitConverter.GetBytes(timeStamp.Millisecond).CopyTo(record, 84);
      record[86] = termination;
      record[87] = 0x00;
      return record;
    }
  }
}
