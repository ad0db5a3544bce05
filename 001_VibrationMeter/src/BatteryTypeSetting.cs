/*
 * Maps each battery type to its display text. Settings builds the two-entry list of Alkaline and
 * Lithium the first time it is read, and GetString answers from that list.
 */
using System;

namespace VibrationMeter
{
    public class BatteryTypeSettingCollection : VMSettingCollection<VMBatteryType, BatteryTypeSetting>
    {
        public BatteryTypeSettingCollection() : base()
        {
        }
    }

    public class BatteryTypeSetting : VMSetting<VMBatteryType>
    {
        //Private and Internal members ++

        private static BatteryTypeSettingCollection settings;

        /// <summary>
        /// This constructor is internal, and in the code shown only InitializeSettings uses it, so
        /// the list holds exactly the two entries built there.
        /// </summary>
        internal BatteryTypeSetting(string settingDescription,
            VMBatteryType settingEnumValue)
            : base(settingDescription, settingEnumValue)
        {
        }

        //Private and Internal members --

        //Public members ++
        public static BatteryTypeSettingCollection Settings
        {
            get
            {
                // The list is built once, on first read, and the same instance is reused after
                // that.
                if (settings == null)
                    InitializeSettings();

                return settings;
            }
        }
        public static String GetString(VMBatteryType settingEnumValue)
        {
            // Only Alkaline and Lithium are added, so these are the values this lookup is built to
            // answer.
            return BatteryTypeSetting.Settings[settingEnumValue].Description;
        }
        //Public members --

        //Private and Internal members ++
        private static void
        InitializeSettings()
        {
            settings = new BatteryTypeSettingCollection();
            BatteryTypeSetting newSetting;

            newSetting = new BatteryTypeSetting("Alkaline",
                VMBatteryType.Alkaline);
            settings.Add(newSetting);

            newSetting = new BatteryTypeSetting("Lithium",
                VMBatteryType.Lithium);
            settings.Add(newSetting);
        }
        //Private and Internal members --
    }
}
