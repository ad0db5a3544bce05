/*
 * Holds the lazily built, shared list of the meter's two clock formats with their display names.
 */
namespace VibrationMeter
{
    #region TimeFormatSetting Class

    /// <summary>
    /// This class encapsulates a setting enum value and a corresponding settings description string.
    /// </summary>
    public class TimeFormatSettingCollection : VMSettingCollection<VMTimeFormat, TimeFormatSetting>
    {
        public TimeFormatSettingCollection()
        {
        }
    }
    public class TimeFormatSetting : VMSetting<VMTimeFormat>
    {
        /// <summary>
        /// Stays null until the first read of Settings, then holds the single instance that every
        /// caller shares.
        /// </summary>
        static TimeFormatSettingCollection settings;

        internal TimeFormatSetting(string settingDescription, VMTimeFormat settingEnumValue)
            : base(settingDescription, settingEnumValue)
        {
        }

        public static TimeFormatSettingCollection Settings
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

        public static new string GetString(VMTimeFormat settingEnumValue)
        {
            return Settings[settingEnumValue].Description;
        }

        static private void InitializeSettings()
        {
            settings = new TimeFormatSettingCollection();
            TimeFormatSetting setting = null;
            setting = new TimeFormatSetting("12 Hour", VMTimeFormat.TwelveHourClock);
            settings.Add(setting);
            setting = new TimeFormatSetting("24 Hour", VMTimeFormat.TwentyFourHourClock);
            settings.Add(setting);
        }
    }
    #endregion  // End TimeFormatSetting Class
}
