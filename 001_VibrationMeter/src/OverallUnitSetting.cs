/*
 * Holds the lazily built, shared list of overall measurement units, each pairing a VMOverallUnit
 * value with a display name such as "Velocity mm/s (pk)". GetString returns a unit's name through
 * that list. GetSystemUnitsConfiguationString turns the same enum into a fixed four-number text
 * without touching the list.
 */
using System.ComponentModel;

namespace VibrationMeter
{
    #region OverallUnitSetting Class

    /// <summary>
    /// This class encapsulates a setting enum value and a corresponding settings description string.
    /// </summary>
    public class OverallUnitSettingCollection : VMSettingCollection<VMOverallUnit, OverallUnitSetting>
    {
        public OverallUnitSettingCollection()
        {
        }
    }
    public class OverallUnitSetting : VMSetting<VMOverallUnit>
    {
        /// <summary>
        /// Stays null until the first read of Settings, then holds the single instance that every
        /// caller shares.
        /// </summary>
        static OverallUnitSettingCollection settings;

        internal OverallUnitSetting(string settingDescription, VMOverallUnit settingEnumValue)
            : base(settingDescription, settingEnumValue)
        {
        }

        public static OverallUnitSettingCollection Settings
        {
            get
            {
                // The list is built only while the field is null, so every later read returns the
                // same object.
                if (settings == null)
                {
                    InitializeSettings();
                }
                return settings;
            }
        }

        /// <summary>
        /// Maps enum to system unit configuration file string
        /// </summary>
        /// <param name="oaUnits">The overall unit setting</param>
        public static string GetSystemUnitsConfiguationString(VMOverallUnit oaUnits)
        {
            // Each listed unit yields four comma-separated integers, so AccelerationMetricRMS
            // gives "0,5,0,0" and DisplacementEnglishRMS gives "2,1,0,1". Unknown and any unlisted
            // value fall to the default "0,0,0,0". That is the same text as
            // AccelerationEnglishPeak, so the string alone cannot tell the two apart.
            switch (oaUnits)
            {
                // In the acceleration cases the first number is 0 and only the second number
                // varies.
                case VMOverallUnit.AccelerationEnglishCalculatedPeak:
                    return string.Format("{0},{1},{2},{3}", 0, 1, 0, 0);
                case VMOverallUnit.AccelerationEnglishPeak:
                    return string.Format("{0},{1},{2},{3}", 0, 0, 0, 0);
                case VMOverallUnit.AccelerationEnglishRMS:
                    return string.Format("{0},{1},{2},{3}", 0, 2, 0, 0);
                case VMOverallUnit.AccelerationMetricCalculatedPeak:
                    return string.Format("{0},{1},{2},{3}", 0, 4, 0, 0);
                case VMOverallUnit.AccelerationMetricPeak:
                    return string.Format("{0},{1},{2},{3}", 0, 3, 0, 0);
                case VMOverallUnit.AccelerationMetricRMS:
                    return string.Format("{0},{1},{2},{3}", 0, 5, 0, 0);

                // In the velocity cases the text starts 1,1 and only the third number varies.
                case VMOverallUnit.VelocityEnglishPeak:
                    return string.Format("{0},{1},{2},{3}", 1, 1, 0, 0);
                case VMOverallUnit.VelocityEnglishRMS:
                    return string.Format("{0},{1},{2},{3}", 1, 1, 1, 0);
                case VMOverallUnit.VelocityMetricPeak:
                    return string.Format("{0},{1},{2},{3}", 1, 1, 2, 0);
                case VMOverallUnit.VelocityMetricRMS:
                    return string.Format("{0},{1},{2},{3}", 1, 1, 3, 0);

                // In the displacement cases the text starts 2,1,0 and only the fourth number
                // varies.
                case VMOverallUnit.DisplacementEnglishPeakToPeak:
                    return string.Format("{0},{1},{2},{3}", 2, 1, 0, 0);
                case VMOverallUnit.DisplacementEnglishRMS:
                    return string.Format("{0},{1},{2},{3}", 2, 1, 0, 1);
                case VMOverallUnit.DisplacementMetricPeakToPeak:
                    return string.Format("{0},{1},{2},{3}", 2, 1, 0, 2);
                case VMOverallUnit.DisplacementMetricRMS:
                    return string.Format("{0},{1},{2},{3}", 2, 1, 0, 3);

                default:
                    return "0,0,0,0";  // Don't care
            }
        }

        /// <summary>
        /// Hides the base GetString with new. It looks up the entry through the collection indexer
        /// and returns its Description, so VMOverallUnit.VelocityMetricRMS gives "Velocity mm/s
        /// (rms)".
        /// </summary>
        public static new string GetString(VMOverallUnit settingEnumValue)
        {
            return Settings[settingEnumValue].Description;
        }
       
        /// <summary>
        /// Entries are added in alphabetical order of display name. Any VMOverallUnit value that
        /// GetString will be asked about needs an entry here.
        /// </summary>
        static private void InitializeSettings()
        {
            settings = new OverallUnitSettingCollection();
            OverallUnitSetting setting = null;
            setting = new OverallUnitSetting("Acceleration g (calc pk)", VMOverallUnit.AccelerationEnglishCalculatedPeak);
            settings.Add(setting);
            setting = new OverallUnitSetting("Acceleration g (pk)", VMOverallUnit.AccelerationEnglishPeak);
            settings.Add(setting);
            setting = new OverallUnitSetting("Acceleration g (rms)", VMOverallUnit.AccelerationEnglishRMS);
            settings.Add(setting);
            setting = new OverallUnitSetting("Acceleration m/s2 (calc pk)", VMOverallUnit.AccelerationMetricCalculatedPeak);
            settings.Add(setting);
            setting = new OverallUnitSetting("Acceleration m/s2 (pk)", VMOverallUnit.AccelerationMetricPeak);
            settings.Add(setting);
            setting = new OverallUnitSetting("Acceleration m/s2 (rms)", VMOverallUnit.AccelerationMetricRMS);
            settings.Add(setting);
            setting = new OverallUnitSetting("Displacement mils (pk-pk)", VMOverallUnit.DisplacementEnglishPeakToPeak);
            settings.Add(setting);
            setting = new OverallUnitSetting("Displacement mils (rms)", VMOverallUnit.DisplacementEnglishRMS);
            settings.Add(setting);
            setting = new OverallUnitSetting("Displacement um (pk-pk)", VMOverallUnit.DisplacementMetricPeakToPeak);
            settings.Add(setting);
            setting = new OverallUnitSetting("Displacement um (rms)",VMOverallUnit.DisplacementMetricRMS);
            settings.Add(setting);
            // Unknown gets its own listed entry, so GetString has a name for it even though the
            // configuration mapping treats it as the default case.
            setting = new OverallUnitSetting("Unknown", VMOverallUnit.Unknown);
            settings.Add(setting);
            setting = new OverallUnitSetting("Velocity in/s (pk)", VMOverallUnit.VelocityEnglishPeak);
            settings.Add(setting);
            setting = new OverallUnitSetting("Velocity in/s (rms)", VMOverallUnit.VelocityEnglishRMS);
            settings.Add(setting);
            setting = new OverallUnitSetting("Velocity mm/s (pk)", VMOverallUnit.VelocityMetricPeak);
            settings.Add(setting);
            setting = new OverallUnitSetting("Velocity mm/s (rms)", VMOverallUnit.VelocityMetricRMS);
            settings.Add(setting);
        }
    }
    #endregion  // End OverallUnitSetting Class    
}
