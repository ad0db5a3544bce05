/*
 * Maps each amplitude scale value to the text shown for it. The list of settings is built the
 * first time Settings is read, and GetString looks a value up in that list to return its
 * description. The collection type adds nothing to its generic base.
 */
namespace VibrationMeter
{
    public class AmplitudeScaleSettingCollection : VMSettingCollection<VMAmplitudeScale, AmplitudeScaleSetting>
    {
        public AmplitudeScaleSettingCollection()
        {
        }
    }

    public class AmplitudeScaleSetting : VMSetting<VMAmplitudeScale>
    {
            //Private and Internal members ++

        private static AmplitudeScaleSettingCollection settings;

        /// <summary>
        /// This constructor is internal, and in the code shown only InitializeSettings creates
        /// entries, so the list holds exactly the three built there.
        /// </summary>
        internal AmplitudeScaleSetting(string settingDescription,
            VMAmplitudeScale settingEnumValue) :
            base(settingDescription, settingEnumValue)
        {
        }

            //Private and Internal members --

            //Public members ++

        public static AmplitudeScaleSettingCollection Settings
        {
            get
            {
                // The list is built once, on first access, and the same instance is returned after
                // that.
                if (settings == null)
                    InitializeSettings();

                return settings;
            }
        }

        public static string GetString(VMAmplitudeScale settingEnumValue)
        {
            // Only Peak, PeakToPeak and RMS are added, so these are the values this lookup is
            // built to answer.
            return AmplitudeScaleSetting.Settings[settingEnumValue].Description;
        }

            //Public members --

            //Private and Internal members ++
        private static void
        InitializeSettings()
        {
            settings = new AmplitudeScaleSettingCollection();
            AmplitudeScaleSetting newSetting;

            newSetting = new AmplitudeScaleSetting("Peak",
                VMAmplitudeScale.Peak);
            settings.Add(newSetting);

            newSetting = new AmplitudeScaleSetting("Peak to Peak",
                VMAmplitudeScale.PeakToPeak);
            settings.Add(newSetting);

            newSetting = new AmplitudeScaleSetting("RMS",
                VMAmplitudeScale.RMS);
            settings.Add(newSetting);
        }
            //Prive and Internal members --
    }
}
