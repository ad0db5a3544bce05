/*
 * Keeps one lazily built, shared list that pairs each UnitSystem value with its display name; here
 * there are only English and Metric. GetString returns a value's name from that list.
 */
using System.ComponentModel;

namespace VibrationMeter
{
    #region UnitSystemSetting Class

    /// <summary>
    /// This class encapsulates a setting enum value and a corresponding settings description string.
    /// </summary>
    public class UnitSystemSettingCollection : VMSettingCollection<UnitSystem, UnitSystemSetting>
    {
        public UnitSystemSettingCollection()
        {
        }
    }
    public class UnitSystemSetting : VMSetting<UnitSystem>
    {
        static UnitSystemSettingCollection settings;

        internal UnitSystemSetting(string settingDescription, UnitSystem settingEnumValue)
            : base(settingDescription, settingEnumValue)
        {
        }

        public static UnitSystemSettingCollection Settings
        {
            get
            {
                // The list is built on the first read only, and later reads return the same
                // instance.
                if (settings == null)
                {
                    InitializeSettings();
                }
                return settings;
            }
        }

        /// <summary>
        /// Hides the base GetString with new. It looks up the entry through the collection indexer
        /// and returns its Description, so UnitSystem.Metric gives "Metric".
        /// </summary>
        public static new string GetString(UnitSystem settingEnumValue)
        {
            return Settings[settingEnumValue].Description;
        }
       
        static private void InitializeSettings()
        {
            settings = new UnitSystemSettingCollection();
            UnitSystemSetting setting = null;
            setting = new UnitSystemSetting("English", UnitSystem.English);
            settings.Add(setting);
            setting = new UnitSystemSetting("Metric", UnitSystem.Metric);
            settings.Add(setting);
        }
    }
    #endregion  // End UnitSystemSetting Class    
}
