/*
 * Holds the lazily built, shared list of the machine sort orders in enum order, so position 1 is
 * ByDescription.
 */
namespace VibrationMeter
{
    #region SortBySetting Class

    /// <summary>
    /// This class encapsulates a setting enum value and a corresponding settings description string.
    /// </summary>
    public class SortBySettingCollection : VMSettingCollection<VMSortMachines, SortBySetting>
    {
        public SortBySettingCollection()
        {
        }
    }
    public class SortBySetting : VMSetting<VMSortMachines>
    {
        /// <summary>
        /// Stays null until the first read of Settings, then holds the single instance that every
        /// caller shares.
        /// </summary>
        static SortBySettingCollection settings;

        internal SortBySetting(string settingDescription, VMSortMachines settingEnumValue)
            : base(settingDescription, settingEnumValue)
        {
        }

        public static SortBySettingCollection Settings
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
            settings = new SortBySettingCollection();
            SortBySetting setting = null;
            setting = new SortBySetting("Route", VMSortMachines.Route);
            settings.Add(setting);
            setting = new SortBySetting("Description", VMSortMachines.ByDescription);
            settings.Add(setting);
            setting = new SortBySetting("Severity", VMSortMachines.BySeverity);
            settings.Add(setting);
            setting = new SortBySetting("Machine Category", VMSortMachines.ByMachineCategory);
            settings.Add(setting);
        }
    }
    #endregion  // End SortBySetting Class
}
