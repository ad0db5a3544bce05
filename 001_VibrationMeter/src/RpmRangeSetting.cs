/*
 * Holds the lazily built, shared list of the two machine speed bands with their display names.
 */
namespace VibrationMeter
{
    #region RpmRangeSetting Class

    /// <summary>
    /// This class encapsulates a setting enum value and a corresponding settings description string.
    /// </summary>
    public class RpmRangeSettingCollection : VMSettingCollection<VMRpmRange, RpmRangeSetting>
    {
        public RpmRangeSettingCollection()
        {
        }
    }
    public class RpmRangeSetting : VMSetting<VMRpmRange>
    {
        /// <summary>
        /// Stays null until the first read of Settings, then holds the single instance that every
        /// caller shares.
        /// </summary>
        static RpmRangeSettingCollection settings;

        internal RpmRangeSetting(string settingDescription, VMRpmRange settingEnumValue)
            : base(settingDescription, settingEnumValue)
        {
        }

        public static RpmRangeSettingCollection Settings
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

        public static new string GetString(VMRpmRange settingEnumValue)
        {
            return Settings[settingEnumValue].Description;
        }

        static private void InitializeSettings()
        {
            settings = new RpmRangeSettingCollection();
            RpmRangeSetting setting = null;
            setting = new RpmRangeSetting("Less than 600 RPM", VMRpmRange.LessThan600rpm);
            settings.Add(setting);
            setting = new RpmRangeSetting("Greater than 600 RPM", VMRpmRange.GreaterThan600rpm);
            settings.Add(setting);
        }
    }
    #endregion  // End RpmRangeSetting Class
}
