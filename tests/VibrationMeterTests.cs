/*
 * Exercises the VibrationMeter library without the UI: it builds meter files byte by byte and
 * reads them back, saves and reopens each file kind, imports readings between databases, rates
 * severity and queries readings with unit conversions. It also writes the route files for the
 * meter, creates and reads lock files, checks error handling, and detects a meter through a
 * mounted folder. The helpers build machines, readings and raw 88-byte records, and each test
 * works in its own folder under the temp path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using VibrationMeter;
using Xunit;

public class VibrationMeterTests : IDisposable
{
    /// <summary>
    /// xUnit makes one instance per test, so each test gets a folder named by a fresh GUID, and
    /// names such as MAIN_DB.TXT can repeat across tests.
    /// </summary>
    private readonly string dir = Path.Combine(Path.GetTempPath(), "vmtests", Guid.NewGuid().ToString("N"));

    public VibrationMeterTests() { Directory.CreateDirectory(dir); }

    // A loaded .EDB deletes its folder's DB.LCK when it is finalized, which throws if the folder
    // is gone, so only the files are removed.
    public void Dispose()
    {
        foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
            File.Delete(file);
    }

    private string PathOf(string name) { return Path.Combine(dir, name); }

    // Raw velocity (RMS, at sensor sensitivity 1) that reads as the given in/s peak.
    private static float RawVelocity(double inchPerSecondPeak)
    {
        // The divisor is about 546.02, so 0.2 in/s pk gives a raw value near 0.000366; the
        // sensitivity-0.1 example further down uses the same factor (0.001 / 0.1 × 546.02 ≈
        // 5.460).
        return (float)(inchPerSecondPeak / (1.414213 * 9.8067 * 39.37008));
    }

    private static VMMeasurement Reading(DateTime time, double inchPerSecondPeak = 0.1, float crestFactorPlus = 1f, float temperature = 20f)
    {
        // Only velocity, crest factor plus, temperature and time vary; the other fields, including
        // the sensitivity of 1 in the ninth argument, stay fixed.
        return new VMMeasurement(0.5f, 0.3f, RawVelocity(inchPerSecondPeak), 0.0001f, crestFactorPlus, 0.2f, 0.1f, temperature, 1f, time);
    }

    private static VMMachine Machine(string name, VMMachineCategory category, params string[] locations)
    {
        // Machines start at GreaterThan600rpm, and every location gets the same creation time.
        VMMachine machine = new VMMachine(name, category, VMRpmRange.GreaterThan600rpm);
        foreach (string location in locations)
            machine.AddLocation(new VMLocation(location, new DateTime(2024, 1, 1, 8, 0, 0)));
        return machine;
    }

    private static byte[] Record(string machine, string location, byte category, byte rpm, float velocityRMS, DateTime time)
    {
        // Layout of one record: the machine name at 0 and the location at 16 as ASCII, category at
        // 32, the RPM byte at 33, velocity RMS as a float at 44, floats at 64 and 68, the time as
        // seven Int16 values from 72, and 0x0A at 86. All other bytes stay zero.
        byte[] record = new byte[88];
        Encoding.ASCII.GetBytes(machine).CopyTo(record, 0);
        Encoding.ASCII.GetBytes(location).CopyTo(record, 16);
        record[32] = category;
        record[33] = rpm;
        BitConverter.GetBytes(velocityRMS).CopyTo(record, 44);
        // A record with zero velocity gets 0 at offset 64 and any other record gets 25; the
        // reading test expects a Temperature of 25, so this offset carries it.
        BitConverter.GetBytes(velocityRMS == 0 ? 0f : 25f).CopyTo(record, 64);
        BitConverter.GetBytes(1f).CopyTo(record, 68);
        // For example, 2024-03-02 10:30:15 is written as 2024, 3, 2, 10, 30, 15 and a final 0,
        // which fills offsets 72 to 85.
        short[] parts = { (short)time.Year, (short)time.Month, (short)time.Day, (short)time.Hour, (short)time.Minute, (short)time.Second, 0 };
        for (int i = 0; i < parts.Length; i++)
            BitConverter.GetBytes(parts[i]).CopyTo(record, 72 + 2 * i);
        record[86] = 0x0A;
        return record;
    }

    [Fact]
    public void OpenMeterDataFile_ReadsSettingsMachinesLocationsAndReadings()
    {
        DateTime setup = new DateTime(2024, 3, 1, 9, 0, 0), taken = new DateTime(2024, 3, 2, 10, 30, 15);
        // The 32-byte settings header comes before the records. It holds the date and time formats
        // at 0 and 1, the backlight timeout as an Int32 at 4, language, overall unit and
        // temperature unit at 8 to 10, battery and emissivity at 18 and 19, the space-padded
        // serial from 20, and 0x0A at 30.
        byte[] header = new byte[32];
        header[0] = (byte)VMDateFormat.DDMMYYYY;
        header[1] = (byte)VMTimeFormat.TwentyFourHourClock;
        BitConverter.GetBytes(300000).CopyTo(header, 4);
        header[8] = (byte)VMLanguageType.French;
        header[9] = (byte)VMOverallUnit.VelocityMetricRMS;
        header[10] = (byte)VMTemperatureUnit.Fahrenheit;
        header[18] = (byte)VMBatteryType.Lithium;
        header[19] = (byte)VMMaterialEmissivity.Steel;
        Encoding.ASCII.GetBytes("SN1234   ").CopyTo(header, 20);
        header[30] = 0x0A;
        List<byte> file = new List<byte>(header);
        // A zero-velocity record is a setup record: it creates the location and sets its creation
        // time, but adds no reading.
        file.AddRange(Record("Pump 1", "Motor DE", (byte)VMMachineCategory.Boiler_Feed_Pump, 0, 0, setup));
        file.AddRange(Record("Pump 1", "Motor DE", (byte)VMMachineCategory.Boiler_Feed_Pump, 0, RawVelocity(0.2), taken));
        // An RPM byte of 100 marks the record as deleted, so Pump NDE must not appear.
        file.AddRange(Record("Pump 1", "Pump NDE", (byte)VMMachineCategory.Boiler_Feed_Pump, 100, 0, setup)); // deleted
        // A reading without a setup record still creates its machine and its location.
        file.AddRange(Record("Fan 2", "Inboard", (byte)VMMachineCategory.AxialFlowFan, 1, RawVelocity(0.2), taken)); // no setup record
        string path = PathOf("MAIN_DB.TXT");
        File.WriteAllBytes(path, file.ToArray());

        VMDatabase db = VMDatabase.Create(path);

        Assert.Equal("MAIN_DB.TXT", db.Name);
        Assert.False(db.IsDirty);
        Assert.Equal(VMDateFormat.DDMMYYYY, db.DateFormat);
        Assert.Equal(300000L, db.BackLightTimeout);
        Assert.Equal(VMLanguageType.French, db.Language);
        Assert.Equal(VMOverallUnit.VelocityMetricRMS, db.OverallUnits);
        Assert.Equal(VMTemperatureUnit.Fahrenheit, db.TemperatureUnits);
        Assert.Equal(VMBatteryType.Lithium, db.BatteryType);
        Assert.Equal(VMMaterialEmissivity.Steel, db.MaterialEmissivity);
        // Trailing spaces of the serial are trimmed when it is read.
        Assert.Equal("SN1234", db.DeviceSerialNumber);
        Assert.Equal(new[] { "Pump 1", "Fan 2" }, db.Machines.Select(m => m.Description));
        VMMachine pump = db.Machines["Pump 1"];
        Assert.Equal(VMMachineCategory.Boiler_Feed_Pump, pump.CategoryID);
        // An RPM byte of 0 reads as LessThan600rpm.
        Assert.Equal(VMRpmRange.LessThan600rpm, pump.RPM);
        VMLocation motor = Assert.Single(pump.Locations);
        Assert.Equal("Motor DE", motor.Description);
        Assert.Equal(setup, motor.CreationTimeStamp);
        VMMeasurement reading = Assert.Single(motor.Measurements);
        Assert.Equal(taken, reading.TimeStamp);
        Assert.Equal(25f, reading.Temperature);
        Assert.Equal(0.2, reading.GetVibrationValue(VMVibrationParameter.Velocity, UnitSystem.English, VMAmplitudeScale.Peak), 4);
        VMLocation inboard = Assert.Single(db.Machines["Fan 2"].Locations);
        Assert.Single(inboard.Measurements);
        // 0.2 in/s pk on an AxialFlowFan lies between 0.15 and 0.25, hence Satisfactory.
        Assert.Equal(SeverityLevel.Satisfactory, inboard.GetCompositeSeverityLevel());
    }

    [Theory]
    [InlineData("DB.TXT", true)]
    [InlineData("DB.EDB", true)]
    [InlineData("ROUTE.ESU", false)]
    [InlineData("SETUP.CSV", false)]
    public void SaveAndReopen_EachKind(string name, bool withReadings)
    {
        DateTime t1 = new DateTime(2024, 5, 1, 12, 0, 0), t2 = new DateTime(2024, 5, 2, 12, 0, 0);
        VMDatabase db = VMDatabase.Create();
        db.DeviceSerialNumber = "SN42";
        db.OverallUnits = VMOverallUnit.VelocityEnglishPeak;
        db.TemperatureUnits = VMTemperatureUnit.Fahrenheit;
        db.BackLightTimeout = 600000;
        db.DateFormat = VMDateFormat.DDMMYYYY;
        db.Language = VMLanguageType.German;
        VMMachine pump = Machine("Pump 1", VMMachineCategory.Boiler_Feed_Pump, "Motor DE", "Pump NDE");
        pump.RPM = VMRpmRange.LessThan600rpm;
        pump.Locations["Motor DE"].AddMeasurement(Reading(t1, 0.1));
        pump.Locations["Motor DE"].AddMeasurement(Reading(t2, 0.35));
        db.Machines.Add(pump);
        db.Machines.Add(Machine("Fan 2", VMMachineCategory.AxialFlowFan, "Inboard"));
        // The extension picks the format. The ESU and CSV cases carry no readings, and IsDirty is
        // checked only in the cases saved with readings.
        string path = PathOf(name);

        // As Program.SaveDatabaseFile: CSV as a setup file, ESU without readings.
        if (name.EndsWith(".CSV")) db.SaveSetupFile(path);
        else db.SaveDataFile(path, withReadings);
        Assert.Equal(path, db.FilePath);
        if (withReadings) Assert.False(db.IsDirty);

        VMDatabase back = VMDatabase.Create(path);

        Assert.Equal(name, back.Name);
        Assert.Equal("SN42", back.DeviceSerialNumber);
        Assert.Equal(VMOverallUnit.VelocityEnglishPeak, back.OverallUnits);
        Assert.Equal(VMTemperatureUnit.Fahrenheit, back.TemperatureUnits);
        Assert.Equal(600000L, back.BackLightTimeout);
        Assert.Equal(VMDateFormat.DDMMYYYY, back.DateFormat);
        Assert.Equal(VMLanguageType.German, back.Language);
        Assert.Equal(new[] { "Pump 1", "Fan 2" }, back.Machines.Select(m => m.Description));
        VMMachine pumpBack = back.Machines["Pump 1"];
        Assert.Equal(VMMachineCategory.Boiler_Feed_Pump, pumpBack.CategoryID);
        Assert.Equal(VMRpmRange.LessThan600rpm, pumpBack.RPM);
        Assert.Equal(new[] { "Motor DE", "Pump NDE" }, pumpBack.Locations.Select(l => l.Description));
        // GetOrderedMeasurements returns the readings oldest first, so readings[1] is the 0.35
        // in/s reading taken at t2.
        List<VMMeasurement> readings = pumpBack.Locations["Motor DE"].GetOrderedMeasurements();
        if (withReadings)
        {
            Assert.Equal(new[] { t1, t2 }, readings.Select(m => m.TimeStamp));
            Assert.Equal(0.35, readings[1].GetVibrationValue(VMVibrationParameter.Velocity, UnitSystem.English, VMAmplitudeScale.Peak), 4);
            // The pump is rated on the newest reading of Motor DE, 0.35 in/s pk; Pump NDE has no
            // readings.
            Assert.Equal(SeverityLevel.Unsatisfactory, pumpBack.GetCompositeSeverityLevel());
        }
        else
        {
            Assert.Empty(readings);
        }
        // Only the .EDB case leaves the folder locked after saving and reopening.
        Assert.Equal(name.EndsWith(".EDB"), VMDatabase.IsLocked(path));
    }

    [Theory]
    [InlineData(true, false, false, false, 2, false)]
    [InlineData(false, true, true, false, 1, true)]
    [InlineData(true, true, true, true, 2, true)]
    [InlineData(false, true, false, false, 0, false)]
    public void ImportMeasurementData_FollowsTheRouteFlags(bool onRoute, bool offRoute, bool addAssets, bool recentOnly, int expected, bool offRouteMachineAdded)
    {
        DateTime t = new DateTime(2024, 6, 1);
        VMDatabase source = VMDatabase.Create();
        VMMachine a = Machine("A", VMMachineCategory.AxialFlowFan, "L1");
        a.Locations["L1"].AddMeasurement(Reading(t));
        a.Locations["L1"].AddMeasurement(Reading(t.AddDays(1)));
        a.Locations["L1"].AddMeasurement(Reading(t.AddDays(2), 0.4));
        source.Machines.Add(a);
        VMMachine b = Machine("B", VMMachineCategory.AxialFlowFan, "L2");
        b.Locations["L2"].AddMeasurement(Reading(t.AddDays(3)));
        source.Machines.Add(b);
        VMDatabase target = VMDatabase.Create();
        VMMachine ta = Machine("A", VMMachineCategory.AxialFlowFan, "L1");
        ta.Locations["L1"].AddMeasurement(Reading(t.AddDays(1)));
        target.Machines.Add(ta);

        // Source A/L1 holds t, t+1 and t+2 (0.4 in/s), B/L2 holds t+3, and the target already has
        // A/L1 at t+1. The first case imports the on-route readings t and t+2 (2). The second
        // imports only B's reading and creates B. The third takes only the newest on-route reading
        // plus B's (2). The fourth reaches B but may not add assets, so it imports nothing.
        int imported = VMDatabase.ImportMeasurementData(source, target, onRoute, offRoute, addAssets, recentOnly);

        Assert.Equal(expected, imported);
        Assert.Equal(offRouteMachineAdded, target.Machines.Contains("B"));
        if (offRouteMachineAdded)
            Assert.Single(target.Machines["B"].Locations["L2"].Measurements);
        if (onRoute)
        {
            // Readings already in the target (same time stamp) are not added twice, and the
            // target machine is rated again on its newest reading.
            Assert.Equal(recentOnly ? 2 : 3, ta.Locations["L1"].Measurements.Count);
            // The newest reading, 0.4 in/s pk at t+2, is at or above the AxialFlowFan's
            // unacceptable level of 0.375.
            Assert.Equal(SeverityLevel.Unacceptable, ta.GetCompositeSeverityLevel());
        }
    }

    [Fact]
    public void Severity_RatesNewestReadingPerLocationAndWorstLocationPerMachine()
    {
        // AxialFlowFan: satisfactory 0.15, unsatisfactory 0.25, unacceptable 0.375 in/s (pk).
        Assert.Equal(SeverityLevel.Good, SelmetraOverallSeverityScale.Evaluate(0.149f, VMMachineCategory.AxialFlowFan));
        Assert.Equal(SeverityLevel.Satisfactory, SelmetraOverallSeverityScale.Evaluate(0.15f, VMMachineCategory.AxialFlowFan));
        Assert.Equal(SeverityLevel.Unsatisfactory, SelmetraOverallSeverityScale.Evaluate(0.3f, VMMachineCategory.AxialFlowFan));
        Assert.Equal(SeverityLevel.Unacceptable, SelmetraOverallSeverityScale.Evaluate(0.375f, VMMachineCategory.AxialFlowFan));
        Assert.Equal(0.375, SelmetraOverallSeverityScale.GetCriteraLevels(VMMachineCategory.AxialFlowFan).UnacceptableLevel, 6);
        Assert.Equal(0.75, SelmetraOverallSeverityScale.GetCriteraLevels(VMMachineCategory.Vertical_Pumps_12_20_Height).UnacceptableLevel, 6);
        // A category without criteria gets null levels, and Evaluate still answers Good, even for
        // 1 in/s.
        Assert.Null(SelmetraOverallSeverityScale.GetCriteraLevels(VMMachineCategory.Unknown));
        Assert.Equal(SeverityLevel.Good, SelmetraOverallSeverityScale.Evaluate(1f, VMMachineCategory.Unknown));

        DateTime t = new DateTime(2024, 7, 1);
        // The machine starts Unassigned, and its category is set only after the readings are
        // added.
        VMMachine machine = Machine("Fan", VMMachineCategory.Unassigned, "L1", "L2", "L3");
        machine.Locations["L1"].AddMeasurement(Reading(t, 0.5));
        machine.Locations["L1"].AddMeasurement(Reading(t.AddDays(1), 0.2));
        machine.Locations["L2"].AddMeasurement(Reading(t, 0.3));

        machine.CategoryID = VMMachineCategory.AxialFlowFan;

        // L1 is rated on its newest reading, 0.2 (Satisfactory), and not on the older 0.5; L3 has
        // no reading at all.
        Assert.Equal(SeverityLevel.Satisfactory, machine.Locations["L1"].GetCompositeSeverityLevel());
        Assert.Equal(SeverityLevel.Unsatisfactory, machine.Locations["L2"].GetCompositeSeverityLevel());
        Assert.Equal(SeverityLevel.NoMeasurement, machine.Locations["L3"].GetCompositeSeverityLevel());
        // The machine takes its worst location, L2 at 0.3 in/s pk.
        Assert.Equal(SeverityLevel.Unsatisfactory, machine.GetCompositeSeverityLevel());
        // The factor is that worst newest reading divided by the unacceptable level: 0.3 / 0.375 =
        // 0.8.
        Assert.Equal(0.3 / 0.375, machine.GetCompositeSeverityFactor(), 4);

        // A high crest factor plus outranks a mild vibration reading.
        machine.Locations["L3"].AddMeasurement(Reading(t, 0.01, 16f));
        // As with the first readings, the category is assigned after the new reading is added and
        // before the machine's level is read.
        machine.CategoryID = VMMachineCategory.AxialFlowFan;
        Assert.Equal(SeverityLevel.Unacceptable, machine.GetCompositeSeverityLevel());
    }

    [Fact]
    public void Queries_ReturnAllLastNAndWindowOldestFirst_AndConvertUnits()
    {
        DateTime t = new DateTime(2024, 8, 1, 6, 0, 0);
        VMLocation location = new VMLocation("L1", t);
        location.AddMeasurement(Reading(t.AddDays(2), 0.3, 3f, 30f));
        // Readings are added out of time order, so the queries must do the sorting.
        location.AddMeasurement(Reading(t, 0.1, 1f, 10f));
        location.AddMeasurement(Reading(t.AddDays(1), 0.2, 2f, 20f));

        Assert.Equal(new[] { t, t.AddDays(1), t.AddDays(2) }, location.GetOrderedMeasurements().Select(m => m.TimeStamp));
        // A count returns the newest N readings, still oldest first; a count above the total
        // returns all of them.
        Assert.Equal(new[] { t.AddDays(1), t.AddDays(2) }, location.GetOrderedMeasurements(2).Select(m => m.TimeStamp));
        Assert.Equal(3, location.GetOrderedMeasurements(10).Count);
        // The window runs from t to t + 30 h, so it catches t and t + 24 h but not t + 48 h.
        Assert.Equal(new[] { t, t.AddDays(1) }, location.GetOrderedMeasurements(t, t.AddHours(30)).Select(m => m.TimeStamp));
        Assert.Equal(t.AddDays(2), location.GetMostRecentMeasurement().TimeStamp);

        double[] x, y;
        // The call returns the count and fills x with the times and y with the velocities given,
        // 0.1 to 0.3 in/s pk.
        Assert.Equal(3, location.GetMeasurementData(out x, out y));
        Assert.Equal(t.Ticks / 1e7, x[0]); // seconds since 0001-01-01
        Assert.Equal(new[] { 0.1, 0.2, 0.3 }, y.Select(v => Math.Round(v, 4)));
        // With a count of 1, only the newest reading's crest factor plus, 3, comes back.
        Assert.Equal(1, location.GetCrestFactorPlusData(ref x, ref y, 1));
        Assert.Equal(new[] { 3.0 }, y);
        // The window from t + 1 h to t + 3 days drops the reading at t, leaving the temperatures
        // 20 and 30.
        Assert.Equal(2, location.GetTemperatureData(ref x, ref y, t.AddHours(1), t.AddDays(3)));
        Assert.Equal(new[] { 20.0, 30.0 }, y);
        // A window with no readings yields 0 and empty arrays rather than null.
        Assert.Equal(0, location.GetMeasurementData(out x, out y, t.AddDays(5), t.AddDays(6)));
        Assert.Empty(x);
        Assert.Empty(y);

        // The worked examples of DataFileRecord, at sensitivity 0.1.
        VMMeasurement m = new VMMeasurement(0.05f, 0.05f, 0.001f, 0.00001f, 0f, 0f, 0f, 0f, 0.1f, t);
        // Raw acceleration over sensitivity is 0.05 / 0.1 = 0.5, which is the English peak value;
        // the metric RMS value is 0.5 × 9.8067 = 4.90335.
        Assert.Equal(0.5, m.GetVibrationValue(VMVibrationParameter.Acceleration, UnitSystem.English, VMAmplitudeScale.Peak), 4);
        Assert.Equal(4.90335, m.GetVibrationValue(VMVibrationParameter.Acceleration, UnitSystem.Metric, VMAmplitudeScale.RMS), 3);
        // Velocity: 0.001 / 0.1 = 0.01, and 0.01 × about 546.02 gives 5.460 in/s pk, while 0.01 ×
        // 9806.7 gives the metric RMS value of 98.067.
        Assert.Equal(5.460, m.GetVibrationValue(VMVibrationParameter.Velocity, UnitSystem.English, VMAmplitudeScale.Peak), 2);
        Assert.Equal(98.067, m.GetVibrationValue(VMVibrationParameter.Velocity, UnitSystem.Metric, VMAmplitudeScale.RMS), 2);
        Assert.Equal(109.2, m.GetVibrationValue(VMVibrationParameter.Displacement, UnitSystem.English, VMAmplitudeScale.PeakToPeak), 1);
        // Displacement: 0.00001 / 0.1 = 0.0001, giving 980.67 as metric RMS and 109.2 as English
        // peak-to-peak.
        Assert.Equal(980.67, m.GetVibrationValue(VMVibrationParameter.Displacement, UnitSystem.Metric, VMAmplitudeScale.RMS), 1);
    }

    [Fact]
    public void Route_WritesMainDatabaseMapAndDeleteMap()
    {
        VMDatabase db = VMDatabase.Create();
        // Machines are added out of name and category order, so MAIN_DB.TXT must sort them itself.
        db.Machines.Add(Machine("Pump", VMMachineCategory.Boiler_Feed_Pump, "X"));
        db.Machines.Add(Machine("B-Fan", VMMachineCategory.AxialFlowFan, "L1", "L2"));
        db.Machines.Add(Machine("A-Fan", VMMachineCategory.AxialFlowFan, "L1"));
        db.Machines["A-Fan"].Locations["L1"].AddMeasurement(Reading(DateTime.Now));
        string main = PathOf("MAIN_DB.TXT"), map = PathOf("DB_MAP.TXT"), deleteMap = PathOf("DB_DELETEMAP.TXT");

        // As RouteManager.UploadRouteToSelmetraConnectDevice.
        DatabaseMapFile.SaveMainDatabaseFile(main, db, true);
        new DatabaseMapFile(db).Save(map, true);
        DatabaseMapFile.SaveDeleteMapFile(deleteMap, true);

        // MAIN_DB.TXT: setup records only, by category, then machine, then location; RPM inverted.
        VMDatabase route = VMDatabase.Create(main);
        // The two AxialFlowFan machines come before the Boiler_Feed_Pump one, ordered by name
        // within their category.
        Assert.Equal(new[] { "A-Fan", "B-Fan", "Pump" }, route.Machines.Select(m => m.Description));
        // Four setup records follow the 32-byte header, one for each location (A-Fan L1, B-Fan L1
        // and L2, Pump X); A-Fan's reading is not written.
        Assert.Equal(32 + 4 * 88, new FileInfo(main).Length);
        // Pump was built at GreaterThan600rpm and reads back as LessThan600rpm.
        Assert.Equal(VMRpmRange.LessThan600rpm, route.Machines["Pump"].RPM);
        Assert.Empty(route.Machines["A-Fan"].Locations["L1"].Measurements);

        // DB_MAP.TXT: one block per category; record numbers are MAIN_DB.TXT's record order.
        byte[] bytes = File.ReadAllBytes(map);
        // The map always has 122880 bytes; its last Int32 is 180, which is the first block's 129
        // bytes plus 51.
        Assert.Equal(122880, bytes.Length);
        Assert.Equal(51 + 39 + 39 + 51, BitConverter.ToInt32(bytes, 122876));
        Assert.Equal((byte)VMMachineCategory.AxialFlowFan, bytes[0]);
        // The first block holds the AxialFlowFan category at 0, a count of 2 at offset 2 and, at
        // 4, the offset 129 where the next block starts.
        Assert.Equal(2, BitConverter.ToInt16(bytes, 2));
        Assert.Equal(129, BitConverter.ToInt32(bytes, 4));
        Assert.Equal("A-Fan", Encoding.ASCII.GetString(bytes, 12, 5));
        // A-Fan's name sits at 12 and its record number 0 at 44; B-Fan's entry starts 39 bytes
        // later, at 51, with record number 1.
        Assert.Equal(0, BitConverter.ToInt16(bytes, 44));
        Assert.Equal("B-Fan", Encoding.ASCII.GetString(bytes, 51, 5));
        Assert.Equal(1, BitConverter.ToInt16(bytes, 51 + 32));
        Assert.Equal(0, bytes[90]);
        // B-Fan's second location, L2, has its own entry at 90, with the name at +16 and record
        // number 2 at +32.
        Assert.Equal("L2", Encoding.ASCII.GetString(bytes, 90 + 16, 2));
        Assert.Equal(2, BitConverter.ToInt16(bytes, 90 + 32));
        Assert.Equal(new byte[] { 0, 0, 10, 0, 10 }, bytes.Skip(90 + 34).Take(5));
        Assert.Equal((byte)VMMachineCategory.Boiler_Feed_Pump, bytes[129]);
        // The Boiler_Feed_Pump block at 129 has 0 in its next-block field, and Pump's location X
        // is record 3, the last one in MAIN_DB.TXT.
        Assert.Equal(0, BitConverter.ToInt32(bytes, 129 + 4));
        Assert.Equal(3, BitConverter.ToInt16(bytes, 129 + 44));

        // The delete map is checked only by its count of zero bytes.
        Assert.Equal(9002, File.ReadAllBytes(deleteMap).Count(b => b == 0));
    }

    [Fact]
    public void Lock_CreateReadHolderAndDestroy()
    {
        string path = PathOf("PLANT.EDB");
        // The lock is DB.LCK in the .EDB's folder, and nothing is locked before that file is
        // created.
        Assert.False(VMDatabase.IsLocked(path));

        VMDatabase.CreateLockFile(path);

        Assert.True(File.Exists(PathOf("DB.LCK")));
        Assert.True(VMDatabase.IsLocked(path));
        string user, machine;
        // A lock held by the current user on this machine does not count as another user's, but
        // its holder is still reported through the out parameters.
        Assert.False(VMDatabase.IsLockedByAnotherUser(out user, out machine, path));
        Assert.Equal(Environment.UserName, user);
        Assert.Equal(Environment.MachineName, machine);

        // The lock file is read as KEY = value lines, so rewriting it names a different holder.
        File.WriteAllText(PathOf("DB.LCK"), "USER = someone\r\nMACHINE = other-pc");
        Assert.True(VMDatabase.IsLockedByAnotherUser(out user, out machine, path));
        Assert.Equal("someone", user);
        Assert.Equal("other-pc", machine);

        VMDatabase.DestroyLockFile(path);
        Assert.False(VMDatabase.IsLocked(path));
    }

    [Fact]
    public void ErrorPaths_BadHeaderAndDuplicateDescriptions()
    {
        string bad = PathOf("BAD.EDB");
        // A file of 32 + 88 zero bytes is rejected with InvalidDataException, and the failed load
        // leaves no lock behind.
        File.WriteAllBytes(bad, new byte[32 + 88]);
        Assert.Throws<InvalidDataException>(() => VMDatabase.Create(bad));
        Assert.False(VMDatabase.IsLocked(bad));

        VMDatabase db = VMDatabase.Create();
        db.Machines.Add(Machine("Pump", VMMachineCategory.Boiler_Feed_Pump, "X"));
        // Fan reuses the location name X that Pump also has: location names only need to be unique
        // within their own machine.
        VMMachine fan = Machine("Fan", VMMachineCategory.AxialFlowFan, "X", "Y");
        db.Machines.Add(fan);
        // Adding a machine under an existing name, renaming a machine to one, or renaming a
        // location to a sibling's name each throws ArgumentException, and the machine list stays
        // as it was.
        Assert.Throws<ArgumentException>(() => db.Machines.Add(Machine("Pump", VMMachineCategory.AxialFlowFan)));
        Assert.Throws<ArgumentException>(() => fan.Description = "Pump");
        Assert.Throws<ArgumentException>(() => fan.Locations["Y"].Description = "X");
        Assert.Equal(new[] { "Pump", "Fan" }, db.Machines.Select(m => m.Description));
    }

    /// <summary>
    /// Starts the program without the shell and with standard error redirected, waits for it to
    /// end, and reports success when the exit code is 0.
    /// </summary>
    private static bool Run(string file, string args)
    {
        Process process = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardError = true });
        process.WaitForExit();
        return process.ExitCode == 0;
    }

    [Fact]
    public void Device_FoundOnLabelledMountAndLostOnRemoval()
    {
        // The meter's stand-in: a folder bind-mounted at a mount point named by the meter's label.
        string content = PathOf("meter"), mountPoint = Path.Combine(dir, "media", "F805_DEVDB");
        Directory.CreateDirectory(content);
        Directory.CreateDirectory(mountPoint);
        VMDatabase meter = VMDatabase.Create();
        meter.DeviceSerialNumber = "SN805";
        meter.SaveDataFile(Path.Combine(content, "MAIN_DB.TXT"), true);
        // The program polls for meters on its UI thread: the device changes run there too, so that
        // its polling cannot take the arrival first when it is running.
        App.Start();
        App.Do(() =>
        {
            Assert.True(Run("mount", string.Format("--bind \"{0}\" \"{1}\"", content, mountPoint)), "The meter's stand-in could not be mounted: mount --bind needs root.");

            List<DeviceConnectionEventArgs> events = new List<DeviceConnectionEventArgs>();
            VMDevice.DeviceConnectionEventHandler handler = (sender, e) => events.Add(e);
            VMDevice.OnDeviceConnectionChanged += handler;
            // The finally block unmounts the folder even when an assertion inside fails.
            try
            {
                // After ProcessDeviceChange(0x8000) the mount point must be among
                // curSelmetraDrives, with the serial read from its MAIN_DB.TXT, and exactly one
                // Connected event must have been raised.
                VMDevice.ProcessDeviceChange(0x8000);

                VMDevice.SelmetraDriveInfo drive = Assert.Single(VMDevice.curSelmetraDrives.Where(d => d.DeviceDriveInfo.Name.StartsWith(mountPoint)));
                Assert.Equal("SN805", drive.DeviceSerialNumber);
                DeviceConnectionEventArgs arrived = Assert.Single(events);
                Assert.Equal(DeviceConnectionEvent.Connected, arrived.ConnectionEvent);
                // Paths are matched against the drive's mount point, so the same file reached
                // through the source folder does not count as being on a meter drive.
                Assert.True(VMDevice.IsFileLocatedOnCurrentSelmetraDrives(Path.Combine(mountPoint, "MAIN_DB.TXT")));
                Assert.False(VMDevice.IsFileLocatedOnCurrentSelmetraDrives(Path.Combine(content, "MAIN_DB.TXT")));
                Assert.Equal("SN805", VMDatabase.Create(Path.Combine(drive.DeviceDriveInfo.Name, "MAIN_DB.TXT")).DeviceSerialNumber);
            }
            finally
            {
                Run("umount", string.Format("\"{0}\"", mountPoint));
            }
            // This change is processed after the unmount and while the handler is still attached,
            // so the Disconnected event is caught.
            VMDevice.ProcessDeviceChange(0x8004);
            VMDevice.OnDeviceConnectionChanged -= handler;

            Assert.DoesNotContain(VMDevice.curSelmetraDrives, d => d.DeviceDriveInfo.Name.StartsWith(mountPoint));
            Assert.Equal(DeviceConnectionEvent.Disconnected, events.Last().ConnectionEvent);
            Assert.False(VMDevice.IsFileLocatedOnCurrentSelmetraDrives(Path.Combine(mountPoint, "MAIN_DB.TXT")));
        });
    }
}
