/*
 * Holds application preferences in static fields, so any code can read them without passing an
 * instance around. They cover report output choices, working folders, which measurements tables
 * show, per-quantity graph axis and severity display modes, and the temperature unit. Each field
 * starts with a built-in default. CreateDirectoryStructure fills the three folders and Load fills
 * the rest from Properties.Settings.Default. Save copies every field back and persists it. Readers
 * such as TabularDataGenerator see whatever the fields hold now, so in-memory changes take effect
 * at once but outlast the session only after Save runs.
 */
using System;
using System.IO;
using VibrationMeter;

namespace VMM
{
    /// <summary>
    /// All members are static, so the class is used through its type name alone.
    /// </summary>
    internal class Options
    {
        #region Report Options

        /// <summary>
        /// Built-in default, used until Load replaces it with the stored setting.
        /// </summary>
        static ReportFileFormat defaultReportFileFormat = ReportFileFormat.PDF;
        public static ReportFileFormat DefaultReportFileFormat
        {
            get { return defaultReportFileFormat; }
            set { defaultReportFileFormat = value; }
        }

        /// <summary>
        /// Kept separate from the report format and loaded and saved with its own setting, so
        /// checklists and reports can use different formats.
        /// </summary>
        static ReportFileFormat defaultCheckListFileFormat = ReportFileFormat.PDF;
        public static ReportFileFormat DefaultCheckListFileFormat
        {
            get { return defaultCheckListFileFormat; }
            set { defaultCheckListFileFormat = value; }
        }

        /// <summary>
        /// Load reads this back from the stored setting, so after a save-and-load cycle a null
        /// definition returns as an empty string.
        /// </summary>
        static String defaultReportDefinition = String.Empty;
        public static String DefaultReportDefinition
        {
            get { return defaultReportDefinition; }
            set { defaultReportDefinition = value; }
        }

        /// <summary>
        /// Base folder for report output, filled by CreateDirectoryStructure;
        /// GetReportTemplatesFolder derives its Templates subfolder from this value.
        /// </summary>
        static String defaultReportFolder = String.Empty;
        public static String DefaultReportFolder
        {
            get { return defaultReportFolder; }
            set { defaultReportFolder = value; }
        }

        /// <summary>
        /// Builds the templates path under the report folder and creates it when missing. For a
        /// report folder of C:\Work\Reports it returns C:\Work\Reports\Templates. Call it after
        /// CreateDirectoryStructure so the base folder is set.
        /// </summary>
        public static String GetReportTemplatesFolder()
        {
            String sReportTemplatesFolder = string.Format("{0}\\Templates", defaultReportFolder);

            // Directory.CreateDirectory also creates any missing parent folders, so a report
            // folder that no longer exists is recreated along with Templates.
            if (!Directory.Exists(sReportTemplatesFolder))
                Directory.CreateDirectory(sReportTemplatesFolder);

            return sReportTemplatesFolder;
        }

        /// <summary>
        /// Set by CreateDirectoryStructure rather than by Load, though Save writes it back.
        /// </summary>
        static String defaultDataFolder = String.Empty;
        public static String DefaultDataFolder
        {
            get { return defaultDataFolder; }
            set { defaultDataFolder = value; }
        }

        /// <summary>
        /// Follows the data folder's pattern: filled by CreateDirectoryStructure and persisted by
        /// Save.
        /// </summary>
        static String defaultDatabaseFolder = String.Empty;
        public static String DefaultDatabaseFolder
        {
            get { return defaultDatabaseFolder; }
            set { defaultDatabaseFolder = value; }
        }

        static Boolean defaultShowInViewer = false;
        public static Boolean DefaultShowInViewer
        {
            get { return defaultShowInViewer; }
            set { defaultShowInViewer = value; }
        }

        #endregion

        static Boolean showCursors = false;
        public static Boolean ShowCursors
        {
            get { return showCursors; }
            set { showCursors = value; }
        }

        #region Tabular Data Display Options

        /// <summary>
        /// Has no initializer, so until Load runs it holds the enum's default value.
        /// GetOrderedMeasurments switches on it to pick all measurements, the last N, or a date
        /// range.
        /// </summary>
        static DataDisplayRange measurementDisplayRange;
        public static DataDisplayRange MeasurementDisplayRange
        {
            get { return measurementDisplayRange; }
            set { measurementDisplayRange = value; }
        }

