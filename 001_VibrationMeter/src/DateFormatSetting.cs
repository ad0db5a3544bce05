/*
 * Holds the lazily built, shared list of the meter's two date formats with their display names.
 */
namespace VibrationMeter
{
    #region DateFormatSetting Class

    /// <summary>
    /// This class encapsulates a setting enum value and a corresponding settings description string.
    /// </summary>
    public class DateFormatSettingCollection : VMSettingCollection<VMDateFormat, DateFormatSetting>
    {
        public DateFormatSettingCollection()
        {
        }
    }
    public class DateFormatSetting : VMSetting<VMDateFormat>
    {
        /// <summary>
        /// Stays null until the first read of Settings, then holds the single instance that every
        /// caller shares.
        /// </summary>
        static DateFormatSettingCollection settings;

        internal DateFormatSetting(string settingDescription, VMDateFormat settingEnumValue)
            : base(settingDescription, settingEnumValue)
        {
        }

        public static DateFormatSettingCollection Settings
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

        public static new string GetString(VMDateFormat settingEnumValue)
        {
            return Settings[settingEnumValue].Description;
        }

        static private void InitializeSettings()
        {
            settings = new DateFormatSettingCollection();
            DateFormatSetting setting = null;
            setting = new DateFormatSetting("DD/MM/YYYY", VMDateFormat.DDMMYYYY);
            settings.Add(setting);
            setting = new DateFormatSetting("MM/DD/YYYY", VMDateFormat.MMDDYYYY);
            settings.Add(setting);
        }
    }
    #endregion  // End DateFormatSetting Class
}
