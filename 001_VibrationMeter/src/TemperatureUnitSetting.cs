/*
 * Holds the lazily built, shared list of the two temperature units with their display names.
 */
namespace VibrationMeter
{
    #region TemperatureUnitSetting Class

    /// <summary>
    /// This class encapsulates a setting enum value and a corresponding settings description string.
    /// </summary>
    public class TemperatureUnitSettingCollection : VMSettingCollection<VMTemperatureUnit, TemperatureUnitSetting>
    {
        public TemperatureUnitSettingCollection()
        {
        }
    }
    public class TemperatureUnitSetting : VMSetting<VMTemperatureUnit>
    {
        /// <summary>
        /// Stays null until the first read of Settings, then holds the single instance that every
        /// caller shares.
        /// </summary>
        static TemperatureUnitSettingCollection settings;

        internal TemperatureUnitSetting(string settingDescription, VMTemperatureUnit settingEnumValue)
            : base(settingDescription, settingEnumValue)
        {
        }

        public static TemperatureUnitSettingCollection Settings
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

        public static new string GetString(VMTemperatureUnit settingEnumValue)
        {
            return Settings[settingEnumValue].Description;
        }

        static private void InitializeSettings()
        {
            settings = new TemperatureUnitSettingCollection();
            TemperatureUnitSetting setting = null;
            setting = new TemperatureUnitSetting("Fahrenheit", VMTemperatureUnit.Fahrenheit);
            settings.Add(setting);
            setting = new TemperatureUnitSetting("Celsius", VMTemperatureUnit.Celsius);
            settings.Add(setting);
        }
    }
    #endregion  // End TemperatureUnitSetting Class
}