        /// <summary>
        /// Read when the range is LastNMeasurements and passed straight to
        /// VMLocation.GetOrderedMeasurements as the count.
        /// </summary>
        static Int32 lastNMeasurementCount = 1;
        public static Int32 LastNMeasurementCount
        {
            get { return lastNMeasurementCount; }
            set { lastNMeasurementCount = value; }
        }

        /// <summary>
        /// Read when the range is MeasurementsInRange; the default of 30 selects readings from the
        /// last 30 days up to now.
        /// </summary>
        static Int32 lastNDays = 30;
        public static Int32 LastNDays
        {
            get { return lastNDays; }
            set { lastNDays = value; }
        }

        static TableSortOrder tableSortOrder;
        public static TableSortOrder TableSortOrder
        {
            get { return tableSortOrder; }
            set { tableSortOrder = value; }
        }

        #endregion

        #region Display Options

        #region Vibration Display Options

        /// <summary>
        /// The vibration chart's display choices; these defaults stand until Load overwrites them
        /// from the stored settings.
        /// </summary>
        static GraphSeverityCriteriaDisplayMode vibrationGraphSeverityDisplay = GraphSeverityCriteriaDisplayMode.ColorBands;
        public static GraphSeverityCriteriaDisplayMode VibrationGraphSeverityDisplay
        {
            get { return vibrationGraphSeverityDisplay; }
            set { vibrationGraphSeverityDisplay = value; }
        }

        static YAxisScaleMode vibrationGraphYScaleMode = YAxisScaleMode.Auto;
        public static YAxisScaleMode VibrationGraphYScaleMode
        {
            get { return vibrationGraphYScaleMode; }
            set { vibrationGraphYScaleMode = value; }
        }

        /// <summary>
        /// Vibration chart axis limits, kept alongside the scale mode; the defaults span 0 to 25.
        /// </summary>
        static Double vibrationGraphYMax = 25.0;
        public static Double VibrationGraphYMax
        {
            get { return vibrationGraphYMax; }
            set { vibrationGraphYMax = value; }
        }

        static Double vibrationGraphYMin = 0.0;
        public static Double VibrationGraphYMin
        {
            get { return vibrationGraphYMin; }
            set { vibrationGraphYMin = value; }
        }

        /// <summary>
        /// Has no initializer, so the enum's default value applies until Load.
        /// </summary>
        static TableSeverityCriteriaDisplayMode vibrationTableSeverityDisplay;
        public static TableSeverityCriteriaDisplayMode VibrationTableSeverityDisplay
        {
            get { return vibrationTableSeverityDisplay; }
            set { vibrationTableSeverityDisplay = value; }
        }
        #endregion

        #region Crest Factor + Display Options

        /// <summary>
        /// The crest factor plus options mirror the vibration block field for field, each with its
        /// own stored setting.
        /// </summary>
        static GraphSeverityCriteriaDisplayMode crestFactorPlusGraphSeverityDisplay = GraphSeverityCriteriaDisplayMode.ColorBands;
        public static GraphSeverityCriteriaDisplayMode CrestFactorPlusGraphSeverityDisplay
        {
            get { return crestFactorPlusGraphSeverityDisplay; }
            set { crestFactorPlusGraphSeverityDisplay = value; }
        }

        static YAxisScaleMode crestFactorPlusGraphYScaleMode = YAxisScaleMode.Auto;
        public static YAxisScaleMode CrestFactorPlusGraphYScaleMode
        {
            get { return crestFactorPlusGraphYScaleMode; }
            set { crestFactorPlusGraphYScaleMode = value; }
        }

        /// <summary>
        /// Default axis span of 0 to 20 until Load supplies the stored limits.
        /// </summary>
        static Double crestFactorPlusGraphYMax = 20.0;
        public static Double CrestFactorPlusGraphYMax
        {
            get { return crestFactorPlusGraphYMax; }
            set { crestFactorPlusGraphYMax = value; }
        }

        static Double crestFactorPlusGraphYMin = 0.0;
        public static Double CrestFactorPlusGraphYMin
        {
            get { return crestFactorPlusGraphYMin; }
            set { crestFactorPlusGraphYMin = value; }
        }

        static TableSeverityCriteriaDisplayMode crestFactorPlusTableSeverityDisplay;
        public static TableSeverityCriteriaDisplayMode CrestFactorPlusTableSeverityDisplay
        {
            get { return crestFactorPlusTableSeverityDisplay; }
            set { crestFactorPlusTableSeverityDisplay = value; }
        }

