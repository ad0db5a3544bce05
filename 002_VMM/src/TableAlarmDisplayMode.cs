/*
 * Maps each table severity display mode to its display text through a static collection that is
 * built on the first access of Settings. GetString returns the description stored for a given
 * mode.
 */
using VibrationMeter;

namespace VMM
{
    public class TableAlarmDisplaySettingCollection : VMSettingCollection<TableSeverityCriteriaDisplayMode, TableAlarmDisplaySetting>
    {
        public TableAlarmDisplaySettingCollection()
        { }
    }

    public class TableAlarmDisplaySetting : VMSetting<TableSeverityCriteriaDisplayMode>
    {
        static TableAlarmDisplaySettingCollection settings;

        /// <summary>
        /// The constructor is internal, so entries can only be created inside this assembly.
        /// </summary>
        internal TableAlarmDisplaySetting(string settingDescription, TableSeverityCriteriaDisplayMode settingEnumValue)
            : base(settingDescription, settingEnumValue)
        { }

        public static TableAlarmDisplaySettingCollection Settings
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

        /// <summary>
        /// This reads through Settings, so the first call also builds the collection. For example,
        /// ColorCells yields "Color Cells".
        /// </summary>
        public static string GetString(TableSeverityCriteriaDisplayMode settingEnumValue)
        {
            return TableAlarmDisplaySetting.Settings[settingEnumValue].Description;
        }

        private static void InitializeSettings()
        {
            settings = new TableAlarmDisplaySettingCollection();
            TableAlarmDisplaySetting setting;

            // There are three entries, None, ColorText and ColorCells, each paired with its
            // display name, which is spaced where the enum name has two words.
            setting = new TableAlarmDisplaySetting("None", TableSeverityCriteriaDisplayMode.None);
            settings.Add(setting);

            setting = new TableAlarmDisplaySetting("Color Text", TableSeverityCriteriaDisplayMode.ColorText);
            settings.Add(setting);

            setting = new TableAlarmDisplaySetting("Color Cells", TableSeverityCriteriaDisplayMode.ColorCells);
            settings.Add(setting);
        }
    }
}
