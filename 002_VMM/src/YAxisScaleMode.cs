/*
 * Pairs each y-axis scale mode with its display text. A shared static collection is built on the
 * first read of Settings, and GetString looks up a mode in it to return its description.
 */
using VibrationMeter;

namespace VMM
{
    public class YAxisScaleModeSettingCollection : VMSettingCollection<YAxisScaleMode, YAxisScaleModeSetting>
    {
        public YAxisScaleModeSettingCollection()
        { }
    }

    public class YAxisScaleModeSetting : VMSetting<YAxisScaleMode>
    {
        static YAxisScaleModeSettingCollection settings;

        internal YAxisScaleModeSetting(string settingDescription, YAxisScaleMode settingEnumValue)
            : base(settingDescription, settingEnumValue)
        { }

        /// <summary>
        /// The null check builds the static collection once, and later reads return the same
        /// instance.
        /// </summary>
        public static YAxisScaleModeSettingCollection Settings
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

        public static string GetString(YAxisScaleMode settingEnumValue)
        {
            return YAxisScaleModeSetting.Settings[settingEnumValue].Description;
        }

        private static void InitializeSettings()
        {
            settings = new YAxisScaleModeSettingCollection();
            YAxisScaleModeSetting setting;

            // There are two entries, Auto and Manual, each mapping an enum value to the text shown
            // for it.
            setting = new YAxisScaleModeSetting("Auto", YAxisScaleMode.Auto);
            settings.Add(setting);

            setting = new YAxisScaleModeSetting("Manual", YAxisScaleMode.Manual);
            settings.Add(setting);

        }
    }
}
