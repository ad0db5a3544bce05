/*
 * Turns the measurements of a machine or of one location into table form. The output is either a
 * flat DataTable or a two-level UltraDataSource with one Location row per location and Measurement
 * child rows beneath it. Columns are created first by CreateDataTable or CreateUltraDataSource and
 * filled afterwards by the matching Populate method. Both sides find columns by the same literal
 * header strings. Which measurements appear, and whether temperature is in °F or °C, is read from
 * the static Options each time a method runs, so those settings should not change between creating
 * and populating one table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VibrationMeter;
using Infragistics.Win.UltraWinDataSource;

namespace VMM
{
    /// <summary>
    /// Holds no state of its own; every method reads Options directly instead of taking display
    /// settings as parameters.
    /// </summary>
    static class TabularDataGenerator
    {
        #region DataTable

        /// <summary>
        /// Create a vibration meter table from a machine object.
        /// </summary>
        public static DataTable CreateDataTable(VMMachine machine)
        {
            // The date column is built first, so it is always column 0 and one set of value
            // columns, shared by all of the machine's locations, follows it.
            DataTable dataTable = CreateDataTable(machine.Description);
            AddAllLocationsToDataTable(dataTable, machine);
            return dataTable;
        }

        /// <summary>
        /// Create a vibration meter table from a location object.
        /// </summary>
        public static DataTable CreateDataTable(VMLocation location)
        {
            // Same layout as the machine overload, for one location: a date column, then
            // vibration, CF+ and temperature columns.
            DataTable dataTable = CreateDataTable(location.Description);
            AddLocationColumnsToDataTable(dataTable, location);
            return dataTable;
        }

        /// <summary>
        /// Create an empty .NET data table with a measurement date column.
        /// </summary>
        static DataTable CreateDataTable(String tableName)
        {
            DataTable dataTable = new DataTable(tableName);
            // PopulateDataTable writes the date by this exact header, so renaming it here requires
            // the same change there.
            DataColumn dataColumn = new DataColumn("Measurement Date", typeof(DateTime));
            dataTable.Columns.Add(dataColumn);
            return dataTable;
        }

        /// <summary>
        /// Add measurement value columns to an existing .NET datatable for all locations in a machine.
        /// </summary>
        /// <remarks>Call this function on the datatable in one shot to add all locations.</remarks>
        static void AddAllLocationsToDataTable(DataTable dataTable, VMMachine machine)
        {
            foreach (VMLocation location in machine.Locations)
            {
                // All locations share one set of value columns, so they are added only once.
                AddLocationColumnsToDataTable(dataTable, location);
                break;
            }
        }

        /// <summary>
        /// Add measurement value columns to an existing .NET datatable for a single location.
        /// </summary>
        /// <remarks>Call this function on the datatable once; all locations on a machine share these columns.</remarks>
        static void AddLocationColumnsToDataTable(DataTable dataTable, VMLocation location)
        {
            // These header texts also act as column keys in PopulateDataTable and in the
            // UltraDataSource band, so all three places must spell them identically.
            String sVibrationLabel = string.Format("{0}", "Vibration (in/s pk)");
            DataColumn dataColumn = new DataColumn(sVibrationLabel, typeof(Double));
            dataTable.Columns.Add(dataColumn);

            String sCrestFactorPlusLabel = string.Format("{0}", "Crest Factor + (CF+)");
            dataColumn = new DataColumn(sCrestFactorPlusLabel, typeof(Double));
            dataTable.Columns.Add(dataColumn);

            // allow change of column names for temperature units.
            String sTemperatureLabel;
            // Only the header text depends on the unit; the column is Double either way, and any
            // value conversion happens when rows are filled.
            if (Options.TemperatureUnit == VMTemperatureUnit.Fahrenheit)
            {
                sTemperatureLabel = string.Format("{0}", "Temperature (F)");
            }
            else
            {
                sTemperatureLabel = string.Format("{0}", "Temperature (C)");
            }
            dataColumn = new DataColumn(sTemperatureLabel, typeof(Double));
            dataTable.Columns.Add(dataColumn);

        }

        /// <summary>
        /// Populate all measurement values from a vibration meter machine to a .NET datatable.
        /// </summary>
        public static void PopulateDataTable(DataTable dataTable, VMMachine machine)
        {
            // Every location's rows go into the same columns, and nothing in a row records which
            // location it came from.
            foreach (VMLocation location in machine.Locations)
            {
                PopulateDataTable(dataTable, location);
            }
        }

        /// <summary>
        /// Populate all measurement values from a vibration meter location to a .NET datatable.
        /// </summary>
        public static void PopulateDataTable(DataTable dataTable, VMLocation location)
        {
            // Rebuilds the same header strings that AddLocationColumnsToDataTable used, because
            // the DataRow indexer finds columns by name and throws if a name is not present.
            String sVibrationLabel = string.Format("{0}", "Vibration (in/s pk)");

            String sCrestFactorPlusLabel = string.Format("{0}", "Crest Factor + (CF+)");

            // allow change of column names for temperature units.
            String sTemperatureLabel = string.Format("{0}", "Temperature (C)");
            // The header starts as Celsius and switches only for Fahrenheit, matching the if/else
            // choice made when the columns were added.
            if (Options.TemperatureUnit == VMTemperatureUnit.Fahrenheit)
            {
                sTemperatureLabel = string.Format("{0}", "Temperature (F)");
            }

            // The subset and order come from GetOrderedMeasurments, driven by
            // Options.MeasurementDisplayRange; an empty list adds no rows.
            List<VMMeasurement> measurements = GetOrderedMeasurments(location);

            foreach (VMMeasurement measurement in measurements)
            {
                // NewRow gives a row with this table's schema, but the row is not part of Rows
                // until it is added below.
                DataRow newRow = dataTable.NewRow();

                newRow["Measurement Date"] = measurement.TimeStamp;

                // vibration column
                newRow[sVibrationLabel] = measurement.GetVibrationValue(VMVibrationParameter.Velocity, UnitSystem.English, VMAmplitudeScale.Peak);

                // crest factor column
                newRow[sCrestFactorPlusLabel] = measurement.CrestFactorPlus;

                // temperature column
                double temperatureValue = measurement.Temperature;
                if (Options.TemperatureUnit == VMTemperatureUnit.Fahrenheit)
                {
                    // Multiplying first keeps the arithmetic in double. For 25 °C: 25 * 9 = 225,
                    // then / 5 = 45, then + 32 = 77 °F. Writing 9 / 5 first would be integer
                    // division and give 1.
                    temperatureValue = temperatureValue * 9 / 5 + 32; //convert from C to F
                }
                newRow[sTemperatureLabel] = temperatureValue;

                // Rows from successive calls are appended, so the machine overload yields one
                // combined list with each location's measurements after the previous location's.
                dataTable.Rows.Add(newRow); 
            }
        }

        #endregion

        #region UltraDataSource
        /// <summary>
        /// Builds only the schema. The root band, keyed Location, holds a Description column; the
        /// child band Measurement holds date, vibration, CF+ and temperature columns.
        /// PopulateUltraDataSource fills it.
        /// </summary>
        public static UltraDataSource CreateUltraDataSource()
        {
            UltraDataSource ultraDataSource = new UltraDataSource();
            
            ultraDataSource.Band.Key = "Location";
            ultraDataSource.Band.Columns.Add("Description", typeof(String));
            
            // PopulateUltraDataSource finds the child band again by this key, Measurement.
            UltraDataBand dataBand = ultraDataSource.Band.ChildBands.Add("Measurement");
            
            dataBand.Columns.Add("Measurement Date", typeof(DateTime));
            dataBand.Columns.Add("Vibration (in/s pk)", typeof(Double));
            dataBand.Columns.Add("Crest Factor + (CF+)", typeof(Double));
            // Chooses the temperature header from the unit in effect now; the values are converted
            // to match at population time.
            if (Options.TemperatureUnit == VMTemperatureUnit.Fahrenheit)
            {
                dataBand.Columns.Add("Temperature (F)", typeof(Double));
            }
            else
            {
                dataBand.Columns.Add("Temperature (C)", typeof(Double));
            }

            return ultraDataSource;
        }

        public static void PopulateUltraDataSource(UltraDataSource usdTabularData, VMMachine machine)
        {
            foreach(VMLocation loc in machine.Locations)
            {
                // Adds one root row per location; its single value fills the Description column.
                UltraDataRow dataRow = usdTabularData.Rows.Add(new object[] { loc.Description });

                UltraDataBand dataBand = usdTabularData.Band.ChildBands["Measurement"];
                // The rows returned here belong to this location row, so measurements added to
                // them nest under that location.
                UltraDataRowsCollection dataRows = dataRow.GetChildRows(dataBand);

                List<VMMeasurement> measurements = GetOrderedMeasurments(loc);

                foreach (VMMeasurement meas in measurements)
                {
                    Double temperatureValue = meas.Temperature;
                    if (Options.TemperatureUnit == VMTemperatureUnit.Fahrenheit)
                    {
                        temperatureValue = temperatureValue * 9 / 5 + 32; //convert from C to F
                    }

                    // Values are positional and must stay in the order the child band's columns
                    // were added: date, vibration, CF+, temperature. Vibration is requested as
                    // peak velocity in imperial units to match the in/s pk header.
                    dataRows.Add(new object[] {
                        meas.TimeStamp,
                        meas.GetVibrationValue(VMVibrationParameter.Velocity, UnitSystem.English, VMAmplitudeScale.Peak),
                        meas.CrestFactorPlus,
                        temperatureValue });
                }
            }
        }

        /// <summary>
        /// Chooses which of the location's measurements to show from
        /// Options.MeasurementDisplayRange; the ordering itself comes from
        /// VMLocation.GetOrderedMeasurements.
        /// </summary>
        private static List<VMMeasurement> GetOrderedMeasurments(VMLocation location)
        {
            List<VMMeasurement> measurements = null;
            switch (Options.MeasurementDisplayRange)
            {
                case DataDisplayRange.AllMeasurements:
                    measurements = location.GetOrderedMeasurements();
                    break;
                case DataDisplayRange.LastNMeasurements:
                    measurements = location.GetOrderedMeasurements(Options.LastNMeasurementCount);
                    break;
                case DataDisplayRange.MeasurementsInRange:
                    // TimeSpan(days, hours, minutes, seconds): with LastNDays = 30, the window
                    // runs from 30 days before now up to now.
                    TimeSpan interval = new TimeSpan(Options.LastNDays, 0, 0, 0);
                    measurements = location.GetOrderedMeasurements(DateTime.Now.Subtract(interval), DateTime.Now);
                    break;
                default:
                    // Any other range value yields an empty list rather than null, so callers can
                    // iterate without a check.
                    measurements = new List<VMMeasurement>();
                    break;
            }
            return measurements;
        }
        #endregion
    }
}