        #endregion

        #region Temperature Display Options

        static YAxisScaleMode temperatureGraphYScaleMode = YAxisScaleMode.Auto;
        public static YAxisScaleMode TemperatureGraphYScaleMode
        {
            get { return temperatureGraphYScaleMode; }
            set { temperatureGraphYScaleMode = value; }
        }

        /// <summary>
        /// Default temperature axis span of 30 to 200 until Load supplies the stored limits.
        /// </summary>
        static Double temperatureGraphYMax = 200;
        public static Double TemperatureGraphYMax
        {
            get { return temperatureGraphYMax; }
            set { temperatureGraphYMax = value; }
        }

        static Double temperatureGraphYMin = 30;
        public static Double TemperatureGraphYMin
        {
            get { return temperatureGraphYMin; }
            set { temperatureGraphYMin = value; }
        }

        /// <summary>
        /// TabularDataGenerator reads this to choose the °F or °C header and to convert readings
        /// from Celsius when Fahrenheit is selected. Its stored setting is named TemperatureUnits,
        /// in the plural.
        /// </summary>
        static VMTemperatureUnit temperatureUnit;
        public static VMTemperatureUnit TemperatureUnit
        {
            get { return temperatureUnit; }
            set { temperatureUnit = value; }
        }
        #endregion

        #endregion

        #region Options Load, Save, Reset

        /// <summary>
        /// Resolves the data, database and report folders. A non-empty stored setting is used as
        /// is; an empty one is replaced by a subfolder of Program.ExplorerWorkingDirectory, which
        /// is created if missing. With a working directory of C:\App and nothing stored, the
        /// folders become C:\App\Data, C:\App\Database and C:\App\Reports.
        /// </summary>
        public static void CreateDirectoryStructure()
        {
            defaultDataFolder = Properties.Settings.Default.DefaultDataFolder;
            // A folder taken from the stored setting is not checked or created here; only the
            // fallback path is.
            if (defaultDataFolder == string.Empty)
            {
                defaultDataFolder = string.Format("{0}\\Data", Program.ExplorerWorkingDirectory);
                if (!Directory.Exists(defaultDataFolder)) Directory.CreateDirectory(defaultDataFolder);
            }

            defaultDatabaseFolder = Properties.Settings.Default.DefaultDatabaseFolder;
            if (defaultDatabaseFolder == string.Empty)
            {
                defaultDatabaseFolder = string.Format("{0}\\Database", Program.ExplorerWorkingDirectory);
                if (!Directory.Exists(defaultDatabaseFolder)) Directory.CreateDirectory(defaultDatabaseFolder);
            }

            defaultReportFolder = Properties.Settings.Default.DefaultReportFolder;
            if (defaultReportFolder == string.Empty)
            {
                defaultReportFolder = string.Format("{0}\\Reports", Program.ExplorerWorkingDirectory);
                if (!Directory.Exists(defaultReportFolder)) Directory.CreateDirectory(defaultReportFolder);
            }
        }

        /// <summary>
        /// Copies every stored setting except the three folders into the static fields, overwriting
        /// the built-in defaults; the folders come from CreateDirectoryStructure instead.
        /// </summary>
        public static void Load()
        {
            defaultCheckListFileFormat = Properties.Settings.Default.DefaultCheckListFileFormat;
            defaultReportDefinition = Properties.Settings.Default.DefaultReportDefinition;
            defaultReportFileFormat = Properties.Settings.Default.DefaultReportFileFormat;
            defaultShowInViewer = Properties.Settings.Default.DefaultShowInViewer;

            showCursors = Properties.Settings.Default.ShowCursors;

            measurementDisplayRange = Properties.Settings.Default.MeasurementDisplayRange;
            lastNMeasurementCount = Properties.Settings.Default.LastNMeasurementCount;
            lastNDays = Properties.Settings.Default.LastNDays;
            tableSortOrder = Properties.Settings.Default.TableSortOrder;

            vibrationGraphSeverityDisplay = Properties.Settings.Default.VibrationGraphSeverityDisplay;
            vibrationGraphYScaleMode = Properties.Settings.Default.VibrationGraphYScaleMode;
            vibrationGraphYMax = Properties.Settings.Default.VibrationGraphYMax;
            vibrationGraphYMin = Properties.Settings.Default.VibrationGraphYMin;
            vibrationTableSeverityDisplay = Properties.Settings.Default.VibrationTableSeverityDisplay;

            crestFactorPlusGraphSeverityDisplay = Properties.Settings.Default.CrestFactorPlusGraphSeverityDisplay;
            crestFactorPlusGraphYScaleMode = Properties.Settings.Default.CrestFactorPlusGraphYScaleMode;
            crestFactorPlusGraphYMax = Properties.Settings.Default.CrestFactorPlusGraphYMax;
            crestFactorPlusGraphYMin = Properties.Settings.Default.CrestFactorPlusGraphYMin;
            crestFactorPlusTableSeverityDisplay = Properties.Settings.Default.CrestFactorPlusTableSeverityDisplay;

            temperatureGraphYScaleMode = Properties.Settings.Default.TemperatureGraphYScaleMode;
            temperatureGraphYMax = Properties.Settings.Default.TemperatureGraphYMax;
            temperatureGraphYMin = Properties.Settings.Default.TemperatureGraphYMin;
            temperatureUnit = Properties.Settings.Default.TemperatureUnits;
        }

