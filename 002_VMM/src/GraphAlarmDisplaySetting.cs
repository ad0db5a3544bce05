/*
 * Pairs each graph alarm display mode (none, lines, colour bands) with the text shown for it, in
 * one static collection built on the first read of Settings. Later reads return that same
 * collection, and GetString looks a mode's text up through it, so callers never build the list
 * themselves.
 */
using VibrationMeter;

namespace VMM
{
    public class GraphAlarmDisplaySettingCollection : VMSettingCollection<GraphSeverityCriteriaDisplayMode, GraphAlarmDisplaySetting>
    {

    }
    public class GraphAlarmDisplaySetting : VibrationMeter.VMSetting<GraphSeverityCriteriaDisplayMode>
    {
        /// <summary>
        /// Stays null until the first read of Settings fills it; every later read shares the same
        /// instance.
        /// </summary>
        private static GraphAlarmDisplaySettingCollection settings = null;
        
        internal GraphAlarmDisplaySetting(string settingDescription, GraphSeverityCriteriaDisplayMode settingEnumValue)
            : base(settingDescription, settingEnumValue)
        {
        }

        public static GraphAlarmDisplaySettingCollection Settings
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


        public static string GetString(GraphSeverityCriteriaDisplayMode settingEnumValue)
        {
            return GraphAlarmDisplaySetting.Settings[settingEnumValue].Description;
        }


        /// <summary>
        /// Adds the modes in the order None, Lines, Color Bands, which is the order the collection
        /// holds them in.
        /// </summary>
        private static void InitializeSettings()
        {
            settings = new GraphAlarmDisplaySettingCollection();

            GraphAlarmDisplaySetting aSetting;
            
            aSetting = new GraphAlarmDisplaySetting("None", GraphSeverityCriteriaDisplayMode.None);
            settings.Add(aSetting);

            aSetting = new GraphAlarmDisplaySetting("Lines", GraphSeverityCriteriaDisplayMode.Lines);
            settings.Add(aSetting);
            
            aSetting = new GraphAlarmDisplaySetting("Color Bands", GraphSeverityCriteriaDisplayMode.ColorBands);
            settings.Add(aSetting);
        }

    }
}
