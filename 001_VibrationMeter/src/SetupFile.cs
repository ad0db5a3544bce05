/*
 * Reads the CSV setup file that VMDatabase.SaveSetupFile writes into a header and setup records,
 * the form VMDatabase.Create builds a database from. Lines starting with "*" are comments, apart
 * from "*MeterSerialNumber:", which carries the serial number. A "$$" line names the columns of
 * the "$" data lines that follow it: machine and location lines, the units line, and the device
 * configuration line. Settings the file does not give keep their default values.
 */
using System;
using System.IO;

namespace VibrationMeter
{
    public class SetupFile
    {
        private const string serialNumberTag = "*MeterSerialNumber:";

        private string fileName;
        private DataFileHeader header;
        private DataFileRecordCollection records;

        private SetupFile(string setupFileName)
        {
            fileName = setupFileName;
            header = DataFileHeader.CreateDefaultHeader();
            records = new DataFileRecordCollection();
        }

        public string FileName
        {
            get { return fileName; }
        }

        internal DataFileHeader Header
        {
            get { return header; }
        }

        internal DataFileRecordCollection Records
        {
            get { return records; }
        }

        public static SetupFile Create(string filePath)
        {
            SetupFile setupFile = new SetupFile(filePath);
            // Every location is stamped with the time the file is read.
            DateTime creationTimeStamp = DateTime.Now;
            string heading = string.Empty;
            using (CsvFileReader reader = new CsvFileReader(filePath))
            {
                CsvRow row = new CsvRow();
                while (reader.ReadRow(row))
                {
                    if (row.LineText.StartsWith(serialNumberTag))
                    {
                        setupFile.header.DeviceSerialNumber = row.LineText.Substring(serialNumberTag.Length).Trim();
                    }
                    else if (row.LineText.StartsWith("$$"))
                    {
                        heading = row[0].Substring(2);
                    }
                    else if (row.LineText.StartsWith("$"))
                    {
                        row[0] = row[0].Substring(1);
                        setupFile.ReadDataRow(heading, row, creationTimeStamp);
                    }
                }
            }
            return setupFile;
        }

        private void ReadDataRow(string heading, CsvRow row, DateTime creationTimeStamp)
        {
            switch (heading)
            {
                case "Primary Machine Name":
                    records.Add(new DataFileRecord(row[0], row[1], (VMMachineCategory)byte.Parse(row[2]), (VMRpmRange)byte.Parse(row[3]),
                                                   0, 0, 0, 0, 0, 0, 0, 0, 0, creationTimeStamp));
                    break;

                case "Units Selection":
                    // The first of the units that give these four numbers. "0,0,0,0" is therefore
                    // read as AccelerationEnglishPeak.
                    string units = string.Join(",", row.GetRange(0, 4));
                    foreach (OverallUnitSetting setting in OverallUnitSetting.Settings)
                    {
                        if (OverallUnitSetting.GetSystemUnitsConfiguationString(setting.ID) == units && setting.ID != VMOverallUnit.Unknown)
                        {
                            header.OverallUnits = setting.ID;
                            break;
                        }
                    }
                    header.TemperatureUnits = (VMTemperatureUnit)byte.Parse(row[4]);
                    break;

                case "Time Format":
                    header.TimeFormat = (VMTimeFormat)byte.Parse(row[0]);
                    header.DateFormat = (VMDateFormat)byte.Parse(row[1]);
                    // The inverse of the code GetDeviceConfigurationString writes; 0 is off.
                    long[] backLightTimeouts = { 0L, 120000L, 300000L, 600000L };
                    header.BackLightTimeout = backLightTimeouts[int.Parse(row[2])];
                    header.Language = (VMLanguageType)byte.Parse(row[3]);
                    header.BatteryType = (VMBatteryType)byte.Parse(row[4]);
                    header.MaterialEmissivity = (VMMaterialEmissivity)byte.Parse(row[5]);
                    break;
            }
        }
    }
}