        /// <summary>
        /// Writes every field, folders included, into Properties.Settings.Default and then persists
        /// them for the next session.
        /// </summary>
        public static void Save()
        {
            Properties.Settings.Default.DefaultDataFolder = defaultDataFolder;
            Properties.Settings.Default.DefaultReportFolder = defaultReportFolder;

            if (defaultReportDefinition != null)
            {
                Properties.Settings.Default.DefaultReportDefinition = defaultReportDefinition;
            }
            else
            {
                Properties.Settings.Default.DefaultReportDefinition = String.Empty;
            }

            Properties.Settings.Default.DefaultShowInViewer = defaultShowInViewer;
            Properties.Settings.Default.DefaultReportFileFormat = defaultReportFileFormat;

            Properties.Settings.Default.ShowCursors = showCursors;

            Properties.Settings.Default.MeasurementDisplayRange = measurementDisplayRange;
            Properties.Settings.Default.LastNMeasurementCount = lastNMeasurementCount;
            Properties.Settings.Default.LastNDays = lastNDays;
            Properties.Settings.Default.TableSortOrder = tableSortOrder;

            Properties.Settings.Default.VibrationGraphSeverityDisplay = vibrationGraphSeverityDisplay;
            Properties.Settings.Default.VibrationGraphYScaleMode = vibrationGraphYScaleMode;
            Properties.Settings.Default.VibrationGraphYMax = vibrationGraphYMax;
            Properties.Settings.Default.VibrationGraphYMin = vibrationGraphYMin;
            Properties.Settings.Default.VibrationTableSeverityDisplay = vibrationTableSeverityDisplay;

            Properties.Settings.Default.CrestFactorPlusGraphSeverityDisplay = crestFactorPlusGraphSeverityDisplay;
            Properties.Settings.Default.CrestFactorPlusGraphYScaleMode = crestFactorPlusGraphYScaleMode;
            Properties.Settings.Default.CrestFactorPlusGraphYMax = crestFactorPlusGraphYMax;
            Properties.Settings.Default.CrestFactorPlusGraphYMin = crestFactorPlusGraphYMin;
            Properties.Settings.Default.CrestFactorPlusTableSeverityDisplay = crestFactorPlusTableSeverityDisplay;

            Properties.Settings.Default.TemperatureGraphYScaleMode = temperatureGraphYScaleMode;
            Properties.Settings.Default.TemperatureGraphYMax = temperatureGraphYMax;
            Properties.Settings.Default.TemperatureGraphYMin = temperatureGraphYMin;
            Properties.Settings.Default.TemperatureUnits = temperatureUnit;

            Properties.Settings.Default.DefaultDatabaseFolder = defaultDatabaseFolder;

            Properties.Settings.Default.DefaultCheckListFileFormat = defaultCheckListFileFormat;

            // Until this call, the assignments above change only the in-memory settings object.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Reload refreshes only Properties.Settings.Default from the last persisted values. The
        /// static fields keep their current values until Load and CreateDirectoryStructure run
        /// again.
        /// </summary>
        public static void RollbackToLastSaved()
        {
            Properties.Settings.Default.Reload();
        }

        /// <summary>
        /// Reset restores the settings object to its defined defaults. As with rollback, the static
        /// fields change only after Load and CreateDirectoryStructure are called.
        /// </summary>
        public static void ResetToOriginalDefaults()
        {
            Properties.Settings.Default.Reset();
        }
        #endregion
    }
}
