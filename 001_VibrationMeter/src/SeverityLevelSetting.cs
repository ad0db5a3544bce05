/*
 * Holds the lazily built, shared list of the five severity levels in enum order, from "No
 * Measurement" up to "Unacceptable". The views build their severity filters from this list and
 * reverse it by position for display.
 */
namespace VibrationMeter
{
    #region SeverityLevelSetting Class

    /// <summary>
    /// This class encapsulates a setting enum value and a corresponding settings description string.
    /// </summary>
    public class SeverityLevelSettingCollection : VMSettingCollection<SeverityLevel, SeverityLevelSetting>
    {
        public SeverityLevelSettingCollection()
        {
        }
    }
    public class SeverityLevelSetting : VMSetting<SeverityLevel>
    {
        /// <summary>
        /// Stays null until the first read of Settings, then holds the single instance that every
        /// caller shares.
        /// </summary>
        static SeverityLevelSettingCollection settings;

        internal SeverityLevelSetting(string settingDescription, SeverityLevel settingEnumValue)
            : base(settingDescription, settingEnumValue)
        {
        }

        public static SeverityLevelSettingCollection Settings
        {
            get
            {
                if (settings == null)
                {
                    InitializeSettings();
                }
                return settings;
            }
        }

        static private void InitializeSettings()
        {
            settings = new SeverityLevelSettingCollection();
            SeverityLevelSetting setting = null;
            setting = new SeverityLevelSetting("No Measurement", SeverityLevel.NoMeasurement);
            settings.Add(setting);
            setting = new SeverityLevelSetting("Good", SeverityLevel.Good);
            settings.Add(setting);
            setting = new SeverityLevelSetting("Satisfactory", SeverityLevel.Satisfactory);
            settings.Add(setting);
            setting = new SeverityLevelSetting("Unsatisfactory", SeverityLevel.Unsatisfactory);
            settings.Add(setting);
            setting = new SeverityLevelSetting("Unacceptable", SeverityLevel.Unacceptable);
            settings.Add(setting);
        }
    }
    #endregion  // End SeverityLevelSetting Class
}
